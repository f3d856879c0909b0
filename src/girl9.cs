/*
 * Runs one dress-up round: it picks a random bedroom and street backdrop, lets item toggles choose
 * clothing sprites for a character, scores the outfit, and pays coins or gems when the round ends.
 * Start loads sprites and toggles and wires the menu. Every frame, Update copies each category's
 * selected toggle to the matching sprite renderer and drives three slide movements through the
 * moven, moveb and mover flags. Toggle handlers re-run CheckPoint, which keeps a score for each
 * category and their sum in totalp. The next, show and claim buttons then chain coroutines that
 * preview the outfit, reveal the result board, save the reward and best score, unlock the
 * following event and load the list scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.SceneManagement;
using TMPro;

public class girl9 : MonoBehaviour
{

    /// <summary>
    /// Root of the dressed character. Update only syncs sprites and moves it while this object is
    /// active, and Start records its position as the target for the slide back.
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
    /// menuList's first child holds the category buttons, and itemList's children are the item
    /// panels. Button i opens itemList child i, so both must be in the same order.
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
    /// Result board shown at the end of ShowGirl. The claim button is looked up by name only after
    /// this board has been activated.
    /// </summary>
    public GameObject resultBd;
    public GameObject gemReward;
    public GameObject coinReward;

    /// <summary>
    /// One toggle per item in each category, in hierarchy order. Toggle i selects sprite i of the
    /// matching array below in Update, and it picks the i-th score branch in CheckPoint.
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
    /// These groups are used only to test whether a category has no toggle on. These seven
    /// categories are the ones whose handlers can clear the slot and reset its score.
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
    /// Movement flags read by Update: moven slides the character right to x = 0, moveb slides it
    /// left back to its start x, and mover slides it left to x = -1.1. Each flag clears itself on
    /// arrival.
    /// </summary>
    private bool moven, moveb, mover;
    public TextMeshProUGUI scoreText, starText, gemText, coinText;

    /// <summary>
    /// Backdrop and item sprites, indexed in step with the toggle arrays above.
    /// </summary>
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
    /// Points for each category are chosen in CheckPoint, and their sum goes in totalp. Each field
    /// starts at 0 and keeps its last value until CheckPoint or a clearing handler changes it.
    /// </summary>
    int hairp, shirtp, pantp, coatp, shoep, earp, bagp, neckp, hatp, sockp, glassp, totalp;
    /// <summary>
    /// Start position of the character. It is the target of the moveb slide back, and its y is used
    /// by every snap.
    /// </summary>
    private float posX, posY;

    /// <summary>
    /// Unlocked event numbers, rebuilt in BackEventState before they are saved.
    /// </summary>
    public List<int> lvLists;

    void Start()
    {
        // One backdrop of each kind is drawn once per scene load. The int overload of Random.Range
        // excludes its upper bound, so the index is valid when the folder holds at least one
        // sprite; an empty folder leaves no valid index.
        bedRooms = Resources.LoadAll<Sprite>("bedroom");
        streets = Resources.LoadAll<Sprite>("streets");
        int bedroomIndex = Random.Range(0, bedRooms.Length);
        int streetIndex = Random.Range(0, streets.Length);
        bedroom.GetComponent<SpriteRenderer>().sprite = bedRooms[bedroomIndex];
        street.GetComponent<SpriteRenderer>().sprite = streets[streetIndex];

        // Captured before anything moves the character, so moveb has a fixed point to return to.
        posX = Girl.transform.position.x;
        posY = Girl.transform.position.y;

        // Each category loads its own sprites from Resources. Their order must line up with the
        // toggle order, or Update shows a different item from the one picked.
        Hairs = Resources.LoadAll<Sprite>("girl9/Hairs");
        Shirts = Resources.LoadAll<Sprite>("girl9/Shirts");
        Pants = Resources.LoadAll<Sprite>("girl9/Pants");
        Coats = Resources.LoadAll<Sprite>("girl9/Coats");
        Shoes = Resources.LoadAll<Sprite>("girl9/Shoes");
        Bags = Resources.LoadAll<Sprite>("girl9/Bags");
        Ears = Resources.LoadAll<Sprite>("girl9/Ears");
        Necks = Resources.LoadAll<Sprite>("girl9/Necks");
        Hats = Resources.LoadAll<Sprite>("girl9/Hats");
        Glasses = Resources.LoadAll<Sprite>("girl9/Glasses");
        Socks = Resources.LoadAll<Sprite>("girl9/Socks");

        // Added once here. The preview and claim buttons are wired later, when they appear.
        nextBtn.GetComponent<Button>().onClick.AddListener(PreviewStyle);

        // Toggles come from the first child of each list. GetComponentsInChildren is called
        // without includeInactive, so only toggles active in the hierarchy at this point are
        // collected.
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

        // A saved balance replaces Controller's value only when its key exists; otherwise whatever
        // Controller already holds is kept.
        if (PlayerPrefs.HasKey("coin"))
        {
            Controller.coin = PlayerPrefs.GetInt("coin");
        }
        if (PlayerPrefs.HasKey("gem"))
        {
            Controller.gem = PlayerPrefs.GetInt("gem");
        }

        // Each button is wired through SelectList so its click handler captures its own index.
        menuBtns = menuList.transform.GetChild(0).GetComponentsInChildren<Button>();
        for (int i = 0; i < menuBtns.Length; i++)
        {
            SelectList(i);
        }

        // Scores the toggles that are already on at startup, so totalp is set even if the player
        // changes nothing.
        CheckPoint();
    }


    void Update()
    {

        // Unity's object test treats an unassigned or destroyed Girl as false. While ShowGirl
        // keeps the character hidden, neither sprite sync nor movement runs.
        if (Girl && Girl.activeSelf)
        {
            // For each category, the sprite at the index of an on toggle is copied to a renderer
            // that is found by name every frame. If several toggles are on, the highest index
            // wins. If none is on, the renderer keeps its sprite, which is why the clearing
            // handlers null it themselves. Toggle i needs a sprite at index i. GameObject.Find
            // only returns active objects with these exact names, including "Pan" for pants.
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
                // Movement runs at 3 units per second regardless of frame rate. For example, from
                // a start x of -3 the slide takes about one second, the same as the wait in
                // ShowPreview before its buttons appear.
                Girl.transform.Translate(Vector3.right * 3f * Time.deltaTime);
                if (Girl.transform.position.x >= 0f)
                {
                    moven = false;
                    // Snapping removes the overshoot of the last frame and fixes z at 74 in every
                    // resting position.
                    Girl.transform.position = new Vector3(0f, posY, 74f);
                }
            }

            if (moveb)
            {
                // Used by ChangeStyle to bring the character back to the x recorded in Start.
                Girl.transform.Translate(Vector3.left * 3f * Time.deltaTime);
                if (Girl.transform.position.x <= posX)
                {
                    moveb = false;
                    Girl.transform.position = new Vector3(posX, posY, 74f);
                }
            }

            if (mover)
            {
                // Used by ShowGirl after moven has left the character at x = 0. Covering 1.1 units
                // at 3 units per second takes about 0.37 seconds, well inside the 2-second wait
                // before the board.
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
    /// Because i is a parameter, each lambda captures its own copy. A lambda written directly
    /// inside the loop in Start would share the loop variable and see its final value. Each call
    /// adds one more listener to that button.
    /// </summary>
    public void SelectList(int i)
    {
        menuBtns[i].onClick.AddListener(() =>
        {
            ShowList(i);
        });

    }

    /// <summary>
    /// Listeners are removed and added again on every open, so the back button and every item
    /// toggle keep one handler each time a list is shown.
    /// </summary>
    void ShowList(int index)
    {
        Controller.instance.PlayClick();
        backCBtn.SetActive(true);
        backCBtn.GetComponent<Button>().onClick.RemoveListener(BackList);
        backCBtn.GetComponent<Button>().onClick.AddListener(BackList);
        menuList.SetActive(false);
        // Only the chosen panel is activated, and BackList later deactivates all of them. The
        // listeners below are refreshed for every category, not only the panel being shown.
        itemList.transform.GetChild(index).gameObject.SetActive(true);

        if (hairList)
        {
            foreach (var hair in hairTg)
            {
                hair.onValueChanged.RemoveListener(HairOn);
                hair.onValueChanged.AddListener(HairOn);
            }
        }

        if (shirtList)
        {
            foreach (var shirt in shirtTg)
            {
                shirt.onValueChanged.RemoveListener(ShirtOn);
                shirt.onValueChanged.AddListener(ShirtOn);
            }
        }

        if (pantList)
        {
            foreach (var pant in pantTg)
            {
                pant.onValueChanged.RemoveListener(PantOn);
                pant.onValueChanged.AddListener(PantOn);
            }
        }

        if (coatList)
        {
            foreach (var coat in coatTg)
            {
                coat.onValueChanged.RemoveListener(CoatOn);
                coat.onValueChanged.AddListener(CoatOn);
            }
        }

        if (shoeList)
        {
            foreach (var shoe in shoeTg)
            {
                shoe.onValueChanged.RemoveListener(ShoeOn);
                shoe.onValueChanged.AddListener(ShoeOn);
            }
        }

        if (earList)
        {
            foreach (var ear in earTg)
            {
                ear.onValueChanged.RemoveListener(EarOn);
                ear.onValueChanged.AddListener(EarOn);
            }
        }

        if (bagList)
        {
            foreach (var bag in bagTg)
            {
                bag.onValueChanged.RemoveListener(BagOn);
                bag.onValueChanged.AddListener(BagOn);
            }
        }

        if (neckList)
        {
            foreach (var neck in neckTg)
            {
                neck.onValueChanged.RemoveListener(NeckOn);
                neck.onValueChanged.AddListener(NeckOn);
            }
        }

        if (hatList)
        {
            foreach (var hat in hatTg)
            {
                hat.onValueChanged.RemoveListener(HatOn);
                hat.onValueChanged.AddListener(HatOn);
            }
        }

        if (glassList)
        {
            foreach (var glass in glassTg)
            {
                glass.onValueChanged.RemoveListener(GlassOn);
                glass.onValueChanged.AddListener(GlassOn);
            }
        }

        if (sockList)
        {
            foreach (var sock in sockTg)
            {
                sock.onValueChanged.RemoveListener(SockOn);
                sock.onValueChanged.AddListener(SockOn);
            }
        }
    }

    public void BackList()
    {
        Controller.instance.PlayClick();
        // Every item panel is hidden, whichever one was open, before the menu returns.
        foreach (Transform child in itemList.transform)
        {
            child.gameObject.SetActive(false);
        }

        menuList.SetActive(true);
        backCBtn.SetActive(false);
    }

    /// <summary>
    /// Runs on every value change, including a toggle turning off, so the score is recomputed after
    /// each change event. The bool argument is not read.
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
        // When the group has nothing on, the coat sprite is hidden and its score is set to 10
        // rather than 0. CheckPoint keeps that value because no branch of its coat chain matches.
        // Without this reset, the last coat's points would stay in the total.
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
        // As with the coat: an empty bag slot is hidden and counts 10 points.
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
            // An empty earring slot scores 0. The sprite is nulled here because Update never
            // clears a renderer.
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
            // Same clearing as the earring slot, with 0 points.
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
            // Same clearing as the earring slot, with 0 points.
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
            // Same clearing as the earring slot, with 0 points.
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
            // Same clearing as the earring slot, with 0 points.
            GameObject.Find("Sock").GetComponent<SpriteRenderer>().sprite = null;
            sockp = 0;
        }
        CheckPoint();
    }

    /// <summary>
    /// Each chain reads toggles in order and takes the first one that is on, so an earlier item
    /// wins if several are on. When none is on, the category keeps its previous score. A later
    /// index is read only when every earlier toggle is off, so a list needs as many toggles as its
    /// chain has branches whenever all of them are off: nine for hair, shirt, pants and shoes,
    /// eight for bag and ears, seven for coat and neck, six for hat and socks.
    /// </summary>
    void CheckPoint()
    {
        if (hairTg[0].isOn)
        {
            hairp = 222;
        }
        else if (hairTg[1].isOn)
        {
            hairp = 294;
        }
        else if (hairTg[2].isOn)
        {
            hairp = 342;
        }
        else if (hairTg[3].isOn)
        {
            hairp = 398;
        }
        else if (hairTg[4].isOn)
        {
            hairp = 311;
        }
        else if (hairTg[5].isOn)
        {
            hairp = 419;
        }
        else if (hairTg[6].isOn)
        {
            hairp = 302;
        }
        else if (hairTg[7].isOn)
        {
            hairp = 282;
        }
        else if (hairTg[8].isOn)
        {
            hairp = 182;
        }

        if (shirtTg[0].isOn)
        {
            shirtp = 308;
        }
        else if (shirtTg[1].isOn)
        {
            shirtp = 327;
        }
        else if (shirtTg[2].isOn)
        {
            shirtp = 365;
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
            shirtp = 312;
        }
        else if (shirtTg[6].isOn)
        {
            shirtp = 368;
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
            pantp = 362;
        }
        else if (pantTg[1].isOn)
        {
            pantp = 418;
        }
        else if (pantTg[2].isOn)
        {
            pantp = 447;
        }
        else if (pantTg[3].isOn)
        {
            pantp = 386;
        }
        else if (pantTg[4].isOn)
        {
            pantp = 466;
        }
        else if (pantTg[5].isOn)
        {
            pantp = 430;
        }
        else if (pantTg[6].isOn)
        {
            pantp = 428;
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
            coatp = 288;
        }
        else if (coatTg[1].isOn)
        {
            coatp = 330;
        }
        else if (coatTg[2].isOn)
        {
            coatp = 344;
        }
        else if (coatTg[3].isOn)
        {
            coatp = 351;
        }
        else if (coatTg[4].isOn)
        {
            coatp = 460;
        }
        else if (coatTg[5].isOn)
        {
            coatp = 410;
        }
        else if (coatTg[6].isOn)
        {
            coatp = 396;
        }

        if (shoeTg[0].isOn)
        {
            shoep = 362;
        }
        else if (shoeTg[1].isOn)
        {
            shoep = 288;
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
            shoep = 347;
        }
        else if (shoeTg[5].isOn)
        {
            shoep = 329;
        }
        else if (shoeTg[6].isOn)
        {
            shoep = 272;
        }
        else if (shoeTg[7].isOn)
        {
            shoep = 292;
        }
        else if (shoeTg[8].isOn)
        {
            shoep = 162;
        }

        if (bagTg[0].isOn)
        {
            bagp = 680;
        }
        else if (bagTg[1].isOn)
        {
            bagp = 989;
        }
        else if (bagTg[2].isOn)
        {
            bagp = 930;
        }
        else if (bagTg[3].isOn)
        {
            bagp = 1156;
        }
        else if (bagTg[4].isOn)
        {
            bagp = 1288;
        }
        else if (bagTg[5].isOn)
        {
            bagp = 1040;
        }
        else if (bagTg[6].isOn)
        {
            bagp = 890;
        }
        else if (bagTg[7].isOn)
        {
            bagp = 770;
        }

        if (earTg[0].isOn)
        {
            earp = 228;
        }
        else if (earTg[1].isOn)
        {
            earp = 230;
        }
        else if (earTg[2].isOn)
        {
            earp = 138;
        }
        else if (earTg[3].isOn)
        {
            earp = 248;
        }
        else if (earTg[4].isOn)
        {
            earp = 158;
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
            neckp = 325;
        }
        else if (neckTg[3].isOn)
        {
            neckp = 335;
        }
        else if (neckTg[4].isOn)
        {
            neckp = 345;
        }
        else if (neckTg[5].isOn)
        {
            neckp = 295;
        }
        else if (neckTg[6].isOn)
        {
            neckp = 340;
        }

        if (hatTg[0].isOn)
        {
            hatp = 310;
        }
        else if (hatTg[1].isOn)
        {
            hatp = 230;
        }
        else if (hatTg[2].isOn)
        {
            hatp = 320;
        }
        else if (hatTg[3].isOn)
        {
            hatp = 260;
        }
        else if (hatTg[4].isOn)
        {
            hatp = 360;
        }
        else if (hatTg[5].isOn)
        {
            hatp = 270;
        }

        if (sockTg[0].isOn)
        {
            sockp = 218;
        }
        else if (sockTg[1].isOn)
        {
            sockp = 348;
        }
        else if (sockTg[2].isOn)
        {
            sockp = 306;
        }
        else if (sockTg[3].isOn)
        {
            sockp = 369;
        }
        else if (sockTg[4].isOn)
        {
            sockp = 219;
        }
        else if (sockTg[5].isOn)
        {
            sockp = 340;
        }


        // The total is rebuilt from the stored values on every call, so it reflects the latest
        // handler resets. For example, with the first toggle on in every category it is 222 + 308
        // + 362 + 288 + 362 + 680 + 228 + 315 + 310 + 218 = 3293.
        totalp = hairp + shirtp + pantp + coatp + shoep + bagp + earp + neckp + glassp + sockp + hatp;
        // Logs the new total to the Unity console each time it is recomputed.
        Debug.Log(totalp);
    }

    public void PreviewStyle()
    {
        Controller.instance.PlayClick();
        // Hides the bar and the next and exit buttons; ChangeStyle is the path that shows them
        // again.
        mainBar.SetActive(false);
        nextBtn.SetActive(false);
        exitBtn.SetActive(false);
        StartCoroutine(ShowPreview());
    }

    /// <summary>
    /// Buttons are looked up by name after activation because GameObject.Find skips inactive
    /// objects; removing before adding keeps one listener on each.
    /// </summary>
    IEnumerator ShowPreview()
    {
        // Starts the slide to x = 0. The buttons appear after one second whether or not the slide
        // has finished.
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
        // Returns to editing by running ChangeStyle, which undoes PreviewStyle in reverse order.
        Controller.instance.PlayClick();
        StartCoroutine(ChangeStyle());
    }

    IEnumerator ChangeStyle()
    {
        yield return new WaitForSeconds(0.5f);
        restyleBtn.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        showBtn.SetActive(false);
        // The character slides back to its start x, and the three controls return one second
        // later.
        moveb = true;
        yield return new WaitForSeconds(1f);
        mainBar.SetActive(true);
        nextBtn.SetActive(true);
        exitBtn.SetActive(true);
    }

    public void ShowTime()
    {
        // Confirms the outfit and starts the reveal sequence in ShowGirl.
        Controller.instance.PlayClick();
        StartCoroutine(ShowGirl());
    }

    IEnumerator ShowGirl()
    {
        // Timed sequence of ten seconds in all before the board appears: both buttons are hidden
        // half a second apart, the character is hidden, then the bedroom, the character is shown
        // again, and mover slides it left. The score and reward use totalp as it stands when the
        // board appears.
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
        // The score is shown in every scene, but stars and rewards are set only in Event9 and
        // Event24, so other scenes leave those texts unchanged.
        scoreText.text = "STYLE SCORE : " + totalp;

        // Event9 stars: up to 1500 is 1, up to 2000 is 2, up to 2500 is 3, up to 3000 is 4, and
        // above 3000 is 5. A saved best score marks a replay: then 1 star pays 1000 coins instead
        // of 3000, and 4 or 5 stars pay gems only while the saved best is at most 2500, and 4000
        // or 5000 coins after that. Example: a first play at 3293 gives 5 stars and 2 gems; once
        // 3293 is saved, a replay at 2800 gives 4 stars and 4000 coins.
        if (SceneManager.GetActiveScene().name == "Event9")
        {
            if (PlayerPrefs.HasKey("event9P"))
            {
                int bestScore = PlayerPrefs.GetInt("event9P");
                if (totalp <= 1500)
                {
                    starText.text = 1.ToString();
                    coinReward.SetActive(true);
                    coinText.text = 1000.ToString();
                    // Balances change only in memory here; ClaimRewards writes them to
                    // PlayerPrefs.
                    Controller.coin += 1000;
                }
                else if (totalp > 1500 && totalp <= 2000)
                {
                    starText.text = 2.ToString();
                    coinReward.SetActive(true);
                    coinText.text = 6000.ToString();
                    Controller.coin += 6000;
                }
                else if (totalp > 2000 && totalp <= 2500)
                {
                    starText.text = 3.ToString();
                    coinReward.SetActive(true);
                    coinText.text = 10000.ToString();
                    Controller.coin += 10000;
                }
                else if (totalp > 2500 && totalp <= 3000)
                {
                    starText.text = 4.ToString();
                    if (bestScore > 2500)
                    {
                        coinReward.SetActive(true);
                        coinText.text = 4000.ToString();
                        Controller.coin += 4000;
                    }
                    else
                    {
                        gemReward.SetActive(true);
                        gemText.text = 1.ToString();
                        Controller.gem += 1;
                    }
                }
                else if (totalp > 3000)
                {
                    starText.text = 5.ToString();
                    if (bestScore > 2500)
                    {
                        coinReward.SetActive(true);
                        coinText.text = 5000.ToString();
                        Controller.coin += 5000;
                    }
                    else
                    {
                        gemReward.SetActive(true);
                        gemText.text = 2.ToString();
                        Controller.gem += 2;
                    }
                }
            }
            else
            {
                // No saved score means a first play, so 4 and 5 stars always pay gems here.
                if (totalp <= 1500)
                {
                    starText.text = 1.ToString();
                    coinReward.SetActive(true);
                    coinText.text = 3000.ToString();
                    Controller.coin += 3000;
                }
                else if (totalp > 1500 && totalp <= 2000)
                {
                    starText.text = 2.ToString();
                    coinReward.SetActive(true);
                    coinText.text = 6000.ToString();
                    Controller.coin += 6000;
                }
                else if (totalp > 2000 && totalp <= 2500)
                {
                    starText.text = 3.ToString();
                    coinReward.SetActive(true);
                    coinText.text = 10000.ToString();
                    Controller.coin += 10000;
                }
                else if (totalp > 2500 && totalp <= 3000)
                {
                    starText.text = 4.ToString();
                    gemReward.SetActive(true);
                    gemText.text = 1.ToString();
                    Controller.gem += 1;
                }
                else if (totalp > 3000)
                {
                    starText.text = 5.ToString();
                    gemReward.SetActive(true);
                    gemText.text = 2.ToString();
                    Controller.gem += 2;
                }
            }
        }
        else if (SceneManager.GetActiveScene().name == "Event24")
        {
            // A replay is detected by the event24P key, which ClaimRewards writes.
            if (PlayerPrefs.HasKey("event24P"))
            {
                int bestScore = PlayerPrefs.GetInt("event24P");
                if (totalp <= 2500)
                {
                    starText.text = 1.ToString();
                    coinReward.SetActive(true);
                    coinText.text = 1000.ToString();
                    Controller.coin += 1000;
                }
                else if (totalp > 2500 && totalp <= 3000)
                {
                    starText.text = 2.ToString();
                    coinReward.SetActive(true);
                    coinText.text = 6000.ToString();
                    Controller.coin += 6000;
                }
                else if (totalp > 3000 && totalp <= 3500)
                {
                    starText.text = 3.ToString();
                    coinReward.SetActive(true);
                    coinText.text = 10000.ToString();
                    Controller.coin += 10000;
                }
                else if (totalp > 3500 && totalp <= 4000)
                {
                    starText.text = 4.ToString();
                    // Event24 uses thresholds 1000 higher per star than Event9, and its gem cut-off
                    // is 3500, not 2500.
                    if (bestScore > 3500)
                    {
                        coinReward.SetActive(true);
                        coinText.text = 4000.ToString();
                        Controller.coin += 4000;
                    }
                    else
                    {
                        gemReward.SetActive(true);
                        gemText.text = 1.ToString();
                        Controller.gem += 1;
                    }
                }
                else if (totalp > 4000)
                {
                    starText.text = 5.ToString();
                    if (bestScore > 3500)
                    {
                        coinReward.SetActive(true);
                        coinText.text = 5000.ToString();
                        Controller.coin += 5000;
                    }
                    else
                    {
                        gemReward.SetActive(true);
                        gemText.text = 2.ToString();
                        Controller.gem += 2;
                    }
                }
            }
            else
            {
                // First play of Event24: the coin amounts match Event9's first play, and the star
                // bands start at 2500.
                if (totalp <= 2500)
                {
                    starText.text = 1.ToString();
                    coinReward.SetActive(true);
                    coinText.text = 3000.ToString();
                    Controller.coin += 3000;
                }
                else if (totalp > 2500 && totalp <= 3000)
                {
                    starText.text = 2.ToString();
                    coinReward.SetActive(true);
                    coinText.text = 6000.ToString();
                    Controller.coin += 6000;
                }
                else if (totalp > 3000 && totalp <= 3500)
                {
                    starText.text = 3.ToString();
                    coinReward.SetActive(true);
                    coinText.text = 10000.ToString();
                    Controller.coin += 10000;
                }
                else if (totalp > 3500 && totalp <= 4000)
                {
                    starText.text = 4.ToString();
                    gemReward.SetActive(true);
                    gemText.text = 1.ToString();
                    Controller.gem += 1;
                }
                else if (totalp > 4000)
                {
                    starText.text = 5.ToString();
                    gemReward.SetActive(true);
                    gemText.text = 2.ToString();
                    Controller.gem += 2;
                }
            }
        }

        // Looked up by name now that the board is active. A listener is added each time the
        // coroutine reaches this point.
        GameObject.Find("claimBtn").GetComponent<Button>().onClick.AddListener(ClaimRewards);

    }

    public void ClaimRewards()
    {
        Controller.instance.PlayClick();
        // Saves the balances that ShowGirl changed in memory.
        PlayerPrefs.SetInt("gem", Controller.gem);
        PlayerPrefs.SetInt("coin", Controller.coin);
        if (SceneManager.GetActiveScene().name == "Event9")
        {
            // The higher of the two is stored, so a lower score can't replace a higher earlier one
            // and turn gem rewards back on next time.
            PlayerPrefs.SetInt("event9P", Mathf.Max(totalp, PlayerPrefs.GetInt("event9P")));
        }
        if (SceneManager.GetActiveScene().name == "Event24")
        {
            // On the first claim GetInt falls back to 0, so totalp itself is stored.
            PlayerPrefs.SetInt("event24P", Mathf.Max(totalp, PlayerPrefs.GetInt("event24P")));
        }
        // Writes the keys to disk at once, without waiting for the application to quit.
        PlayerPrefs.Save();

        // Saving is finished before BackEventState unlocks the next event and leaves the scene.
        StartCoroutine(BackEventState());
    }

    IEnumerator BackEventState()
    {

        // Scenes "Event1" to "Event29" are checked; finishing event i unlocks i + 1.
        for (int i = 1; i < 30; i++)
        {
            string eventName = "Event" + i.ToString();
            if (SceneManager.GetActiveScene().name == eventName)
            {
                if (PlayerPrefs.HasKey("eventLists"))
                {
                    // With a saved list, the stored array is loaded into Controller and lvLists
                    // and written back with i + 1 included.
                    Controller.eventLists = PlayerPrefsX.GetIntArray("eventLists");
                    lvLists = Controller.eventLists.ToList();
                    // Appended only when missing, so replaying an event doesn't add its successor
                    // to the list again.
                    if (!lvLists.Contains(i + 1)) lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
                else
                {
                    // Without a saved list, 1 and i + 1 are appended to whatever lvLists already
                    // holds; starting from an empty lvLists, finishing Event9 saves [1, 10].
                    lvLists.Add(1);
                    lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
            }
        }

        // The board closes, and moven slides the character from -1.1 back to x = 0, which takes
        // about 0.37 seconds. Three seconds later the interstitial ad is requested and the STList
        // scene is loaded.
        yield return new WaitForSeconds(0.5f);
        resultBd.SetActive(false);
        yield return new WaitForSeconds(1f);
        moven = true;
        yield return new WaitForSeconds(3f);
        Controller.instance.ShowInterAds();
        SceneManager.LoadScene("STList");
    }
}
