/*
 * Lets UI toggles pick one sprite for each of eleven named scene objects (Hair, Shirt, Pan, Coat,
 * Shoe, Neck, Ear, Hat, Sock, Glass, Bag) and scores that choice. Start caches each category
 * panel's toggles, plus a ToggleGroup for seven of them, then fills each category's three-number
 * entry on Controller.instance and sums them, so all eleven arrays are set before the first sum.
 * Update copies the on toggles into SpriteRenderers every frame, using each toggle's name as a
 * sprite index. Show*List opens one panel, hides items numbered 2 and up, and re-shows the ones
 * saved in PlayerPrefs through Set*Bot. The *On handlers rescore one category and then the totals.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity calls Start once before this component's first Update, so the toggle arrays that Update
/// walks are filled by then. Score state lives on Controller.instance, not in this class, so the
/// totals that CheckPoints writes are what any other reader of Controller sees.
/// </summary>
public class VSGirl : MonoBehaviour
{
    /// <summary>
    /// Show*List turns this on and BackMainList turns it off; nothing else here touches it.
    /// </summary>
    public GameObject BackLBtn;
    /// <summary>
    /// Hidden by each Show*List call and shown again by BackMainList.
    /// </summary>
    public GameObject mainList;
    /// <summary>
    /// Each category panel is read through transform.GetChild(0), so it needs at least one child.
    /// That first child holds the item toggles as descendants, and its direct children named with
    /// plain integers are the ones Show*List hides and Set*Bot re-shows.
    /// </summary>
    public GameObject hairList;
    public GameObject shirtList;
    public GameObject panList;
    /// <summary>
    /// For coat, neck, ear, hat, sock, glass and bag, the same first child must also carry the
    /// ToggleGroup that Start caches; the other four panels only need their toggles there.
    /// </summary>
    public GameObject coatList;
    public GameObject shoeList;
    public GameObject neckList;
    public GameObject earList;
    public GameObject hatList;
    public GameObject sockList;
    public GameObject bagList;
    public GameObject glassList;
    /// <summary>
    /// Indexed by the integer parsed from a toggle's name in Update, not by the toggle's array
    /// position: a hair toggle named 7 shows hairs[7]. Every name used by a toggle that can be on
    /// needs an entry here.
    /// </summary>
    public Sprite[] hairs;
    public Sprite[] shirts;
    public Sprite[] pans;
    /// <summary>
    /// For the seven categories that score their first item as zero, that first toggle still shows
    /// a sprite in Update, so index 0 needs an entry like any other if that toggle is named 0.
    /// </summary>
    public Sprite[] coats;
    public Sprite[] shoes;
    public Sprite[] ears;
    public Sprite[] necks;
    public Sprite[] hats;
    public Sprite[] socks;
    public Sprite[] glasses;
    public Sprite[] bags;

    /// <summary>
    /// Filled once in Start and never rebuilt. Check*Points reads these by position, Show*List uses
    /// their Length as the upper bound of names to hide, and Update walks them every frame, so a
    /// toggle created after Start is invisible to all three.
    /// </summary>
    private Toggle[] allhairs;
    private Toggle[] allshirts;
    private Toggle[] allpans;
    private Toggle[] allcoats;
    private Toggle[] allshoes;
    private Toggle[] allears;
    private Toggle[] allnecks;
    private Toggle[] allhats;
    private Toggle[] allsocks;
    private Toggle[] allglasses;
    private Toggle[] allbags;

    /// <summary>
    /// Cached only for the seven categories whose On handler forces item 0 on when AnyTogglesOn
    /// reports no selection.
    /// </summary>
    private ToggleGroup CoatTGs;
    private ToggleGroup EarTGs;
    private ToggleGroup NeckTGs;
    private ToggleGroup HatTGs;
    private ToggleGroup SockTGs;
    private ToggleGroup GlassTGs;
    private ToggleGroup BagTGs;

    private void Start()
	{
        // The parameterless GetComponentsInChildren leaves out toggles on inactive objects and
        // returns the rest in hierarchy order, depth first, including one on the child itself.
        // Array position n is therefore the n-th active toggle at Start, and that position, not
        // the name, is what Check*Points scores.
        allhairs = hairList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allshirts = shirtList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allpans = panList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allcoats = coatList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allshoes = shoeList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allnecks = neckList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allears = earList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allhats = hatList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allsocks = sockList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allglasses = glassList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
        allbags = bagList.transform.GetChild(0).GetComponentsInChildren<Toggle>();

        // GetComponent returns null when the first child has no ToggleGroup, and CoatOn would then
        // fail on AnyTogglesOn. The same holds for the six lines below and their handlers.
        CoatTGs = coatList.transform.GetChild(0).GetComponent<ToggleGroup>();
        NeckTGs = neckList.transform.GetChild(0).GetComponent<ToggleGroup>();
        EarTGs = earList.transform.GetChild(0).GetComponent<ToggleGroup>();
        HatTGs = hatList.transform.GetChild(0).GetComponent<ToggleGroup>();
        SockTGs = sockList.transform.GetChild(0).GetComponent<ToggleGroup>();
        GlassTGs = glassList.transform.GetChild(0).GetComponent<ToggleGroup>();
        BagTGs = bagList.transform.GetChild(0).GetComponent<ToggleGroup>();

        // Each Check*Points call must come before CheckPoints, which reads indices 0 to 2 of all
        // eleven Controller arrays. A category with no toggle on at this point leaves its array as
        // Controller holds it, and a null array there makes CheckPoints throw.
        CheckBagPoints();
        CheckCoatPoints();
        CheckEarPoints();
        CheckGlassPoints();
        CheckHairPoints();
        CheckHatPoints();
        CheckNeckPoints();
        CheckPanPoints();
        CheckShirtPoints();
        CheckShoePoints();
        CheckSockPoints();

        // Gives the totals a starting value before any handler runs. Show*List never calls this,
        // so afterwards the totals change only through the *On handlers.
        CheckPoints();
    }

    /// <summary>
    /// Runs every frame and reapplies the current selection, so the shown sprites follow the
    /// toggles even when they change without any handler here being called.
    /// </summary>
    private void Update()
	{
        // int.Parse runs before the isOn test, so every toggle in the array, on or off, must have
        // a name that parses as an integer. Otherwise a FormatException ends this Update call, and
        // the categories after it are not refreshed that frame.
        foreach (Toggle tog in allhairs) // Check every toggle being on
        {
            int num = int.Parse(tog.name);
            // When more than one toggle is on, each one overwrites the sprite in turn, and the one
            // latest in the array is what shows.
            if (tog.isOn) // The current toggle is on
            {
                // GameObject.Find searches active objects only. If no active object is named Hair,
                // GetComponent is called on null and throws. The search repeats every frame for
                // each on toggle.
                GameObject.Find("Hair").GetComponent<SpriteRenderer>().sprite = hairs[num];
            }
        }

        foreach (Toggle tog in allshirts) // Check every toggle being on
        {
            int num = int.Parse(tog.name);
            if (tog.isOn) // The current toggle is on
            {
                // A toggle named n shows shirts[n]. A name outside the array range throws
                // IndexOutOfRangeException, but only while that toggle is on, since the index is
                // read inside the test.
                GameObject.Find("Shirt").GetComponent<SpriteRenderer>().sprite = shirts[num];
            }
        }

        foreach (Toggle tog in allpans) // Check every toggle being on
        {
            int num = int.Parse(tog.name);
            if (tog.isOn) // The current toggle is on
            {
                // Example: if the pan toggle named 12 is on, pans[12] is assigned to the
                // SpriteRenderer on the object named Pan, and the same sprite is set again every
                // frame while it stays on.
                GameObject.Find("Pan").GetComponent<SpriteRenderer>().sprite = pans[num];
            }
        }

        foreach (Toggle tog in allcoats) // Check every toggle being on
        {
            int num = int.Parse(tog.name);
            if (tog.isOn) // The current toggle is on
            {
                // CheckCoatPoints scores the first coat toggle as zeros, yet if that toggle is
                // named 0 it still assigns coats[0] here. So when CoatOn turns it on, the shown
                // sprite changes as well.
                GameObject.Find("Coat").GetComponent<SpriteRenderer>().sprite = coats[num];
            }
        }

        foreach (Toggle tog in allshoes) // Check every toggle being on
        {
            int num = int.Parse(tog.name);
            if (tog.isOn) // The current toggle is on
            {
                // Example: with the shoe toggle named 0 on, shoes[0] is shown on Shoe.
                // CheckShoePoints scores that toggle as {338, 398, 345} only if it is also first
                // in allshoes.
                GameObject.Find("Shoe").GetComponent<SpriteRenderer>().sprite = shoes[num];
            }
        }

        foreach (Toggle tog in allnecks) // Check every toggle being on
        {
            int num = int.Parse(tog.name);
            if (tog.isOn) // The current toggle is on
            {
                // Neck, ear, hat, sock, glass and bag work like coat here: the zero-scoring first
                // item still displays its own sprite.
                GameObject.Find("Neck").GetComponent<SpriteRenderer>().sprite = necks[num];
            }
        }

        foreach (Toggle tog in allears) // Check every toggle being on
        {
            int num = int.Parse(tog.name);
            if (tog.isOn) // The current toggle is on
            {
                GameObject.Find("Ear").GetComponent<SpriteRenderer>().sprite = ears[num];
            }
        }

        foreach (Toggle tog in allhats) // Check every toggle being on
        {
            int num = int.Parse(tog.name);
            if (tog.isOn) // The current toggle is on
            {
                GameObject.Find("Hat").GetComponent<SpriteRenderer>().sprite = hats[num];
            }
        }

        foreach (Toggle tog in allsocks) // Check every toggle being on
        {
            int num = int.Parse(tog.name);
            if (tog.isOn) // The current toggle is on
            {
                // A sock toggle named 0 shows socks[0], even though the same toggle, if it is
                // first in allsocks, adds nothing to the totals.
                GameObject.Find("Sock").GetComponent<SpriteRenderer>().sprite = socks[num];
            }
        }

        foreach (Toggle tog in allglasses) // Check every toggle being on
        {
            int num = int.Parse(tog.name);
            if (tog.isOn) // The current toggle is on
            {
                GameObject.Find("Glass").GetComponent<SpriteRenderer>().sprite = glasses[num];
            }
        }

        foreach (Toggle tog in allbags) // Check every toggle being on
        {
            int num = int.Parse(tog.name);
            if (tog.isOn) // The current toggle is on
            {
                // Bag is handled last, so an exception in any earlier loop leaves the bag sprite
                // unrefreshed for that frame.
                GameObject.Find("Bag").GetComponent<SpriteRenderer>().sprite = bags[num];
            }
        }
    }

    /// <summary>
    /// Returns from any category panel to the main panel. It calls Controller.instance.PlayClick
    /// first, then hides the back button and shows mainList. The totals and item visibility are
    /// left as they are.
    /// </summary>
    public void BackMainList()
	{
        Controller.instance.PlayClick();

        BackLBtn.SetActive(false);

        mainList.SetActive(true);

        // A Unity object reference tests false when it is unassigned or destroyed, so a panel
        // missing from the inspector is skipped rather than throwing. All eleven panels are
        // hidden, whichever one was open.
        if (hairList)
        {
            hairList.SetActive(false);
        }

        if (shirtList)
        {
            shirtList.SetActive(false);
        }

        if (panList)
        {
            panList.SetActive(false);
        }

        if (coatList)
        {
            coatList.SetActive(false);
        }

        if (shoeList)
        {
            shoeList.SetActive(false);
        }

        if (neckList)
        {
            neckList.SetActive(false);
        }

        if (earList)
        {
            earList.SetActive(false);
        }

        if (hatList)
        {
            hatList.SetActive(false);
        }

        if (sockList)
        {
            sockList.SetActive(false);
        }

        if (bagList)
        {
            bagList.SetActive(false);
        }

        if (glassList)
        {
            glassList.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the hair panel and resets which hair items are visible. It recomputes HairP but not
    /// the totals, so StyleP, PersonP, CombineP and TotalP keep their old values until an On
    /// handler calls CheckPoints.
    /// </summary>
    public void ShowHairList()
	{
        Controller.instance.PlayClick();

        BackLBtn.SetActive(true);

        mainList.SetActive(false);
        hairList.SetActive(true);

        // Children named 0 and 1 are never hidden, and the upper bound is the toggle count cached
        // at Start. Example: with 45 hair toggles, children named 2 through 44 are deactivated,
        // while a child named 45 or one with a non-numeric name is left alone. Each i rescans all
        // children, so the work grows with toggles times children.
        for (int i = 2; i < allhairs.Length; i++)
        {
            foreach (Transform child in hairList.transform.GetChild(0).transform)
            {
                // This is plain string equality with i.ToString(), so a child named 02, or 2 with
                // a trailing space, does not match 2.
                if (child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }

        // Must come after the hiding loop: SetHairBot only activates, so calling it first would
        // have its result switched off again.
        SetHairBot();

        // Deactivating a child does not change the isOn of a toggle on it, and allhairs still
        // holds that toggle. A hidden hair item that is on is therefore still scored here.
        CheckHairPoints();
    }

    /// <summary>
    /// Same reset for shirts: children named 2 up to allshirts.Length-1 are hidden, the ShirtBot
    /// list re-shows some of them, and only ShirtP is recomputed. If allshirts holds 40 toggles,
    /// names 2 through 39 are hidden, which matches the highest position CheckShirtPoints tests.
    /// </summary>
    public void ShowShirtList()
    {
        Controller.instance.PlayClick();

        BackLBtn.SetActive(true);

        mainList.SetActive(false);
        shirtList.SetActive(true);

        // The bound allshirts.Length counts toggles, not children, so a child without a toggle is
        // hidden only if its name falls inside that range.
        for (int i = 2; i < allshirts.Length; i++)
        {
            foreach (Transform child in shirtList.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }

        SetShirtBot();

        CheckShirtPoints();
    }

    /// <summary>
    /// Pan version. It calls PlayClick, swaps mainList for panList, hides pan items 2 and up,
    /// re-shows the saved PanBot ones and refreshes PanP. A panel that is already open is reset the
    /// same way.
    /// </summary>
    public void ShowPanList()
    {
        Controller.instance.PlayClick();

        BackLBtn.SetActive(true);

        mainList.SetActive(false);
        panList.SetActive(true);

        for (int i = 2; i < allpans.Length; i++)
        {
            foreach (Transform child in panList.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }

        SetPanBot();

        CheckPanPoints();
    }

    /// <summary>
    /// Coat version. Coat item 0 is the zero-scoring choice that CoatOn falls back to, and because
    /// the hiding loop starts at 2, it stays reachable along with item 1.
    /// </summary>
    public void ShowCoatList()
    {
        Controller.instance.PlayClick();

        BackLBtn.SetActive(true);

        mainList.SetActive(false);
        coatList.SetActive(true);

        for (int i = 2; i < allcoats.Length; i++)
        {
            foreach (Transform child in coatList.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }

        SetCoatBot();

        CheckCoatPoints();
    }

    /// <summary>
    /// Shoe version. With 45 shoe toggles, names 2 through 44 are hidden before SetShoeBot runs.
    /// </summary>
    public void ShowShoeList()
    {
        Controller.instance.PlayClick();

        BackLBtn.SetActive(true);

        mainList.SetActive(false);
        shoeList.SetActive(true);

        for (int i = 2; i < allshoes.Length; i++)
        {
            foreach (Transform child in shoeList.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }

        SetShoeBot();

        CheckShoePoints();
    }

    /// <summary>
    /// Neck version. Items 0 and 1 stay visible, the rest up to allnecks.Length-1 are hidden, and
    /// the ones saved under NeckBot are shown again.
    /// </summary>
    public void ShowNeckList()
    {
        Controller.instance.PlayClick();

        BackLBtn.SetActive(true);

        mainList.SetActive(false);
        neckList.SetActive(true);

        for (int i = 2; i < allnecks.Length; i++)
        {
            foreach (Transform child in neckList.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }

        SetNeckBot();

        CheckNeckPoints();
    }

    /// <summary>
    /// Ear version. Only EarP is refreshed, so the totals on Controller still reflect the ear
    /// triple from the last EarOn call or from Start.
    /// </summary>
    public void ShowEarList()
    {
        Controller.instance.PlayClick();

        BackLBtn.SetActive(true);

        mainList.SetActive(false);
        earList.SetActive(true);

        // If allears has fewer than three entries, the loop body never runs and no ear item is
        // hidden.
        for (int i = 2; i < allears.Length; i++)
        {
            foreach (Transform child in earList.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }

        SetEarBot();

        CheckEarPoints();
    }

    /// <summary>
    /// Hat version. Only mainList is hidden here, so another category panel that is active stays
    /// active beside hatList; BackMainList is what hides them all.
    /// </summary>
    public void ShowHatList()
    {
        Controller.instance.PlayClick();

        BackLBtn.SetActive(true);

        mainList.SetActive(false);
        hatList.SetActive(true);

        for (int i = 2; i < allhats.Length; i++)
        {
            foreach (Transform child in hatList.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }

        SetHatBot();

        CheckHatPoints();
    }

    /// <summary>
    /// Sock version. With 28 sock toggles, children named 2 through 27 are hidden before the
    /// SockBot list is applied.
    /// </summary>
    public void ShowSockList()
    {
        Controller.instance.PlayClick();

        BackLBtn.SetActive(true);

        mainList.SetActive(false);
        sockList.SetActive(true);

        for (int i = 2; i < allsocks.Length; i++)
        {
            foreach (Transform child in sockList.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }

        SetSockBot();

        CheckSockPoints();
    }

    /// <summary>
    /// Bag version, using the same order: hide, re-show from BagBot, then refresh BagP.
    /// </summary>
    public void ShowBagList()
    {
        Controller.instance.PlayClick();

        BackLBtn.SetActive(true);

        mainList.SetActive(false);
        bagList.SetActive(true);

        for (int i = 2; i < allbags.Length; i++)
        {
            foreach (Transform child in bagList.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }

        SetBagBot();

        CheckBagPoints();
    }

    /// <summary>
    /// Glass version. It follows the same hide, re-show and rescore order as the other ten panels.
    /// </summary>
    public void ShowGlassList()
    {
        Controller.instance.PlayClick();

        BackLBtn.SetActive(true);

        mainList.SetActive(false);
        glassList.SetActive(true);

        for (int i = 2; i < allglasses.Length; i++)
        {
            foreach (Transform child in glassList.transform.GetChild(0).transform)
            {
                if (child.gameObject.name == i.ToString())
                {
                    child.gameObject.SetActive(false);
                }
            }
        }

        SetGlassBot();

        CheckGlassPoints();
    }

    /// <summary>
    /// Item handler for hair. It calls Controller.instance.PlayChangeSd, then rescores hair before
    /// the totals, because CheckPoints reads HairP. There is no fallback: with no hair toggle on,
    /// CheckHairPoints assigns nothing and the previous hair triple keeps counting.
    /// </summary>
    public void HairOn()
	{
        Controller.instance.PlayChangeSd();

        CheckHairPoints();
        CheckPoints();
    }

    /// <summary>
    /// Shirt handler, with the same order of CheckShirtPoints before CheckPoints. Example: turning
    /// on shirt position 17 sets ShirtP to {4884, 4952, 4804}, and CheckPoints then adds those into
    /// the three column sums.
    /// </summary>
    public void ShirtOn()
    {
        Controller.instance.PlayChangeSd();

        CheckShirtPoints();
        CheckPoints();
    }

    /// <summary>
    /// Pan handler. Pan has no cached ToggleGroup, so if several pans are on, the first one by
    /// position is scored here, while Update shows the last one by position.
    /// </summary>
    public void PanOn()
    {
        Controller.instance.PlayChangeSd();

        CheckPanPoints();
        CheckPoints();
    }

    /// <summary>
    /// Shoe handler. Like hair, shirt and pan, it has no fallback selection.
    /// </summary>
    public void ShoeOn()
    {
        Controller.instance.PlayChangeSd();

        CheckShoePoints();
        CheckPoints();
    }

    /// <summary>
    /// Coat handler. Coat item 0 stands for a zero score, and this handler falls back to it.
    /// </summary>
    public void CoatOn()
    {
        Controller.instance.PlayChangeSd();

        // AnyTogglesOn becomes false once the selected coat is switched off, which the group
        // permits only when allowSwitchOff is set. Forcing allcoats[0] on restores one selection,
        // so CheckCoatPoints sets CoatP to zeros instead of keeping the coat that was turned off.
        if (!CoatTGs.AnyTogglesOn())
        {
            // This is position 0 in allcoats, the first active toggle in hierarchy order at Start.
            // Update shows the sprite chosen by that toggle's name.
            allcoats[0].isOn = true;
        }

        CheckCoatPoints();
        CheckPoints();
    }

    /// <summary>
    /// Neck handler, with the same fallback to allnecks[0], which scores {0, 0, 0}.
    /// </summary>
    public void NeckOn()
    {
        Controller.instance.PlayChangeSd();

        if (!NeckTGs.AnyTogglesOn())
        {
            allnecks[0].isOn = true;
        }

        CheckNeckPoints();
        CheckPoints();
    }

    /// <summary>
    /// Ear handler. Example: switching off the only ear toggle that is on leaves EarTGs with none
    /// on, so allears[0] is turned on, EarP becomes three zeros, and the totals drop by the removed
    /// ear's numbers.
    /// </summary>
    public void EarOn()
    {
        Controller.instance.PlayChangeSd();

        if (!EarTGs.AnyTogglesOn())
        {
            allears[0].isOn = true;
        }

        CheckEarPoints();
        CheckPoints();
    }

    /// <summary>
    /// Hat handler. The fallback runs before CheckHatPoints, so the hat triple is computed from the
    /// corrected selection.
    /// </summary>
    public void HatOn()
    {
        Controller.instance.PlayChangeSd();

        if (!HatTGs.AnyTogglesOn())
        {
            allhats[0].isOn = true;
        }

        CheckHatPoints();
        CheckPoints();
    }

    /// <summary>
    /// Sock handler. If SockTGs is null because the panel's first child has no ToggleGroup,
    /// AnyTogglesOn throws before any scoring.
    /// </summary>
    public void SockOn()
    {
        Controller.instance.PlayChangeSd();

        if (!SockTGs.AnyTogglesOn())
        {
            allsocks[0].isOn = true;
        }

        CheckSockPoints();
        CheckPoints();
    }

    /// <summary>
    /// Glass handler, with the same fallback and order.
    /// </summary>
    public void GlassOn()
    {
        Controller.instance.PlayChangeSd();

        if (!GlassTGs.AnyTogglesOn())
        {
            allglasses[0].isOn = true;
        }

        CheckGlassPoints();
        CheckPoints();
    }

    /// <summary>
    /// Bag handler, the last of the seven with a fallback to item 0.
    /// </summary>
    public void BagOn()
    {
        Controller.instance.PlayChangeSd();

        if (!BagTGs.AnyTogglesOn())
        {
            allbags[0].isOn = true;
        }

        CheckBagPoints();
        CheckPoints();
    }

    /// <summary>
    /// Re-activates the hair items whose names appear in the int array saved under PlayerPrefs key
    /// HairBot, and copies that array into the static Controller.hairBot. With no such key nothing
    /// happens, not even the copy. It never deactivates anything, so it relies on ShowHairList
    /// having hidden items first.
    /// </summary>
    public void SetHairBot()
	{
        foreach (Transform child in hairList.transform.GetChild(0).transform)
        {
            // The key test and PlayerPrefsX.GetIntArray sit inside the child loop, so the saved
            // array is read once per child; every read returns the same data within one call.
            if (PlayerPrefs.HasKey("HairBot"))
            {
                Controller.hairBot = PlayerPrefsX.GetIntArray("HairBot");

                foreach (int num in Controller.hairBot)
                {
                    // Example: a saved array {3, 17} turns on the children named 3 and 17.
                    // Duplicates, or numbers with no matching child, change nothing further.
                    if (child.gameObject.name == num.ToString())
                    {
                        child.gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shirt version, keyed by ShirtBot and stored into Controller.shirtBot.
    /// </summary>
    public void SetShirtBot()
    {
        foreach (Transform child in shirtList.transform.GetChild(0).transform)
        {
            if (PlayerPrefs.HasKey("ShirtBot"))
            {
                Controller.shirtBot = PlayerPrefsX.GetIntArray("ShirtBot");

                foreach (int num in Controller.shirtBot)
                {
                    // The numbers 0 and 1 may appear in the array. ShowShirtList never hides those
                    // children, so activating them matters only if something else deactivated
                    // them.
                    if (child.gameObject.name == num.ToString())
                    {
                        child.gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Pan version, keyed by PanBot. Controller.panBot keeps its previous value when the key is
    /// missing.
    /// </summary>
    public void SetPanBot()
    {
        foreach (Transform child in panList.transform.GetChild(0).transform)
        {
            if (PlayerPrefs.HasKey("PanBot"))
            {
                Controller.panBot = PlayerPrefsX.GetIntArray("PanBot");

                foreach (int num in Controller.panBot)
                {
                    if (child.gameObject.name == num.ToString())
                    {
                        child.gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Coat version, keyed by CoatBot and stored into Controller.coatBot.
    /// </summary>
    public void SetCoatBot()
    {
        foreach (Transform child in coatList.transform.GetChild(0).transform)
        {
            if (PlayerPrefs.HasKey("CoatBot"))
            {
                Controller.coatBot = PlayerPrefsX.GetIntArray("CoatBot");

                foreach (int num in Controller.coatBot)
                {
                    if (child.gameObject.name == num.ToString())
                    {
                        child.gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shoe version, keyed by ShoeBot and stored into Controller.shoeBot.
    /// </summary>
    public void SetShoeBot()
    {
        foreach (Transform child in shoeList.transform.GetChild(0).transform)
        {
            if (PlayerPrefs.HasKey("ShoeBot"))
            {
                Controller.shoeBot = PlayerPrefsX.GetIntArray("ShoeBot");

                foreach (int num in Controller.shoeBot)
                {
                    if (child.gameObject.name == num.ToString())
                    {
                        child.gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Ear version, keyed by EarBot and writing Controller.earBot.
    /// </summary>
    public void SetEarBot()
    {
        foreach (Transform child in earList.transform.GetChild(0).transform)
        {
            if (PlayerPrefs.HasKey("EarBot"))
            {
                Controller.earBot = PlayerPrefsX.GetIntArray("EarBot");

                foreach (int num in Controller.earBot)
                {
                    if (child.gameObject.name == num.ToString())
                    {
                        child.gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Neck version, keyed by NeckBot and writing Controller.neckBot.
    /// </summary>
    public void SetNeckBot()
    {
        foreach (Transform child in neckList.transform.GetChild(0).transform)
        {
            if (PlayerPrefs.HasKey("NeckBot"))
            {
                Controller.neckBot = PlayerPrefsX.GetIntArray("NeckBot");

                foreach (int num in Controller.neckBot)
                {
                    if (child.gameObject.name == num.ToString())
                    {
                        child.gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hat version, keyed by HatBot and writing Controller.hatBot.
    /// </summary>
    public void SetHatBot()
    {
        foreach (Transform child in hatList.transform.GetChild(0).transform)
        {
            if (PlayerPrefs.HasKey("HatBot"))
            {
                Controller.hatBot = PlayerPrefsX.GetIntArray("HatBot");

                foreach (int num in Controller.hatBot)
                {
                    if (child.gameObject.name == num.ToString())
                    {
                        child.gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sock version, keyed by SockBot and writing Controller.sockBot.
    /// </summary>
    public void SetSockBot()
    {
        foreach (Transform child in sockList.transform.GetChild(0).transform)
        {
            if (PlayerPrefs.HasKey("SockBot"))
            {
                Controller.sockBot = PlayerPrefsX.GetIntArray("SockBot");

                foreach (int num in Controller.sockBot)
                {
                    if (child.gameObject.name == num.ToString())
                    {
                        child.gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Bag version, keyed by BagBot and writing Controller.bagBot.
    /// </summary>
    public void SetBagBot()
    {
        foreach (Transform child in bagList.transform.GetChild(0).transform)
        {
            if (PlayerPrefs.HasKey("BagBot"))
            {
                Controller.bagBot = PlayerPrefsX.GetIntArray("BagBot");

                foreach (int num in Controller.bagBot)
                {
                    if (child.gameObject.name == num.ToString())
                    {
                        child.gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Glass version, keyed by GlassBot. SetAllBot calls this when glassList is active.
    /// </summary>
    public void SetGlassBot()
    {
        foreach (Transform child in glassList.transform.GetChild(0).transform)
        {
            if (PlayerPrefs.HasKey("GlassBot"))
            {
                Controller.glassBot = PlayerPrefsX.GetIntArray("GlassBot");

                foreach (int num in Controller.glassBot)
                {
                    if (child.gameObject.name == num.ToString())
                    {
                        child.gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Maps the first hair toggle that is on, by array position, to a fixed triple on
    /// Controller.instance.HairP. CheckPoints adds index 0 into StyleP, 1 into PersonP and 2 into
    /// CombineP. The tests run from position 0 upward and stop at the first match.
    /// </summary>
    public void CheckHairPoints()
	{
        // Each branch stores a new array rather than editing HairP in place, so a reference taken
        // earlier to the old array keeps the old numbers.
        if (allhairs[0].isOn)
		{
            Controller.instance.HairP = new int[] { 365, 299, 461 };
        }
        else if (allhairs[1].isOn)
        {
            Controller.instance.HairP = new int[] { 254, 331, 288 };
        }
        else if (allhairs[2].isOn)
        {
            Controller.instance.HairP = new int[] { 309, 288, 276 };
        }
        else if (allhairs[3].isOn)
        {
            // Example: with positions 0 to 2 off and 3 on, HairP becomes {801, 792, 698}, and
            // positions 4 and later are not examined.
            Controller.instance.HairP = new int[] { 801, 792, 698 };
        }
        else if (allhairs[4].isOn)
        {
            Controller.instance.HairP = new int[] { 642, 602, 598 };
        }
        else if (allhairs[5].isOn)
        {
            Controller.instance.HairP = new int[] { 582, 557, 601 };
        }
        else if (allhairs[6].isOn)
        {
            Controller.instance.HairP = new int[] { 688, 757, 594 };
        }
        else if (allhairs[7].isOn)
        {
            Controller.instance.HairP = new int[] { 893, 903, 935 };
        }
        else if (allhairs[8].isOn)
        {
            Controller.instance.HairP = new int[] { 998, 952, 931 };
        }
        else if (allhairs[9].isOn)
        {
            Controller.instance.HairP = new int[] { 1023, 995, 983 };
        }
        else if (allhairs[10].isOn)
        {
            Controller.instance.HairP = new int[] { 890, 889, 1012 };
        }
        else if (allhairs[11].isOn)
        {
            Controller.instance.HairP = new int[] { 994, 893, 908 };
        }
        else if (allhairs[12].isOn)
        {
            Controller.instance.HairP = new int[] { 994, 1016, 1011 };
        }
        else if (allhairs[13].isOn)
        {
            Controller.instance.HairP = new int[] { 1128, 1208, 1084 };
        }
        else if (allhairs[14].isOn)
        {
            Controller.instance.HairP = new int[] { 889, 924, 901 };
        }
        else if (allhairs[15].isOn)
        {
            Controller.instance.HairP = new int[] { 1164, 1456, 1279 };
        }
        else if (allhairs[16].isOn)
        {
            Controller.instance.HairP = new int[] { 1336, 1488, 1564 };
        }
        else if (allhairs[17].isOn)
        {
            Controller.instance.HairP = new int[] { 1287, 1169, 1223 };
        }
        else if (allhairs[18].isOn)
        {
            Controller.instance.HairP = new int[] { 1489, 1386, 1545 };
        }
        else if (allhairs[19].isOn)
        {
            Controller.instance.HairP = new int[] { 1775, 1483, 1356 };
        }
        else if (allhairs[20].isOn)
        {
            Controller.instance.HairP = new int[] { 2125, 2359, 2580 };
        }
        else if (allhairs[21].isOn)
        {
            Controller.instance.HairP = new int[] { 2025, 2859, 2080 };
        }
        else if (allhairs[22].isOn)
        {
            Controller.instance.HairP = new int[] { 2835, 3261, 3154 };
        }
        else if (allhairs[23].isOn)
        {
            Controller.instance.HairP = new int[] { 3898, 3968, 3987 };
        }
        else if (allhairs[24].isOn)
        {
            Controller.instance.HairP = new int[] { 4176, 4930, 4815 };
        }
        else if (allhairs[25].isOn)
        {
            Controller.instance.HairP = new int[] { 4859, 4669, 5192 };
        }
        else if (allhairs[26].isOn)
        {
            Controller.instance.HairP = new int[] { 4858, 4786, 5494 };
        }
        else if (allhairs[27].isOn)
        {
            Controller.instance.HairP = new int[] { 8256, 8728, 8947 };
        }
        else if (allhairs[28].isOn)
        {
            Controller.instance.HairP = new int[] { 7514, 7936, 7560 };
        }
        else if (allhairs[29].isOn)
        {
            Controller.instance.HairP = new int[] { 7273, 7787, 7948 };
        }
        else if (allhairs[30].isOn)
        {
            Controller.instance.HairP = new int[] { 8814, 8884, 8482 };
        }
        else if (allhairs[31].isOn)
        {
            Controller.instance.HairP = new int[] { 9957, 9612, 9195 };
        }
        else if (allhairs[32].isOn)
        {
            Controller.instance.HairP = new int[] { 11682, 12728, 12217 };
        }
        else if (allhairs[33].isOn)
        {
            Controller.instance.HairP = new int[] { 10353, 10629, 11193 };
        }
        else if (allhairs[34].isOn)
        {
            Controller.instance.HairP = new int[] { 15826, 16194, 15865 };
        }
        else if (allhairs[35].isOn)
        {
            Controller.instance.HairP = new int[] { 13359, 13998, 14452 };
        }
        else if (allhairs[36].isOn)
        {
            Controller.instance.HairP = new int[] { 11747, 12861, 11836 };
        }
        else if (allhairs[37].isOn)
        {
            Controller.instance.HairP = new int[] { 14461, 14295, 14247 };
        }
        else if (allhairs[38].isOn)
        {
            Controller.instance.HairP = new int[] { 17586, 18260, 18817 };
        }
        else if (allhairs[39].isOn)
        {
            Controller.instance.HairP = new int[] { 19826, 19812, 19594 };
        }
        else if (allhairs[40].isOn)
        {
            Controller.instance.HairP = new int[] { 17629, 17362, 15768 };
        }
        else if (allhairs[41].isOn)
        {
            Controller.instance.HairP = new int[] { 21936, 24725, 22367 };
        }
        else if (allhairs[42].isOn)
        {
            Controller.instance.HairP = new int[] { 28763, 27584, 26289 };
        }
        else if (allhairs[43].isOn)
        {
            Controller.instance.HairP = new int[] { 20892, 22945, 23578 };
        }
        else if (allhairs[44].isOn)
        {
            // If no hair toggle up to here is on, HairP is left unchanged. Reaching this test
            // reads allhairs[44], so the array must then hold at least 45 toggles, or
            // IndexOutOfRangeException is thrown.
            Controller.instance.HairP = new int[] { 27892, 28945, 27578 };
        }
    }

    /// <summary>
    /// Same first-match lookup for shirts over positions 0 to 39, writing ShirtP. Reaching the last
    /// test needs 40 toggles, and with none on, ShirtP is left as it was.
    /// </summary>
    public void CheckShirtPoints()
    {
        if (allshirts[0].isOn)
        {
            Controller.instance.ShirtP = new int[] { 458, 455, 671 };
        }
        else if (allshirts[1].isOn)
        {
            Controller.instance.ShirtP = new int[] { 399, 379, 442 };
        }
        else if (allshirts[2].isOn)
        {
            Controller.instance.ShirtP = new int[] { 271, 333, 283 };
        }
        else if (allshirts[3].isOn)
        {
            Controller.instance.ShirtP = new int[] { 305, 369, 311 };
        }
        else if (allshirts[4].isOn)
        {
            Controller.instance.ShirtP = new int[] { 517, 529, 574 };
        }
        else if (allshirts[5].isOn)
        {
            Controller.instance.ShirtP = new int[] { 696, 613, 678 };
        }
        else if (allshirts[6].isOn)
        {
            Controller.instance.ShirtP = new int[] { 797, 719, 785 };
        }
        else if (allshirts[7].isOn)
        {
            Controller.instance.ShirtP = new int[] { 873, 862, 846 };
        }
        else if (allshirts[8].isOn)
        {
            Controller.instance.ShirtP = new int[] { 681, 677, 692 };
        }
        else if (allshirts[9].isOn)
        {
            Controller.instance.ShirtP = new int[] { 781, 702, 775 };
        }
        else if (allshirts[10].isOn)
        {
            Controller.instance.ShirtP = new int[] { 631, 536, 692 };
        }
        else if (allshirts[11].isOn)
        {
            Controller.instance.ShirtP = new int[] { 860, 808, 873 };
        }
        else if (allshirts[12].isOn)
        {
            Controller.instance.ShirtP = new int[] { 1093, 1102, 1284 };
        }
        else if (allshirts[13].isOn)
        {
            Controller.instance.ShirtP = new int[] { 947, 941, 983 };
        }
        else if (allshirts[14].isOn)
        {
            Controller.instance.ShirtP = new int[] { 1257, 1153, 1204 };
        }
        else if (allshirts[15].isOn)
        {
            Controller.instance.ShirtP = new int[] { 1584, 1452, 1504 };
        }
        else if (allshirts[16].isOn)
        {
            Controller.instance.ShirtP = new int[] { 2410, 2274, 2259 };
        }
        else if (allshirts[17].isOn)
        {
            // Example: shirt position 17 gives ShirtP = {4884, 4952, 4804}, which is added column
            // by column into the totals.
            Controller.instance.ShirtP = new int[] { 4884, 4952, 4804 };
        }
        else if (allshirts[18].isOn)
        {
            Controller.instance.ShirtP = new int[] { 3792, 3803, 3683 };
        }
        else if (allshirts[19].isOn)
        {
            Controller.instance.ShirtP = new int[] { 5648, 5594, 5463 };
        }
        else if (allshirts[20].isOn)
        {
            Controller.instance.ShirtP = new int[] { 3759, 3484, 3163 };
        }
        else if (allshirts[21].isOn)
        {
            Controller.instance.ShirtP = new int[] { 4850, 4951, 4902 };
        }
        else if (allshirts[22].isOn)
        {
            Controller.instance.ShirtP = new int[] { 5759, 5742, 5572 };
        }
        else if (allshirts[23].isOn)
        {
            Controller.instance.ShirtP = new int[] { 5803, 5710, 5749 };
        }
        else if (allshirts[24].isOn)
        {
            Controller.instance.ShirtP = new int[] { 6584, 6278, 6906 };
        }
        else if (allshirts[25].isOn)
        {
            Controller.instance.ShirtP = new int[] { 6683, 6748, 6017 };
        }
        else if (allshirts[26].isOn)
        {
            Controller.instance.ShirtP = new int[] { 8358, 8016, 8269 };
        }
        else if (allshirts[27].isOn)
        {
            Controller.instance.ShirtP = new int[] { 7471, 7361, 7617 };
        }
        else if (allshirts[28].isOn)
        {
            Controller.instance.ShirtP = new int[] { 9217, 9015, 9871 };
        }
        else if (allshirts[29].isOn)
        {
            Controller.instance.ShirtP = new int[] { 11717, 12037, 11163 };
        }
        else if (allshirts[30].isOn)
        {
            Controller.instance.ShirtP = new int[] { 13501, 14865, 15986 };
        }
        else if (allshirts[31].isOn)
        {
            Controller.instance.ShirtP = new int[] { 17891, 16538, 14618 };
        }
        else if (allshirts[32].isOn)
        {
            Controller.instance.ShirtP = new int[] { 14817, 11791, 13016 };
        }
        else if (allshirts[33].isOn)
        {
            Controller.instance.ShirtP = new int[] { 16015, 15518, 15836 };
        }
        else if (allshirts[34].isOn)
        {
            Controller.instance.ShirtP = new int[] { 15501, 14865, 12986 };
        }
        else if (allshirts[35].isOn)
        {
            Controller.instance.ShirtP = new int[] { 19015, 20145, 21219 };
        }
        else if (allshirts[36].isOn)
        {
            Controller.instance.ShirtP = new int[] { 27891, 25816, 28015 };
        }
        else if (allshirts[37].isOn)
        {
            Controller.instance.ShirtP = new int[] { 26035, 26953, 25219 };
        }
        else if (allshirts[38].isOn)
        {
            Controller.instance.ShirtP = new int[] { 31819, 30286, 31017 };
        }
        else if (allshirts[39].isOn)
        {
            Controller.instance.ShirtP = new int[] { 32016, 33916, 34384 };
        }
    }

    /// <summary>
    /// Same lookup for pans over positions 0 to 39, writing PanP. Reaching the last test needs 40
    /// toggles.
    /// </summary>
    public void CheckPanPoints()
    {
        if (allpans[0].isOn)
        {
            // Example: pan position 0 gives {355, 343, 321}; this is the value Start computes if
            // the first pan toggle is on.
            Controller.instance.PanP = new int[] { 355, 343, 321 };
        }
        else if (allpans[1].isOn)
        {
            Controller.instance.PanP = new int[] { 458, 437, 401 };
        }
        else if (allpans[2].isOn)
        {
            Controller.instance.PanP = new int[] { 558, 571, 581 };
        }
        else if (allpans[3].isOn)
        {
            Controller.instance.PanP = new int[] { 668, 601, 638 };
        }
        else if (allpans[4].isOn)
        {
            Controller.instance.PanP = new int[] { 768, 718, 739 };
        }
        else if (allpans[5].isOn)
        {
            Controller.instance.PanP = new int[] { 691, 679, 615 };
        }
        else if (allpans[6].isOn)
        {
            Controller.instance.PanP = new int[] { 792, 776, 837 };
        }
        else if (allpans[7].isOn)
        {
            Controller.instance.PanP = new int[] { 881, 812, 893 };
        }
        else if (allpans[8].isOn)
        {
            Controller.instance.PanP = new int[] { 801, 883, 889 };
        }
        else if (allpans[9].isOn)
        {
            Controller.instance.PanP = new int[] { 915, 983, 981 };
        }
        else if (allpans[10].isOn)
        {
            Controller.instance.PanP = new int[] { 996, 899, 968 };
        }
        else if (allpans[11].isOn)
        {
            Controller.instance.PanP = new int[] { 861, 878, 882 };
        }
        else if (allpans[12].isOn)
        {
            Controller.instance.PanP = new int[] { 1094, 1059, 1067 };
        }
        else if (allpans[13].isOn)
        {
            Controller.instance.PanP = new int[] { 1158, 1204, 1148 };
        }
        else if (allpans[14].isOn)
        {
            Controller.instance.PanP = new int[] { 1258, 1228, 1286 };
        }
        else if (allpans[15].isOn)
        {
            Controller.instance.PanP = new int[] { 1548, 1603, 1639 };
        }
        else if (allpans[16].isOn)
        {
            Controller.instance.PanP = new int[] { 1603, 1704, 1678 };
        }
        else if (allpans[17].isOn)
        {
            Controller.instance.PanP = new int[] { 1404, 1580, 1463 };
        }
        else if (allpans[18].isOn)
        {
            Controller.instance.PanP = new int[] { 2691, 2718, 2217 };
        }
        else if (allpans[19].isOn)
        {
            Controller.instance.PanP = new int[] { 3691, 3338, 3237 };
        }
        else if (allpans[20].isOn)
        {
            Controller.instance.PanP = new int[] { 5016, 5947, 5738 };
        }
        else if (allpans[21].isOn)
        {
            Controller.instance.PanP = new int[] { 6916, 6859, 6351 };
        }
        else if (allpans[22].isOn)
        {
            Controller.instance.PanP = new int[] { 8016, 8601, 8864 };
        }
        else if (allpans[23].isOn)
        {
            Controller.instance.PanP = new int[] { 12836, 11027, 13571 };
        }
        else if (allpans[24].isOn)
        {
            Controller.instance.PanP = new int[] { 15279, 16590, 15380 };
        }
        else if (allpans[25].isOn)
        {
            Controller.instance.PanP = new int[] { 18914, 19595, 21106 };
        }
        else if (allpans[26].isOn)
        {
            Controller.instance.PanP = new int[] { 13691, 15484, 21792 };
        }
        else if (allpans[27].isOn)
        {
            Controller.instance.PanP = new int[] { 27015, 25167, 28025 };
        }
        else if (allpans[28].isOn)
        {
            Controller.instance.PanP = new int[] { 25169, 26168, 24683 };
        }
        else if (allpans[29].isOn)
        {
            Controller.instance.PanP = new int[] { 34169, 33791, 33802 };
        }
        else if (allpans[30].isOn)
        {
            Controller.instance.PanP = new int[] { 45170, 55190, 59858 };
        }
        else if (allpans[31].isOn)
        {
            Controller.instance.PanP = new int[] { 59015, 67291, 67169 };
        }
        else if (allpans[32].isOn)
        {
            Controller.instance.PanP = new int[] { 65718, 67169, 69164 };
        }
        else if (allpans[33].isOn)
        {
            Controller.instance.PanP = new int[] { 67179, 65015, 66180 };
        }
        else if (allpans[34].isOn)
        {
            Controller.instance.PanP = new int[] { 55479, 55851, 57015 };
        }
        else if (allpans[35].isOn)
        {
            Controller.instance.PanP = new int[] { 60158, 63781, 66915 };
        }
        else if (allpans[36].isOn)
        {
            Controller.instance.PanP = new int[] { 64816, 65631, 67683 };
        }
        else if (allpans[37].isOn)
        {
            Controller.instance.PanP = new int[] { 70150, 78715, 76819 };
        }
        else if (allpans[38].isOn)
        {
            // Position 38 gives {87081, 89816, 83180}. Its 89816 is the largest single entry in
            // any table here, which bounds the sums in CheckPoints.
            Controller.instance.PanP = new int[] { 87081, 89816, 83180 };
        }
        else if (allpans[39].isOn)
        {
            Controller.instance.PanP = new int[] { 88170, 85891, 80168 };
        }
    }

    /// <summary>
    /// Coat scoring: position 0 means no coat and scores zero, while positions 1 to 40 use fixed
    /// triples.
    /// </summary>
    public void CheckCoatPoints()
    {
        if (allcoats[0].isOn)
        {
            // new int[3] is zero-filled, so item 0 adds nothing to any of the three sums.
            Controller.instance.CoatP = new int[3];
        }

        // This is a separate if, not an else of the test above. So when position 0 is on and no
        // other coat is, every test from 1 to 40 still runs and allcoats needs 41 entries. If
        // nothing at all is on, CoatP is left unchanged.
        if (allcoats[1].isOn)
        {
            // Example: coat position 1 gives {358, 540, 360}.
            Controller.instance.CoatP = new int[] { 358, 540, 360 };
        }
        else if (allcoats[2].isOn)
        {
            Controller.instance.CoatP = new int[] { 548, 521, 505 };
        }
        else if (allcoats[3].isOn)
        {
            Controller.instance.CoatP = new int[] { 428, 401, 427 };
        }
        else if (allcoats[4].isOn)
        {
            Controller.instance.CoatP = new int[] { 559, 526, 561 };
        }
        else if (allcoats[5].isOn)
        {
            Controller.instance.CoatP = new int[] { 681, 692, 687 };
        }
        else if (allcoats[6].isOn)
        {
            Controller.instance.CoatP = new int[] { 589, 518, 564 };
        }
        else if (allcoats[7].isOn)
        {
            Controller.instance.CoatP = new int[] { 727, 782, 707 };
        }
        else if (allcoats[8].isOn)
        {
            Controller.instance.CoatP = new int[] { 601, 658, 866 };
        }
        else if (allcoats[9].isOn)
        {
            Controller.instance.CoatP = new int[] { 981, 992, 987 };
        }
        else if (allcoats[10].isOn)
        {
            Controller.instance.CoatP = new int[] { 892, 792, 882 };
        }
        else if (allcoats[11].isOn)
        {
            Controller.instance.CoatP = new int[] { 1095, 1153, 1188 };
        }
        else if (allcoats[12].isOn)
        {
            Controller.instance.CoatP = new int[] { 1093, 980, 1081 };
        }
        else if (allcoats[13].isOn)
        {
            Controller.instance.CoatP = new int[] { 1280, 1194, 793 };
        }
        else if (allcoats[14].isOn)
        {
            Controller.instance.CoatP = new int[] { 1183, 1173, 1263 };
        }
        else if (allcoats[15].isOn)
        {
            Controller.instance.CoatP = new int[] { 2749, 2368, 2127 };
        }
        else if (allcoats[16].isOn)
        {
            Controller.instance.CoatP = new int[] { 3016, 3963, 3584 };
        }
        else if (allcoats[17].isOn)
        {
            Controller.instance.CoatP = new int[] { 4251, 4619, 4138 };
        }
        else if (allcoats[18].isOn)
        {
            Controller.instance.CoatP = new int[] { 5749, 5368, 5127 };
        }
        else if (allcoats[19].isOn)
        {
            Controller.instance.CoatP = new int[] { 5894, 5971, 5758 };
        }
        else if (allcoats[20].isOn)
        {
            Controller.instance.CoatP = new int[] { 7691, 7815, 7691 };
        }
        else if (allcoats[21].isOn)
        {
            Controller.instance.CoatP = new int[] { 6801, 6037, 6667 };
        }
        else if (allcoats[22].isOn)
        {
            Controller.instance.CoatP = new int[] { 8704, 8893, 8792 };
        }
        else if (allcoats[23].isOn)
        {
            Controller.instance.CoatP = new int[] { 6738, 6501, 6016 };
        }
        else if (allcoats[24].isOn)
        {
            Controller.instance.CoatP = new int[] { 9015, 8629, 8958 };
        }
        else if (allcoats[25].isOn)
        {
            Controller.instance.CoatP = new int[] { 8836, 7916, 8630 };
        }
        else if (allcoats[26].isOn)
        {
            Controller.instance.CoatP = new int[] { 11014, 11057, 12715 };
        }
        else if (allcoats[27].isOn)
        {
            Controller.instance.CoatP = new int[] { 9042, 9937, 9837 };
        }
        else if (allcoats[28].isOn)
        {
            Controller.instance.CoatP = new int[] { 13375, 12791, 12692 };
        }
        else if (allcoats[29].isOn)
        {
            Controller.instance.CoatP = new int[] { 22620, 21579, 25738 };
        }
        else if (allcoats[30].isOn)
        {
            Controller.instance.CoatP = new int[] { 27839, 28048, 29064 };
        }
        else if (allcoats[31].isOn)
        {
            Controller.instance.CoatP = new int[] { 23690, 22903, 24607 };
        }
        else if (allcoats[32].isOn)
        {
            Controller.instance.CoatP = new int[] { 32801, 34891, 30915 };
        }
        else if (allcoats[33].isOn)
        {
            Controller.instance.CoatP = new int[] { 42679, 41682, 43058 };
        }
        else if (allcoats[34].isOn)
        {
            Controller.instance.CoatP = new int[] { 44582, 46529, 47094 };
        }
        else if (allcoats[35].isOn)
        {
            Controller.instance.CoatP = new int[] { 65859, 62723, 61063 };
        }
        else if (allcoats[36].isOn)
        {
            Controller.instance.CoatP = new int[] { 68048, 65801, 64801 };
        }
        else if (allcoats[37].isOn)
        {
            Controller.instance.CoatP = new int[] { 59048, 58592, 56947 };
        }
        else if (allcoats[38].isOn)
        {
            Controller.instance.CoatP = new int[] { 61582, 62691, 68420 };
        }
        else if (allcoats[39].isOn)
        {
            Controller.instance.CoatP = new int[] { 67801, 65781, 62691 };
        }
        else if (allcoats[40].isOn)
        {
            Controller.instance.CoatP = new int[] { 75701, 79906, 79802 };
        }
    }

    /// <summary>
    /// Shoe scoring over positions 0 to 44, with no zero entry. The array needs 45 toggles for the
    /// last test to be reached.
    /// </summary>
    public void CheckShoePoints()
    {
        if (allshoes[0].isOn)
        {
            // Example: shoe position 0 gives {338, 398, 345}.
            Controller.instance.ShoeP = new int[] { 338, 398, 345 };
        }
        else if (allshoes[1].isOn)
        {
            Controller.instance.ShoeP = new int[] { 658, 628, 675 };
        }
        else if (allshoes[2].isOn)
        {
            Controller.instance.ShoeP = new int[] { 458, 404, 445 };
        }
        else if (allshoes[3].isOn)
        {
            Controller.instance.ShoeP = new int[] { 539, 522, 513 };
        }
        else if (allshoes[4].isOn)
        {
            Controller.instance.ShoeP = new int[] { 589, 537, 582 };
        }
        else if (allshoes[5].isOn)
        {
            Controller.instance.ShoeP = new int[] { 663, 696, 666 };
        }
        else if (allshoes[6].isOn)
        {
            Controller.instance.ShoeP = new int[] { 635, 611, 604 };
        }
        else if (allshoes[7].isOn)
        {
            Controller.instance.ShoeP = new int[] { 747, 736, 783 };
        }
        else if (allshoes[8].isOn)
        {
            Controller.instance.ShoeP = new int[] { 993, 925, 929 };
        }
        else if (allshoes[9].isOn)
        {
            Controller.instance.ShoeP = new int[] { 993, 956, 922 };
        }
        else if (allshoes[10].isOn)
        {
            Controller.instance.ShoeP = new int[] { 867, 895, 819 };
        }
        else if (allshoes[11].isOn)
        {
            Controller.instance.ShoeP = new int[] { 937, 969, 992 };
        }
        else if (allshoes[12].isOn)
        {
            Controller.instance.ShoeP = new int[] { 1037, 1039, 1184 };
        }
        else if (allshoes[13].isOn)
        {
            Controller.instance.ShoeP = new int[] { 913, 928, 984 };
        }
        else if (allshoes[14].isOn)
        {
            Controller.instance.ShoeP = new int[] { 1172, 1125, 1259 };
        }
        else if (allshoes[15].isOn)
        {
            Controller.instance.ShoeP = new int[] { 1261, 1159, 1281 };
        }
        else if (allshoes[16].isOn)
        {
            Controller.instance.ShoeP = new int[] { 1338, 1325, 1237 };
        }
        else if (allshoes[17].isOn)
        {
            Controller.instance.ShoeP = new int[] { 2571, 2793, 2926 };
        }
        else if (allshoes[18].isOn)
        {
            Controller.instance.ShoeP = new int[] { 3180, 3048, 3832 };
        }
        else if (allshoes[19].isOn)
        {
            Controller.instance.ShoeP = new int[] { 2494, 2662, 2057 };
        }
        else if (allshoes[20].isOn)
        {
            Controller.instance.ShoeP = new int[] { 2527, 2757, 2864 };
        }
        else if (allshoes[21].isOn)
        {
            Controller.instance.ShoeP = new int[] { 3736, 3472, 3731 };
        }
        else if (allshoes[22].isOn)
        {
            Controller.instance.ShoeP = new int[] { 4694, 4802, 4276 };
        }
        else if (allshoes[23].isOn)
        {
            Controller.instance.ShoeP = new int[] { 5718, 5159, 5927 };
        }
        else if (allshoes[24].isOn)
        {
            Controller.instance.ShoeP = new int[] { 4058, 5849, 4964 };
        }
        else if (allshoes[25].isOn)
        {
            Controller.instance.ShoeP = new int[] { 7572, 7928, 7018 };
        }
        else if (allshoes[26].isOn)
        {
            Controller.instance.ShoeP = new int[] { 4028, 4493, 4963 };
        }
        else if (allshoes[27].isOn)
        {
            Controller.instance.ShoeP = new int[] { 6815, 6207, 5852 };
        }
        else if (allshoes[28].isOn)
        {
            Controller.instance.ShoeP = new int[] { 6702, 6391, 6850 };
        }
        else if (allshoes[29].isOn)
        {
            Controller.instance.ShoeP = new int[] { 8039, 8391, 8182 };
        }
        else if (allshoes[30].isOn)
        {
            Controller.instance.ShoeP = new int[] { 9394, 9027, 9591 };
        }
        else if (allshoes[31].isOn)
        {
            Controller.instance.ShoeP = new int[] { 10371, 10638, 10397 };
        }
        else if (allshoes[32].isOn)
        {
            Controller.instance.ShoeP = new int[] { 12954, 11650, 12603 };
        }
        else if (allshoes[33].isOn)
        {
            Controller.instance.ShoeP = new int[] { 13869, 14572, 13261 };
        }
        else if (allshoes[34].isOn)
        {
            Controller.instance.ShoeP = new int[] { 13893, 14728, 13582 };
        }
        else if (allshoes[35].isOn)
        {
            Controller.instance.ShoeP = new int[] { 15367, 15004, 15047 };
        }
        else if (allshoes[36].isOn)
        {
            Controller.instance.ShoeP = new int[] { 18924, 18936, 17702 };
        }
        else if (allshoes[37].isOn)
        {
            Controller.instance.ShoeP = new int[] { 32683, 32750, 33017 };
        }
        else if (allshoes[38].isOn)
        {
            Controller.instance.ShoeP = new int[] { 42954, 41650, 42603 };
        }
        else if (allshoes[39].isOn)
        {
            Controller.instance.ShoeP = new int[] { 48502, 47048, 46893 };
        }
        else if (allshoes[40].isOn)
        {
            Controller.instance.ShoeP = new int[] { 55942, 54837, 52252 };
        }
        else if (allshoes[41].isOn)
        {
            Controller.instance.ShoeP = new int[] { 67803, 65278, 64289 };
        }
        else if (allshoes[42].isOn)
        {
            Controller.instance.ShoeP = new int[] { 61604, 60486, 62404 };
        }
        else if (allshoes[43].isOn)
        {
            Controller.instance.ShoeP = new int[] { 66775, 65840, 66949 };
        }
        else if (allshoes[44].isOn)
        {
            Controller.instance.ShoeP = new int[] { 72594, 73791, 70681 };
        }
    }

    /// <summary>
    /// Neck scoring: position 0 is zeros and positions 1 to 34 are fixed triples. With item 0 on,
    /// all 34 later tests run, so allnecks needs 35 entries.
    /// </summary>
    public void CheckNeckPoints()
    {
        if (allnecks[0].isOn)
        {
            Controller.instance.NeckP = new int[3];
        }

        if (allnecks[1].isOn)
        {
            Controller.instance.NeckP = new int[] { 680, 468, 581 };
        }
        else if (allnecks[2].isOn)
        {
            Controller.instance.NeckP = new int[] { 481, 479, 481 };
        }
        else if (allnecks[3].isOn)
        {
            Controller.instance.NeckP = new int[] { 690, 590, 681 };
        }
        else if (allnecks[4].isOn)
        {
            Controller.instance.NeckP = new int[] { 495, 692, 526 };
        }
        else if (allnecks[5].isOn)
        {
            Controller.instance.NeckP = new int[] { 637, 582, 469 };
        }
        else if (allnecks[6].isOn)
        {
            Controller.instance.NeckP = new int[] { 774, 589, 663 };
        }
        else if (allnecks[7].isOn)
        {
            Controller.instance.NeckP = new int[] { 985, 969, 882 };
        }
        else if (allnecks[8].isOn)
        {
            Controller.instance.NeckP = new int[] { 1189, 947, 1016 };
        }
        else if (allnecks[9].isOn)
        {
            Controller.instance.NeckP = new int[] { 1289, 1368, 1527 };
        }
        else if (allnecks[10].isOn)
        {
            Controller.instance.NeckP = new int[] { 2591, 2792, 3588 };
        }
        else if (allnecks[11].isOn)
        {
            Controller.instance.NeckP = new int[] { 682, 527, 381 };
        }
        else if (allnecks[12].isOn)
        {
            Controller.instance.NeckP = new int[] { 378, 379, 471 };
        }
        else if (allnecks[13].isOn)
        {
            Controller.instance.NeckP = new int[] { 2446, 2480, 3793 };
        }
        else if (allnecks[14].isOn)
        {
            Controller.instance.NeckP = new int[] { 3692, 3682, 3894 };
        }
        else if (allnecks[15].isOn)
        {
            Controller.instance.NeckP = new int[] { 5836, 6922, 7903 };
        }
        else if (allnecks[16].isOn)
        {
            // Example: neck position 16 gives {7482, 842, 7954}, so its PersonP share is much
            // smaller than its other two.
            Controller.instance.NeckP = new int[] { 7482, 842, 7954 };
        }
        else if (allnecks[17].isOn)
        {
            Controller.instance.NeckP = new int[] { 13703, 14803, 11593 };
        }
        else if (allnecks[18].isOn)
        {
            Controller.instance.NeckP = new int[] { 17903, 15490, 14803 };
        }
        else if (allnecks[19].isOn)
        {
            Controller.instance.NeckP = new int[] { 7867, 7903, 6373 };
        }
        else if (allnecks[20].isOn)
        {
            Controller.instance.NeckP = new int[] { 5847, 6693, 6903 };
        }
        else if (allnecks[21].isOn)
        {
            Controller.instance.NeckP = new int[] { 15944, 16890, 17934 };
        }
        else if (allnecks[22].isOn)
        {
            Controller.instance.NeckP = new int[] { 19042, 19852, 18526 };
        }
        else if (allnecks[23].isOn)
        {
            Controller.instance.NeckP = new int[] { 14289, 13694, 13693 };
        }
        else if (allnecks[24].isOn)
        {
            Controller.instance.NeckP = new int[] { 12589, 11782, 12903 };
        }
        else if (allnecks[25].isOn)
        {
            Controller.instance.NeckP = new int[] { 20778, 21583, 22937 };
        }
        else if (allnecks[26].isOn)
        {
            Controller.instance.NeckP = new int[] { 22793, 23582, 24593 };
        }
        else if (allnecks[27].isOn)
        {
            Controller.instance.NeckP = new int[] { 21743, 20537, 19043 };
        }
        else if (allnecks[28].isOn)
        {
            Controller.instance.NeckP = new int[] { 18044, 17903, 18483 };
        }
        else if (allnecks[29].isOn)
        {
            Controller.instance.NeckP = new int[] { 11739, 12573, 13945 };
        }
        else if (allnecks[30].isOn)
        {
            Controller.instance.NeckP = new int[] { 10673, 11040, 11063 };
        }
        else if (allnecks[31].isOn)
        {
            Controller.instance.NeckP = new int[] { 14723, 14383, 16383 };
        }
        else if (allnecks[32].isOn)
        {
            Controller.instance.NeckP = new int[] { 17683, 16890, 16893 };
        }
        else if (allnecks[33].isOn)
        {
            Controller.instance.NeckP = new int[] { 25890, 24893, 26852 };
        }
        else if (allnecks[34].isOn)
        {
            Controller.instance.NeckP = new int[] { 23894, 22546, 23792 };
        }
    }

    /// <summary>
    /// Ear scoring: position 0 is zeros and positions 1 to 38 are fixed triples. When item 0 is on,
    /// 39 entries are needed.
    /// </summary>
    public void CheckEarPoints()
    {
        if (allears[0].isOn)
        {
            Controller.instance.EarP = new int[3];
        }

        if (allears[1].isOn)
        {
            Controller.instance.EarP = new int[] { 225, 249, 217 };
        }
        else if (allears[2].isOn)
        {
            Controller.instance.EarP = new int[] { 337, 318, 306 };
        }
        else if (allears[3].isOn)
        {
            Controller.instance.EarP = new int[] { 479, 482, 498 };
        }
        else if (allears[4].isOn)
        {
            Controller.instance.EarP = new int[] { 395, 305, 389 };
        }
        else if (allears[5].isOn)
        {
            // Positions 5 and 9 carry the same triple, {216, 209, 196}, so switching between them
            // leaves the totals unchanged.
            Controller.instance.EarP = new int[] { 216, 209, 196 };
        }
        else if (allears[6].isOn)
        {
            Controller.instance.EarP = new int[] { 225, 216, 251 };
        }
        else if (allears[7].isOn)
        {
            Controller.instance.EarP = new int[] { 248, 231, 274 };
        }
        else if (allears[8].isOn)
        {
            Controller.instance.EarP = new int[] { 256, 273, 206 };
        }
        else if (allears[9].isOn)
        {
            Controller.instance.EarP = new int[] { 216, 209, 196 };
        }
        else if (allears[10].isOn)
        {
            Controller.instance.EarP = new int[] { 1893, 1589, 1693 };
        }
        else if (allears[11].isOn)
        {
            Controller.instance.EarP = new int[] { 4701, 3791, 5569 };
        }
        else if (allears[12].isOn)
        {
            Controller.instance.EarP = new int[] { 892, 655, 888 };
        }
        else if (allears[13].isOn)
        {
            Controller.instance.EarP = new int[] { 1289, 1398, 1077 };
        }
        else if (allears[14].isOn)
        {
            Controller.instance.EarP = new int[] { 2014, 1792, 1693 };
        }
        else if (allears[15].isOn)
        {
            Controller.instance.EarP = new int[] { 1697, 1769, 1315 };
        }
        else if (allears[16].isOn)
        {
            Controller.instance.EarP = new int[] { 1754, 1894, 1565 };
        }
        else if (allears[17].isOn)
        {
            Controller.instance.EarP = new int[] { 1173, 1034, 1250 };
        }
        else if (allears[18].isOn)
        {
            Controller.instance.EarP = new int[] { 1275, 1234, 1183 };
        }
        else if (allears[19].isOn)
        {
            Controller.instance.EarP = new int[] { 2967, 2871, 2718 };
        }
        else if (allears[20].isOn)
        {
            Controller.instance.EarP = new int[] { 4568, 4217, 4814 };
        }
        else if (allears[21].isOn)
        {
            Controller.instance.EarP = new int[] { 2856, 2961, 2258 };
        }
        else if (allears[22].isOn)
        {
            Controller.instance.EarP = new int[] { 7901, 8941, 9631 };
        }
        else if (allears[23].isOn)
        {
            Controller.instance.EarP = new int[] { 6892, 6811, 6724 };
        }
        else if (allears[24].isOn)
        {
            Controller.instance.EarP = new int[] { 3716, 4824, 3368 };
        }
        else if (allears[25].isOn)
        {
            Controller.instance.EarP = new int[] { 7821, 7833, 6892 };
        }
        else if (allears[26].isOn)
        {
            Controller.instance.EarP = new int[] { 5523, 5335, 4756 };
        }
        else if (allears[27].isOn)
        {
            Controller.instance.EarP = new int[] { 2217, 1905, 2571 };
        }
        else if (allears[28].isOn)
        {
            Controller.instance.EarP = new int[] { 3781, 3057, 3168 };
        }
        else if (allears[29].isOn)
        {
            Controller.instance.EarP = new int[] { 7715, 7923, 7614 };
        }
        else if (allears[30].isOn)
        {
            Controller.instance.EarP = new int[] { 9051, 9936, 9216 };
        }
        else if (allears[31].isOn)
        {
            Controller.instance.EarP = new int[] { 2489, 3026, 3159 };
        }
        else if (allears[32].isOn)
        {
            Controller.instance.EarP = new int[] { 11066, 12793, 11893 };
        }
        else if (allears[33].isOn)
        {
            Controller.instance.EarP = new int[] { 8952, 9042, 8473 };
        }
        else if (allears[34].isOn)
        {
            Controller.instance.EarP = new int[] { 14803, 13725, 14791 };
        }
        else if (allears[35].isOn)
        {
            Controller.instance.EarP = new int[] { 11631, 12738, 12789 };
        }
        else if (allears[36].isOn)
        {
            Controller.instance.EarP = new int[] { 9037, 9692, 10637 };
        }
        else if (allears[37].isOn)
        {
            Controller.instance.EarP = new int[] { 5701, 4801, 4791 };
        }
        else if (allears[38].isOn)
        {
            Controller.instance.EarP = new int[] { 13790, 14792, 13842 };
        }
    }

    /// <summary>
    /// Hat scoring: position 0 is zeros and positions 1 to 32 are fixed triples. When item 0 is on,
    /// 33 entries are needed.
    /// </summary>
    public void CheckHatPoints()
    {
        if (allhats[0].isOn)
        {
            Controller.instance.HatP = new int[3];
        }

        if (allhats[1].isOn)
        {
            Controller.instance.HatP = new int[] { 357, 379, 369 };
        }
        else if (allhats[2].isOn)
        {
            Controller.instance.HatP = new int[] { 368, 394, 388 };
        }
        else if (allhats[3].isOn)
        {
            Controller.instance.HatP = new int[] { 427, 481, 414 };
        }
        else if (allhats[4].isOn)
        {
            Controller.instance.HatP = new int[] { 416, 426, 404 };
        }
        else if (allhats[5].isOn)
        {
            Controller.instance.HatP = new int[] { 527, 501, 603 };
        }
        else if (allhats[6].isOn)
        {
            Controller.instance.HatP = new int[] { 483, 552, 589 };
        }
        else if (allhats[7].isOn)
        {
            Controller.instance.HatP = new int[] { 589, 582, 581 };
        }
        else if (allhats[8].isOn)
        {
            Controller.instance.HatP = new int[] { 469, 489, 478 };
        }
        else if (allhats[9].isOn)
        {
            Controller.instance.HatP = new int[] { 1106, 1284, 1304 };
        }
        else if (allhats[10].isOn)
        {
            Controller.instance.HatP = new int[] { 1790, 1704, 1853 };
        }
        else if (allhats[11].isOn)
        {
            Controller.instance.HatP = new int[] { 2593, 2803, 2793 };
        }
        else if (allhats[12].isOn)
        {
            // Example: hat position 12 gives {2258, 2258, 2379}.
            Controller.instance.HatP = new int[] { 2258, 2258, 2379 };
        }
        else if (allhats[13].isOn)
        {
            Controller.instance.HatP = new int[] { 2794, 3014, 2994 };
        }
        else if (allhats[14].isOn)
        {
            Controller.instance.HatP = new int[] { 5802, 4829, 5903 };
        }
        else if (allhats[15].isOn)
        {
            Controller.instance.HatP = new int[] { 3692, 3846, 3890 };
        }
        else if (allhats[16].isOn)
        {
            Controller.instance.HatP = new int[] { 3590, 3803, 3217 };
        }
        else if (allhats[17].isOn)
        {
            Controller.instance.HatP = new int[] { 4803, 4692, 5015 };
        }
        else if (allhats[18].isOn)
        {
            Controller.instance.HatP = new int[] { 4792, 5031, 5814 };
        }
        else if (allhats[19].isOn)
        {
            Controller.instance.HatP = new int[] { 2954, 3179, 3180 };
        }
        else if (allhats[20].isOn)
        {
            Controller.instance.HatP = new int[] { 11045, 9041, 10593 };
        }
        else if (allhats[21].isOn)
        {
            Controller.instance.HatP = new int[] { 7403, 7792, 7147 };
        }
        else if (allhats[22].isOn)
        {
            Controller.instance.HatP = new int[] { 6821, 6802, 6258 };
        }
        else if (allhats[23].isOn)
        {
            Controller.instance.HatP = new int[] { 8528, 8941, 8515 };
        }
        else if (allhats[24].isOn)
        {
            Controller.instance.HatP = new int[] { 9051, 9628, 8582 };
        }
        else if (allhats[25].isOn)
        {
            Controller.instance.HatP = new int[] { 8841, 7816, 7690 };
        }
        else if (allhats[26].isOn)
        {
            Controller.instance.HatP = new int[] { 8526, 8893, 8367 };
        }
        else if (allhats[27].isOn)
        {
            Controller.instance.HatP = new int[] { 7927, 7027, 8146 };
        }
        else if (allhats[28].isOn)
        {
            Controller.instance.HatP = new int[] { 8169, 7934, 8677 };
        }
        else if (allhats[29].isOn)
        {
            Controller.instance.HatP = new int[] { 10371, 10468, 11479 };
        }
        else if (allhats[30].isOn)
        {
            Controller.instance.HatP = new int[] { 7803, 7016, 7367 };
        }
        else if (allhats[31].isOn)
        {
            Controller.instance.HatP = new int[] { 8031, 8901, 9957 };
        }
        else if (allhats[32].isOn)
        {
            Controller.instance.HatP = new int[] { 19480, 15892, 18903 };
        }
    }

    /// <summary>
    /// Sock scoring: position 0 is zeros and positions 1 to 27 are fixed triples. When item 0 is
    /// on, 28 entries are needed.
    /// </summary>
    public void CheckSockPoints()
    {
        if (allsocks[0].isOn)
        {
            Controller.instance.SockP = new int[3];
        }
        // Both the zero case above and this chain run, so position 0 with nothing else on reads
        // all the way through allsocks[27].
        if (allsocks[1].isOn)
        {
            Controller.instance.SockP = new int[] { 138, 169, 168 };
        }
        else if (allsocks[2].isOn)
        {
            // Positions 1 and 2 differ only in the third number, 168 against 193, so only CombineP
            // changes between them.
            Controller.instance.SockP = new int[] { 138, 169, 193 };
        }
        else if (allsocks[3].isOn)
        {
            Controller.instance.SockP = new int[] { 125, 154, 159 };
        }
        else if (allsocks[4].isOn)
        {
            Controller.instance.SockP = new int[] { 257, 211, 257 };
        }
        else if (allsocks[5].isOn)
        {
            Controller.instance.SockP = new int[] { 361, 268, 284 };
        }
        else if (allsocks[6].isOn)
        {
            Controller.instance.SockP = new int[] { 293, 368, 351 };
        }
        else if (allsocks[7].isOn)
        {
            Controller.instance.SockP = new int[] { 159, 193, 148 };
        }
        else if (allsocks[8].isOn)
        {
            Controller.instance.SockP = new int[] { 680, 680, 589 };
        }
        else if (allsocks[9].isOn)
        {
            Controller.instance.SockP = new int[] { 648, 583, 607 };
        }
        else if (allsocks[10].isOn)
        {
            Controller.instance.SockP = new int[] { 701, 727, 739 };
        }
        else if (allsocks[11].isOn)
        {
            Controller.instance.SockP = new int[] { 893, 883, 837 };
        }
        else if (allsocks[12].isOn)
        {
            Controller.instance.SockP = new int[] { 901, 878, 863 };
        }
        else if (allsocks[13].isOn)
        {
            Controller.instance.SockP = new int[] { 1047, 1168, 1205 };
        }
        else if (allsocks[14].isOn)
        {
            Controller.instance.SockP = new int[] { 1025, 1168, 1137 };
        }
        else if (allsocks[15].isOn)
        {
            Controller.instance.SockP = new int[] { 1569, 1237, 1734 };
        }
        else if (allsocks[16].isOn)
        {
            Controller.instance.SockP = new int[] { 1875, 1793, 1952 };
        }
        else if (allsocks[17].isOn)
        {
            Controller.instance.SockP = new int[] { 2043, 2158, 2272 };
        }
        else if (allsocks[18].isOn)
        {
            Controller.instance.SockP = new int[] { 1956, 2058, 1848 };
        }
        else if (allsocks[19].isOn)
        {
            Controller.instance.SockP = new int[] { 1790, 1893, 1683 };
        }
        else if (allsocks[20].isOn)
        {
            Controller.instance.SockP = new int[] { 2518, 3758, 3828 };
        }
        else if (allsocks[21].isOn)
        {
            Controller.instance.SockP = new int[] { 2288, 2793, 2952 };
        }
        else if (allsocks[22].isOn)
        {
            Controller.instance.SockP = new int[] { 2158, 2581, 2852 };
        }
        else if (allsocks[23].isOn)
        {
            Controller.instance.SockP = new int[] { 2593, 3792, 3327 };
        }
        else if (allsocks[24].isOn)
        {
            Controller.instance.SockP = new int[] { 3681, 3169, 2804 };
        }
        else if (allsocks[25].isOn)
        {
            Controller.instance.SockP = new int[] { 3169, 2692, 3015 };
        }
        else if (allsocks[26].isOn)
        {
            Controller.instance.SockP = new int[] { 2167, 2963, 2481 };
        }
        else if (allsocks[27].isOn)
        {
            Controller.instance.SockP = new int[] { 3016, 3279, 3792 };
        }
    }

    /// <summary>
    /// Glass scoring: position 0 is zeros and positions 1 to 30 are fixed triples. When item 0 is
    /// on, 31 entries are needed.
    /// </summary>
    public void CheckGlassPoints()
    {
        if (allglasses[0].isOn)
        {
            Controller.instance.GlassP = new int[3];
        }
        if (allglasses[1].isOn)
        {
            // Example: glass position 1 gives {892, 852, 953}.
            Controller.instance.GlassP = new int[] { 892, 852, 953 };
        }
        else if (allglasses[2].isOn)
        {
            Controller.instance.GlassP = new int[] { 1278, 1052, 1153 };
        }
        else if (allglasses[3].isOn)
        {
            Controller.instance.GlassP = new int[] { 1392, 1431, 1283 };
        }
        else if (allglasses[4].isOn)
        {
            Controller.instance.GlassP = new int[] { 1382, 1392, 1273 };
        }
        else if (allglasses[5].isOn)
        {
            Controller.instance.GlassP = new int[] { 1401, 1428, 1289 };
        }
        else if (allglasses[6].isOn)
        {
            Controller.instance.GlassP = new int[] { 1372, 1278, 1384 };
        }
        else if (allglasses[7].isOn)
        {
            Controller.instance.GlassP = new int[] { 3821, 3731, 4159 };
        }
        else if (allglasses[8].isOn)
        {
            Controller.instance.GlassP = new int[] { 1890, 2047, 1962 };
        }
        else if (allglasses[9].isOn)
        {
            Controller.instance.GlassP = new int[] { 1952, 1853, 1847 };
        }
        else if (allglasses[10].isOn)
        {
            Controller.instance.GlassP = new int[] { 2803, 3046, 3174 };
        }
        else if (allglasses[11].isOn)
        {
            Controller.instance.GlassP = new int[] { 2568, 2735, 2156 };
        }
        else if (allglasses[12].isOn)
        {
            Controller.instance.GlassP = new int[] { 3682, 3893, 4681 };
        }
        else if (allglasses[13].isOn)
        {
            Controller.instance.GlassP = new int[] { 3581, 3419, 3967 };
        }
        else if (allglasses[14].isOn)
        {
            Controller.instance.GlassP = new int[] { 3482, 3893, 4016 };
        }
        else if (allglasses[15].isOn)
        {
            Controller.instance.GlassP = new int[] { 4017, 3951, 4128 };
        }
        else if (allglasses[16].isOn)
        {
            Controller.instance.GlassP = new int[] { 4471, 4834, 4289 };
        }
        else if (allglasses[17].isOn)
        {
            Controller.instance.GlassP = new int[] { 6031, 7902, 6815 };
        }
        else if (allglasses[18].isOn)
        {
            Controller.instance.GlassP = new int[] { 5678, 6017, 5903 };
        }
        else if (allglasses[19].isOn)
        {
            Controller.instance.GlassP = new int[] { 4479, 5183, 4941 };
        }
        else if (allglasses[20].isOn)
        {
            Controller.instance.GlassP = new int[] { 6217, 6810, 5872 };
        }
        else if (allglasses[21].isOn)
        {
            Controller.instance.GlassP = new int[] { 3792, 4016, 3953 };
        }
        else if (allglasses[22].isOn)
        {
            Controller.instance.GlassP = new int[] { 4290, 4424, 4190 };
        }
        else if (allglasses[23].isOn)
        {
            Controller.instance.GlassP = new int[] { 4789, 4832, 4427 };
        }
        else if (allglasses[24].isOn)
        {
            Controller.instance.GlassP = new int[] { 5016, 5147, 5901 };
        }
        else if (allglasses[25].isOn)
        {
            Controller.instance.GlassP = new int[] { 7892, 7738, 7916 };
        }
        else if (allglasses[26].isOn)
        {
            Controller.instance.GlassP = new int[] { 5582, 5915, 5536 };
        }
        else if (allglasses[27].isOn)
        {
            Controller.instance.GlassP = new int[] { 7901, 7015, 7411 };
        }
        else if (allglasses[28].isOn)
        {
            Controller.instance.GlassP = new int[] { 6816, 6931, 6273 };
        }
        else if (allglasses[29].isOn)
        {
            Controller.instance.GlassP = new int[] { 6631, 6154, 6952 };
        }
        else if (allglasses[30].isOn)
        {
            Controller.instance.GlassP = new int[] { 7825, 7315, 7915 };
        }
    }

    /// <summary>
    /// Bag scoring: position 0 is zeros and positions 1 to 40 are fixed triples. When item 0 is on,
    /// 41 entries are needed.
    /// </summary>
    public void CheckBagPoints()
    {
        if (allbags[0].isOn)
        {
            Controller.instance.BagP = new int[3];
        }
        if (allbags[1].isOn)
        {
            Controller.instance.BagP = new int[] { 1129, 1582, 1482 };
        }
        else if (allbags[2].isOn)
        {
            Controller.instance.BagP = new int[] { 2592, 3793, 4792 };
        }
        else if (allbags[3].isOn)
        {
            Controller.instance.BagP = new int[] { 5811, 4802, 5814 };
        }
        else if (allbags[4].isOn)
        {
            // Example: bag position 4 gives {9051, 9813, 8932}.
            Controller.instance.BagP = new int[] { 9051, 9813, 8932 };
        }
        else if (allbags[5].isOn)
        {
            Controller.instance.BagP = new int[] { 6903, 5892, 6231 };
        }
        else if (allbags[6].isOn)
        {
            Controller.instance.BagP = new int[] { 4581, 4217, 3962 };
        }
        else if (allbags[7].isOn)
        {
            Controller.instance.BagP = new int[] { 3371, 3589, 3170 };
        }
        else if (allbags[8].isOn)
        {
            Controller.instance.BagP = new int[] { 5902, 6238, 7016 };
        }
        else if (allbags[9].isOn)
        {
            Controller.instance.BagP = new int[] { 5158, 4890, 5583 };
        }
        else if (allbags[10].isOn)
        {
            Controller.instance.BagP = new int[] { 5016, 5715, 5890 };
        }
        else if (allbags[11].isOn)
        {
            Controller.instance.BagP = new int[] { 6816, 5983, 6026 };
        }
        else if (allbags[12].isOn)
        {
            Controller.instance.BagP = new int[] { 3671, 2842, 2789 };
        }
        else if (allbags[13].isOn)
        {
            Controller.instance.BagP = new int[] { 2946, 3158, 3153 };
        }
        else if (allbags[14].isOn)
        {
            Controller.instance.BagP = new int[] { 3463, 3714, 3681 };
        }
        else if (allbags[15].isOn)
        {
            Controller.instance.BagP = new int[] { 3047, 2958, 3261 };
        }
        else if (allbags[16].isOn)
        {
            Controller.instance.BagP = new int[] { 2821, 2647, 2847 };
        }
        else if (allbags[17].isOn)
        {
            Controller.instance.BagP = new int[] { 2581, 2457, 2689 };
        }
        else if (allbags[18].isOn)
        {
            Controller.instance.BagP = new int[] { 2901, 3127, 3054 };
        }
        else if (allbags[19].isOn)
        {
            Controller.instance.BagP = new int[] { 2963, 2845, 2968 };
        }
        else if (allbags[20].isOn)
        {
            Controller.instance.BagP = new int[] { 2216, 2016, 2367 };
        }
        else if (allbags[21].isOn)
        {
            Controller.instance.BagP = new int[] { 3581, 3451, 3812 };
        }
        else if (allbags[22].isOn)
        {
            Controller.instance.BagP = new int[] { 4592, 4791, 4862 };
        }
        else if (allbags[23].isOn)
        {
            Controller.instance.BagP = new int[] { 5581, 6016, 5795 };
        }
        else if (allbags[24].isOn)
        {
            Controller.instance.BagP = new int[] { 4982, 5016, 5284 };
        }
        else if (allbags[25].isOn)
        {
            Controller.instance.BagP = new int[] { 3952, 3863, 4016 };
        }
        else if (allbags[26].isOn)
        {
            Controller.instance.BagP = new int[] { 7793, 7692, 7816 };
        }
        else if (allbags[27].isOn)
        {
            Controller.instance.BagP = new int[] { 6148, 6639, 6157 };
        }
        else if (allbags[28].isOn)
        {
            Controller.instance.BagP = new int[] { 5467, 5531, 5491 };
        }
        else if (allbags[29].isOn)
        {
            Controller.instance.BagP = new int[] { 6816, 6648, 6792 };
        }
        else if (allbags[30].isOn)
        {
            Controller.instance.BagP = new int[] { 3893, 3901, 4016 };
        }
        else if (allbags[31].isOn)
        {
            Controller.instance.BagP = new int[] { 6016, 6211, 5904 };
        }
        else if (allbags[32].isOn)
        {
            Controller.instance.BagP = new int[] { 7702, 6984, 7016 };
        }
        else if (allbags[33].isOn)
        {
            Controller.instance.BagP = new int[] { 8915, 7903, 8560 };
        }
        else if (allbags[34].isOn)
        {
            Controller.instance.BagP = new int[] { 8893, 8367, 8915 };
        }
        else if (allbags[35].isOn)
        {
            Controller.instance.BagP = new int[] { 4015, 4389, 4127 };
        }
        else if (allbags[36].isOn)
        {
            Controller.instance.BagP = new int[] { 5689, 6054, 5728 };
        }
        else if (allbags[37].isOn)
        {
            Controller.instance.BagP = new int[] { 7126, 6902, 7328 };
        }
        else if (allbags[38].isOn)
        {
            Controller.instance.BagP = new int[] { 6734, 6014, 6312 };
        }
        else if (allbags[39].isOn)
        {
            Controller.instance.BagP = new int[] { 8026, 7987, 7782 };
        }
        else if (allbags[40].isOn)
        {
            Controller.instance.BagP = new int[] { 9016, 8902, 9147 };
        }
    }

    /// <summary>
    /// Adds the eleven category triples column by column. Example: with hair, shirt, pan and shoe
    /// at position 0 and every other category at item 0, StyleP = 365+458+355+338 = 1516, PersonP =
    /// 299+455+343+398 = 1495, CombineP = 461+671+321+345 = 1798, and TotalP = 4809.
    /// </summary>
    public void CheckPoints()
    {
        // Each of the eleven arrays must be non-null and hold at least three entries. Every
        // assignment in the Check*Points methods makes exactly three, but an array never assigned
        // there is whatever Controller started with.
        Controller.instance.StyleP = Controller.instance.HairP[0] + Controller.instance.ShirtP[0] + Controller.instance.PanP[0] +
            Controller.instance.CoatP[0] + Controller.instance.ShoeP[0] + Controller.instance.EarP[0] + Controller.instance.NeckP[0] +
            Controller.instance.HatP[0] + Controller.instance.SockP[0] + Controller.instance.BagP[0] + Controller.instance.GlassP[0];

        Controller.instance.PersonP = Controller.instance.HairP[1] + Controller.instance.ShirtP[1] + Controller.instance.PanP[1] +
            Controller.instance.CoatP[1] + Controller.instance.ShoeP[1] + Controller.instance.EarP[1] + Controller.instance.NeckP[1] +
            Controller.instance.HatP[1] + Controller.instance.SockP[1] + Controller.instance.BagP[1] + Controller.instance.GlassP[1];


        Controller.instance.CombineP = Controller.instance.HairP[2] + Controller.instance.ShirtP[2] + Controller.instance.PanP[2] +
            Controller.instance.CoatP[2] + Controller.instance.ShoeP[2] + Controller.instance.EarP[2] + Controller.instance.NeckP[2] +
            Controller.instance.HatP[2] + Controller.instance.SockP[2] + Controller.instance.BagP[2] + Controller.instance.GlassP[2];


        // Every table entry is below 90,000, so each eleven-term sum stays below 990,000 and
        // TotalP below 2,970,000, well inside int range.
        Controller.instance.TotalP = Controller.instance.StyleP + Controller.instance.PersonP + Controller.instance.CombineP;
    }

    /// <summary>
    /// Reapplies saved visibility to each category panel that is assigned and active itself.
    /// activeSelf ignores the parents, so a panel switched on under an inactive parent still
    /// counts. Unlike Show*List, it hides nothing first and does not rescore, so items can only
    /// become visible here.
    /// </summary>
    public void SetAllBot()
    {
        // The && short-circuits, so activeSelf is read only on an assigned panel.
        if (hairList && hairList.activeSelf)
		{
            SetHairBot();
        }

        if (shirtList && shirtList.activeSelf)
        {
            SetShirtBot();
        }

        if (panList && panList.activeSelf)
        {
            SetPanBot();
        }

        if (coatList && coatList.activeSelf)
        {
            SetCoatBot();
        }

        if (shoeList && shoeList.activeSelf)
        {
            SetShoeBot();
        }

        if (neckList && neckList.activeSelf)
        {
            SetNeckBot();
        }

        if (earList && earList.activeSelf)
        {
            SetEarBot();
        }

        if (hatList && hatList.activeSelf)
        {
            SetHatBot();
        }

        if (sockList && sockList.activeSelf)
        {
            SetSockBot();
        }

        if (bagList && bagList.activeSelf)
        {
            SetBagBot();
        }

        if (glassList && glassList.activeSelf)
        {
            SetGlassBot();
        }
    }
}
