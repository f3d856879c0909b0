/*
 * Runs one dress-up round. A random bedroom and street backdrop are chosen, clothing sprites are
 * loaded per category, and toggles in item lists pick which sprite each body part shows. Update
 * copies the selected sprite onto named scene objects every frame and drives the character's slide
 * animations from three flags. Each toggle change re-runs CheckPoint, which sums fixed per-item
 * points into totalp. The next button leads through PreviewStyle to either ReStyleGirl, which
 * returns to editing, or ShowTime. ShowTime plays a timed reveal and grants coins or gems by score
 * tier for the Event13 or Event28 scene, then waits for ClaimRewards to save progress and load the
 * STList scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class girl13 : MonoBehaviour
	{
		private void Start()
		{
			this.bedRooms = Resources.LoadAll<Sprite>("bedroom");
			this.streets = Resources.LoadAll<Sprite>("streets");
			// Random.Range with int arguments excludes the upper bound, so each index lies in
			// 0..Length-1. The bedroom and street are picked independently of each other.
			int bedroomIndex = UnityEngine.Random.Range(0, this.bedRooms.Length);
			int streetIndex = UnityEngine.Random.Range(0, this.streets.Length);
			this.bedroom.GetComponent<SpriteRenderer>().sprite = this.bedRooms[bedroomIndex];
			this.street.GetComponent<SpriteRenderer>().sprite = this.streets[streetIndex];
			// The starting x and y are kept so the moveb slide can stop and snap back exactly
			// here; z is forced to 74 whenever a slide snaps.
			this.posX = this.Girl.transform.position.x;
			this.posY = this.Girl.transform.position.y;
			// Each category's sprite array is used at the same positions as its toggle array, so
			// the i-th toggle shows the i-th sprite loaded from that folder.
			this.Hairs = Resources.LoadAll<Sprite>("girl13/Hairs");
			this.Shirts = Resources.LoadAll<Sprite>("girl13/Shirts");
			this.Pants = Resources.LoadAll<Sprite>("girl13/Pants");
			this.Coats = Resources.LoadAll<Sprite>("girl13/Coats");
			this.Shoes = Resources.LoadAll<Sprite>("girl13/Shoes");
			this.Bags = Resources.LoadAll<Sprite>("girl13/Bags");
			this.Ears = Resources.LoadAll<Sprite>("girl13/Ears");
			this.Necks = Resources.LoadAll<Sprite>("girl13/Necks");
			this.Hats = Resources.LoadAll<Sprite>("girl13/Hats");
			this.Glasses = Resources.LoadAll<Sprite>("girl13/Glasses");
			this.Socks = Resources.LoadAll<Sprite>("girl13/Socks");
			this.nextBtn.GetComponent<Button>().onClick.AddListener(this.PreviewStyle);
			// Toggles are collected from the first child of each list. Their order in the
			// hierarchy is the index used both by Update for sprites and by CheckPoint for points.
			// GetComponentsInChildren without arguments skips components on inactive objects.
			this.hairTg = this.hairList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
			this.shirtTg = this.shirtList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
			this.pantTg = this.pantList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
			this.coatTg = this.coatList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
			this.shoeTg = this.shoeList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
			this.bagTg = this.bagList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
			this.earTg = this.earList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
			this.neckTg = this.neckList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
			this.hatTg = this.hatList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
			this.glassTg = this.glassList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
			this.sockTg = this.sockList.transform.GetChild(0).GetComponentsInChildren<Toggle>();
			// Coins and gems live in static Controller fields. They are refreshed from PlayerPrefs
			// here so later rewards add to the saved totals, and they are left unchanged when no
			// key exists.
			if (PlayerPrefs.HasKey("coin"))
			{
				Controller.coin = PlayerPrefs.GetInt("coin");
			}
			if (PlayerPrefs.HasKey("gem"))
			{
				Controller.gem = PlayerPrefs.GetInt("gem");
			}
			this.menuBtns = this.menuList.transform.GetChild(0).GetComponentsInChildren<Button>();
			// A for loop shares one i across all iterations, so wiring goes through SelectList
			// rather than an inline lambda. Passing i as a parameter gives each listener its own
			// copy, so button 2 opens list 2 rather than using the loop's final value.
			for (int i = 0; i < this.menuBtns.Length; i++)
			{
				this.SelectList(i);
			}
			// This first CheckPoint makes totalp reflect whichever toggles start on, before the
			// player changes anything.
			this.CheckPoint();
		}

		private void Update()
		{
			// The whole body is skipped while Girl is missing or inactive. ShowGirl relies on this
			// to pause dressing and sliding while the character is hidden.
			if (this.Girl && this.Girl.activeSelf)
			{
				// The loop does not stop at the first match, so if several toggles in a category
				// are on, the highest index wins. When none is on, the sprite is left as it was;
				// the optional-category handlers clear it instead.
				for (int i = 0; i < this.hairTg.Length; i++)
				{
					if (this.hairTg[i].isOn)
					{
						GameObject.Find("Hair").GetComponent<SpriteRenderer>().sprite = this.Hairs[i];
					}
				}
				for (int i = 0; i < this.shirtTg.Length; i++)
				{
					if (this.shirtTg[i].isOn)
					{
						GameObject.Find("Shirt").GetComponent<SpriteRenderer>().sprite = this.Shirts[i];
					}
				}
				for (int i = 0; i < this.pantTg.Length; i++)
				{
					if (this.pantTg[i].isOn)
					{
						GameObject.Find("Pan").GetComponent<SpriteRenderer>().sprite = this.Pants[i];
					}
				}
				for (int i = 0; i < this.coatTg.Length; i++)
				{
					if (this.coatTg[i].isOn)
					{
						GameObject.Find("Coat").GetComponent<SpriteRenderer>().sprite = this.Coats[i];
					}
				}
				for (int i = 0; i < this.shoeTg.Length; i++)
				{
					if (this.shoeTg[i].isOn)
					{
						GameObject.Find("Shoe").GetComponent<SpriteRenderer>().sprite = this.Shoes[i];
					}
				}
				for (int i = 0; i < this.bagTg.Length; i++)
				{
					if (this.bagTg[i].isOn)
					{
						GameObject.Find("Bag").GetComponent<SpriteRenderer>().sprite = this.Bags[i];
					}
				}
				for (int i = 0; i < this.earTg.Length; i++)
				{
					if (this.earTg[i].isOn)
					{
						GameObject.Find("Ear").GetComponent<SpriteRenderer>().sprite = this.Ears[i];
					}
				}
				for (int i = 0; i < this.neckTg.Length; i++)
				{
					if (this.neckTg[i].isOn)
					{
						GameObject.Find("Neck").GetComponent<SpriteRenderer>().sprite = this.Necks[i];
					}
				}
				for (int i = 0; i < this.hatTg.Length; i++)
				{
					if (this.hatTg[i].isOn)
					{
						GameObject.Find("Hat").GetComponent<SpriteRenderer>().sprite = this.Hats[i];
					}
				}
				for (int i = 0; i < this.sockTg.Length; i++)
				{
					if (this.sockTg[i].isOn)
					{
						GameObject.Find("Sock").GetComponent<SpriteRenderer>().sprite = this.Socks[i];
					}
				}
				for (int i = 0; i < this.glassTg.Length; i++)
				{
					if (this.glassTg[i].isOn)
					{
						GameObject.Find("Glass").GetComponent<SpriteRenderer>().sprite = this.Glasses[i];
					}
				}
				// Each slide moves 3 units per second along the local x axis, for example 0.05 per
				// frame at 60 fps. On passing its target it snaps to the exact stop point, so
				// overshoot does not build up. moven stops at x = 0, moveb at the stored start x,
				// and mover at x = -1.1.
				if (this.moven)
				{
					this.Girl.transform.Translate(Vector3.right * 3f * Time.deltaTime);
					if (this.Girl.transform.position.x >= 0f)
					{
						this.moven = false;
						this.Girl.transform.position = new Vector3(0f, this.posY, 74f);
					}
				}
				if (this.moveb)
				{
					this.Girl.transform.Translate(Vector3.left * 3f * Time.deltaTime);
					if (this.Girl.transform.position.x <= this.posX)
					{
						this.moveb = false;
						this.Girl.transform.position = new Vector3(this.posX, this.posY, 74f);
					}
				}
				if (this.mover)
				{
					this.Girl.transform.Translate(Vector3.left * 3f * Time.deltaTime);
					if (this.Girl.transform.position.x <= -1.1f)
					{
						this.mover = false;
						this.Girl.transform.position = new Vector3(-1.1f, this.posY, 74f);
					}
				}
			}
		}

		public void SelectList(int i)
		{
			// The closure captures the parameter i, which is separate for each call, so each menu
			// button keeps its own index.
			this.menuBtns[i].onClick.AddListener(delegate()
			{
				this.ShowList(i);
			});
		}

		/// <summary>
		/// Opens the item list whose child index equals the menu button index, so menuList's
		/// buttons and itemList's children must be in the same order.
		/// </summary>
		private void ShowList(int index)
		{
			Controller.instance.PlayClick();
			this.backCBtn.SetActive(true);
			// Removing before adding keeps exactly one BackList listener, however many times a
			// list is opened.
			this.backCBtn.GetComponent<Button>().onClick.RemoveListener(this.BackList);
			this.backCBtn.GetComponent<Button>().onClick.AddListener(this.BackList);
			this.menuList.SetActive(false);
			this.itemList.transform.GetChild(index).gameObject.SetActive(true);
			// All eleven categories are rewired on each call, not just the opened one. The
			// remove-then-add pair keeps each toggle with a single handler of its own, so a change
			// on one toggle plays one sound and runs one CheckPoint. Each if uses Unity's null
			// test on the list object.
			if (this.hairList)
			{
				foreach (Toggle toggle in this.hairTg)
				{
					toggle.onValueChanged.RemoveListener(this.HairOn);
					toggle.onValueChanged.AddListener(this.HairOn);
				}
			}
			if (this.shirtList)
			{
				foreach (Toggle toggle in this.shirtTg)
				{
					toggle.onValueChanged.RemoveListener(this.ShirtOn);
					toggle.onValueChanged.AddListener(this.ShirtOn);
				}
			}
			if (this.pantList)
			{
				foreach (Toggle toggle in this.pantTg)
				{
					toggle.onValueChanged.RemoveListener(this.PantOn);
					toggle.onValueChanged.AddListener(this.PantOn);
				}
			}
			if (this.coatList)
			{
				foreach (Toggle toggle in this.coatTg)
				{
					toggle.onValueChanged.RemoveListener(this.CoatOn);
					toggle.onValueChanged.AddListener(this.CoatOn);
				}
			}
			if (this.shoeList)
			{
				foreach (Toggle toggle in this.shoeTg)
				{
					toggle.onValueChanged.RemoveListener(this.ShoeOn);
					toggle.onValueChanged.AddListener(this.ShoeOn);
				}
			}
			if (this.earList)
			{
				foreach (Toggle toggle in this.earTg)
				{
					toggle.onValueChanged.RemoveListener(this.EarOn);
					toggle.onValueChanged.AddListener(this.EarOn);
				}
			}
			if (this.bagList)
			{
				foreach (Toggle toggle in this.bagTg)
				{
					toggle.onValueChanged.RemoveListener(this.BagOn);
					toggle.onValueChanged.AddListener(this.BagOn);
				}
			}
			if (this.neckList)
			{
				foreach (Toggle toggle in this.neckTg)
				{
					toggle.onValueChanged.RemoveListener(this.NeckOn);
					toggle.onValueChanged.AddListener(this.NeckOn);
				}
			}
			if (this.hatList)
			{
				foreach (Toggle toggle in this.hatTg)
				{
					toggle.onValueChanged.RemoveListener(this.HatOn);
					toggle.onValueChanged.AddListener(this.HatOn);
				}
			}
			if (this.glassList)
			{
				foreach (Toggle toggle in this.glassTg)
				{
					toggle.onValueChanged.RemoveListener(this.GlassOn);
					toggle.onValueChanged.AddListener(this.GlassOn);
				}
			}
			if (this.sockList)
			{
				foreach (Toggle toggle in this.sockTg)
				{
					toggle.onValueChanged.RemoveListener(this.SockOn);
					toggle.onValueChanged.AddListener(this.SockOn);
				}
			}
		}

	public void BackList()
	{
		Controller.instance.PlayClick();
		// Every child of itemList is hidden, not only the one ShowList opened, so whichever list
		// was open gets closed.
		foreach (Transform child in this.itemList.transform)
		{
			child.gameObject.SetActive(false);
		}
		this.menuList.SetActive(true);
		this.backCBtn.SetActive(false);
	}

	/// <summary>
	/// Hair, shirt, pants and shoes have no empty case. If no toggle in one of them is on, its
	/// points field keeps the last value CheckPoint gave it.
	/// </summary>
	public void HairOn(bool on)
		{
			Controller.instance.PlayChangeSd();
			this.CheckPoint();
		}

		public void ShirtOn(bool on)
		{
			Controller.instance.PlayChangeSd();
			this.CheckPoint();
		}

		public void PantOn(bool on)
		{
			Controller.instance.PlayChangeSd();
			this.CheckPoint();
		}

		public void CoatOn(bool on)
		{
			Controller.instance.PlayChangeSd();
			// Update never clears a sprite, so when the group has no toggle on, the coat sprite is
			// removed here and coatp is set to 10. CheckPoint then finds no coat toggle on and
			// leaves that 10 in the total. AnyTogglesOn can only be false if coatGp lets every
			// toggle be switched off.
			if (!this.coatGp.AnyTogglesOn())
			{
				GameObject.Find("Coat").GetComponent<SpriteRenderer>().sprite = null;
				this.coatp = 10;
			}
			this.CheckPoint();
		}

		public void ShoeOn(bool on)
		{
			Controller.instance.PlayChangeSd();
			this.CheckPoint();
		}

		public void BagOn(bool on)
		{
			Controller.instance.PlayChangeSd();
			// Same clearing as CoatOn: an empty bag slot still counts 10 points.
			if (!this.bagGp.AnyTogglesOn())
			{
				GameObject.Find("Bag").GetComponent<SpriteRenderer>().sprite = null;
				this.bagp = 10;
			}
			this.CheckPoint();
		}

		/// <summary>
		/// Ears, neck, hats, glasses and socks drop to 0 points when emptied, unlike coat and bag,
		/// which keep 10.
		/// </summary>
		public void EarOn(bool on)
		{
			Controller.instance.PlayChangeSd();
			if (!this.earGp.AnyTogglesOn())
			{
				GameObject.Find("Ear").GetComponent<SpriteRenderer>().sprite = null;
				this.earp = 0;
			}
			this.CheckPoint();
		}

		public void NeckOn(bool on)
		{
			Controller.instance.PlayChangeSd();
			if (!this.neckGp.AnyTogglesOn())
			{
				GameObject.Find("Neck").GetComponent<SpriteRenderer>().sprite = null;
				this.neckp = 0;
			}
			this.CheckPoint();
		}

		public void HatOn(bool on)
		{
			Controller.instance.PlayChangeSd();
			if (!this.hatGp.AnyTogglesOn())
			{
				GameObject.Find("Hat").GetComponent<SpriteRenderer>().sprite = null;
				this.hatp = 0;
			}
			this.CheckPoint();
		}

		public void GlassOn(bool on)
		{
			Controller.instance.PlayChangeSd();
			if (!this.glassGp.AnyTogglesOn())
			{
				GameObject.Find("Glass").GetComponent<SpriteRenderer>().sprite = null;
				this.glassp = 0;
			}
			this.CheckPoint();
		}

		public void SockOn(bool on)
		{
			Controller.instance.PlayChangeSd();
			if (!this.sockGp.AnyTogglesOn())
			{
				GameObject.Find("Sock").GetComponent<SpriteRenderer>().sprite = null;
				this.sockp = 0;
			}
			this.CheckPoint();
		}

		/// <summary>
		/// Each category is an else-if chain over toggle positions, so the first toggle found on
		/// sets that category's points and later toggles are not read. If none is on, every listed
		/// position is read: nine for hair, shirt, pants and shoes; eight for coat, bag and ears;
		/// six for neck, hats and glasses. Those lists therefore need at least that many toggles,
		/// and the field keeps its earlier value.
		/// </summary>
		private void CheckPoint()
		{
			if (this.hairTg[0].isOn)
			{
				this.hairp = 282;
			}
			else if (this.hairTg[1].isOn)
			{
				this.hairp = 274;
			}
			else if (this.hairTg[2].isOn)
			{
				this.hairp = 222;
			}
			else if (this.hairTg[3].isOn)
			{
				this.hairp = 343;
			}
			else if (this.hairTg[4].isOn)
			{
				this.hairp = 361;
			}
			else if (this.hairTg[5].isOn)
			{
				this.hairp = 289;
			}
			else if (this.hairTg[6].isOn)
			{
				this.hairp = 342;
			}
			else if (this.hairTg[7].isOn)
			{
				this.hairp = 332;
			}
			else if (this.hairTg[8].isOn)
			{
				this.hairp = 182;
			}
			if (this.shirtTg[0].isOn)
			{
				this.shirtp = 428;
			}
			else if (this.shirtTg[1].isOn)
			{
				this.shirtp = 367;
			}
			else if (this.shirtTg[2].isOn)
			{
				this.shirtp = 395;
			}
			else if (this.shirtTg[3].isOn)
			{
				this.shirtp = 425;
			}
			else if (this.shirtTg[4].isOn)
			{
				this.shirtp = 488;
			}
			else if (this.shirtTg[5].isOn)
			{
				this.shirtp = 412;
			}
			else if (this.shirtTg[6].isOn)
			{
				this.shirtp = 398;
			}
			else if (this.shirtTg[7].isOn)
			{
				this.shirtp = 378;
			}
			else if (this.shirtTg[8].isOn)
			{
				this.shirtp = 368;
			}
			if (this.pantTg[0].isOn)
			{
				this.pantp = 362;
			}
			else if (this.pantTg[1].isOn)
			{
				this.pantp = 488;
			}
			else if (this.pantTg[2].isOn)
			{
				this.pantp = 547;
			}
			else if (this.pantTg[3].isOn)
			{
				this.pantp = 416;
			}
			else if (this.pantTg[4].isOn)
			{
				this.pantp = 366;
			}
			else if (this.pantTg[5].isOn)
			{
				this.pantp = 520;
			}
			else if (this.pantTg[6].isOn)
			{
				this.pantp = 538;
			}
			else if (this.pantTg[7].isOn)
			{
				this.pantp = 388;
			}
			else if (this.pantTg[8].isOn)
			{
				this.pantp = 558;
			}
			if (this.coatTg[0].isOn)
			{
				this.coatp = 488;
			}
			else if (this.coatTg[1].isOn)
			{
				this.coatp = 320;
			}
			else if (this.coatTg[2].isOn)
			{
				this.coatp = 344;
			}
			else if (this.coatTg[3].isOn)
			{
				this.coatp = 471;
			}
			else if (this.coatTg[4].isOn)
			{
				this.coatp = 330;
			}
			else if (this.coatTg[5].isOn)
			{
				this.coatp = 460;
			}
			else if (this.coatTg[6].isOn)
			{
				this.coatp = 460;
			}
			else if (this.coatTg[7].isOn)
			{
				this.coatp = 460;
			}
			if (this.shoeTg[0].isOn)
			{
				this.shoep = 192;
			}
			else if (this.shoeTg[1].isOn)
			{
				this.shoep = 218;
			}
			else if (this.shoeTg[2].isOn)
			{
				this.shoep = 493;
			}
			else if (this.shoeTg[3].isOn)
			{
				this.shoep = 482;
			}
			else if (this.shoeTg[4].isOn)
			{
				this.shoep = 387;
			}
			else if (this.shoeTg[5].isOn)
			{
				this.shoep = 259;
			}
			else if (this.shoeTg[6].isOn)
			{
				this.shoep = 268;
			}
			else if (this.shoeTg[7].isOn)
			{
				this.shoep = 462;
			}
			else if (this.shoeTg[8].isOn)
			{
				this.shoep = 492;
			}
			if (this.bagTg[0].isOn)
			{
				this.bagp = 880;
			}
			else if (this.bagTg[1].isOn)
			{
				this.bagp = 789;
			}
			else if (this.bagTg[2].isOn)
			{
				this.bagp = 690;
			}
			else if (this.bagTg[3].isOn)
			{
				this.bagp = 956;
			}
			else if (this.bagTg[4].isOn)
			{
				this.bagp = 888;
			}
			else if (this.bagTg[5].isOn)
			{
				this.bagp = 1040;
			}
			else if (this.bagTg[6].isOn)
			{
				this.bagp = 984;
			}
			else if (this.bagTg[7].isOn)
			{
				this.bagp = 1150;
			}
			if (this.earTg[0].isOn)
			{
				this.earp = 128;
			}
			else if (this.earTg[1].isOn)
			{
				this.earp = 250;
			}
			else if (this.earTg[2].isOn)
			{
				this.earp = 188;
			}
			else if (this.earTg[3].isOn)
			{
				this.earp = 198;
			}
			else if (this.earTg[4].isOn)
			{
				this.earp = 108;
			}
			else if (this.earTg[5].isOn)
			{
				this.earp = 194;
			}
			else if (this.earTg[6].isOn)
			{
				this.earp = 136;
			}
			else if (this.earTg[7].isOn)
			{
				this.earp = 236;
			}
			if (this.neckTg[0].isOn)
			{
				this.neckp = 315;
			}
			else if (this.neckTg[1].isOn)
			{
				this.neckp = 265;
			}
			else if (this.neckTg[2].isOn)
			{
				this.neckp = 285;
			}
			else if (this.neckTg[3].isOn)
			{
				this.neckp = 415;
			}
			else if (this.neckTg[4].isOn)
			{
				this.neckp = 225;
			}
			else if (this.neckTg[5].isOn)
			{
				this.neckp = 355;
			}
			if (this.hatTg[0].isOn)
			{
				this.hatp = 230;
			}
			else if (this.hatTg[1].isOn)
			{
				this.hatp = 330;
			}
			else if (this.hatTg[2].isOn)
			{
				this.hatp = 400;
			}
			else if (this.hatTg[3].isOn)
			{
				this.hatp = 260;
			}
			else if (this.hatTg[4].isOn)
			{
				this.hatp = 290;
			}
			else if (this.hatTg[5].isOn)
			{
				this.hatp = 310;
			}
			if (this.glassTg[0].isOn)
			{
				this.glassp = 460;
			}
			else if (this.glassTg[1].isOn)
			{
				this.glassp = 576;
			}
			else if (this.glassTg[2].isOn)
			{
				this.glassp = 660;
			}
			else if (this.glassTg[3].isOn)
			{
				this.glassp = 760;
			}
			else if (this.glassTg[4].isOn)
			{
				this.glassp = 720;
			}
			else if (this.glassTg[5].isOn)
			{
				this.glassp = 860;
			}
			// Example: hair 0 (282), shirt 0 (428), pants 0 (362), coat 1 (320), shoes 0 (192) and
			// bag 0 (880), with the other slots at 0, give 2464. That is 3 stars in Event13 (2001
			// to 2500) and 1 star in Event28 (2500 or less).
			this.totalp = this.hairp + this.shirtp + this.pantp + this.coatp + this.shoep + this.bagp + this.earp + this.neckp + this.glassp + this.sockp + this.hatp;
			Debug.Log(this.totalp);
		}

		/// <summary>
		/// Bound to nextBtn in Start. It hides the editing UI so it can't be used while the
		/// character slides to the centre.
		/// </summary>
		public void PreviewStyle()
		{
			Controller.instance.PlayClick();
			this.mainBar.SetActive(false);
			this.nextBtn.SetActive(false);
			this.exitBtn.SetActive(false);
			StartCoroutine(this.ShowPreview());
		}

		private IEnumerator ShowPreview()
		{
			// moven slides the character right to x = 0; one second later the restyle and show
			// buttons appear.
			this.moven = true;
			yield return new WaitForSeconds(1f);
			this.restyleBtn.SetActive(true);
			// GameObject.Find returns only active objects, so each button is activated before it
			// is looked up by name. Remove-then-add keeps one listener across repeated previews.
			GameObject.Find("restyleBtn").GetComponent<Button>().onClick.RemoveListener(this.ReStyleGirl);
			GameObject.Find("restyleBtn").GetComponent<Button>().onClick.AddListener(this.ReStyleGirl);
			this.showBtn.SetActive(true);
			GameObject.Find("showBtn").GetComponent<Button>().onClick.RemoveListener(this.ShowTime);
			GameObject.Find("showBtn").GetComponent<Button>().onClick.AddListener(this.ShowTime);
			yield break;
		}

		public void ReStyleGirl()
		{
			Controller.instance.PlayClick();
			StartCoroutine(this.ChangeStyle());
		}

		/// <summary>
		/// Hides the two buttons half a second apart, slides the character back with moveb, and
		/// restores the editing UI one second later. The previous outfit stays selected for further
		/// changes.
		/// </summary>
		private IEnumerator ChangeStyle()
		{
			yield return new WaitForSeconds(0.5f);
			this.restyleBtn.SetActive(false);
			yield return new WaitForSeconds(0.5f);
			this.showBtn.SetActive(false);
			this.moveb = true;
			yield return new WaitForSeconds(1f);
			this.mainBar.SetActive(true);
			this.nextBtn.SetActive(true);
			this.exitBtn.SetActive(true);
			yield break;
		}

		public void ShowTime()
		{
			Controller.instance.PlayClick();
			StartCoroutine(this.ShowGirl());
		}

		/// <summary>
		/// The reveal runs on fixed waits totalling 10 seconds. The character is hidden from second
		/// 3 to second 5, and the bedroom backdrop is turned off at second 4. At second 8 mover
		/// slides the character left to x = -1.1, and the result board opens at second 10.
		/// </summary>
		private IEnumerator ShowGirl()
		{
			yield return new WaitForSeconds(0.5f);
			this.showBtn.SetActive(false);
			yield return new WaitForSeconds(0.5f);
			this.restyleBtn.SetActive(false);
			yield return new WaitForSeconds(2f);
			this.Girl.SetActive(false);
			yield return new WaitForSeconds(1f);
			this.bedroom.SetActive(false);
			yield return new WaitForSeconds(1f);
			this.Girl.SetActive(true);
			yield return new WaitForSeconds(3f);
			this.mover = true;
			yield return new WaitForSeconds(2f);
			Controller.instance.PlayBoardSd();
			this.resultBd.SetActive(true);
			this.scoreText.text = "STYLE SCORE : " + this.totalp.ToString();
			// On a first play in Event13 (no stored score), up to 1500 gives 1 star and 3000
			// coins, and 1501 to 2000 gives 2 stars and 6000. 2001 to 2500 gives 3 stars and
			// 10000, 2501 to 3000 gives 4 stars and 1 gem, and above 3000 gives 5 stars and 2
			// gems. With a stored score, 1 star pays only 1000 coins. Once the stored best exceeds
			// 2500, 4 or 5 stars pay 4000 or 5000 coins instead of gems.
			if (SceneManager.GetActiveScene().name == "Event13")
			{
				if (PlayerPrefs.HasKey("event13P"))
				{
					int bestScore = PlayerPrefs.GetInt("event13P");
					if (this.totalp <= 1500)
					{
						this.starText.text = "1";
						this.coinReward.SetActive(true);
						this.coinText.text = "1000";
						// Rewards go into the static counters at once but reach PlayerPrefs only
						// when ClaimRewards runs.
						Controller.coin += 1000;
					}
					else if (this.totalp > 1500 && this.totalp <= 2000)
					{
						this.starText.text = "2";
						this.coinReward.SetActive(true);
						this.coinText.text = "6000";
						Controller.coin += 6000;
					}
					else if (this.totalp > 2000 && this.totalp <= 2500)
					{
						this.starText.text = "3";
						this.coinReward.SetActive(true);
						this.coinText.text = "10000";
						Controller.coin += 10000;
					}
					else if (this.totalp > 2500 && this.totalp <= 3000)
					{
						this.starText.text = "4";
						// Example: a stored best of 2800 and a new total of 2700 give 4 stars and
						// 4000 coins, while a stored best of 2400 would give 1 gem.
						if (bestScore > 2500)
						{
							this.coinReward.SetActive(true);
							this.coinText.text = "4000";
							Controller.coin += 4000;
						}
						else
						{
							this.gemReward.SetActive(true);
							this.gemText.text = "1";
							Controller.gem++;
						}
					}
					else if (this.totalp > 3000)
					{
						this.starText.text = "5";
						if (bestScore > 2500)
						{
							this.coinReward.SetActive(true);
							this.coinText.text = "5000";
							Controller.coin += 5000;
						}
						else
						{
							this.gemReward.SetActive(true);
							this.gemText.text = "2";
							Controller.gem += 2;
						}
					}
				}
				else if (this.totalp <= 1500)
				{
					this.starText.text = "1";
					this.coinReward.SetActive(true);
					this.coinText.text = "3000";
					Controller.coin += 3000;
				}
				else if (this.totalp > 1500 && this.totalp <= 2000)
				{
					this.starText.text = "2";
					this.coinReward.SetActive(true);
					this.coinText.text = "6000";
					Controller.coin += 6000;
				}
				else if (this.totalp > 2000 && this.totalp <= 2500)
				{
					this.starText.text = "3";
					this.coinReward.SetActive(true);
					this.coinText.text = "10000";
					Controller.coin += 10000;
				}
				else if (this.totalp > 2500 && this.totalp <= 3000)
				{
					this.starText.text = "4";
					this.gemReward.SetActive(true);
					this.gemText.text = "1";
					Controller.gem++;
				}
				else if (this.totalp > 3000)
				{
					this.starText.text = "5";
					this.gemReward.SetActive(true);
					this.gemText.text = "2";
					Controller.gem += 2;
				}
			}
			else if (SceneManager.GetActiveScene().name == "Event28")
			{
				// Event28 uses the same tiers shifted up by 1000, starting at 2500. The
				// gem-versus-coin cutoff for the earlier score is the 4-star threshold, 3500.
				if (PlayerPrefs.HasKey("event28P"))
				{
					int bestScore = PlayerPrefs.GetInt("event28P");
					if (this.totalp <= 2500)
					{
						this.starText.text = "1";
						this.coinReward.SetActive(true);
						this.coinText.text = "1000";
						Controller.coin += 1000;
					}
					else if (this.totalp > 2500 && this.totalp <= 3000)
					{
						this.starText.text = "2";
						this.coinReward.SetActive(true);
						this.coinText.text = "6000";
						Controller.coin += 6000;
					}
					else if (this.totalp > 3000 && this.totalp <= 3500)
					{
						this.starText.text = "3";
						this.coinReward.SetActive(true);
						this.coinText.text = "10000";
						Controller.coin += 10000;
					}
					else if (this.totalp > 3500 && this.totalp <= 4000)
					{
						this.starText.text = "4";
						if (bestScore > 3500)
						{
							this.coinReward.SetActive(true);
							this.coinText.text = "4000";
							Controller.coin += 4000;
						}
						else
						{
							this.gemReward.SetActive(true);
							this.gemText.text = "1";
							Controller.gem++;
						}
					}
					else if (this.totalp > 4000)
					{
						this.starText.text = "5";
						// Example: a stored best of 3600 and a total of 4200 give 5 stars and 5000
						// coins, while a stored best of 3400 would give 2 gems.
						if (bestScore > 3500)
						{
							this.coinReward.SetActive(true);
							this.coinText.text = "5000";
							Controller.coin += 5000;
						}
						else
						{
							this.gemReward.SetActive(true);
							this.gemText.text = "2";
							Controller.gem += 2;
						}
					}
				}
				else if (this.totalp <= 2500)
				{
					this.starText.text = "1";
					this.coinReward.SetActive(true);
					this.coinText.text = "3000";
					Controller.coin += 3000;
				}
				else if (this.totalp > 2500 && this.totalp <= 3000)
				{
					this.starText.text = "2";
					this.coinReward.SetActive(true);
					this.coinText.text = "6000";
					Controller.coin += 6000;
				}
				else if (this.totalp > 3000 && this.totalp <= 3500)
				{
					this.starText.text = "3";
					this.coinReward.SetActive(true);
					this.coinText.text = "10000";
					Controller.coin += 10000;
				}
				else if (this.totalp > 3500 && this.totalp <= 4000)
				{
					this.starText.text = "4";
					this.gemReward.SetActive(true);
					this.gemText.text = "1";
					Controller.gem++;
				}
				else if (this.totalp > 4000)
				{
					this.starText.text = "5";
					this.gemReward.SetActive(true);
					this.gemText.text = "2";
					Controller.gem += 2;
				}
			}
			// claimBtn is looked up only after resultBd has been activated, because Find ignores
			// inactive objects.
			GameObject.Find("claimBtn").GetComponent<Button>().onClick.AddListener(this.ClaimRewards);
			yield break;
		}

		public void ClaimRewards()
		{
			Controller.instance.PlayClick();
			// PlayerPrefs.GetInt returns 0 for a missing key, so a first claim stores totalp
			// itself as the best score.
			PlayerPrefs.SetInt("gem", Controller.gem);
			PlayerPrefs.SetInt("coin", Controller.coin);
			if (SceneManager.GetActiveScene().name == "Event13")
			{
				// The stored score is overwritten with the latest total only if it is higher. That
				// best total then decides the gem-versus-coin choice on the next play.
				PlayerPrefs.SetInt("event13P", Mathf.Max(this.totalp, PlayerPrefs.GetInt("event13P")));
			}
			if (SceneManager.GetActiveScene().name == "Event28")
			{
				PlayerPrefs.SetInt("event28P", Mathf.Max(this.totalp, PlayerPrefs.GetInt("event28P")));
			}
			// Save writes everything to disk before BackEventState changes the scene.
			PlayerPrefs.Save();
			StartCoroutine(this.BackEventState());
		}

		private IEnumerator BackEventState()
		{
			// Finds the event number by matching the scene name against Event1 to Event29. For
			// example, Event13 gives i = 13 and records 14 as the next unlocked entry.
			for (int i = 1; i < 30; i++)
			{
				string eventName = "Event" + i.ToString();
				if (SceneManager.GetActiveScene().name == eventName)
				{
					if (PlayerPrefs.HasKey("eventLists"))
					{
						Controller.eventLists = PlayerPrefsX.GetIntArray("eventLists");
						this.lvLists = Controller.eventLists.ToList();
						// The next number is appended only when missing, so replaying an event
						// doesn't add it again.
						if (!this.lvLists.Contains(i + 1)) this.lvLists.Add(i + 1);
						Controller.eventLists = this.lvLists.ToArray();
						PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
						PlayerPrefs.Save();
					}
					else
					{
						// With no saved list, entry 1 and the next event number are appended to
						// lvLists' current contents, for example 1 and 14 after Event13.
						this.lvLists.Add(1);
						this.lvLists.Add(i + 1);
						Controller.eventLists = this.lvLists.ToArray();
						PlayerPrefsX.SetIntArray("eventLists", Controller.eventLists);
						PlayerPrefs.Save();
					}
				}
			}
			yield return new WaitForSeconds(0.5f);
			this.resultBd.SetActive(false);
			yield return new WaitForSeconds(1f);
			// After mover the character stands at x = -1.1. moven slides it right to x = 0 during
			// the final 3-second wait, before the ad and the STList scene load.
			this.moven = true;
			yield return new WaitForSeconds(3f);
			Controller.instance.ShowInterAds();
			SceneManager.LoadScene("STList");
			yield break;
		}

		/// <summary>
		/// Update finds sprite slots by name with GameObject.Find across the whole scene. Each slot
		/// name ("Hair", "Pan" and so on) must belong to a single active object for the right
		/// sprite to change.
		/// </summary>
		public GameObject Girl;

	public GameObject street;

	public GameObject bedroom;

		public GameObject mainBar;

		public GameObject exitBtn;

		public GameObject nextBtn;

		public GameObject restyleBtn;

		public GameObject showBtn;

		/// <summary>
		/// Back button, shown only while an item list is open.
		/// </summary>
		public GameObject backCBtn;

		public GameObject menuList;

		/// <summary>
		/// Its children are the item lists, in the same order as menuList's buttons.
		/// </summary>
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
		/// Filled in Start. Index i selects sprite i in the matching sprite array and point value i
		/// in CheckPoint.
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
		/// Groups exist only for the optional categories, whose handlers ask them whether any item
		/// is still on.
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
		/// Slide flags read by Update. Each one clears itself when its slide arrives.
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
		/// Per-category points set by CheckPoint and the optional-category handlers. totalp is
		/// their sum and is the score shown and stored.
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
		/// Starting position read in Start; moveb stops here.
		/// </summary>
		private float posX;

		private float posY;

		/// <summary>
		/// Unlocked event list built in BackEventState before it is saved to PlayerPrefs.
		/// </summary>
		public List<int> lvLists = new List<int>();
	}
