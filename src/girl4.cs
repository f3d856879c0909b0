/*
 * Runs one dress-up round in which the player picks clothing with UI toggles, sees the outfit on a
 * character sprite, and then earns stars and rewards from a style score. Start loads background
 * and clothing sprites from Resources, collects the toggles of each category panel, and wires the
 * menu buttons. Update copies the chosen sprite of each category onto the named child renderers
 * every frame and drives three movement flags. Toggle handlers recompute the score through
 * CheckPoint. The preview, restyle, show, claim and return steps run as timed coroutines that
 * share the movement flags and totalp, and ClaimRewards saves coins, gems, the best event score
 * and the unlocked event list.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class girl4 : MonoBehaviour
{
    public GameObject Girl;
    public GameObject street, bedroom;
    public GameObject mainBar;
    public GameObject exitBtn, nextBtn;
    public GameObject restyleBtn, showBtn;
    public GameObject backCBtn;
    public GameObject menuList;
    public GameObject itemList;
    public GameObject hairList, shirtList, pantList, coatList, shoeList, bagList, earList, neckList, hatList, glassList, sockList;
    /// <summary>
    /// Toggles of each category panel, taken from the first child of the matching list object;
    /// toggle index i selects sprite index i of the matching sprite array, both in Update and in
    /// CheckPoint.
    /// </summary>
    private Toggle [] hairTg, shirtTg, pantTg, coatTg, shoeTg, bagTg, earTg, neckTg, hatTg, glassTg, sockTg;
    public ToggleGroup coatGp, bagGp, earGp, neckGp, hatGp, glassGp, sockGp;
    public GameObject resultBd, gemReward, coinReward;

    private Button[] menuBtns;

    /// <summary>
    /// Movement requests polled by Update: moven slides the girl right to x = 0, moveb slides her
    /// left back to her start x, and mover slides her left to x = -1.1; each clears itself once the
    /// target is reached.
    /// </summary>
    private bool moven, moveb, mover;

    public TextMeshProUGUI scoreText, starText, gemText, coinText;

    private Sprite[] bedRooms, streets;

    private Sprite[] Hairs, Shirts, Pants, Coats, Shoes, Bags, Ears, Necks, Hats, Glasses, Socks;

    /// <summary>
    /// Per-category style points written by CheckPoint or by the clear branches of the toggle
    /// handlers; fields left unassigned stay at 0, and totalp is their sum.
    /// </summary>
    private int hairp, shirtp, pantp, coatp, shoep, earp, bagp, neckp, hatp, sockp, glassp, totalp;
    /// <summary>
    /// Start position of the girl, recorded in Start so moveb can return her there and every snap
    /// keeps the same y.
    /// </summary>
    private float posX, posY;

    /// <summary>
    /// Working copy of the unlocked event numbers, written back to PlayerPrefs by BackEventState.
    /// </summary>
    public List<int> lvLists = new List<int>();

    void Start()
    {
        bedRooms = Resources.LoadAll<Sprite>("bedroom");
        streets = Resources.LoadAll<Sprite>("streets");
        // Random.Range with int arguments excludes the upper bound, so each index is a valid
        // element; an empty folder would make the array access below throw.
        int bedroomIndex = Random.Range(0, bedRooms.Length);
        int streetIndex = Random.Range(0, streets.Length);
        bedroom.GetComponent<SpriteRenderer>().sprite = bedRooms[bedroomIndex];
        street.GetComponent<SpriteRenderer>().sprite = streets[streetIndex];

        // Recorded before anything moves the girl, so posX is the x that moveb later returns to.
        posX = Girl.transform.position.x;
        posY = Girl.transform.position.y;

        Hairs = Resources.LoadAll<Sprite>("girl4/Hairs");
        Shirts = Resources.LoadAll<Sprite>("girl4/Shirts");
        Pants = Resources.LoadAll<Sprite>("girl4/Pants");
        Coats = Resources.LoadAll<Sprite>("girl4/Coats");
        Shoes = Resources.LoadAll<Sprite>("girl4/Shoes");
        Bags = Resources.LoadAll<Sprite>("girl4/Bags");
        Ears = Resources.LoadAll<Sprite>("girl4/Ears");
        Necks = Resources.LoadAll<Sprite>("girl4/Necks");
        Hats = Resources.LoadAll<Sprite>("girl4/Hats");
        Glasses = Resources.LoadAll<Sprite>("girl4/Glasses");
        Socks = Resources.LoadAll<Sprite>("girl4/Socks");

        // Attached once here; PreviewStyle also hides nextBtn, so it cannot be clicked again until
        // ChangeStyle shows it.
        nextBtn.GetComponent<Button>().onClick.AddListener(PreviewStyle);
        // These arrays must be filled before CheckPoint at the end of Start and before the first
        // Update, since both index into them.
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

        //coin and gem
        if (PlayerPrefs.HasKey("coin"))
        {
            // Saved totals replace the static Controller values only when a key exists; otherwise
            // the values already held there are kept.
            Controller.coin = PlayerPrefs.GetInt("coin");
        }
        if (PlayerPrefs.HasKey("gem"))
        {
            Controller.gem = PlayerPrefs.GetInt("gem");
        }

        //list event
        menuBtns = menuList.transform.GetChild(0).GetComponentsInChildren<Button>();
        // Each button gets its listener through SelectList, so the lambda captures that call's own
        // parameter instead of the shared loop counter; capturing i directly would leave every
        // button holding the final value.
        for (int i=0; i<menuBtns.Length; i++)
        {
            SelectList(i);
        }

        // Scores the outfit already selected when the scene opens, so totalp holds a value before
        // any toggle changes.
        CheckPoint();
    }

    void Update()
    {
        // Unity's bool conversion of Girl also fails for a destroyed object, and skipping while
        // the girl is inactive means neither outfit sprites nor movement flags are updated during
        // the part of ShowGirl where she is hidden.
        if (Girl && Girl.activeSelf)
        {
            // Every toggle is checked, so if several are on the last one wins; GameObject.Find
            // only returns active objects and runs each frame for each category that has a toggle
            // on.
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

            if (moven)
            {
                // Translate defaults to the object's local space and is scaled by deltaTime, so
                // the girl moves 3 units per second along her own right axis, whatever the frame
                // rate.
                Girl.transform.Translate(Vector3.right * 3 * Time.deltaTime);
                // The overshoot of the last frame is undone by snapping exactly to x = 0; z is
                // always set to 74 on these snaps.
                if (Girl.transform.position.x >= 0f)
                {
                    moven = false;
                    Girl.transform.position = new Vector3(0f, posY, 74);
                }
            }

            if (moveb)
            {
                Girl.transform.Translate(Vector3.left * 3 * Time.deltaTime);
                // From a start x of -3, for example, moveb runs about one second at 3 units per
                // second before snapping to posX.
                if (Girl.transform.position.x <= posX)
                {
                    moveb = false;
                    Girl.transform.position = new Vector3(posX, posY, 74);
                }
            }

            if (mover)
            {
                Girl.transform.Translate(Vector3.left * 3 * Time.deltaTime);
                // Used after the show, when the girl stops at x = -1.1; BackEventState later sets
                // moven, which moves her right from there to x = 0.
                if (Girl.transform.position.x <= -1.1f)
                {
                    mover = false;
                    Girl.transform.position = new Vector3(-1.1f, posY, 74);
                }
            }
        }
    }

    /// <summary>
    /// Button i opens item panel i, so the order of the menu buttons must match the order of the
    /// children of itemList.
    /// </summary>
    public void SelectList(int i)
    {
        menuBtns[i].onClick.AddListener(() =>
        {
            ShowList(i);
        });
    }

    void ShowList(int index)
    {
        Controller.instance.PlayClick();
        backCBtn.SetActive(true);
        // Removing before adding keeps one listener on the back button and on each toggle, however
        // many times panels are opened.
        backCBtn.GetComponent<Button>().onClick.RemoveListener(BackList);
        backCBtn.GetComponent<Button>().onClick.AddListener(BackList);
        menuList.SetActive(false);
        // The menu is hidden and only the chosen child of itemList is shown; BackList reverses
        // this for all children.
        itemList.transform.GetChild(index).gameObject.SetActive(true);
        // This wires every category's toggles on each opening, not only the opened one; the checks
        // use Unity's bool conversion of the list objects.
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

    public void BackList()
    {
        Controller.instance.PlayClick();
        // Hides every item panel, whichever was open, so the menu comes back with no panel left
        // showing.
        foreach (Transform item in itemList.transform)
        {
            item.gameObject.SetActive(false);
        }
        menuList.SetActive(true);
        backCBtn.SetActive(false);
    }

    /// <summary>
    /// Hair, shirt, pant and shoe have no clear branch, so their score only changes when CheckPoint
    /// finds one of their toggles on.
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
    public void CoatOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        // In a ToggleGroup that lets all toggles be off, switching items fires onValueChanged on
        // both toggles, so this runs twice and CheckPoint rescores each time; the clear branch is
        // reached only when the group ends with nothing on, and the coat then scores 10.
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
    public void BagOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        if (!bagGp.AnyTogglesOn())
        {
            // An empty bag slot also scores 10, while empty ear, neck, hat, glass and sock slots
            // below score 0.
            GameObject.Find("Bag").GetComponent<SpriteRenderer>().sprite = null;
            bagp = 10;
        }
        CheckPoint();
    }
    public void EarOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        if (!earGp.AnyTogglesOn())
        {
            GameObject.Find("Ear").GetComponent<SpriteRenderer>().sprite = null;
            // Clearing the sprite is needed here because Update only assigns a sprite when some
            // toggle is on, so it would otherwise keep showing the last earring.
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
    /// Each category chain takes the first toggle that is on and leaves the score field unchanged
    /// when none matches, so a value set by an earlier call or by a clear branch stays. Indices are
    /// read in order, so a toggle past the array end is only read if every earlier toggle is off.
    /// With first hair 252, first shirt 368, first pants 362 and first shoes 462 and every other
    /// score 0, totalp is 1444.
    /// </summary>
    private void CheckPoint()
    {
        if (hairTg[0].isOn)
        {
            hairp = 252;
        }
        else if (hairTg[1].isOn)
        {
            hairp = 294;
        }
        else if (hairTg[2].isOn)
        {
            hairp = 322;
        }
        else if (hairTg[3].isOn)
        {
            hairp = 268;
        }
        else if (hairTg[4].isOn)
        {
            hairp = 271;
        }
        else if (hairTg[5].isOn)
        {
            hairp = 289;
        }
        else if (hairTg[6].isOn)
        {
            hairp = 282;
        }
        else if (hairTg[7].isOn)
        {
            hairp = 301;
        }
        else if (hairTg[8].isOn)
        {
            hairp = 182;
        }
        if (shirtTg[0].isOn)
        {
            shirtp = 368;
        }
        else if (shirtTg[1].isOn)
        {
            shirtp = 387;
        }
        else if (shirtTg[2].isOn)
        {
            shirtp = 505;
        }
        else if (shirtTg[3].isOn)
        {
            shirtp = 375;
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
            shirtp = 408;
        }
        else if (shirtTg[7].isOn)
        {
            shirtp = 448;
        }
        else if (shirtTg[8].isOn)
        {
            shirtp = 308;
        }
        if (pantTg[0].isOn)
        {
            pantp = 362;
        }
        else if (pantTg[1].isOn)
        {
            pantp = 488;
        }
        else if (pantTg[2].isOn)
        {
            pantp = 467;
        }
        else if (pantTg[3].isOn)
        {
            pantp = 496;
        }
        else if (pantTg[4].isOn)
        {
            pantp = 466;
        }
        else if (pantTg[5].isOn)
        {
            pantp = 510;
        }
        else if (pantTg[6].isOn)
        {
            pantp = 448;
        }
        else if (pantTg[7].isOn)
        {
            pantp = 488;
        }
        else if (pantTg[8].isOn)
        {
            pantp = 488;
        }
        // Coat, bag, ear, neck, hat and glass chains have no entry for an empty slot, which is why
        // their handlers set the score themselves when their group has nothing on.
        if (coatTg[0].isOn)
        {
            coatp = 458;
        }
        else if (coatTg[1].isOn)
        {
            coatp = 390;
        }
        else if (coatTg[2].isOn)
        {
            coatp = 444;
        }
        else if (coatTg[3].isOn)
        {
            coatp = 441;
        }
        else if (coatTg[4].isOn)
        {
            coatp = 390;
        }
        else if (coatTg[5].isOn)
        {
            coatp = 480;
        }
        if (shoeTg[0].isOn)
        {
            shoep = 462;
        }
        else if (shoeTg[1].isOn)
        {
            shoep = 488;
        }
        else if (shoeTg[2].isOn)
        {
            shoep = 433;
        }
        else if (shoeTg[3].isOn)
        {
            shoep = 422;
        }
        else if (shoeTg[4].isOn)
        {
            shoep = 487;
        }
        else if (shoeTg[5].isOn)
        {
            shoep = 459;
        }
        else if (shoeTg[6].isOn)
        {
            shoep = 462;
        }
        else if (shoeTg[7].isOn)
        {
            shoep = 392;
        }
        else if (shoeTg[8].isOn)
        {
            shoep = 162;
        }
        if (bagTg[0].isOn)
        {
            bagp = 1180;
        }
        else if (bagTg[1].isOn)
        {
            bagp = 889;
        }
        else if (bagTg[2].isOn)
        {
            bagp = 990;
        }
        else if (bagTg[3].isOn)
        {
            bagp = 1256;
        }
        else if (bagTg[4].isOn)
        {
            bagp = 988;
        }
        else if (bagTg[5].isOn)
        {
            bagp = 1070;
        }
        else if (bagTg[6].isOn)
        {
            bagp = 970;
        }
        if (earTg[0].isOn)
        {
            earp = 198;
        }
        else if (earTg[1].isOn)
        {
            earp = 210;
        }
        else if (earTg[2].isOn)
        {
            earp = 188;
        }
        else if (earTg[3].isOn)
        {
            earp = 168;
        }
        else if (earTg[4].isOn)
        {
            earp = 228;
        }
        else if (earTg[5].isOn)
        {
            earp = 234;
        }
        else if (earTg[6].isOn)
        {
            earp = 206;
        }
        else if (earTg[7].isOn)
        {
            earp = 216;
        }
        if (neckTg[0].isOn)
        {
            neckp = 325;
        }
        else if (neckTg[1].isOn)
        {
            neckp = 315;
        }
        else if (neckTg[2].isOn)
        {
            neckp = 285;
        }
        else if (neckTg[3].isOn)
        {
            neckp = 355;
        }
        else if (neckTg[4].isOn)
        {
            neckp = 295;
        }
        else if (neckTg[5].isOn)
        {
            neckp = 255;
        }
        else if (neckTg[6].isOn)
        {
            neckp = 275;
        }
        if (hatTg[0].isOn)
        {
            hatp = 360;
        }
        else if (hatTg[1].isOn)
        {
            hatp = 390;
        }
        else if (hatTg[2].isOn)
        {
            hatp = 400;
        }
        else if (hatTg[3].isOn)
        {
            hatp = 410;
        }
        else if (hatTg[4].isOn)
        {
            hatp = 420;
        }
        else if (hatTg[5].isOn)
        {
            hatp = 430;
        }
        if (glassTg[0].isOn)
        {
            glassp = 670;
        }
        else if (glassTg[1].isOn)
        {
            glassp = 690;
        }
        else if (glassTg[2].isOn)
        {
            glassp = 720;
        }
        else if (glassTg[3].isOn)
        {
            glassp = 760;
        }
        else if (glassTg[4].isOn)
        {
            glassp = 660;
        }
        else if (glassTg[5].isOn)
        {
            glassp = 770;
        }
        // sockp is summed here but only assigned in SockOn.
        totalp = hairp + shirtp + pantp + coatp + shoep + bagp + earp + neckp + glassp + sockp + hatp;
        Debug.Log(totalp);
    }

    /// <summary>
    /// The bar, next and exit buttons stay hidden until ChangeStyle shows them again, which keeps
    /// the outfit from changing during the preview.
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
        // moven starts the slide to x = 0; the one-second wait lets the slide play before the two
        // choice buttons appear.
        moven = true;
        yield return new WaitForSeconds(1.0f);
        // The buttons are activated before GameObject.Find looks them up, since Find does not
        // return inactive objects.
        restyleBtn.SetActive(true);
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
    /// Over two seconds the buttons disappear one at a time, the girl slides back to posX, and then
    /// the dressing controls return.
    /// </summary>
    IEnumerator ChangeStyle()
    {
        yield return new WaitForSeconds(0.5f);
        restyleBtn.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        showBtn.SetActive(false);
        moveb = true;
        yield return new WaitForSeconds(1.0f);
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
    /// Runs about ten seconds before the result board appears: the buttons are hidden, the girl is
    /// hidden, the bedroom is turned off, the girl returns, then mover slides her to x = -1.1.
    /// totalp is read only at the end, after every outfit change.
    /// </summary>
    IEnumerator ShowGirl()
    {
        yield return new WaitForSeconds(0.5f);
        showBtn.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        restyleBtn.SetActive(false);
        yield return new WaitForSeconds(2f);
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
        scoreText.text = "STYLE SCORE : " + totalp;
        // Only scenes named Event4 and Event19 set stars and rewards; in any other scene the board
        // shows the score with no stars or reward text set.
        if (SceneManager.GetActiveScene().name == "Event4")
        {
            if (PlayerPrefs.HasKey("event4P"))
            {
                // This key holds the best score of the earlier claims.
                int bestScore = PlayerPrefs.GetInt("event4P");
                // On a replay one star pays 1000 coins instead of the 3000 of a first play; two
                // and three stars pay the same as a first play.
                if (totalp <= 1500)
                {
                    starText.text = "1";
                    coinReward.SetActive(true);
                    coinText.text = "1000";
                    // Rewards are added to the static totals when the board opens; they are
                    // written to PlayerPrefs only by ClaimRewards.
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
                    // If an earlier claim already scored above 2500, four or five stars pay coins;
                    // otherwise they pay gems as on a first play. For example, a best of 2600 and
                    // a new total of 2700 give four stars and 4000 coins.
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
                // First play in Event4: stars by totalp with bounds 1500, 2000, 2500 and 3000,
                // each bound inclusive on the lower tier; 2700 gives four stars and one gem, 3100
                // gives five stars and two gems.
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
        else if (SceneManager.GetActiveScene().name == "Event19")
        {
            if (PlayerPrefs.HasKey("event19P"))
            {
                int bestScore = PlayerPrefs.GetInt("event19P");
                // Event19 uses the same tiers shifted up by 1000, so 3700 gives four stars here
                // but five in Event4.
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
                    // Event19 compares the saved score against 3500 here, while Event4 uses 2500
                    // at the same point. A score of exactly 3500 still counts as not passed, so
                    // the replay pays gems.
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
                // First play in Event19: 2500 or less pays 3000 coins, and above 3500 the rewards
                // are gems.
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
        // This listener is added on each run of ShowGirl without a matching remove, and the board
        // must already be active for Find to locate claimBtn.
        GameObject.Find("claimBtn").GetComponent<Button>().onClick.AddListener(ClaimRewards);
    }

    /// <summary>
    /// Saves the coin and gem totals that ShowGirl already raised, then starts the return sequence.
    /// </summary>
    public void ClaimRewards()
    {
        Controller.instance.PlayClick();
        PlayerPrefs.SetInt("gem", Controller.gem);
        PlayerPrefs.SetInt("coin", Controller.coin);
        if (SceneManager.GetActiveScene().name == "Event4")
        {
            // GetInt returns 0 when the key is absent, so the first claim saves totalp itself;
            // later claims keep the higher value, so 2600 then 2400 leaves 2600.
            PlayerPrefs.SetInt("event4P", Mathf.Max(totalp, PlayerPrefs.GetInt("event4P")));
        }
        if (SceneManager.GetActiveScene().name == "Event19")
        {
            PlayerPrefs.SetInt("event19P", Mathf.Max(totalp, PlayerPrefs.GetInt("event19P")));
        }
        PlayerPrefs.Save();
        StartCoroutine(BackEventState());
    }

    /// <summary>
    /// The scene name is matched against Event1 to Event29, and event i unlocks event i + 1, so
    /// Event4 adds 5 and Event19 adds 20.
    /// </summary>
    IEnumerator BackEventState()
    {
        for (int i = 1; i < 30; ++i)
        {
            string eventName = "Event" + i.ToString();
            if (SceneManager.GetActiveScene().name == eventName)
            {
                if (PlayerPrefs.HasKey("eventLists"))
                {
                    Controller.eventLists = PlayerPrefsX.GetIntArray("eventLists");
                    lvLists = Controller.eventLists.ToList();
                    // Contains keeps a replayed event from adding the same number twice.
                    if (!lvLists.Contains(i + 1)) lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
                else
                {
                    // With no saved list, event 1 is stored together with the next event, so
                    // Event4 saves [1, 5] when lvLists starts empty.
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
        yield return new WaitForSeconds(1f);
        // moven slides the girl from x = -1.1 to x = 0 while the three-second wait runs, before
        // the interstitial call and the STList scene load.
        moven = true;
        yield return new WaitForSeconds(3f);
        Controller.instance.ShowInterAds();
        SceneManager.LoadScene("STList");
    }
}
