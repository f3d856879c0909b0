/*
 * Runs one dress-up round, from choosing an outfit to paying the reward. Start loads the
 * backgrounds and every slot's sprites, collects each slot's toggles and wires the menu buttons.
 * From then on, Update copies the toggle that is on in each slot onto the matching body-part
 * sprite every frame, and moves the girl while one of three walk flags is set. Toggle handlers
 * call CheckPoint, which refreshes the per-slot points and totalp. The buttons then chain
 * PreviewStyle, ShowPreview, either ReStyleGirl or ShowTime, ShowGirl, ClaimRewards and
 * BackEventState, which saves progress and loads the STList scene; balances live in Controller's
 * static fields and are written to PlayerPrefs only on claim.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Dress-up event scene: toggles pick one sprite per outfit slot, CheckPoint sums fixed per-item
/// style points into totalp, and ShowGirl turns totalp into stars and a reward. The same script
/// serves the Event12 and Event27 scenes, which differ only in star thresholds and the PlayerPrefs
/// key that records the best claimed score.
/// </summary>
public class girl12 : MonoBehaviour
{
    /// <summary>
    /// Girl is moved by Update and shown or hidden in ShowGirl, and bedroom is switched off during
    /// the show. Start gives street and bedroom a random background sprite each.
    /// </summary>
    public GameObject Girl, street, bedroom, mainBar, exitBtn,nextBtn, restyleBtn, showBtn,backCBtn;
    public GameObject menuList, itemList, hairList, shirtList, pantList, coatList, shoeList, bagList, earList, neckList, hatList, glassList, sockList;
    public GameObject resultBd, gemReward, coinReward;
    /// <summary>
    /// Filled in Start from the first child of each list object. A toggle's position in its array
    /// is also the index of the sprite Update shows and of the branch CheckPoint scores, so toggle
    /// order and sprite order must line up.
    /// </summary>
    private Toggle[] hairTg, shirtTg, pantTg, coatTg, shoeTg, bagTg, earTg, neckTg, hatTg, glassTg, sockTg;
    public ToggleGroup coatGp,bagGp,earGp,neckGp,hatGp,glassGp,sockGp;
    private Button[] menuBtns;
    /// <summary>
    /// Walk flags: moven walks the girl right to x = 0, moveb walks her back to her start x, and
    /// mover walks her left to x = -1.1. Update clears each flag itself on arrival, so setting one
    /// starts a walk that needs no further calls.
    /// </summary>
    private bool moven, moveb, mover;
    public TextMeshProUGUI scoreText, starText, gemText, coinText;
    
    /// <summary>
    /// Loaded once in Start from Resources folders; the eleven outfit arrays are indexed by toggle
    /// position in Update.
    /// </summary>
    private Sprite[] bedRooms,streets,Hairs, Shirts, Pants, Coats, Shoes, Bags, Ears, Necks, Hats, Glasses, Socks;
    /// <summary>
    /// Points for the chosen item in each slot, and their sum in totalp. All start at 0. A slot
    /// with no item on keeps its last value unless its handler resets it, and sockp is only ever
    /// set to 0 in this class.
    /// </summary>
    private int hairp, shirtp, pantp, coatp, shoep, earp, bagp, neckp, hatp, sockp, glassp,totalp;
    /// <summary>
    /// The girl's position at scene start. moveb walks her back to posX, and every walk snaps her y
    /// back to posY.
    /// </summary>
    private float posX, posY;
    /// <summary>
    /// Unlocked event numbers built in BackEventState. The field is public, so it can already hold
    /// values set in the Inspector before entries are added.
    /// </summary>
    public List<int> lvLists;

    /// <summary>
    /// Order matters here: the toggle arrays must be filled before the menu wiring and before
    /// CheckPoint, which indexes them directly.
    /// </summary>
    void Start()
    {
        bedRooms = Resources.LoadAll<Sprite>("bedroom");
        streets = Resources.LoadAll<Sprite>("streets");
        // Random.Range with int arguments excludes its upper bound, so each index lies between 0
        // and Length - 1 of its array.
        int bedroomIndex = UnityEngine.Random.Range(0, bedRooms.Length);
        int streetIndex = UnityEngine.Random.Range(0, streets.Length);
        bedroom.GetComponent<SpriteRenderer>().sprite = bedRooms[bedroomIndex];
        street.GetComponent<SpriteRenderer>().sprite = streets[streetIndex];
        // Saved before any walk, so moveb has a place to return to and every walk keeps the same
        // height.
        posX = Girl.transform.position.x;
        posY = Girl.transform.position.y;

        // Each sprite array is matched by position to the toggles collected below. The Update
        // loops index these arrays with toggle positions, so each array must be at least as long
        // as its toggle array.
        Hairs = Resources.LoadAll<Sprite>("girl12/Hairs");
        Shirts = Resources.LoadAll<Sprite>("girl12/Shirts");
        Pants = Resources.LoadAll<Sprite>("girl12/Pants");
        Coats = Resources.LoadAll<Sprite>("girl12/Coats");
        Shoes = Resources.LoadAll<Sprite>("girl12/Shoes");
        Bags = Resources.LoadAll<Sprite>("girl12/Bags");
        Ears = Resources.LoadAll<Sprite>("girl12/Ears");
        Necks = Resources.LoadAll<Sprite>("girl12/Necks");
        Hats = Resources.LoadAll<Sprite>("girl12/Hats");
        Glasses = Resources.LoadAll<Sprite>("girl12/Glasses");
        Socks = Resources.LoadAll<Sprite>("girl12/Socks");

        // Only nextBtn is wired here. restyleBtn, showBtn and claimBtn get their listeners later,
        // once the coroutines activate them.
        nextBtn.GetComponent<Button>().onClick.AddListener(PreviewStyle);
        // GetComponentsInChildren returns toggles in hierarchy order under the first child of each
        // list, and that order decides which toggle is item 0, 1, 2 and so on.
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

        // Balances are read into Controller's statics only when a saved value exists; otherwise
        // whatever Controller already holds is kept.
        if (PlayerPrefs.HasKey("coin"))
        {
            Controller.coin = PlayerPrefs.GetInt("coin");
        }
        if (PlayerPrefs.HasKey("gem"))
        {
            Controller.gem = PlayerPrefs.GetInt("gem");
        }

        // Menu button i later opens child i of itemList, so the menu order and the item-list order
        // must agree.
        menuBtns = menuList.transform.GetChild(0).GetComponentsInChildren<Button>();
        for (int i = 0; i < menuBtns.Length; i++)
        {
            SelectList(i);
        }

        // Scores the toggles already on when the scene opens, so totalp is set even if the player
        // goes straight to the show without changing anything.
        CheckPoint();
    }

    void Update()
    {
        // Unity's implicit check is false when Girl is unassigned or destroyed. The whole body,
        // sprites and walks alike, runs only while she is active.
        if (Girl && Girl.activeSelf)
        {
            // Each slot loop runs every frame, and every toggle that is on writes its sprite, so
            // if several were on, the last one in the array would win. GameObject.Find looks the
            // part up by name on every write.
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

            // Translate moves the girl 3 units per second, so from x = -3 she reaches 0 after
            // about one second. The position is then snapped exactly to 0 to remove overshoot, and
            // z is set to 74.
            if (moven)
            {
                Girl.transform.Translate(Vector3.right * 3f * Time.deltaTime);
                if (Girl.transform.position.x >= 0f)
                {
                    moven = false;
                    Girl.transform.position = new Vector3(0, posY, 74f);
                }
            }

            // Walks left until x drops to posX, the start position saved in Start, then snaps
            // there.
            if (moveb)
            {
                Girl.transform.Translate(Vector3.left * 3f * Time.deltaTime);
                if (Girl.transform.position.x <= posX)
                {
                    moveb = false;
                    Girl.transform.position = new Vector3(posX, posY, 74f);
                }
            }

            // Walks left to a fixed x of -1.1. From x = 0 at 3 units per second this takes about
            // 0.37 seconds.
            if (mover)
            {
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
    /// Passing i through a method parameter gives each lambda its own copy. A lambda capturing the
    /// for-loop variable in Start directly would share one variable with every button, and that
    /// variable ends at menuBtns.Length.
    /// </summary>
    public void SelectList(int i)
    {
        menuBtns[i].onClick.AddListener(() => { ShowList(i); });
    }

    void ShowList(int index)
    {
        Controller.instance.PlayClick();
        backCBtn.SetActive(true);
        // The listener is removed before it is added, so after any number of openings a single
        // back press calls BackList once.
        backCBtn.GetComponent<Button>().onClick.RemoveListener(BackList);
        backCBtn.GetComponent<Button>().onClick.AddListener(BackList);
        // The menu stays hidden while an item list is open, and BackList restores it.
        menuList.SetActive(false);
        itemList.transform.GetChild(index).gameObject.SetActive(true);
        // These field checks test the list objects, but the listeners go onto the toggle arrays
        // gathered in Start. Each call replaces the earlier copy, so one toggle change calls its
        // handler, and CheckPoint, once.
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
        // Every child of itemList is deactivated, not just the open one, so whichever list was
        // shown is closed.
        foreach (Transform child in itemList.transform)
        {
            child.gameObject.SetActive(false);
        }
        menuList.SetActive(true);
        backCBtn.SetActive(false);
    }

    /// <summary>
    /// Called on each value change of a hair toggle, both on and off. The bool is not read, because
    /// CheckPoint rescans all toggles anyway.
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
        // When the group reports no coat toggle on, the Coat sprite is cleared and coatp becomes
        // 10. CheckPoint then finds no coat toggle on and leaves that 10 in the total. Bags use
        // the same 10, while the other optional slots reset to 0.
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
    /// Each slot is an if/else chain in which the first toggle found on sets the slot's points; if
    /// none is on, the slot keeps its previous value. Example: hair toggle 4 and shirt toggle 0 on
    /// give hairp = 361 and shirtp = 428.
    /// </summary>
    void CheckPoint()
    {
        // The hair, shirt, pant and shoe chains can read up to index 8, so those lists are
        // expected to hold at least nine toggles. The bag and ear chains stop at index 7, and the
        // coat, neck, hat and glass chains at 5.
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
        // Sock points come only from sockp. Example: hair 282, shirt 428, pant 362, coat 488, shoe
        // 192, bag 880, ear 128, neck 315, glass 460, hat 230 and sock 0 give 3765, which is five
        // stars in Event12 and four in Event27.
        totalp = hairp + shirtp + pantp + coatp + shoep + bagp + earp + neckp + glassp + sockp + hatp;
        Debug.Log(totalp);
    }

    /// <summary>
    /// Hides the dressing controls first, so nothing can be changed while the girl walks out to the
    /// preview spot.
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
    /// The one-second wait gives the walk-in time to finish before the buttons appear. Find only
    /// works once the button has just been activated, and removing before adding keeps one listener.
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
    /// Undoes the preview in steps. The two buttons disappear half a second apart, moveb walks the
    /// girl back to posX, and one second later the dressing controls return, so the whole step
    /// takes two seconds.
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
    /// Runs the show as a timed sequence of about ten seconds before the result board appears. The
    /// buttons hide, the girl is hidden for two seconds, she reappears, and after three more
    /// seconds mover walks her to x = -1.1.
    /// </summary>
    IEnumerator ShowGirl()
    {
        yield return new WaitForSeconds(0.5f);
        showBtn.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        restyleBtn.SetActive(false);
        yield return new WaitForSeconds(2f);
        // For the two seconds she is hidden, Update does nothing. The bedroom is switched off in
        // the middle of that gap, so it is gone when she reappears.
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
        // totalp is the value from the last CheckPoint call. Stars come from fixed score bands for
        // each scene, checked from lowest to highest.
        scoreText.text = "STYLE SCORE : " + totalp;
        // The scene name picks the thresholds. In any other scene no star or reward branch runs,
        // and the board shows only the score.
        if (SceneManager.GetActiveScene().name == "Event12")
        {
            // 1500 2000 2500 3000
            if (PlayerPrefs.HasKey("event12P"))
            {
                // bestScore is the best score saved from the claims. A replay pays 1000 instead of 3000 for
                // one star, and pays coins in place of gems for four or five stars when the
                // earlier score was above 2500, which is where four stars start.
                int bestScore = PlayerPrefs.GetInt("event12P");
                // In a replay, one star pays 1000 coins, while two and three stars pay the same
                // 6000 and 10000 as a first play.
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
                // First play in Event12, with no saved score: for example, totalp = 1800 falls in
                // the 1501 to 2000 band, shows two stars and adds 6000 coins.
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
        if (SceneManager.GetActiveScene().name == "Event27")
        {
            // 2500 3000 3500 4000
            if (PlayerPrefs.HasKey("event27P"))
            {
                int bestScore = PlayerPrefs.GetInt("event27P");
                // Example replay: with a best saved score of 3800, totalp = 3600 gives four stars
                // and 4000 coins. With a best of 3200, the same run gives one gem.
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
                    // Here the replay test is bestScore > 3500, the four-star range, so an earlier
                    // four-star score pays coins.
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
                // A first play in Event27 pays the same as in Event12, with every band 1000 points
                // higher, so 2600 here earns two stars and 6000 coins.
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
        // The rewards are already in Controller's statics at this point. They reach PlayerPrefs
        // only when claimBtn, found by name on the now-active board, runs ClaimRewards.
        GameObject.Find("claimBtn").GetComponent<Button>().onClick.AddListener(ClaimRewards);
    }

    /// <summary>
    /// Balances and the best score so far are written together and saved at once. The saved
    /// score becomes the replay marker that ShowGirl reads next time.
    /// </summary>
    public void ClaimRewards()
    {
        Controller.instance.PlayClick();
        PlayerPrefs.SetInt("gem", Controller.gem);
        PlayerPrefs.SetInt("coin", Controller.coin);
        if (SceneManager.GetActiveScene().name == "Event12")
        {
            // GetInt returns 0 when the key is missing, and Mathf.Max keeps the higher score. For
            // example, a saved 2700 and totalp = 2400 leave 2700, so a weaker replay never lowers
            // the marker.
            PlayerPrefs.SetInt("event12P", Mathf.Max(totalp, PlayerPrefs.GetInt("event12P")));
        }
        if (SceneManager.GetActiveScene().name == "Event27")
        {
            PlayerPrefs.SetInt("event27P", Mathf.Max(totalp, PlayerPrefs.GetInt("event27P")));
        }
        PlayerPrefs.Save();
        StartCoroutine(BackEventState());
    }

    IEnumerator BackEventState()
    {
        // Scene names Event1 to Event29 are matched, and the next event number is appended to the
        // unlocked list unless it is already there, so replaying an event adds nothing new.
        for (int i = 1; i < 30; i++)
        {
            string eventName = "Event" + i;
            if (SceneManager.GetActiveScene().name == eventName)
            {
                if (PlayerPrefs.HasKey("eventLists"))
                {
                    // The saved list is copied into lvLists so an entry can be appended, then
                    // written back under the same key and saved at once.
                    Controller.eventLists = PlayerPrefsX.GetIntArray("eventLists");
                    lvLists = Controller.eventLists.ToList();
                    if (!lvLists.Contains(i + 1)) lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
                else
                {
                    // With no saved list, event 1 is added along with the next one. In Event12 the
                    // list gains 1 and 13, after any entries lvLists already held.
                    lvLists.Add(1);
                    lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
            }
        }
        // After saving, the board closes and moven walks the girl right to x = 0. From x = -1.1
        // that walk takes about 0.37 seconds.
        yield return new WaitForSeconds(0.5f);
        resultBd.SetActive(false);
        yield return new WaitForSeconds(1f);
        moven = true;
        yield return new WaitForSeconds(3f);
        // Controller.instance.ShowInterAds runs three seconds after the walk starts, and STList is
        // loaded right after it.
        Controller.instance.ShowInterAds();
        SceneManager.LoadScene("STList");
    }
}
