/*
 * Runs a dress-up round in which toggle lists choose one sprite per clothing slot, each choice has
 * a fixed point value, and the summed score sets stars and a coin or gem reward. Start loads the
 * sprites from Resources, collects the toggles and wires the menu buttons. Update then copies the
 * sprite at each on toggle's index onto a scene object found by name, and slides the character
 * while one of three flags is set. The toggle handlers play a sound and recompute the total
 * through CheckPoint. The buttons chain coroutines in a fixed order (preview, then restyle or
 * show, then claim), and the claim saves coins, gems and event progress to PlayerPrefs before
 * loading another scene.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class girl14 : MonoBehaviour {

    /// <summary>
    /// Girl is both the moving character and the gate for all per-frame work in Update, so hiding
    /// it pauses sprite updates and movement. Start puts a randomly chosen sprite on street and on
    /// bedroom.
    /// </summary>
    public GameObject Girl, street, bedroom, mainBar, exitBtn, nextBtn, restyleBtn, showBtn, backCBtn;
    public GameObject menuList, itemList;
    /// <summary>
    /// The first child of each list holds the toggles for one slot. Toggle order is both the sprite
    /// index that Update applies and the position that CheckPoint scores, so reordering the
    /// children changes both.
    /// </summary>
    public GameObject hairList, shirtList, pantList, coatList, shoeList, bagList, earList, neckList, hatList, glassList, sockList;
    public GameObject resultBd, gemReward, coinReward;

    /// <summary>
    /// Filled once in Start by GetComponentsInChildren, which returns the toggles in hierarchy
    /// order.
    /// </summary>
    private Toggle[] hairTg, shirtTg, pantTg, coatTg, shoeTg, bagTg, earTg, neckTg, hatTg, glassTg, sockTg;

    /// <summary>
    /// Used only for the optional slots. When AnyTogglesOn is false, the matching handler clears
    /// the sprite and resets the slot score. Hair, shirt, pant and shoe have no group here and are
    /// never cleared.
    /// </summary>
    public ToggleGroup coatGp, bagGp, earGp, neckGp, hatGp, glassGp, sockGp;

    private Button[] menuBtns;

    /// <summary>
    /// Movement flags read by Update. moven slides right to x = 0, moveb slides back to the start
    /// x, and mover slides left to x = -1.1. Each flag clears itself when its target is reached.
    /// </summary>
    private bool moven, moveb, mover;

    public TextMeshProUGUI scoreText, starText, gemText, coinText;

    /// <summary>
    /// Loaded from Resources in Start. Index i of each slot array must line up with toggle i of the
    /// same slot.
    /// </summary>
    private Sprite[] bedRooms, streets, Hairs, Shirts, Pants, Coats, Shoes, Bags, Ears, Necks, Hats, Glasses, Socks;

    /// <summary>
    /// Per-slot points, set by CheckPoint or by a handler reset, and summed into totalp. The result
    /// board shows totalp and the reward bands test it.
    /// </summary>
    int hairp, shirtp, pantp, coatp, shoep, earp, bagp, neckp, hatp, sockp, glassp, totalp;

    /// <summary>
    /// The resting position, kept so that moveb can return to it and so that every snap keeps the
    /// same y.
    /// </summary>
    private float posX, posY;

    /// <summary>
    /// Public and serialized, so it may already hold Inspector entries when BackEventState appends
    /// unlocked event numbers to it.
    /// </summary>
    public List<int> lvLists;

    // Start is called before the first frame update
    void Start()
    {
        //load bedroom and street
        bedRooms = Resources.LoadAll<Sprite>("bedroom");
        streets = Resources.LoadAll<Sprite>("streets");
        // Integer Random.Range excludes its upper bound, so the index always falls inside the
        // array. An empty folder gives a length of 0, and the lookup below then fails.
        int bedroomIndex = Random.Range(0, bedRooms.Length);
        int streetIndex = Random.Range(0, streets.Length);
        bedroom.GetComponent<SpriteRenderer>().sprite = bedRooms[bedroomIndex];
        street.GetComponent<SpriteRenderer>().sprite = streets[streetIndex];

        //get character position
        posX = Girl.transform.position.x;
        // Read before any movement flag is set, so these values are the resting place that the
        // snaps and moveb use.
        posY = Girl.transform.position.y;

        //load character style
        Hairs = Resources.LoadAll<Sprite>("girl14/Hairs");
        Shirts = Resources.LoadAll<Sprite>("girl14/Shirts");
        Pants = Resources.LoadAll<Sprite>("girl14/Pants");
        Coats = Resources.LoadAll<Sprite>("girl14/Coats");
        Shoes = Resources.LoadAll<Sprite>("girl14/Shoes");
        Bags = Resources.LoadAll<Sprite>("girl14/Bags");
        Ears = Resources.LoadAll<Sprite>("girl14/Ears");
        Necks = Resources.LoadAll<Sprite>("girl14/Necks");
        Hats = Resources.LoadAll<Sprite>("girl14/Hats");
        Glasses = Resources.LoadAll<Sprite>("girl14/Glasses");
        Socks = Resources.LoadAll<Sprite>("girl14/Socks");

        //Next button
        nextBtn.GetComponent<Button>().onClick.AddListener(PreviewStyle);
        //item toggles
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

        //load Coin status
        if (PlayerPrefs.HasKey("coin"))
        {
            // The static counters are overwritten only when a saved key exists; otherwise they
            // keep whatever they already hold.
            Controller.coin = PlayerPrefs.GetInt("coin");
        }

        //load Gem status
        if (PlayerPrefs.HasKey("gem"))
        {
            Controller.gem = PlayerPrefs.GetInt("gem");
        }

        //show List
        menuBtns = menuList.transform.GetChild(0).GetComponentsInChildren<Button>();
        for (int i = 0; i < menuBtns.Length; i++)
        {
            // Because SelectList receives i as a parameter, each lambda captures its own copy of
            // the index. Capturing the shared for-loop variable would give every button the final
            // value.
            SelectList(i);
        }

        //check point
        CheckPoint();
    }

    // Update is called once per frame
    void Update()
    {
        //aplly sprite asset
        if (Girl && Girl.activeSelf)
        {
            // Every frame, each slot scans its toggles and applies the sprite whose index matches
            // the toggle that is on. With no toggle on, the sprite is left unchanged, which keeps
            // a null set by a handler. Nothing here runs while Girl is inactive.
            for (int i = 0; i < hairTg.Length; i++)
            {
                if (hairTg[i].isOn)
                {
                    // GameObject.Find searches by name among active objects only, so each slot
                    // object must be active and uniquely named. The pant slot is looked up as
                    // "Pan".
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

            //move girl to right
            if (moven)
            {
                // Moves at 3 units per second whatever the frame rate. For example, starting from
                // x = -3 reaches 0 after about one second, which is the span ShowPreview waits.
                // The snap removes the overshoot of the last frame and fixes z at 74.
                Girl.transform.Translate(Vector3.right * 3f * Time.deltaTime);
                if (Girl.transform.position.x >= 0f)
                {
                    moven = false;
                    Girl.transform.position = new Vector3(0f, posY, 74f);
                }
            }

            //move girl to start
            if (moveb)
            {
                Girl.transform.Translate(Vector3.left * 3f * Time.deltaTime);
                // Walks back to posX. The snap puts the character exactly at the start even if the
                // last frame stepped past it.
                if (Girl.transform.position.x <= posX)
                {
                    moveb = false;
                    Girl.transform.position = new Vector3(posX, posY, 74f);
                }
            }

            //move girl to left
            if (mover)
            {
                Girl.transform.Translate(Vector3.left * 3f * Time.deltaTime);
                // Stops at x = -1.1, the pose held behind the result board. ShowGirl waits two
                // seconds after setting mover before it opens the board.
                if (Girl.transform.position.x <= -1.1f)
                {
                    mover = false;
                    Girl.transform.position = new Vector3(-1.1f, posY, 74f);
                }
            }
        }
    }

    //show list
    public void SelectList(int i)
    {
        // Each call adds another listener, so calling this twice for one index would open the list
        // twice per click. Start calls it once per button.
        menuBtns[i].onClick.AddListener(() =>
        {
            ShowList(i);
        });
    }

    //active item list
    private void ShowList(int index)
    {
        Controller.instance.PlayClick();
        // The back button is reused across lists. Removing BackList before adding it keeps exactly
        // one registration however often a list is opened.
        backCBtn.SetActive(true);
        backCBtn.GetComponent<Button>().onClick.RemoveListener(BackList);
        backCBtn.GetComponent<Button>().onClick.AddListener(BackList);
        menuList.SetActive(false);
        // Only the chosen list is shown. BackList later hides every child again, whichever one
        // this was.
        itemList.transform.GetChild(index).gameObject.SetActive(true);

        //check Click change Toggle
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

    //back menu list
    public void BackList()
    {
        Controller.instance.PlayClick();
        // Hides every child of itemList, so it does not need to know which list was open.
        foreach (Transform child in itemList.transform)
        {
            child.gameObject.SetActive(false);
        }
        menuList.SetActive(true);
        backCBtn.SetActive(false);
    }

    //on/off Hair
    public void HairOn(bool on)
    {
        // The bool is ignored. When toggles share a ToggleGroup, a switch fires once for the
        // toggle going off and once for the one going on, so the sound and the rescore run twice
        // per change.
        Controller.instance.PlayChangeSd();
        CheckPoint();
    }

    //on/off Shirt
    public void ShirtOn(bool on)
    {
        // The shirt slot has no empty case, so its score changes only when another shirt toggle
        // turns on.
        Controller.instance.PlayChangeSd();
        CheckPoint();
    }

    //on/off Pant
    public void PantOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        CheckPoint();
    }

    //on/off Coat
    public void CoatOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        //no Coat
        if (!coatGp.AnyTogglesOn())
        {
            GameObject.Find("Coat").GetComponent<SpriteRenderer>().sprite = null;
            coatp = 10;
        }
        CheckPoint();
    }

    //on/off Shoe
    public void ShoeOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        CheckPoint();
    }

    //on/off Bag
    public void BagOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        //no Bag
        if (!bagGp.AnyTogglesOn())
        {
            GameObject.Find("Bag").GetComponent<SpriteRenderer>().sprite = null;
            // As with the coat, an empty bag slot scores 10 rather than 0.
            bagp = 10;
        }
        CheckPoint();
    }
    
    //on/off Ear
    public void EarOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        //no Ear
        if (!earGp.AnyTogglesOn())
        {
            GameObject.Find("Ear").GetComponent<SpriteRenderer>().sprite = null;
            // Accessory slots drop to 0 when empty, so removing one lowers the total by its whole
            // value. For example, clearing ear toggle 1 takes 250 off totalp.
            earp = 0;
        }
        CheckPoint();
    }

    //on/off Neck
    public void NeckOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        //no Neck
        if (!neckGp.AnyTogglesOn())
        {
            GameObject.Find("Neck").GetComponent<SpriteRenderer>().sprite = null;
            // Set before CheckPoint for the same reason as in EarOn: with no neck toggle on, the
            // chain in CheckPoint would leave the old value in place.
            neckp = 0;
        }
        CheckPoint();
    }

    //on/off Hat
    public void HatOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        //no Hat
        if (!hatGp.AnyTogglesOn())
        {
            GameObject.Find("Hat").GetComponent<SpriteRenderer>().sprite = null;
            hatp = 0;
        }
        CheckPoint();
    }

    //on/off Glass
    public void GlassOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        //no Glass
        if (!glassGp.AnyTogglesOn())
        {
            GameObject.Find("Glass").GetComponent<SpriteRenderer>().sprite = null;
            // Without this reset, the glass chain would keep the value of the last pair worn,
            // because CheckPoint changes a slot only when one of its toggles is on.
            glassp = 0;
        }
        CheckPoint();
    }

    //on/off Sock
    public void SockOn(bool on)
    {
        Controller.instance.PlayChangeSd();
        //no Sock
        if (!sockGp.AnyTogglesOn())
        {
            GameObject.Find("Sock").GetComponent<SpriteRenderer>().sprite = null;
            sockp = 0;
        }
        CheckPoint();
    }

    //check sprite point
    private void CheckPoint()
    {
        //check Hair point
        if (hairTg[0].isOn) { hairp = 282; }
        else if (hairTg[1].isOn) { hairp = 274; }
        else if (hairTg[2].isOn) { hairp = 222; }
        else if (hairTg[3].isOn) { hairp = 343; }
        else if (hairTg[4].isOn) { hairp = 361; }
        else if (hairTg[5].isOn) { hairp = 289; }
        else if (hairTg[6].isOn) { hairp = 342; }
        else if (hairTg[7].isOn) { hairp = 332; }
        else if (hairTg[8].isOn) { hairp = 182; }

        //check shirt point
        if (shirtTg[0].isOn) { shirtp = 428; }
        else if (shirtTg[1].isOn) { shirtp = 367; }
        else if (shirtTg[2].isOn) { shirtp = 395; }
        else if (shirtTg[3].isOn) { shirtp = 425; }
        else if (shirtTg[4].isOn) { shirtp = 488; }
        else if (shirtTg[5].isOn) { shirtp = 412; }
        else if (shirtTg[6].isOn) { shirtp = 398; }
        else if (shirtTg[7].isOn) { shirtp = 378; }
        else if (shirtTg[8].isOn) { shirtp = 368; }
        
        //check Pant point
        if (pantTg[0].isOn) { pantp = 362; }
        else if (pantTg[1].isOn) { pantp = 488; }
        else if (pantTg[2].isOn) { pantp = 547; }
        else if (pantTg[3].isOn) { pantp = 416; }
        else if (pantTg[4].isOn) { pantp = 366; }
        else if (pantTg[5].isOn) { pantp = 520; }
        else if (pantTg[6].isOn) { pantp = 538; }
        else if (pantTg[7].isOn) { pantp = 388; }
        else if (pantTg[8].isOn) { pantp = 558; }
        
        //check Coat point
        if (coatTg[0].isOn) { coatp = 488; }
        else if (coatTg[1].isOn) { coatp = 320; }
        else if (coatTg[2].isOn) { coatp = 344; }
        else if (coatTg[3].isOn) { coatp = 471; }
        else if (coatTg[4].isOn) { coatp = 330; }
        else if (coatTg[5].isOn) { coatp = 460; }
        else if (coatTg[6].isOn) { coatp = 460; }

        //check Shoe point
        if (shoeTg[0].isOn) { shoep = 192; }
        else if (shoeTg[1].isOn) { shoep = 218; }
        else if (shoeTg[2].isOn) { shoep = 493; }
        else if (shoeTg[3].isOn) { shoep = 482; }
        else if (shoeTg[4].isOn) { shoep = 387; }
        else if (shoeTg[5].isOn) { shoep = 259; }
        else if (shoeTg[6].isOn) { shoep = 268; }
        else if (shoeTg[7].isOn) { shoep = 462; }
        else if (shoeTg[8].isOn) { shoep = 492; }

        //check Bag point
        if (bagTg[0].isOn) { bagp = 880; }
        else if (bagTg[1].isOn) { bagp = 789; }
        else if (bagTg[2].isOn) { bagp = 690; }
        else if (bagTg[3].isOn) { bagp = 956; }
        else if (bagTg[4].isOn) { bagp = 888; }
        else if (bagTg[5].isOn) { bagp = 1040; }
        else if (bagTg[6].isOn) { bagp = 984; }
        else if (bagTg[7].isOn) { bagp = 1150; }

        //check Ear point
        if (earTg[0].isOn) { earp = 128; }
        else if (earTg[1].isOn) { earp = 250; }
        else if (earTg[2].isOn) { earp = 188; }
        else if (earTg[3].isOn) { earp = 198; }
        else if (earTg[4].isOn) { earp = 108; }
        else if (earTg[5].isOn) { earp = 194; }
        else if (earTg[6].isOn) { earp = 136; }
        else if (earTg[7].isOn) { earp = 236; }

        //check Neck point
        if (neckTg[0].isOn) { neckp = 315; }
        else if (neckTg[1].isOn) { neckp = 265; }
        else if (neckTg[2].isOn) { neckp = 285; }
        else if (neckTg[3].isOn) { neckp = 415; }
        else if (neckTg[4].isOn) { neckp = 225; }
        else if (neckTg[5].isOn) { neckp = 355; }

        //check Hat point
        if (hatTg[0].isOn) { hatp = 230; }
        else if (hatTg[1].isOn) { hatp = 330; }
        else if (hatTg[2].isOn) { hatp = 400; }
        else if (hatTg[3].isOn) { hatp = 260; }
        else if (hatTg[4].isOn) { hatp = 290; }
        else if (hatTg[5].isOn) { hatp = 310; }

        //check Glass point
        if (glassTg[0].isOn) { glassp = 460; }
        else if (glassTg[1].isOn) { glassp = 576; }
        else if (glassTg[2].isOn) { glassp = 660; }
        else if (glassTg[3].isOn) { glassp = 760; }
        else if (glassTg[4].isOn) { glassp = 720; }
        else if (glassTg[5].isOn) { glassp = 860; }
        
        // Each chain above stores the value of the first toggle that is on in its slot. With none
        // on, the slot keeps its previous value, which is why the handlers reset empty slots
        // first. A chain reads higher indexes only while the earlier toggles are off, so a slot
        // with fewer toggles fails once the chain reaches a missing one. Example: hair 0 (282),
        // shirt 4 (488), pant 2 (547), coat 0 (488), shoe 2 (493) and bag 7 (1150), with every
        // other slot at 0, give 3448.
        totalp = hairp + shirtp + pantp + coatp + shoep + bagp + earp + neckp + glassp + sockp + hatp;
        Debug.Log(totalp);
    }

    //preview button action
    public void PreviewStyle()
    {
        Controller.instance.PlayClick();
        // Hiding the main bar and the buttons stops further edits while the character walks off.
        // Only ChangeStyle brings them back.
        mainBar.SetActive(false);
        nextBtn.SetActive(false);
        exitBtn.SetActive(false);
        StartCoroutine(ShowPreview());
    }

    //Girl out to show preview and action
    IEnumerator ShowPreview()
    {
        // Update performs the walk, and the one-second wait roughly covers it before the choice
        // buttons appear.
        moven = true;
        yield return new WaitForSeconds(1f); //wait Girl out
        restyleBtn.SetActive(true);
        // Find locates active objects only, so SetActive(true) must come first. Remove-then-add
        // keeps one ReStyleGirl handler across repeated previews.
        GameObject.Find("restyleBtn").GetComponent<Button>().onClick.RemoveListener(ReStyleGirl);
        GameObject.Find("restyleBtn").GetComponent<Button>().onClick.AddListener(ReStyleGirl);
        showBtn.SetActive(true);
        // The same order applies to showBtn: activate it, then find it, then replace its ShowTime
        // handler so that repeated previews do not stack calls.
        GameObject.Find("showBtn").GetComponent<Button>().onClick.RemoveListener(ShowTime);
        GameObject.Find("showBtn").GetComponent<Button>().onClick.AddListener(ShowTime);
    }

    //restyle button action
    public void ReStyleGirl()
    {
        Controller.instance.PlayClick();
        StartCoroutine(ChangeStyle());
    }

    //Girl restyle
    IEnumerator ChangeStyle()
    {
        // The buttons hide half a second apart, and then moveb walks the character back. The main
        // UI returns one second later, so editing resumes with the character at the start.
        yield return new WaitForSeconds(.5f);
        restyleBtn.SetActive(false);
        yield return new WaitForSeconds(.5f);
        showBtn.SetActive(false);
        moveb = true;
        yield return new WaitForSeconds(1f); //wait Girl to start
        mainBar.SetActive(true);
        nextBtn.SetActive(true);
        exitBtn.SetActive(true);
    }

    //show time button action
    public void ShowTime()
    {
        Controller.instance.PlayClick();
        StartCoroutine(ShowGirl());
    }

    /// <summary>
    /// Runs the show: hides the choice buttons, hides the character, hides the bedroom, shows the
    /// character again, slides it to x = -1.1, then opens the result board with the score and
    /// reward. The waits add up to 10 seconds before the board appears.
    /// </summary>
    IEnumerator ShowGirl()
    {
        yield return new WaitForSeconds(.5f);
        showBtn.SetActive(false);
        yield return new WaitForSeconds(.5f);
        restyleBtn.SetActive(false);

        yield return new WaitForSeconds(2f);
        // While Girl is inactive, Update skips all sprite and movement work.
        Girl.SetActive(false);
        yield return new WaitForSeconds(1f);
        bedroom.SetActive(false);
        yield return new WaitForSeconds(1f);
        Girl.SetActive(true);
        yield return new WaitForSeconds(3f);
        // Three seconds after the character reappears, Update starts the slide to x = -1.1, which
        // the next two-second wait covers.
        mover = true;
        yield return new WaitForSeconds(2f);
        Controller.instance.PlayBoardSd();
        // From here on, coins and gems are added to Controller's static counters in memory.
        // ClaimRewards writes them to PlayerPrefs.
        resultBd.SetActive(true);
        // totalp is the value that CheckPoint last computed. The board shows it without rescoring.
        scoreText.text = "STYLE SCORE : " + totalp.ToString();

        //reward star level
        if (SceneManager.GetActiveScene().name == "Event14")
        {
            // The key exists only after a claim in this event. It holds the best score saved by
            // those claims.
            if (PlayerPrefs.HasKey("event14P"))
            {
                // A replay differs from a first run in two places. Band 1 pays 1000 coins instead
                // of 3000. Bands 4 and 5 pay coins instead of gems once the stored best is above
                // 2500. Example: with a best of 2400 and a run of 3100, the player gets five stars
                // and 2 gems; with a best of 2600 and the same run, five stars and 5000 coins.
                int bestScore = PlayerPrefs.GetInt("event14P");
                // Each band includes its upper bound: 1500 exactly earns one star, and 1501 earns
                // two.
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
                // First claim in this event. For example, a total of 2200 falls in the band above
                // 2000 up to 2500, which pays three stars and 10000 coins.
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

        // Event29 uses the same rewards, with bands at 2500, 3000, 3500 and 4000. Its gem
        // threshold for replays is 3500, so for example a stored 3800 pays coins. Scenes
        // with any other name show a score but no stars or reward.
        if (SceneManager.GetActiveScene().name == "Event29")
        {
            if (PlayerPrefs.HasKey("event29P"))
            {
                // This is the best stored by earlier claims in Event29. It is compared against
                // 3500 in bands 4 and 5.
                int bestScore = PlayerPrefs.GetInt("event29P");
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
                // First-run rewards match Event14's but start 1000 points higher. For example,
                // 2500 exactly earns one star and 3000 coins.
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

        //claim button
        GameObject.Find("claimBtn").GetComponent<Button>().onClick.AddListener(ClaimRewards);
    }

    //claim rewards button
    public void ClaimRewards()
    {
        Controller.instance.PlayClick();
        // The counters changed in ShowGirl reach storage only through these writes.
        PlayerPrefs.SetInt("gem", Controller.gem);
        PlayerPrefs.SetInt("coin", Controller.coin);

        // Overwrites the stored event score with this run's total when it is higher. The next
        // run's reward branch depends on this value.
        if (SceneManager.GetActiveScene().name == "Event14")
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so the first claim stores this run's
            // total. For example, a claim of 2300 followed by one of 2100 keeps 2300.
            PlayerPrefs.SetInt("event14P", Mathf.Max(totalp, PlayerPrefs.GetInt("event14P")));
        }

        if (SceneManager.GetActiveScene().name == "Event29")
        {
            PlayerPrefs.SetInt("event29P", Mathf.Max(totalp, PlayerPrefs.GetInt("event29P")));
        }
        // Save writes the coins, gems and event score to disk together, before the scene changes.
        PlayerPrefs.Save();

        StartCoroutine(BackEventState());
    }

    //back to event state
    IEnumerator BackEventState()
    {
        //unlock next event
        for (int i = 1; i < 30; i++)
        {
            // Compares the active scene name against Event1 to Event29. A match on Event i unlocks
            // i + 1, so Event14 adds 15 and Event29 adds 30. Any other scene name unlocks nothing.
            string eventName = "Event" + i.ToString();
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
                    // With no saved list, event 1 and the next event are appended to lvLists,
                    // after any entries it already holds, and the result becomes the stored list.
                    lvLists.Add(1);
                    lvLists.Add(i + 1);
                    Controller.eventLists = lvLists.ToArray();
                    PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
                    PlayerPrefs.Save();
                }
            }
        }
        yield return new WaitForSeconds(.5f);
        resultBd.SetActive(false);
        yield return new WaitForSeconds(1f);
        // After the show the character stands at x = -1.1, so moven walks it right to x = 0 during
        // the three-second wait.
        moven = true;
        yield return new WaitForSeconds(3f);
        // ShowInterAds is called before the scene change, and then STList replaces this scene.
        Controller.instance.ShowInterAds();
        SceneManager.LoadScene("STList");
    }

    
}
