/*
 * Fills a clothing shop screen made of eleven category panels, one per toggle, where each item's
 * GameObject name is an integer used as an index into that category's price table. Start finds the
 * category toggles and the panel root by scene name, builds every price table through CheckPrices,
 * shows the saved coin and gem counts, and then calls SelectTypeShop. SelectTypeShop activates the
 * panel of each toggle that is on and runs that category's price method. Each price method writes
 * a price and a currency sprite per item, hides an item child when the item's number is in the
 * saved owned list, and hides or labels a lock child according to the saved level values. When the
 * matching PlayerPrefs key exists, these methods replace static arrays on Controller with the
 * saved data, so Controller's copies follow storage after every refresh. CheckPrices must run
 * before any price method, because the tables are indexed by item name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The shared state lives in static fields on Controller: coin, gem, lvunlocks and one owned-id
/// array per category. This component reads and overwrites them. The panels, texts and sprites
/// assigned in the inspector must be set before Start runs, because Start reaches all of them at
/// once.
/// </summary>
public class Shop : MonoBehaviour
{
    /// <summary>
    /// Root of the hair items. SetHairPrice walks the children of this object's first child and
    /// treats each child as one item, and SelectTypeShop reaches it through toggle index 0.
    /// </summary>
    public GameObject HairSPanel;
    /// <summary>
    /// Shirt items, filled by SetShirtPrice when toggle index 1 is on.
    /// </summary>
    public GameObject ShirtSPanel;
    /// <summary>
    /// Items filled by SetPanPrice, reached from toggle index 2.
    /// </summary>
    public GameObject PanSPanel;
    /// <summary>
    /// Coat items, filled by SetCoatPrice from toggle index 3.
    /// </summary>
    public GameObject CoatSPanel;
    /// <summary>
    /// Shoe items, filled by SetShoePrice from toggle index 4.
    /// </summary>
    public GameObject ShoeSPanel;
    /// <summary>
    /// Ear items are filled from toggle index 6, not 5, because SelectTypeShop sends index 5 to the
    /// neck method.
    /// </summary>
    public GameObject EarSPanel;
    /// <summary>
    /// Neck items, filled by SetNeckPrice from toggle index 5.
    /// </summary>
    public GameObject NeckSPanel;
    /// <summary>
    /// Hat items, filled by SetHatPrice from toggle index 7.
    /// </summary>
    public GameObject HatSPanel;
    /// <summary>
    /// Sock items, filled by SetSockPrice from toggle index 8.
    /// </summary>
    public GameObject SockSPanel;
    /// <summary>
    /// Bag items are filled from toggle index 10, the last branch in SelectTypeShop.
    /// </summary>
    public GameObject BagSPanel;
    /// <summary>
    /// Glass items are filled from toggle index 9, so glass comes before bag in the toggle order.
    /// </summary>
    public GameObject GlassSPanel;

    /// <summary>
    /// These price tables are public and serialized, but CheckPrices in Start replaces every one of
    /// them. Values typed into the inspector are therefore never what the shop displays.
    /// </summary>
    public int[] hairPrices;
    public int[] shirtPrices;
    public int[] panPrices;
    public int[] coatPrices;
    public int[] shoePrices;
    public int[] earPrices;
    public int[] neckPrices;
    public int[] hatPrices;
    public int[] sockPrices;
    public int[] bagPrices;
    public int[] glassPrices;

    public List<int> hairList;
    public List<int> shirtList;
    public List<int> panList;
    public List<int> coatList;
    public List<int> shoeList;
    public List<int> earList;
    public List<int> neckList;
    public List<int> hatList;
    public List<int> sockList;
    public List<int> bagList;
    public List<int> glassList;

    public GameObject topMBBg;

	/// <summary>
	/// Shows Controller.coin as it stands when SetCoinGemShop runs. This class does not update the
	/// text again after a purchase.
	/// </summary>
	public TextMeshProUGUI coinShText;
	/// <summary>
	/// Shows Controller.gem, set in the same call and under the same rules as the coin text.
	/// </summary>
	public TextMeshProUGUI gemshText;

    /// <summary>
    /// Filled in Start. Toggle i is paired with child i of typePanels and with the i-th branch in
    /// SelectTypeShop, so the scene order of the toggles, the scene order of the panels and those
    /// branches must all agree.
    /// </summary>
    Toggle[] typeToggles;
    /// <summary>
    /// Parent of the category panels, found by the name BTSTPanel. SelectTypeShop reaches each
    /// panel by child index only.
    /// </summary>
    GameObject typePanels;

    /// <summary>
    /// Currency sprites chosen per item: element 0 for any price above 50, element 1 for a price of
    /// 50 or less. The array needs at least two entries, or every price method throws at its sprite
    /// step.
    /// </summary>
    public Sprite[] icond;

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find matches only active objects and returns null when none matches, which
        // makes this line throw. GetComponentsInChildren with no argument skips inactive toggles,
        // so a toggle that is disabled at startup shifts every later index against the panel
        // children.
        typeToggles = GameObject.Find("topmnPanel").transform.GetChild(0).GetComponentsInChildren<Toggle>();
        // Stored as a GameObject and used only through its transform, to show or hide panels by
        // index.
        typePanels = GameObject.Find("BTSTPanel");

        // Must come before SelectTypeShop. The price methods index these tables by item name, and
        // before this call the tables hold only what the inspector held.
        CheckPrices();

        // Loads the saved coin and gem counts into Controller's statics and writes them to the two
        // balance texts.
        SetCoinGemShop();
        // First display: shows the panels of the toggles that start on, hides the rest, and fills
        // only the shown panels' items.
        SelectTypeShop();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Looks up the object named Controller on every call and forwards to its CloseStore. If no
    /// active object has that name, Find returns null and the call throws.
    /// </summary>
    public void CloseStore()
    {
        GameObject.Find("Controller").GetComponent<Controller>().CloseStore();
    }

    /// <summary>
    /// Uses the same lookup as CloseStore and forwards to ShoptoCoinStore on the found Controller.
    /// </summary>
    public void OpencoinStore()
    {
        GameObject.Find("Controller").GetComponent<Controller>().ShoptoCoinStore();
    }

    #region Type
    /// <summary>
    /// Shows the category panel for each toggle that is on, hides the others and refreshes the
    /// prices only in the shown panels. If typeToggles holds more toggles than BTSTPanel has
    /// children, GetChild throws.
    /// </summary>
    public void SelectTypeShop()
    {
        // One index drives three things at once: the toggle, the child of typePanels and the price
        // method. For example, with toggles 0 and 3 on, the hair and coat panels are shown and
        // filled, and every other panel is hidden without being filled.
        for (int i = 0; i < typeToggles.Length; i++)
        {
            if (typeToggles[i].isOn)
            {
                typePanels.transform.GetChild(i).gameObject.SetActive(true);

                // Only indices 0 to 10 have a price method. A toggle at index 11 or later would
                // show its panel without filling any item.
                if (i == 0)
                {
                    SetHairPrice();
                }
                else if (i == 1)
                {
                    SetShirtPrice();
                }
                else if (i == 2)
                {
                    SetPanPrice();
                }
                else if (i == 3)
                {
                    SetCoatPrice();
                }
                else if (i == 4)
                {
                    SetShoePrice();
                }
                else if (i == 5)
                {
                    // Index 5 is neck and index 6 is ear, the reverse of the field order above.
                    // The scene's toggle and panel order must follow these branches, not the field
                    // list.
                    SetNeckPrice();
                }
                else if (i == 6)
                {
                    SetEarPrice();
                }
                else if (i == 7)
                {
                    SetHatPrice();
                }
                else if (i == 8)
                {
                    SetSockPrice();
                }
                else if (i == 9)
                {
                    // Index 9 is glass and index 10 is bag, which again differs from the field
                    // declaration order.
                    SetGlassPrice();
                }
                else if (i == 10)
                {
                    SetBagPrice();
                }
            }
            else
            {
                // A panel whose toggle is off is only hidden. Its item texts keep whatever the
                // last fill wrote until its toggle is turned on again.
                typePanels.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }
    #endregion

    /// <summary>
    /// Builds all eleven price tables. Position n holds the price of the item named n, so a table's
    /// length caps the item names its category can show. Positions 0 and 1 are 0 in every table,
    /// and the sprite rule gives a price of 0 element 1 of icond.
    /// </summary>
    public void CheckPrices()
    {
        // 45 entries, so hair names run 0 to 44. Name 2 reads 13000 and takes icond[0]. Name 19
        // reads 1 and takes icond[1], because the sprite choice splits at 50.
        hairPrices = new int[] {0, 0, 13000, 18000, 2800, 26000, 32000, 37000, 44000, 4600, 54000, 59000, 69000, 63000, 72000, 81000, 85000, 93000, 99000, 1, 2, 175000, 2, 3, 250000, 350000, 3, 5, 4, 450000, 6, 7, 700000, 8, 8, 870000, 9, 10, 12, 14, 15, 16, 18, 20, 22};
		// 40 entries, names 0 to 39. Name 11 reads 125000 and name 12 reads 1, the first value at
		// or below 50 after the two leading zeros.
		shirtPrices = new int[] {0, 0, 32000, 37000, 48000, 55000, 66000, 73000, 87000, 88000, 98000, 125000, 1, 2, 180000, 220000, 3, 3, 350000, 4, 540000, 4, 5, 5, 580000, 660000, 7, 6, 780000, 8, 8, 9, 900000, 10, 12, 15, 18, 20, 22, 24};
		// 40 entries. Name 12 reads 140000 and name 13 reads 1.
		panPrices = new int[] {0, 0, 38000, 47000, 49000, 58000, 53000, 62000, 69000, 75000, 86000, 91000, 140000, 1, 2, 175000, 2, 3, 350000, 4, 590000, 660000, 7, 9, 10, 12, 880000, 13, 14, 15, 17, 19, 18, 20, 21, 22, 23, 24, 26, 27};
		// 41 entries. Names 14 and 15 both read 1 and so take icond[1].
		coatPrices = new int[] {0, 0, 28000, 31000, 35000, 44000, 51000, 68000, 62000, 74000, 80000, 87000, 93000, 96000, 1, 1, 150000, 2, 260000, 2, 3, 350000, 4, 4, 450000, 5, 6, 650000, 7, 9, 8, 10, 12, 15, 14, 18, 16, 20, 22, 24, 24};
		// 45 entries, the same length as hair. Names 18 and 19 read 1.
		shoePrices = new int[] {0, 0, 17000, 26000, 31000, 35000, 39000, 48000, 47000, 55000, 58000, 61000, 64000, 72000, 83000, 91000, 96000, 125000, 1, 1, 2, 270000, 2, 3, 360000, 4, 470000, 5, 5, 580000, 6, 7, 750000, 8, 8, 9, 10, 11, 12, 12, 14, 14, 15, 16, 18};
		// 40 entries. Name 26 reads 98000 and name 27 reads 1, while name 30 reads 130000 and goes
		// back to icond[0].
		earPrices = new int[] {0, 0, 6000, 9000, 12000, 15000, 18000, 26000, 29000, 33000, 38000, 36000, 42000, 45000, 61000, 70000, 64000, 66000, 75000, 72000, 86000, 85000, 80000, 95000, 93000, 92000, 98000, 1, 2, 2, 130000, 3, 250000, 3, 3, 5, 5, 6, 6, 8};
		// 35 entries, names 0 to 34. Name 27 reads 1, yet name 29 reads 250000 and takes icond[0].
		neckPrices = new int[] {0, 0, 7000, 8000, 13000, 16000, 19000, 22000, 25000, 31000, 34000, 39000, 43000, 48000, 57000, 54000, 62000, 69000, 65000, 75000, 74000, 70000, 89000, 82000, 98000, 93000, 94000, 1, 2, 250000, 2, 3, 4, 5, 5};
		// 33 entries, names 0 to 32. Name 23 is the first to read 1.
		hatPrices = new int[] {0, 0, 5000, 8000, 11000, 14000, 22000, 33000, 37000, 47000, 45000, 49000, 54000, 52000, 65000, 75000, 79000, 83000, 87000, 82000, 86000, 95000, 99000, 1, 1, 2, 2, 250000, 3, 4, 4, 6, 6};
		// 28 entries, so a sock item named 28 or higher throws IndexOutOfRangeException when it is
		// priced. Name 22 is the first to read 1.
		sockPrices = new int[] {0, 0, 6000, 4000, 9000, 12000, 14000, 26000, 30000, 35000, 46000, 47000, 58000, 59000, 64000, 69000, 73000, 74000, 85000, 88000, 99000, 95000, 1, 1, 2, 3, 4, 4};
		// 41 entries. Name 13 reads 98000 and name 14 reads 1.
		bagPrices = new int[] {0, 0, 21000, 28000, 36000, 39000, 45000, 48000, 55000, 64000, 73000, 88000, 92000, 98000, 1, 1, 125000, 2, 2, 250000, 3, 3, 350000, 4, 4, 450000, 520000, 5, 6, 6, 7, 750000, 8, 8, 9, 10, 12, 14, 15, 16, 16};
		// 31 entries, names 0 to 30. Name 18 reads 99000 and name 19 reads 1.
		glassPrices = new int[] {0, 0, 26000, 29000, 35000, 36000, 47000, 58000, 52000, 60000, 66000, 75000, 78000, 82000, 88000, 90000, 94000, 90000, 99000, 1, 1, 2, 2, 3, 4, 4, 6, 5, 6, 8, 8};
    }

    /// <summary>
    /// Copies each saved balance into Controller's static when its key exists, and otherwise keeps
    /// what Controller already holds. In both paths the text then shows the static value, so the
    /// two branches differ only in whether storage wins.
    /// </summary>
    public void SetCoinGemShop()
    {
        // Without a saved coin key, Controller.coin is left untouched, so the value currently in
        // memory is what appears.
        if (PlayerPrefs.HasKey("coin"))
        {
            // PlayerPrefs.GetInt replaces the static. Any in-memory coin change that was not yet
            // saved is discarded at this point.
            Controller.coin = PlayerPrefs.GetInt("coin");
            coinShText.text = Controller.coin.ToString();
        }
        else
        {
            coinShText.text = Controller.coin.ToString();
        }
        
        // Gem follows the same two paths as coin but independently, so one key can exist without
        // the other and each is handled separately.
        if (PlayerPrefs.HasKey("gem"))
        {
            // Same replacement as for coin: the saved gem count overrides the in-memory static.
            Controller.gem = PlayerPrefs.GetInt("gem");
            gemshText.text = Controller.gem.ToString();
        }
        else
        {
            gemshText.text = Controller.gem.ToString();
        }
    }

    #region  Prices Set
    /// <summary>
    /// Refreshes every hair item in five steps. The name n must parse as an integer, hairPrices[n]
    /// sets the price text and the sprite, child 2 gets a fixed label, child 3 is hidden for owned
    /// items, and child 4 is hidden or labelled from the saved levels. Each item needs at least
    /// five children. The saved arrays are read again for every item and copied into
    /// Controller.hairBot and Controller.lvunlocks. This class only ever deactivates children 3 and
    /// 4 and never reactivates them, so anything hidden stays hidden on later refreshes.
    /// </summary>
    public void SetHairPrice()
    {
		//Hair
		foreach (Transform Hair in HairSPanel.transform.GetChild(0).transform)
        {
            //Price Set
            string c = Hair.name;
            // int.Parse throws FormatException on a non-numeric name. A number at or past 45, the
            // table length, throws IndexOutOfRangeException on the next line.
            int num = int.Parse(c);
            // Child 1 carries both the sprite Image and the price text. The first TextMeshProUGUI
            // found on it or below it receives the number.
            Hair.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().text = hairPrices[num].ToString();

            // Example: name 6 reads 32000 and takes icond[0], while name 20 reads 2 and takes
            // icond[1].
            if (hairPrices[num] > 50)
            {
                Hair.transform.GetChild(1).GetComponent<Image>().sprite = icond[0];
            }
            else
            {
                Hair.transform.GetChild(1).GetComponent<Image>().sprite = icond[1];
            }

            // Sets the price text back to black on each refresh, overriding any color applied to
            // it elsewhere.
            Hair.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().color = Color.black;

            // Child 2 gets the same literal text for every item. Ownership changes only whether
            // child 3 is shown.
            Hair.transform.GetChild(2).GetComponentInChildren<TextMeshProUGUI>().text = "Got It";

            // Ownership is checked only when the HairBot key exists. With no key, child 3 keeps
            // whatever active state it already had.
            if (PlayerPrefs.HasKey("HairBot"))
            {
                // Overwrites the shared static with the saved array, once per item rather than
                // once per call.
                Controller.hairBot = PlayerPrefsX.GetIntArray("HairBot");

                foreach (int ownedId in Controller.hairBot)
                {
                    // The match is by string, so the item name must be the plain decimal form of
                    // the saved id. A name such as 07 parses to 7 above but would not match a
                    // saved id of 7 here.
                    if (c == ownedId.ToString())
                    {
                        // Hiding child 3 marks the item as owned. Duplicate ids in the saved array
                        // only repeat the same call, with no further effect.
                        Hair.transform.GetChild(3).gameObject.SetActive(false);
                    }
                }
            }

            // Applies each saved level value in turn. If the key exists but holds an empty array,
            // no pass runs and every child 4 keeps its scene state, unlike the missing-key branch
            // further down, which opens the first band.
            if (PlayerPrefs.HasKey("LVUnlocked"))
            {
                // Read again from storage for every item and written into Controller.lvunlocks.
                Controller.lvunlocks = PlayerPrefsX.GetIntArray("LVUnlocked");
                // The result does not depend on the order of saved values, because no pass
                // reactivates child 4. With saved [3, 10], value 3 opens names 2 to 10 and labels
                // 11 to 21 LV8, then value 10 hides the lock on 11 to 21. With saved [10, 3], the
                // later LV8 label simply lands on a child that is already inactive.
                foreach (int lvul in Controller.lvunlocks)
                {
                    // Any value of 7 or less, including 0 or a negative number, counts as the
                    // first tier.
                    if (lvul <= 7)
                    {
                        // The loop compares the name with each i rather than using the parsed
                        // number. With a grid of N items named 0 to N-1, i runs from 2 to N+1 and
                        // so reaches every name from 2 up, but items named 0 or 1 never have child
                        // 4 changed.
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i <= 10)
                            {
                                if (c == i.ToString())
                                {
                                    // At the first tier, hair 2 to 10 lose their lock child.
                                    Hair.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            // Hair 11 to 21 keep the lock child and are told the level that opens
                            // them.
                            if (i >= 11 && i <= 21)
                            {
                                if (c == i.ToString())
                                {
                                    // Passing true to GetComponentInChildren lets it find the
                                    // label even when child 4 or the label itself is inactive.
                                    Hair.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                                }
                            }
                            // Hair 22 to 28 wait for level 15.
                            if (i >= 22 && i <= 28)
                            {
                                if (c == i.ToString())
                                {
                                    Hair.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 29 && i <= 37)
                            {
                                if (c == i.ToString())
                                {
                                    Hair.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            // Names 38 and upward have no upper limit here, so they reach to the
                            // end of the loop.
                            if (i >= 38)
                            {
                                if (c == i.ToString())
                                {
                                    Hair.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }
                    // Second tier, values 8 to 14: opens hair 11 to 21 and relabels the later
                    // bands. Names 2 to 10 are not touched in this pass, so with only the value 10
                    // saved they keep their scene state unless a first-tier value is also saved.
                    if (lvul >= 8 && lvul <= 14)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 11 && i <= 21)
                            {
                                if (c == i.ToString())
                                {
                                    // Hides the lock on hair 11 to 21. Nothing in this pass shows
                                    // it again.
                                    Hair.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 22 && i <= 28)
                            {
                                if (c == i.ToString())
                                {
                                    Hair.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 29 && i <= 37)
                            {
                                if (c == i.ToString())
                                {
                                    Hair.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 38)
                            {
                                if (c == i.ToString())
                                {
                                    Hair.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Third tier, values 15 to 21: opens hair 22 to 28. Hair 29 to 37 shows LV22
                    // and hair 38 upward shows LV29.
                    if (lvul >= 15 && lvul <= 21)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 22 && i <= 28)
                            {
                                if (c == i.ToString())
                                {
                                    // Example: hair 25 with saved levels [3, 16] has its lock
                                    // child relabelled LV15 by the first pass and then hidden by
                                    // this one.
                                    Hair.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 29 && i <= 37)
                            {
                                if (c == i.ToString())
                                {
                                    Hair.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 38)
                            {
                                if (c == i.ToString())
                                {
                                    Hair.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Fourth tier, values 22 to 28: opens hair 29 to 37 and leaves only 38 upward
                    // labelled LV29.
                    if (lvul >= 22 && lvul <= 28)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 29 && i <= 37)
                            {
                                if (c == i.ToString())
                                {
                                    // Hides the lock on hair 29 to 37.
                                    Hair.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 38)
                            {
                                if (c == i.ToString())
                                {
                                    Hair.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Any value of 29 or more opens hair 38 and upward. The check has no upper
                    // bound, so a saved 100 behaves like 29.
                    if (lvul >= 29)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 38)
                            {
                                if (c == i.ToString())
                                {
                                    // The last band opens here. No level value relabels anything
                                    // beyond it.
                                    Hair.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
            else if (!PlayerPrefs.HasKey("LVUnlocked"))
            {
                // With no saved levels, hair uses the first-tier bands above.
                for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                {
                    // Names 2 to 10 lose the lock child immediately, so a save with no levels
                    // still has items to offer.
                    if (i <= 10)
                    {
                        if (c == i.ToString())
                        {
                            // Same effect as the first-tier pass: the first band is open.
                            Hair.transform.GetChild(4).gameObject.SetActive(false);
                        }
                    }
                    // Hair 11 to 21 show LV8 until a level value is saved.
                    if (i >= 11 && i <= 21)
                    {
                        if (c == i.ToString())
                        {
                            Hair.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                        }
                    }
                    if (i >= 22 && i <= 28)
                    {
                        if (c == i.ToString())
                        {
                            Hair.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                        }
                    }
                    if (i >= 29 && i <= 37)
                    {
                        if (c == i.ToString())
                        {
                            Hair.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                        }
                    }
                    // The range is split into 38 to 40 and 41 upward, but both branches write the
                    // same LV29 label, so the result matches the saved-level first tier.
                    if (i >= 38 && i <= 40)
                    {
                        if (c == i.ToString())
                        {
                            Hair.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                        }
                    }
                    // Names past 40 get the same label as 38 to 40.
                    if (i >= 41)
                    {
                        if (c == i.ToString())
                        {
                            Hair.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Follows the same steps as the hair method, using BagSPanel, bagPrices, the BagBot key and
    /// Controller.bagBot, but with bag bands. Names 2 to 9 are open at the first tier, 10 to 18
    /// wait for LV8, 19 to 26 for LV15, 27 to 34 for LV22, and 35 upward for LV29.
    /// </summary>
    public void SetBagPrice()
    {
        //Bag
		foreach (Transform Bag in BagSPanel.transform.GetChild(0).transform)
		{
            //Price Set
            string c = Bag.name;
            // bagPrices has 41 entries, so bag names must lie in 0 to 40. A larger number throws
            // on the next line, and a non-numeric name throws here.
            int num = int.Parse(c);
            // Writes the looked-up price into the first text under child 1.
            Bag.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().text = bagPrices[num].ToString();

            // Example: name 13 reads 98000 and takes icond[0], while name 14 reads 1 and takes
            // icond[1].
            if (bagPrices[num] > 50)
            {
                Bag.transform.GetChild(1).GetComponent<Image>().sprite = icond[0];
            }
            else
            {
                Bag.transform.GetChild(1).GetComponent<Image>().sprite = icond[1];
            }

            // Resets the price color to black on each refresh, just as in the other categories.
            Bag.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().color = Color.black;

            // Child 2's text is the same fixed label for every bag.
            Bag.transform.GetChild(2).GetComponentInChildren<TextMeshProUGUI>().text = "Got It";

            // Ownership comes only from the BagBot key. A saved id with no item of that name
            // changes nothing.
            if (PlayerPrefs.HasKey("BagBot"))
            {
                // Replaces Controller.bagBot with the saved array, once for every bag item.
                Controller.bagBot = PlayerPrefsX.GetIntArray("BagBot");

                // Each owned id is checked against this one item. The loop does not stop at the
                // first match, so duplicates only repeat the same call.
                foreach (int ownedId in Controller.bagBot)
                {
                    // String match between the item name and the saved id, so the name must be
                    // written exactly as the id prints.
                    if (c == ownedId.ToString())
                    {
                        // Hiding child 3 is the only visible mark of ownership.
                        Bag.transform.GetChild(3).gameObject.SetActive(false);
                    }
                }
            }

            // Level locks for bags. An existing key holding an empty array leaves every child 4 in
            // its scene state.
            if (PlayerPrefs.HasKey("LVUnlocked"))
            {
                // Read again from storage for every bag and stored in the shared static.
                Controller.lvunlocks = PlayerPrefsX.GetIntArray("LVUnlocked");
                // Each saved value runs its own pass. Since passes only deactivate, a higher value
                // saved before a lower one still leaves its band open.
                foreach (int lvul in Controller.lvunlocks)
                {
                    // First tier for bags: names 2 to 9 open, one fewer than for hair.
                    if (lvul <= 7)
                    {
                        // The loop bound comes from the bag grid's child count, so every bag name
                        // from 2 up is reached.
                        for (int i = 2; i < BagSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            // Bags 2 to 9 are open at the first tier.
                            if (i <= 9)
                            {
                                if (c == i.ToString())
                                {
                                    // Bags 0 and 1 are never reached by this loop, so their lock
                                    // child stays as authored.
                                    Bag.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            // Bags 10 to 18 show LV8.
                            if (i >= 10 && i <= 18)
                            {
                                if (c == i.ToString())
                                {
                                    // Example: a bag named 12 with only level 5 saved keeps its
                                    // lock child, which now reads Unlock at LV8.
                                    Bag.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                                }
                            }
                            // Bags 19 to 26 show LV15.
                            if (i >= 19 && i <= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Bag.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            // Bags 27 to 34 show LV22.
                            if (i >= 27 && i <= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Bag.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            // Bags 35 upward show LV29, up to the last name the table allows, 40.
                            if (i >= 35)
                            {
                                if (c == i.ToString())
                                {
                                    Bag.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }
                    // Second tier, values 8 to 14: opens bags 10 to 18. Names 2 to 9 are untouched
                    // in this pass.
                    if (lvul >= 8 && lvul <= 14)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 10 && i <= 18)
                            {
                                if (c == i.ToString())
                                {
                                    // Example: saved [4, 9] opens bag 12, the earlier LV8 label
                                    // now sitting on an inactive child.
                                    Bag.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 19 && i <= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Bag.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 27 && i <= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Bag.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 35)
                            {
                                if (c == i.ToString())
                                {
                                    Bag.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Third tier, values 15 to 21: opens bags 19 to 26 and relabels 27 upward.
                    if (lvul >= 15 && lvul <= 21)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 19 && i <= 26)
                            {
                                if (c == i.ToString())
                                {
                                    // Hides the lock on bags 19 to 26.
                                    Bag.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 27 && i <= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Bag.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 35)
                            {
                                if (c == i.ToString())
                                {
                                    Bag.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Fourth tier, values 22 to 28: opens bags 27 to 34.
                    if (lvul >= 22 && lvul <= 28)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 27 && i <= 34)
                            {
                                if (c == i.ToString())
                                {
                                    // Hides the lock on bags 27 to 34, leaving only 35 upward
                                    // labelled.
                                    Bag.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 35)
                            {
                                if (c == i.ToString())
                                {
                                    Bag.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // A value of 29 or more opens bags 35 upward.
                    if (lvul >= 29)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 35)
                            {
                                if (c == i.ToString())
                                {
                                    // After this pass, a bag with a saved value of 29 or more and
                                    // a value in each lower tier has no lock child visible.
                                    Bag.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
            else if (!PlayerPrefs.HasKey("LVUnlocked"))
            {
                // No saved levels: the same labels as the first-tier pass, so a fresh save sees
                // bags 2 to 9 open and every other bag labelled.
                for (int i = 2; i < BagSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                {
                    // Opens the first bag band without any saved level.
                    if (i <= 9)
                    {
                        if (c == i.ToString())
                        {
                            Bag.transform.GetChild(4).gameObject.SetActive(false);
                        }
                    }
                    // Bags 10 to 18 show LV8 until a level is saved.
                    if (i >= 10 && i <= 18)
                    {
                        if (c == i.ToString())
                        {
                            Bag.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                        }
                    }
                    if (i >= 19 && i <= 26)
                    {
                        if (c == i.ToString())
                        {
                            Bag.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                        }
                    }
                    if (i >= 27 && i <= 34)
                    {
                        if (c == i.ToString())
                        {
                            Bag.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                        }
                    }
                    if (i >= 35)
                    {
                        if (c == i.ToString())
                        {
                            Bag.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Mirrors the bag method for shirts, using ShirtSPanel, shirtPrices, the ShirtBot key and
    /// Controller.shirtBot, with the same bands: 2 to 9, then 10 to 18, 19 to 26, 27 to 34, and 35
    /// upward.
    /// </summary>
    public void SetShirtPrice()
    {
		//Shirt
		foreach (Transform Shirt in ShirtSPanel.transform.GetChild(0).transform)
        {
            //Price Set
            string c = Shirt.name;
            // shirtPrices has 40 entries, so shirt names must be 0 to 39. Anything else throws
            // here or on the next line.
            int num = int.Parse(c);
            // The price text comes straight from the table, with no formatting beyond ToString.
            Shirt.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().text = shirtPrices[num].ToString();

            // Example: name 11 reads 125000 and takes icond[0], while name 12 reads 1 and takes
            // icond[1].
            if (shirtPrices[num] > 50)
            {
                Shirt.transform.GetChild(1).GetComponent<Image>().sprite = icond[0];
            }
            else
            {
                Shirt.transform.GetChild(1).GetComponent<Image>().sprite = icond[1];
            }

            // Price text is forced black on each refresh.
            Shirt.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().color = Color.black;

            // Child 2 carries a fixed label for every shirt.
            Shirt.transform.GetChild(2).GetComponentInChildren<TextMeshProUGUI>().text = "Got It";

            // The ShirtBot key gates the ownership check. Without it, child 3 keeps its scene
            // state.
            if (PlayerPrefs.HasKey("ShirtBot"))
            {
                // Overwrites Controller.shirtBot with the saved array for each shirt.
                Controller.shirtBot = PlayerPrefsX.GetIntArray("ShirtBot");

                foreach (int ownedId in Controller.shirtBot)
                {
                    // Compares the name against the printed id, so a name with leading zeros never
                    // matches.
                    if (c == ownedId.ToString())
                    {
                        // Hides child 3 for an owned shirt.
                        Shirt.transform.GetChild(3).gameObject.SetActive(false);
                    }
                }
            }

            // Level locks for shirts, applied one saved value at a time.
            if (PlayerPrefs.HasKey("LVUnlocked"))
            {
                // Reloads Controller.lvunlocks from storage on each shirt.
                Controller.lvunlocks = PlayerPrefsX.GetIntArray("LVUnlocked");
                foreach (int lvul in Controller.lvunlocks)
                {
                    // Values of 7 or less, including 0, form the first tier.
                    if (lvul <= 7)
                    {
                        // The bound is the shirt grid's child count plus 2, so i reaches every
                        // shirt name from 2 up.
                        for (int i = 2; i < ShirtSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            // Shirts 2 to 9 are open at the first tier.
                            if (i <= 9)
                            {
                                if (c == i.ToString())
                                {
                                    Shirt.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            // Shirts 10 to 18 show LV8.
                            if (i >= 10 && i <= 18)
                            {
                                if (c == i.ToString())
                                {
                                    // Example: shirt 18 with saved level 7 shows Unlock at LV8.
                                    // Adding 8 to the saved levels hides that child on the next
                                    // refresh.
                                    Shirt.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                                }
                            }
                            // Shirts 19 to 26 show LV15.
                            if (i >= 19 && i <= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Shirt.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 27 && i <= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Shirt.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 35)
                            {
                                if (c == i.ToString())
                                {
                                    Shirt.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }
                    // Second tier, values 8 to 14: opens shirts 10 to 18 and relabels the higher
                    // bands.
                    if (lvul >= 8 && lvul <= 14)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 10 && i <= 18)
                            {
                                if (c == i.ToString())
                                {
                                    // Hides the lock on shirts 10 to 18.
                                    Shirt.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 19 && i <= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Shirt.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 27 && i <= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Shirt.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 35)
                            {
                                if (c == i.ToString())
                                {
                                    Shirt.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Third tier, values 15 to 21: opens shirts 19 to 26.
                    if (lvul >= 15 && lvul <= 21)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 19 && i <= 26)
                            {
                                if (c == i.ToString())
                                {
                                    // Hides the lock on shirts 19 to 26.
                                    Shirt.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 27 && i <= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Shirt.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 35)
                            {
                                if (c == i.ToString())
                                {
                                    Shirt.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Fourth tier, values 22 to 28: opens shirts 27 to 34.
                    if (lvul >= 22 && lvul <= 28)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 27 && i <= 34)
                            {
                                if (c == i.ToString())
                                {
                                    // Hides the lock on shirts 27 to 34.
                                    Shirt.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 35)
                            {
                                if (c == i.ToString())
                                {
                                    Shirt.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // A value of 29 or more opens shirts 35 upward. With 40 entries in the table,
                    // that is at most names 35 to 39.
                    if (lvul >= 29)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 35)
                            {
                                if (c == i.ToString())
                                {
                                    // Hides the lock on the last shirt band.
                                    Shirt.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
            else if (!PlayerPrefs.HasKey("LVUnlocked"))
            {
                // No saved levels: shirts 2 to 9 open and the rest labelled by band.
                for (int i = 2; i < ShirtSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                {
                    // Opens shirts 2 to 9 for a save without levels.
                    if (i <= 9)
                    {
                        if (c == i.ToString())
                        {
                            Shirt.transform.GetChild(4).gameObject.SetActive(false);
                        }
                    }
                    // Shirts 10 to 18 show LV8 in the fallback.
                    if (i >= 10 && i <= 18)
                    {
                        if (c == i.ToString())
                        {
                            Shirt.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                        }
                    }
                    if (i >= 19 && i <= 26)
                    {
                        if (c == i.ToString())
                        {
                            Shirt.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                        }
                    }
                    if (i >= 27 && i <= 34)
                    {
                        if (c == i.ToString())
                        {
                            Shirt.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                        }
                    }
                    if (i >= 35)
                    {
                        if (c == i.ToString())
                        {
                            Shirt.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same steps for PanSPanel, panPrices, the PanBot key and Controller.panBot. The pan LV22 band
    /// ends one step earlier than the bag band: 2 to 9 are open, 10 to 18 show LV8, 19 to 26 LV15,
    /// 27 to 33 LV22, and 34 upward LV29.
    /// </summary>
    public void SetPanPrice()
    {
		//Pan
		foreach (Transform Pan in PanSPanel.transform.GetChild(0).transform)
        {
            //Price Set
            string c = Pan.name;
            // panPrices has 40 entries, so names 0 to 39 are valid.
            int num = int.Parse(c);
            // Writes the price text under child 1.
            Pan.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().text = panPrices[num].ToString();

            // Example: name 12 reads 140000 and takes icond[0], while name 13 reads 1 and takes
            // icond[1].
            if (panPrices[num] > 50)
            {
                // Sprite for prices above 50.
                Pan.transform.GetChild(1).GetComponent<Image>().sprite = icond[0];
            }
            else
            {
                Pan.transform.GetChild(1).GetComponent<Image>().sprite = icond[1];
            }

            // The price color is reset to black on each refresh.
            Pan.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().color = Color.black;

            // Child 2 gets the same fixed label as in every category.
            Pan.transform.GetChild(2).GetComponentInChildren<TextMeshProUGUI>().text = "Got It";

            // Ownership comes from the PanBot key only.
            if (PlayerPrefs.HasKey("PanBot"))
            {
                // Replaces Controller.panBot with the saved array for each item.
                Controller.panBot = PlayerPrefsX.GetIntArray("PanBot");

                foreach (int ownedId in Controller.panBot)
                {
                    // String comparison between the name and the saved id.
                    if (c == ownedId.ToString())
                    {
                        Pan.transform.GetChild(3).gameObject.SetActive(false);
                    }
                }
            }

            // Level locks for this category. An empty saved array changes no lock child.
            if (PlayerPrefs.HasKey("LVUnlocked"))
            {
                // Reloads the saved levels into Controller.lvunlocks for each item.
                Controller.lvunlocks = PlayerPrefsX.GetIntArray("LVUnlocked");
                foreach (int lvul in Controller.lvunlocks)
                {
                    // First tier covers saved values of 7 or less.
                    if (lvul <= 7)
                    {
                        // Loops over names 2 up to this grid's child count plus 1.
                        for (int i = 2; i < PanSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            // Names 2 to 9 are open at the first tier.
                            if (i <= 9)
                            {
                                if (c == i.ToString())
                                {
                                    Pan.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            // Names 10 to 18 show LV8.
                            if (i >= 10 && i <= 18)
                            {
                                if (c == i.ToString())
                                {
                                    Pan.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                                }
                            }
                            if (i >= 19 && i <= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Pan.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            // The LV22 band here is 27 to 33, so name 34 already reads Unlock at
                            // LV29.
                            if (i >= 27 && i <= 33)
                            {
                                if (c == i.ToString())
                                {
                                    Pan.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            // Names 34 upward show LV29, one earlier than for bags, shirts and
                            // coats.
                            if (i >= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Pan.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }
                    // Second tier, values 8 to 14: opens 10 to 18.
                    if (lvul >= 8 && lvul <= 14)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 10 && i <= 18)
                            {
                                if (c == i.ToString())
                                {
                                    Pan.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 19 && i <= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Pan.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 27 && i <= 33)
                            {
                                if (c == i.ToString())
                                {
                                    Pan.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Pan.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Third tier, values 15 to 21: opens 19 to 26.
                    if (lvul >= 15 && lvul <= 21)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 19 && i <= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Pan.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 27 && i <= 33)
                            {
                                if (c == i.ToString())
                                {
                                    Pan.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Pan.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Fourth tier, values 22 to 28: opens 27 to 33.
                    if (lvul >= 22 && lvul <= 28)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 27 && i <= 33)
                            {
                                if (c == i.ToString())
                                {
                                    Pan.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Pan.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // A value of 29 or more opens 34 upward.
                    if (lvul >= 29)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Pan.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
            else if (!PlayerPrefs.HasKey("LVUnlocked"))
            {
                // No saved levels: the first-tier layout, with 2 to 9 open.
                for (int i = 2; i < PanSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                {
                    if (i <= 9)
                    {
                        if (c == i.ToString())
                        {
                            Pan.transform.GetChild(4).gameObject.SetActive(false);
                        }
                    }
                    if (i >= 10 && i <= 18)
                    {
                        if (c == i.ToString())
                        {
                            Pan.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                        }
                    }
                    if (i >= 19 && i <= 26)
                    {
                        if (c == i.ToString())
                        {
                            Pan.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                        }
                    }
                    // The fallback uses the same 27 to 33 band as the saved-level passes.
                    if (i >= 27 && i <= 33)
                    {
                        if (c == i.ToString())
                        {
                            Pan.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                        }
                    }
                    if (i >= 34)
                    {
                        if (c == i.ToString())
                        {
                            Pan.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same steps for coats, using CoatSPanel, coatPrices, the CoatBot key and Controller.coatBot,
    /// with the bag bands: 2 to 9, 10 to 18, 19 to 26, 27 to 34, and 35 upward.
    /// </summary>
    public void SetCoatPrice()
    {
		//Coat
		foreach (Transform Coat in CoatSPanel.transform.GetChild(0).transform)
        {
            //Price Set
            string c = Coat.name;
            // coatPrices has 41 entries, so coat names must be 0 to 40.
            int num = int.Parse(c);
            // Writes the coat's price into child 1's text.
            Coat.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().text = coatPrices[num].ToString();

            // Example: name 13 reads 96000 and takes icond[0], while names 14 and 15 read 1 and
            // take icond[1].
            if (coatPrices[num] > 50)
            {
                Coat.transform.GetChild(1).GetComponent<Image>().sprite = icond[0];
            }
            else
            {
                Coat.transform.GetChild(1).GetComponent<Image>().sprite = icond[1];
            }

            // Price text is reset to black on each refresh.
            Coat.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().color = Color.black;

            // Fixed label on child 2.
            Coat.transform.GetChild(2).GetComponentInChildren<TextMeshProUGUI>().text = "Got It";

            // The CoatBot key gates the ownership check.
            if (PlayerPrefs.HasKey("CoatBot"))
            {
                Controller.coatBot = PlayerPrefsX.GetIntArray("CoatBot");

                foreach (int ownedId in Controller.coatBot)
                {
                    // The name must equal the printed id exactly to count as owned.
                    if (c == ownedId.ToString())
                    {
                        Coat.transform.GetChild(3).gameObject.SetActive(false);
                    }
                }
            }

            // Level locks for coats, one pass per saved value.
            if (PlayerPrefs.HasKey("LVUnlocked"))
            {
                Controller.lvunlocks = PlayerPrefsX.GetIntArray("LVUnlocked");
                foreach (int lvul in Controller.lvunlocks)
                {
                    // First tier: saved values of 7 or less.
                    if (lvul <= 7)
                    {
                        // Covers coat names from 2 up to the coat grid's child count plus 1.
                        for (int i = 2; i < CoatSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i <= 9)
                            {
                                if (c == i.ToString())
                                {
                                    Coat.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            // Coats 10 to 18 show LV8.
                            if (i >= 10 && i <= 18)
                            {
                                if (c == i.ToString())
                                {
                                    Coat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                                }
                            }
                            if (i >= 19 && i <= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Coat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            // Coats 27 to 34 show LV22.
                            if (i >= 27 && i <= 34)
                            {
                                if (c == i.ToString())
                                {
                                    // Example: coat 27 reads Unlock at LV22 until a value from 22
                                    // to 28 is saved, and then its lock child is hidden.
                                    Coat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 35)
                            {
                                if (c == i.ToString())
                                {
                                    Coat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }
                    // Second tier, values 8 to 14: opens coats 10 to 18.
                    if (lvul >= 8 && lvul <= 14)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 10 && i <= 18)
                            {
                                if (c == i.ToString())
                                {
                                    Coat.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 19 && i <= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Coat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 27 && i <= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Coat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 35)
                            {
                                if (c == i.ToString())
                                {
                                    Coat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Third tier, values 15 to 21: opens coats 19 to 26.
                    if (lvul >= 15 && lvul <= 21)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 19 && i <= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Coat.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 27 && i <= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Coat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 35)
                            {
                                if (c == i.ToString())
                                {
                                    Coat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Fourth tier, values 22 to 28: opens coats 27 to 34.
                    if (lvul >= 22 && lvul <= 28)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 27 && i <= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Coat.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 35)
                            {
                                if (c == i.ToString())
                                {
                                    Coat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // A value of 29 or more opens coats 35 to 40, the last names the table allows.
                    if (lvul >= 29)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 35)
                            {
                                if (c == i.ToString())
                                {
                                    Coat.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
            else if (!PlayerPrefs.HasKey("LVUnlocked"))
            {
                // No saved levels: coats 2 to 9 open and the rest labelled by band.
                for (int i = 2; i < CoatSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                {
                    if (i <= 9)
                    {
                        if (c == i.ToString())
                        {
                            Coat.transform.GetChild(4).gameObject.SetActive(false);
                        }
                    }
                    if (i >= 10 && i <= 18)
                    {
                        if (c == i.ToString())
                        {
                            Coat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                        }
                    }
                    if (i >= 19 && i <= 26)
                    {
                        if (c == i.ToString())
                        {
                            Coat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                        }
                    }
                    // Coats 27 to 34 show LV22 in the fallback as well.
                    if (i >= 27 && i <= 34)
                    {
                        if (c == i.ToString())
                        {
                            Coat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                        }
                    }
                    if (i >= 35)
                    {
                        if (c == i.ToString())
                        {
                            Coat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same steps for shoes, using ShoeSPanel, shoePrices, the ShoeBot key and Controller.shoeBot,
    /// with the hair bands: 2 to 10 open, 11 to 21 LV8, 22 to 28 LV15, 29 to 37 LV22, and 38 upward
    /// LV29.
    /// </summary>
    public void SetShoePrice()
    {
		//Shoe
		foreach (Transform Shoe in ShoeSPanel.transform.GetChild(0).transform)
        {
            //Price Set
            string c = Shoe.name;
            // shoePrices has 45 entries, so shoe names must be 0 to 44.
            int num = int.Parse(c);
            // Writes the shoe price into child 1's text.
            Shoe.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().text = shoePrices[num].ToString();

            // Example: name 17 reads 125000 and takes icond[0], while names 18 and 19 read 1 and
            // take icond[1].
            if (shoePrices[num] > 50)
            {
                Shoe.transform.GetChild(1).GetComponent<Image>().sprite = icond[0];
            }
            else
            {
                Shoe.transform.GetChild(1).GetComponent<Image>().sprite = icond[1];
            }

            Shoe.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().color = Color.black;

            // Fixed label on child 2 for every shoe.
            Shoe.transform.GetChild(2).GetComponentInChildren<TextMeshProUGUI>().text = "Got It";

            // Ownership comes only from the ShoeBot key.
            if (PlayerPrefs.HasKey("ShoeBot"))
            {
                Controller.shoeBot = PlayerPrefsX.GetIntArray("ShoeBot");

                foreach (int ownedId in Controller.shoeBot)
                {
                    // String comparison of the shoe name with each saved id.
                    if (c == ownedId.ToString())
                    {
                        Shoe.transform.GetChild(3).gameObject.SetActive(false);
                    }
                }
            }

            // Level locks for shoes.
            if (PlayerPrefs.HasKey("LVUnlocked"))
            {
                Controller.lvunlocks = PlayerPrefsX.GetIntArray("LVUnlocked");
                foreach (int lvul in Controller.lvunlocks)
                {
                    // First tier: saved values of 7 or less.
                    if (lvul <= 7)
                    {
                        // Reaches every shoe name from 2 up.
                        for (int i = 2; i < ShoeSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            // Shoes 2 to 10 are open at the first tier, matching hair.
                            if (i <= 10)
                            {
                                if (c == i.ToString())
                                {
                                    Shoe.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            // Shoes 11 to 21 show LV8.
                            if (i >= 11 && i <= 21)
                            {
                                if (c == i.ToString())
                                {
                                    Shoe.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                                }
                            }
                            if (i >= 22 && i <= 28)
                            {
                                if (c == i.ToString())
                                {
                                    Shoe.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 29 && i <= 37)
                            {
                                if (c == i.ToString())
                                {
                                    Shoe.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            // Shoes 38 upward show LV29, through name 44.
                            if (i >= 38)
                            {
                                if (c == i.ToString())
                                {
                                    Shoe.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }
                    // Second tier, values 8 to 14: opens shoes 11 to 21.
                    if (lvul >= 8 && lvul <= 14)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 11 && i <= 21)
                            {
                                if (c == i.ToString())
                                {
                                    Shoe.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 22 && i <= 28)
                            {
                                if (c == i.ToString())
                                {
                                    Shoe.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 29 && i <= 37)
                            {
                                if (c == i.ToString())
                                {
                                    Shoe.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 38)
                            {
                                if (c == i.ToString())
                                {
                                    Shoe.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Third tier, values 15 to 21: opens shoes 22 to 28.
                    if (lvul >= 15 && lvul <= 21)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 22 && i <= 28)
                            {
                                if (c == i.ToString())
                                {
                                    Shoe.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 29 && i <= 37)
                            {
                                if (c == i.ToString())
                                {
                                    Shoe.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 38)
                            {
                                if (c == i.ToString())
                                {
                                    Shoe.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Fourth tier, values 22 to 28: opens shoes 29 to 37.
                    if (lvul >= 22 && lvul <= 28)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 29 && i <= 37)
                            {
                                if (c == i.ToString())
                                {
                                    Shoe.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 38)
                            {
                                if (c == i.ToString())
                                {
                                    Shoe.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // A value of 29 or more opens shoes 38 upward.
                    if (lvul >= 29)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 38)
                            {
                                if (c == i.ToString())
                                {
                                    Shoe.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
            else if (!PlayerPrefs.HasKey("LVUnlocked"))
            {
                // No saved levels: shoes 2 to 10 open and the rest labelled by band.
                for (int i = 2; i < ShoeSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                {
                    if (i <= 10)
                    {
                        if (c == i.ToString())
                        {
                            Shoe.transform.GetChild(4).gameObject.SetActive(false);
                        }
                    }
                    if (i >= 11 && i <= 21)
                    {
                        if (c == i.ToString())
                        {
                            Shoe.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                        }
                    }
                    if (i >= 22 && i <= 28)
                    {
                        if (c == i.ToString())
                        {
                            Shoe.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                        }
                    }
                    if (i >= 29 && i <= 37)
                    {
                        if (c == i.ToString())
                        {
                            Shoe.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                        }
                    }
                    // Fallback label for shoes 38 upward.
                    if (i >= 38)
                    {
                        if (c == i.ToString())
                        {
                            Shoe.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same steps for neck items, using NeckSPanel, neckPrices, the NeckBot key and
    /// Controller.neckBot. The bands are narrower: 2 to 8 open, 9 to 16 LV8, 17 to 23 LV15, 24 to
    /// 29 LV22, and 30 upward LV29.
    /// </summary>
    public void SetNeckPrice()
    {
		//Neck
		foreach (Transform Neck in NeckSPanel.transform.GetChild(0).transform)
        {
            //Price Set
            string c = Neck.name;
            // neckPrices has 35 entries, so names must be 0 to 34.
            int num = int.Parse(c);
            // Writes the neck price into child 1's text.
            Neck.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().text = neckPrices[num].ToString();

            // Example: name 26 reads 94000 and takes icond[0], and name 27 reads 1 and takes
            // icond[1]. Name 29 reads 250000 and takes icond[0] again, so sprite choice follows
            // the value, not the position.
            if (neckPrices[num] > 50)
            {
                Neck.transform.GetChild(1).GetComponent<Image>().sprite = icond[0];
            }
            else
            {
                Neck.transform.GetChild(1).GetComponent<Image>().sprite = icond[1];
            }

            // Price text reset to black.
            Neck.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().color = Color.black;

            Neck.transform.GetChild(2).GetComponentInChildren<TextMeshProUGUI>().text = "Got It";

            // Ownership is read from the NeckBot key only.
            if (PlayerPrefs.HasKey("NeckBot"))
            {
                Controller.neckBot = PlayerPrefsX.GetIntArray("NeckBot");

                foreach (int ownedId in Controller.neckBot)
                {
                    // The name must print the same as the saved id.
                    if (c == ownedId.ToString())
                    {
                        Neck.transform.GetChild(3).gameObject.SetActive(false);
                    }
                }
            }

            // Level locks for neck items.
            if (PlayerPrefs.HasKey("LVUnlocked"))
            {
                Controller.lvunlocks = PlayerPrefsX.GetIntArray("LVUnlocked");
                foreach (int lvul in Controller.lvunlocks)
                {
                    // First tier: saved values of 7 or less.
                    if (lvul <= 7)
                    {
                        // Reaches every neck name from 2 up.
                        for (int i = 2; i < NeckSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            // Names 2 to 8 are open at the first tier, two fewer than hair.
                            if (i <= 8)
                            {
                                if (c == i.ToString())
                                {
                                    Neck.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            // Names 9 to 16 show LV8.
                            if (i >= 9 && i <= 16)
                            {
                                if (c == i.ToString())
                                {
                                    Neck.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                                }
                            }
                            if (i >= 17 && i <= 23)
                            {
                                if (c == i.ToString())
                                {
                                    Neck.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 24 && i <= 29)
                            {
                                if (c == i.ToString())
                                {
                                    Neck.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            // Names 30 upward show LV29, so names 30 to 34 given the table length.
                            if (i >= 30)
                            {
                                if (c == i.ToString())
                                {
                                    Neck.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }
                    // Second tier, values 8 to 14: opens 9 to 16.
                    if (lvul >= 8 && lvul <= 14)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 9 && i <= 16)
                            {
                                if (c == i.ToString())
                                {
                                    Neck.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 17 && i <= 23)
                            {
                                if (c == i.ToString())
                                {
                                    Neck.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 24 && i <= 29)
                            {
                                if (c == i.ToString())
                                {
                                    Neck.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 30)
                            {
                                if (c == i.ToString())
                                {
                                    Neck.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Third tier, values 15 to 21: opens 17 to 23.
                    if (lvul >= 15 && lvul <= 21)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 17 && i <= 23)
                            {
                                if (c == i.ToString())
                                {
                                    Neck.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 24 && i <= 29)
                            {
                                if (c == i.ToString())
                                {
                                    Neck.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 30)
                            {
                                if (c == i.ToString())
                                {
                                    Neck.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Fourth tier, values 22 to 28: opens 24 to 29.
                    if (lvul >= 22 && lvul <= 28)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 24 && i <= 29)
                            {
                                if (c == i.ToString())
                                {
                                    Neck.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 30)
                            {
                                if (c == i.ToString())
                                {
                                    Neck.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // A value of 29 or more opens 30 upward.
                    if (lvul >= 29)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 30)
                            {
                                if (c == i.ToString())
                                {
                                    Neck.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
            else if (!PlayerPrefs.HasKey("LVUnlocked"))
            {
                // No saved levels: names 2 to 8 open and the rest labelled by band.
                for (int i = 2; i < NeckSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                {
                    if (i <= 8)
                    {
                        if (c == i.ToString())
                        {
                            Neck.transform.GetChild(4).gameObject.SetActive(false);
                        }
                    }
                    if (i >= 9 && i <= 16)
                    {
                        if (c == i.ToString())
                        {
                            Neck.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                        }
                    }
                    if (i >= 17 && i <= 23)
                    {
                        if (c == i.ToString())
                        {
                            Neck.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                        }
                    }
                    if (i >= 24 && i <= 29)
                    {
                        if (c == i.ToString())
                        {
                            Neck.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                        }
                    }
                    // Fallback label for names 30 upward.
                    if (i >= 30)
                    {
                        if (c == i.ToString())
                        {
                            Neck.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same steps for ear items, using EarSPanel, earPrices, the EarBot key and Controller.earBot,
    /// with bands 2 to 9 open, 10 to 17 LV8, 18 to 25 LV15, 26 to 33 LV22, and 34 upward LV29.
    /// </summary>
    public void SetEarPrice()
    {
		//Ear
		foreach (Transform Ear in EarSPanel.transform.GetChild(0).transform)
        {
            //Price Set
            string c = Ear.name;
            // earPrices has 40 entries, so ear names must be 0 to 39.
            int num = int.Parse(c);
            // Writes the ear price into child 1's text.
            Ear.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().text = earPrices[num].ToString();

            // Example: name 26 reads 98000 and takes icond[0], and name 27 reads 1 and takes
            // icond[1].
            if (earPrices[num] > 50)
            {
                Ear.transform.GetChild(1).GetComponent<Image>().sprite = icond[0];
            }
            else
            {
                Ear.transform.GetChild(1).GetComponent<Image>().sprite = icond[1];
            }

            Ear.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().color = Color.black;

            Ear.transform.GetChild(2).GetComponentInChildren<TextMeshProUGUI>().text = "Got It";

            // Ownership comes from the EarBot key only.
            if (PlayerPrefs.HasKey("EarBot"))
            {
                Controller.earBot = PlayerPrefsX.GetIntArray("EarBot");

                foreach (int ownedId in Controller.earBot)
                {
                    // String match of the name against each saved id.
                    if (c == ownedId.ToString())
                    {
                        Ear.transform.GetChild(3).gameObject.SetActive(false);
                    }
                }
            }

            // Level locks for ear items.
            if (PlayerPrefs.HasKey("LVUnlocked"))
            {
                Controller.lvunlocks = PlayerPrefsX.GetIntArray("LVUnlocked");
                foreach (int lvul in Controller.lvunlocks)
                {
                    // First tier: saved values of 7 or less.
                    if (lvul <= 7)
                    {
                        // Reaches every ear name from 2 up.
                        for (int i = 2; i < EarSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            // Names 2 to 9 are open at the first tier.
                            if (i <= 9)
                            {
                                if (c == i.ToString())
                                {
                                    Ear.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            // Names 10 to 17 show LV8, one fewer than the bag band.
                            if (i >= 10 && i <= 17)
                            {
                                if (c == i.ToString())
                                {
                                    Ear.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                                }
                            }
                            if (i >= 18 && i <= 25)
                            {
                                if (c == i.ToString())
                                {
                                    Ear.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 26 && i <= 33)
                            {
                                if (c == i.ToString())
                                {
                                    Ear.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            // Names 34 upward show LV29.
                            if (i >= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Ear.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }
                    // Second tier, values 8 to 14: opens 10 to 17.
                    if (lvul >= 8 && lvul <= 14)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 10 && i <= 17)
                            {
                                if (c == i.ToString())
                                {
                                    Ear.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 18 && i <= 25)
                            {
                                if (c == i.ToString())
                                {
                                    Ear.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 26 && i <= 33)
                            {
                                if (c == i.ToString())
                                {
                                    Ear.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Ear.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Third tier, values 15 to 21: opens 18 to 25.
                    if (lvul >= 15 && lvul <= 21)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 18 && i <= 25)
                            {
                                if (c == i.ToString())
                                {
                                    Ear.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 26 && i <= 33)
                            {
                                if (c == i.ToString())
                                {
                                    Ear.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Ear.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Fourth tier, values 22 to 28: opens 26 to 33.
                    if (lvul >= 22 && lvul <= 28)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 26 && i <= 33)
                            {
                                if (c == i.ToString())
                                {
                                    Ear.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Ear.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // A value of 29 or more opens 34 upward.
                    if (lvul >= 29)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 34)
                            {
                                if (c == i.ToString())
                                {
                                    Ear.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
            else if (!PlayerPrefs.HasKey("LVUnlocked"))
            {
                // No saved levels: names 2 to 9 open and the rest labelled by band.
                for (int i = 2; i < EarSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                {
                    if (i <= 9)
                    {
                        if (c == i.ToString())
                        {
                            Ear.transform.GetChild(4).gameObject.SetActive(false);
                        }
                    }
                    if (i >= 10 && i <= 17)
                    {
                        if (c == i.ToString())
                        {
                            Ear.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                        }
                    }
                    if (i >= 18 && i <= 25)
                    {
                        if (c == i.ToString())
                        {
                            Ear.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                        }
                    }
                    if (i >= 26 && i <= 33)
                    {
                        if (c == i.ToString())
                        {
                            Ear.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                        }
                    }
                    // Fallback label for names 34 upward.
                    if (i >= 34)
                    {
                        if (c == i.ToString())
                        {
                            Ear.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same steps for hats, using HatSPanel, hatPrices, the HatBot key and Controller.hatBot, with
    /// bands 2 to 8 open, 9 to 15 LV8, 16 to 21 LV15, 22 to 26 LV22, and 27 upward LV29.
    /// </summary>
    public void SetHatPrice()
    {
		//Hat
		foreach (Transform Hat in HatSPanel.transform.GetChild(0).transform)
        {
            //Price Set
            string c = Hat.name;
            // hatPrices has 33 entries, so hat names must be 0 to 32.
            int num = int.Parse(c);
            // Writes the hat price into child 1's text.
            Hat.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().text = hatPrices[num].ToString();

            // Example: name 22 reads 99000 and takes icond[0], and name 23 reads 1 and takes
            // icond[1].
            if (hatPrices[num] > 50)
            {
                Hat.transform.GetChild(1).GetComponent<Image>().sprite = icond[0];
            }
            else
            {
                Hat.transform.GetChild(1).GetComponent<Image>().sprite = icond[1];
            }

            Hat.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().color = Color.black;

            Hat.transform.GetChild(2).GetComponentInChildren<TextMeshProUGUI>().text = "Got It";

            // Ownership comes from the HatBot key only.
            if (PlayerPrefs.HasKey("HatBot"))
            {
                Controller.hatBot = PlayerPrefsX.GetIntArray("HatBot");

                foreach (int ownedId in Controller.hatBot)
                {
                    // String match between the hat name and each saved id.
                    if (c == ownedId.ToString())
                    {
                        Hat.transform.GetChild(3).gameObject.SetActive(false);
                    }
                }
            }

            // Level locks for hats.
            if (PlayerPrefs.HasKey("LVUnlocked"))
            {
                Controller.lvunlocks = PlayerPrefsX.GetIntArray("LVUnlocked");
                foreach (int lvul in Controller.lvunlocks)
                {
                    // First tier: saved values of 7 or less.
                    if (lvul <= 7)
                    {
                        for (int i = 2; i < HatSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            // Hats 2 to 8 are open at the first tier.
                            if (i <= 8)
                            {
                                if (c == i.ToString())
                                {
                                    Hat.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            // Hats 9 to 15 show LV8.
                            if (i >= 9 && i <= 15)
                            {
                                if (c == i.ToString())
                                {
                                    Hat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                                }
                            }
                            if (i >= 16 && i <= 21)
                            {
                                if (c == i.ToString())
                                {
                                    Hat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 22 && i <= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Hat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            // Hats 27 upward show LV29, that is 27 to 32 given the table length.
                            if (i >= 27)
                            {
                                if (c == i.ToString())
                                {
                                    Hat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }
                    // Second tier, values 8 to 14: opens hats 9 to 15.
                    if (lvul >= 8 && lvul <= 14)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 9 && i <= 15)
                            {
                                if (c == i.ToString())
                                {
                                    Hat.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 16 && i <= 21)
                            {
                                if (c == i.ToString())
                                {
                                    Hat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 22 && i <= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Hat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 27)
                            {
                                if (c == i.ToString())
                                {
                                    Hat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Third tier, values 15 to 21: opens hats 16 to 21.
                    if (lvul >= 15 && lvul <= 21)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 16 && i <= 21)
                            {
                                if (c == i.ToString())
                                {
                                    Hat.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 22 && i <= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Hat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 27)
                            {
                                if (c == i.ToString())
                                {
                                    Hat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Fourth tier, values 22 to 28: opens hats 22 to 26.
                    if (lvul >= 22 && lvul <= 28)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 22 && i <= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Hat.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 27)
                            {
                                if (c == i.ToString())
                                {
                                    Hat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // A value of 29 or more opens hats 27 upward.
                    if (lvul >= 29)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 27)
                            {
                                if (c == i.ToString())
                                {
                                    Hat.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
            else if (!PlayerPrefs.HasKey("LVUnlocked"))
            {
                // No saved levels: hats 2 to 8 open and the rest labelled by band.
                for (int i = 2; i < HatSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                {
                    if (i <= 8)
                    {
                        if (c == i.ToString())
                        {
                            Hat.transform.GetChild(4).gameObject.SetActive(false);
                        }
                    }
                    if (i >= 9 && i <= 15)
                    {
                        if (c == i.ToString())
                        {
                            Hat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                        }
                    }
                    if (i >= 16 && i <= 21)
                    {
                        if (c == i.ToString())
                        {
                            Hat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                        }
                    }
                    if (i >= 22 && i <= 26)
                    {
                        if (c == i.ToString())
                        {
                            Hat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                        }
                    }
                    // Fallback label for hats 27 upward.
                    if (i >= 27)
                    {
                        if (c == i.ToString())
                        {
                            Hat.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same steps for socks, using SockSPanel, sockPrices, the SockBot key and Controller.sockBot,
    /// with bands 2 to 7 open, 8 to 13 LV8, 14 to 19 LV15, 20 to 24 LV22, and 25 upward LV29.
    /// </summary>
    public void SetSockPrice()
    {
		//Sock
		foreach (Transform Sock in SockSPanel.transform.GetChild(0).transform)
        {
            //Price Set
            string c = Sock.name;
            // sockPrices has 28 entries, so sock names must be 0 to 27.
            int num = int.Parse(c);
            // Writes the sock price into child 1's text.
            Sock.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().text = sockPrices[num].ToString();

            // Example: name 21 reads 95000 and takes icond[0], and name 22 reads 1 and takes
            // icond[1]. Name 3 reads 4000, lower than name 2, but still above 50.
            if (sockPrices[num] > 50)
            {
                Sock.transform.GetChild(1).GetComponent<Image>().sprite = icond[0];
            }
            else
            {
                Sock.transform.GetChild(1).GetComponent<Image>().sprite = icond[1];
            }

            Sock.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().color = Color.black;

            Sock.transform.GetChild(2).GetComponentInChildren<TextMeshProUGUI>().text = "Got It";

            // Ownership comes from the SockBot key only.
            if (PlayerPrefs.HasKey("SockBot"))
            {
                Controller.sockBot = PlayerPrefsX.GetIntArray("SockBot");

                foreach (int ownedId in Controller.sockBot)
                {
                    // String match of the sock name with each saved id.
                    if (c == ownedId.ToString())
                    {
                        Sock.transform.GetChild(3).gameObject.SetActive(false);
                    }
                }
            }

            // Level locks for socks.
            if (PlayerPrefs.HasKey("LVUnlocked"))
            {
                Controller.lvunlocks = PlayerPrefsX.GetIntArray("LVUnlocked");
                foreach (int lvul in Controller.lvunlocks)
                {
                    // First tier: saved values of 7 or less.
                    if (lvul <= 7)
                    {
                        for (int i = 2; i < SockSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            // Socks 2 to 7 are open at the first tier, the smallest first band
                            // together with glasses.
                            if (i <= 7)
                            {
                                if (c == i.ToString())
                                {
                                    Sock.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            // Socks 8 to 13 show LV8.
                            if (i >= 8 && i <= 13)
                            {
                                if (c == i.ToString())
                                {
                                    Sock.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                                }
                            }
                            if (i >= 14 && i <= 19)
                            {
                                if (c == i.ToString())
                                {
                                    Sock.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 20 && i <= 24)
                            {
                                if (c == i.ToString())
                                {
                                    Sock.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            // Socks 25 upward show LV29, which means 25 to 27.
                            if (i >= 25)
                            {
                                if (c == i.ToString())
                                {
                                    Sock.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }
                    // Second tier, values 8 to 14: opens socks 8 to 13.
                    if (lvul >= 8 && lvul <= 14)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 8 && i <= 13)
                            {
                                if (c == i.ToString())
                                {
                                    Sock.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 14 && i <= 19)
                            {
                                if (c == i.ToString())
                                {
                                    Sock.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 20 && i <= 24)
                            {
                                if (c == i.ToString())
                                {
                                    Sock.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 25)
                            {
                                if (c == i.ToString())
                                {
                                    Sock.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Third tier, values 15 to 21: opens socks 14 to 19.
                    if (lvul >= 15 && lvul <= 21)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 14 && i <= 19)
                            {
                                if (c == i.ToString())
                                {
                                    Sock.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 20 && i <= 24)
                            {
                                if (c == i.ToString())
                                {
                                    Sock.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 25)
                            {
                                if (c == i.ToString())
                                {
                                    Sock.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Fourth tier, values 22 to 28: opens socks 20 to 24.
                    if (lvul >= 22 && lvul <= 28)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 20 && i <= 24)
                            {
                                if (c == i.ToString())
                                {
                                    Sock.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 25)
                            {
                                if (c == i.ToString())
                                {
                                    Sock.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // A value of 29 or more opens socks 25 upward.
                    if (lvul >= 29)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 25)
                            {
                                if (c == i.ToString())
                                {
                                    Sock.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
            else if (!PlayerPrefs.HasKey("LVUnlocked"))
            {
                // No saved levels: socks 2 to 7 open and the rest labelled by band.
                for (int i = 2; i < SockSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                {
                    if (i <= 7)
                    {
                        if (c == i.ToString())
                        {
                            Sock.transform.GetChild(4).gameObject.SetActive(false);
                        }
                    }
                    if (i >= 8 && i <= 13)
                    {
                        if (c == i.ToString())
                        {
                            Sock.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                        }
                    }
                    if (i >= 14 && i <= 19)
                    {
                        if (c == i.ToString())
                        {
                            Sock.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                        }
                    }
                    if (i >= 20 && i <= 24)
                    {
                        if (c == i.ToString())
                        {
                            Sock.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                        }
                    }
                    // Fallback label for socks 25 upward.
                    if (i >= 25)
                    {
                        if (c == i.ToString())
                        {
                            Sock.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same steps for glasses, using GlassSPanel, glassPrices, the GlassBot key and
    /// Controller.glassBot, with bands 2 to 7 open, 8 to 13 LV8, 14 to 19 LV15, 20 to 25 LV22, and
    /// 26 upward LV29.
    /// </summary>
    public void SetGlassPrice()
    {
		//Glass
		foreach (Transform Glass in GlassSPanel.transform.GetChild(0).transform)
        {
            //Price Set
            string c = Glass.name;
            // glassPrices has 31 entries, so names must be 0 to 30.
            int num = int.Parse(c);
            // Writes the glass price into child 1's text.
            Glass.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().text = glassPrices[num].ToString();

            // Example: name 18 reads 99000 and takes icond[0], and name 19 reads 1 and takes
            // icond[1].
            if (glassPrices[num] > 50)
            {
                Glass.transform.GetChild(1).GetComponent<Image>().sprite = icond[0];
            }
            else
            {
                Glass.transform.GetChild(1).GetComponent<Image>().sprite = icond[1];
            }

            Glass.transform.GetChild(1).GetComponentInChildren<TextMeshProUGUI>().color = Color.black;

            // Fixed label on child 2.
            Glass.transform.GetChild(2).GetComponentInChildren<TextMeshProUGUI>().text = "Got It";

            // Ownership comes from the GlassBot key only.
            if (PlayerPrefs.HasKey("GlassBot"))
            {
                Controller.glassBot = PlayerPrefsX.GetIntArray("GlassBot");

                foreach (int ownedId in Controller.glassBot)
                {
                    // String match of the name with each saved id.
                    if (c == ownedId.ToString())
                    {
                        Glass.transform.GetChild(3).gameObject.SetActive(false);
                    }
                }
            }

            // Level locks for glasses, applied one saved value at a time.
            if (PlayerPrefs.HasKey("LVUnlocked"))
            {
                Controller.lvunlocks = PlayerPrefsX.GetIntArray("LVUnlocked");
                foreach (int lvul in Controller.lvunlocks)
                {
                    // First tier: saved values of 7 or less.
                    if (lvul <= 7)
                    {
                        for (int i = 2; i < GlassSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            // Names 2 to 7 are open at the first tier.
                            if (i <= 7)
                            {
                                if (c == i.ToString())
                                {
                                    Glass.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            // Names 8 to 13 show LV8.
                            if (i >= 8 && i <= 13)
                            {
                                if (c == i.ToString())
                                {
                                    Glass.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                                }
                            }
                            if (i >= 14 && i <= 19)
                            {
                                if (c == i.ToString())
                                {
                                    Glass.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 20 && i <= 25)
                            {
                                if (c == i.ToString())
                                {
                                    Glass.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            // Names 26 upward show LV29, which means 26 to 30.
                            if (i >= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Glass.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }
                    // Second tier, values 8 to 14: opens 8 to 13.
                    if (lvul >= 8 && lvul <= 14)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 8 && i <= 13)
                            {
                                if (c == i.ToString())
                                {
                                    Glass.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 14 && i <= 19)
                            {
                                if (c == i.ToString())
                                {
                                    Glass.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                                }
                            }
                            if (i >= 20 && i <= 25)
                            {
                                if (c == i.ToString())
                                {
                                    Glass.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Glass.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Third tier, values 15 to 21: opens 14 to 19.
                    if (lvul >= 15 && lvul <= 21)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 14 && i <= 19)
                            {
                                if (c == i.ToString())
                                {
                                    Glass.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 20 && i <= 25)
                            {
                                if (c == i.ToString())
                                {
                                    Glass.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                                }
                            }
                            if (i >= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Glass.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // Fourth tier, values 22 to 28: opens 20 to 25, one more than the sock band.
                    if (lvul >= 22 && lvul <= 28)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 20 && i <= 25)
                            {
                                if (c == i.ToString())
                                {
                                    Glass.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                            if (i >= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Glass.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                                }
                            }
                        }
                    }

                    // A value of 29 or more opens 26 upward.
                    if (lvul >= 29)
                    {
                        for (int i = 2; i < HairSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                        {
                            if (i >= 26)
                            {
                                if (c == i.ToString())
                                {
                                    Glass.transform.GetChild(4).gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
            else if (!PlayerPrefs.HasKey("LVUnlocked"))
            {
                // No saved levels: names 2 to 7 open and the rest labelled by band.
                for (int i = 2; i < GlassSPanel.transform.GetChild(0).transform.childCount + 2; i++)
                {
                    if (i <= 7)
                    {
                        if (c == i.ToString())
                        {
                            Glass.transform.GetChild(4).gameObject.SetActive(false);
                        }
                    }
                    if (i >= 8 && i <= 13)
                    {
                        if (c == i.ToString())
                        {
                            Glass.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV8";
                        }
                    }
                    if (i >= 14 && i <= 19)
                    {
                        if (c == i.ToString())
                        {
                            Glass.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV15";
                        }
                    }
                    if (i >= 20 && i <= 25)
                    {
                        if (c == i.ToString())
                        {
                            Glass.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV22";
                        }
                    }
                    // Fallback label for names 26 upward, the last glass band.
                    if (i >= 26)
                    {
                        if (c == i.ToString())
                        {
                            Glass.transform.GetChild(4).GetComponentInChildren<TextMeshProUGUI>(true).text = "Unlock at LV29";
                        }
                    }
                }
            }
        }
    }
    #endregion
}
