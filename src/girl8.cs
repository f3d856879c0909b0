/*
 * Runs a dress-up scene. Start loads background and outfit sprites from Resources, collects each
 * item category's toggles and wires the category menu. Every frame, Update copies the sprite of
 * the toggle that is on onto the matching named part of the girl, and it steps her along x when a
 * move flag is set. Each toggle change plays a sound and reruns CheckPoint, which maps the
 * selected index in every category to a fixed point value and sums them into totalp. The Next,
 * restyle and show buttons start coroutines that walk the girl in and out; ShowGirl turns totalp
 * into stars and a coin or gem reward based on the scene name and the saved best score, and
 * ClaimRewards then saves everything and BackEventState unlocks the next event before loading the
 * list scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using System.Linq;

public class girl8 : MonoBehaviour
{
    /// <summary>
    /// Scene objects assigned in the Inspector. nextBtn gets its handler in Start, while restyleBtn
    /// and showBtn are found by name and wired only after ShowPreview activates them.
    /// </summary>
    public GameObject Girl, street, bedroom, mainBar, exitBtn, nextBtn, restyleBtn, showBtn, backCBtn;
    /// <summary>
    /// Each category list's first child holds that category's toggles. ShowList opens itemList
    /// children by menu index, so their order must match the menu buttons.
    /// </summary>
    public GameObject menuList, itemList, hairList, shirtList, pantList, coatList, shoeList, bagList, earList, neckList, hatList, glassList, sockList;
    public GameObject resultBd, gemReward, coinReward;
    /// <summary>
    /// Filled in Start. Toggle i of a category is paired with sprite i of the matching array in
    /// Update and with a hard-coded point value in CheckPoint, so all three orders must agree.
    /// </summary>
    private Toggle[] hairTg, shirtTg, pantTg, coatTg, shoeTg, bagTg, earTg, neckTg, hatTg, glassTg, sockTg;
    /// <summary>
    /// Groups for the optional categories only; their handlers call AnyTogglesOn to detect that the
    /// last item in the category was switched off.
    /// </summary>
    public ToggleGroup coatGp, bagGp, earGp, neckGp, hatGp, glassGp, sockGp;
    private Button[] menuBtns;
    /// <summary>
    /// Motion flags read by Update. moven walks the girl right to x = 0, moveb walks her left back
    /// to her start x, and mover walks her left to x = -1.1. Each flag clears itself when its
    /// target is reached.
    /// </summary>
    private bool moven, moveb, mover;
    public TextMeshProUGUI scoreText, starText, gemText, coinText;
    /// <summary>
    /// Loaded once in Start; the two background arrays are used only for the random pick there.
    /// </summary>
    private Sprite[] bedRooms, streets, Hairs, Shirts, Pants, Coats, Shoes, Bags, Ears, Necks, Hats, Glasses, Socks;
    /// <summary>
    /// Point value of the current choice in each category, kept between CheckPoint calls. A
    /// category with no toggle on keeps its last value, or the value its handler set: 10 for coat
    /// and bag, 0 for the rest. totalp is their sum.
    /// </summary>
    private int hairp, shirtp, pantp, coatp, shoep, earp, bagp, neckp, hatp, sockp, glassp, totalp;
    /// <summary>
    /// Girl's x and y when the scene starts. moveb returns her to this x, and every snap in Update
    /// keeps this y.
    /// </summary>
    private float posX, posY;
    /// <summary>
    /// Working copy of the unlocked event numbers that BackEventState builds before writing it to
    /// Controller.eventLists and PlayerPrefs.
    /// </summary>
    public List<int> lvLists;

    void Start()
    {
        // Random.Range with int bounds excludes the upper bound, so each index falls inside its
        // array as long as the folder yields at least one sprite.
        bedRooms = Resources.LoadAll<Sprite>("bedroom");
        streets = Resources.LoadAll<Sprite>("streets");
        int bedroomIndex = UnityEngine.Random.Range(0, bedRooms.Length);
        int streetIndex = UnityEngine.Random.Range(0, streets.Length);
        bedroom.GetComponent<SpriteRenderer>().sprite = bedRooms[bedroomIndex];
        street.GetComponent<SpriteRenderer>().sprite = streets[streetIndex];
        // Captured before any move flag is set, so it is the resting spot that moveb returns to.
        posX = Girl.transform.position.x;
        posY = Girl.transform.position.y;
        // Update indexes these arrays by toggle position, so each folder needs at least as many
        // sprites as its list has toggles.
        Hairs = Resources.LoadAll<Sprite>("girl8/Hairs");
        Shirts = Resources.LoadAll<Sprite>("girl8/Shirts");
        Pants = Resources.LoadAll<Sprite>("girl8/Pants");
        Coats = Resources.LoadAll<Sprite>("girl8/Coats");
        Shoes = Resources.LoadAll<Sprite>("girl8/Shoes");
        Bags = Resources.LoadAll<Sprite>("girl8/Bags");
        Ears = Resources.LoadAll<Sprite>("girl8/Ears");
        Necks = Resources.LoadAll<Sprite>("girl8/Necks");
        Hats = Resources.LoadAll<Sprite>("girl8/Hats");
        Glasses = Resources.LoadAll<Sprite>("girl8/Glasses");
        Socks = Resources.LoadAll<Sprite>("girl8/Socks");

        // Only the Next button is wired here. The restyle, show and claim buttons get their
        // listeners later, once they are active and can be found by name.
        nextBtn.GetComponent<Button>().onClick.AddListener(PreviewStyle);

        //Load item
        hairTg = hairList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        // Like the hair line above, each call collects only active toggles (the
        // GetComponentsInChildren default), in hierarchy order. A toggle that is hidden at this
        // point would drop out and shift every later index.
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

        //Load Currencys
        if (PlayerPrefs.HasKey("coin"))
        {
            // Coins and gems live in static fields on Controller. A saved value replaces the field
            // only when its key exists; otherwise the value Controller already holds is kept.
            Controller.coin = PlayerPrefs.GetInt("coin");
        }

        if (PlayerPrefs.HasKey("gem"))
        {
            Controller.gem = PlayerPrefs.GetInt("gem");
        }

        // Menu buttons are taken in hierarchy order, and button i opens itemList child i.
        menuBtns = menuList.transform.GetChild(0).GetComponentsInChildren<Button>();
        // The loop goes through SelectList instead of building the lambda here. A for-loop
        // variable is a single shared variable, so a lambda capturing it would see menuBtns.Length
        // on every click. SelectList's parameter is a fresh copy for each call.
        for (int i = 0; i < menuBtns.Length; i++)
        {
            SelectList(i);
        }

        // Scores the toggles that start on, so totalp is set even if the player never changes
        // anything. Optional categories with nothing on score 0 here, because their handlers have
        // not run yet to set 10 for coat and bag.
        CheckPoint();
    }

    // Update is called once per frame
    void Update()
    {
        // Unity's bool conversion on Girl is false for a destroyed object. The activeSelf check
        // pauses both the outfit sync and all movement while ShowGirl has her hidden.
        if (Girl && Girl.activeSelf)
        {
            // For each category, the last toggle that is on, in index order, sets the sprite. If
            // none is on, the sprite is left as it was, which is why the optional handlers clear
            // it themselves. GameObject.Find searches active objects by name on every call.
            for (int i = 0; i < hairTg.Length; i++)
            {
                if (hairTg[i].isOn)
                {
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
                    // Pants sprites go onto the object named Pan.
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

            // At 3 units per second, a walk from, for example, x = -3 to 0 takes about one second,
            // which is the wait ShowPreview uses before showing its buttons. Any overshoot on the
            // last frame is removed by snapping to x = 0, with z set to 74.
            if (moven)
            {
                Girl.transform.Translate(Vector3.right * 3 * Time.deltaTime);
                if (Girl.transform.position.x >= 0)
                {
                    moven = false;
                    Girl.transform.position = new Vector3(0, posY, 74);
                }
            }

            // Mirror of the walk-in: it stops once x is at or left of posX and snaps back to the
            // start position.
            if (moveb)
            {
                Girl.transform.Translate(Vector3.left * 3 * Time.deltaTime);
                if (Girl.transform.position.x <= posX)
                {
                    moveb = false;
                    Girl.transform.position = new Vector3(posX, posY, 74);
                }
            }

            // Set after the street reveal in ShowGirl. From x = 0, the 1.1 units to -1.1 take
            // about 0.37 seconds at 3 units per second.
            if (mover)
            {
                Girl.transform.Translate(Vector3.left * 3 * Time.deltaTime);
                if (Girl.transform.position.x <= -1.1f)
                {
                    mover = false;
                    Girl.transform.position = new Vector3(-1.1f, posY, 74);
                }
            }
        }
    }

    /// <summary>
    /// Public, so it can be called from outside as well. Each call adds another listener, so
    /// calling it twice for one index would run ShowList twice per click.
    /// </summary>
    public void SelectList(int i)
    {
        menuBtns[i].onClick.AddListener(() => ShowList(i));
    }

    //Show list of item
    void ShowList(int index)
    {
        // Receives the menu index captured in SelectList and activates itemList child index, so
        // that child must be the list for that menu button.
        Controller.instance.PlayClick();
        backCBtn.SetActive(true);
        // BackList is removed before it is added on every ShowList call, so the click sound plays
        // once however often a category is opened.
        backCBtn.GetComponent<Button>().onClick.RemoveListener(BackList);
        backCBtn.GetComponent<Button>().onClick.AddListener(BackList);
        menuList.SetActive(false);
        itemList.transform.GetChild(index).gameObject.SetActive(true);

        // These listeners are also replaced on every category open, so one toggle change calls
        // its handler, and so CheckPoint and the change sound, once.
        if (hairList)
        {
            foreach (Toggle tg in hairTg)
            {
                tg.onValueChanged.RemoveListener(HairOn);
                tg.onValueChanged.AddListener(HairOn);
            }
        }

        if (shirtList)
        {
            foreach (Toggle tg in shirtTg)
            {
                tg.onValueChanged.RemoveListener(ShirtOn);
                tg.onValueChanged.AddListener(ShirtOn);
            }
        }

        if (pantList)
        {
            foreach (Toggle tg in pantTg)
            {
                tg.onValueChanged.RemoveListener(PantOn);
                tg.onValueChanged.AddListener(PantOn);
            }
        }

        if (coatList)
        {
            foreach (Toggle tg in coatTg)
            {
                tg.onValueChanged.RemoveListener(CoatOn);
                tg.onValueChanged.AddListener(CoatOn);
            }
        }

        if (shoeList)
        {
            foreach (Toggle tg in shoeTg)
            {
                tg.onValueChanged.RemoveListener(ShoeOn);
                tg.onValueChanged.AddListener(ShoeOn);
            }
        }

        if (earList)
        {
            foreach (Toggle tg in earTg)
            {
                tg.onValueChanged.RemoveListener(EarOn);
                tg.onValueChanged.AddListener(EarOn);
            }
        }

        if (bagList)
        {
            foreach (Toggle tg in bagTg)
            {
                tg.onValueChanged.RemoveListener(BagOn);
                tg.onValueChanged.AddListener(BagOn);
            }
        }
        if (neckList)
        {
            foreach (Toggle tg in neckTg)
            {
                tg.onValueChanged.RemoveListener(NeckOn);
                tg.onValueChanged.AddListener(NeckOn);
            }
        }

        if (hatList)
        {
            foreach (Toggle tg in hatTg)
            {
                tg.onValueChanged.RemoveListener(HatOn);
                tg.onValueChanged.AddListener(HatOn);
            }
        }

        if (glassList)
        {
            foreach (Toggle tg in glassTg)
            {
                tg.onValueChanged.RemoveListener(GlassOn);
                tg.onValueChanged.AddListener(GlassOn);
            }
        }
        if (sockList)
        {
            foreach (Toggle tg in sockTg)
            {
                tg.onValueChanged.RemoveListener(SockOn);
                tg.onValueChanged.AddListener(SockOn);
            }
        }
    }
    /// <summary>
    /// Hides every item list, not only the one ShowList opened, so the menu returns the same way
    /// whichever category was shown.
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
    /// Hair, shirt, pant and shoe have no empty case. The on flag is ignored, and the score is
    /// simply recomputed from the current toggles.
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
    /// Coat is optional. When its group has no toggle on after a change, the sprite is cleared
    /// (Update would otherwise leave the last one) and the category scores a flat 10. CheckPoint's
    /// chain then finds no coat toggle on, so it keeps that 10.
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
    /// Bag follows the same rule as coat: an empty choice clears the sprite and scores 10.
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
    /// Ear, neck, hat, glass and sock clear their sprite the same way as coat and bag, but an empty
    /// choice scores 0 instead of 10.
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
    /// Recomputes the score on each call. In every category, the first toggle that is on picks a
    /// fixed point value, and a category with none on keeps its previous value. A chain stops at
    /// the first toggle it finds on; if none is on, every listed index is read, so the list needs
    /// at least that many toggles: nine for hair, eight for bag, seven for neck and six for hat.
    /// </summary>
    void CheckPoint()
    {
        if (hairTg[0].isOn)
        {
            hairp = 322;
        }
        else if (hairTg[1].isOn)
        {
            hairp = 294;
        }
        else if (hairTg[2].isOn)
        {
            hairp = 312;
        }
        else if (hairTg[3].isOn)
        {
            hairp = 368;
        }
        else if (hairTg[4].isOn)
        {
            hairp = 351;
        }
        else if (hairTg[5].isOn)
        {
            hairp = 389;
        }
        else if (hairTg[6].isOn)
        {
            hairp = 412;
        }
        else if (hairTg[7].isOn)
        {
            hairp = 382;
        }
        else if (hairTg[8].isOn)
        {
            // Index 8 is the last hair index checked, so a tenth hair toggle would leave hairp at
            // its previous value.
            hairp = 182;
        }

        if (shirtTg[0].isOn)
        {
            shirtp = 308;
        }
        else if (shirtTg[1].isOn)
        {
            shirtp = 467;
        }
        else if (shirtTg[2].isOn)
        {
            shirtp = 425;
        }
        else if (shirtTg[3].isOn)
        {
            shirtp = 455;
        }
        else if (shirtTg[4].isOn)
        {
            shirtp = 388;
        }
        else if (shirtTg[5].isOn)
        {
            shirtp = 412;
        }
        else if (shirtTg[6].isOn)
        {
            shirtp = 428;
        }
        else if (shirtTg[7].isOn)
        {
            shirtp = 398;
        }
        else if (shirtTg[8].isOn)
        {
            shirtp = 308;
        }

        if (pantTg[0].isOn)
        {
            pantp = 462;
        }
        else if (pantTg[1].isOn)
        {
            pantp = 488;
        }
        else if (pantTg[2].isOn)
        {
            pantp = 417;
        }
        else if (pantTg[3].isOn)
        {
            pantp = 486;
        }
        else if (pantTg[4].isOn)
        {
            pantp = 476;
        }
        else if (pantTg[5].isOn)
        {
            pantp = 460;
        }
        else if (pantTg[6].isOn)
        {
            pantp = 498;
        }
        else if (pantTg[7].isOn)
        {
            pantp = 488;
        }
        else if (pantTg[8].isOn)
        {
            pantp = 488;
        }

        if (coatTg[0].isOn)
        {
            coatp = 318;
        }
        else if (coatTg[1].isOn)
        {
            coatp = 340;
        }
        else if (coatTg[2].isOn)
        {
            coatp = 324;
        }
        else if (coatTg[3].isOn)
        {
            coatp = 381;
        }
        else if (coatTg[4].isOn)
        {
            coatp = 410;
        }
        else if (coatTg[5].isOn)
        {
            coatp = 360;
        }
        else if (coatTg[6].isOn)
        {
            coatp = 370;
        }
        else if (coatTg[7].isOn)
        {
            coatp = 430;
        }
        else if (coatTg[8].isOn)
        {
            coatp = 410;
        }

        if (shoeTg[0].isOn)
        {
            shoep = 222;
        }
        else if (shoeTg[1].isOn)
        {
            shoep = 198;
        }
        else if (shoeTg[2].isOn)
        {
            shoep = 393;
        }
        else if (shoeTg[3].isOn)
        {
            shoep = 382;
        }
        else if (shoeTg[4].isOn)
        {
            shoep = 327;
        }
        else if (shoeTg[5].isOn)
        {
            shoep = 259;
        }
        else if (shoeTg[6].isOn)
        {
            shoep = 412;
        }
        else if (shoeTg[7].isOn)
        {
            shoep = 462;
        }
        else if (shoeTg[8].isOn)
        {
            shoep = 162;
        }

        // Bags are worth 789 to 1290, more than any single item in another category, so the bag
        // choice moves totalp the most.
        if (bagTg[0].isOn)
        {
            bagp = 880;
        }
        else if (bagTg[1].isOn)
        {
            bagp = 789;
        }
        else if (bagTg[2].isOn)
        {
            bagp = 1290;
        }
        else if (bagTg[3].isOn)
        {
            bagp = 1156;
        }
        else if (bagTg[4].isOn)
        {
            bagp = 988;
        }
        else if (bagTg[5].isOn)
        {
            bagp = 1020;
        }
        else if (bagTg[6].isOn)
        {
            bagp = 886;
        }
        else if (bagTg[7].isOn)
        {
            bagp = 970;
        }
        if (earTg[0].isOn)
        {
            earp = 228;
        }
        else if (earTg[1].isOn)
        {
            earp = 210;
        }
        else if (earTg[2].isOn)
        {
            earp = 218;
        }
        else if (earTg[3].isOn)
        {
            earp = 178;
        }
        else if (earTg[4].isOn)
        {
            earp = 198;
        }
        else if (earTg[5].isOn)
        {
            earp = 244;
        }
        else if (earTg[6].isOn)
        {
            earp = 236;
        }
        else if (earTg[7].isOn)
        {
            earp = 226;
        }

        if (neckTg[0].isOn)
        {
            neckp = 335;
        }
        else if (neckTg[1].isOn)
        {
            neckp = 315;
        }
        else if (neckTg[2].isOn)
        {
            neckp = 385;
        }
        else if (neckTg[3].isOn)
        {
            neckp = 375;
        }
        else if (neckTg[4].isOn)
        {
            neckp = 415;
        }
        else if (neckTg[5].isOn)
        {
            neckp = 345;
        }
        else if (neckTg[6].isOn)
        {
            neckp = 365;
        }

        if (hatTg[0].isOn)
        {
            hatp = 310;
        }
        else if (hatTg[1].isOn)
        {
            hatp = 330;
        }
        else if (hatTg[2].isOn)
        {
            hatp = 410;
        }
        else if (hatTg[3].isOn)
        {
            hatp = 360;
        }
        else if (hatTg[4].isOn)
        {
            hatp = 370;
        }
        else if (hatTg[5].isOn)
        {
            hatp = 420;
        }

        if (glassTg[0].isOn)
        {
            glassp = 560;
        }
        else if (glassTg[1].isOn)
        {
            glassp = 660;
        }
        else if (glassTg[2].isOn)
        {
            glassp = 360;
        }
        else if (glassTg[3].isOn)
        {
            glassp = 460;
        }
        else if (glassTg[4].isOn)
        {
            glassp = 560;
        }
        else if (glassTg[5].isOn)
        {
            glassp = 490;
        }

        // Worked example with toggle 0 on in every category: 322 + 308 + 462 + 318 + 222 + 880 +
        // 228 + 335 + 560 + 0 + 310 = 3945, which is five stars in Event8 and four in Event23.
        // sockp is set only by SockOn, so here it adds 0.
        totalp = hairp + shirtp + pantp + coatp + shoep + bagp + earp + neckp + glassp + sockp + hatp;
        Debug.Log(totalp);
    }
    /// <summary>
    /// Hides the Next button along with the bars, so a second preview cannot be started while the
    /// girl walks in.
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
        // moven starts the walk in Update, and the one-second wait lets her arrive before the
        // restyle and show buttons appear.
        moven = true;
        yield return new WaitForSeconds(1);
        restyleBtn.SetActive(true);
        // GameObject.Find only finds active objects, so the button must be activated on the line
        // above. Removing before adding keeps one listener per button.
        GameObject.Find("restyleBtn").GetComponent<Button>().onClick.RemoveListener(ReStyleGirl);
        GameObject.Find("restyleBtn").GetComponent<Button>().onClick.AddListener(ReStyleGirl);
        showBtn.SetActive(true);
        GameObject.Find("showBtn").GetComponent<Button>().onClick.RemoveListener(ShowTime);
        GameObject.Find("showBtn").GetComponent<Button>().onClick.AddListener(ShowTime);
    }
    public void ReStyleGirl()
    {
        Controller.instance.PlayClick();
        StartCoroutine(ChangeStyle());
    }
    /// <summary>
    /// Hides the two buttons half a second apart, then walks the girl back to posX. After another
    /// second it restores the bars and the Next button, so the outfit can be changed and previewed
    /// again.
    /// </summary>
    IEnumerator ChangeStyle()
    {
        yield return new WaitForSeconds(0.5f);
        restyleBtn.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        showBtn.SetActive(false);
        moveb = true;
        yield return new WaitForSeconds(1);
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
    /// Fixed timeline from click to score board: 0.5 + 0.5 + 2 + 1 + 1 + 3 + 2 = 10 seconds. The
    /// girl is inactive for two of those seconds while the bedroom is turned off, so Update does no
    /// outfit sync or movement in that gap.
    /// </summary>
    IEnumerator ShowGirl()
    {
        yield return new WaitForSeconds(0.5f);
        showBtn.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        restyleBtn.SetActive(false);
        yield return new WaitForSeconds(2);
        Girl.SetActive(false);
        yield return new WaitForSeconds(1);
        bedroom.SetActive(false);
        yield return new WaitForSeconds(1);
        Girl.SetActive(true);
        yield return new WaitForSeconds(3);
        // mover is set only after she is active again, because Update does nothing while Girl is
        // inactive.
        mover = true;
        yield return new WaitForSeconds(2f);
        Controller.instance.PlayBoardSd();
        resultBd.SetActive(true);
        // The score shown is the totalp from the last CheckPoint call. Rewards below are added to
        // Controller's static totals right away but reach PlayerPrefs only in ClaimRewards.
        scoreText.text = "STYLE SCORE : " + totalp.ToString();
        // In a scene other than Event8 or Event23, only the score is shown; star text and rewards
        // are left unchanged.
        if (SceneManager.GetActiveScene().name == "Event8")
        {
            // A saved event8P key means the event was claimed before. The one-star payout then
            // drops from 3000 to 1000 coins, and the top two bands may pay coins instead of gems.
            if (PlayerPrefs.HasKey("event8P"))
            {
                int bestScore = PlayerPrefs.GetInt("event8P");
                // Event8 bands: up to 1500 is one star, then 2000, 2500 and 3000 are the upper
                // limits for two, three and four stars, and anything above 3000 is five. Each
                // later branch's lower-bound check repeats what the earlier branches already
                // exclude.
                if (totalp <= 1500)
                {
                    starText.text = "1";
                    coinReward.SetActive(true);
                    coinText.text = "1000";
                    Controller.coin = Controller.coin + 1000;
                }
                else if (totalp > 1500 && totalp <= 2000)
                {
                    starText.text = "2";
                    coinReward.SetActive(true);
                    coinText.text = "6000";
                    Controller.coin = Controller.coin + 6000;

                }
                else if (totalp > 2000 && totalp <= 2500)
                {
                    starText.text = "3";
                    coinReward.SetActive(true);
                    coinText.text = "10000";
                    Controller.coin = Controller.coin + 10000;
                }
                else if (totalp > 2500 && totalp <= 3000)
                {
                    starText.text = "4";

                    // A bestScore above 2500 means an earlier claimed run already reached four or
                    // five stars, so gems are paid only until that happens and coins afterwards.
                    // Example: saved 2400 and this run 2700 pays 1 gem; saved 2700 and this run
                    // 2800 pays 4000 coins.
                    if (bestScore > 2500)
                    {
                        coinReward.SetActive(true);
                        coinText.text = "4000";
                        Controller.coin = Controller.coin + 4000;
                    }
                    else
                    {
                        gemReward.SetActive(true);
                        gemText.text = "1";
                        Controller.gem = Controller.gem + 1;
                    }

                }
                else if (totalp > 3000)
                {
                    starText.text = "5";

                    if (bestScore > 2500)
                    {
                        coinReward.SetActive(true);
                        coinText.text = "5000";
                        Controller.coin = Controller.coin + 5000;
                    }
                    else
                    {
                        gemReward.SetActive(true);
                        gemText.text = "2";
                        Controller.gem = Controller.gem + 2;
                    }

                }
            }
            else
            {
                // First claim of Event8: with no key yet, four and five stars always pay gems.
                if (totalp <= 1500)
                {
                    starText.text = "1";
                    coinReward.SetActive(true);
                    coinText.text = "3000";
                    Controller.coin = Controller.coin + 3000;
                }
                else if (totalp > 1500 && totalp <= 2000)
                {
                    starText.text = "2";
                    coinReward.SetActive(true);
                    coinText.text = "6000";
                    Controller.coin = Controller.coin + 6000;
                }
                else if (totalp > 2000 && totalp <= 2500)
                {
                    starText.text = "3";
                    coinReward.SetActive(true);
                    coinText.text = "10000";
                    Controller.coin = Controller.coin + 10000;
                }
                else if (totalp > 2500 && totalp <= 3000)
                {
                    starText.text = "4";
                    gemReward.SetActive(true);
                    gemText.text = "1";
                    Controller.gem = Controller.gem + 1;
                }
                else if (totalp > 3000)
                {
                    starText.text = "5";
                    gemReward.SetActive(true);
                    gemText.text = "2";
                    Controller.gem = Controller.gem + 2;
                }
            }
        }
        else if (SceneManager.GetActiveScene().name == "Event23")
        {
            // Event23 uses the same reward table as Event8, with every band boundary raised by
            // 1000.
            if (PlayerPrefs.HasKey("event23P"))
            {
                int bestScore = PlayerPrefs.GetInt("event23P");
                if (totalp <= 2500)
                {
                    starText.text = "1";
                    coinReward.SetActive(true);
                    coinText.text = "1000";
                    Controller.coin = Controller.coin + 1000;
                }
                else if (totalp > 2500 && totalp <= 3000)
                {
                    starText.text = "2";
                    coinReward.SetActive(true);
                    coinText.text = "6000";
                    Controller.coin = Controller.coin + 6000;
                }
                else if (totalp > 3000 && totalp <= 3500)
                {
                    starText.text = "3";
                    coinReward.SetActive(true);
                    coinText.text = "10000";
                    Controller.coin = Controller.coin + 10000;
                }
                else if (totalp > 3500 && totalp <= 4000)
                {
                    starText.text = "4";

                    // Same rule as Event8 but the cutoff is 3500: a replay reaching 4 or 5 stars
                    // pays coins only if the saved event23P score is above 3500.
                    if (bestScore > 3500)
                    {
                        coinReward.SetActive(true);
                        coinText.text = "4000";
                        Controller.coin = Controller.coin + 4000;
                    }
                    else
                    {
                        gemReward.SetActive(true);
                        gemText.text = "1";
                        Controller.gem = Controller.gem + 1;
                    }

                }
                else if (totalp > 4000)
                {
                    starText.text = "5";

                    if (bestScore > 3500)
                    {
                        coinReward.SetActive(true);
                        coinText.text = "5000";
                        Controller.coin = Controller.coin + 5000;
                    }
                    else
                    {
                        gemReward.SetActive(true);
                        gemText.text = "2";
                        Controller.gem = Controller.gem + 2;
                    }

                }
            }
            else
            {
                // First claim of Event23 pays the same as Event8's first claim, on the raised
                // bands.
                if (totalp <= 2500)
                {
                    starText.text = "1";
                    coinReward.SetActive(true);
                    coinText.text = "3000";
                    Controller.coin = Controller.coin + 3000;
                }
                else if (totalp > 2500 && totalp <= 3000)
                {
                    starText.text = "2";
                    coinReward.SetActive(true);
                    coinText.text = "6000";
                    Controller.coin = Controller.coin + 6000;
                }
                else if (totalp > 3000 && totalp <= 3500)
                {
                    starText.text = "3";
                    coinReward.SetActive(true);
                    coinText.text = "10000";
                    Controller.coin = Controller.coin + 10000;
                }
                else if (totalp > 3500 && totalp <= 4000)
                {
                    starText.text = "4";
                    gemReward.SetActive(true);
                    gemText.text = "1";
                    Controller.gem = Controller.gem + 1;
                }
                else if (totalp > 4000)
                {
                    starText.text = "5";
                    gemReward.SetActive(true);
                    gemText.text = "2";
                    Controller.gem = Controller.gem + 2;
                }
            }
        }
        // GameObject.Find sees only active objects, so claimBtn must be active by this point,
        // after resultBd is shown.
        GameObject.Find("claimBtn").GetComponent<Button>().onClick.AddListener(ClaimRewards);

    }

    /// <summary>
    /// Persists the totals that ShowGirl already changed. Mathf.Max keeps the better score, and
    /// PlayerPrefs.GetInt returns 0 for a missing key, so the first claim stores totalp itself.
    /// Example: saved 2600 and this run 2300 keeps 2600.
    /// </summary>
    public void ClaimRewards()
    {
        Controller.instance.PlayClick();
        PlayerPrefs.SetInt("gem", Controller.gem);
        PlayerPrefs.SetInt("coin", Controller.coin);
        if (SceneManager.GetActiveScene().name == "Event8")
        {
            PlayerPrefs.SetInt("event8P", Mathf.Max(totalp, PlayerPrefs.GetInt("event8P")));
        }
        if (SceneManager.GetActiveScene().name == "Event23")
        {
            PlayerPrefs.SetInt("event23P", Mathf.Max(totalp, PlayerPrefs.GetInt("event23P")));
        }
        PlayerPrefs.Save();
        StartCoroutine(BackEventState());
    }

    /// <summary>
    /// Checks scene names Event1 to Event29. On a match with Event i, it marks i + 1 as unlocked in
    /// the saved list, then runs the exit walk and the scene change.
    /// </summary>
    IEnumerator BackEventState()
    {

        for (int i = 1; i < 30; i++)
        {
            string eventName = "Event" + i.ToString();
            if (SceneManager.GetActiveScene().name == eventName)
            {
                // The stored array is appended to unless it holds the next number, so a replay
                // adds no duplicate.
                if (PlayerPrefs.HasKey("eventLists"))
                {
                    // Controller.eventLists is reloaded from the saved array and then replaced by
                    // the updated one, so the static copy and PlayerPrefs stay in step.
                    Controller.eventLists = PlayerPrefsX.GetIntArray("eventLists");
                    lvLists = Controller.eventLists.ToList();
                    if (!lvLists.Contains(i + 1)) lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
                else
                {
                    // No saved list yet, so event 1 is stored along with the next one. If lvLists
                    // starts empty, finishing Event8 first gives [1, 9].
                    lvLists.Add(1);
                    lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
            }
        }
        yield return new WaitForSeconds(0.5f);
        resultBd.SetActive(false);
        yield return new WaitForSeconds(1);
        // The girl stands at x = -1.1 after ShowGirl, so moven walks her right to x = 0 in about
        // 0.37 seconds, well inside the three-second wait before the ad and the STList scene.
        moven = true;
        yield return new WaitForSeconds(3);
        Controller.instance.ShowInterAds();
        SceneManager.LoadScene("STList");
    }
}
