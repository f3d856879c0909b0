/*
 * Runs one dress-up round for a single character. Backgrounds are picked at random, clothing
 * sprites are loaded per category, and each category's toggle list sets both the sprite shown and
 * a point value. Menu buttons open a category panel, and toggle changes play a sound and recompute
 * the style total, while Update copies the selected sprites onto named renderers every frame. The
 * next button starts a preview. From there, restyle returns to editing, and show runs a timed
 * sequence that grants stars and coins or gems for the Event1 and Event16 scenes. Claiming saves
 * currency and best score, unlocks the next event and loads STList, and the flags moven, moveb and
 * mover pass movement requests from the coroutines to Update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class girl1 : MonoBehaviour
{
	public GameObject Girl;
	public GameObject street;
	public GameObject bedroom;
	public GameObject mainBar;
	public GameObject exitBtn;
	public GameObject nextBtn;
	public GameObject restyleBtn;
	public GameObject showBtn;
	public GameObject backCBtn;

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
	/// Filled in Start from child 0 of each list panel. Toggle index i in a category selects sprite
	/// i of the matching sprite array and point entry i in CheckPoint.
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
	/// Only these seven categories have a group checked for the all-off case. Hair, shirt, pants
	/// and shoes have no empty state handled here.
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
	/// Movement requests read by Update. moven slides right to x = 0, moveb slides left back to
	/// posX, and mover slides left to x = -1.1. Each flag clears itself once its target is reached.
	/// </summary>
	bool moven, moveb, mover;

	public TextMeshProUGUI scoreText;
	public TextMeshProUGUI starText;
	public TextMeshProUGUI gemText;
	public TextMeshProUGUI coinText;

	Sprite[] bedRooms;
	Sprite[] streets;

	Sprite[] Hairs;
	Sprite[] Shirts;
	Sprite[] Pants;
	Sprite[] Coats;
	Sprite[] Shoes;
	Sprite[] Bags;
	Sprite[] Ears;
	Sprite[] Necks;
	Sprite[] Hats;
	Sprite[] Glasses;
	Sprite[] Socks;

	/// <summary>
	/// Point value per category. totalp is their sum, kept current by CheckPoint and read by
	/// ShowGirl for scoring.
	/// </summary>
	int hairp, shirtp, pantp, coatp, shoep, earp, bagp, neckp, hatp, sockp, glassp, totalp;

	/// <summary>
	/// Starting position of the character, captured in Start so moveb can return her there and
	/// every snap keeps the same height.
	/// </summary>
	float posX, posY;

	/// <summary>
	/// Unlocked event numbers, mirrored into Controller.eventLists and saved under the key
	/// eventLists.
	/// </summary>
	public List<int> lvLists;
	// Use this for initialization
	void Start ()
	{
		bedRooms = Resources.LoadAll<Sprite>("bedroom");
		streets = Resources.LoadAll<Sprite>("streets");

		// Random.Range with int arguments excludes the upper bound, so the index always falls
		// inside the loaded array.
		int bedroomIndex = UnityEngine.Random.Range(0, bedRooms.Length);
		int streetIndex = UnityEngine.Random.Range(0, streets.Length);

		bedroom.GetComponent<SpriteRenderer>().sprite = bedRooms[bedroomIndex];
		street.GetComponent<SpriteRenderer>().sprite = streets[streetIndex];

		// These must be read before any movement flag is set, since moveb and every snap depend on
		// them.
		posX = Girl.transform.position.x;
		posY = Girl.transform.position.y;

		Hairs = Resources.LoadAll<Sprite>("girl1/Hairs");
		Shirts = Resources.LoadAll<Sprite> ("girl1/Shirts");
		Pants = Resources.LoadAll<Sprite> ("girl1/Pants");
		Coats = Resources.LoadAll<Sprite> ("girl1/Coats");
		Shoes = Resources.LoadAll<Sprite> ("girl1/Shoes");
		Bags = Resources.LoadAll<Sprite> ("girl1/Bags");
		Ears = Resources.LoadAll<Sprite> ("girl1/Ears");
		Necks = Resources.LoadAll<Sprite> ("girl1/Necks");
		Hats = Resources.LoadAll<Sprite> ("girl1/Hats");
		Glasses = Resources.LoadAll<Sprite> ("girl1/Glasses");
		Socks = Resources.LoadAll<Sprite> ("girl1/Socks");

		// Next is wired in code here, while restyle, show and claim buttons are wired later in the
		// coroutines once they are active.
		nextBtn.GetComponent<Button>().onClick.AddListener(PreviewStyle);

		// Searches child 0 of each panel only, and keeps the order in which the toggles appear in
		// that subtree, which fixes each toggle's index.
		hairTg = hairList.transform.GetChild(0).GetComponentsInChildren<Toggle> ();
		shirtTg = shirtList.transform.GetChild(0).GetComponentsInChildren<Toggle> ();
		pantTg = pantList.transform.GetChild(0).GetComponentsInChildren<Toggle> ();
		coatTg = coatList.transform.GetChild(0).GetComponentsInChildren<Toggle> ();
		shoeTg = shoeList.transform.GetChild(0).GetComponentsInChildren<Toggle> ();
		bagTg = bagList.transform.GetChild(0).GetComponentsInChildren<Toggle> ();
		earTg = earList.transform.GetChild(0).GetComponentsInChildren<Toggle> ();
		neckTg = neckList.transform.GetChild(0).GetComponentsInChildren<Toggle> ();
		hatTg = hatList.transform.GetChild(0).GetComponentsInChildren<Toggle> ();
		glassTg = glassList.transform.GetChild(0).GetComponentsInChildren<Toggle> ();
		sockTg = sockList.transform.GetChild(0).GetComponentsInChildren<Toggle> ();

		// Saved currency overrides whatever Controller holds only when a value was stored before.
		// Otherwise the Controller values are kept.
		if (PlayerPrefs.HasKey ("coin")) {
			Controller.coin = PlayerPrefs.GetInt ("coin");
		}
		if (PlayerPrefs.HasKey ("gem")) {
			Controller.gem = PlayerPrefs.GetInt ("gem");
		}

		menuBtns = menuList.transform.GetChild (0).GetComponentsInChildren<Button> ();

		// SelectList is called per index so each listener closes over its own parameter copy. Menu
		// button i then always opens itemList child i.
		for (int i = 0; i < menuBtns.Length; i++) {
			SelectList (i);
		}

		// Computes the starting total from the toggles' initial on states, so a player who changes
		// nothing still gets a score.
		CheckPoint ();

		// On a first run the list is seeded with event 1 and saved. This lets BackEventState
		// normally take the branch that reads the saved list.
		if (!PlayerPrefs.HasKey ("eventLists")) {
			lvLists.Add (1);
			Controller.eventLists = lvLists.ToArray ();
			PlayerPrefsX.SetIntArray ("eventLists", Controller.eventLists);
			PlayerPrefs.Save ();
		}
	
	}

	void Update()
	{
		// Unity's bool conversion guards against a destroyed object. Movement also pauses while
		// the character is inactive, which ShowGirl relies on when it hides her.
		if (Girl && Girl.activeSelf) {

			// Each loop assigns the sprite of every toggle that is on, so if several were on at
			// once the highest index would win. When none is on, nothing is assigned, so a sprite
			// cleared by a handler stays cleared.
			for (int i = 0; i < hairTg.Length; i++) {
				if (hairTg [i].isOn) {
					GameObject.Find ("Hair").GetComponent<SpriteRenderer> ().sprite = Hairs [i];
				}
			}
			for (int i = 0; i < shirtTg.Length; i++) {
				if (shirtTg [i].isOn) {
					GameObject.Find ("Shirt").GetComponent<SpriteRenderer> ().sprite = Shirts [i];
				}
			}
			for (int i = 0; i < pantTg.Length; i++) {
				if (pantTg [i].isOn) {
					GameObject.Find ("Pan").GetComponent<SpriteRenderer> ().sprite = Pants [i];
				}
			}
			for (int i = 0; i < coatTg.Length; i++) {
				if (coatTg [i].isOn) {
					GameObject.Find ("Coat").GetComponent<SpriteRenderer> ().sprite = Coats [i];
				}
			}
			for (int i = 0; i < shoeTg.Length; i++) {
				if (shoeTg [i].isOn) {
					GameObject.Find ("Shoe").GetComponent<SpriteRenderer> ().sprite = Shoes [i];
				}
			}
			for (int i = 0; i < bagTg.Length; i++) {
				if (bagTg [i].isOn) {
					GameObject.Find ("Bag").GetComponent<SpriteRenderer> ().sprite = Bags [i];
				}
			}
			for (int i = 0; i < earTg.Length; i++) {
				if (earTg [i].isOn) {
					GameObject.Find ("Ear").GetComponent<SpriteRenderer> ().sprite = Ears [i];
				}
			}
			for (int i = 0; i < neckTg.Length; i++) {
				if (neckTg [i].isOn) {
					GameObject.Find ("Neck").GetComponent<SpriteRenderer> ().sprite = Necks [i];
				}
			}
			for (int i = 0; i < hatTg.Length; i++) {
				if (hatTg [i].isOn) {
					GameObject.Find ("Hat").GetComponent<SpriteRenderer> ().sprite = Hats [i];
				}
			}
			for (int i = 0; i < sockTg.Length; i++) {
				if (sockTg [i].isOn) {
					GameObject.Find ("Sock").GetComponent<SpriteRenderer> ().sprite = Socks [i];
				}
			}
			for (int i = 0; i < glassTg.Length; i++) {
				if (glassTg [i].isOn) {
					GameObject.Find ("Glass").GetComponent<SpriteRenderer> ().sprite = Glasses [i];
				}
			}
			// Moves at 3 units per second. For example, from x = -3 the character reaches x = 0 in
			// about one second, and the position is then snapped to exactly 0 with z fixed at 74.
			if (moven) {			
				Girl.transform.Translate (Vector3.right * 3 * Time.deltaTime);

				if (Girl.transform.position.x >= 0) {
					moven = false;
					Girl.transform.position = new Vector3 (0, posY, 74);
				}
			}

			if (moveb) {
				Girl.transform.Translate (Vector3.left * 3 * Time.deltaTime);

				if (Girl.transform.position.x <= posX) {
					moveb = false;
					Girl.transform.position = new Vector3 (posX, posY, 74);
				}
			}

			if (mover) {
				Girl.transform.Translate (Vector3.left * 3 * Time.deltaTime);

				// The exit target -1.1 is left of centre, so a later moven slide from here crosses
				// back to x = 0.
				if (Girl.transform.position.x <= -1.1f) {
					mover = false;
					Girl.transform.position = new Vector3 (-1.1f,posY, 74);
				}
			}
		}
	
	}

	public void SelectList(int i)
	{
		// The lambda captures this method's parameter i, not a shared loop variable, so each
		// button keeps its own index.
		menuBtns[i].onClick.AddListener(() => ShowList(i));
	}

	void ShowList(int index)
	{
		Controller.instance.PlayClick ();
		backCBtn.SetActive (true);
		// Removing before adding keeps one BackList listener, however often panels are opened.
		backCBtn.GetComponent<Button> ().onClick.RemoveListener(BackList);
		backCBtn.GetComponent<Button> ().onClick.AddListener(BackList);
		menuList.SetActive (false);
		itemList.transform.GetChild (index).gameObject.SetActive (true);

		// Every category's toggles are rewired on each open, not just the shown one.
		// Remove-then-add stops handlers stacking, which would play the sound and rescore several
		// times per change.
		if (hairList) {
			foreach (Toggle tg in hairTg) {
				tg.onValueChanged.RemoveListener (HairOn);
				tg.onValueChanged.AddListener (HairOn);
			}
		}
		if(shirtList){
			foreach (Toggle tg in shirtTg) {
				tg.onValueChanged.RemoveListener (ShirtOn);
				tg.onValueChanged.AddListener (ShirtOn);
			}
		}
		if(pantList){
			foreach (Toggle tg in pantTg) {
				tg.onValueChanged.RemoveListener (PantOn);
				tg.onValueChanged.AddListener (PantOn);
			}
		}
		if(coatList){
			foreach (Toggle tg in coatTg) {
				tg.onValueChanged.RemoveListener (CoatOn);
				tg.onValueChanged.AddListener (CoatOn);
			}
		}
		if (shoeList) {
			foreach (Toggle tg in shoeTg) {
				tg.onValueChanged.RemoveListener (ShoeOn);
				tg.onValueChanged.AddListener (ShoeOn);
			}
		}
		if(earList){
			foreach (Toggle tg in earTg) {
				tg.onValueChanged.RemoveListener (EarOn);
				tg.onValueChanged.AddListener (EarOn);
			}
		}
		if(bagList){
			foreach (Toggle tg in bagTg) {
				tg.onValueChanged.RemoveListener (BagOn);
				tg.onValueChanged.AddListener (BagOn);
			}
		}
		if(neckList){
			foreach (Toggle tg in neckTg) {
				tg.onValueChanged.RemoveListener (NeckOn);
				tg.onValueChanged.AddListener (NeckOn);
			}
		}
		if(hatList){
			foreach (Toggle tg in hatTg) {
				tg.onValueChanged.RemoveListener (HatOn);
				tg.onValueChanged.AddListener (HatOn);
			}
		}
		if(glassList){
			foreach (Toggle tg in glassTg) {
				tg.onValueChanged.RemoveListener (GlassOn);
				tg.onValueChanged.AddListener (GlassOn);
			}
		}
		if(sockList){
			foreach (Toggle tg in sockTg) {
				tg.onValueChanged.RemoveListener (SockOn);
				tg.onValueChanged.AddListener (SockOn);
			}
		}
	}

	public void BackList()
	{
		Controller.instance.PlayClick ();
		// Hides every category panel regardless of which was opened, then returns to the menu.
		foreach (Transform child in itemList.transform) {
			child.gameObject.SetActive (false);
		}
		menuList.SetActive(true);
		backCBtn.SetActive (false);
	}

	//Hair SFX
	public void HairOn(bool on)
	{
		// Toggle.onValueChanged also fires when a toggle turns off. A switch inside a toggle group
		// can therefore run this handler twice, once for the old choice and once for the new one.
		Controller.instance.PlayChangeSd ();
		CheckPoint ();
	}

	//Shirt SFX
	public void ShirtOn(bool on)
	{
		Controller.instance.PlayChangeSd ();
		CheckPoint ();
	}

	//Pant SFX
	public void PantOn(bool on)
	{
		Controller.instance.PlayChangeSd ();
		CheckPoint ();
	}

	//Coat SFX
	public void CoatOn(bool on)
	{
		Controller.instance.PlayChangeSd ();
		// CheckPoint leaves coatp unchanged when no coat toggle is on, so the no-coat value of 10
		// must be set here, before CheckPoint, for removal to lower the total.
		if (!coatGp.AnyTogglesOn ())
		{
			GameObject.Find ("Coat").GetComponent<SpriteRenderer> ().sprite = null;
			coatp = 10;
		}
		CheckPoint ();
	}

	//Shoe SFX
	public void ShoeOn(bool on)
	{
		Controller.instance.PlayChangeSd ();
		CheckPoint ();
	}

	//Bag SFX
	public void BagOn(bool on)
	{
		Controller.instance.PlayChangeSd ();
		if (!bagGp.AnyTogglesOn ())
		{
			GameObject.Find ("Bag").GetComponent<SpriteRenderer> ().sprite = null;
			// An empty bag slot is worth 10, like an empty coat slot, while the accessory handlers
			// below reset to 0.
			bagp = 10;
		}
		CheckPoint ();
	}

	//ear SFX
	public void EarOn(bool on)
	{
		Controller.instance.PlayChangeSd ();
		if (!earGp.AnyTogglesOn ())
		{
			GameObject.Find ("Ear").GetComponent<SpriteRenderer> ().sprite = null;
			// Ear, neck, hat, glasses and socks count 0 when nothing in their group is selected.
			earp = 0;
		}
		CheckPoint ();
	}

	//neck SFX
	public void NeckOn(bool on)
	{
		Controller.instance.PlayChangeSd ();
		if (!neckGp.AnyTogglesOn ())
		{
			GameObject.Find ("Neck").GetComponent<SpriteRenderer> ().sprite = null;
			neckp = 0;
		}
		CheckPoint ();

	}

	//hat SFX
	public void HatOn(bool on)
	{
		Controller.instance.PlayChangeSd ();
		if (!hatGp.AnyTogglesOn ())
		{
			GameObject.Find ("Hat").GetComponent<SpriteRenderer> ().sprite = null;
			hatp = 0;
		}
		CheckPoint ();
	}

	//glass SFX
	public void GlassOn(bool on)
	{
		Controller.instance.PlayChangeSd ();
		if (!glassGp.AnyTogglesOn ())
		{
			GameObject.Find ("Glass").GetComponent<SpriteRenderer> ().sprite = null;
			glassp = 0;
		}
		CheckPoint ();
	}

	//sock SFX
	public void SockOn(bool on)
	{
		Controller.instance.PlayChangeSd ();
		if (!sockGp.AnyTogglesOn ())
		{
			GameObject.Find ("Sock").GetComponent<SpriteRenderer> ().sprite = null;
			sockp = 0;
		}
		CheckPoint ();
	}

	/// <summary>
	/// Maps the selected toggle of each category to a fixed point value through else-if chains, so
	/// only the first toggle found on counts. A chain reads higher indexes only when the lower ones
	/// are off, so each toggle array must be long enough for its chain: nine toggles for hair,
	/// shirt, pants, shoes and bags, eight for ears, neck and hats, and seven for coats and socks.
	/// A category with nothing on keeps its previous value.
	/// </summary>
	void CheckPoint()
	{
		//hair
		if (hairTg [0].isOn)
			hairp = 312;
		else if (hairTg [1].isOn)
			hairp = 294;
		else if (hairTg [2].isOn)
			hairp = 362;
		else if (hairTg [3].isOn)
			hairp = 348;
		else if (hairTg [4].isOn)
			hairp = 381;
		else if (hairTg [5].isOn)
			hairp = 369;
		else if (hairTg [6].isOn)
			hairp = 372;
		else if (hairTg [7].isOn)
			hairp = 332;
		else if (hairTg [8].isOn)
			hairp = 182;
		
		//shirt
		if (shirtTg [0].isOn)
			shirtp = 388;
		else if (shirtTg [1].isOn)
			shirtp = 417;
		else if (shirtTg [2].isOn)
			shirtp = 425;
		else if (shirtTg [3].isOn)
			shirtp = 485;
		else if (shirtTg [4].isOn)
			shirtp = 438;
		else if (shirtTg [5].isOn)
			shirtp = 512;
		else if (shirtTg [6].isOn)
			shirtp = 468;
		else if (shirtTg [7].isOn)
			shirtp = 538;
		else if (shirtTg [8].isOn)
			shirtp = 528;

		//pant
		if (pantTg [0].isOn)
			pantp = 462;
		else if (pantTg [1].isOn)
			pantp = 488;
		else if (pantTg [2].isOn)
			pantp = 447;
		else if (pantTg [3].isOn)
			pantp = 486;
		else if (pantTg [4].isOn)
			pantp = 366;
		else if (pantTg [5].isOn)
			pantp = 420;
		else if (pantTg [6].isOn)
			pantp = 528;
		else if (pantTg [7].isOn)
			pantp = 518;
		else if (pantTg [8].isOn)
			pantp = 488;

		//coat
		if (coatTg [0].isOn)
			coatp = 388;
		else if (coatTg [1].isOn)
			coatp = 310;
		else if (coatTg [2].isOn)
			coatp = 344;
		else if (coatTg [3].isOn)
			coatp = 321;
		else if (coatTg [4].isOn)
			coatp = 350;
		else if (coatTg [5].isOn)
			coatp = 380;
		else if (coatTg [6].isOn)
			coatp = 410;

		//shoe
		if (shoeTg [0].isOn)
			shoep = 392;
		else if (shoeTg [1].isOn)
			shoep = 368;
		else if (shoeTg [2].isOn)
			shoep = 373;
		else if (shoeTg [3].isOn)
			shoep = 342;
		else if (shoeTg [4].isOn)
			shoep = 317;
		else if (shoeTg [5].isOn)
			shoep = 329;
		else if (shoeTg [6].isOn)
			shoep = 412;
		else if (shoeTg [7].isOn)
			shoep = 462;
		else if (shoeTg [8].isOn)
			shoep = 162;

		//bag
		if (bagTg [0].isOn)
			bagp = 1280;
		else if (bagTg [1].isOn)
			bagp = 789;
		else if (bagTg [2].isOn)
			bagp = 990;
		else if (bagTg [3].isOn)
			bagp = 856;
		else if (bagTg [4].isOn)
			bagp = 888;
		else if (bagTg [5].isOn)
			bagp = 980;
		else if (bagTg [6].isOn)
			bagp = 1140;
		else if (bagTg [7].isOn)
			bagp = 740;
		else if (bagTg [8].isOn)
			bagp = 1020;

		//ears
		if (earTg [0].isOn)
			earp = 228;
		else if (earTg [1].isOn)
			earp = 250;
		else if (earTg [2].isOn)
			earp = 268;
		else if (earTg [3].isOn)
			earp = 248;
		else if (earTg [4].isOn)
			earp = 198;
		else if (earTg [5].isOn)
			earp = 224;
		else if (earTg [6].isOn)
			earp = 236;
		else if (earTg [7].isOn)
			earp = 186;

		// Neck options 0 and 4 score the same 425.
		if (neckTg [0].isOn)
			neckp = 425;
		else if (neckTg [1].isOn)
			neckp = 365;
		else if (neckTg [2].isOn)
			neckp = 385;
		else if (neckTg [3].isOn)
			neckp = 415;
		else if (neckTg [4].isOn)
			neckp = 425;
		else if (neckTg [5].isOn)
			neckp = 435;
		else if (neckTg [6].isOn)
			neckp = 285;
		else if (neckTg [7].isOn)
			neckp = 445;

		if (hatTg [0].isOn)
			hatp = 360;
		else if (hatTg [1].isOn)
			hatp = 330;
		else if (hatTg [2].isOn)
			hatp = 370;
		else if (hatTg [3].isOn)
			hatp = 360;
		else if (hatTg [4].isOn)
			hatp = 350;
		else if (hatTg [5].isOn)
			hatp = 340;
		else if (hatTg [6].isOn)
			hatp = 280;
		else if (hatTg [7].isOn)
			hatp = 330;

		//socks
		if (sockTg [0].isOn)
			sockp = 248;
		else if (sockTg [1].isOn)
			sockp = 228;
		else if (sockTg [2].isOn)
			sockp = 326;
		else if (sockTg [3].isOn)
			sockp = 249;
		else if (sockTg [4].isOn)
			sockp = 279;
		else if (sockTg [5].isOn)
			sockp = 250;
		else if (sockTg [6].isOn)
			sockp = 340;

		// Worked example with toggle 0 on everywhere and glassp at 0: 312 + 388 + 462 + 388 + 392
		// + 1280 + 228 + 425 + 248 + 360 = 4483. With coat and bag removed and no accessories, the
		// total is 312 + 388 + 462 + 392 + 10 + 10 = 1574.
		totalp = hairp + shirtp + pantp + coatp + shoep + bagp + earp + neckp + glassp + sockp + hatp;
		Debug.Log (totalp);
	}

	public void PreviewStyle()
	{
		Controller.instance.PlayClick ();
		// Hides the editing controls so the preview cannot be changed until ChangeStyle restores
		// them.
		mainBar.SetActive (false);
		nextBtn.SetActive (false);
		exitBtn.SetActive (false);
		StartCoroutine (ShowPreview ());
	}

	IEnumerator ShowPreview()
	{
		// The one-second wait roughly matches the slide time, so the buttons appear as the
		// character arrives.
		moven = true;
		yield return new WaitForSeconds (1.0f);
		// GameObject.Find only returns active objects, so each button is activated before it is
		// looked up. Remove-then-add keeps a single listener across repeated previews.
		restyleBtn.SetActive (true);
		GameObject.Find ("restyleBtn").GetComponent<Button> ().onClick.RemoveListener (ReStyleGirl);
		GameObject.Find ("restyleBtn").GetComponent<Button> ().onClick.AddListener (ReStyleGirl);
		showBtn.SetActive (true);
		GameObject.Find ("showBtn").GetComponent<Button>().onClick.RemoveListener (ShowTime);
		GameObject.Find ("showBtn").GetComponent<Button>().onClick.AddListener (ShowTime);

	}

	public void ReStyleGirl()
	{
		Controller.instance.PlayClick ();
		StartCoroutine (ChangeStyle ());

	}

	/// <summary>
	/// Hides the preview buttons in turn, slides the character back to posX, then returns the
	/// editing bar after one more second.
	/// </summary>
	IEnumerator ChangeStyle()
	{
		yield return new WaitForSeconds (0.5f);
		restyleBtn.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		showBtn.SetActive (false);
		moveb = true;
		yield return new WaitForSeconds (1.0f);
		mainBar.SetActive (true);
		nextBtn.SetActive (true);
		exitBtn.SetActive (true);
	}

	public void ShowTime()
	{
		Controller.instance.PlayClick ();
		StartCoroutine (ShowGirl ());
	}

	/// <summary>
	/// Runs the show as a fixed timeline: buttons vanish, the character is hidden, the bedroom is
	/// turned off, the character reappears and slides to x = -1.1, and after two more seconds the
	/// result board shows the score.
	/// </summary>
	IEnumerator ShowGirl()
	{
		yield return new WaitForSeconds (0.5f);
		showBtn.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		restyleBtn.SetActive (false);
		yield return new WaitForSeconds (2.0f);
		Girl.SetActive (false);
		yield return new WaitForSeconds (1.0f);
		bedroom.SetActive (false);
		yield return new WaitForSeconds (1.0f);
		// The character is reactivated before mover is set because Update ignores movement flags
		// while she is inactive.
		Girl.SetActive (true);
		yield return new WaitForSeconds (3.0f);
		mover = true;
		yield return new WaitForSeconds (2.0f);
		Controller.instance.PlayBoardSd ();
		resultBd.SetActive (true);
		scoreText.text = "STYLE SCORE : " + totalp.ToString();

		// The rewards shown here are added to Controller at once but saved only by ClaimRewards.
		// Scenes other than Event1 and Event16 get the score text and no stars or reward.
		if (SceneManager.GetActiveScene ().name == "Event1") {
			// A saved best score means this is a replay. One star then pays 1000 coins instead of
			// 3000, and four or five stars pay coins once the saved best exceeds 2500. For
			// example, a first clear of 2600 earns 4 stars and 1 gem, and a later 3100 earns 5
			// stars and 5000 coins because the best of 2600 is above 2500.
			if (PlayerPrefs.HasKey ("event1P")) {
				int bestScore = PlayerPrefs.GetInt ("event1P");
				// Bands are inclusive at the top: 1500 gives 1 star and 1501 gives 2. Each branch
				// also repeats its lower bound, which the earlier branch already rules out.
				if (totalp <= 1500) {
					starText.text = "1";
					coinReward.SetActive (true);
					coinText.text = "1000";
					Controller.coin += 1000;
				} else if (totalp > 1500 && totalp <= 2000) {
					starText.text = "2";
					coinReward.SetActive (true);
					coinText.text = "6000";
					Controller.coin += 6000;
				} else if (totalp > 2000 && totalp <= 2500) {
					starText.text = "3";
					coinReward.SetActive (true);
					coinText.text = "10000";
					Controller.coin += 10000;
				} else if (totalp > 2500 && totalp <= 3000) {
					starText.text = "4";
					if (bestScore > 2500)
					{
						coinReward.SetActive (true);
						coinText.text = "4000";
						Controller.coin += 4000;
					}
					else
					{
						gemReward.SetActive (true);
						gemText.text = "1";
						Controller.gem += 1;
					}
				} else if (totalp > 3000) {
					starText.text = "5";
					if (bestScore > 2500)
					{
						coinReward.SetActive (true);
						coinText.text = "5000";
						Controller.coin += 5000;
					}
					else
					{
						gemReward.SetActive (true);
						gemText.text = "2";
						Controller.gem += 2;
					}
				}
			} else {
				// First clear: coins for 1 to 3 stars, then 1 gem for 4 stars and 2 gems for 5.
				// The total 1574 from CheckPoint's example would land here as 2 stars and 6000
				// coins.
				if (totalp <= 1500) {
					starText.text = "1";
					coinReward.SetActive (true);
					coinText.text = "3000";
					Controller.coin += 3000;
				} else if (totalp > 1500 && totalp <= 2000) {
					starText.text = "2";
					coinReward.SetActive (true);
					coinText.text = "6000";
					Controller.coin += 6000;
				} else if (totalp > 2000 && totalp <= 2500) {
					starText.text = "3";
					coinReward.SetActive (true);
					coinText.text = "10000";
					Controller.coin += 10000;
				} else if (totalp > 2500 && totalp <= 3000) {
					starText.text = "4";
					gemReward.SetActive (true);
					gemText.text = "1";
					Controller.gem += 1;
				} else if (totalp > 3000) {
					starText.text = "5";
					gemReward.SetActive (true);
					gemText.text = "2";
					Controller.gem += 2;
				}
			}
		}

		// Event16 uses the same scheme with every band 1000 higher, and the gem-to-coin switch on
		// replay happens above a saved 3500.
		if (SceneManager.GetActiveScene ().name == "Event16") {
			// The replay check reads the saved best for this event, not the current total.
			if (PlayerPrefs.HasKey ("event16P")) {
				int bestScore = PlayerPrefs.GetInt ("event16P");
				if (totalp <= 2500) {
					starText.text = "1";
					coinReward.SetActive (true);
					coinText.text = "1000";
					Controller.coin += 1000;
				} else if (totalp > 2500 && totalp <= 3000) {
					starText.text = "2";
					coinReward.SetActive (true);
					coinText.text = "6000";
					Controller.coin += 6000;
				} else if (totalp > 3000 && totalp <= 3500) {
					starText.text = "3";
					coinReward.SetActive (true);
					coinText.text = "10000";
					Controller.coin += 10000;
				} else if (totalp > 3500 && totalp <= 4000) {
					starText.text = "4";
					if (bestScore > 3500)
					{
						coinReward.SetActive (true);
						coinText.text = "4000";
						Controller.coin += 4000;
					}
					else
					{
						gemReward.SetActive (true);
						gemText.text = "1";
						Controller.gem += 1;
					}
				} else if (totalp > 4000) {
					starText.text = "5";
					if (bestScore > 3500)
					{
						coinReward.SetActive (true);
						coinText.text = "5000";
						Controller.coin += 5000;
					}
					else
					{
						gemReward.SetActive (true);
						gemText.text = "2";
						Controller.gem += 2;
					}
				}
			} else {
				if (totalp <= 2500) {
					starText.text = "1";
					coinReward.SetActive (true);
					coinText.text = "3000";
					Controller.coin += 3000;
				} else if (totalp > 2500 && totalp <= 3000) {
					starText.text = "2";
					coinReward.SetActive (true);
					coinText.text = "6000";
					Controller.coin += 6000;
				} else if (totalp > 3000 && totalp <= 3500) {
					starText.text = "3";
					coinReward.SetActive (true);
					coinText.text = "10000";
					Controller.coin += 10000;
				} else if (totalp > 3500 && totalp <= 4000) {
					starText.text = "4";
					gemReward.SetActive (true);
					gemText.text = "1";
					Controller.gem += 1;
				} else if (totalp > 4000) {
					starText.text = "5";
					gemReward.SetActive (true);
					gemText.text = "2";
					Controller.gem += 2;
				}
			}
		}

		// Looked up by name, so the claim button must be active by now. The result board was
		// activated a few lines above.
		GameObject.Find ("claimBtn").GetComponent<Button> ().onClick.AddListener (ClaimRewards);
	}

	public void ClaimRewards()
	{
		Controller.instance.PlayClick ();
		// Persists the currency that ShowGirl already added, so leaving before claiming drops the
		// reward.
		PlayerPrefs.SetInt ("gem", Controller.gem);
		PlayerPrefs.SetInt ("coin", Controller.coin);
		if (SceneManager.GetActiveScene ().name == "Event1") {
			// This keeps the best total so far. The next replay compares against it.
			PlayerPrefs.SetInt ("event1P", Mathf.Max (totalp, PlayerPrefs.GetInt ("event1P")));
		}
		if (SceneManager.GetActiveScene ().name == "Event16") {
			// PlayerPrefs.GetInt returns 0 for a missing key, so on a first clear Max simply
			// stores the current total.
			PlayerPrefs.SetInt ("event16P", Mathf.Max (totalp, PlayerPrefs.GetInt ("event16P")));
		}
		PlayerPrefs.Save ();
		StartCoroutine (BackEventState ());
	}

	IEnumerator BackEventState()
	{
		// Scenes Event1 to Event29 are checked. Finishing event i appends i+1 to the unlocked
		// list unless a replay already put it there.
		for (int i = 1; i < 30; i++) {
			string eventName = "Event" + i.ToString ();
			if (SceneManager.GetActiveScene ().name == eventName) {
				// Example: finishing Event1 with the saved list [1] writes [1, 2], and replaying
				// Event1 leaves it unchanged.
				if (PlayerPrefs.HasKey ("eventLists")) {
					Controller.eventLists = PlayerPrefsX.GetIntArray ("eventLists");
					lvLists = Controller.eventLists.ToList ();
					if (!lvLists.Contains (i + 1)) lvLists.Add (i + 1);
					Controller.eventLists = lvLists.ToArray ();
					PlayerPrefsX.SetIntArray ("eventLists", Controller.eventLists);
					PlayerPrefs.Save ();
				} else {
					// This branch covers a missing key, which Start normally prevents by seeding
					// the list. The list gets event 1 plus the next event, on top of whatever
					// lvLists already held.
					lvLists.Add (1);
					lvLists.Add (i+1);
					Controller.eventLists = lvLists.ToArray ();
					PlayerPrefsX.SetIntArray ("eventLists", Controller.eventLists);
					PlayerPrefs.Save ();
				}
			}
		}
		yield return new WaitForSeconds (.5f);
		resultBd.SetActive (false);
		yield return new WaitForSeconds (1.0f);
		// The character is at x = -1.1 after the show, so this slide carries her back to centre
		// before the interstitial ad call and the scene change to STList.
		moven = true;
		yield return new WaitForSeconds (3.0f);
		Controller.instance.ShowInterAds ();
		SceneManager.LoadScene ("STList");
	}
}
