/*
 * Runs one dress-up round. Start picks a random bedroom and street sprite, loads the sprite sets
 * for eleven clothing categories and collects each category's toggles, whose order matches its
 * sprite array. While the girl is active, Update copies the sprite of each toggle that is on onto
 * the matching body part. Once a list has been opened, each toggle change calls CheckPoint, which
 * sums fixed per-item points into totalp. The preview, restyle and show buttons start coroutines
 * that set moven, moveb or mover, and Update slides the girl until she reaches that flag's stop
 * point. ShowGirl turns totalp into stars and a coin or gem reward for scenes Event10 and Event25;
 * ClaimRewards saves the currencies and best score, and BackEventState adds the next event number
 * to the saved event list before loading STList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public class girl10 : MonoBehaviour
{
    public GameObject Girl,street,bedroom, mainBar,exitBtn, nextBtn, restyleBtn, showBtn, backCBtn, menuList, itemList;
    /// <summary>
    /// Each of these list objects holds its toggles under its first child, which is where Start
    /// reads them from.
    /// </summary>
    public GameObject hairList, shirtList, pantList, coatList, shoeList, bagList, earList, neckList, hatList, glassList, sockList;
    public GameObject resultBd,gemReward, coinReward;

    /// <summary>
    /// Filled in Start in hierarchy order. Toggle i of a category picks sprite i in Update and
    /// point entry i in CheckPoint, so all three must stay aligned.
    /// </summary>
    private Toggle[] hairTg, shirtTg, pantTg, coatTg, shoeTg, bagTg, earTg, neckTg, hatTg, glassTg, sockTg;
    /// <summary>
    /// These groups are only asked whether any toggle is on; when none is, the matching handler
    /// clears that body part. Only seven categories have a group here.
    /// </summary>
    public ToggleGroup coatGp, bagGp, earGp, neckGp, hatGp, glassGp, sockGp;
    private Button[] menuBtns;
    /// <summary>
    /// Movement flags set by the coroutines and cleared by Update at the stop point: moven goes
    /// right to x = 0, moveb goes left back to posX, and mover goes left to x = -1.1.
    /// </summary>
    private bool moven, moveb, mover;
    public TextMeshProUGUI scoreText, starText, gemText, coinText;

    private Sprite[] bedRooms, streets;
    /// <summary>
    /// Index i of each array is the sprite for toggle i of the same category.
    /// </summary>
    private Sprite[] Hairs, Shirts, Pants, Coats, Shoes, Bags, Ears, Necks, Hats, Glasses, Socks;
    /// <summary>
    /// Points of the chosen item per category, summed into totalp. CheckPoint keeps a value until
    /// another toggle in that category is on or a handler resets it.
    /// </summary>
    private int hairp, shirtp, pantp, coatp, shoep, earp, bagp, neckp, hatp, sockp, glassp, totalp;
    /// <summary>
    /// The girl's position at Start: the home point that moveb returns her to, and the y that every
    /// snap keeps.
    /// </summary>
    private float posX, posY;
    /// <summary>
    /// Public, so it may start with Inspector values; BackEventState appends to it before writing
    /// the saved list.
    /// </summary>
    public List<int> lvLists;

    // Start is called before the first frame update
    void Start()
    {
        bedRooms = Resources.LoadAll<Sprite>("bedroom");
        streets = Resources.LoadAll<Sprite>("streets");
        // Random.Range with ints excludes the upper bound, so the index is valid whenever the
        // folder has at least one sprite; an empty folder leaves nothing to index.
        int bedroomIndex = UnityEngine.Random.Range(0, bedRooms.Length);
        int streetIndex = UnityEngine.Random.Range(0, streets.Length);
        bedroom.GetComponent<SpriteRenderer>().sprite = bedRooms[bedroomIndex];
        street.GetComponent<SpriteRenderer>().sprite = streets[streetIndex];

        posX = Girl.transform.position.x;
        posY = Girl.transform.position.y;

        // A category whose folder has fewer sprites than toggles makes Update index past the array
        // when a toggle beyond the last sprite is on.
        Hairs = Resources.LoadAll<Sprite>("girl10/Hairs");
        Shirts = Resources.LoadAll<Sprite>("girl10/Shirts");
        Pants = Resources.LoadAll<Sprite>("girl10/Pants");
        Coats = Resources.LoadAll<Sprite>("girl10/Coats");
        Shoes = Resources.LoadAll<Sprite>("girl10/Shoes");
        Bags = Resources.LoadAll<Sprite>("girl10/Bags");
        Ears = Resources.LoadAll<Sprite>("girl10/Ears");
        Necks = Resources.LoadAll<Sprite>("girl10/Necks");
        Hats = Resources.LoadAll<Sprite>("girl10/Hats");
        Glasses = Resources.LoadAll<Sprite>("girl10/Glasses");
        Socks = Resources.LoadAll<Sprite>("girl10/Socks");

        nextBtn.GetComponent<Button>().onClick.AddListener(PreviewStyle);

        // GetComponentsInChildren skips inactive objects by default, so toggles that are inactive
        // at Start are left out and later indexes shift down by one.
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

        // The saved totals are copied into Controller's static fields before any reward is added,
        // so ShowGirl adds to the saved amounts. Without a saved key, a field keeps whatever value
        // it already holds.
        if(PlayerPrefs.HasKey("coin"))
        {
            Controller.coin = PlayerPrefs.GetInt("coin");
        }
        if(PlayerPrefs.HasKey("gem"))
        {
            Controller.gem = PlayerPrefs.GetInt("gem");
        }
        // Menu button k opens itemList child k in ShowList, so the menu buttons and item panels
        // must be in the same order.
        menuBtns = menuList.transform.GetChild(0).GetComponentsInChildren<Button>();
        for(int i=0; i<menuBtns.Length; i++)
        {
            SelectList(i);
        }
    
        // Scores the toggles that start on, so totalp has a value even if the player changes
        // nothing before the show.
        CheckPoint();

    }//start

    // Update is called once per frame
    void Update()
    {
        // Unity's bool test on Girl is false when it is unassigned or destroyed. While Girl is
        // inactive, as during part of ShowGirl, neither sprites nor movement update.
        if(Girl && Girl.activeSelf)
        {
            // Each array is scanned every frame. If more than one toggle were on, the highest
            // index would win because it is written last. Toggles that are off never clear a
            // sprite, which is why CoatOn and the other group handlers set it to null.
            for(int i=0; i<hairTg.Length; i++)
            {
                if(hairTg[i].isOn)
                {
                    // GameObject.Find looks up the part by name every frame and returns only
                    // active objects, so each part must stay active under exactly this name.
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


            // Translate moves 3 units per second in the girl's local space. On the frame that
            // crosses the stop point she is snapped onto it, with z forced to 74, so she never
            // ends past it. For example, starting at x = -3 she needs about one second, the time
            // ShowPreview waits before showing its buttons.
            if (moven)
            {
                Girl.transform.Translate(Vector3.right * 3f * Time.deltaTime);
                if (Girl.transform.position.x >= 0)
                {
                    moven = false;
                    Girl.transform.position = new Vector3(0f, posY, 74f);
                }
            }
            // Returns her to the x recorded in Start; ChangeStyle sets this flag after the preview
            // has moved her toward x = 0.
            if (moveb)
            {
                Girl.transform.Translate(Vector3.left * 3f * Time.deltaTime);
                if (Girl.transform.position.x <= posX)
                {
                    moveb = false;
                    Girl.transform.position = new Vector3(posX, posY, 74f);
                }
            }
            // Used by ShowGirl for the show walk, which stops at x = -1.1, left of the preview
            // point.
            if (mover)
            {
                Girl.transform.Translate(Vector3.left * 3f * Time.deltaTime);
                if (Girl.transform.position.x <= -1.1f)
                {
                    mover = false;
                    Girl.transform.position = new Vector3(-1.1f, posY, 74f);
                }
            }




        }//if Fashion screen on

    }//Update


    /// <summary>
    /// Passing i through a method parameter gives each lambda its own copy. A lambda written
    /// directly inside Start's for loop would capture the one shared loop variable, and every
    /// button would receive menuBtns.Length.
    /// </summary>
    public void SelectList(int i)
    {
        menuBtns[i].onClick.AddListener(() => ShowList(i));
    }
    /// <summary>
    /// Opens the panel for index and wires every category's toggles, not only the opened one.
    /// Remove-then-add keeps one handler per toggle however often lists open. Toggle handlers are
    /// attached only here, so before the first list opens, toggle changes neither play the change
    /// sound nor rescore.
    /// </summary>
    void ShowList(int index)
    {
        Controller.instance.PlayClick();

        backCBtn.SetActive(true);
        // The listener is removed before it is added, so the back button holds one copy of
        // BackList however often a list opens.
        backCBtn.GetComponent<Button>().onClick.RemoveListener(BackList);
        backCBtn.GetComponent<Button>().onClick.AddListener(BackList);
        menuList.SetActive(false);
        // The panel stays active until BackList hides all of itemList's children.
        itemList.transform.GetChild(index).gameObject.SetActive(true);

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

        if(neckList)
        {
            foreach(Toggle t in neckTg)
            {
                t.onValueChanged.RemoveListener(NeckOn);
                t.onValueChanged.AddListener(NeckOn);
            }
        }

        if(hatList)
        {
            foreach(Toggle t in hatTg)
            {
                t.onValueChanged.RemoveListener(HatOn);
                t.onValueChanged.AddListener(HatOn);
            }
        }

        if(glassList)
        {
            foreach(Toggle t in glassTg)
            {
                t.onValueChanged.RemoveListener(GlassOn);
                t.onValueChanged.AddListener(GlassOn);
            }
        }

        if(sockList)
        {
            foreach(Toggle t in sockTg)
            {
                t.onValueChanged.RemoveListener(SockOn);
                t.onValueChanged.AddListener(SockOn);
            }
        }



    }//ShowList
    /// <summary>
    /// Hides every item panel rather than just the open one, so it needs no record of which index
    /// ShowList used. It then shows the menu again and hides its own button.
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
    }//Back

    /// <summary>
    /// All the handlers ignore the on argument. A switch inside a toggle group can fire for both
    /// the toggle going off and the one coming on, and CheckPoint reads the current toggle state
    /// each time, so the repeated call gives the same total.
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
        // Update never clears a sprite and CheckPoint has no branch for "none on". Without this
        // block, the last coat would stay drawn and keep its points after every coat toggle is
        // switched off.
        if (!coatGp.AnyTogglesOn())
        {
            GameObject.Find("Coat").GetComponent<SpriteRenderer>().sprite = null;
            // With no coat, coatp is 10 rather than 0; BagOn does the same with bagp. Ear, neck,
            // hat, glass and sock drop to 0 instead, so an outfit with no coat and no bag still
            // scores 20 from those two.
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
    /// Each category takes the points of the first toggle that is on, scanning upward from index 0;
    /// if none is on, the field keeps its earlier value. A category with every toggle off reads
    /// each listed index. So hairTg, shirtTg, pantTg and shoeTg need at least nine toggles, coatTg
    /// seven, bagTg, earTg and neckTg eight, and hatTg and glassTg six.
    /// </summary>
    void CheckPoint()
    {

        if (hairTg[0].isOn)
        {
            hairp = 282;
        }
        else if (hairTg[1].isOn)
        {
            hairp = 274;
        }
        else if (hairTg[2].isOn)
        {
            hairp = 222;
        }
        else if (hairTg[3].isOn)
        {
            hairp = 343;
        }
        else if (hairTg[4].isOn)
        {
            hairp = 361;
        }
        else if (hairTg[5].isOn)
        {
            hairp = 289;
        }
        else if (hairTg[6].isOn)
        {
            hairp = 342;
        }
        else if (hairTg[7].isOn)
        {
            hairp = 332;
        }
        else if (hairTg[8].isOn)
        {
            hairp = 182;
        }

        if (shirtTg[0].isOn)
        {
            shirtp = 428;
        }
        else if (shirtTg[1].isOn)
        {
            shirtp = 367;
        }
        else if (shirtTg[2].isOn)
        {
            shirtp = 395;
        }
        else if (shirtTg[3].isOn)
        {
            shirtp = 425;
        }
        else if (shirtTg[4].isOn)
        {
            shirtp = 488;
        }
        else if (shirtTg[5].isOn)
        {
            shirtp = 412;
        }
        else if (shirtTg[6].isOn)
        {
            shirtp = 398;
        }
        else if (shirtTg[7].isOn)
        {
            shirtp = 378;
        }
        else if (shirtTg[8].isOn)
        {
            shirtp = 368;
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
            pantp = 547;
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
            pantp = 520;
        }
        else if (pantTg[6].isOn)
        {
            pantp = 538;
        }
        else if (pantTg[7].isOn)
        {
            pantp = 388;
        }
        else if (pantTg[8].isOn)
        {
            pantp = 558;
        }

        // Only seven coat entries; with none on, coatp keeps the 10 set by CoatOn, or its earlier
        // value.
        if (coatTg[0].isOn)
        {
            coatp = 488;
        }
        else if (coatTg[1].isOn)
        {
            coatp = 320;
        }
        else if (coatTg[2].isOn)
        {
            coatp = 344;
        }
        else if (coatTg[3].isOn)
        {
            coatp = 471;
        }
        else if (coatTg[4].isOn)
        {
            coatp = 330;
        }
        else if (coatTg[5].isOn)
        {
            coatp = 460;
        }
        else if (coatTg[6].isOn)
        {
            coatp = 490;
        }


        if (shoeTg[0].isOn)
        {
            shoep = 192;
        }
        else if (shoeTg[1].isOn)
        {
            shoep = 218;
        }
        else if (shoeTg[2].isOn)
        {
            shoep = 493;
        }
        else if (shoeTg[3].isOn)
        {
            shoep = 482;
        }
        else if (shoeTg[4].isOn)
        {
            shoep = 387;
        }
        else if (shoeTg[5].isOn)
        {
            shoep = 259;
        }
        else if (shoeTg[6].isOn)
        {
            shoep = 268;
        }
        else if (shoeTg[7].isOn)
        {
            shoep = 462;
        }
        else if (shoeTg[8].isOn)
        {
            shoep = 492;
        }

        // The bag table holds the largest single value, 1150, so the bag choice can move totalp
        // more than any other category.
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
            bagp = 690;
        }
        else if (bagTg[3].isOn)
        {
            bagp = 956;
        }
        else if (bagTg[4].isOn)
        {
            bagp = 888;
        }
        else if (bagTg[5].isOn)
        {
            bagp = 1040;
        }
        else if (bagTg[6].isOn)
        {
            bagp = 984;
        }
        else if (bagTg[7].isOn)
        {
            bagp = 1150;
        }

        if (earTg[0].isOn)
        {
            earp = 128;
        }
        else if (earTg[1].isOn)
        {
            earp = 250;
        }
        else if (earTg[2].isOn)
        {
            earp = 188;
        }
        else if (earTg[3].isOn)
        {
            earp = 198;
        }
        else if (earTg[4].isOn)
        {
            earp = 108;
        }
        else if (earTg[5].isOn)
        {
            earp = 194;
        }
        else if (earTg[6].isOn)
        {
            earp = 136;
        }
        else if (earTg[7].isOn)
        {
            earp = 236;
        }
        // Indexes 5 and 7 both score 355.
        if (neckTg[0].isOn)
        {
            neckp = 315;
        }
        else if (neckTg[1].isOn)
        {
            neckp = 265;
        }
        else if (neckTg[2].isOn)
        {
            neckp = 285;
        }
        else if (neckTg[3].isOn)
        {
            neckp = 415;
        }
        else if (neckTg[4].isOn)
        {
            neckp = 225;
        }
        else if (neckTg[5].isOn)
        {
            neckp = 355;
        }
        else if (neckTg[6].isOn)
        {
            neckp = 455;
        }
        else if (neckTg[7].isOn)
        {
            neckp = 355;
        }

        if (hatTg[0].isOn)
        {
            hatp = 230;
        }
        else if (hatTg[1].isOn)
        {
            hatp = 330;
        }
        else if (hatTg[2].isOn)
        {
            hatp = 400;
        }
        else if (hatTg[3].isOn)
        {
            hatp = 260;
        }
        else if (hatTg[4].isOn)
        {
            hatp = 290;
        }
        else if (hatTg[5].isOn)
        {
            hatp = 310;
        }

        if (glassTg[0].isOn)
        {
            glassp = 460;
        }
        else if (glassTg[1].isOn)
        {
            glassp = 576;
        }
        else if (glassTg[2].isOn)
        {
            glassp = 660;
        }
        else if (glassTg[3].isOn)
        {
            glassp = 760;
        }
        else if (glassTg[4].isOn)
        {
            glassp = 720;
        }
        else if (glassTg[5].isOn)
        {
            glassp = 860;
        }
        // Example: index 0 in every category with a point table gives 282 + 428 + 362 + 488 + 192
        // + 880 + 128 + 315 + 230 + 460 = 3765. sockp is only ever assigned 0, so it adds nothing.
        // That total is 5 stars in Event10 and 4 stars in Event25.
        totalp = hairp + shirtp + pantp + coatp + shoep + bagp + earp + neckp + glassp + sockp + hatp;
        Debug.Log(totalp);

    }//CheckPoint

    /// <summary>
    /// Hides the menu, next and exit buttons, and ShowPreview then slides the girl to the preview
    /// point; ChangeStyle shows these controls again.
    /// </summary>
    public void PreviewStyle()
    {
        Controller.instance.PlayClick();
        mainBar.SetActive(false);
        nextBtn.SetActive(false);
        exitBtn.SetActive(false);
        
        StartCoroutine(ShowPreview());
    }//PreviewStyle

    /// <summary>
    /// Sets moven before waiting so the slide runs while the buttons are hidden. Both buttons
    /// appear one second later, whether or not the girl has reached x = 0 by then.
    /// </summary>
    IEnumerator ShowPreview()
    {
        moven = true;
        yield return new WaitForSeconds(1.0f);
        restyleBtn.SetActive(true);
        // The button must be activated before it is looked up by name, or Find returns null.
        // Removing before adding keeps one listener per button.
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
    }//ReStyleGirl

    /// <summary>
    /// Hides the two buttons half a second apart, then starts moveb. mainBar, nextBtn and exitBtn
    /// return one second after the return walk begins.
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
    }//ShowTime

    /// <summary>
    /// From the click, the waits add up to 0.5 + 0.5 + 2 + 1 + 1 + 3 + 2 = 10 seconds before the
    /// result board appears.
    /// </summary>
    IEnumerator ShowGirl()
    {
        yield return new WaitForSeconds(0.5f);
        showBtn.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        restyleBtn.SetActive(false);
        yield return new WaitForSeconds(2.0f);
        // Girl is inactive for two seconds, and bedroom is turned off during that time. Update
        // skips all of her sprite and movement work while she is inactive.
        Girl.SetActive(false);
        yield return new WaitForSeconds(1f);
        bedroom.SetActive(false);
        yield return new WaitForSeconds(1.0f);
        Girl.SetActive(true);
        yield return new WaitForSeconds(3.0f);
        // mover walks her from about x = 0, where the preview left her, to x = -1.1 at 3 units per
        // second, taking roughly 0.37 seconds.
        mover = true;
        yield return new WaitForSeconds(2.0f);
        Controller.instance.PlayBoardSd();
        resultBd.SetActive(true);
        // A scene other than Event10 or Event25 gets only this score text: no stars, reward panel
        // or currency change.
        scoreText.text = "STYLE SCORE : " + totalp.ToString();
        if (SceneManager.GetActiveScene().name == "Event10")
        {
            if (PlayerPrefs.HasKey("event10P"))
            {
                // bestScore is this event's best score from the earlier claims. It has to be read here,
                // before ClaimRewards may raise the key to the new totalp.
                int bestScore = PlayerPrefs.GetInt("event10P");
                // Event10 tiers by totalp: up to 1500 is 1 star, up to 2000 is 2, up to 2500 is 3,
                // up to 3000 is 4, and above 3000 is 5. Each upper bound belongs to the lower
                // tier, so exactly 2000 gives 2 stars. A replay pays 1000 coins for 1 star, where
                // a play with no saved score pays 3000.
                if (totalp <= 1500)
                {
                    starText.text = "1";
                    coinReward.SetActive(true);
                    coinText.text = "1000";
                    // Currency changes only in Controller here; it reaches PlayerPrefs when
                    // ClaimRewards runs.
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
                    // Example: totalp 2700 with a saved best of 2400 pays 1 gem; with a saved best
                    // of 2600 it pays 4000 coins.
                    starText.text = "4";
                    // Tiers 4 and 5 pay gems only while the best claimed score is 2500 or less.
                    // Once it is above 2500, the same tiers pay coins instead.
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
            }//haskey
            else
            {
                // No saved Event10 score yet: the same bands apply, but tiers 4 and 5 always pay
                // gems and 1 star pays 3000 coins.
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
            }//if not haskey
        }//Event10
        else if (SceneManager.GetActiveScene().name == "Event25")
        {
            // Event25 moves every band up by 1000: 2500, 3000, 3500 and 4000. Example: totalp 3765
            // is 4 stars, paying 4000 coins with a saved best of 3600 and 1 gem with a saved best
            // of 3400.
            if (PlayerPrefs.HasKey("event25P"))
            {
                int bestScore = PlayerPrefs.GetInt("event25P");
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
                    // Here the gem or coin switch compares the last score against 3500, the 4-star
                    // tier's lower edge, not 2500.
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
            }//haskey
            else
            {
                // No saved Event25 score yet: tiers 4 and 5 always pay gems, and 1 star pays 3000
                // coins.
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
            }//if not haskey
        }//Event25




        // Find returns only active objects, so claimBtn must be active by the time the result
        // board has been shown.
        GameObject.Find("claimBtn").GetComponent<Button>().onClick.AddListener(ClaimRewards);
    }//ShowGirl

    /// <summary>
    /// Saves both currencies, which already include this round's reward from ShowGirl, raises the
    /// event's stored best score, then starts the return sequence.
    /// </summary>
    public void ClaimRewards()
    {
        Controller.instance.PlayClick();
        PlayerPrefs.SetInt("gem", Controller.gem);
        PlayerPrefs.SetInt("coin", Controller.coin);

        if (SceneManager.GetActiveScene().name == "Event10")
        {
            // The saved score becomes bestScore on the next play of this event and switches tiers 4 and 5
            // to coins once it is high enough.
            PlayerPrefs.SetInt("event10P", Mathf.Max(totalp, PlayerPrefs.GetInt("event10P")));
        }
        if (SceneManager.GetActiveScene().name == "Event25")
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so the first claim stores totalp.
            // Later, a stored 3600 and a new score of 3200 keep 3600.
            PlayerPrefs.SetInt("event25P", Mathf.Max(totalp, PlayerPrefs.GetInt("event25P")));
        }
        PlayerPrefs.Save();
        StartCoroutine(BackEventState());
    }

    IEnumerator BackEventState()
    {
        // Finds the event number by exact scene-name match for Event1 through Event29. Any other
        // scene name, including Event30 or higher, matches no i and leaves the saved list
        // unchanged.
        for(int i=1; i<30; i++)
        {
            string eventName = "Event" + i.ToString();
            if (SceneManager.GetActiveScene().name == eventName)
            {
                if (PlayerPrefs.HasKey("eventLists"))
                {
                    // With a saved list, i + 1 is added once, and Contains keeps replays from
                    // adding duplicates. Example: finishing Event10 with a saved [1, 2, 10] gives
                    // [1, 2, 10, 11].
                    Controller.eventLists = PlayerPrefsX.GetIntArray("eventLists");
                    lvLists = Controller.eventLists.ToList();
                    if (!lvLists.Contains(i+1)) lvLists.Add(i+1);
                    Controller.eventLists = lvLists.ToArray();

                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }//havekey
                else
                {
                    // Without a saved list, 1 and i + 1 are appended to lvLists as it stands, so
                    // Event10 yields [1, 11] when lvLists starts empty.
                    lvLists.Add(1);
                    lvLists.Add(i+1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }//not havekey
            }//eventName
        }
        // The list is saved before these waits, so it is stored even though the scene changes
        // later.
        yield return new WaitForSeconds(0.5f);
        resultBd.SetActive(false);
        yield return new WaitForSeconds(1.0f);
        // moven walks her right from x = -1.1 back to x = 0 after the board is hidden, during the
        // three-second wait before the scene changes.
        moven = true;
        yield return new WaitForSeconds(3.0f);
        // STList is loaded by name after ShowInterAds returns, so that name must match a scene in
        // the build.
        Controller.instance.ShowInterAds();
        SceneManager.LoadScene("STList");

    }//BackEventState





}//class
