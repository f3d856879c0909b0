/*
 * Runs one dress-up round. Start loads the backgrounds and item sprites and wires the menu
 * buttons. ShowList opens one category and hooks up its toggles. Update copies each category's
 * chosen toggle onto a named sprite object every frame. Each toggle change calls CheckPoint, which
 * turns the chosen index in each category into a fixed score and sums them into totalp.
 * PreviewStyle, ReStyleGirl and ShowTime start coroutines that hide and show the UI and set the
 * moven, moveb and mover flags, which Update uses to slide Girl sideways. ShowGirl turns totalp
 * into stars and a coin or gem reward for the current scene, ClaimRewards saves the totals and the
 * best score, and BackEventState records the next unlocked event before loading STList.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using System.Linq;

/// <summary>
/// Needs active scene objects named Hair, Shirt, Pan, Coat, Shoe, Bag, Ear, Neck, Hat, Sock and
/// Glass, each with a SpriteRenderer. It also needs a Controller.instance for sounds and ads, and
/// uses Controller's static coin, gem and eventLists values.
/// </summary>
public class girl5 : MonoBehaviour

{
    /// <summary>
    /// Assigned in the Inspector. Each category list must keep its toggles under its first child,
    /// and menuList its buttons under its first child, because Start reads only GetChild(0).
    /// </summary>
    public GameObject Girl, street, bedroom, mainBar, exitBtn, nextBtn, restyleBtn, showBtn, backCBtn, menuList, itemList;
    public GameObject hairList, shirtList, pantList, coatList, shoeList, bagList, earList, neckList, hatList, glassList, sockList;
    public GameObject resultBd, gemReward, coinReward;
    /// <summary>
    /// Filled in Start in child order. Toggle index i stands for sprite i in the matching array and
    /// for the i-th branch of that category in CheckPoint.
    /// </summary>
    private Toggle[] hairTg, shirtTg, pantTg, coatTg, shoeTg, bagTg, earTg, neckTg, hatTg, glassTg, sockTg;
    /// <summary>
    /// These groups are used only to test whether any item in a category is still on. Hair, shirt,
    /// pant and shoe have no group, and their handlers never clear a sprite.
    /// </summary>
    public ToggleGroup coatGp, bagGp, earGp, neckGp, hatGp, glassGp, sockGp;
    private Button[] menuBtns;
    /// <summary>
    /// Slide flags read by Update. moven moves Girl right to x = 0, moveb moves her left back to
    /// posX, and mover moves her left to x = -1.1. Each flag clears itself when Girl reaches her
    /// stop point.
    /// </summary>
    bool moven = false, moveb = false, mover = false;
    public TextMeshProUGUI scoreText, starText, gemText, coinText;
    private Sprite[] bedRooms;
    private Sprite[] streets;
    private Sprite[] Hairs, Shirts, Pants, Coats, Shoes, Bags, Ears, Necks, Hats, Glasses, Socks;
    /// <summary>
    /// Per-category scores kept between CheckPoint calls. A category with no toggle on keeps its
    /// last value unless its handler resets it.
    /// </summary>
    private int hairp, shirtp, pantp, coatp, shoep, earp, bagp, neckp, hatp, sockp, glassp;
    /// <summary>
    /// Sum of the category scores. CheckPoint writes it, and ShowGirl and ClaimRewards read it.
    /// </summary>
    private int totalp;
    /// <summary>
    /// Girl's position before any movement. It is moveb's stop point and the y used for every snap.
    /// </summary>
    private float posX, posY;
    /// <summary>
    /// Working list of unlocked event numbers. BackEventState either rebuilds it from the saved
    /// array or, when no array is saved, appends to whatever it already holds.
    /// </summary>
    public List<int> lvLists;


    void Start()
    {
        //bg
        bedRooms = Resources.LoadAll<Sprite>("bedroom");
        streets = Resources.LoadAll<Sprite>("streets");
        // Random.Range with int bounds excludes the upper bound, so the index stays inside the
        // array. An empty folder gives Range(0, 0) = 0, and indexing that empty array then fails.
        int bedroomIndex = Random.Range(0, bedRooms.Length);
        int streetIndex = Random.Range(0, streets.Length);
        bedroom.GetComponent<SpriteRenderer>().sprite = bedRooms[bedroomIndex];
        street.GetComponent<SpriteRenderer>().sprite = streets[streetIndex];
        // Captured before any movement flag can be set, so moveb always returns Girl to where the
        // scene placed her.
        posX = Girl.transform.position.x;
        posY = Girl.transform.position.y;

        //items
        Hairs = Resources.LoadAll<Sprite>("girl5/Hairs");
        Shirts = Resources.LoadAll<Sprite>("girl5/Shirts");
        Pants = Resources.LoadAll<Sprite>("girl5/Pants");
        Coats = Resources.LoadAll<Sprite>("girl5/Coats");
        Shoes = Resources.LoadAll<Sprite>("girl5/Shoes");
        Bags = Resources.LoadAll<Sprite>("girl5/Bags");
        Ears = Resources.LoadAll<Sprite>("girl5/Ears");
        Necks = Resources.LoadAll<Sprite>("girl5/Necks");
        Hats = Resources.LoadAll<Sprite>("girl5/Hats");
        Glasses = Resources.LoadAll<Sprite>("girl5/Glasses");
        Socks = Resources.LoadAll<Sprite>("girl5/Socks");


        //button
        nextBtn.GetComponent<Button>().onClick.AddListener(PreviewStyle);


        //toggleAll
        hairTg = hairList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        shirtTg = shirtList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        pantTg = pantList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        coatTg = coatList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        shoeTg = shoeList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        bagTg = bagList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        earTg = earList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        neckTg = neckList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        hatTg = hatList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        glassTg = glassList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        sockTg = sockList.transform.GetChild(0).GetComponentsInChildren<Toggle>();

        // Saved totals replace Controller's static values only when the key exists. Otherwise
        // Controller keeps whatever value it already holds.
        if (PlayerPrefs.HasKey("coin"))
            Controller.coin = PlayerPrefs.GetInt("coin");

        if (PlayerPrefs.HasKey("gem"))
            Controller.gem = PlayerPrefs.GetInt("gem");



        //category
        menuBtns = menuList.transform.GetChild(0).GetComponentsInChildren<Button>();
        // Each button is wired through SelectList so that clicking button i opens itemList's child
        // i.
        for (int i = 0; i < menuBtns.Length; i++)
        {
            SelectList(i);
        }

        // Scores the outfit that is on at load, so totalp is valid even if no toggle changes
        // before the show.
        CheckPoint();
    }

    /// <summary>
    /// While Girl is active, runs every frame: copies the selections onto the sprite objects and
    /// advances any slide in progress.
    /// </summary>
    void Update()
    {
        //girl items
        if (Girl && Girl.activeSelf)
        {
            // Each loop leaves the sprite of the last toggle found on. When none is on, the sprite
            // stays as it was, so the handlers below do the clearing. A toggle index beyond the
            // end of its sprite array throws.
            for (int i = 0; i < hairTg.Length; i++)
            {
                if (hairTg[i].isOn)
                {
                    // GameObject.Find searches the scene by name on every frame and only finds
                    // active objects.
                    GameObject.Find("Hair").GetComponent<SpriteRenderer>().sprite = Hairs[i];
                }
            }
            for (int i = 0; i < shirtTg.Length; i++)
            {
                if (shirtTg[i].isOn)
                {
                    GameObject.Find("Shirt").GetComponent<SpriteRenderer>().sprite = Shirts[i];
                }
            }
            for (int i = 0; i < pantTg.Length; i++)
            {
                if (pantTg[i].isOn)
                {
                    GameObject.Find("Pan").GetComponent<SpriteRenderer>().sprite = Pants[i];
                }
            }
            for (int i = 0; i < coatTg.Length; i++)
            {
                if (coatTg[i].isOn)
                {
                    GameObject.Find("Coat").GetComponent<SpriteRenderer>().sprite = Coats[i];
                }
            }
            for (int i = 0; i < shoeTg.Length; i++)
            {
                if (shoeTg[i].isOn)
                {
                    GameObject.Find("Shoe").GetComponent<SpriteRenderer>().sprite = Shoes[i];
                }
            }
            for (int i = 0; i < bagTg.Length; i++)
            {
                if (bagTg[i].isOn)
                {
                    GameObject.Find("Bag").GetComponent<SpriteRenderer>().sprite = Bags[i];
                }
            }
            for (int i = 0; i < earTg.Length; i++)
            {
                if (earTg[i].isOn)
                {
                    GameObject.Find("Ear").GetComponent<SpriteRenderer>().sprite = Ears[i];
                }
            }
            for (int i = 0; i < neckTg.Length; i++)
            {
                if (neckTg[i].isOn)
                {
                    GameObject.Find("Neck").GetComponent<SpriteRenderer>().sprite = Necks[i];
                }
            }
            for (int i = 0; i < hatTg.Length; i++)
            {
                if (hatTg[i].isOn)
                {
                    GameObject.Find("Hat").GetComponent<SpriteRenderer>().sprite = Hats[i];
                }
            }
            for (int i = 0; i < sockTg.Length; i++)
            {
                if (sockTg[i].isOn)
                {
                    GameObject.Find("Sock").GetComponent<SpriteRenderer>().sprite = Socks[i];
                }
            }
            for (int i = 0; i < glassTg.Length; i++)
            {
                if (glassTg[i].isOn)
                {
                    GameObject.Find("Glass").GetComponent<SpriteRenderer>().sprite = Glasses[i];
                }
            }


            //animation
            if (moven)
            {
                // Speed is 3 units per second scaled by frame time. Translate moves along Girl's
                // local axes. Example: the slide from x = -1.1 to 0 takes about 0.37 s.
                Girl.transform.Translate(Vector3.right * 3 * Time.deltaTime);
                if (Girl.transform.position.x >= 0)
                {
                    moven = false;
                    // Snapping to the stop point removes any overshoot from the last frame. z is
                    // always set to 74, whatever it was before.
                    Girl.transform.position = new Vector3(0, posY, 74);
                }
            }

            if (moveb)
            {
                Girl.transform.Translate(Vector3.left * 3 * Time.deltaTime);
                // If posX is 0 or more, Girl is already at or left of it when this starts, so the
                // flag clears on the first frame.
                if (Girl.transform.position.x <= posX)
                {
                    moveb = false;
                    Girl.transform.position = new Vector3(posX, posY, 74);
                }
            }

            if (mover)
            {
                Girl.transform.Translate(Vector3.left * 3 * Time.deltaTime);
                // Stops at -1.1, the spot where ShowGirl opens the result board.
                if (Girl.transform.position.x <= -1.1f)
                {
                    mover = false;
                    Girl.transform.position = new Vector3(-1.1f, posY, 74);
                }
            }
        }
    }


    /// <summary>
    /// i is this method's own parameter, so each lambda captures a separate copy. Capturing the
    /// for-loop variable in Start directly would make every button use the loop's final value,
    /// menuBtns.Length.
    /// </summary>
    public void SelectList(int i)
    {
        menuBtns[i].onClick.AddListener(() => { ShowList(i); });
    }
    /// <summary>
    /// Opens the itemList child at index, hides the menu, and hooks the Back button and every
    /// category's toggle handlers, whichever panel was opened.
    /// </summary>
    void ShowList(int index)
    {
        Controller.instance.PlayClick();
        // Back is visible only while a panel is open, and BackList hides it again.
        backCBtn.SetActive(true);
        // This listener is removed before it is added every time a list opens, so BackList runs
        // once when Back is pressed.
        backCBtn.GetComponent<Button>().onClick.RemoveListener(BackList);
        backCBtn.GetComponent<Button>().onClick.AddListener(BackList);

        menuList.SetActive(false);
        // Only this child is turned on here. BackList turns off every child, so moving through
        // these two methods keeps at most one panel open.
        itemList.transform.GetChild(index).gameObject.SetActive(true);

        //hairlist
        if (hairList)
        {
            // Toggle handlers are removed and added again on every ShowList call, so each toggle
            // change plays the sound and rescores once.
            foreach (Toggle hairtg in hairTg)
            {
                hairtg.onValueChanged.RemoveListener(HairOn);
                hairtg.onValueChanged.AddListener(HairOn);
            }
        }

        //shirtlist
        if (shirtList)
        {
            foreach (Toggle shirttg in shirtTg)
            {
                shirttg.onValueChanged.RemoveListener(ShirtOn);
                shirttg.onValueChanged.AddListener(ShirtOn);
            }
        }

        //pantlist
        if (pantList)
        {
            foreach (Toggle panttg in pantTg)
            {
                panttg.onValueChanged.RemoveListener(PantOn);
                panttg.onValueChanged.AddListener(PantOn);
            }
        }

        //coatlist
        if (coatList)
        {
            foreach (Toggle coattg in coatTg)
            {
                coattg.onValueChanged.RemoveListener(CoatOn);
                coattg.onValueChanged.AddListener(CoatOn);
            }
        }

        //shoelist
        if (shoeList)
        {
            foreach (Toggle shoetg in shoeTg)
            {
                shoetg.onValueChanged.RemoveListener(ShoeOn);
                shoetg.onValueChanged.AddListener(ShoeOn);
            }
        }

        //earlist
        if (earList)
        {
            foreach (Toggle eartg in earTg)
            {
                eartg.onValueChanged.RemoveListener(EarOn);
                eartg.onValueChanged.AddListener(EarOn);
            }
        }

        //baglist
        if (bagList)
        {
            foreach (Toggle bagtg in bagTg)
            {
                bagtg.onValueChanged.RemoveListener(BagOn);
                bagtg.onValueChanged.AddListener(BagOn);
            }
        }

        //necklist
        if (neckList)
        {
            foreach (Toggle necktg in neckTg)
            {
                necktg.onValueChanged.RemoveListener(NeckOn);
                necktg.onValueChanged.AddListener(NeckOn);
            }
        }

        //hatlist
        if (hatList)
        {
            foreach (Toggle hattg in hatTg)
            {
                hattg.onValueChanged.RemoveListener(HatOn);
                hattg.onValueChanged.AddListener(HatOn);
            }
        }

        //glasslist
        if (glassList)
        {
            foreach (Toggle glasstg in glassTg)
            {
                glasstg.onValueChanged.RemoveListener(GlassOn);
                glasstg.onValueChanged.AddListener(GlassOn);
            }
        }

        //socklist
        if (sockList)
        {
            foreach (Toggle socktg in sockTg)
            {
                socktg.onValueChanged.RemoveListener(SockOn);
                socktg.onValueChanged.AddListener(SockOn);
            }
        }
    }
    /// <summary>
    /// Closes every item panel, shows the menu again and hides Back. Scores are not recalculated
    /// here, because each toggle change has already done that.
    /// </summary>
    public void BackList()
    {
        Controller.instance.PlayClick();
        foreach (Transform child in itemList.transform)
        {
            child.gameObject.SetActive(false);
        }
        menuList.SetActive(true);
        backCBtn.SetActive(false);
    }

    /// <summary>
    /// The hair, shirt, pant and shoe handlers only play the sound and rescore. With no toggle on,
    /// the last item stays visible and keeps its score.
    /// </summary>
    public void HairOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        CheckPoint();
    }
    public void ShirtOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        CheckPoint();
    }
    public void PantOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        CheckPoint();
    }
    /// <summary>
    /// With no coat toggle on, this clears the sprite and sets coatp to 10 before CheckPoint runs.
    /// CheckPoint then finds no coat toggle on, so the 10 stands. Example: dropping a coat worth
    /// 328 lowers totalp by 318.
    /// </summary>
    public void CoatOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        if (!coatGp.AnyTogglesOn())
        {
            GameObject.Find("Coat").GetComponent<SpriteRenderer>().sprite = null;
            coatp = 10;
        }
        CheckPoint();
    }
    public void ShoeOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        CheckPoint();
    }
    /// <summary>
    /// Bags use the same fallback of 10. Example: dropping the 760 bag lowers totalp by 750.
    /// </summary>
    public void BagOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        if (!bagGp.AnyTogglesOn())
        {
            GameObject.Find("Bag").GetComponent<SpriteRenderer>().sprite = null;
            bagp = 10;
        }
        CheckPoint();
    }
    /// <summary>
    /// Ear, neck, hat, glasses and socks fall back to 0 instead of 10, so removing one takes its
    /// whole score off the total.
    /// </summary>
    public void EarOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        if (!earGp.AnyTogglesOn())
        {
            GameObject.Find("Ear").GetComponent<SpriteRenderer>().sprite = null;
            earp = 0;
        }
        CheckPoint();
    }
    public void NeckOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        if (!neckGp.AnyTogglesOn())
        {
            GameObject.Find("Neck").GetComponent<SpriteRenderer>().sprite = null;
            neckp = 0;
        }
        CheckPoint();
    }
    public void HatOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        if (!hatGp.AnyTogglesOn())
        {
            GameObject.Find("Hat").GetComponent<SpriteRenderer>().sprite = null;
            hatp = 0;
        }
        CheckPoint();
    }
    public void GlassOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        if (!glassGp.AnyTogglesOn())
        {
            GameObject.Find("Glass").GetComponent<SpriteRenderer>().sprite = null;
            glassp = 0;
        }
        CheckPoint();
    }
    public void SockOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        if (!sockGp.AnyTogglesOn())
        {
            GameObject.Find("Sock").GetComponent<SpriteRenderer>().sprite = null;
            sockp = 0;
        }
        CheckPoint();
    }

    /// <summary>
    /// Each category takes the score of the first toggle that is on, in index order, and keeps its
    /// earlier value when none is on. When the earlier toggles are all off, the chains read up to
    /// index 8 for hair, shirt, pant and shoe, 7 for bag, ear and neck, 6 for coat and hat, and 5
    /// for glasses, so each list needs that many toggles.
    /// </summary>
    void CheckPoint()
    {
        if (hairTg[0].isOn) hairp = 282;
        else if (hairTg[1].isOn) hairp = 294;
        else if (hairTg[2].isOn) hairp = 322;
        else if (hairTg[3].isOn) hairp = 368;
        else if (hairTg[4].isOn) hairp = 311;
        else if (hairTg[5].isOn) hairp = 359;
        else if (hairTg[6].isOn) hairp = 342;
        else if (hairTg[7].isOn) hairp = 382;
        else if (hairTg[8].isOn) hairp = 182;

        if (shirtTg[0].isOn) shirtp = 328;
        else if (shirtTg[1].isOn) shirtp = 347;
        else if (shirtTg[2].isOn) shirtp = 395;
        else if (shirtTg[3].isOn) shirtp = 455;
        else if (shirtTg[4].isOn) shirtp = 358;
        else if (shirtTg[5].isOn) shirtp = 432;
        else if (shirtTg[6].isOn) shirtp = 448;
        else if (shirtTg[7].isOn) shirtp = 398;
        else if (shirtTg[8].isOn) shirtp = 308;

        if (pantTg[0].isOn) pantp = 462;
        else if (pantTg[1].isOn) pantp = 488;
        else if (pantTg[2].isOn) pantp = 547;
        else if (pantTg[3].isOn) pantp = 456;
        else if (pantTg[4].isOn) pantp = 366;
        else if (pantTg[5].isOn) pantp = 480;
        else if (pantTg[6].isOn) pantp = 438;
        else if (pantTg[7].isOn) pantp = 538;
        else if (pantTg[8].isOn) pantp = 488;

        if (coatTg[0].isOn) coatp = 328;
        else if (coatTg[1].isOn) coatp = 430;
        else if (coatTg[2].isOn) coatp = 394;
        else if (coatTg[3].isOn) coatp = 421;
        else if (coatTg[4].isOn) coatp = 450;
        else if (coatTg[5].isOn) coatp = 430;
        else if (coatTg[6].isOn) coatp = 420;

        if (shoeTg[0].isOn) shoep = 242;
        else if (shoeTg[1].isOn) shoep = 258;
        else if (shoeTg[2].isOn) shoep = 223;
        else if (shoeTg[3].isOn) shoep = 282;
        else if (shoeTg[4].isOn) shoep = 387;
        else if (shoeTg[5].isOn) shoep = 259;
        else if (shoeTg[6].isOn) shoep = 362;
        else if (shoeTg[7].isOn) shoep = 272;
        else if (shoeTg[8].isOn) shoep = 162;

        if (bagTg[0].isOn) bagp = 760;
        else if (bagTg[1].isOn) bagp = 849;
        else if (bagTg[2].isOn) bagp = 890;
        else if (bagTg[3].isOn) bagp = 856;
        else if (bagTg[4].isOn) bagp = 928;
        else if (bagTg[5].isOn) bagp = 940;
        else if (bagTg[6].isOn) bagp = 1040;
        else if (bagTg[7].isOn) bagp = 920;

        if (earTg[0].isOn) earp = 188;
        else if (earTg[1].isOn) earp = 210;
        else if (earTg[2].isOn) earp = 218;
        else if (earTg[3].isOn) earp = 238;
        else if (earTg[4].isOn) earp = 258;
        else if (earTg[5].isOn) earp = 194;
        else if (earTg[6].isOn) earp = 226;
        else if (earTg[7].isOn) earp = 186;

        if (neckTg[0].isOn) neckp = 315;
        else if (neckTg[1].isOn) neckp = 365;
        else if (neckTg[2].isOn) neckp = 385;
        else if (neckTg[3].isOn) neckp = 335;
        else if (neckTg[4].isOn) neckp = 425;
        else if (neckTg[5].isOn) neckp = 385;
        else if (neckTg[6].isOn) neckp = 395;
        else if (neckTg[7].isOn) neckp = 375;


        if (hatTg[0].isOn) hatp = 330;
        else if (hatTg[1].isOn) hatp = 350;
        else if (hatTg[2].isOn) hatp = 360;
        else if (hatTg[3].isOn) hatp = 420;
        else if (hatTg[4].isOn) hatp = 350;
        else if (hatTg[5].isOn) hatp = 430;
        else if (hatTg[6].isOn) hatp = 330;

        if (glassTg[0].isOn) glassp = 560;
        else if (glassTg[1].isOn) glassp = 760;
        else if (glassTg[2].isOn) glassp = 660;
        else if (glassTg[3].isOn) glassp = 680;
        else if (glassTg[4].isOn) glassp = 820;
        else if (glassTg[5].isOn) glassp = 800;

        // Example: with toggle 0 on in every category and sockp at 0, the total is 282 + 328 + 462
        // + 328 + 242 + 760 + 188 + 315 + 560 + 330 = 3795.
        totalp = hairp + shirtp + pantp + coatp + shoep + bagp + earp + neckp + glassp + sockp + hatp;
        Debug.Log(totalp);
    }

    /// <summary>
    /// Hides the dressing controls so no outfit change can happen during the preview, then hands
    /// off to a coroutine.
    /// </summary>
    public void PreviewStyle()
    {
        Controller.instance.PlayClick();
        mainBar.SetActive(false);
        nextBtn.SetActive(false);
        exitBtn.SetActive(false);

        StartCoroutine(ShowPreview());
    }
    IEnumerator ShowPreview()
    {
        // Girl slides right toward x = 0 during the one-second wait that follows, before the two
        // choice buttons appear.
        moven = true;
        yield return new WaitForSeconds(1f);
        restyleBtn.SetActive(true);

        // Listeners are found by object name after activation, since Find skips inactive objects.
        // Removing before adding keeps one listener per button.
        GameObject.Find("restyleBtn").GetComponent<Button>().onClick.RemoveListener(ReStyleGirl);
        GameObject.Find("restyleBtn").GetComponent<Button>().onClick.AddListener(ReStyleGirl);
        showBtn.SetActive(true);
        GameObject.Find("showBtn").GetComponent<Button>().onClick.RemoveListener(ShowTime);
        GameObject.Find("showBtn").GetComponent<Button>().onClick.AddListener(ShowTime);
    }

    /// <summary>
    /// Sends Girl back to the dressing spot. ChangeStyle restores the controls that PreviewStyle
    /// hid.
    /// </summary>
    public void ReStyleGirl()
    {
        Controller.instance.PlayClick();
        StartCoroutine(ChangeStyle());
    }
    /// <summary>
    /// Hides restyle, then show, half a second apart, starts the slide back to posX, and one second
    /// later brings back the main bar, next and exit.
    /// </summary>
    IEnumerator ChangeStyle()
    {
        yield return new WaitForSeconds(0.5f);
        restyleBtn.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        showBtn.SetActive(false);
        moveb = true;

        yield return new WaitForSeconds(1f);
        mainBar.SetActive(true);
        nextBtn.SetActive(true);
        exitBtn.SetActive(true);
    }

    public void ShowTime()
    {
        Controller.instance.PlayClick();
        StartCoroutine(ShowGirl());
    }
    /// <summary>
    /// Timeline from the click: buttons gone by 1 s, Girl hidden at 3 s, bedroom hidden at 4 s,
    /// Girl shown again at 5 s, slide to -1.1 at 8 s, and the result board at 10 s.
    /// </summary>
    IEnumerator ShowGirl()
    {
        yield return new WaitForSeconds(0.5f);
        showBtn.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        restyleBtn.SetActive(false);

        yield return new WaitForSeconds(2f);
        // While Girl is inactive, Update's check skips all sprite copying and movement.
        Girl.SetActive(false);

        yield return new WaitForSeconds(1f);
        bedroom.SetActive(false);

        yield return new WaitForSeconds(1f);
        Girl.SetActive(true);

        yield return new WaitForSeconds(3f);
        mover = true;

        yield return new WaitForSeconds(2f);
        Controller.instance.PlayBoardSd();
        resultBd.SetActive(true);
        // totalp is the value from the last CheckPoint call, so it reflects the outfit as it stood
        // when the toggles last changed.
        scoreText.text = "STYLE SCORE : " + totalp.ToString();


        // Only Event5 and Event20 set stars and rewards. In any other scene, the board shows just
        // the score.
        if (SceneManager.GetActiveScene().name == "Event5")
        {
            // A saved key means this event was claimed before. The 1-star payout then drops from
            // 3000 to 1000 coins, and 4 or 5 stars pay 4000 or 5000 coins instead of gems once the
            // saved best is above 2500. Example: a first claim at 2800 earns 1 gem and saves 2800.
            // A later 3200 scores 5 stars but pays 5000 coins.
            if (PlayerPrefs.HasKey("event5P"))
            {
                int bestScore = PlayerPrefs.GetInt("event5P");
                // Event5 bands: up to 1500 is 1 star, 1501 to 2000 is 2, 2001 to 2500 is 3, 2501
                // to 3000 is 4, and above 3000 is 5. Each branch tests both ends, so exactly one
                // runs.
                if (totalp <= 1500)
                {
                    starText.text = "1";
                    coinReward.SetActive(true);
                    coinText.text = "1000";
                    // Rewards change the static totals right away, but they reach PlayerPrefs only
                    // in ClaimRewards.
                    Controller.coin += 1000;
                }
                else if (totalp > 1500 && totalp <= 2000)
                {
                    starText.text = "2";
                    coinReward.SetActive(true);
                    coinText.text = "6000";
                    Controller.coin += 6000;
                }
                else if (totalp > 2000 && totalp <= 2500)
                {
                    starText.text = "3";
                    coinReward.SetActive(true);
                    coinText.text = "10000";
                    Controller.coin += 10000;
                }

                else if (totalp > 2500 && totalp <= 3000)
                {
                    starText.text = "4";
                    if (bestScore > 2500)
                    {
                        coinReward.SetActive(true);
                        coinText.text = "4000";
                        Controller.coin += 4000;
                    }
                    else
                    {
                        gemReward.SetActive(true);
                        gemText.text = "1";
                        Controller.gem += 1;
                    }
                }
                else if (totalp > 3000)
                {
                    starText.text = "5";
                    if (bestScore > 2500)
                    {
                        coinReward.SetActive(true);
                        coinText.text = "5000";
                        Controller.coin += 5000;
                    }
                    else
                    {
                        gemReward.SetActive(true);
                        gemText.text = "2";
                        Controller.gem += 2;
                    }
                }
            }
            else
            {
                // First Event5 claim: same bands, 3000 coins for 1 star, and gems for 4 and 5
                // stars.
                if (totalp <= 1500)
                {
                    starText.text = "1";
                    coinReward.SetActive(true);
                    coinText.text = "3000";
                    Controller.coin += 3000;
                }
                else if (totalp > 1500 && totalp <= 2000)
                {
                    starText.text = "2";
                    coinReward.SetActive(true);
                    coinText.text = "6000";
                    Controller.coin += 6000;
                }
                else if (totalp > 2000 && totalp <= 2500)
                {
                    starText.text = "3";
                    coinReward.SetActive(true);
                    coinText.text = "10000";
                    Controller.coin += 10000;
                }

                else if (totalp > 2500 && totalp <= 3000)
                {
                    starText.text = "4";
                    gemReward.SetActive(true);
                    gemText.text = "1";
                    Controller.gem += 1;
                }
                else if (totalp > 3000)
                {
                    starText.text = "5";
                    gemReward.SetActive(true);
                    gemText.text = "2";
                    Controller.gem += 2;
                }
            }

        }
        else if (SceneManager.GetActiveScene().name == "Event20")
        {
            // Event20 raises every band by 1000, so 1 star covers up to 2500 and 5 stars start
            // above 4000. Example: the 3795 total is 4 stars here but 5 stars in Event5.
            if (PlayerPrefs.HasKey("event20P"))
            {
                int bestScore = PlayerPrefs.GetInt("event20P");
                if (totalp <= 2500)
                {
                    starText.text = "1";
                    coinReward.SetActive(true);
                    coinText.text = "1000";
                    Controller.coin += 1000;
                }
                else if (totalp > 2500 && totalp <= 3000)
                {
                    starText.text = "2";
                    coinReward.SetActive(true);
                    coinText.text = "6000";
                    Controller.coin += 6000;
                }
                else if (totalp > 3000 && totalp <= 3500)
                {
                    starText.text = "3";
                    coinReward.SetActive(true);
                    coinText.text = "10000";
                    Controller.coin += 10000;
                }

                else if (totalp > 3500 && totalp <= 4000)
                {
                    starText.text = "4";
                    // Event20 repays gems only while its saved score is 3500 or less. Like Event5
                    // (2500), this threshold sits at the bottom of the 4-star band.
                    if (bestScore > 3500)
                    {
                        coinReward.SetActive(true);
                        coinText.text = "4000";
                        Controller.coin += 4000;
                    }
                    else
                    {
                        gemReward.SetActive(true);
                        gemText.text = "1";
                        Controller.gem += 1;
                    }
                }
                else if (totalp > 4000)
                {
                    starText.text = "5";
                    if (bestScore > 3500)
                    {
                        coinReward.SetActive(true);
                        coinText.text = "5000";
                        Controller.coin += 5000;
                    }
                    else
                    {
                        gemReward.SetActive(true);
                        gemText.text = "2";
                        Controller.gem += 2;
                    }
                }
            }
            else
            {
                // First Event20 claim: 3000 coins for 1 star, and gems for 4 and 5 stars whatever
                // the score.
                if (totalp <= 2500)
                {
                    starText.text = "1";
                    coinReward.SetActive(true);
                    coinText.text = "3000";
                    Controller.coin += 3000;
                }
                else if (totalp > 2500 && totalp <= 3000)
                {
                    starText.text = "2";
                    coinReward.SetActive(true);
                    coinText.text = "6000";
                    Controller.coin += 6000;
                }
                else if (totalp > 3000 && totalp <= 3500)
                {
                    starText.text = "3";
                    coinReward.SetActive(true);
                    coinText.text = "10000";
                    Controller.coin += 10000;
                }

                else if (totalp > 3500 && totalp <= 4000)
                {
                    starText.text = "4";
                    gemReward.SetActive(true);
                    gemText.text = "1";
                    Controller.gem += 1;
                }
                else if (totalp > 4000)
                {
                    starText.text = "5";
                    gemReward.SetActive(true);
                    gemText.text = "2";
                    Controller.gem += 2;
                }
            }
        }
        // Looked up by name once the board is showing. ClaimRewards then saves the results and
        // leaves the scene.
        GameObject.Find("claimBtn").GetComponent<Button>().onClick.AddListener(ClaimRewards);
    }

    /// <summary>
    /// Writes both currency totals and the current event's best score, then flushes PlayerPrefs
    /// before the exit sequence starts.
    /// </summary>
    public void ClaimRewards()
    {
        Controller.instance.PlayClick();
        PlayerPrefs.SetInt("gem", Controller.gem);
        PlayerPrefs.SetInt("coin", Controller.coin);
        if (SceneManager.GetActiveScene().name == "Event5")
        {
            // The score for this run replaces the saved value only when it is higher, so a weak
            // replay can't bring back the gem reward on the next run.
            PlayerPrefs.SetInt("event5P", Mathf.Max(totalp, PlayerPrefs.GetInt("event5P")));
        }
        if (SceneManager.GetActiveScene().name == "Event20")
        {
            PlayerPrefs.SetInt("event20P", Mathf.Max(totalp, PlayerPrefs.GetInt("event20P")));
        }
        PlayerPrefs.Save();
        StartCoroutine(BackEventState());
    }

    /// <summary>
    /// Gets the event number by comparing the scene name with Event1 to Event29. Only the matching
    /// i does any work, so Event29 unlocks 30 and other scenes change nothing.
    /// </summary>
    IEnumerator BackEventState()
    {
        for (int i = 1; i < 30; i++)
        {
            string eventName = "Event" + i.ToString();
            if (SceneManager.GetActiveScene().name == eventName)
            {
                if (PlayerPrefs.HasKey("eventLists"))
                {
                    // The saved array is the source here. lvLists is replaced from it, so anything
                    // set on the field in the Inspector is dropped on this path.
                    Controller.eventLists = PlayerPrefsX.GetIntArray("eventLists");
                    lvLists = Controller.eventLists.ToList();
                    // The next event is added unless the list already holds it, so replays leave
                    // no duplicates in the saved array.
                    if (!lvLists.Contains(i + 1)) lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
                else
                {
                    // With no saved array, 1 and the next event are appended to lvLists as it
                    // stands. Example: an empty list after Event5 saves [1, 6].
                    lvLists.Add(1);
                    lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
            }
        }


        // The board closes first, so the slide that follows plays without the result board on
        // screen.
        yield return new WaitForSeconds(0.5f);
        resultBd.SetActive(false);

        yield return new WaitForSeconds(1f);
        // Girl slides right from -1.1 to x = 0. Three seconds later, ShowInterAds runs and STList
        // loads.
        moven = true;

        yield return new WaitForSeconds(3f);
        Controller.instance.ShowInterAds();
        SceneManager.LoadScene("STList");
    }
}
