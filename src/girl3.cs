/*
 * Runs one dress-up round for a character. Start loads background and clothing sprites from
 * Resources, collects the toggles in each category's scroll list and wires the menu buttons.
 * Update then copies the sprite of every switched-on toggle onto the matching named body part each
 * frame. Each toggle change plays a sound and calls CheckPoint, which turns the chosen item in
 * every category into a fixed point value and sums them into totalp. The next button starts a
 * preview, and from there the player can restyle (the character slides back for more editing) or
 * show (a timed scene change, a walk and a graded result board). Claiming the reward saves
 * currencies, the best score and the unlocked event list to PlayerPrefs, then loads the STList
 * scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;

/// <summary>
/// One instance drives the whole round. Update, the UI handlers and the coroutines all share its
/// move flags, point fields and toggle arrays.
/// </summary>
public class girl3 : MonoBehaviour
{
    /// <summary>
    /// Root of the character. Update does nothing while it is inactive, and ShowGirl hides and
    /// reshows it during the show sequence.
    /// </summary>
    public GameObject Girl;
    public GameObject street;
    public GameObject bedroom;

    /// <summary>
    /// PreviewStyle hides mainBar, nextBtn and exitBtn together, and ChangeStyle brings them back.
    /// restyleBtn and showBtn are visible only between a preview and the player's choice.
    /// </summary>
    public GameObject mainBar;
    public GameObject exitBtn;
    public GameObject nextBtn;
    public GameObject restyleBtn;
    public GameObject showBtn;
    public GameObject backCBtn;

    /// <summary>
    /// menuList and itemList swap visibility: ShowList hides the menu and opens one child of
    /// itemList, and BackList does the reverse.
    /// </summary>
    public GameObject menuList;
    public GameObject itemList;
    public GameObject hairList;
    public GameObject shirtList;
    public GameObject pantList;
    public GameObject coatList;
    public GameObject shoeList;
    public GameObject bagList;
    public GameObject earList;
    public GameObject neckList;
    public GameObject hatList;
    public GameObject glassList;
    public GameObject sockList;

    /// <summary>
    /// Result board switched on by ShowGirl. Each graded band switches on one of the two reward
    /// displays beneath it.
    /// </summary>
    public GameObject resultBd;
    public GameObject gemReward;
    public GameObject coinReward;

    /// <summary>
    /// Filled in Start from the first child of each list. Toggle i stands for sprite i of the same
    /// category in Update, and for the value at branch i in CheckPoint.
    /// </summary>
    Toggle[] hairTg;
    Toggle[] shirtTg;
    Toggle[] pantTg;
    Toggle[] coatTg;
    Toggle[] shoeTg;
    Toggle[] bagTg;
    Toggle[] earTg;
    Toggle[] neckTg;
    Toggle[] hatTg;
    Toggle[] glassTg;
    Toggle[] sockTg;
    /// <summary>
    /// Groups for the categories that may be left with nothing chosen. Their handlers test
    /// AnyTogglesOn to clear the sprite and reset that category's points.
    /// </summary>
    public ToggleGroup coatGp;
    public ToggleGroup bagGp;
    public ToggleGroup earGp;
    public ToggleGroup neckGp;
    public ToggleGroup hatGp;
    public ToggleGroup glassGp;
    public ToggleGroup sockGp;

    Button[] menuBtns;
    /// <summary>
    /// Movement requests served by Update. moven slides right to x = 0, moveb slides left back to
    /// the starting x, and mover slides left to x = -1.1. Each flag clears itself once its target
    /// is reached.
    /// </summary>
    bool moven, moveb, mover;

    public TextMeshProUGUI scoreText, starText;
    public TextMeshProUGUI gemText, coinText;
    /// <summary>
    /// Sprite arrays loaded in Start and indexed by toggle position, so each folder must hold its
    /// sprites in the same order as the toggles in its list.
    /// </summary>
    Sprite[] bedRooms, streets;
    Sprite[] Hairs, Shirts, Pants, Coats, Shoes, Bags, Ears, Necks, Hats, Glasses, Socks;
    /// <summary>
    /// Per-category points set by CheckPoint and the handlers, and their sum totalp, which the
    /// result board grades.
    /// </summary>
    int hairp = 0, shirtp = 0, pantp = 0, coatp = 0, shoep = 0, earp = 0, bagp = 0, neckp = 0, hatp = 0, sockp = 0, glassp = 0, totalp = 0;
    /// <summary>
    /// Starting position of the character, read in Start. It is the target of moveb and supplies
    /// the y used by every snap.
    /// </summary>
    float posX, posY;
    /// <summary>
    /// Working copy of the unlocked event numbers, written back to PlayerPrefs in BackEventState.
    /// </summary>
    public List<int> lvLists;    

    //Get all Textures and add to array
    void Start()
    {
        //Change background
        bedRooms = Resources.LoadAll<Sprite>("bedroom");
        streets = Resources.LoadAll<Sprite>("streets");
        // Random.Range with int bounds excludes the upper bound, so bedroomIndex and streetIndex
        // are always valid indices. An empty folder gives Length 0 and makes the indexing below
        // throw.
        int bedroomIndex = Random.Range(0, bedRooms.Length);
        int streetIndex = Random.Range(0, streets.Length);
        bedroom.GetComponent<SpriteRenderer>().sprite = bedRooms[bedroomIndex];
        street.GetComponent<SpriteRenderer>().sprite = streets[streetIndex];

        posX = Girl.transform.position.x;
        posY = Girl.transform.position.y;

        //Getting all textures from folders
        Hairs = Resources.LoadAll<Sprite>("girl3/Hairs");
        Shirts = Resources.LoadAll<Sprite>("girl3/Shirts");
        Pants = Resources.LoadAll<Sprite>("girl3/Pants");
        Coats = Resources.LoadAll<Sprite>("girl3/Coats");
        Shoes = Resources.LoadAll<Sprite>("girl3/Shoes");
        Bags = Resources.LoadAll<Sprite>("girl3/Bags");
        Ears = Resources.LoadAll<Sprite>("girl3/Ears");
        Necks = Resources.LoadAll<Sprite>("girl3/Necks");
        Hats = Resources.LoadAll<Sprite>("girl3/Hats");
        Glasses = Resources.LoadAll<Sprite>("girl3/Glasses");
        Socks = Resources.LoadAll<Sprite>("girl3/Socks");

        // Only PreviewStyle is bound here. Restyle, show and claim are bound later by the
        // coroutines, and the back button by ShowList.
        nextBtn.GetComponent<Button>().onClick.AddListener(PreviewStyle);
        //get all childrens from each ScrollView containt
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

        //Checking if get coin or not
        if (PlayerPrefs.HasKey("coin"))
        {
            // Saved coin and gem overwrite Controller's static values only when their keys exist,
            // so a first run keeps whatever Controller already holds.
            Controller.coin = PlayerPrefs.GetInt("coin");
        }
        //Checking if get gem or not
        if (PlayerPrefs.HasKey("gem"))
        {
            Controller.gem = PlayerPrefs.GetInt("gem");
        }

        //Getting all buttons inside of ButtonList
        menuBtns = menuList.transform.GetChild(0).GetComponentsInChildren<Button>();
        // Each call passes i as SelectList's own parameter, so every lambda captures its own copy.
        // A lambda built directly in this for loop would share the loop variable and see its final
        // value.
        for (int i = 0; i < menuBtns.Length; i++)
        {
            SelectList(i);
        }
        // Scores the toggles already on in the scene, so totalp has a value before the player
        // touches anything.
        CheckPoint();
    }

    void Update()
    {
        // Unity's object truth test treats a destroyed Girl as false, so this frame is skipped in
        // that case as well as when Girl is inactive.
        if (Girl && Girl.activeSelf)
        {
            // Every frame, each category scans all its toggles and assigns the sprite of every one
            // that is on, so the highest index that is on is the one left showing. A category with
            // nothing on keeps its current sprite. The body part is looked up by name each time,
            // and GameObject.Find returns only active objects.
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

            // Translate moves 3 units per second scaled by frame time. For example, from a start x
            // of -3 the slide to 0 takes about one second. Once the target is passed, the position
            // is snapped to it with z set to 74.
            if (moven)
            {
                Girl.transform.Translate(Vector3.right * 3 * Time.deltaTime);
                if (Girl.transform.position.x >= 0)
                {
                    moven = false;
                    Girl.transform.position = new Vector3(0f, posY, 74f);
                }
            }
            // moveb returns to the x saved in Start, undoing the moven slide from the preview.
            if (moveb)
            {
                Girl.transform.Translate(Vector3.left * 3 * Time.deltaTime);
                if (Girl.transform.position.x <= posX)
                {
                    moveb = false;
                    Girl.transform.position = new Vector3(posX, posY, 74f);
                }
            }
            // mover ends at x = -1.1. It is set by ShowGirl shortly before the result board
            // appears.
            if (mover)
            {
                Girl.transform.Translate(Vector3.left * 3 * Time.deltaTime);
                if (Girl.transform.position.x <= -1.1f)
                {
                    mover = false;
                    Girl.transform.position = new Vector3(-1.1f, posY, 74f);
                }
            }
        }
    }
    //Hook each menu button to its list
    public void SelectList(int i)
    {
        // Called once per menu button from Start. Calling it again for the same index would add a
        // second listener to that button.
        menuBtns[i].onClick.AddListener(() => { ShowList(i); });
    }
    //Show each list : Hair, Pants, Shirt,...
    void ShowList(int index)
    {
        Controller.instance.PlayClick();
        backCBtn.SetActive(true);
        // BackList and the toggle listeners are removed before they are added on every open, so
        // one toggle change runs its handler and plays the sound once.
        backCBtn.GetComponent<Button>().onClick.RemoveListener(BackList);
        backCBtn.GetComponent<Button>().onClick.AddListener(BackList);
        menuList.SetActive(false);
        // The child index equals the menu button's index, so the menu buttons and the children of
        // itemList must be in the same order.
        itemList.transform.GetChild(index).gameObject.SetActive(true);

        // All eleven categories are rebound on every open, whatever index was chosen. Each if
        // applies Unity's truth test to the list GameObject.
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
    //Back to menu list
    public void BackList()
    {
        Controller.instance.PlayClick();
        // Hides every child of itemList, not only the one ShowList opened.
        foreach (Transform child in itemList.transform)
        {
            child.gameObject.SetActive(false);
        }
        menuList.SetActive(true);
        backCBtn.SetActive(false);
    }

    //After selecting Toggle from the list above
    //Change sprite
    public void HairOn(bool on)
    {
        // The bool is unused. Update sets the sprite, and this handler only plays the sound and
        // rescores every category.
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
        // When the group is empty, the sprite is cleared and coatp becomes 10. CheckPoint then
        // keeps that 10, because none of its coat branches matches.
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
        // Same as CoatOn: an empty bag group scores 10 rather than 0.
        if (!bagGp.AnyTogglesOn())
        {
            GameObject.Find("Bag").GetComponent<SpriteRenderer>().sprite = null;
            bagp = 10;
        }
        CheckPoint();
    }
    public void EarOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        // An empty earring group scores 0, as do the neck, hat, glass and sock handlers below.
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
        // sockp is written only here, to 0, and CheckPoint has no sock branch, so socks add
        // nothing to totalp.
        if (!sockGp.AnyTogglesOn())
        {
            GameObject.Find("Sock").GetComponent<SpriteRenderer>().sprite = null;
            sockp = 0;
        }
        CheckPoint();
    }
    /// <summary>
    /// Each chain tests toggles in index order and takes the first one that is on. If none is on,
    /// the category keeps its previous value. A chain reaches toggle k only when all earlier
    /// toggles are off, so a list with fewer toggles than its chain has branches throws when none
    /// of its toggles is on.
    /// </summary>
    void CheckPoint()
    {
        if (hairTg[0].isOn)
        {
            hairp = 322;
        }
        else if (hairTg[1].isOn)
        {
            hairp = 274;
        }
        else if (hairTg[2].isOn)
        {
            hairp = 342;
        }
        else if (hairTg[3].isOn)
        {
            hairp = 298;
        }
        else if (hairTg[4].isOn)
        {
            hairp = 261;
        }
        else if (hairTg[5].isOn)
        {
            hairp = 289;
        }
        else if (hairTg[6].isOn)
        {
            hairp = 362;
        }
        else if (hairTg[7].isOn)
        {
            hairp = 372;
        }
        else if (hairTg[8].isOn)
        {
            hairp = 182;
        }
        if (shirtTg[0].isOn)
        {
            shirtp = 468;
        }
        else if (shirtTg[1].isOn)
        {
            shirtp = 457;
        }
        else if (shirtTg[2].isOn)
        {
            shirtp = 385;
        }
        else if (shirtTg[3].isOn)
        {
            shirtp = 445;
        }
        else if (shirtTg[4].isOn)
        {
            shirtp = 438;
        }
        else if (shirtTg[5].isOn)
        {
            shirtp = 462;
        }
        else if (shirtTg[6].isOn)
        {
            shirtp = 368;
        }
        else if (shirtTg[7].isOn)
        {
            shirtp = 378;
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
            pantp = 447;
        }
        else if (pantTg[3].isOn)
        {
            pantp = 416;
        }
        else if (pantTg[4].isOn)
        {
            pantp = 366;
        }
        else if (pantTg[5].isOn)
        {
            pantp = 390;
        }
        else if (pantTg[6].isOn)
        {
            pantp = 388;
        }
        else if (pantTg[7].isOn)
        {
            pantp = 498;
        }
        else if (pantTg[8].isOn)
        {
            pantp = 488;
        }
        if (coatTg[0].isOn)
        {
            coatp = 348;
        }
        else if (coatTg[1].isOn)
        {
            coatp = 290;
        }
        else if (coatTg[2].isOn)
        {
            coatp = 474;
        }
        else if (coatTg[3].isOn)
        {
            coatp = 331;
        }
        else if (coatTg[4].isOn)
        {
            coatp = 380;
        }
        else if (coatTg[5].isOn)
        {
            coatp = 370;
        }
        else if (coatTg[6].isOn)
        {
            coatp = 410;
        }
        else if (coatTg[7].isOn)
        {
            coatp = 440;
        }
        if (shoeTg[0].isOn)
        {
            shoep = 332;
        }
        else if (shoeTg[1].isOn)
        {
            shoep = 348;
        }
        else if (shoeTg[2].isOn)
        {
            shoep = 323;
        }
        else if (shoeTg[3].isOn)
        {
            shoep = 382;
        }
        else if (shoeTg[4].isOn)
        {
            shoep = 387;
        }
        else if (shoeTg[5].isOn)
        {
            shoep = 289;
        }
        else if (shoeTg[6].isOn)
        {
            shoep = 312;
        }
        else if (shoeTg[7].isOn)
        {
            shoep = 362;
        }
        else if (shoeTg[8].isOn)
        {
            shoep = 162;
        }
        // Bags carry the largest values, from 840 to 1388, so the bag choice moves totalp more
        // than any other category.
        if (bagTg[0].isOn)
        {
            bagp = 1280;
        }
        else if (bagTg[1].isOn)
        {
            bagp = 1189;
        }
        else if (bagTg[2].isOn)
        {
            bagp = 990;
        }
        else if (bagTg[3].isOn)
        {
            bagp = 1056;
        }
        else if (bagTg[4].isOn)
        {
            bagp = 1388;
        }
        else if (bagTg[5].isOn)
        {
            bagp = 940;
        }
        else if (bagTg[6].isOn)
        {
            bagp = 840;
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
            earp = 218;
        }
        else if (earTg[3].isOn)
        {
            earp = 248;
        }
        else if (earTg[4].isOn)
        {
            earp = 188;
        }
        else if (earTg[5].isOn)
        {
            earp = 194;
        }
        else if (earTg[6].isOn)
        {
            earp = 216;
        }
        else if (earTg[7].isOn)
        {
            earp = 226;
        }
        if (neckTg[0].isOn)
        {
            neckp = 345;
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
            neckp = 295;
        }
        else if (neckTg[4].isOn)
        {
            neckp = 275;
        }
        else if (neckTg[5].isOn)
        {
            neckp = 305;
        }
        // Several hats share a value (330 at three indices), so different hats can score the same.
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
            hatp = 380;
        }
        else if (hatTg[3].isOn)
        {
            hatp = 330;
        }
        else if (hatTg[4].isOn)
        {
            hatp = 340;
        }
        else if (hatTg[5].isOn)
        {
            hatp = 330;
        }
        if (glassTg[0].isOn)
        {
            glassp = 660;
        }
        else if (glassTg[1].isOn)
        {
            glassp = 560;
        }
        else if (glassTg[2].isOn)
        {
            glassp = 760;
        }
        else if (glassTg[3].isOn)
        {
            glassp = 800;
        }
        else if (glassTg[4].isOn)
        {
            glassp = 670;
        }
        else if (glassTg[5].isOn)
        {
            glassp = 580;
        }
        // With toggle 0 on in hair, shirt, pant and shoe and every other category still at its
        // starting 0, the sum is 322 + 468 + 462 + 332 = 1584. Adding toggle 0 of every other
        // scored category raises it to 4775.
        totalp = hairp + shirtp + pantp + coatp + shoep + bagp + earp + neckp + glassp + sockp + hatp;
        Debug.Log(totalp);
    }
    public void PreviewStyle()
    {
        Controller.instance.PlayClick();
        // Hides the editing bar and buttons while the character is moved to the centre.
        // ChangeStyle shows them again on restyle.
        mainBar.SetActive(false);
        nextBtn.SetActive(false);
        exitBtn.SetActive(false);
        StartCoroutine(ShowPreview());
    }
    IEnumerator ShowPreview()
    {
        // The one-second wait overlaps the slide to the centre, so restyle and show appear roughly
        // as it finishes.
        moven = true;
        yield return new WaitForSeconds(1f);
        // GameObject.Find only returns active objects, so each button is activated before it is
        // looked up. Removing before adding keeps one listener per button.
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
    IEnumerator ChangeStyle()
    {
        // The buttons disappear half a second apart. Then moveb slides the character back, and one
        // second later the editing bar returns.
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
    IEnumerator ShowGirl()
    {
        // About ten seconds of waits pass before the board appears. The buttons vanish, the
        // character is hidden while bedroom is turned off, then it reappears and mover slides it
        // left. Update skips its body while Girl is inactive, so no sprite or movement changes
        // happen in that window.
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
        // Shows totalp as last computed by CheckPoint.
        scoreText.text = "STYLE SCORE : " + totalp.ToString();
        // Only scenes named Event3 or Event18 set stars and rewards here. Currency is added to
        // Controller at once but is saved only by ClaimRewards.
        if (SceneManager.GetActiveScene().name == "Event3")
        {
            // The saved value is the best score written by a claim. A repeat play of 4 or 5
            // stars pays coins when that score was above 2500, otherwise gems. Example: best 2600,
            // now 3100 gives 5 stars and 5000 coins. A repeat 1-star result pays 1000 coins,
            // against 3000 on a first play.
            if (PlayerPrefs.HasKey("event3P"))
            {
                int bestScore = PlayerPrefs.GetInt("event3P");
                // Each band is inclusive at its top, so exactly 1500 gives 1 star and 1501 gives
                // 2.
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
                // A first play pays by band: 1 star gives 3000 coins, 2 stars 6000, 3 stars 10000,
                // 4 stars 1 gem and 5 stars 2 gems. For example, totalp 1584 falls in (1500, 2000]
                // and pays 6000 coins.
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
        // Same payout shape as Event3, with every band 1000 higher and the coin-or-gem cut-off at
        // a saved score above 3500.
        if (SceneManager.GetActiveScene().name == "Event18")
        {
            // A saved Event18 score above 3500 turns the 4- and 5-star gem rewards into 4000 and
            // 5000 coins. For example, a best of 3400 and a new total of 4200 gives 5 stars and 2
            // gems.
            if (PlayerPrefs.HasKey("event18P"))
            {
                int bestScore = PlayerPrefs.GetInt("event18P");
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
                // On a first Event18 play, the 4775 outfit traced in CheckPoint exceeds 4000 and
                // pays 2 gems.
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
        // Find sees only active objects, so claimBtn must be active by this point. resultBd was
        // switched on above.
        GameObject.Find("claimBtn").GetComponent<Button>().onClick.AddListener(ClaimRewards);

    }
    public void ClaimRewards()
    {
        Controller.instance.PlayClick();
        // Controller's running totals, which already include this round's reward, are what get
        // saved.
        PlayerPrefs.SetInt("gem", Controller.gem);
        PlayerPrefs.SetInt("coin", Controller.coin);
        if (SceneManager.GetActiveScene().name == "Event3")
        {
            // This keeps the higher of the saved score and the latest one.
            PlayerPrefs.SetInt("event3P", Mathf.Max(totalp, PlayerPrefs.GetInt("event3P")));
        }
        if (SceneManager.GetActiveScene().name == "Event18")
        {
            // As in Event3, PlayerPrefs.GetInt returns 0 for a missing key, so the first claim
            // stores totalp itself.
            PlayerPrefs.SetInt("event18P", Mathf.Max(totalp, PlayerPrefs.GetInt("event18P")));
        }
        // Writes the preferences to disk now rather than when the application quits.
        PlayerPrefs.Save();

        StartCoroutine(BackEventState());

    }
    IEnumerator BackEventState()
    {
        // Finds the current event number by matching the scene name against Event1 to Event29. A
        // match at i marks i + 1 as unlocked, so finishing Event3 unlocks 4.
        for (int i = 1; i < 30; i++)
        {
            string eventName = "Event" + i.ToString();
            if (SceneManager.GetActiveScene().name == eventName)
            {
                if (PlayerPrefs.HasKey("eventLists"))
                {
                    Controller.eventLists = PlayerPrefsX.GetIntArray("eventLists");
                    lvLists = Controller.eventLists.ToList();
                    // Appends i + 1 only when it is not already present, so replaying an event
                    // stores nothing new.
                    if (!lvLists.Contains(i + 1)) lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
                else
                {
                    // With no saved list, 1 and i + 1 are appended to whatever lvLists already
                    // holds. From Event3 with an empty list, this stores [1, 4].
                    lvLists.Add(1);
                    lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
            }
        }

        // After saving, the board closes and moven slides the character from -1.1 back to x = 0.
        // Controller.instance.ShowInterAds then runs before STList loads.
        yield return new WaitForSeconds(0.5f);
        resultBd.SetActive(false);
        yield return new WaitForSeconds(1f);
        moven = true;
        yield return new WaitForSeconds(3f);
        Controller.instance.ShowInterAds();
        SceneManager.LoadScene("STList");

    }
}
