/*
 * Runs a dress-up round for one character: the player picks clothing and accessories with toggles,
 * the character slides into view, and a style score earns stars and coins or gems that are saved
 * when claimed. Start loads the sprite sets from Resources, collects the toggles under each
 * category list and wires the menu buttons. While the character is active, Update copies the
 * sprite of whichever toggle is on onto the matching named renderer each frame, and moves the
 * character while one of three slide flags is set. Each toggle change recomputes per-category
 * points in CheckPoint and keeps their sum in totalp. Next runs PreviewStyle, after which Restyle
 * returns to editing and Show runs a timed sequence ending in the result board; ClaimRewards then
 * saves currency, best score and unlocked events and loads the list scene.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// Reward logic reads the active scene name, so the same component serves Event6 and Event21; in
/// any other scene ShowGirl sets only the score text before wiring the claim button.
/// </summary>
public class girl6 : MonoBehaviour
{
    /// <summary>
    /// Girl is the character root moved by Update; street and bedroom are backgrounds whose sprites
    /// are picked at random in Start.
    /// </summary>
    public GameObject Girl, street, bedroom;
    /// <summary>
    /// restyleBtn and showBtn are activated and bound in ShowPreview; mainBar, nextBtn and exitBtn
    /// are hidden for the preview and shown again by ChangeStyle.
    /// </summary>
    public GameObject mainBar, exitBtn, nextBtn, restyleBtn, showBtn,backCBtn;
    /// <summary>
    /// menuList's first child holds the category buttons and itemList's children are the category
    /// panels; ShowList opens panel i for button i, so both must be in the same order.
    /// </summary>
    public GameObject menuList, itemList; 
    /// <summary>
    /// Each list's first child holds one category's Toggles; toggle order must match the order
    /// Resources.LoadAll returns that category's sprites, because Update uses the toggle index as
    /// the sprite index.
    /// </summary>
    public GameObject hairList, shirtList,pantList,coatList,shoeList,bagList,earList,neckList,hatList,glassList,sockList;
    /// <summary>
    /// resultBd is the score board; ShowGirl activates gemReward or coinReward depending on the
    /// reward it pays.
    /// </summary>
    public GameObject resultBd,gemReward,coinReward;

    /// <summary>
    /// Filled in Start; CheckPoint reads fixed indices from them, so each array needs as many
    /// entries as its chain checks before it reaches a toggle that is on.
    /// </summary>
    Toggle[] hairTg,shirtTg,pantTg,
        coatTg,shoeTg,bagTg,earTg,neckTg,
        hatTg,glassTg,sockTg;
    /// <summary>
    /// Groups for the optional categories; their handlers call AnyTogglesOn to notice when the
    /// player has cleared a category.
    /// </summary>
    public ToggleGroup  coatGp,bagGp,earGp,neckGp,hatGp,glassGp,sockGp;
    /// <summary>
    /// Filled in Start from menuList's first child; SelectList gives button i a listener that opens
    /// itemList child i.
    /// </summary>
    [HideInInspector]
    private Button[] menuBtns;
    /// <summary>
    /// Slide flags read by Update: moven slides right to x = 0, moveb slides back to the start x,
    /// and mover slides left to x = -1.1; each clears itself when its target is reached.
    /// </summary>
    bool moven,moveb,mover;
    public TextMeshProUGUI scoreText, starText, gemText, coinText;
    /// <summary>
    /// Sprite arrays loaded in Start, one per background or clothing category, indexed like their
    /// toggle arrays.
    /// </summary>
    Sprite[]    bedRooms,streets,
        Hairs,Shirts,Pants,Coats,Shoes,Bags,Ears,
        Necks,Hats,Glasses,Socks;
    /// <summary>
    /// Per-category points set by CheckPoint and the clear handlers; totalp is their sum and
    /// decides the stars. sockp is only ever assigned 0 in this class, so socks add nothing to the
    /// total.
    /// </summary>
    int hairp, shirtp,pantp,coatp,shoep, earp, bagp, neckp, hatp, sockp,glassp, totalp;
    /// <summary>
    /// Start position of Girl, kept so moveb can return to it and every snap keeps the same y.
    /// </summary>
    float posX, posY;
    /// <summary>
    /// Working copy of the unlocked-event list that BackEventState edits and saves.
    /// </summary>
    public List<int> lvLists;
    private void Start()
    {
        bedRooms = Resources.LoadAll<Sprite>("bedroom");
        streets = Resources.LoadAll<Sprite>("streets");
        // Random.Range with int arguments excludes the upper bound, so these indices stay inside
        // each array.
        int bedroomIndex = Random.Range(0, bedRooms.Length);
        int streetIndex = Random.Range(0, streets.Length);
        bedroom.GetComponent<SpriteRenderer>().sprite = bedRooms[bedroomIndex];
        street.GetComponent<SpriteRenderer>().sprite = streets[streetIndex];
        // Captured before any slide so that moveb has a fixed point to return to.
        posX = Girl.transform.position.x;
        posY = Girl.transform.position.y;
        Hairs = Resources.LoadAll<Sprite>("girl6/Hairs");
        Shirts = Resources.LoadAll<Sprite>("girl6/Shirts");
        Pants = Resources.LoadAll<Sprite>("girl6/Pants");
        Coats = Resources.LoadAll<Sprite>("girl6/Coats");
        Shoes = Resources.LoadAll<Sprite>("girl6/Shoes");
        Bags = Resources.LoadAll<Sprite>("girl6/Bags");
        Ears = Resources.LoadAll<Sprite>("girl6/Ears");
        Necks= Resources.LoadAll<Sprite>("girl6/Necks");
        Hats = Resources.LoadAll<Sprite>("girl6/Hats");
        Glasses = Resources.LoadAll<Sprite>("girl6/Glasses");
        Socks = Resources.LoadAll<Sprite>("girl6/Socks");
        // Next starts the preview; this listener is added once, in Start.
        nextBtn.GetComponent<Button>().onClick.AddListener(PreviewStyle);

        // Only the first child of each list is searched, and GetComponentsInChildren returns
        // toggles in hierarchy order, which fixes the toggle-to-sprite mapping.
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
        // Saved currency is loaded into Controller's static fields before any reward is added, so
        // rewards build on the saved totals.
        if (PlayerPrefs.HasKey("coin"))
        {

            Controller.coin = PlayerPrefs.GetInt("coin");
        }
        if (PlayerPrefs.HasKey("gem"))
        {

            Controller.gem = PlayerPrefs.GetInt("gem");
        }
        // SelectList is called per index rather than the lambda capturing the loop variable here,
        // so each button keeps its own index.
        menuBtns = menuList.transform.GetChild(0).GetComponentsInChildren<Button>();
        for (int i = 0; i < menuBtns.Length; i++)
        {
            SelectList(i);
        }
        // An initial score is computed from the toggles that start on, so totalp is set even if
        // the player changes nothing.
        CheckPoint();
    }
    private void Update()
    {
        // Runs only while the character exists and is active; ShowGirl deactivates it for part of
        // its sequence, which pauses both the sprite sync and the slides.
        if(Girl && Girl.activeSelf)
        {
            // Each frame every category's sprite is copied from a toggle that is on; if several
            // are on, the highest index wins because later assignments overwrite earlier ones. A
            // category with nothing on keeps its last sprite, which is why the clear handlers set
            // it to null themselves.
            for (int i = 0;i < hairTg.Length; i++)
            {
                if (hairTg[i].isOn)
                    GameObject.Find("Hair").GetComponent<SpriteRenderer>().sprite = Hairs[i];
            }
            for (int i = 0; i < shirtTg.Length; i++)
            {
                if (shirtTg[i].isOn)
                    GameObject.Find("Shirt").GetComponent<SpriteRenderer>().sprite = Shirts[i];
            }
            for (int i = 0; i < pantTg.Length; i++)
            {
                if (pantTg[i].isOn)
                    GameObject.Find("Pan").GetComponent<SpriteRenderer>().sprite = Pants[i];
            }
            for (int i = 0; i < coatTg.Length; i++)
            {
                if (coatTg[i].isOn)
                    GameObject.Find("Coat").GetComponent<SpriteRenderer>().sprite = Coats[i];
            }
            for (int i = 0; i < shoeTg.Length; i++)
            {
                if (shoeTg[i].isOn)
                    GameObject.Find("Shoe").GetComponent<SpriteRenderer>().sprite = Shoes[i];
            }
            for (int i = 0; i < bagTg.Length; i++)
            {
                if (bagTg[i].isOn)
                    GameObject.Find("Bag").GetComponent<SpriteRenderer>().sprite = Bags[i];
            }
            for (int i = 0; i < earTg.Length; i++)
            {
                if (earTg[i].isOn)
                    GameObject.Find("Ear").GetComponent<SpriteRenderer>().sprite = Ears[i];
            }for (int i = 0; i < neckTg.Length; i++)
            {
                if (neckTg[i].isOn)
                    GameObject.Find("Neck").GetComponent<SpriteRenderer>().sprite = Necks[i];
            }
             for (int i = 0; i < hatTg.Length; i++)
            {
                if (hatTg[i].isOn)
                    GameObject.Find("Hat").GetComponent<SpriteRenderer>().sprite = Hats[i];
            }
             for (int i = 0; i < sockTg.Length; i++)
            {
                if (sockTg[i].isOn)
                    GameObject.Find("Sock").GetComponent<SpriteRenderer>().sprite = Socks[i];
            }
             for (int i = 0; i < glassTg.Length; i++)
            {
                if (glassTg[i].isOn)
                    GameObject.Find("Glass").GetComponent<SpriteRenderer>().sprite = Glasses[i];
            }
            if (moven)
            {
                // Moves 3 units per second, scaled by deltaTime; the check below snaps to exactly
                // x = 0 so any overshoot in the last frame is dropped, and z is forced to 74.
                Girl.transform.Translate(Vector3.right * 3f * Time.deltaTime);
                if (Girl.transform.position.x >= 0f)
                {
                    moven = false;
                    Girl.transform.position = new Vector3(0, posY, 74);
                }
            }
            if (moveb)
            {
                // Reverse of moven: slides left until back at the start x captured in Start.
                Girl.transform.Translate(Vector3.left * 3f * Time.deltaTime);
                if (Girl.transform.position.x <= posX)
                {
                    moveb = false;
                    Girl.transform.position = new Vector3(posX, posY, 74);
                }
            }
            if (mover)
            {
                // Used in the show sequence; from x = 0 this 1.1-unit slide takes about 0.37 s at
                // 3 units per second.
                Girl.transform.Translate(Vector3.left * 3f * Time.deltaTime);
                if (Girl.transform.position.x <= -1.1f)
                {
                    mover = false;
                    Girl.transform.position = new Vector3(-1.1f, posY, 74);
                }
            }
        }
    }
    /// <summary>
    /// Because i is this method's own parameter, each lambda captures a separate value; calling it
    /// twice for one index would add a second listener.
    /// </summary>
    public void SelectList(int i)
    {
        menuBtns[i].onClick.AddListener(() => {
            ShowList(i);
        });
        
    }
    /// <summary>
    /// Opens category panel index, hides the menu and rebinds the back button and every category's
    /// toggle handlers. Each Remove before Add keeps exactly one copy of each listener however
    /// often panels are opened, so CheckPoint and the change sound run once per toggle event.
    /// </summary>
    private void ShowList(int index)
    {
        Controller.instance.PlayClick();
        backCBtn.SetActive(true);
        backCBtn.GetComponent<Button>().onClick.RemoveListener(BackList);
        backCBtn.GetComponent<Button>().onClick.AddListener(BackList);
        menuList.SetActive(false);
        itemList.transform.GetChild(index).gameObject.SetActive(true);
         // These Unity object checks skip a category whose list object is gone; every category is
         // wired here, not only the one being opened.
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
    /// Hides every category panel, not only the open one, then brings the menu back and hides the
    /// back button.
    /// </summary>
    public void BackList()
    {
        Controller.instance.PlayClick();
        foreach(Transform t in itemList.transform)
        {
            t.gameObject.SetActive(false);
        }
        menuList.SetActive(true);
        backCBtn.SetActive(false);
    }
    /// <summary>
    /// Fires on both the on and off transitions, so switching toggles inside a group plays the
    /// sound and rescores twice; the later call sees the final state.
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
    /// When the coat group has nothing on, the sprite is cleared and coatp set to 10; CheckPoint's
    /// coat chain then matches nothing, so the 10 carries into totalp.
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
     /// Same pattern as coats, with a cleared bag also scoring 10.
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
     /// Ears, necks, hats, glasses and socks score 0 when their group is cleared, unlike coats and
     /// bags.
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
    /// <summary>
    /// Socks have no chain in CheckPoint, so this handler only clears the sprite and keeps sockp at
    /// 0.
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
    /// Each category is an if-else chain, so the lowest-index toggle that is on sets its points;
    /// when none is on, the field keeps its previous value. Example with the first toggle on in
    /// every scored category: 282 + 308 + 362 + 388 + 262 + 780 + 218 + 315 + 660 + 0 + 360 = 3935,
    /// which is five stars in Event6 and four in Event21.
    /// </summary>
    void CheckPoint()
    {
         //hair
        if (hairTg[0].isOn)
        {
            hairp = 282;
        }
        else if (hairTg[1].isOn)
        {
            hairp = 334;
        }
         else if (hairTg[2].isOn)
        {
            hairp = 322;
        }
         else if (hairTg[3].isOn)
        {
            hairp = 418;
        }
         else if (hairTg[4].isOn)
        {
            hairp = 441;
        }
         else if (hairTg[5].isOn)
        {
            hairp = 439;
        }
         else if (hairTg[6].isOn)
        {
            hairp = 402;
        }
         else if (hairTg[7].isOn)
        {
            hairp = 422;
        }
         else if (hairTg[8].isOn)
        {
            hairp =182;
        }
        //shirt
        if (shirtTg[0].isOn)
        {
            shirtp = 308;
        }
        else if (shirtTg[1].isOn)
        {
            shirtp =467;
        }
        else if (shirtTg[2].isOn)
        {
            shirtp = 425;
        }
        else if (shirtTg[3].isOn)
        {
            shirtp = 425;
        }
        else if (shirtTg[4].isOn)
        {
            shirtp = 388;
        }
        else if (shirtTg[5].isOn)
        {
            shirtp = 432;
        }
        else if (shirtTg[6].isOn)
        {
            shirtp = 398;
        }
        else if (shirtTg[7].isOn)
        {
            shirtp = 408;
        }
        else if (shirtTg[8].isOn)
        {
            shirtp =438;
        }
            //pant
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
            pantp = 397;
        }
        else if (pantTg[3].isOn)
        {
            pantp = 416;
        }
        else if (pantTg[4].isOn)
        {
            pantp = 526;
        }
        else if (pantTg[5].isOn)
        {
            pantp = 420;
        }
        else if (pantTg[6].isOn)
        {
            pantp = 518;
        }
        else if (pantTg[7].isOn)
        {
            pantp = 508;
        }
        else if (pantTg[8].isOn)
        {
            pantp = 488;
        }
        //coat
        if (coatTg[0].isOn)
        {
            coatp = 388;
        }
        else if (coatTg[1].isOn)
        {
            coatp = 390;
        }
        else if (coatTg[2].isOn)
        {
            coatp = 344;
        }
        else if (coatTg[3].isOn)
        {
            coatp = 421;
        }
        else if (coatTg[4].isOn)
        {
            coatp = 410;
        }
        else if (coatTg[5].isOn)
        {
            coatp = 460;
        }
        else if (coatTg[6].isOn)
        {
            coatp = 450;
        }
        else if (coatTg[7].isOn)
        {
            coatp = 430;
        }
        //shoe
        if (shoeTg[0].isOn)
        {
            shoep = 262;
        }
        else if (shoeTg[1].isOn)
        {
            shoep = 388;
        }
        else if (shoeTg[2].isOn)
        {
            shoep = 493;
        }
        else if (shoeTg[3].isOn)
        {
            shoep = 282;
        }
        else if (shoeTg[4].isOn)
        {
            shoep = 437;
        }
        else if (shoeTg[5].isOn)
        {
            shoep = 449;
        }
        else if (shoeTg[6].isOn)
        {
            shoep = 412;
        }
        else if (shoeTg[7].isOn)
        {
            shoep = 362;
        }
        else if (shoeTg[8].isOn)
        {
            shoep = 162;
        }
        //bag
        if (bagTg[0].isOn)
        {
            bagp = 780;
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
             bagp = 756;
        }
        else if (bagTg[4].isOn)
        {
             bagp = 1288;
        }
        else if (bagTg[5].isOn)
        {
             bagp = 1140;
        }
        else if (bagTg[6].isOn)
        {
             bagp = 1120;
        }
        else if (bagTg[7].isOn)
        {
             bagp = 1090;
        }
        //ear
        if (earTg[0].isOn)
        {
            earp = 218;
        }
        else if (earTg[1].isOn)
        {
            earp =190;
        }
        else if (earTg[2].isOn)
        {
            earp = 208;
        }
        else if (earTg[3].isOn)
        {
            earp = 178;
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
            earp = 236;
        }
        else if (earTg[7].isOn)
        {
            earp = 216;
        }
        //neck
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
             neckp = 415;
        }
        else if (neckTg[4].isOn)
        {
             neckp = 425;
        }
        else if (neckTg[5].isOn)
        {
             neckp = 315;
        }
        else if (neckTg[6].isOn)
        {
             neckp = 445;
        }
        //hat
        if (hatTg[0].isOn)
        {
            hatp = 360;
        }
        else if (hatTg[1].isOn)
        {
             hatp = 430;
        }
        else if (hatTg[2].isOn)
        {
             hatp = 420;
        }
        else if (hatTg[3].isOn)
        {
             hatp = 450;
        }
        else if (hatTg[4].isOn)
        {
             hatp = 370;
        }
         //glass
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
             glassp = 680;
        }
        else if (glassTg[3].isOn)
        {
             glassp = 690;
        }
        else if (glassTg[4].isOn)
        {
             glassp = 730;
        }
         else if (glassTg[5].isOn)
        {
             glassp = 690;
        }
        //total point

        totalp =  hairp +shirtp+ pantp+coatp+shoep+bagp+earp+neckp+
            glassp+sockp+hatp;
        Debug.Log(totalp);
    }
    /// <summary>
    /// The editing bar and buttons stay hidden through the preview until ChangeStyle shows them
    /// again.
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
    /// Starts the slide to x = 0, then after 1 s shows Restyle and Show. Each button is activated
    /// before GameObject.Find looks it up, because Find returns only active objects; Remove before
    /// Add keeps one listener across repeated previews.
    /// </summary>
    IEnumerator ShowPreview()
    {
        moven = true;
        yield return new WaitForSeconds(1.0f);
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
    /// Hides the two buttons 0.5 s apart, slides back with moveb, and restores the editing controls
    /// 1 s later, 2 s after the click in all.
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
    /// A timed sequence of about 10 s (0.5 + 0.5 + 2 + 1 + 1 + 3 + 2): hide the buttons, hide the
    /// character, turn off the bedroom background, show the character again, slide it left with
    /// mover, then open the board.
    /// </summary>
    IEnumerator ShowGirl()
    {
        yield return new WaitForSeconds(0.5f);
        showBtn.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        restyleBtn.SetActive(false);
        yield return new WaitForSeconds(2.0f);
        Girl.SetActive(false);
        yield return new WaitForSeconds(1);
        bedroom.SetActive(false);
        yield return new WaitForSeconds(1);
        Girl.SetActive(true);
        yield return new WaitForSeconds(3.0f);
        mover = true;
        yield return new WaitForSeconds(2.0f);
        
        Controller.instance.PlayBoardSd();
        resultBd.SetActive(true);
        // Rewards are added to Controller's counters here but written to PlayerPrefs only in
        // ClaimRewards.
        scoreText.text = "STYLE SCORE : " +totalp.ToString();
        if (SceneManager.GetActiveScene().name == "Event6")
        {
            // A saved score means this event was played before, and bestScore is the best score that was
            // stored by a claim. Replays pay less: one star gives 1000 coins instead of
            // 3000, and four or five stars give coins instead of gems once the previous score was
            // above 2500.
            if (PlayerPrefs.HasKey("event6P"))
            {
                int bestScore = PlayerPrefs.GetInt("event6P");
                // Each band's upper bound is inclusive: 1500 gives one star and 1501 gives two.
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
                    // Example: a replay scoring 2800 after a saved 2600 pays 4000 coins, while the
                    // same score after a saved 2400 pays one gem.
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
                        Controller.gem ++;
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
                        Controller.gem +=2; 
                     }
                }
            }
            else if (totalp <= 1500)
                {
                    // With no saved score this branch runs; two and three stars pay the same 6000
                    // and 10000 coins as a replay.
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
                    Controller.gem ++;
                }
            else if (totalp > 3000)
                {
                    starText.text = "5"; 
                    gemReward.SetActive(true);
                    gemText.text = "2";
                    Controller.gem +=2; 
                }
        }
        else if (SceneManager.GetActiveScene().name == "Event21")
        {
            // Event21 uses the same reward table shifted up by 1000. The thresholds are 2500,
            // 3000, 3500 and 4000, and the replay gem cut-off is a previous score above 3500.
            if (PlayerPrefs.HasKey("event21P"))
            {
                int bestScore = PlayerPrefs.GetInt("event21P");
                // Example: 2500 gives one star and 3200 gives three.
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
                    // Example: 3800 after a saved 3600 pays 4000 coins; after a saved 3400 it pays
                    // one gem.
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
                        Controller.gem ++;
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
                        Controller.gem +=2; 
                     }
                }
            }
            else if (totalp <= 2500)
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
                    Controller.gem ++;
                }
            else if (totalp > 4000)
                {
                    starText.text = "5"; 
                    gemReward.SetActive(true);
                    gemText.text = "2";
                    Controller.gem +=2; 
                }
        }
        // GameObject.Find returns only active objects, so this lookup relies on claimBtn being
        // active once the board is shown.
        GameObject.Find("claimBtn").GetComponent<Button>().onClick.AddListener(ClaimRewards);
    }
    /// <summary>
    /// Writes the currency counters, the best score for the current event and the unlocked event
    /// list to PlayerPrefs, then starts the exit sequence.
    /// </summary>
    public void ClaimRewards()
    {
        Controller.instance.PlayClick();
        PlayerPrefs.SetInt("gem", Controller.gem);
        PlayerPrefs.SetInt("coin", Controller.coin);
            if (SceneManager.GetActiveScene().name == "Event6")
            {
                // This overwrites the stored score with the latest result only when it is higher
                // than before.
                PlayerPrefs.SetInt("event6P", Mathf.Max(totalp, PlayerPrefs.GetInt("event6P")));
            }
            if (SceneManager.GetActiveScene().name == "Event21")
            {
                // GetInt returns 0 for a missing key, so a first claim stores a non-negative
                // totalp unchanged.
                PlayerPrefs.SetInt("event21P", Mathf.Max(totalp, PlayerPrefs.GetInt("event21P")));
            }
            // Flushes all the writes above to storage before BackEventState changes the scene.
            PlayerPrefs.Save();
        StartCoroutine(BackEventState());
    }
    /// <summary>
    /// Records the next event as unlocked, then plays the exit: hide the board, slide the character
    /// right with moven, show an interstitial ad and load the STList scene, about 4.5 s after the
    /// claim.
    /// </summary>
    IEnumerator BackEventState()
    {
        // The loop finds the event number by matching the scene name against "Event1" to "Event29"
        // and appends i + 1, the next event, to the saved list unless the list already holds it.
        for(int i =1; i < 30;i++)
        {
            string eventName = "Event" + i.ToString();
            if (SceneManager.GetActiveScene().name == eventName)
            {
                if(PlayerPrefs.HasKey("eventLists"))
                {
                    // The saved array replaces Controller.eventLists and whatever lvLists held
                    // before.
                    Controller.eventLists = PlayerPrefsX.GetIntArray("eventLists");
                    lvLists = Controller.eventLists.ToList();
                    if (!lvLists.Contains(i+1)) lvLists.Add(i+1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                } 
                else
                {
                    // With no saved list, 1 and the next event are appended to lvLists; for Event6
                    // with lvLists empty this saves [1, 7].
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
        yield return new WaitForSeconds(1.0f);
        // Girl is at x = -1.1 after the show, so moven slides it right until it snaps at x = 0.
        moven = true;
        yield return new WaitForSeconds(3.0f);
        Controller.instance.ShowInterAds();
        SceneManager.LoadScene("STList");
        
    }
}
