/*
 * Runs a dress-up scene in which clothing sprites loaded from Resources are paired by index with
 * toggles in per-category UI lists. Update copies the sprite of each toggle that is on onto the
 * character's named part every frame, and each toggle change recomputes a style score from fixed
 * point tables. The next button starts a walk-on preview, which leads either back to dressing or
 * on to a timed show. The show ends with a star result that adds coins or gems to the shared
 * Controller totals, depending on scene name, score and saved best score. Claiming saves the
 * currencies and best score in PlayerPrefs, records the next unlocked event and loads STList. The
 * coroutines set three movement flags, and Update consumes them by walking the character until it
 * reaches a target x.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
using System.Linq;
public class girl15 : MonoBehaviour
{
    /// <summary>
    /// Girl is moved by Update and is hidden and shown again during the show. Start gives bedroom
    /// and street a random sprite each, and the show turns bedroom off.
    /// </summary>
    public GameObject Girl, street, bedroom;
    public GameObject mainBar, exitBtn, nextBtn, restyleBtn, showBtn, backCBtn;
    /// <summary>
    /// The toggles of each category list sit under its first child. ShowList opens itemList's
    /// children by the index of the clicked menu button, so child order in itemList must match
    /// button order in menuList.
    /// </summary>
    public GameObject menuList, itemList, hairList, shirtList, pantList, coatList,shoeList, bagList, earList,neckList,hatList,glassList,sockList;
    public GameObject resultBd, gemReward, coinReward;
    /// <summary>
    /// Start fills these arrays. Index i of each array pairs with index i of the same category's
    /// sprite array in Update and with the i-th branch of its point chain in CheckPoint.
    /// </summary>
    Toggle[] hairTg, shirtTg, pantTg, coatTg, shoeTg, bagTg, earTg,neckTg,hatTg,glassTg,sockTg;
    /// <summary>
    /// Groups for the categories that can be left empty. When a group has no toggle on, the
    /// matching handler clears that sprite and resets the category's points.
    /// </summary>
    public ToggleGroup coatGp, bagGp, earGp, neckGp,hatGp,glassGp,sockGp;
    Button[] menuBtns;
    /// <summary>
    /// Movement requests read by Update: moven walks right to x = 0, moveb walks left back to the
    /// start x, and mover walks left to x = -1.1. Each flag clears itself on arrival.
    /// </summary>
    bool moven = false, moveb = false, mover = false;
    public TextMeshProUGUI scoreText, starText, gemText , coinText;
    Sprite[] bedRooms,streets;
    /// <summary>
    /// The order returned by Resources.LoadAll is what pairs a sprite with a toggle of the same
    /// index.
    /// </summary>
    Sprite[] Hairs, Shirts, Pants, Coats, Shoes,Bags,Ears,Necks,Hats,Glasses,Socks;
    /// <summary>
    /// Per-category points. A value stays as it was last set until CheckPoint or a clearing handler
    /// replaces it, and sockp is assigned only in SockOn.
    /// </summary>
    int hairp, shirtp, pantp, coatp, shoep,earp,bagp,neckp,hatp,sockp,glassp;
    /// <summary>
    /// Sum of the per-category points. CheckPoint recomputes it, and ShowGirl and ClaimRewards read
    /// it.
    /// </summary>
    int totalp = 0;
    /// <summary>
    /// Start position, captured once in Start. moveb returns to posX, and every snap keeps posY.
    /// </summary>
    float posX, posY;
    /// <summary>
    /// Unlocked event numbers that BackEventState writes. When no list is saved yet, its starting
    /// contents come from the serialized field.
    /// </summary>
    public List<int> lvLists;

    void Start()
    {
        bedRooms = Resources.LoadAll<Sprite>("bedroom");
        streets = Resources.LoadAll<Sprite>("streets");
        // Integer Random.Range excludes its maximum, so the index stays inside the array. Each
        // folder must hold at least one sprite, or the indexing below has nothing to pick.
        int bedroomIndex = UnityEngine.Random.Range(0, bedRooms.Length);
        int streetIndex = UnityEngine.Random.Range(0, streets.Length);
        bedroom.GetComponent<SpriteRenderer>().sprite = bedRooms[bedroomIndex];
        street.GetComponent<SpriteRenderer>().sprite = streets[streetIndex];
        // Stored before any movement flag can be set, so the later walks and snaps have a fixed
        // origin.
        posX = Girl.transform.position.x;
        posY = Girl.transform.position.y;
       
        Hairs = Resources.LoadAll<Sprite>("girl15/Hairs");
        Shirts = Resources.LoadAll<Sprite>("girl15/Shirts");
        Pants = Resources.LoadAll<Sprite>("girl15/Pants");
        Coats = Resources.LoadAll<Sprite>("girl15/Coats");
        Shoes = Resources.LoadAll<Sprite>("girl15/Shoes");
        Bags = Resources.LoadAll<Sprite>("girl15/Bags");
        Ears = Resources.LoadAll<Sprite>("girl15/Ears");
        Necks = Resources.LoadAll<Sprite>("girl15/Necks");
        Hats = Resources.LoadAll<Sprite>("girl15/Hats");
        Glasses = Resources.LoadAll<Sprite>("girl15/Glasses");
        Socks = Resources.LoadAll<Sprite>("girl15/Socks");
        // Only the next button is wired here. The restyle, show and claim buttons get their
        // listeners when the coroutines reveal them.
        nextBtn.GetComponent<Button>().onClick.AddListener(PreviewStyle);

        // GetComponentsInChildren without includeInactive skips toggles on inactive objects. These
        // lists must therefore be active when Start runs, or the arrays come back short.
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
        // Loads currency saved by ClaimRewards into the shared Controller fields. A missing key
        // leaves whatever value Controller already holds.
        if (PlayerPrefs.HasKey("coin"))
        {
            Controller.coin = PlayerPrefs.GetInt("coin");
        }
        if (PlayerPrefs.HasKey("gem"))
        {
            Controller.gem = PlayerPrefs.GetInt("gem");
        }
        // Button i of the menu will open child i of itemList.
        menuBtns = menuList.transform.GetChild(0).GetComponentsInChildren<Button>();
        for (int i = 0; i < menuBtns.Length; i++)
        {
            // i is passed by value, so each button's lambda captures its own index rather than the
            // loop variable.
            SelectList(i);
        }
        // Gives totalp a value from whatever toggles start on, so a score exists even if the
        // player changes nothing.
        CheckPoint();
    }
    void Update()
    {
        // Sprite syncing and movement both pause while Girl is inactive, for example during the
        // hidden part of ShowGirl.
        if (Girl != null && Girl.activeSelf)
        {
            {
                // Each toggle that is on copies its same-index sprite onto the part found by name.
                // If several are on, the highest index wins; if none is on, the part keeps its
                // current sprite, which is why the clearing handlers set the sprite to null
                // themselves.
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
            }
            {
                // Moves 3 units per second along the character's local x-axis. At 60 frames per
                // second that is 0.05 units a frame, so a walk from x = -3 to 0 takes about one
                // second. Any overshoot past 0 is removed by the snap, which also fixes z at 74.
                if (moven)
                {
                    Girl.transform.Translate(Vector3.right * 3 * Time.deltaTime);
                    if (Girl.transform.position.x >= 0)
                    {
                        moven = false;
                        Girl.transform.position = new Vector3(0, posY, 74);
                    }
                }
                // Walks left until x is at or below posX, then snaps exactly to the start
                // position.
                if (moveb)
                {
                    Girl.transform.Translate(Vector3.left * 3 * Time.deltaTime);
                    if (Girl.transform.position.x <= posX)
                    {
                        moveb = false;
                        Girl.transform.position = new Vector3(posX, posY, 74);
                    }
                }
                // Used once the show starts. Coming from x = 0, the walk to -1.1 takes about 0.37
                // seconds.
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

    }
    /// <summary>
    /// Adds a listener that opens list i. Calling it twice for the same index would stack a second
    /// listener, so Start calls it once per button.
    /// </summary>
    public void SelectList(int i)
    {
        menuBtns[i].onClick.AddListener(() => { ShowList(i); });
    }
    /// <summary>
    /// Listeners are removed before they are added, so toggles and the back button keep one
    /// handler each however often a list is opened.
    /// </summary>
    void ShowList(int index)
    {
        Controller.instance.PlayClick();
        backCBtn.SetActive(true);
        backCBtn.GetComponent<Button>().onClick.RemoveListener(BackList);
        backCBtn.GetComponent<Button>().onClick.AddListener(BackList);
        menuList.SetActive(false);
        // The clicked menu index selects which itemList child to show. The toggle listeners of
        // every category are refreshed below, not only those of the opened list.
        itemList.transform.GetChild(index).gameObject.SetActive(true);
        // Unity object truthiness: the block runs only when the list reference is assigned and the
        // object has not been destroyed.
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
    /// Deactivates every item list rather than just the open one, then restores the menu and hides
    /// the back button.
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
    /// Runs on every value change of a hair toggle, including a toggle turning off. The bool is
    /// ignored because CheckPoint rereads the state of all toggles.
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
    /// With no coat toggle on, the coat is removed and coatp becomes 10, not 0, so an empty coat
    /// slot still adds 10. CheckPoint then leaves coatp alone, since none of its coat branches
    /// match.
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
    /// As with the coat, an empty bag slot clears the sprite and counts 10 points.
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
    /// An empty Ear slot clears its sprite and counts 0 points.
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
    /// An empty Neck slot clears its sprite and counts 0 points.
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
    /// An empty Hat slot clears its sprite and counts 0 points.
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
    /// An empty Glass slot clears its sprite and counts 0 points.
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
    /// This is the only place sockp is written, and it is set to 0, so socks add nothing to totalp.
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
    /// Each chain takes the first toggle that is on, in index order, and assigns that item's fixed
    /// points; if none is on, the variable keeps its previous value. The chains read indices up to
    /// 8 for hair, shirt, pant and shoe, 7 for bag and ear, 5 for neck, hat and glass, and 4 for
    /// coat. Each array needs that many toggles whenever all the earlier ones are off.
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
        // Example with toggle 0 on in every category: 282 + 428 + 362 + 488 + 192 + 880 + 128 +
        // 315 + 460 + 0 + 230 = 3765.
        totalp = hairp + shirtp + pantp + coatp + shoep + bagp + earp + neckp + glassp + sockp + hatp;
        Debug.Log(totalp);
    }
    /// <summary>
    /// Hides the dressing UI, so no toggle can change the score during the preview.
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
        // Starts the walk to x = 0 and reveals the two choice buttons one second later.
        moven = true;
        yield return new WaitForSeconds(1);
        // GameObject.Find only finds active objects, so each button is activated before it is
        // looked up by name.
        restyleBtn.SetActive(true);
        // Removing before adding keeps one handler on each of these
        // buttons.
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
    /// Staggers the buttons away, then walks the character back to posX. The dressing UI returns
    /// one second after the walk starts.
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
    /// A timed sequence of about ten seconds in total. The buttons hide, the character vanishes for
    /// two seconds while the bedroom is switched off, then she reappears and walks to x = -1.1 two
    /// seconds before the result board opens.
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
        mover = true;
        yield return new WaitForSeconds(2);
        Controller.instance.PlayBoardSd();
        resultBd.SetActive(true);
        // Shows totalp as CheckPoint last computed it. The dressing UI stays hidden from the
        // preview onward, so the score cannot change here.
        scoreText.text = "STYLE SCORE : " + totalp.ToString();
        // Rewards exist only in the Event15 and Event30 scenes; any other scene shows the board
        // with the score alone. Rewards go into the Controller fields immediately but reach
        // PlayerPrefs only through ClaimRewards.
        if (SceneManager.GetActiveScene().name == "Event15")
        {
            // Repeat play: the best score saved by a claim (bestScore) decides whether 4 and 5 stars
            // pay coins or gems, so gems are paid only while the saved score is at or below 2500.
            if (PlayerPrefs.HasKey("event15P")) // เล่นซ้ำแล้ว
            {
                int bestScore = PlayerPrefs.GetInt("event15P");
                // Each band includes its upper bound: 1500 is 1 star and 1501 is 2 stars. On a
                // repeat, 1 star pays 1000 coins instead of the 3000 paid on first play.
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
                    // Example: totalp 2700 with a saved best of 3765 gives 4 stars and 4000 coins.
                    // With a saved best of 2400 it gives 1 gem instead.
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
            else // ครั้งแรก
            {
                // First play: the 3765 example from CheckPoint falls in the last band and gives 5
                // stars and 2 gems.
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
        else if (SceneManager.GetActiveScene().name == "Event30")
        {
            // Same scheme as Event15 with every threshold raised by 1000, so the gem cutoff for
            // bestScore is 3500, the lower bound of the 4-star band.
            if (PlayerPrefs.HasKey("event30P")) // เล่นซ้ำแล้ว
            {
                int bestScore = PlayerPrefs.GetInt("event30P");
                // Here the same 3765 total gives 4 stars. On a repeat it pays 4000 coins if the
                // saved best is above 3500, and 1 gem otherwise.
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
            else // ครั้งแรก
            {
                // First play in Event30: 1 star pays 3000 coins, and 4 and 5 stars always pay
                // gems.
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
        // Registered after resultBd is activated, so Find can locate the claim button by name.
        GameObject.Find("claimBtn").GetComponent<Button>().onClick.AddListener(ClaimRewards);
    }
    /// <summary>
    /// The Controller totals being saved already include this run's reward, which ShowGirl added.
    /// </summary>
    public void ClaimRewards()
    {
        Controller.instance.PlayClick();
        PlayerPrefs.SetInt("gem", Controller.gem);
        PlayerPrefs.SetInt("coin", Controller.coin);
        if (SceneManager.GetActiveScene().name == "Event15")
        {
            // Overwrites the stored score with this run's total when it is higher than the
            // earlier one.
            PlayerPrefs.SetInt("event15P", Mathf.Max(totalp, PlayerPrefs.GetInt("event15P")));
        }
        // PlayerPrefs.GetInt returns 0 for a missing key, so on the first claim the stored value
        // is simply totalp.
        if (SceneManager.GetActiveScene().name == "Event30")
        {
            PlayerPrefs.SetInt("event30P", Mathf.Max(totalp, PlayerPrefs.GetInt("event30P")));
        }
        // Flushes the PlayerPrefs writes to disk before the scene change that follows.
        PlayerPrefs.Save();
        StartCoroutine(BackEventState());
    }
    IEnumerator BackEventState()
    {
        // Finds the current event's number by matching scene names Event1 through Event29. The
        // loop does not stop at a match, but only one name can equal the scene name.
        for (int i = 1; i < 30; i++)
        {
            string eventName = "Event" + i.ToString();
            if (SceneManager.GetActiveScene().name == eventName)
            {
                if (PlayerPrefs.HasKey("eventLists"))
                {
                    // PlayerPrefsX stores the int array under this key, and the list is rebuilt
                    // from it on every claim.
                    Controller.eventLists = PlayerPrefsX.GetIntArray("eventLists");
                    lvLists = Controller.eventLists.ToList();
                    // Appends only when missing, so replaying an event doesn't add its
                    // successor to the list again.
                    if (!lvLists.Contains(i + 1)) lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
                else
                {
                    // No list is saved yet, so event 1 and the next event are added. For example,
                    // a first finish of Event15 with an empty lvLists saves [1, 16].
                    lvLists.Add(1);
                    lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
            }
        }
        // Hides the board, then walks the character right from -1.1 to x = 0, which takes about
        // 0.37 seconds. A later wait comes before the interstitial ad and the return to STList.
        yield return new WaitForSeconds(0.5f);
        resultBd.SetActive(false);
        yield return new WaitForSeconds(1);
        moven = true;
        yield return new WaitForSeconds(3);
        Controller.instance.ShowInterAds();
        SceneManager.LoadScene("STList");
    }
}
