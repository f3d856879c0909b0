/*
 * Runs one dress-up round: it picks random bedroom and street backdrops, loads a sprite set for
 * each clothing category, and wires menu buttons and toggles so that each frame the sprite of the
 * selected toggle is copied onto a renderer found by name. Every toggle change recalculates totalp
 * from fixed per-item points. PreviewStyle, ShowTime and ClaimRewards chain coroutines that slide
 * the girl by setting the moven, moveb and mover flags, which Update reads. ShowGirl turns totalp
 * into stars and a reward for Event11 or Event26, and ClaimRewards saves currency and the best
 * score. BackEventState then unlocks the next event and loads STList.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// Start and Update use the public GameObject and ToggleGroup fields without null checks, so each
/// of them must be assigned in the scene.
/// </summary>
public class girl11 : MonoBehaviour
{
    /// <summary>
    /// While Girl is inactive, Update neither swaps sprites nor moves her. ShowGirl uses this to
    /// hide her during the backdrop change.
    /// </summary>
    public GameObject Girl;
    public GameObject street;
    public GameObject bedroom;

    public GameObject mainBar;
    public GameObject exitBtn;
    public GameObject nextBtn;

    public GameObject restyleBtn;
    public GameObject showBtn;
    public GameObject backCBtn;

    /// <summary>
    /// Start reads toggles and buttons from the first child of each list object, so each list needs
    /// its Toggle or Button components under that child.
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

    public GameObject resultBd;
    public GameObject gemReward;
    public GameObject coinReward;

    /// <summary>
    /// Each toggle array is filled in hierarchy order. Index i is paired with sprite i in Update
    /// and with the i-th point value in CheckPoint, so the toggle order must match the order of the
    /// loaded sprites.
    /// </summary>
    private Toggle[] hairTg;
    private Toggle[] shirtTg;
    private Toggle[] pantTg;
    private Toggle[] coatTg;
    private Toggle[] shoeTg;
    private Toggle[] bagTg;
    private Toggle[] earTg;
    private Toggle[] neckTg;
    private Toggle[] hatTg;
    private Toggle[] glassTg;
    private Toggle[] sockTg;
    /// <summary>
    /// These groups are only asked whether any toggle is on, in the optional categories' handlers.
    /// Hair, shirt, pant and shoe have no group here, and their sprite is never cleared.
    /// </summary>
    public ToggleGroup coatGp;
    public ToggleGroup bagGp;
    public ToggleGroup earGp;
    public ToggleGroup neckGp;
    public ToggleGroup hatGp;
    public ToggleGroup glassGp;
    public ToggleGroup sockGp;

    private Button[] menuBtns;

    /// <summary>
    /// Each flag makes Update slide the girl at 3 units per second. moven goes right until x
    /// reaches 0, moveb goes left back to posX, and mover goes left until x reaches -1.1. Each flag
    /// clears itself and snaps the position when it arrives.
    /// </summary>
    private bool moven;
    private bool moveb;
    private bool mover;

    public TextMeshProUGUI scoreText;
    public TextMeshProUGUI starText;
    public TextMeshProUGUI gemText;
    public TextMeshProUGUI coinText;

    private Sprite[] bedRooms;
    private Sprite[] streets;

    private Sprite[] Hairs;
    private Sprite[] Shirts;
    private Sprite[] Pants;
    private Sprite[] Coats;
    private Sprite[] Shoes;
    private Sprite[] Bags;
    private Sprite[] Ears;
    private Sprite[] Necks;
    private Sprite[] Hats;
    private Sprite[] Glasses; 
    private Sprite[] Socks;

    /// <summary>
    /// These are the points of the current item in each category, and CheckPoint adds them into
    /// totalp. A category keeps its last value while none of its toggles is on, and it starts at 0
    /// until something sets it.
    /// </summary>
    private int hairp;
    private int shirtp;
    private int pantp;
    private int coatp;
    private int shoep;
    private int earp;
    private int bagp;
    private int neckp;
    private int hatp;
    private int sockp;
    private int glassp;
    private int totalp;

    /// <summary>
    /// The girl's starting position is captured in Start, so moveb can return her there. Every snap
    /// in Update keeps her at this y.
    /// </summary>
    private float posX;
    private float posY;

    /// <summary>
    /// BackEventState appends to this list. When no unlock list is saved yet, the new entries are
    /// added after whatever the list already holds.
    /// </summary>
    public List<int> lvLists;

    void Start()
    {
        //load random bedroom
        bedRooms = Resources.LoadAll<Sprite>("bedroom");
        streets = Resources.LoadAll<Sprite>("streets");           
        // The int overload of Random.Range excludes its maximum, so the index falls in 0 to Length
        // - 1. Each folder needs at least one sprite, or the indexing below has no valid element.
        int bedroomIndex = Random.Range(0, bedRooms.Length);
        int streetIndex = Random.Range(0, streets.Length);
        bedroom.GetComponent<SpriteRenderer>().sprite = bedRooms[bedroomIndex];
        street.GetComponent<SpriteRenderer>().sprite = streets[streetIndex];

        // The start position is read before any sliding flag is set, so moveb returns her to where
        // the scene placed her.
        posX = Girl.transform.position.x;
        posY = Girl.transform.position.y;

        //load styles
        Hairs = Resources.LoadAll<Sprite>("girl11/Hairs");
        Shirts = Resources.LoadAll<Sprite>("girl11/Shirts");
        Pants = Resources.LoadAll<Sprite>("girl11/Pants");
        Coats = Resources.LoadAll<Sprite>("girl11/Coats");
        Shoes = Resources.LoadAll<Sprite>("girl11/Shoes");
        Bags = Resources.LoadAll<Sprite>("girl11/Bags");
        Ears = Resources.LoadAll<Sprite>("girl11/Ears");
        Necks = Resources.LoadAll<Sprite>("girl11/Necks");
        Hats = Resources.LoadAll<Sprite>("girl11/Hats");
        Glasses = Resources.LoadAll<Sprite>("girl11/Glasses");
        Socks = Resources.LoadAll<Sprite>("girl11/Socks");            

        // The next button starts the preview, which hides the styling bar and slides the girl to
        // the centre.
        nextBtn.GetComponent<Button>().onClick.AddListener(PreviewStyle);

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

        // The saved currency is copied into Controller only when the key exists. Otherwise
        // Controller keeps whatever values it already holds.
        if (PlayerPrefs.HasKey("coin"))
        {
            Controller.coin = PlayerPrefs.GetInt("coin");
        }
        if (PlayerPrefs.HasKey("gem"))
        {
            Controller.gem = PlayerPrefs.GetInt("gem");
        }

        // The position of a button in this array becomes the index passed to ShowList. ShowList
        // opens the itemList child at that same index, so both orders must line up.
        menuBtns = menuList.transform.GetChild(0).GetComponentsInChildren<Button>();

        // The index goes through SelectList's parameter, so each lambda captures its own copy. A
        // lambda that captured the for-loop variable directly would see its final value,
        // menuBtns.Length, on every click.
        for (int i = 0; i < menuBtns.Length; i++)
        {
            SelectList(i);
        }

        // Running CheckPoint once at start makes totalp match the toggles that are already on.
        // Where no toggle of a category is on, CheckPoint reads every index in its chain: nine
        // toggles for hair, shirt, pant and shoe, eight for coat, bag and ear, and six for neck,
        // hat and glass.
        CheckPoint();
    }

    void Update()
    {
        // The UnityEngine.Object bool check treats a destroyed Girl as false. activeSelf is false
        // during ShowGirl's hide step, so nothing is swapped or moved then.
        if (Girl && Girl.activeSelf)
        {
            // When a toggle's isOn is true, its sprite is applied. For example, if hairTg[3] is
            // on, Hair shows Hairs[3]. If several are on, the last one in the array wins. If none
            // is on, the renderer keeps its last sprite, which is why the optional handlers clear
            // it themselves.
            for (int i = 0; i < hairTg.Length; i++)
            {
                if (hairTg[i].isOn)
                {
                    // GameObject.Find only returns active objects, so an object named Hair, and
                    // likewise the other part names used below, must be active whenever Girl is.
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
                // Translate defaults to the girl's local space. Multiplying by deltaTime keeps the
                // speed at 3 units per second at any frame rate, so a start at x = -3 takes about
                // one second to reach 0.
                Girl.transform.Translate(Vector3.right * 3f * Time.deltaTime);
                if (Girl.transform.position.x >= 0)
                {
                    moven = false;
                    // The snap removes the overshoot of the last frame's step. It also sets z to
                    // 74 whatever z was before.
                    Girl.transform.position = new Vector3(0, posY, 74f);
                }
            }
            if (moveb)
            {
                Girl.transform.Translate(Vector3.left * 3f * Time.deltaTime);
                // The return trip ends when x is at or left of the saved start. The snap then puts
                // her back exactly at posX.
                if (Girl.transform.position.x <= posX)
                {
                    moveb = false;
                    Girl.transform.position = new Vector3(posX, posY, 74f);
                }
            }
            if (mover)
            {
                Girl.transform.Translate(Vector3.left * 3f * Time.deltaTime);
                // From the centre at x = 0, this leg reaches -1.1 in about 0.37 seconds.
                if (Girl.transform.position.x <= -1.1f)
                {
                    mover = false;
                    Girl.transform.position = new Vector3(-1.1f, posY, 74f);
                }
            }
        }
    }

    public void SelectList(int i)
    {
        // The listener is added on every call, so each button must be passed to SelectList only
        // once, as Start does, or one click would open the list several times.
        menuBtns[i].onClick.AddListener(() => ShowList(i));
    }

    //Show Style Scroll
    private void ShowList(int index)
    {
        //plays bt click sound
        Controller.instance.PlayClick();

        // Whichever menu entry is opened, the toggle listeners of all eleven categories are set up
        // again here.
        backCBtn.SetActive(true);
        // ShowList removes this listener and every toggle listener before adding them again, so
        // after several menu opens one click still runs BackList and the item handler once.
        backCBtn.GetComponent<Button>().onClick.RemoveListener(BackList);
        backCBtn.GetComponent<Button>().onClick.AddListener(BackList);
        menuList.SetActive(false);
        // The index must be less than itemList's child count, and its child must be the panel for
        // the clicked menu button.
        itemList.transform.GetChild(index).gameObject.SetActive(true);
        // This test uses the Unity null check on the list objects, while the loop walks the toggle
        // array that Start already filled.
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
        //plays bt click sound
        Controller.instance.PlayClick();

        // Every item panel is hidden, not only the one that was open, so the menu returns with no
        // panel left showing.
        foreach (Transform child in itemList.transform)
        {
            child.gameObject.SetActive(false);
        }
        menuList.SetActive(true);
        backCBtn.SetActive(false);
    }

    /// <summary>
    /// When toggles share a ToggleGroup, one switch fires onValueChanged on both the old and the
    /// new toggle. The sound and CheckPoint then run twice, and CheckPoint gives the same total
    /// both times because it only reads toggle states.
    /// </summary>
    public void HairOn(bool on)
    {
        //plays change sound
        Controller.instance.PlayChangeSd();

        CheckPoint();
    }

    public void ShirtOn(bool on)
    {
        //plays change sound
        Controller.instance.PlayChangeSd();

        CheckPoint();
    }

    public void PantOn(bool on)
    {
        //plays change sound
        Controller.instance.PlayChangeSd();

        CheckPoint();
    }

    //--Show hide the element--
    public void CoatOn(bool on)
    {
        //plays change sound
        Controller.instance.PlayChangeSd();

        // This is true only after the last coat toggle is switched off, which requires the group
        // to allow no selection. The Coat sprite is then cleared and coatp is set to 10, and it
        // stays 10 because CheckPoint assigns nothing while no coat toggle is on. Removing a
        // 488-point coat therefore lowers the total by 478.
        if (!coatGp.AnyTogglesOn())
        {
            GameObject.Find("Coat").GetComponent<SpriteRenderer>().sprite = null;
            coatp = 10;
        }
        CheckPoint();
    }

    public void ShoeOn(bool on)
    {
        //plays change sound
        Controller.instance.PlayChangeSd();

        CheckPoint();
    }

    public void BagOn(bool on)
    {
        //plays change sound
        Controller.instance.PlayChangeSd();

        // This matches the coat case: with no bag selected, the sprite is cleared and 10 points
        // remain in the total.
        if (!bagGp.AnyTogglesOn())
        {
            GameObject.Find("Bag").GetComponent<SpriteRenderer>().sprite = null;
            bagp = 10;
        }
        CheckPoint();
    }

    public void EarOn(bool on)
    {
        //plays change sound
        Controller.instance.PlayChangeSd();

        // For earrings, clearing sets the points to 0, so removing a 250-point pair lowers the
        // total by 250.
        if (!earGp.AnyTogglesOn())
        {
            GameObject.Find("Ear").GetComponent<SpriteRenderer>().sprite = null;
            earp = 0;
        }
        CheckPoint();
    }

    public void NeckOn(bool on)
    {
        //plays change sound
        Controller.instance.PlayChangeSd();

        // With no necklace selected, the Neck sprite is cleared and the category adds nothing to
        // totalp.
        if (!neckGp.AnyTogglesOn())
        {
            GameObject.Find("Neck").GetComponent<SpriteRenderer>().sprite = null;
            neckp = 0;
        }
        CheckPoint();
    }

    public void HatOn(bool on)
    {
        //plays change sound
        Controller.instance.PlayChangeSd();

        // With no hat selected, the Hat sprite is cleared and hatp is set to 0 before the total is
        // recalculated.
        if (!hatGp.AnyTogglesOn())
        {
            GameObject.Find("Hat").GetComponent<SpriteRenderer>().sprite = null;
            hatp = 0;
        }
        CheckPoint();
    }

    public void GlassOn(bool on)
    {        
        //plays change sound
        Controller.instance.PlayChangeSd();

        // With no glasses selected, the sprite is cleared and glassp becomes 0, so a 860-point
        // pair removed lowers the total by 860.
        if (!glassGp.AnyTogglesOn())
        {
            GameObject.Find("Glass").GetComponent<SpriteRenderer>().sprite = null;
            glassp = 0;
        }
        CheckPoint();
    }

    public void SockOn(bool on)
    {        
        //plays change sound
        Controller.instance.PlayChangeSd();

        // Clearing the last sock empties the Sock sprite and sets sockp to 0 before CheckPoint
        // adds it in.
        if (!sockGp.AnyTogglesOn())
        {
            GameObject.Find("Sock").GetComponent<SpriteRenderer>().sprite = null;
            sockp = 0;
        }
        CheckPoint();
    }

    //-----Points-----
    private void CheckPoint()
    {
        //Hair
        if (hairTg[0].isOn) {hairp = 282;}
        else if (hairTg[1].isOn) {hairp = 274;}
        else if (hairTg[2].isOn) {hairp = 222;}
        else if (hairTg[3].isOn) {hairp = 343;}
        else if (hairTg[4].isOn) {hairp = 361;}
        else if (hairTg[5].isOn) {hairp = 289;}
        else if (hairTg[6].isOn) {hairp = 342;}
        else if (hairTg[7].isOn) {hairp = 332;}
        else if (hairTg[8].isOn) {hairp = 182;}
        //Shirt
        if (shirtTg[0].isOn) { shirtp = 428; }
        else if (shirtTg[1].isOn) { shirtp = 367; }
        else if (shirtTg[2].isOn) { shirtp = 395; }
        else if (shirtTg[3].isOn) { shirtp = 425; }
        else if (shirtTg[4].isOn) { shirtp = 488; }
        else if (shirtTg[5].isOn) { shirtp = 412; }
        else if (shirtTg[6].isOn) { shirtp = 398; }
        else if (shirtTg[7].isOn) { shirtp = 378; }
        else if (shirtTg[8].isOn) { shirtp = 368; }
        //Pant
        if (pantTg[0].isOn) { pantp = 362; }
        else if (pantTg[1].isOn) { pantp = 488; }
        else if (pantTg[2].isOn) { pantp = 547; }
        else if (pantTg[3].isOn) { pantp = 416; }
        else if (pantTg[4].isOn) { pantp = 366; }
        else if (pantTg[5].isOn) { pantp = 520; }
        else if (pantTg[6].isOn) { pantp = 538; }
        else if (pantTg[7].isOn) { pantp = 388; }
        else if (pantTg[8].isOn) { pantp = 558; }
        //Coat        
        if (coatTg[0].isOn) { coatp = 488; }
        else if (coatTg[1].isOn) { coatp = 320; }
        else if (coatTg[2].isOn) { coatp = 344; }
        else if (coatTg[3].isOn) { coatp = 471; }
        else if (coatTg[4].isOn) { coatp = 330; }
        else if (coatTg[5].isOn) { coatp = 460; }
        else if (coatTg[6].isOn) { coatp = 490; }
        else if (coatTg[7].isOn) { coatp = 490; }
        //Shoe
        if (shoeTg[0].isOn) { shoep = 192; }
        else if (shoeTg[1].isOn) { shoep = 218; }
        else if (shoeTg[2].isOn) { shoep = 493; }
        else if (shoeTg[3].isOn) { shoep = 482; }
        else if (shoeTg[4].isOn) { shoep = 387; }
        else if (shoeTg[5].isOn) { shoep = 259; }
        else if (shoeTg[6].isOn) { shoep = 268; }
        else if (shoeTg[7].isOn) { shoep = 462; }
        else if (shoeTg[8].isOn) { shoep = 492; }
        //Bag
        if (bagTg[0].isOn) { bagp = 880; }
        else if (bagTg[1].isOn) { bagp = 789; }
        else if (bagTg[2].isOn) { bagp = 690; }
        else if (bagTg[3].isOn) { bagp = 956; }
        else if (bagTg[4].isOn) { bagp = 888; }
        else if (bagTg[5].isOn) { bagp = 1040; }
        else if (bagTg[6].isOn) { bagp = 984; }
        else if (bagTg[7].isOn) { bagp = 1150; }        
        //Ear
        if (earTg[0].isOn) { earp = 128; }
        else if (earTg[1].isOn) { earp = 250; }
        else if (earTg[2].isOn) { earp = 188; }
        else if (earTg[3].isOn) { earp = 198; }
        else if (earTg[4].isOn) { earp = 108; }
        else if (earTg[5].isOn) { earp = 194; }
        else if (earTg[6].isOn) { earp = 136; }
        else if (earTg[7].isOn) { earp = 236; }
        //Neck
        if (neckTg[0].isOn) { neckp = 315; }
        else if (neckTg[1].isOn) { neckp = 265; }
        else if (neckTg[2].isOn) { neckp = 285; }
        else if (neckTg[3].isOn) { neckp = 415; }
        else if (neckTg[4].isOn) { neckp = 225; }
        else if (neckTg[5].isOn) { neckp = 355; }
        //Hat
        if (hatTg[0].isOn) { hatp = 230; }
        else if (hatTg[1].isOn) { hatp = 330; }
        else if (hatTg[2].isOn) { hatp = 400; }
        else if (hatTg[3].isOn) { hatp = 260; }
        else if (hatTg[4].isOn) { hatp = 290; }
        else if (hatTg[5].isOn) { hatp = 310; }
        //Glass
        if (glassTg[0].isOn) { glassp = 460; }
        else if (glassTg[1].isOn) { glassp = 576; }
        else if (glassTg[2].isOn) { glassp = 660; }
        else if (glassTg[3].isOn) { glassp = 760; }
        else if (glassTg[4].isOn) { glassp = 720; }
        else if (glassTg[5].isOn) { glassp = 860; }

        //Total
        totalp = hairp + shirtp + pantp + coatp + shoep + bagp + earp + neckp + glassp + sockp + hatp;
        // Each else-if chain stops at the first toggle that is on, so only that index decides the
        // category's points. For example, with toggle 0 on for hair, shirt, pant and shoe and all
        // other fields at 0, the total is 282 + 428 + 362 + 192 = 1264. ShowGirl rates that as one
        // star.
        Debug.Log(totalp);
    }

    //----------End Game----------
    public void PreviewStyle()
    {
        //plays bt click sound
        Controller.instance.PlayClick();

        // The styling bar and the navigation buttons are hidden before the girl slides to the
        // centre.
        mainBar.SetActive(false);
        nextBtn.SetActive(false);
        exitBtn.SetActive(false);

        StartCoroutine(ShowPreview());
    }

    IEnumerator ShowPreview()
    {
        // Update carries her right to x = 0 while the coroutine waits one second before showing
        // the two choice buttons.
        moven = true;

        yield return new WaitForSeconds(1);
        restyleBtn.SetActive(true);
        // The buttons are looked up by name after SetActive(true), because GameObject.Find only
        // returns active objects. Removing before adding keeps one listener per
        // button, so ReStyleGirl and ShowTime fire once per click.
        GameObject.Find("restyleBtn").GetComponent<Button>().onClick.RemoveListener(ReStyleGirl);
        GameObject.Find("restyleBtn").GetComponent<Button>().onClick.AddListener(ReStyleGirl);
        showBtn.SetActive(true);
        GameObject.Find("showBtn").GetComponent<Button>().onClick.RemoveListener(ShowTime);
        GameObject.Find("showBtn").GetComponent<Button>().onClick.AddListener(ShowTime);
    }

    //--Back to styling--
    public void ReStyleGirl()
    {
        //plays bt click sound
        Controller.instance.PlayClick();

        // The back-to-styling sequence runs as a coroutine, so the buttons can disappear in steps.
        StartCoroutine(ChangeStyle());
    }

    IEnumerator ChangeStyle()
    {
        // The two buttons hide half a second apart, and then the girl starts her way back.
        yield return new WaitForSeconds(.5f);
        restyleBtn.SetActive(false);
        yield return new WaitForSeconds(.5f);
        showBtn.SetActive(false);

        moveb = true;
        // The styling UI returns after one second, whether or not she has arrived. Going from 0
        // back to a posX of -4 takes about 1.33 seconds, so she is still moving when the bar
        // reappears.
        yield return new WaitForSeconds(1);

        mainBar.SetActive(true);
        nextBtn.SetActive(true);
        exitBtn.SetActive(true);
    }

    //--Game End and Get Rewards--
    public void ShowTime()
    {
        //plays bt click sound
        Controller.instance.PlayClick();

        // ShowGirl runs the reveal, the scoring and the reward in one timed coroutine.
        StartCoroutine(ShowGirl());
    }

    IEnumerator ShowGirl()
    {
        yield return new WaitForSeconds(0.5f);
        showBtn.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        restyleBtn.SetActive(false);

        yield return new WaitForSeconds(2);
        // Hiding Girl also stops Update's sprite swaps and movement until she is turned on again
        // two seconds later.
        Girl.SetActive(false);
        yield return new WaitForSeconds(1);

        // The bedroom is switched off while she is hidden, so she reappears with the bedroom gone.
        bedroom.SetActive(false);
        yield return new WaitForSeconds(1);

        Girl.SetActive(true);
        yield return new WaitForSeconds(3);
        // mover slides her from the centre to x = -1.1, two seconds before the result board opens.
        mover = true;

        yield return new WaitForSeconds(2);

        //plays game end sound
        Controller.instance.PlayBoardSd();

        resultBd.SetActive(true);
        // The score shown is the totalp from the most recent CheckPoint run.
        scoreText.text = "STYLE SCORE : " + totalp.ToString();

        // Tiers compare the new score with the best saved score of the claims. With a saved key the
        // 1-star coin drops from 3000 to 1000. For 4 and 5 stars, a saved score above 2500 pays
        // coins (4000 or 5000) instead of gems. Example: saved 2600 and now 3100 gives 5 stars and
        // 5000 coins. Saved 2400 and now 3100 gives 2 gems.
        if (SceneManager.GetActiveScene().name == "Event11")
        {
            // The key exists only after a reward has been claimed in this event before, because
            // ClaimRewards writes it.
            if (PlayerPrefs.HasKey("event11P"))
            {
                int bestScore = PlayerPrefs.GetInt("event11P");

                // Only totalp picks the star tier. For example, 1264 gives one star, paying 1000
                // coins when a best score is saved and 3000 when it is not.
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
                    // In tiers 4 and 5, the saved best decides between coins and gems.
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
        else if (SceneManager.GetActiveScene().name == "Event26")
        {
            // Event26 uses the same scheme with every score limit 1000 higher. For example, totalp
            // 3600 with a saved best of 3400 gives four stars and 1 gem, while a saved best of
            // 3600 gives 4000 coins instead.
            if (PlayerPrefs.HasKey("event26P"))
            {
                int bestScore = PlayerPrefs.GetInt("event26P");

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
            else
            {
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
        
        // In any scene other than Event11 or Event26, no stars or rewards are set above, but the
        // claim button is still wired. Find needs claimBtn to be active at this point.
        GameObject.Find("claimBtn").GetComponent<Button>().onClick.AddListener(ClaimRewards);
    }

    public void ClaimRewards()
    {
        //plays bt click sound
        Controller.instance.PlayClick();

        // ShowGirl has already added the reward to Controller's totals, so claiming writes those
        // totals to PlayerPrefs.
        PlayerPrefs.SetInt("gem", Controller.gem);
        PlayerPrefs.SetInt("coin", Controller.coin);

        if (SceneManager.GetActiveScene().name == "Event11")
        {
            // GetInt returns 0 for a missing key, so the first claim stores totalp. Mathf.Max
            // keeps the higher score, so a saved 2600 stays 2600 after a 2400 round.
            PlayerPrefs.SetInt("event11P", Mathf.Max(totalp, PlayerPrefs.GetInt("event11P")));
        }
        if (SceneManager.GetActiveScene().name == "Event26")
        {
            PlayerPrefs.SetInt("event26P", Mathf.Max(totalp, PlayerPrefs.GetInt("event26P")));
        }

        // The currency, the best score and the unlock list below are written out before the scene
        // changes.
        PlayerPrefs.Save();

        // The unlock and exit run as a coroutine, so the board can close and the girl can leave
        // before the next scene loads.
        StartCoroutine(BackEventState());
    }

    IEnumerator BackEventState()
    {
        // Scans scene names "Event1" to "Event29" and appends the next event number to the saved
        // unlock list unless it is already there, so replaying an event adds no duplicate.
        for (int i = 1; i < 30; i++)
        {
            string eventName = "Event" + i.ToString();
            // Only a scene named Event1 to Event29 unlocks anything, and scenes with any other
            // name skip the list.
            if (SceneManager.GetActiveScene().name == eventName)
            {
                if (PlayerPrefs.HasKey("eventLists"))
                {
                    Controller.eventLists = PlayerPrefsX.GetIntArray("eventLists");
                    lvLists = Controller.eventLists.ToList();
                    // The saved list is loaded and extended by the next event's number, so
                    // finishing Event11 adds 12.
                    if (!lvLists.Contains(i + 1)) lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
                else
                {
                    // With no saved list, 1 and the next number are appended. Starting from an
                    // empty list, Event11 produces [1, 12].
                    lvLists.Add(1);
                    lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
            }
        }
        
        yield return new WaitForSeconds(.5f);
        // The result board closes half a second after the claim.
        resultBd.SetActive(false);

        yield return new WaitForSeconds(1);
        // moven slides her right from -1.1 to the centre, and she stops at x = 0 about 0.37
        // seconds later.
        moven = true;

        yield return new WaitForSeconds(3);
        // An interstitial ad is requested before STList loads, three seconds after she starts
        // moving.
        Controller.instance.ShowInterAds();

        SceneManager.LoadScene("STList");
    }
}
