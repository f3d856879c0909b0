/*
 * Runs one dress-up round: Start picks random bedroom and street backgrounds, loads one sprite
 * array per clothing category from Resources, and reads the toggle lists that choose items. Every
 * frame, Update copies the sprite of whichever toggle is on to the matching named slot object, and
 * it also advances any slide the movement flags have started. Each toggle change plays a sound and
 * calls CheckPoint, which rebuilds totalp from fixed per-item points. The Next button leads
 * through PreviewStyle and ShowPreview to either ChangeStyle (back to editing) or ShowGirl, which
 * turns totalp into stars and a coin or gem reward for the Event7 and Event22 scenes. ClaimRewards
 * then saves the wallet and best score, and BackEventState unlocks the next event number before
 * loading the STList scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The public fields are wired in the Inspector, and the private arrays are filled in Start. The
/// toggle, sprite and point data for a category are only linked by position: toggle i, sprite i and
/// the i-th point value in CheckPoint must all describe the same item.
/// </summary>
public class girl7 : MonoBehaviour
{
    public GameObject Girl;
    public GameObject street, bedroom;
    public GameObject mainBar;
    public GameObject exitBtn, nextBtn, restyleBtn, showBtn, backCBtn;
    /// <summary>
    /// Start reads the toggles from the first child of each category list. ShowList opens the child
    /// of itemList whose index equals the menu button's index, so the menu buttons and the itemList
    /// children must be in the same order.
    /// </summary>
    public GameObject menuList, itemList, hairList, shirtList, pantList, coatList, shoeList, bagList, earList, neckList, hatList, glassList, sockList;
    public GameObject resultBd, gemReward, coinReward;
    private Toggle[] hairTg, shirtTg, pantTg, coatTg, shoeTg, bagTg, earTg, neckTg, hatTg, glassTg, sockTg;
    /// <summary>
    /// Groups exist only for the categories that can be left empty. The On handlers use
    /// AnyTogglesOn on these groups to detect that nothing is selected, then clear the slot.
    /// </summary>
    public ToggleGroup coatGp, bagGp, earGp, neckGp, hatGp, glassGp, sockGp;
    private Button[] menuBtns;
    /// <summary>
    /// Each flag starts a slide that Update carries out. Update clears the flag itself once the
    /// target x is reached, so a coroutine only has to set it.
    /// </summary>
    private bool moven, moveb, mover;
    public TextMeshProUGUI scoreText, starText, gemText, coinText;
    private Sprite[] bedRooms, streets;
    private Sprite[] Hairs, Shirts, Pants, Coats, Shoes, Bags, Ears, Necks, Hats, Glasses, Socks;
    /// <summary>
    /// Per-category points. Fields start at 0 until CheckPoint or an On handler assigns them, and
    /// their sum is stored in totalp.
    /// </summary>
    private int hairp, shirtp, pantp, coatp, shoep, earp, bagp, neckp, hatp, sockp, glassp;
    private int totalp;
    /// <summary>
    /// Home position of the model, captured once in Start. The moveb slide returns to posX, and
    /// every slide keeps y at posY.
    /// </summary>
    private float posX, posY;
    //lv
    public List<int> lvLists;

    /// <summary>
    /// Order matters here: the toggle arrays must be filled before the closing CheckPoint call,
    /// because CheckPoint indexes into every one of them.
    /// </summary>
    void Start()
    {
        bedRooms = Resources.LoadAll<Sprite>("bedroom");
        streets = Resources.LoadAll<Sprite>("streets");
        // Random.Range with ints excludes its upper bound, so 5 bedroom sprites give an index from
        // 0 to 4. Each background folder must hold at least one sprite, since Range(0, 0) returns
        // 0 and index 0 of an empty array is out of range.
        int bedroomIndex = UnityEngine.Random.Range(0, bedRooms.Length);
        int streetIndex = UnityEngine.Random.Range(0, streets.Length);
        bedroom.GetComponent<SpriteRenderer>().sprite = bedRooms[bedroomIndex];
        street.GetComponent<SpriteRenderer>().sprite = streets[streetIndex];
        // Read before any movement flag is set, so this is the starting position the restyle slide
        // returns to.
        posX = Girl.transform.position.x;
        posY = Girl.transform.position.y;
        Hairs = Resources.LoadAll<Sprite>("girl7/Hairs");
        Shirts = Resources.LoadAll<Sprite>("girl7/Shirts");
        Pants = Resources.LoadAll<Sprite>("girl7/Pants");
        Coats = Resources.LoadAll<Sprite>("girl7/Coats");
        Shoes = Resources.LoadAll<Sprite>("girl7/Shoes");
        Bags = Resources.LoadAll<Sprite>("girl7/Bags");
        Ears = Resources.LoadAll<Sprite>("girl7/Ears");
        Necks = Resources.LoadAll<Sprite>("girl7/Necks");
        Hats = Resources.LoadAll<Sprite>("girl7/Hats");
        Glasses = Resources.LoadAll<Sprite>("girl7/Glasses");
        Socks = Resources.LoadAll<Sprite>("girl7/Socks");
        // Only the Next button is wired in code at startup. The restyle, show and claim buttons
        // get their listeners later in the coroutines.
        nextBtn.GetComponent<Button>().onClick.AddListener(PreviewStyle);
        // GetComponentsInChildren returns toggles in hierarchy order, and that order decides which
        // sprite and which point value each toggle maps to.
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
        // Coin and gem totals are loaded only when a key exists. Otherwise the values already held
        // in the static Controller fields are kept.
        if (PlayerPrefs.HasKey("coin"))
        {
            Controller.coin = PlayerPrefs.GetInt("coin");
        }
        if (PlayerPrefs.HasKey("gem"))
        {
            Controller.gem = PlayerPrefs.GetInt("gem");
        }
        // Button i of the menu opens child i of itemList through SelectList and ShowList.
        menuBtns = menuList.transform.GetChild(0).GetComponentsInChildren<Button>();
        for (int i = 0; i < menuBtns.Length; i++)
        {
            // Passing i into a separate method gives each lambda its own copy of the index. A
            // lambda capturing i directly in this loop would see the final loop value for every
            // button.
            SelectList(i);
        }
        // Computes totalp for the toggles that start switched on, so a player who changes nothing
        // still gets a score.
        CheckPoint();
    }

    void Update()
    {
        // Toggle i in each list shows sprite i of the matching array, so every toggle list and its
        // sprite folder must have the same count and order. This runs every frame so the model
        // always mirrors the current toggle state.
        if (Girl && Girl.activeSelf)
        {
            // When several toggles in a list are on, the highest index wins because later
            // iterations overwrite the sprite. When none is on, the slot keeps its current sprite,
            // and the optional categories clear it in their On handlers instead.
            for (int i = 0; i < hairTg.Length; i++)
            {
                if (hairTg[i].isOn)
                {
                    // GameObject.Find is looked up by exact name on every frame and only finds
                    // active objects. The scene therefore needs active slot objects named Hair,
                    // Shirt, Pan, Coat, Shoe, Bag, Ear, Neck, Hat, Sock and Glass.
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
            //movement
            if (moven)
            {
                // Moves right at 3 units per second along the object's own axes, then snaps
                // exactly to x 0 and z 74 so the model never overshoots. For example, from a home
                // x of -3 the slide takes about one second, the same as the wait in ShowPreview.
                Girl.transform.Translate(Vector3.right * 3f * Time.deltaTime);
                if (Girl.transform.position.x >= 0.0f)
                {
                    moven = false;
                    Girl.transform.position = new Vector3(0f, posY, 74f);
                }
            }
            if (moveb)
            {
                // Restyle slide: moves left until it reaches the home x saved in Start, then snaps
                // there.
                Girl.transform.Translate(Vector3.left * 3f * Time.deltaTime);
                if (Girl.transform.position.x <= posX)
                {
                    moveb = false;
                    Girl.transform.position = new Vector3(posX, posY, 74f);
                }
            }
            if (mover)
            {
                // Runway slide started by ShowGirl: moves left from x 0 and stops at -1.1. At 3
                // units per second that takes about 0.37 seconds.
                Girl.transform.Translate(Vector3.left * 3f * Time.deltaTime);
                if (Girl.transform.position.x <= -1.1f)
                {
                    mover = false;
                    Girl.transform.position = new Vector3(-1.1f, posY, 74f);
                }
            }
        }
    }

    /// <summary>
    /// Called once per menu button from Start. Calling it again for the same index would add a
    /// second listener to that button.
    /// </summary>
    public void SelectList(int i)
    {
        menuBtns[i].onClick.AddListener(() =>
        {
            ShowList(i);
        });
    }

    /// <summary>
    /// Only one item list is shown at a time because the menu is hidden until BackList. The
    /// listeners below are registered here rather than in Start, and each is removed before being
    /// added so that reopening a list does not stack duplicate handlers.
    /// </summary>
    void ShowList(int index)
    {
        Controller.instance.PlayClick();
        backCBtn.SetActive(true);
        // Without the removal, each ShowList call would add another BackList handler, and one
        // click would run BackList several times.
        backCBtn.GetComponent<Button>().onClick.RemoveListener(BackList);
        backCBtn.GetComponent<Button>().onClick.AddListener(BackList);
        menuList.SetActive(false);
        itemList.transform.GetChild(index).gameObject.SetActive(true);
        // These if checks use Unity's object truth test, which is false for an unassigned or
        // destroyed list. Inside a ToggleGroup, switching items fires onValueChanged for the old
        // toggle turning off and for the new one turning on, so the sound and CheckPoint run
        // twice.
        if (hairList)
            foreach (Toggle tg in hairTg)
            {
                tg.onValueChanged.RemoveListener(HairOn);
                tg.onValueChanged.AddListener(HairOn);
            }
        if (shirtList)
            foreach (Toggle tg in shirtTg)
            {
                tg.onValueChanged.RemoveListener(ShirtOn);
                tg.onValueChanged.AddListener(ShirtOn);
            }
        if (pantList)
            foreach (Toggle tg in pantTg)
            {
                tg.onValueChanged.RemoveListener(PantOn);
                tg.onValueChanged.AddListener(PantOn);
            }
        if (coatList)
            foreach (Toggle tg in coatTg)
            {
                tg.onValueChanged.RemoveListener(CoatOn);
                tg.onValueChanged.AddListener(CoatOn);
            }
        if (shoeList)
            foreach (Toggle tg in shoeTg)
            {
                tg.onValueChanged.RemoveListener(ShoeOn);
                tg.onValueChanged.AddListener(ShoeOn);
            }
        if (earList)
            foreach (Toggle tg in earTg)
            {
                tg.onValueChanged.RemoveListener(EarOn);
                tg.onValueChanged.AddListener(EarOn);
            }
        if (bagList)
            foreach (Toggle tg in bagTg)
            {
                tg.onValueChanged.RemoveListener(BagOn);
                tg.onValueChanged.AddListener(BagOn);
            }
        if (neckList)
            foreach (Toggle tg in neckTg)
            {
                tg.onValueChanged.RemoveListener(NeckOn);
                tg.onValueChanged.AddListener(NeckOn);
            }
        if (hatList)
            foreach (Toggle tg in hatTg)
            {
                tg.onValueChanged.RemoveListener(HatOn);
                tg.onValueChanged.AddListener(HatOn);
            }
        if (glassList)
            foreach (Toggle tg in glassTg)
            {
                tg.onValueChanged.RemoveListener(GlassOn);
                tg.onValueChanged.AddListener(GlassOn);
            }
        if (sockList)
            foreach (Toggle tg in sockTg)
            {
                tg.onValueChanged.RemoveListener(SockOn);
                tg.onValueChanged.AddListener(SockOn);
            }
    }

    /// <summary>
    /// Deactivates every item list, not only the open one, so the screen always returns to the bare
    /// menu.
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
    /// The bool argument is ignored. CheckPoint recomputes every category from the current toggle
    /// states rather than from the single change.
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
    /// When the coat group is switched fully off, the slot sprite is cleared and coatp is set to
    /// 10. CheckPoint's coat chain finds no toggle on and leaves that 10 in place, so a look with
    /// no coat still adds 10 to totalp.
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
    /// Same pattern as the coat handler: an empty bag group clears the Bag slot and leaves bagp at
    /// 10 for the total.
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
    /// An empty earring group clears the Ear slot and zeroes earp. CheckPoint then keeps the 0
    /// because no ear toggle is on.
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

    /// <summary>
    /// An empty neck group clears the Neck slot and zeroes neckp before the total is rebuilt.
    /// </summary>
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

    /// <summary>
    /// An empty hat group clears the Hat slot and zeroes hatp before the total is rebuilt.
    /// </summary>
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

    /// <summary>
    /// An empty glasses group clears the Glass slot and zeroes glassp before the total is rebuilt.
    /// </summary>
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

    /// <summary>
    /// An empty sock group clears the Sock slot and sets sockp to 0. CheckPoint has no sock chain,
    /// so this handler is the only place that assigns sockp.
    /// </summary>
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
    /// In each chain the first toggle that is on, in index order, sets the category's points. If
    /// none is on, or the one that is on lies past the last index checked, the previous value
    /// stays. Each chain reads indexes up to its last branch whenever no earlier toggle is on.
    /// Hair, shirt, pant and shoe lists therefore need at least 9 toggles, bag and ear lists 8,
    /// coat 7, and neck, hat and glass 6.
    /// </summary>
    void CheckPoint()
    {
        //hair point
        if (hairTg[0].isOn)
        {
            hairp = 182;
        }
        else if (hairTg[1].isOn)
        {
            hairp = 234;
        }
        else if (hairTg[2].isOn)
        {
            hairp = 272;
        }
        else if (hairTg[3].isOn)
        {
            hairp = 338;
        }
        else if (hairTg[4].isOn)
        {
            hairp = 291;
        }
        else if (hairTg[5].isOn)
        {
            hairp = 329;
        }
        else if (hairTg[6].isOn)
        {
            hairp = 342;
        }
        else if (hairTg[7].isOn)
        {
            hairp = 382;
        }
        else if (hairTg[8].isOn)
        {
            hairp = 182;
        }

        //shirt point
        if (shirtTg[0].isOn)
        {
            shirtp = 448;
        }
        else if (shirtTg[1].isOn)
        {
            shirtp = 467;
        }
        else if (shirtTg[2].isOn)
        {
            shirtp = 375;
        }
        else if (shirtTg[3].isOn)
        {
            shirtp = 425;
        }
        else if (shirtTg[4].isOn)
        {
            shirtp = 418;
        }
        else if (shirtTg[5].isOn)
        {
            shirtp = 412;
        }
        else if (shirtTg[6].isOn)
        {
            shirtp = 468;
        }
        else if (shirtTg[7].isOn)
        {
            shirtp = 398;
        }
        else if (shirtTg[8].isOn)
        {
            shirtp = 408;
        }
        //pant point
        if (pantTg[0].isOn)
        {
            pantp = 422;
        }
        else if (pantTg[1].isOn)
        {
            pantp = 458;
        }
        else if (pantTg[2].isOn)
        {
            pantp = 547;
        }
        else if (pantTg[3].isOn)
        {
            pantp = 496;
        }
        else if (pantTg[4].isOn)
        {
            pantp = 496;
        }
        else if (pantTg[5].isOn)
        {
            pantp = 550;
        }
        else if (pantTg[6].isOn)
        {
            pantp = 508;
        }
        else if (pantTg[7].isOn)
        {
            pantp = 488;
        }
        else if (pantTg[8].isOn)
        {
            pantp = 488;
        }
        //coat point
        if (coatTg[0].isOn)
        {
            coatp = 388;
        }
        else if (coatTg[1].isOn)
        {
            coatp = 360;
        }
        else if (coatTg[2].isOn)
        {
            coatp = 424;
        }
        else if (coatTg[3].isOn)
        {
            coatp = 401;
        }
        else if (coatTg[4].isOn)
        {
            coatp = 450;
        }
        else if (coatTg[5].isOn)
        {
            coatp = 390;
        }
        else if (coatTg[6].isOn)
        {
            coatp = 430;
        }
        //shoe point
        if (shoeTg[0].isOn)
        {
            shoep = 332;
        }
        else if (shoeTg[1].isOn)
        {
            shoep = 388;
        }
        else if (shoeTg[2].isOn)
        {
            shoep = 293;
        }
        else if (shoeTg[3].isOn)
        {
            shoep = 442;
        }
        else if (shoeTg[4].isOn)
        {
            shoep = 387;
        }
        else if (shoeTg[5].isOn)
        {
            shoep = 399;
        }
        else if (shoeTg[6].isOn)
        {
            shoep = 412;
        }
        else if (shoeTg[7].isOn)
        {
            shoep = 432;
        }
        else if (shoeTg[8].isOn)
        {
            shoep = 162;
        }
        //bag point
        if (bagTg[0].isOn)
        {
            bagp = 680;
        }
        else if (bagTg[1].isOn)
        {
            bagp = 789;
        }
        else if (bagTg[2].isOn)
        {
            bagp = 1190;
        }
        else if (bagTg[3].isOn)
        {
            bagp = 756;
        }
        else if (bagTg[4].isOn)
        {
            bagp = 1088;
        }
        else if (bagTg[5].isOn)
        {
            bagp = 840;
        }
        else if (bagTg[6].isOn)
        {
            bagp = 1240;
        }
        else if (bagTg[7].isOn)
        {
            bagp = 840;
        }
        //ear point
        if (earTg[0].isOn)
        {
            earp = 328;
        }
        else if (earTg[1].isOn)
        {
            earp = 310;
        }
        else if (earTg[2].isOn)
        {
            earp = 248;
        }
        else if (earTg[3].isOn)
        {
            earp = 148;
        }
        else if (earTg[4].isOn)
        {
            earp = 168;
        }
        else if (earTg[5].isOn)
        {
            earp = 194;
        }
        else if (earTg[6].isOn)
        {
            earp = 236;
        }
        else if (earTg[7].isOn)
        {
            earp = 166;
        }
        //neck point
        if (neckTg[0].isOn)
        {
            neckp = 315;
        }
        else if (neckTg[1].isOn)
        {
            neckp = 365;
        }
        else if (neckTg[2].isOn)
        {
            neckp = 385;
        }
        else if (neckTg[3].isOn)
        {
            neckp = 335;
        }
        else if (neckTg[4].isOn)
        {
            neckp = 415;
        }
        else if (neckTg[5].isOn)
        {
            neckp = 435;
        }
        //hat point
        if (hatTg[0].isOn)
        {
            hatp = 320;
        }
        else if (hatTg[1].isOn)
        {
            hatp = 430;
        }
        else if (hatTg[2].isOn)
        {
            hatp = 390;
        }
        else if (hatTg[3].isOn)
        {
            hatp = 380;
        }
        else if (hatTg[4].isOn)
        {
            hatp = 410;
        }
        else if (hatTg[5].isOn)
        {
            hatp = 340;
        }
        //glass point
        if (glassTg[0].isOn)
        {
            glassp = 560;
        }
        else if (glassTg[1].isOn)
        {
            glassp = 590;
        }
        else if (glassTg[2].isOn)
        {
            glassp = 630;
        }
        else if (glassTg[3].isOn)
        {
            glassp = 670;
        }
        else if (glassTg[4].isOn)
        {
            glassp = 760;
        }
        else if (glassTg[5].isOn)
        {
            glassp = 720;
        }

        // Example: with toggle 0 on in every chain and sockp still 0, the total is
        // 182+448+422+388+332+680+328+315+320+560 = 3975. That earns 5 stars in Event7 (over 3000)
        // and 4 stars in Event22 (3501 to 4000).
        totalp = hairp + shirtp + pantp + coatp + shoep + bagp + earp + neckp + glassp + sockp + hatp;
        Debug.Log(totalp);
    }
    /// <summary>
    /// Hides the editing bar and buttons first, so nothing can be changed while the preview slide
    /// runs.
    /// </summary>
    public void PreviewStyle()
    {
        Controller.instance.PlayClick();
        mainBar.SetActive(false);
        nextBtn.SetActive(false);
        exitBtn.SetActive(false);
        StartCoroutine(ShowPreview());
    }

    /// <summary>
    /// Slides the model toward x 0, then shows the two choice buttons. Each button is activated
    /// before GameObject.Find looks it up, because Find ignores inactive objects. Removing each
    /// listener before adding it keeps repeated previews from stacking handlers.
    /// </summary>
    IEnumerator ShowPreview()
    {
        moven = true;
        yield return new WaitForSeconds(1f);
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
    /// Hides the two choice buttons half a second apart, slides the model back to its home x, and
    /// restores the editing UI after one second. The toggles are untouched, so the previous outfit
    /// is kept for further editing.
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
    /// Timeline, about 10 seconds in all: hide Show, hide Restyle, then hide the model for 2 s, and
    /// remove the bedroom so the street shows. The model reappears, starts the runway slide 3 s
    /// later, and the result board opens 2 s after that. Update does nothing while Girl is
    /// inactive, so no slide advances during that gap.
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
        // Shows the totalp from the latest CheckPoint call, which reflects every toggle change
        // made before Next was pressed.
        scoreText.text = "STYLE SCORE : " + totalp.ToString();
        // Rewards are added to the static Controller totals right away, but they only reach
        // PlayerPrefs in ClaimRewards. In any scene other than Event7 and Event22, the board shows
        // the score with no stars or reward.
        if (SceneManager.GetActiveScene().name == "Event7")
        {
            if (PlayerPrefs.HasKey("event7P"))
            {
                // bestScore is the best totalp stored by ClaimRewards for Event7. At 4 or 5
                // stars, gems are only paid while that stored score is 2500 or less; once a claim
                // above 2500 has been saved, those tiers pay coins instead.
                int bestScore = PlayerPrefs.GetInt("event7P");
                // Band upper limits are inclusive. For example, 2500 gives 3 stars and 10000
                // coins, while 2501 gives 4 stars. On a replay, the 1-star payout is 1000 coins
                // rather than the 3000 paid when no score has been saved yet.
                if (totalp <= 1500)
                {
                    starText.text = "1";
                    coinReward.SetActive(true);
                    coinText.text = "1000";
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
                    // Example: a saved best of 2800 and a new total of 2900 give 4 stars but 4000
                    // coins. With a saved best of 2400, the same total pays 1 gem.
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
                        Controller.gem++;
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
                // No saved Event7 score yet: the same bands apply, the 1-star tier pays 3000
                // coins, and 4 or 5 stars always pay gems.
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
                    Controller.gem++;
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
        else
            if (SceneManager.GetActiveScene().name == "Event22")
        {
            // bestScore here is the totalp saved by the last Event22 claim.
            if (PlayerPrefs.HasKey("event22P"))
            {
                int bestScore = PlayerPrefs.GetInt("event22P");
                // Event22 uses the same layout as Event7 with every band shifted up by 1000. For
                // example, 3700 gives 4 stars. On replays the gem cut-off for bestScore is 3500, not
                // 2500.
                if (totalp <= 2500)
                {
                    // Example: a total of 2500 still lands in this 1-star band, because Event22's
                    // first limit is 2500.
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
                        Controller.gem++;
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
                // No saved Event22 score yet: 1 star pays 3000 coins, and 4 stars (3501 to 4000)
                // or 5 stars (over 4000) always pay 1 or 2 gems.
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
                    Controller.gem++;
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
        // GameObject.Find only returns active objects, so claimBtn must already be active when the
        // board opens.
        GameObject.Find("claimBtn").GetComponent<Button>().onClick.AddListener(ClaimRewards);
    }

    /// <summary>
    /// Saves the in-memory gem and coin totals, which already include this round's reward, plus the
    /// best score for the event scene. PlayerPrefs.Save runs before the exit coroutine starts, so
    /// the data is written before the scene changes.
    /// </summary>
    public void ClaimRewards()
    {
        Controller.instance.PlayClick();
        PlayerPrefs.SetInt("gem", Controller.gem);
        PlayerPrefs.SetInt("coin", Controller.coin);
        if (SceneManager.GetActiveScene().name == "Event7")
        {
            // This overwrites the stored score with the latest total only when it is higher, so
            // the replay reward tier follows the best claim.
            PlayerPrefs.SetInt("event7P", Mathf.Max(totalp, PlayerPrefs.GetInt("event7P")));
        }
        if (SceneManager.GetActiveScene().name == "Event22")
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so the first claim stores totalp as
            // it is.
            PlayerPrefs.SetInt("event22P", Mathf.Max(totalp, PlayerPrefs.GetInt("event22P")));
        }
        PlayerPrefs.Save();
        StartCoroutine(BackEventState());
    }

    /// <summary>
    /// Finds the event number by comparing the scene name with Event1 through Event29 using exact
    /// string equality, and adds the next number to the unlocked list. For example, Event7 with a
    /// saved list of 1 through 7 adds 8. A scene outside that range leaves the list untouched. The
    /// coroutine then closes the board, slides the model right again, calls ShowInterAds, and loads
    /// STList.
    /// </summary>
    IEnumerator BackEventState()
    {
        for (int i = 1; i < 30; i++)
        {
            string eventName = "Event" + i;
            if (SceneManager.GetActiveScene().name == eventName)
            {
                if (PlayerPrefs.HasKey("eventLists"))
                {
                    Controller.eventLists = PlayerPrefsX.GetIntArray("eventLists");
                    lvLists = Controller.eventLists.ToList();
                    // The Contains check keeps replays from adding the same event number twice.
                    if (!lvLists.Contains(i + 1)) lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
                else
                {
                    // With no saved list, 1 and the next event number are appended to whatever
                    // lvLists already holds. For Event22, that appends 1 and 23.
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
        // Reuses the forward slide: from the runway x of -1.1, the model moves right to x 0 in
        // about 0.37 seconds before the scene is unloaded.
        moven = true;
        yield return new WaitForSeconds(3f);
        Controller.instance.ShowInterAds();
        SceneManager.LoadScene("STList");
    }
}
