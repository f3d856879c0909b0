/*
 * Runs one dress-up round. Start gives the bedroom and street backdrops random sprites, loads one
 * sprite array per clothing category and collects the matching toggles. Every frame, Update copies
 * the sprite of each toggle that is on onto the renderer named for its category. Each toggle
 * change calls CheckPoint, which rebuilds totalp from fixed points per item. Next walks the figure
 * to centre. Restyle walks it back, while Show runs a timed sequence that ends on a result board
 * whose stars and coin or gem reward depend on the scene name and on a saved best score. Claim
 * saves currency and the best score, unlocks the next event and loads STList.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;
using TMPro;
using UnityEngine.Events;

public class girl2 : MonoBehaviour
{
    /// <summary>
    /// Girl is the figure that Update moves and ShowGirl hides and reshows. Start gives street and
    /// bedroom random sprites, and ShowGirl deactivates bedroom part-way through the show.
    /// </summary>
    public GameObject Girl, street, bedroom;
    public GameObject mainBar, exitBtn, nextBtn, restyleBtn, showBtn, backCBtn;
    public GameObject menuList, itemList;
    public GameObject hairList, shirtList, pantList, coatList, shoeList, bagList, earList, neckList, hatList, glassList, sockList;

    public GameObject resultBd, gemReward, coinReward;

    /// <summary>
    /// Each array holds the Toggles under the first child of its list object. Update pairs toggle i
    /// with sprite i of the matching sprite array, and CheckPoint reads these arrays at fixed
    /// indexes.
    /// </summary>
    Toggle[] hairTg, shirtTg, pantTg, coatTg, shoeTg, bagTg, earTg, neckTg, hatTg, glassTg, sockTg;
    /// <summary>
    /// These groups are only asked whether any toggle is on, so the optional categories can clear
    /// their sprite and points when everything is switched off. Hair, shirt, pants and shoes have
    /// no group here.
    /// </summary>
    public ToggleGroup coatGp, bagGp, earGp, neckGp, hatGp, glassGp, sockGp;
    Button[] menuBtns;

    /// <summary>
    /// Movement flags read by Update. moven moves right until x reaches 0, moveb moves left back to
    /// the start x, and mover moves left until x reaches -1.1. Each flag clears itself when its
    /// target is reached.
    /// </summary>
    bool moven, moveb, mover;

    public TextMeshProUGUI scoreText, starText, gemText, coinText;

    Sprite[] bedRooms;
    Sprite[] streets;

    Sprite[] Hairs, Shirts, Pants, Coats, Shoes, Bags, Ears, Necks, Hats, Glasses, Socks;

    /// <summary>
    /// Points for the current item in each category. totalp is their sum and is rebuilt on every
    /// CheckPoint call. The fields start at 0, and a cleared optional category gets 10 (coat, bag)
    /// or 0 (the rest).
    /// </summary>
    int hairp, shirtp, pantp, coatp, shoep, earp, bagp, neckp, hatp, sockp, glassp, totalp;

    /// <summary>
    /// The figure's start position, read in Start. moveb returns to posX, and every snap in Update
    /// keeps posY.
    /// </summary>
    float posX, posY;

    /// <summary>
    /// lvLists is public, so it can arrive with serialized contents. BackEventState's no-key branch
    /// appends to whatever it already holds.
    /// </summary>
    public List<int> lvLists;

    void Start()
    {

        // Each backdrop sprite is picked at random on every load. Random.Range with ints excludes
        // the upper bound, so bedroomIndex and streetIndex are always valid indexes into a non-empty
        // array.
        bedRooms = Resources.LoadAll<Sprite>("bedroom");
        streets = Resources.LoadAll<Sprite>("streets");
        int bedroomIndex = Random.Range(0, bedRooms.Length);
        int streetIndex = Random.Range(0, streets.Length);

        bedroom.GetComponent<SpriteRenderer>().sprite = bedRooms[bedroomIndex];
        street.GetComponent<SpriteRenderer>().sprite = streets[streetIndex];

        // This is read before any movement flag is set, so posX is the figure's scene position.
        // moveb later uses it as the return target.
        posX = Girl.transform.position.x;
        posY = Girl.transform.position.y;

        // Update indexes a sprite array with the same i as its toggle array. The order from
        // Resources.LoadAll must therefore match the toggle order, and each sprite array must be
        // at least as long as its toggle array.
        Hairs = Resources.LoadAll<Sprite>("girl2/Hairs");
        Shirts = Resources.LoadAll<Sprite>("girl2/Shirts");
        Pants = Resources.LoadAll<Sprite>("girl2/Pants");
        Coats = Resources.LoadAll<Sprite>("girl2/Coats");
        Shoes = Resources.LoadAll<Sprite>("girl2/Shoes");
        Bags = Resources.LoadAll<Sprite>("girl2/Bags");
        Ears = Resources.LoadAll<Sprite>("girl2/Ears");
        Necks = Resources.LoadAll<Sprite>("girl2/Necks");
        Hats = Resources.LoadAll<Sprite>("girl2/Hats");
        Glasses = Resources.LoadAll<Sprite>("girl2/Glasses");
        Socks = Resources.LoadAll<Sprite>("girl2/Socks");

        // Next starts the preview walk. PreviewStyle hides nextBtn, and ChangeStyle shows it
        // again, so the walk can repeat after a restyle.
        nextBtn.GetComponent<Button>().onClick.AddListener(PreviewStyle);

        // The parameterless GetComponentsInChildren skips inactive objects. These list objects
        // must therefore be active when Start runs, or their toggles will not be collected.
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

        // Loads saved currency into Controller's static fields. If a key is missing, the current
        // Controller value stays as it is.
        if (PlayerPrefs.HasKey("coin"))
        {
            Controller.coin = PlayerPrefs.GetInt("coin");
        }
        if (PlayerPrefs.HasKey("gem"))
        {
            Controller.gem = PlayerPrefs.GetInt("gem");
        }

        // Menu button i opens child i of itemList in ShowList, so the button order must match the
        // order of the item panels.
        menuBtns = menuList.transform.GetChild(0).GetComponentsInChildren<Button>();

        // Start runs once per component, so each button gets exactly one ShowList listener. A
        // second call to SelectList for the same index would add another listener.
        for (int i = 0; i < menuBtns.Length; i++)
        {
            SelectList(i);
        }

        // Scores the toggles that are already on in the scene. Without this, totalp stays 0 until
        // the first toggle change.
        CheckPoint();
    }

    void Update()
    {
        // While ShowGirl has Girl deactivated, this block is skipped, so no sprites are copied and
        // no movement advances during that gap.
        if (Girl && Girl.activeSelf)
        {
            // The loop writes the sprite of every toggle that is on, so if several were on, the
            // highest index would win. GameObject.Find looks up the renderer by name and only
            // finds active objects.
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

            // When CoatOn has cleared the coat because no toggle is on, this loop writes nothing
            // and the null sprite stays. The same holds for every grouped category below.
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

            // Translate moves in the figure's local space at 3 units per second. On passing x = 0
            // the figure snaps to exactly (0, posY, 74), so overshoot from a large frame time is
            // removed. For example, a start at x = -3 takes about one second, which is the wait in
            // ShowPreview.
            if (moven)
            {
                Girl.transform.Translate(new Vector3(1, 0, 0) * 3f * Time.deltaTime);
                if (Girl.transform.position.x >= 0f)
                {
                    moven = false;
                    Girl.transform.position = new Vector3(0f, posY, 74f);
                }
            }

            // Moves the figure back left until it reaches the x recorded in Start, then snaps it
            // to that position with z set to 74.
            if (moveb)
            {
                Girl.transform.Translate(new Vector3(-1, 0, 0) * 3f * Time.deltaTime);
                if (Girl.transform.position.x <= posX)
                {
                    moveb = false;
                    Girl.transform.position = new Vector3(posX, posY, 74f);
                }
            }

            // Starts at x = 0 after the show's earlier walk and travels 1.1 units at 3 units per
            // second, about 0.37 s. This finishes well inside the 2 s wait before the result board
            // appears.
            if (mover)
            {
                Girl.transform.Translate(new Vector3(-1, 0, 0) * 3f * Time.deltaTime);
                if (Girl.transform.position.x <= -1.1f)
                {
                    mover = false;
                    Girl.transform.position = new Vector3(-1.1f, posY, 74f);
                }
            }
        }
    }

    /// <summary>
    /// Routing i through this parameter gives each lambda its own copy. A lambda written directly
    /// in Start's for loop would capture the single loop variable and see its final value.
    /// </summary>
    public void SelectList(int i)
    {
        menuBtns[i].onClick.AddListener(() => { ShowList(i); });
    }

    /// <summary>
    /// Plays the click, shows the back button, hides the menu and opens the panel at index. Opening
    /// needs itemList to have a child at that index.
    /// </summary>
    void ShowList(int index)
    {
        Controller.instance.PlayClick();

        backCBtn.SetActive(true);
        // ShowList runs on every opening, so the listener is removed before it is added. This
        // keeps BackList at one listener instead of one per opening.
        backCBtn.GetComponent<Button>().onClick.RemoveListener(BackList);
        backCBtn.GetComponent<Button>().onClick.AddListener(BackList);

        menuList.SetActive(false);

        // Only the chosen panel is activated here. BackList deactivates every panel, so whichever
        // one is open gets closed.
        itemList.transform.GetChild(index).gameObject.SetActive(true);

        // These checks test whether the list objects exist, not which panel was opened. Every
        // category's toggles get their handler here, once however often a panel opens.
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
    /// Closes all item panels, not just the one that was opened, then brings back the menu and
    /// hides the back button.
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
    /// The bool is ignored. Inside a ToggleGroup, a switch fires once for the toggle turning off
    /// and once for the one turning on, so the sound and CheckPoint can each run twice per click.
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
    /// Resetting coatp before CheckPoint matters because CheckPoint only assigns coatp when some
    /// coat toggle is on. Without the reset, the last coat's points would remain after the coat is
    /// removed. With no coat selected, the coat adds 10 to the total.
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
    /// Works like CoatOn: when no bag toggle is on, the bag sprite is cleared and bagp becomes 10,
    /// which CheckPoint then leaves in place.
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
    /// When no earring toggle is on, the sprite is cleared and earp becomes 0. The same pattern
    /// follows for necklaces, hats, glasses and socks.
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
    /// Each chain takes the first toggle that is on, in index order, and leaves the field unchanged
    /// when none is on. When the earlier toggles are off, the chains read up to index 8 for hair,
    /// shirt, pants and shoes, up to 7 for coats, bags and earrings, and up to 5 for necklaces,
    /// hats and glasses. Those arrays must be at least that long.
    /// </summary>
    private void CheckPoint()
    {
        if (hairTg[0].isOn)
        {
            hairp = 342;
        }
        else if (hairTg[1].isOn)
        {
            hairp = 324;
        }
        else if (hairTg[2].isOn)
        {
            hairp = 302;
        }
        else if (hairTg[3].isOn)
        {
            hairp = 348;
        }
        else if (hairTg[4].isOn)
        {
            hairp = 351;
        }
        else if (hairTg[5].isOn)
        {
            hairp = 349;
        }
        else if (hairTg[6].isOn)
        {
            hairp = 322;
        }
        else if (hairTg[7].isOn)
        {
            hairp = 312;
        }
        else if (hairTg[8].isOn)
        {
            hairp = 182;
        }

        if (shirtTg[0].isOn)
        {
            shirtp = 398;
        }
        else if (shirtTg[1].isOn)
        {
            shirtp = 367;
        }
        else if (shirtTg[2].isOn)
        {
            shirtp = 525;
        }
        else if (shirtTg[3].isOn)
        {
            shirtp = 535;
        }
        else if (shirtTg[4].isOn)
        {
            shirtp = 528;
        }
        else if (shirtTg[5].isOn)
        {
            shirtp = 482;
        }
        else if (shirtTg[6].isOn)
        {
            shirtp = 548;
        }
        else if (shirtTg[7].isOn)
        {
            shirtp = 378;
        }
        else if (shirtTg[8].isOn)
        {
            shirtp = 398;
        }

        if (pantTg[0].isOn)
        {
            pantp = 362;
        }
        else if (pantTg[1].isOn)
        {
            pantp = 408;
        }
        else if (pantTg[2].isOn)
        {
            pantp = 447;
        }
        else if (pantTg[3].isOn)
        {
            pantp = 436;
        }
        else if (pantTg[4].isOn)
        {
            pantp = 496;
        }
        else if (pantTg[5].isOn)
        {
            pantp = 480;
        }
        else if (pantTg[6].isOn)
        {
            pantp = 488;
        }
        else if (pantTg[7].isOn)
        {
            pantp = 468;
        }
        else if (pantTg[8].isOn)
        {
            pantp = 488;
        }

        if (coatTg[0].isOn)
        {
            coatp = 288;
        }
        else if (coatTg[1].isOn)
        {
            coatp = 290;
        }
        else if (coatTg[2].isOn)
        {
            coatp = 384;
        }
        else if (coatTg[3].isOn)
        {
            coatp = 371;
        }
        else if (coatTg[4].isOn)
        {
            coatp = 360;
        }
        else if (coatTg[5].isOn)
        {
            coatp = 430;
        }
        else if (coatTg[6].isOn)
        {
            coatp = 440;
        }
        else if (coatTg[7].isOn)
        {
            coatp = 410;
        }

        if (shoeTg[0].isOn)
        {
            shoep = 282;
        }
        else if (shoeTg[1].isOn)
        {
            shoep = 468;
        }
        else if (shoeTg[2].isOn)
        {
            shoep = 413;
        }
        else if (shoeTg[3].isOn)
        {
            shoep = 382;
        }
        else if (shoeTg[4].isOn)
        {
            shoep = 397;
        }
        else if (shoeTg[5].isOn)
        {
            shoep = 299;
        }
        else if (shoeTg[6].isOn)
        {
            shoep = 412;
        }
        else if (shoeTg[7].isOn)
        {
            shoep = 444;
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
            bagp = 789;
        }
        else if (bagTg[2].isOn)
        {
            bagp = 1290;
        }
        else if (bagTg[3].isOn)
        {
            bagp = 856;
        }
        else if (bagTg[4].isOn)
        {
            bagp = 1388;
        }
        else if (bagTg[5].isOn)
        {
            bagp = 740;
        }
        else if (bagTg[6].isOn)
        {
            bagp = 940;
        }
        else if (bagTg[7].isOn)
        {
            bagp = 820;
        }

        if (earTg[0].isOn)
        {
            earp = 178;
        }
        else if (earTg[1].isOn)
        {
            earp = 250;
        }
        else if (earTg[2].isOn)
        {
            earp = 168;
        }
        else if (earTg[3].isOn)
        {
            earp = 248;
        }
        else if (earTg[4].isOn)
        {
            earp = 268;
        }
        else if (earTg[5].isOn)
        {
            earp = 234;
        }
        else if (earTg[6].isOn)
        {
            earp = 216;
        }
        else if (earTg[7].isOn)
        {
            earp = 236;
        }

        if (neckTg[0].isOn)
        {
            neckp = 335;
        }
        else if (neckTg[1].isOn)
        {
            neckp = 305;
        }
        else if (neckTg[2].isOn)
        {
            neckp = 285;
        }
        else if (neckTg[3].isOn)
        {
            neckp = 315;
        }
        else if (neckTg[4].isOn)
        {
            neckp = 385;
        }
        else if (neckTg[5].isOn)
        {
            neckp = 255;
        }

        if (hatTg[0].isOn)
        {
            hatp = 360;
        }
        else if (hatTg[1].isOn)
        {
            hatp = 330;
        }
        else if (hatTg[2].isOn)
        {
            hatp = 320;
        }
        else if (hatTg[3].isOn)
        {
            hatp = 350;
        }
        else if (hatTg[4].isOn)
        {
            hatp = 260;
        }
        else if (hatTg[5].isOn)
        {
            hatp = 370;
        }

        if (glassTg[0].isOn)
        {
            glassp = 660;
        }
        else if (glassTg[1].isOn)
        {
            glassp = 670;
        }
        else if (glassTg[2].isOn)
        {
            glassp = 620;
        }
        else if (glassTg[3].isOn)
        {
            glassp = 560;
        }
        else if (glassTg[4].isOn)
        {
            glassp = 720;
        }
        else if (glassTg[5].isOn)
        {
            glassp = 590;
        }

        // Worked example: hair 0 (342), shirt 0 (398), pants 0 (362), shoe 0 (282), with coat and
        // bag switched off (10 each) and nothing else, gives 342 + 398 + 362 + 282 + 10 + 10 =
        // 1404. ShowGirl scores that as one star in Event2.
        totalp = hairp + shirtp + pantp + coatp + shoep + bagp + earp + neckp + glassp + sockp + hatp;
        Debug.Log(totalp);
    }

    /// <summary>
    /// Hides the main bar and the next and exit buttons, then starts the walk to centre.
    /// ChangeStyle is the only place that shows them again.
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
    /// Sets moven, then waits one second for the walk before the restyle and show buttons appear.
    /// </summary>
    IEnumerator ShowPreview()
    {
        moven = true;
        yield return new WaitForSeconds(1f);

        restyleBtn.SetActive(true);
        // The button must be active before GameObject.Find can see it, so this has to follow
        // SetActive(true). Removing before adding keeps one listener per button.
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
    /// Staged return: the restyle button hides at 0.5 s and the show button at 1 s, then the figure
    /// walks back. One second later the main bar, next and exit return, so styling can resume.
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
    /// Cumulative timeline: the show button hides at 0.5 s and the restyle button at 1 s. Girl
    /// hides at 3 s, the bedroom hides at 4 s and Girl reappears at 5 s. The walk left starts at 8
    /// s, and the result board shows at 10 s.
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

        // Shows totalp as CheckPoint last computed it, so the score matches the outfit as it was
        // before the show started.
        scoreText.text = "STYLE SCORE : " + totalp.ToString();

        // Stars and rewards are set only in the scenes named Event2 and Event17. In any other
        // scene the board shows only the score line. Rewards are added to Controller here but
        // written to disk only by ClaimRewards.
        if (SceneManager.GetActiveScene().name == "Event2")
        {
            // A saved event2P key marks a repeat play. One star then pays 1000 coins instead of
            // the first-play 3000, while two and three stars pay the same either way. Bands: up to
            // 1500 is one star, 1501 to 2000 two, 2001 to 2500 three, 2501 to 3000 four, and above
            // 3000 five.
            if (PlayerPrefs.HasKey("event2P"))
            {
                int bestScore = PlayerPrefs.GetInt("event2P");
                // Example: a totalp of 1404 falls in the first band, so one star and 1000 coins on
                // a repeat play.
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

                    // bestScore is the best score saved by a claim. Above 2500, that claim was itself
                    // 4 or 5 stars, so gems turn into coins: 4000 for 4 stars and 5000 for
                    // 5 stars. A repeat at 2500 or below still pays gems.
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
                // First play in Event2. Four stars always pay 1 gem and five stars 2 gems, because
                // there is no saved score to turn gems into coins.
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

        else if (SceneManager.GetActiveScene().name == "Event17")
        {
            // Same structure as Event2 with every band boundary 1000 higher: up to 2500 is one
            // star, through 3000 two, 3500 three, 4000 four, and above 4000 five. A saved event17P
            // key marks a repeat play.
            if (PlayerPrefs.HasKey("event17P"))
            {
                int bestScore = PlayerPrefs.GetInt("event17P");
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

                    // The 4-star band starts above 3500, so bestScore > 3500 means a previous 4- or 5-star
                    // claim turns gems into coins here.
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
                // First play in Event17. One star pays 3000 coins, and four or five stars always
                // pay gems.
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

        // GameObject.Find only sees active objects, so this lookup has to follow
        // resultBd.SetActive(true).
        GameObject.Find("claimBtn").GetComponent<Button>().onClick.AddListener(ClaimRewards);
    }

    /// <summary>
    /// Writes the currency that ShowGirl already added to Controller, stores the best score for the
    /// current event, then starts the unlock and exit sequence.
    /// </summary>
    public void ClaimRewards()
    {
        Controller.instance.PlayClick();

        PlayerPrefs.SetInt("gem", Controller.gem);
        PlayerPrefs.SetInt("coin", Controller.coin);

        if (SceneManager.GetActiveScene().name == "Event2")
        {
            // Stores the best score so far. This makes later plays repeat plays and sets the
            // gem-or-coin threshold check.
            PlayerPrefs.SetInt("event2P", Mathf.Max(totalp, PlayerPrefs.GetInt("event2P")));
        }

        if (SceneManager.GetActiveScene().name == "Event17")
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so the first claim stores totalp
            // itself. After that, Max keeps the higher value; for example, a saved 3600 stays when
            // 3200 is claimed.
            PlayerPrefs.SetInt("event17P", Mathf.Max(totalp, PlayerPrefs.GetInt("event17P")));
        }

        // Flushes the currency and best-score writes above to disk before the scene changes.
        PlayerPrefs.Save();

        StartCoroutine(BackEventState());
    }

    /// <summary>
    /// Matches the scene name against Event1 to Event29 and unlocks the next number. For example,
    /// claiming in Event2 adds 3, and claiming in Event17 adds 18. The saved list is read, extended
    /// and written back under the same key.
    /// </summary>
    IEnumerator BackEventState()
    {
        for (int i = 1; i < 30; i++)
        {
            string eventName = "Event" + i.ToString();
            if (SceneManager.GetActiveScene().name == eventName)
            {
                // Adds i + 1 to the saved unlock list unless it is already there.
                if (PlayerPrefs.HasKey("eventLists"))
                {
                    Controller.eventLists = PlayerPrefsX.GetIntArray("eventLists");
                    lvLists = Controller.eventLists.ToList();
                    if (!lvLists.Contains(i + 1)) lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
                else
                {
                    // No saved list yet, so 1 and i + 1 are appended to lvLists. For example,
                    // Event2 with an empty lvLists saves [1, 3].
                    lvLists.Add(1);
                    lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
            }
        }

        // Staged exit: the board hides at 0.5 s, and at 1.5 s moven walks the figure right from
        // -1.1 to 0. After another 3 s, Controller.instance.ShowInterAds is called and STList
        // loads.
        yield return new WaitForSeconds(0.5f);

        resultBd.SetActive(false);

        yield return new WaitForSeconds(1f);

        moven = true;

        yield return new WaitForSeconds(3f);

        Controller.instance.ShowInterAds();
        SceneManager.LoadScene("STList");
    }
}
