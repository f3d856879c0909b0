/*
 * Runs a dress-up versus game from one MonoBehaviour that branches on the active scene's name. In
 * scenes VSMode1 to VSMode35, Start picks random backdrops, preloads the Shop scene additively and
 * opens the opponent's dialogue. That dialogue advances one step per MeetChat call and ends in the
 * dress-up phase, and ShowOff then reveals paired score boards that Update counts up frame by
 * frame. ShowResultBoard compares TotalP with VSTotalP and sends control down a win path, which
 * stores the next unlocked level, or a lose path; both end in closing speech, an optional
 * interstitial ad and a return to the level list. Coins, gems, mute state, unlocked levels and an
 * ad counter persist in PlayerPrefs, while static fields keep coin, gem and unlock data across
 * scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using System.Linq;
using GoogleMobileAds.Api;
using System;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

/// <summary>
/// Scene-level controller; Awake stores this component in the static instance, so instance refers
/// to whichever Controller ran Awake most recently.
/// </summary>
public class Controller : MonoBehaviour {

	/// <summary>
	/// Overwritten on every Awake, so after a scene load it points at the new scene's Controller.
	/// </summary>
	public static Controller instance;
	/// <summary>
	/// Starting balance used until a "coin" key exists in PlayerPrefs; SetLevelBoard replaces it
	/// with the saved value, and the gem exchanges and a win add to it and save it.
	/// </summary>
	public static int coin = 200000;
	/// <summary>
	/// Starting gem count used until a "gem" key is saved; only the Exchange methods lower it, and
	/// they save the result.
	/// </summary>
	public static int gem = 10;
	/// <summary>
	/// AudioSource on the same GameObject, fetched in Start; every sound goes through PlayOneShot,
	/// so clips can overlap instead of cutting each other off.
	/// </summary>
	AudioSource sounds;
	public AudioClip gamesd, changesd, clicksd, coinsd, faceoffsd, showsd, losesd, winsd;
	public GameObject Girl, playBtnBtn, exitBd, adBd, setBd, bedRoom, Backgr, BackBtn;
	public GameObject chatbox, chatBd, soundBtn, coinBd, VSGirl, Street;
	public GameObject showBg, VSBar, coinStore, mainPanel;
	public GameObject SShBtn, Store, coinlvBd, exitBtn, eventList;
	public GameObject gameBtn;
	/// <summary>
	/// Handle for the additive Shop load; LoadingShop creates it with activation held back, and
	/// ShowStore releases it, so it must be assigned before ShowStore runs.
	/// </summary>
	AsyncOperation asynshop = null;
	/// <summary>
	/// Opponent portraits loaded from Resources in VS scenes; Start indexes this array directly
	/// with the level number.
	/// </summary>
	Sprite[] vsgirls;
	/// <summary>
	/// Bedroom backdrops, one of which Start picks at random in each VS scene.
	/// </summary>
	Sprite[] bedRooms;
	/// <summary>
	/// Street backdrops, one of which Start picks at random in each VS scene.
	/// </summary>
	Sprite[] streets;
	/// <summary>
	/// Runway backdrops for the show-off stage, one of which Start picks at random in each VS
	/// scene.
	/// </summary>
	Sprite[] catwalks;
	/// <summary>
	/// Static flag that starts true; Start clears it whenever a VSMode scene opens.
	/// </summary>
	public static bool evback = true;
	//for SpeechBoard
	int chatCnt;
	/// <summary>
	/// Running display counters for the player's combine, person, style and total scores; Update
	/// adds a step to each every frame while its board is shown. They are instance fields, so they
	/// start at zero with each new scene.
	/// </summary>
	int runc,runp,runs,runt;
	/// <summary>
	/// The opponent's matching counters, advanced by the same rules against the VS score fields.
	/// </summary>
	int runcs,runps,runss,runts;
	/// <summary>
	/// Each pair holds the player's and the opponent's board for one score; SetGirlPoints shows the
	/// pairs one at a time.
	/// </summary>
	public GameObject TotalPBd, VSTotalPBd;
	public GameObject StylePBd, VSStylePBd;
	public GameObject PersonPBd, VSPersonPBd;
	public GameObject CombinePBd, VSCombinePBd;
	/// <summary>
	/// Panel shown by ShowResultBoard in both outcomes, with resultText set to the win or lose
	/// message.
	/// </summary>
	public GameObject ResultBd;
	/// <summary>
	/// Shown only on a win; it must be active before ShowResultBoard looks up its claim button by
	/// name.
	/// </summary>
	public GameObject rewardBd;
	/// <summary>
	/// Shown only on a loss; it must be active before ShowResultBoard looks up its close button by
	/// name.
	/// </summary>
	public GameObject norewardBd;
	public TextMeshProUGUI TotalPText, VSTotalPText;
	public TextMeshProUGUI StylePText, VSStylePText;
	public TextMeshProUGUI PersonPText, VSPersonPText;
	public TextMeshProUGUI CombinePText, VSCombinePText;
	public TextMeshProUGUI resultText;
	/// <summary>
	/// The three price labels are filled from the Purchaser's price1, price2 and price3 each time
	/// the coin store opens.
	/// </summary>
	public TextMeshProUGUI pay20Text;
	public TextMeshProUGUI pay50Text;
	public TextMeshProUGUI pay100Text;
	public TextMeshProUGUI soundText;
	public TextMeshProUGUI levelText, VSText;
	public TextMeshProUGUI coinText, gemText, NotEText;
	public TextMeshProUGUI girlnameText, speechText;
	public TextMeshProUGUI GirlNBarText;
	public TextMeshProUGUI VSGirlNBarText;
	public TextMeshProUGUI rewardText;
	/// <summary>
	/// Set by SetGirlNames to 36 names: index 0 is the player's character, and index n is the
	/// opponent of scene VSModen.
	/// </summary>
	public string[] girlnames;
	public static int[] hairBot,shirtBot,panBot,coatBot,shoeBot;
	public static int[] earBot,neckBot,hatBot,sockBot,bagBot,glassBot;
	public int[] HairP,ShirtP,PanP,CoatP,ShoeP;
	/// <summary>
	/// Three numbers per level, assigned in SetVSBar in the order style, person, combine.
	/// </summary>
	public int[] EarP,NeckP,HatP,SockP,BagP,GlassP,VSGirlP;
	/// <summary>
	/// The player's scores; this class only reads them, counting them up in Update and comparing
	/// TotalP in ShowResultBoard.
	/// </summary>
	public int TotalP,StyleP,PersonP,CombineP;
	/// <summary>
	/// The opponent's scores, filled by SetVSBar from VSGirlP, with VSTotalP being the sum of the
	/// other three.
	/// </summary>
	public int VSTotalP,VSStyleP,VSPersonP,VSCombineP;

	//for Game
	public static int[] lvunlocks;
	public static int[] eventLists;
	/// <summary>
	/// Working list used by WinBackMapState to append the next level number before converting back
	/// to an array.
	/// </summary>
	public List<int> lvLists;
	/// <summary>
	/// Loaded in Awake when saved; ShowInterAds checks the "noads" PlayerPrefs key directly instead
	/// of this field.
	/// </summary>
	public static int noads;
	/// <summary>
	/// True when the saved GameSound value is 0; MuteSound flips it and writes the matching 0 or 1
	/// back.
	/// </summary>
	public static bool mute;
	/// <summary>
	/// Purchase helper on the same GameObject; ShowCoinBoard calls its GetPrices and then reads its
	/// three price strings.
	/// </summary>
	Purchaser purchaser;

	//AD
	private string gameId = "UNITY_GAME_ID";
	/// <summary>
	/// Used both for MobileAds.Initialize and as the ad unit of the single interstitial created in
	/// Start.
	/// </summary>
	private string AdmobInterstitialID = "ADMOB_INTERSTITIAL_ID";
	/// <summary>
	/// Built once in Start and used for the one interstitial load made there.
	/// </summary>
	AdRequest request;
	/// <summary>
	/// Loaded once in Start; ShowInterAds shows it only if IsLoaded reports true at that moment.
	/// </summary>
	InterstitialAd interstitial;
	/// <summary>
	/// Runs before any Start, so the saved mute state reaches AudioListener.volume before the first
	/// sound plays; with no saved keys, noads stays 0, mute stays false and the volume is left
	/// alone.
	/// </summary>
	private void Awake() {
		instance = this;
		if (PlayerPrefs.HasKey ("noads")) {
			noads = PlayerPrefs.GetInt ("noads");
		}
		if (PlayerPrefs.HasKey ("GameSound")) {
			mute = PlayerPrefs.GetInt ("GameSound") == 0;
			AudioListener.volume = mute ? 0f : 1f;
		}
	}
	/// <summary>
	/// Sets up ads and components, then branches on the scene name: VSMode1 to VSMode35 start a
	/// match, IntroSC starts the intro talk and VSModeWin starts the closing thanks.
	/// </summary>
	void Start() {
		//ad
		if (Advertisement.isSupported) {
			Advertisement.Initialize (gameId, false);
		}
		// MobileAds is initialized and a single interstitial is requested right away, so it has
		// the rest of the level to finish loading before ShowInterAds asks for it.
		MobileAds.Initialize (AdmobInterstitialID);
		interstitial = new InterstitialAd (AdmobInterstitialID);
		// The extras ask for non-personalized ads ("npa" = "1") and cap the ad content rating at
		// G.
		request = new AdRequest.Builder ()
			.AddExtra ("npa", "1")
	        .AddExtra ("max_ad_content_rating", "G")
			.Build ();
		interstitial.LoadAd (request);

		// Fetched here rather than in Awake, so a button calling a sound method before the first
		// Start would find sounds still null.
		sounds = GetComponent<AudioSource> ();
		purchaser = GetComponent <Purchaser>();

		// Builds "VSMode1" to "VSMode35" and compares each with the scene name, so at most one
		// pass matches; for example, scene "VSMode12" runs the block once with lv = 12.
		for (int lv = 1; lv <= 35; lv++) {
			string level = "VSMode" + lv.ToString ();
			if (SceneManager.GetActiveScene ().name == level) {
				// Every sprite in the four Resources folders is loaded each time a VS scene
				// starts.
				bedRooms = Resources.LoadAll<Sprite> ("bedroom");
				streets = Resources.LoadAll<Sprite> ("streets");
				catwalks = Resources.LoadAll<Sprite> ("runway");
				vsgirls = Resources.LoadAll<Sprite> ("vsgirls");
				// The integer Random.Range excludes its upper bound, so each index stays inside
				// its array as long as the array is not empty.
				int catwalkIndex = UnityEngine.Random.Range (0, catwalks.Length);
				int bedRoomIndex = UnityEngine.Random.Range (0, bedRooms.Length);
				int streetIndex = UnityEngine.Random.Range (0, streets.Length);
				bedRoom.GetComponent<SpriteRenderer> ().sprite = bedRooms [bedRoomIndex];
				Street.GetComponent<SpriteRenderer> ().sprite = streets [streetIndex];
				showBg.GetComponent<SpriteRenderer> ().sprite = catwalks [catwalkIndex];
				// The portrait is chosen by level number, not at random, so level lv needs at
				// least lv + 1 sprites in the vsgirls array.
				VSGirl.GetComponent<SpriteRenderer> ().sprite = vsgirls [lv];
				// Names must be filled before MeetChat or SetLevelBoard index girlnames;
				// StartVSLevel waits a second anyway before the first line.
				SetGirlNames ();
				// Starts the held-back Shop load so that ShowStore can later show it without
				// loading from scratch.
				StartCoroutine (LoadingShop ());
				StartCoroutine (StartVSLevel ());
				evback = false;
			}
			
		}
		// The intro scene opens Alice's welcome dialogue after a two-second pause.
		if (SceneManager.GetActiveScene ().name == "IntroSC") {
			StartCoroutine (ShowIntroSpeech ());
		}
		// The final scene, reached after winning VSMode35, opens the thank-you dialogue.
		if (SceneManager.GetActiveScene ().name == "VSModeWin") {
			StartCoroutine (ShowWinChat ());
		}
	}
	/// <summary>
	/// Animates the score boards: each frame, for every board that is active, the matching counter
	/// grows by a step chosen from the size of its target, so large scores finish in a similar
	/// number of frames as small ones. Steps are added per frame, not per second, so the count-up
	/// runs faster at higher frame rates.
	/// </summary>
	void Update() {
		for (int lv = 1; lv <= 35; lv++) {	
			string level = "VSMode" + lv.ToString ();
			//Combine
			if (SceneManager.GetActiveScene ().name == level) {
				if (CombinePBd && CombinePBd.activeSelf) {
					// Band table for the three sub-scores: below 3000 adds 40 per frame, up to
					// 6000 adds 80, up to 10000 adds 200, up to 20000 adds 500, up to 40000 adds
					// 750, up to 80000 adds 1000, up to 120000 adds 2000, and above that 4000.
					if (CombineP < 3000) {
						runc += 40;
					} else if (3000 <= CombineP && CombineP < 6000) {
						runc += 80;
					} else if (6000 <= CombineP && CombineP < 10000) {
						runc += 200;
					} else if (10000 <= CombineP && CombineP < 20000) {
						runc += 500;
					} else if (20000 <= CombineP && CombineP < 40000) {
						runc += 750;
					} else if (40000 <= CombineP && CombineP < 80000) {
						runc += 1000;
					} else if (80000 <= CombineP && CombineP < 120000) {
						runc += 2000;
					} else if (120000 <= CombineP) {
						runc += 4000;
					}
					// The counter is shown first and replaced by the exact target once it reaches
					// or passes it. For example, with CombineP = 4500 at 80 per frame, frame 56
					// shows 4480 and frame 57 reaches 4560, so the label shows 4500. The counter
					// keeps growing afterwards, but the label stays clamped.
					CombinePText.text = runc.ToString ();
					if (runc >= CombineP) {
						CombinePText.text = CombineP.ToString ();
					}	
				}
				// The opponent's combine board follows the same bands against VSCombineP, which
				// SetVSBar fills before this board is shown.
				if (VSCombinePBd && VSCombinePBd.activeSelf) {
					if (VSCombineP < 3000) {
						runcs += 40;
					} else if (3000 <= VSCombineP && VSCombineP < 6000) {
						runcs += 80;
					} else if (6000 <= VSCombineP && VSCombineP < 10000) {
						runcs += 200;
					} else if (10000 <= VSCombineP && VSCombineP < 20000) {
						runcs += 500;
					} else if (20000 <= VSCombineP && VSCombineP < 40000) {
						runcs += 750;
					} else if (40000 <= VSCombineP && VSCombineP < 80000) {
						runcs += 1000;
					} else if (80000 <= VSCombineP && VSCombineP < 120000) {
						runcs += 2000;
					} else if (VSCombineP >= 120000) {
						runcs += 4000;
					}
					VSCombinePText.text = runcs.ToString ();
					if (runcs >= VSCombineP) {
						VSCombinePText.text = VSCombineP.ToString ();
					}
				}
				//Person
				if (PersonPBd && PersonPBd.activeSelf) {
					// Person score count-up; same bands and clamping as the combine board.
					if (PersonP < 3000) {
						runp += 40;
					} else if (3000 <= PersonP && PersonP < 6000) {
						runp += 80;
					} else if (6000 <= PersonP && PersonP < 10000) {
						runp += 200;
					} else if (10000 <= PersonP && PersonP < 20000) {
						runp += 500;
					} else if (20000 <= PersonP && PersonP < 40000) {
						runp += 750;
					} else if (40000 <= PersonP && PersonP < 80000) {
						runp += 1000;
					} else if (80000 <= PersonP && PersonP < 120000) {
						runp += 2000;
					} else if (120000 <= PersonP) {
						runp += 4000;
					}
					PersonPText.text = runp.ToString ();
					if (runp >= PersonP) {
						PersonPText.text = PersonP.ToString ();
					}
				}
				// The opponent's person board, driven by runps against VSPersonP.
				if (VSPersonPBd && VSPersonPBd.activeSelf) {
					if (VSPersonP < 3000) {
						runps += 40;
					} else if (3000 <= VSPersonP && VSPersonP < 6000) {
						runps += 80;
					} else if (6000 <= VSPersonP && VSPersonP < 10000) {
						runps += 200;
					} else if (10000 <= VSPersonP && VSPersonP < 20000) {
						runps += 500;
					} else if (20000 <= VSPersonP && VSPersonP < 40000) {
						runps += 750;
					} else if (40000 <= VSPersonP && VSPersonP < 80000) {
						runps += 1000;
					} else if (80000 <= VSPersonP && VSPersonP < 120000) {
						runps += 2000;
					} else if (VSPersonP >= 120000) {
						runps += 4000;
					}
					VSPersonPText.text = runps.ToString ();
					if (runps >= VSPersonP) {
						VSPersonPText.text = VSPersonP.ToString ();
					}
				}
				//Style
				if (StylePBd && StylePBd.activeSelf) {
					// Style score count-up; same bands and clamping as the combine board.
					if (StyleP < 3000) {
						runs += 40;
					} else if (3000 <= StyleP && StyleP < 6000) {
						runs += 80;
					} else if (6000 <= StyleP && StyleP < 10000) {
						runs += 200;
					} else if (10000 <= StyleP && StyleP < 20000) {
						runs += 500;
					} else if (20000 <= StyleP && StyleP < 40000) {
						runs += 750;
					} else if (40000 <= StyleP && StyleP < 80000) {
						runs += 1000;
					} else if (80000 <= StyleP && StyleP < 120000) {
						runs += 2000;
					} else if (StyleP >= 120000) {
						runs += 4000;
					}
					StylePText.text = runs.ToString ();
					if (runs >= StyleP) {
						StylePText.text = StyleP.ToString ();
					}
				}
				// The opponent's style board, driven by runss against VSStyleP.
				if (VSStylePBd && VSStylePBd.activeSelf) {
					if (VSStyleP < 3000) {
						runss += 40;
					} else if (3000 <= VSStyleP && VSStyleP < 6000) {
						runss += 80;
					} else if (6000 <= VSStyleP && VSStyleP < 10000) {
						runss += 200;
					} else if (10000 <= VSStyleP && VSStyleP < 20000) {
						runss += 500;
					} else if (20000 <= VSStyleP && VSStyleP < 40000) {
						runss += 750;
					} else if (40000 <= VSStyleP && VSStyleP < 80000) {
						runss += 1000;
					} else if (80000 <= VSStyleP && VSStyleP < 120000) {
						runss += 2000;
					} else if (VSStyleP >= 120000) {
						runss += 4000;
					}
					VSStylePText.text = runss.ToString ();
					if (runss >= VSStyleP) {
						VSStylePText.text = VSStyleP.ToString ();
					}
				}
				//Total
				if (TotalPBd && TotalPBd.activeSelf) {
					// Totals use coarser bands: 80 per frame below 6000, rising through 200, 500,
					// 750, 1000, 2000, 3000 and 5000 to 8000 at or above 400000. For example, a
					// total of 30000 climbs 750 per frame and is reached on frame 40.
					if (TotalP < 6000) {
						runt += 80;
					} else if (6000 <= TotalP && TotalP < 12000) {
						runt += 200;
					} else if (12000 <= TotalP && TotalP < 25000) {
						runt += 500;
					} else if (25000 <= TotalP && TotalP < 40000) {
						runt += 750;
					} else if (40000 <= TotalP && TotalP < 80000) {
						runt += 1000;
					} else if (80000 <= TotalP && TotalP < 100000) {
						runt += 2000;
					} else if (100000 <= TotalP && TotalP < 250000) {
						runt += 3000;
					} else if (250000 <= TotalP && TotalP < 400000) {
						runt += 5000;
					} else if (400000 <= TotalP) {
						runt += 8000;
					}
					TotalPText.text = runt.ToString ();
					if (runt >= TotalP) {
						TotalPText.text = TotalP.ToString ();
					}
				}
				// The opponent's total board uses the same bands against VSTotalP; level 35's
				// total of 558338 climbs 8000 per frame and clamps on frame 70.
				if (VSTotalPBd && VSTotalPBd.activeSelf) {
					if (VSTotalP < 6000) {
						runts += 80;
					} else if (6000 <= VSTotalP && VSTotalP < 12000) {
						runts += 200;
					} else if (12000 <= VSTotalP && VSTotalP < 25000) {
						runts += 500;
					} else if (25000 <= VSTotalP && VSTotalP < 40000) {
						runts += 750;
					} else if (40000 <= VSTotalP && VSTotalP < 80000) {
						runts += 1000;
					} else if (80000 <= VSTotalP && VSTotalP < 100000) {
						runts += 2000;
					} else if (100000 <= VSTotalP && VSTotalP < 250000) {
						runts += 3000;
					} else if (250000 <= VSTotalP && VSTotalP < 400000) {
						runts += 5000;
					} else if (400000 <= VSTotalP) {
						runts += 8000;
					}
					VSTotalPText.text = runts.ToString ();
					if (runts >= VSTotalP) {
						VSTotalPText.text = VSTotalP.ToString ();
					}
				}
			}
		}
	}
	//-------- Music -------
	public void PlayClick(){
		// The four helpers give buttons a one-call way to play a clip on the shared AudioSource.
		sounds.PlayOneShot (clicksd);
	}
	public void PlayChangeSd(){
		sounds.PlayOneShot (changesd);
	}
	public void PlayCoinSd(){
		sounds.PlayOneShot (coinsd);
	}
	public void PlayBoardSd(){
		sounds.PlayOneShot (faceoffsd);
	}
	//--------- Setting -----------
	public void SettingBoard(bool setbu){
		// Opening the settings panel also closes the ad and exit panels.
		sounds.PlayOneShot (clicksd);
		// The argument is inverted before use, so a button wired with false opens the panel and
		// one wired with true closes it.
		setbu = !setbu;
		setBd.SetActive (setbu);
		adBd.SetActive (false);
		exitBd.SetActive (false);
		// While the panel is open, the saved GameSound value is applied again to the volume and
		// the label; with no saved value, the label keeps whatever text the scene gave it.
		if (setBd && setBd.activeSelf) {
			if (PlayerPrefs.HasKey ("GameSound")) {
				if (PlayerPrefs.GetInt ("GameSound") == 1) {
					AudioListener.volume = 1f;
					soundText.text = "SOUND ON";
				} else {
					AudioListener.volume = 0f;
					soundText.text = "SOUND OFF";
				}
			}
		}
	}
	/// <summary>
	/// Same inverted argument as SettingBoard: false opens the ad panel, true closes it; either way
	/// the settings panel is hidden.
	/// </summary>
	public void AdBoard(bool adbu){
		sounds.PlayOneShot (clicksd);
		adbu = !adbu;
		adBd.SetActive (adbu);
		setBd.SetActive (false);
	}
	/// <summary>
	/// Toggles mute, applies it at once through AudioListener.volume, and saves GameSound as 0 for
	/// muted or 1 for sound on, the encoding Awake reads back.
	/// </summary>
	public void MuteSound(){
		mute = !mute;
		if (mute) {
			AudioListener.volume = 0f;
			PlayerPrefs.SetInt ("GameSound", 0);
			soundText.text = "SOUND OFF";
		} else {
			AudioListener.volume = 1f;
			PlayerPrefs.SetInt ("GameSound", 1);
			soundText.text = "SOUND ON";
		}
		PlayerPrefs.Save ();
	}
	//-------- Exit ----------
	public void ExitBoard(bool exit){
		// Handles the exit confirmation panel and hides the rest of the menu while it is up.
		sounds.PlayOneShot (clicksd);
		// Inverted like the other panel methods; afterwards exit is true when the exit panel is
		// shown, and the main panel, coin board and show-off button are set to the opposite state.
		exit = !exit;
		exitBd.SetActive (exit);
		// The null-or-inactive checks let one handler serve scenes where some of these objects are
		// not assigned.
		if (adBd && adBd.activeSelf) {
			adBd.SetActive (false);
		}
		if (setBd && setBd.activeSelf) {
			setBd.SetActive (false);
		}
		if (mainPanel) {
			mainPanel.SetActive (!exit);
		}
		if (coinStore) {
			coinStore.SetActive (false);
		}
		if (coinBd) {
			coinBd.SetActive (!exit);
		}
		if (SShBtn) {
			SShBtn.SetActive (!exit);
		}

	}
	/// <summary>
	/// Opens the privacy policy page in the device's browser after the click sound.
	/// </summary>
	public void PrivacyURL(){
		sounds.PlayOneShot (clicksd);
		Application.OpenURL ("http://www.stylist-games.example/p/privacy-policy.html");
	}
	/// <summary>
	/// Plays the click and returns to the level list through BackMenu's delays.
	/// </summary>
	public void Exit2Menu(){
		PlayClick();
		StartCoroutine (BackMenu());
	}
	/// <summary>
	/// Hides the exit panel after 0.5 s, then loads STList 2 s later, 2.5 s after the tap in all.
	/// </summary>
	IEnumerator BackMenu(){
		yield return new WaitForSeconds (0.5f);
		if (exitBd) {
			exitBd.SetActive (false);
		}
		yield return new WaitForSeconds(2f);
		SceneManager.LoadScene ("STList");
	}
	/// <summary>
	/// Plays the click and goes back to the main menu after a short delay.
	/// </summary>
	public void QuitList(){
		PlayClick();
		StartCoroutine (GoBackMenu());
	}
	/// <summary>
	/// A half-second pause lets the click sound start before the scene changes.
	/// </summary>
	IEnumerator GoBackMenu(){
		yield return new WaitForSeconds (0.5f);
		SceneManager.LoadScene ("Menu");
	}
	/// <summary>
	/// Closes the application; Application.Quit does nothing when run inside the editor.
	/// </summary>
	public void ExitGame(){
		Application.Quit ();
	}
	/// <summary>
	/// Plays the click and moves on after BeginGame's two-second delay.
	/// </summary>
	public void StartGame(){
		sounds.PlayOneShot (clicksd);
		StartCoroutine (BeginGame());
	}
	/// <summary>
	/// Players with a saved "LVUnlocked" array, which WinBackMapState writes after a win, go
	/// straight to the level list; everyone else sees the intro first.
	/// </summary>
	IEnumerator BeginGame(){
		yield return new WaitForSeconds (2f);
		if (PlayerPrefs.HasKey ("LVUnlocked")) {
			SceneManager.LoadScene ("STList");
		} else {
			SceneManager.LoadScene ("IntroSC");
		}
	}
	/// <summary>
	/// Waits two seconds, shows the chat board, then runs the first step of the intro.
	/// </summary>
	IEnumerator ShowIntroSpeech(){
		yield return new WaitForSeconds (2f);
		chatBd.SetActive (true);
		IntroSpeech ();
	}
	/// <summary>
	/// Each call, from the chat button or ShowIntroSpeech, advances chatCnt: calls 1 to 4 show
	/// lines, call 5 starts level 1, and later calls change only the name label. MeetChat and
	/// WinThankNote step through the same chatCnt field.
	/// </summary>
	public void IntroSpeech(){
		chatCnt ++;
		girlnameText.text = "Alice";
		if (chatCnt == 1) {
			speechText.text = "Hello, I'm Alice. Welcome to Fashion Stylist Star. This is fashion game for girls who love fashion like me.";
		}
		if (chatCnt == 2) {
			speechText.text = "If you want to know more about fashion trend, join me to go down the treet and meet some girls. There are a lot of trendy girls here.";
		}
		if (chatCnt == 3) {
			speechText.text = "Meet them is a chance to learn more about fashion sense. Are you ready to join me on a short fashion adventure in this game?";
		}
		if (chatCnt == 4) {
			speechText.text = "I bet it's gonna be fun! Let's go.";
		}
		if (chatCnt == 5) {
			StartCoroutine (StartLevel1 ());
		}
	}
	/// <summary>
	/// Hides the chat board after 2 s and loads VSMode1 after 2 s more.
	/// </summary>
	IEnumerator StartLevel1(){
		yield return new WaitForSeconds (2f);
		chatBd.SetActive (false);
		yield return new WaitForSeconds (2f);
		SceneManager.LoadScene ("VSMode1");
	}
	/// <summary>
	/// Refreshes the top bar: the level number and opponent name come from the scene name, and the
	/// coin and gem labels come from PlayerPrefs when saved, otherwise from the static defaults.
	/// </summary>
	public void SetLevelBoard(){
		for (int lv = 1; lv <= 35; lv++) {
			string level = "VSMode" + lv.ToString ();
			if (SceneManager.GetActiveScene ().name == level) {
				// Pads to two digits: level 7 shows "07" and level 12 shows "12".
				if (lv <= 9) {
					levelText.text = "0" + lv.ToString ();
				} else {
					levelText.text = lv.ToString ();
				}
				// Reads girlnames by level number, so SetGirlNames must have run in this scene
				// before this call.
				VSText.text = "VS " + girlnames [lv];
			}
		}
		//set coin
		if (PlayerPrefs.HasKey ("coin")) {
			// A saved balance replaces the static value, so the label always matches the stored
			// amount once one exists.
			coin = PlayerPrefs.GetInt ("coin");
			coinText.text = coin.ToString ();
		} else {
			coinText.text = coin.ToString ();
		}
		//set gem
		if (PlayerPrefs.HasKey ("gem")) {
			gem = PlayerPrefs.GetInt ("gem");
			gemText.text = gem.ToString ();
		} else {
			gemText.text = gem.ToString ();
		}
	}
	//--------- Coin in app ---------
	public void ShowCoinBoard(){
		// Opens the coin store over the dress-up screen and hides the girl, panels, buttons and
		// event list it would cover.
		sounds.PlayOneShot (clicksd);
		coinStore.SetActive (true);
		if (Girl) {
			Girl.SetActive (false);
		}
		if (mainPanel) {
			mainPanel.SetActive (false);
		}
		if (SShBtn) {
			SShBtn.SetActive (false);
		}
		if (coinBd) {
			coinBd.SetActive (false);
		}
		if (exitBtn) {
			exitBtn.SetActive (false);
		}
		if (eventList) {
			eventList.SetActive (false);
		}
		if (NotEText) {
			// Clears any "Not Enough Diamond" message left from an earlier visit.
			NotEText.text = string.Empty;
		}
		//show price
		purchaser.GetPrices();
		pay20Text.text = purchaser.price1;
		pay50Text.text = purchaser.price2;
		pay100Text.text = purchaser.price3;
	}
	/// <summary>
	/// Reverses ShowCoinBoard and then calls SetLevelBoard, which reloads coin and gem from
	/// PlayerPrefs so the top bar reflects exchanges or purchases made in the store.
	/// </summary>
	public void CloseCoinBoard(){
		sounds.PlayOneShot (clicksd);
		coinStore.SetActive (false);
		if (Girl) {
			Girl.SetActive (true);
			// Runs SetAllBot on the girl's VSGirl component each time she is shown again.
			Girl.GetComponent <VSGirl>().SetAllBot();
		}
		if (mainPanel) {
			mainPanel.SetActive (true);
		}
		if (SShBtn) {
			SShBtn.SetActive (true);
		}
		if (coinBd) {
			coinBd.SetActive (true);
		}
		if (exitBtn) {
			exitBtn.SetActive (true);
		}
		if (eventList) {
			eventList.SetActive (true);
		}
		SetLevelBoard ();
	}
	/// <summary>
	/// Trades 5 gems for 100000 coins, saves both values at once and plays the coin sound; the
	/// labels update later through SetLevelBoard.
	/// </summary>
	public void Exchange5Gem(){
		// The failure message is shown only while a coin store object exists; otherwise a short
		// balance does nothing at all.
		if (gem >= 5) {
			gem -= 5;
			coin += 100000;
			PlayerPrefs.SetInt ("gem", gem);
			PlayerPrefs.SetInt ("coin", coin);
			PlayerPrefs.Save ();
			sounds.PlayOneShot (coinsd);
		} else if (coinStore) {
			sounds.PlayOneShot (losesd);
			NotEText.text = "Not Enough Diamond";
			StartCoroutine (HideNotEnoughText ());
		}
	}
	/// <summary>
	/// Trades 10 gems for 220000 coins, 22000 per gem against 20000 per gem in the 5-gem trade.
	/// </summary>
	public void Exchange10Gem(){
		if (gem >= 10) {
			gem -= 10;
			coin += 220000;
			PlayerPrefs.SetInt ("gem", gem);
			PlayerPrefs.SetInt ("coin", coin);
			PlayerPrefs.Save ();
			sounds.PlayOneShot (coinsd);
		} else if (coinStore) {
			sounds.PlayOneShot (losesd);
			NotEText.text = "Not Enough Diamond";
			StartCoroutine (HideNotEnoughText ());
		}
	}
	/// <summary>
	/// Trades 20 gems for 500000 coins, 25000 per gem, the best rate of the three trades.
	/// </summary>
	public void Exchange20Gem(){
		if (gem >= 20) {
			gem -= 20;
			coin += 500000;
			PlayerPrefs.SetInt ("gem", gem);
			PlayerPrefs.SetInt ("coin", coin);
			PlayerPrefs.Save ();
			sounds.PlayOneShot (coinsd);
		} else if (coinStore) {
			sounds.PlayOneShot (losesd);
			NotEText.text = "Not Enough Diamond";
			StartCoroutine (HideNotEnoughText ());
		}
	}
	/// <summary>
	/// Clears the shortage message after 2 s; each failed tap starts its own timer, so an earlier
	/// timer can clear a newer message before its full 2 s.
	/// </summary>
	IEnumerator HideNotEnoughText(){
		yield return new WaitForSeconds (2f);
		if (coinStore) {
			NotEText.text = string.Empty;
		}
	}
	//Girl chat
	public void SetGirlNames(){
		// 36 entries: index 0 is the player's character and entries 1 to 35 match VSMode1 to
		// VSMode35.
		girlnames = new string[] {"Alice","Mary","Claire","Anne","Lily","Joey","Matha",
			"Lina","Belle","Roselyne","Eve", "Chloe","Emma","Natalie","Violet","Taylor","Julie",
				"Jane", "April", "Sofia","Brie","Katy", "Caroline","June", "Rachel", "Lola", "May",
				"Cara", "Karen", "Gilian", "Carol", "Whitney", "Jennifer","Nicole", "Megan", "Vicki"
		};
	}
	//--------- In shop -----------
	IEnumerator LoadingShop(){
		// Waits half a second after the scene starts, then begins loading Shop on top of the
		// current scene.
		yield return new WaitForSeconds (0.5f);
		asynshop = SceneManager.LoadSceneAsync ("Shop",LoadSceneMode.Additive);
		// With activation held, the load does not complete and Shop stays hidden until ShowStore
		// sets this back to true, so the yield below keeps waiting until then.
		asynshop.allowSceneActivation = false;
		yield return asynshop;
	}
	/// <summary>
	/// Hides the dress-up view and lets the preloaded Shop scene activate on top of it.
	/// </summary>
	public void ShowStore(){
		sounds.PlayOneShot (clicksd);
		if (mainPanel) {
			mainPanel.SetActive (false);
		}
		if (Girl) {
			Girl.SetActive (false);
		}
		if (SShBtn) {
			SShBtn.SetActive (false);
		}
		if (coinlvBd) {
			coinlvBd.SetActive (false);
		}
		if (exitBtn) {
			exitBtn.SetActive (false);
		}
		// Uses the handle made by LoadingShop; a second call on the same handle has no new scene
		// left to show.
		asynshop.allowSceneActivation = true;
	}
	/// <summary>
	/// Unloads Shop, restores the dress-up view and starts a new held-back load, so the next
	/// ShowStore again has a Shop ready to activate.
	/// </summary>
	public void CloseStore(){
		sounds.PlayOneShot (clicksd);
		SceneManager.UnloadSceneAsync ("Shop");
		if (mainPanel) {
			mainPanel.SetActive (true);
		}
		if (Girl) {
			Girl.SetActive (true);
		}
		if (SShBtn) {
			SShBtn.SetActive (true);
		}
		if (coinlvBd) {
			coinlvBd.SetActive (true);
		}
		if (exitBtn) {
			exitBtn.SetActive (true);
		}
		StartCoroutine (LoadingShop());
	}
	/// <summary>
	/// The order matters: CloseStore unloads Shop and restores the view, then ShowCoinBoard hides
	/// that view again and opens the coin store, with a new Shop load pending.
	/// </summary>
	public void ShoptoCoinStore(){
		CloseStore ();
		ShowCoinBoard ();
	}
//VS MODE
	IEnumerator StartVSLevel(){
		// Gives the scene a second before the chat box appears and the first line plays.
		yield return new WaitForSeconds (1.0f);
		chatbox.SetActive (true);
		MeetChat ();
	}
	/// <summary>
	/// Advances the meeting dialogue one step per call, using the shared chatCnt field: steps 1 to
	/// 4 show two lines from each speaker, step 5 calls StartDressUp, and later steps show nothing
	/// new. Only the block whose number matches the scene name runs.
	/// </summary>
	public void MeetChat(){
		chatCnt ++;
		for (int vs = 1; vs <= 35; vs++) {
			string level = "VSMode" + vs.ToString ();
			// Each block pairs the scene match with one level number; this one is level 1, and
			// every later block repeats the same pattern with its own lines.
			if (SceneManager.GetActiveScene ().name == level && vs == 1) {
				if (chatCnt == 1) {
					// An x scale of -1 on the board and both texts is used whenever the player's
					// character (girlnames[0]) speaks, and 1 whenever the opponent speaks, so the
					// bubble faces the speaker.
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Hello, I'm " + girlnames [0] + ". I'm new stylist and i love to find new and pretty styles, make a perfect look. Fashion is all my life.";
				}
				if (chatCnt == 2) {
					speechText.text = "I really want some ideas from pretty girls around for improving my skill.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
					// The opponent's name comes from girlnames[vs], the same index SetLevelBoard
					// and SetVSBar use for this level.
					girlnameText.text = girlnames [vs];
					speechText.text = "Hi, I'm Mary. If you're stylist, Don't ever wear something like this when you're going out. It's just not right.";
				}
				if (chatCnt == 4) {
					speechText.text = "Why don't you dress up? Let me see how lovely style you have!";
				}
				if (chatCnt == 5) {
					// The fifth step hands over to the dress-up phase, the same way in every
					// level.
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 2) {
				if (chatCnt == 1) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Nice to meet you! Your style look unique. White shirt with short, also with the short hair. It's really nice.";
				}
				if (chatCnt == 2) {
					speechText.text = "Can you share something about your outfit styles? I love to hear about fashion sense from pretty girl like you.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.text = girlnames [vs];
					speechText.text = "Hi! Thanks. I don't think i'm really pretty in this way. This is a normal day and a normal outfit for going out!";
				}
				if (chatCnt == 4) {
					speechText.text = "Why don't you share me some good styles? I like to see it too.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 3) {
				if (chatCnt == 1) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Nice skin! Brown is my favourite skin. But i think it's hard to know what is your really style with the outfit?";
				}
				if (chatCnt == 2) {
					speechText.text = "I mean you look good but i don't really get the style!";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.text = girlnames [vs];
					speechText.text = "Don't say something about how people look when you've just met them in the first time. That's not nice girl.";
				}
				if (chatCnt == 4) {
					speechText.text = "You look not that good in these. Dress up and show me what is your really style?";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			// In this level the opponent speaks first, so the bubble keeps its scene scale for
			// steps 1 and 2 and flips to -1 only when the player answers on step 3.
			if (SceneManager.GetActiveScene ().name == level && vs == 4) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "Young girl with pretty face! What are you doing here alone? Looking for a guy or something?";
				}
				if (chatCnt == 2) {
					speechText.text = "If you're looking for a guy, i think you have to dress better than this.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "No, I'm not looking for a guy. I think what i'm looking for is you. Not you as a girl, your style!";
				}
				if (chatCnt == 4) {
					speechText.text = "Pretty girl with cool style like I am. Let me show you.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			// The opponent opens here too; in levels like this one, step 1 sets no scale, so it
			// relies on the board starting with an x scale of 1.
			if (SceneManager.GetActiveScene ().name == level && vs == 5) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "I'm not here for fashion stuff, i'm here because of beautiful view. But i think i look not bad.";
				}
				if (chatCnt == 2) {
					speechText.text = "If you want to compete with me, show me some thing good.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Oh, i really don't want to bother you at all but thank you for your time. I'm irrsistible with lovely style.";
				}
				if (chatCnt == 4) {
					speechText.text = "I'll show you something great from my collection.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 6) {
				if (chatCnt == 1) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Just met some nice girls, they don't bother when i ask them some things personal. They also show me some nice styles.";
				}
				if (chatCnt == 2) {
					speechText.text = "I know i'll meet a lot of lovely girls here. If you meet them i think you like them too.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.text = girlnames [vs];
					speechText.text = "You just go around and ask people like this. I don't think it's good choice for learning something good.";
				}
				if (chatCnt == 4) {
					speechText.text = "Find some good schools is the better idea. Before that i think you have something show me right?";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 7) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "Do you like short styles? I'm in love with these kind of styles. I feel so comfortable when go out in these.";
				}
				if (chatCnt == 2) {
					speechText.text = "I also think it's easy to combine with other stuffs i have. Do you have the same idea?";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Yes, i like it too. I have some like yours, also looking for new ones everytimes I go to a store.";
				}
				if (chatCnt == 4) {
					speechText.text = "But you should try something new like me, I bet everything look good on the body like yours.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 8) {
				if (chatCnt == 1) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Where do you head to with the outfit like this? Lovely t-shirt, and nice shoe too. But the combination is little bit strange to me.";
				}
				if (chatCnt == 2) {
					speechText.text = "I mean it look good but this is not me if i do the same thing.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.text = girlnames [vs];
					speechText.text = "Well, this is just for me. Don't try something like me, try something you think it's right for you.";
				}
				if (chatCnt == 4) {
					speechText.text = "I'm going to dance club like this. Do you think this's right? You have a better idea?";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 9) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "What do you think about my outfit? Do I look cute or pretty? I feel a little bit confident in this.";
				}
				if (chatCnt == 2) {
					speechText.text = "But it's good if i hear some other ideas from another girl. Can you give me some?";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "I'm glad to do it. I think you're one of the most cutest girl i've met around. I don't know if i'll meet more girls but you're the cutest right now.";
				}
				if (chatCnt == 4) {
					speechText.text = "I love cute styles but i think i love something a little more mature.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 10) {
				if (chatCnt == 1) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Rush to go somewhere, pretty girl? Cool style for hanging out. I bet you on a date with guys.";
				}
				if (chatCnt == 2) {
					speechText.text = "If i were some guys, you're definitely the one i want to date. You look pretty.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.text = girlnames [vs];
					speechText.text = "Thanks! Yes, i'm on date with some guys. I'm so late that's why this is not the best of me at all.";
				}
				if (chatCnt == 4) {
					speechText.text = "If you want to join my goup I'm glad to introdude you next time. But I think you have to make a little change.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 11) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "This is just a normal day with a normal style of me. I don't care much about pretty styles, I'm not like you.";
				}
				if (chatCnt == 2) {
					speechText.text = "I'm gonna wear which i'd like most and which i feel comfortable most. You seem to care much about pretty things as I see.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Yes, i do. Because it's so important to me, my job. I'm gonna be the stylist you know. The best one, it's my deam.";
				}
				if (chatCnt == 4) {
					speechText.text = "If you want to see some pretty styles, I'm glad to help!";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 12) {
				if (chatCnt == 1) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "I used to combine my things into the style which exactly on you right now. Used to love this and got some compliments too.";
				}
				if (chatCnt == 2) {
					speechText.text = "But one thing is different here, that is you look more beautiful than i am.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.text = girlnames [vs];
					speechText.text = "I just selected things i think it's right for each others. Don't think too much. The hard part to me is if only on a special day.";
				}
				if (chatCnt == 4) {
					speechText.text = "You know, I'm so confused because i can't figure out what i have to wear. But i think it's easy to smart girl like you. Right?";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 13) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "This style for a date in a cofffe shop. I think it's not bad at all. I don't want to be the one get many attention.";
				}
				if (chatCnt == 2) {
					speechText.text = "A normal girl, cute enough that's is the way i am.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "I don't think you cute enough, i think you're way too cute. Getting attention from others is my advantage.";
				}
				if (chatCnt == 4) {
					speechText.text = "Sometimes I'm really happy if someone keep eyes on my styles. That mean i did a good job.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 14) {
				if (chatCnt == 1) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Walk and sing! you're in the good mood, right? I bet you're in love with someone. The face tell me that.";
				}
				if (chatCnt == 2) {
					speechText.text = "And i also love your look, a great street style. I could try this sometimes, it may good on me too, who know!";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.text = girlnames [vs];
					speechText.text = "In love with someone? No. I'm happy because i got a vacation to the beach on the weekend. I haven't had any vacation in years. Really need one.";
				}
				if (chatCnt == 4) {
					speechText.text = "This is also a style for walking on the beach. Try it sometimes, really comfortable. You have anything good right now?";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 15) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "Do you know someone look so cute like me? I want to hang out with some cute girls around. I think we may have the same hobbies.";
				}
				if (chatCnt == 2) {
					speechText.text = "It's not i don't think you're not cute. But i think you're like the pretty and sexy one more than a cute girl.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Yes, that's the way i head to. I met a girl name Roselyne, she's chasing the cute style as you are. I think you two should get along.";
				}
				if (chatCnt == 4) {
					speechText.text = "But if i change some ways I think i can turn into a cute girl like you too, you know!";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			// The opponent opens; step 3 flips the bubble for the player's reply, and step 5 moves
			// to dress-up as in every level.
			if (SceneManager.GetActiveScene ().name == level && vs == 16) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "Well, the stylist is not a pink career for everyone. I used to see some guys drop out because of too many pressure.";
				}
				if (chatCnt == 2) {
					speechText.text = "If you're still chasing this I think you should try harder and harder. Try to face the reality and don't give up, you will have chances.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Yes, i know it well. I still learn more and try hard everyday, prepare to face to the pressue the day i get into the job.";
				}
				if (chatCnt == 4) {
					speechText.text = "These are some hard works I worked it on.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 17) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "As you see the simple style on me right now is easy right? But it took me too much time for choosing it. I really don't know why!";
				}
				if (chatCnt == 2) {
					speechText.text = "I'm so confused everytime i choose some things for hanging out. I think somehow i'm afraid of putting everything together in a wrong way.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "You look not bad at all! The pretty girl like you don't have to scare anything, everything gonna good on you. Put it on and go out";
				}
				if (chatCnt == 4) {
					speechText.text = "Sometimes i'm confused too, but i'm always confident with my choice.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 18) {
				if (chatCnt == 1) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Pink and Micky! So cute one. I think you should join group of Taylor. She was looking for some girls like you. A group of cutest girls.";
				}
				if (chatCnt == 2) {
					speechText.text = "She looks nice, if you want i can tell her about you. I want to join that group too but not this time.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.text = girlnames [vs];
					speechText.text = "Really? There's a group like that. I've just heart for the first time but i think i pass it anyway.";
				}
				if (chatCnt == 4) {
					speechText.text = "I think this is the last time for style like this. It's time for me to grow up. You have anything recommend?";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 19) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "Today is beautiful day right? Weather is so good for going out. I saw a lot of girls around, they dress beautiful today.";
				}
				if (chatCnt == 2) {
					speechText.text = "I was thought there's something special today, but I don't see anything strange. You know anything?";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "No, I haven't seen anything strange. I think it's good day for the girls be pretty the same as you.";
				}
				if (chatCnt == 4) {
					speechText.text = "But i don't think i have dressed something good yet. I change now!";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 20) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "Do you love rock styles? These are my favorites. I don't know why but I'm just into it since the first time i heart and see types of Rock.";
				}
				if (chatCnt == 2) {
					speechText.text = "It's like this is real me, not something else. Do you have a special type you into it?";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Yes, I'm so in love to Fashion. That's why your style attractted me at rhe first sight. If i see some pretty ones, i can't run away from it.";
				}
				if (chatCnt == 4) {
					speechText.text = "I don't know if there's anything in my collection which similiar to this.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 21) {
				if (chatCnt == 1) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Another pretty pink girl! Many girls here love pink styles, right? I have seen a few girls around here they have styles like yours.";
				}
				if (chatCnt == 2) {
					speechText.text = "I know girls love pink but this is not for me, off course i have some but i don't often choose it for going out.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.text = girlnames [vs];
					speechText.text = "If you think it's easy to choose this to go out, you're wrong. Wearing this but make people think you're strong girl, not a weak girl. That's is really hard.";
				}
				if (chatCnt == 4) {
					speechText.text = "That hard part i think you can't understand it. Which color you love?";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 22) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "Do you have any dress good? I want to see some pretty dresses. There's a special event next week but i haven't any idea what i'm going to wear.";
				}
				if (chatCnt == 2) {
					speechText.text = "I'm always gone crazy when i'm going to store. That's why I only go if that's is the last choice i got. You know.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Yes, i get you. I'm the same as you sometimes. But i'm sorry i don't have any dress in the collection. I'm chasing something different, strong and modern.";
				}
				if (chatCnt == 4) {
					speechText.text = "Dress is not my choice long time. If if you choose smart, other combinations is sometimes better, you know.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 23) {
				if (chatCnt == 1) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Beautiful smile! I think we have something in common, our smiles. We should hang out sometmes, I'm happy to have a pretty friend.";
				}
				if (chatCnt == 2) {
					speechText.text = "And if you love fashion too, i'm sure we were born for each others.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.text = girlnames [vs];
					speechText.text = "Really? I'm happy too. You look like a good stylist, I think i can look better than this, but i don't really into fashion as much as you. ";
				}
				if (chatCnt == 4) {
					speechText.text = "Its really good if you can give me some hints.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 24) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "If you're looking for some compliments from me, don't bother. I'm not intersting in about strange girls.";
				}
				if (chatCnt == 2) {
					speechText.text = "Especially that is a good looking girl like you. I'm not selfish, just the way i am.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "No, i don't need those compliments. I need a real thought from other girls. If they're too polite i think i got nothing from them.";
				}
				if (chatCnt == 4) {
					speechText.text = "Really need a girl tell me the true idea about my styles that i can be raise my skill.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 25) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "Hello!, you're new stylist right? So do i. Good to see a new girl have the same interest with me.";
				}
				if (chatCnt == 2) {
					speechText.text = "If you have time, dress up and show me your styles. I'll give you some advices.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Yes, I'm happy to do it. I really need some advices about my new styles. How kind of you!";
				}
				if (chatCnt == 4) {
					speechText.text = "I asked many girls around for this. Let me show you!";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 26) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "Yes, Lola is really pretty and so talent too. I think she's is the best next time after Vicki. See her next time you will know.";
				}
				if (chatCnt == 2) {
					speechText.text = "I got advices from them a lot. Almost all my styles had their hands on. THats why I'm always confident whe go out.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Yes! I think I know when i look at you. So trendy. I think if learn more from them i could improve my abilities.";
				}
				if (chatCnt == 4) {
					speechText.text = "But i think right now I'm in the good level, my skill is not bad at all, you know.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 27) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "If you need some ideas i think you find the wrong girl. I'm not the one give the other girls my ideas. It's not I'm mean girl.";
				}
				if (chatCnt == 2) {
					speechText.text = "It's because you have to be responsible for what you give. I'm afraid they're gonna blame me some ideas go wrong.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Don't worry about that. The ideas are only for reference, and if I decide to go with that I'm responsible by myself.";
				}
				if (chatCnt == 4) {
					speechText.text = "I really appreciate if you give me some from the style i just got.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 28) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "I'm going to the mall now. It's been so long since the last time i bought something.";
				}
				if (chatCnt == 2) {
					speechText.text = "I looked for something new to wear yesterday, and just recognized that. You wanna join me? I need some advices too.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "My advices? I'm happy to do it. But looking at you, I don't think you need advices from anyone. You look perfect.";
				}
				if (chatCnt == 4) {
					speechText.text = "I so want to look perfect like you. I think you should give me advices advice instead.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 29) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "Do you like my look? I decided change my style a little bit today, and this is what is my final choice for today. I think i'm looking really good.";
				}
				if (chatCnt == 2) {
					speechText.text = "I saw you're ask around about fashion style of people. So i'm here for some ideas from you.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "You look good? No! You look incredible. Everything on you really match for each others. You have the beautiful eyes, i love it most.";
				}
				if (chatCnt == 4) {
					speechText.text = "I think i got some new ideas which lean from your style. Let me try!";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 30) {
				if (chatCnt == 1) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "It's just my feeling or the more girls i see the more talent they have. This is exactly place i looking for so long.";
				}
				if (chatCnt == 2) {
					speechText.text = "I'm thinking about moving here forever. I don't know if people gonna welcome a new girl like me here.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.text = girlnames [vs];
					speechText.text = "Why do you have to think too much about it? I'm sure a lovely girl like you people gonna love, just move here.";
				}
				if (chatCnt == 4) {
					speechText.text = "You love fashion, right? Me too. May i see something nice?";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 31) {
				if (chatCnt == 1) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Beautiful mixing style! Your hat and the bag is really good, the coat too. I really want to have these things in my closet.";
				}
				if (chatCnt == 2) {
					speechText.text = "Can you tell me which fashion brands you love, so that i can stop by when have a chance. I'm really into these.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.text = girlnames [vs];
					speechText.text = "Sure! Why not? You can go to that biggest store, not so far. You're new here? You look strange, but kind of pretty.";
				}
				if (chatCnt == 4) {
					speechText.text = "I bet you have some things good that i'm interested in too.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 32) {
				if (chatCnt == 1) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Nice hair! And with all these things I think you are like the most trendy girl i've ever seen around.";
				}
				if (chatCnt == 2) {
					speechText.text = "All the girls love the short hair styles recently but i really miss the old me with long hair. Still have some but i know if it right for me at this time.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.text = girlnames [vs];
					speechText.text = "Your hair look good, why do you have to change? But who care about what people like, the important thing what you love to do.";
				}
				if (chatCnt == 4) {
					speechText.text = "I let it today, it may change tomorrow. It depend on my feeling. But i really want to see some of yours now.";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 33) {
				if (chatCnt == 1) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Great outfit! I bet these come from famous fashion brands. You have to be rich to get all these things.";
				}
				if (chatCnt == 2) {
					speechText.text = "Fashion is too expensive, right? That's why i have to be smart to choose what actually right for me.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.text = girlnames [vs];
					speechText.text = "If you want to be pretty you have to pay some prices. Money is not problem with me. The big problem is if I can't find a thing suit me the best.";
				}
				if (chatCnt == 4) {
					speechText.text = "Shopping is my favourite. Could you show me the best thing you have?";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			if (SceneManager.GetActiveScene ().name == level && vs == 34) {
				if (chatCnt == 1) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Are you the professional stylist? You look amazing. It seems like you'are on another level compare to other girls.";
				}
				if (chatCnt == 2) {
					speechText.text = "The combination i have to say it must come from the one who have really great skill. This is what i have to learn for.";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
					girlnameText.text = girlnames [vs];
					speechText.text = "To archive this, you have to learn and experience so much, and take so much time too. It don't come from day one or two.";
				}
				if (chatCnt == 4) {
					speechText.text = "I can recommend you some good places but show me what you actually got!";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
			// The last opponent opens the final level; winning here leads WinBackMapState to load
			// VSModeWin instead of the level list.
			if (SceneManager.GetActiveScene ().name == level && vs == 35) {
				if (chatCnt == 1) {
					girlnameText.text = girlnames [vs];
					speechText.text = "You're Alice. Oh! Seems like all the girls are talking about you now. I'm so looking forward to meet you here.";
				}
				if (chatCnt == 2) {
					speechText.text = "Really glad to see a new girl have so much talent and so much passion for fashion like me. Show me, show me the best you have!";
				}
				if (chatCnt == 3) {
					chatBd.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					speechText.transform.localScale = new Vector3 (-1f, 1f, 1f);
					girlnameText.text = girlnames [0];
					speechText.text = "Thank you! I met a lot girls around here and they inspired me with so my different opinions. I believe i can become a good stylist from now on.";
				}
				if (chatCnt == 4) {
					speechText.text = "I heart so much about you. Everybody said that i have to meet you, the best girl around. Let me show you my special one!";
				}
				if (chatCnt == 5) {
					StartDressUp ();
				}
			}
		}
	}
//After chat
	public void StartDressUp(){
		// Runs on the fifth chat step: plays the click and starts the dress-up transition.
		sounds.PlayOneShot (clicksd);
		StartCoroutine (GoDressUp());
	}
	/// <summary>
	/// Timed sequence of about 6 s: the chat box hides at 1.5 s, both girls at 3 s and the street
	/// at 4 s, then at 6 s the change sound plays and the dress-up girl, panels and level bar
	/// appear.
	/// </summary>
	IEnumerator GoDressUp(){
		yield return new WaitForSeconds (1.5f);
		chatbox.SetActive (false);
		yield return new WaitForSeconds (1.5f);
		Girl.SetActive (false);
		VSGirl.SetActive (false);
		yield return new WaitForSeconds (1f);
		Street.SetActive (false);
		yield return new WaitForSeconds (2f);
		sounds.PlayOneShot (changesd);
		Girl.SetActive (true);
		mainPanel.SetActive (true);
		coinlvBd.SetActive (true);
		// Refreshes the level number, opponent name, coins and gems as the top bar appears.
		SetLevelBoard ();
		SShBtn.SetActive (true);
	}
//Show Off Style
	public void ShowOff(){
		// Starts the face-off after the player finishes dressing.
		sounds.PlayOneShot (clicksd);
		StartCoroutine (FaceOff());
	}
	/// <summary>
	/// The buttons hide at once so the face-off cannot start twice; at 1 s the dress-up view hides,
	/// at 2 s the VS bar appears, and at 4 s both girls show and scoring begins.
	/// </summary>
	IEnumerator FaceOff(){
		SShBtn.SetActive (false);
		exitBtn.SetActive (false);
		yield return new WaitForSeconds (1f);
		sounds.PlayOneShot (showsd);
		Girl.SetActive (false);
		mainPanel.SetActive (false);
		coinlvBd.SetActive (false);
		yield return new WaitForSeconds (1f);
		bedRoom.SetActive (false);
		VSBar.SetActive (true);
		// Must run before SetGirlPoints, because it fills VSStyleP, VSPersonP, VSCombineP and
		// VSTotalP, the targets Update counts toward.
		SetVSBar ();
		yield return new WaitForSeconds (2f);
		sounds.PlayOneShot (faceoffsd);
		VSGirl.SetActive (true);
		Girl.SetActive (true);
		StartCoroutine (SetGirlPoints());
	}
	/// <summary>
	/// Shows the board pairs in a fixed order, combine, person, style, then total, each for 5 s
	/// with a 1 s gap, while Update animates the active pair. The whole sequence takes 26 s before
	/// the result board appears.
	/// </summary>
	IEnumerator SetGirlPoints(){
		yield return new WaitForSeconds (2f);
		sounds.PlayOneShot (faceoffsd);
		CombinePBd.SetActive (true);
		VSCombinePBd.SetActive (true);
		yield return new WaitForSeconds (5f);
		CombinePBd.SetActive (false);
		VSCombinePBd.SetActive (false);
		yield return new WaitForSeconds(1f);
		sounds.PlayOneShot (faceoffsd);
		PersonPBd.SetActive (true);
		VSPersonPBd.SetActive (true);
		yield return new WaitForSeconds (5f);
		PersonPBd.SetActive (false);
		VSPersonPBd.SetActive (false);
		yield return new WaitForSeconds(1f);
		sounds.PlayOneShot (faceoffsd);
		StylePBd.SetActive (true);
		VSStylePBd.SetActive (true);
		yield return new WaitForSeconds (5f);
		StylePBd.SetActive (false);
		VSStylePBd.SetActive (false);
		yield return new WaitForSeconds(1f);
		sounds.PlayOneShot (faceoffsd);
		TotalPBd.SetActive (true);
		VSTotalPBd.SetActive (true);
		yield return new WaitForSeconds (5f);
		TotalPBd.SetActive (false);
		VSTotalPBd.SetActive (false);
		yield return new WaitForSeconds(1f);
		ShowResultBoard ();
	}
	/// <summary>
	/// Compares the totals with a strict greater-than, so a tie counts as a loss.
	/// </summary>
	public void ShowResultBoard(){
		if (TotalP > VSTotalP) {
			sounds.PlayOneShot (winsd);
			ResultBd.SetActive (true);
			resultText.text = "YOU WIN";
			rewardBd.SetActive (true);
			// The 5000-coin reward is added and saved as soon as the win is shown, before the
			// claim button is pressed.
			coin += 5000;
			PlayerPrefs.SetInt ("coin", coin);
			PlayerPrefs.Save ();
			// GameObject.Find only returns active objects, so rewardBd is activated first; the
			// listener is added at runtime, and each call adds one more.
			GameObject.Find ("claimBtn").GetComponent <Button> ().onClick.AddListener (WinResult);
		} else {
			sounds.PlayOneShot (losesd);
			ResultBd.SetActive (true);
			resultText.text = "YOU LOSE";
			norewardBd.SetActive (true);
			// Same lookup for the lose case, after norewardBd is made active so closeBtn can be
			// found.
			GameObject.Find ("closeBtn").GetComponent <Button> ().onClick.AddListener (LoseResult);
		}
	}
	//Win result
	public void WinResult(){
		// Wired to the claim button by ShowResultBoard; starts the win wrap-up.
		StartCoroutine (WinSpeech());
	}
	/// <summary>
	/// Over about 3.5 s it hides the result, fades both girls out, swaps the VS bar for the street
	/// and brings the girls back before the opponent's parting line.
	/// </summary>
	IEnumerator WinSpeech(){
		yield return new WaitForSeconds (0.5f);
		ResultBd.SetActive (false);
		yield return new WaitForSeconds (1f);
		Girl.SetActive (false);
		VSGirl.SetActive (false);
		yield return new WaitForSeconds (1f);
		VSBar.SetActive (false);
		Street.SetActive (true);
		yield return new WaitForSeconds (1f);
		Girl.SetActive (true);
		VSGirl.SetActive (true);
		StartCoroutine (WinChat());
	}
	/// <summary>
	/// Shows the opponent's parting line for this level, holds it 5 s and then saves progress
	/// through WinBackMapState.
	/// </summary>
	IEnumerator WinChat(){
		yield return new WaitForSeconds (1f);
		for (int vs = 1; vs <= 35; vs++) {
			string level = "VSMode" + vs.ToString ();
			if (SceneManager.GetActiveScene ().name == level) {
				chatbox.SetActive (true);
				// The scale is reset to 1 because the opponent speaks, whatever orientation the
				// meeting dialogue left the bubble in.
				chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
				girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
				girlnameText.text = girlnames [vs];
				speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
				if (vs == 1) {
					speechText.text = "Nice style! I'll show you some better styles next time if we meet again.";
				}
				if (vs == 2) {
					speechText.text = "Not bad at all. Youn have a chance to become a good stylist if you try harder.";
				}
				if (vs == 3) {
					speechText.text = "Lovely! If i have a pretty face like you I think i can do better than you.";
				}
				if (vs == 4) {
					speechText.text = "Good! You look young and confident. You remind me about Vicki, she is the best here.";
				}
				if (vs == 5) {
					speechText.text = "So Cool! Interesting style in the way i'm hard to imagine. I like you already girl.";
				}
				if (vs == 6) {
					speechText.text = "Your style have just made me look so much worse. I think i'm gonna change a little bit when I go out next time.";
				}
				if (vs == 7) {
					speechText.text = "I like short style but you have just inspired me a style in the good way i definitely try on.";
				}
				if (vs == 8) {
					speechText.text = "Gorgeous style! i really like to go to dance club. If have a chance i'l ask you what i'm gonna wear to go.";
				}
				if (vs == 9) {
					speechText.text = "Amazing style! I look so cute and you look beautiful. That's fair enough with me.";
				}
				if (vs == 10) {
					speechText.text = "You look awesome! Hang out with me sometimes, I'll introduce you to some guys really good. They'll love to meet you.";
				}
				if (vs == 11) {
					speechText.text = "Great style! It's normal when somebody can look prettier than me. I don't mind it much.";
				}
				if (vs == 12) {
					speechText.text = "You just surprised me how you changed the way you look with all these things. Nice combination!";
				}
				if (vs == 13) {
					speechText.text = "Wow! You look spectacular. But i think simple as the way i am, it's right for me.";
				}
				if (vs == 14) {
					speechText.text = "You just shine like the sun, girl. I love the way you look but I'm gonna so confused if these things on me, these are not for me.";
				}
				if (vs == 15) {
					speechText.text = "I think i'm the cutest girl, and you're the prettiest girl around. We are perfect for each others.";
				}
				if (vs == 16) {
					speechText.text = "Your hair, your outfit and all these things are so fanstastic. I think you're following the right career.";
				}
				if (vs == 17) {
					speechText.text = "How charming you're! I think so much about style and it make me so confused. You just released me with something really simple.";
				}
				if (vs == 18) {
					speechText.text = "Great smile, great style! If i have a smile like yours, i think i'm so much beautiful than this.";
				}
				if (vs == 19) {
					speechText.text = "You're making something really surprise me in amazing way. Nice style, i love it. You have great sense of fashion, girl.";
				}
				if (vs == 20) {
					speechText.text = "There's a girl stronger than me now. It's you. I think everything would be better if it's on you.";
				}
				if (vs == 21) {
					speechText.text = "You just brought out something good, I like it. But i think i still like my style anyway, the pink style.";
				}
				if (vs == 22) {
					speechText.text = "I don't like it but it's hard to refuse it's so much more better than my style. Nice job!";
				}
				if (vs == 23) {
					// This level's line appends the player's name from girlnames[0].
					speechText.text = "You look stunning. I bet all girls around gonna love you. Keep doing what you do" + " " + girlnames [0] + ".";
				}
				if (vs == 24) {
					speechText.text = "I rarely say something good about another girl, but you're truly amazing. Really glad to see you here.";
				}
				if (vs == 25) {
					speechText.text = "You look nice! But this is not the best i am. Catch me if you know who i am next time.";
				}
				if (vs == 26) {
					speechText.text = "You're absolutely gorgeous. I thought Vicki is the best here, you're so much like her. Hope you see her soon.";
				}
				if (vs == 27) {
					speechText.text = "You just have earned my respect. Hard to believe a young girl like you have so much talent.";
				}
				if (vs == 28) {
					speechText.text = "Brilliant! I thought i look so amazing but you're so much better. We can talk more about fashion if we meet again.";
				}
				if (vs == 29) {
					speechText.text = "Fabulous! I met a lot of girls around but you're truly a special one, make me so exciting about fashion things.";
				}
				if (vs == 30) {
					speechText.text = "So great! It's good to see a girl have so much passion for fashion like me. We should make friend right now.";
				}
				if (vs == 31) {
					speechText.text = "That's weird when something amazing come from strange girl i've just met. But you and me really have in common.";
				}
				if (vs == 32) {
					speechText.text = "Beautiful style! You can be prettier than me, but you can't have strong personality like me, girl.";
				}
				if (vs == 33) {
					speechText.text = "Well, i'm going to buy something new now. I'm sure i'll look much more beautiful than you next time.";
				}
				if (vs == 34) {
					speechText.text = "Hard to accept that there's somebody better than me except Vicki. But you're really talent.";
				}
				if (vs == 35) {
					speechText.text = "There's nothing to say. You're the best stylist around. Congratulations!";
				}
			}
		}
		yield return new WaitForSeconds (5f);
		StartCoroutine (WinBackMapState());
	}
	/// <summary>
	/// Appends the next level number to the saved "LVUnlocked" array, then after 1 s moves on. For
	/// example, a first win in VSMode1 saves [1, 2] and a win in VSMode3 with [1, 2, 3] saved gives
	/// [1, 2, 3, 4]. Replaying a won level appends again, so winning VSMode1 once more turns [1, 2,
	/// 3, 4] into [1, 2, 3, 4, 2].
	/// </summary>
	IEnumerator WinBackMapState(){
		// The loop stops at 34, so a win in VSMode35 adds no entry.
		for (int lv = 1; lv < 35; lv++) {
			string level = "VSMode" + lv.ToString ();
			if (SceneManager.GetActiveScene ().name == level) {
				if (PlayerPrefs.HasKey ("LVUnlocked")) {
					lvunlocks = PlayerPrefsX.GetIntArray ("LVUnlocked");
					lvLists = lvunlocks.ToList ();
					lvLists.Add (lv + 1);
					lvunlocks = lvLists.ToArray ();
					PlayerPrefsX.SetIntArray ("LVUnlocked", lvunlocks);
					PlayerPrefs.Save ();
				} else {
					// With no saved array, level 1 is added along with the next level, so the
					// first stored list always starts with 1.
					lvLists.Add (1);
					lvLists.Add (lv + 1);
					lvunlocks = lvLists.ToArray ();
					PlayerPrefsX.SetIntArray ("LVUnlocked", lvunlocks);
					PlayerPrefs.Save ();
				}
			}	
		}
		yield return new WaitForSeconds (1f);
		// The last level leads to the ending scene without an ad; every other win runs the ad
		// counter and then opens the level list.
		if (SceneManager.GetActiveScene ().name == "VSMode35") {
			SceneManager.LoadScene ("VSModeWin");
		} else {
			ShowInterAds ();
			SceneManager.LoadScene ("STList");
		}
	}
	//Lose result
	public void LoseResult(){
		// Wired to the close button by ShowResultBoard; starts the lose wrap-up.
		StartCoroutine (LoseSpeech());
	}
	/// <summary>
	/// Same transition as WinSpeech, except the result board stays up for 1 s instead of 0.5 s.
	/// </summary>
	IEnumerator LoseSpeech(){
		yield return new WaitForSeconds (1f);
		ResultBd.SetActive (false);
		yield return new WaitForSeconds (1f);
		Girl.SetActive (false);
		VSGirl.SetActive (false);
		yield return new WaitForSeconds (1f);
		VSBar.SetActive (false);
		Street.SetActive (true);
		yield return new WaitForSeconds (1f);
		Girl.SetActive (true);
		VSGirl.SetActive (true);
		StartCoroutine (LoseChat());
	}
	/// <summary>
	/// Picks one of ten taunts at random, shows it for 5 s and returns to the list without saving
	/// any unlock.
	/// </summary>
	IEnumerator LoseChat(){
		yield return new WaitForSeconds (1f);
		for (int vs = 1; vs <= 35; vs++) {
			string level = "VSMode" + vs.ToString ();
			if (SceneManager.GetActiveScene ().name == level) {
				chatbox.SetActive (true);
				chatBd.transform.localScale = new Vector3 (1f, 1f, 1f);
				girlnameText.transform.localScale = new Vector3 (1f, 1f, 1f);
				girlnameText.text = girlnames [vs];
				speechText.transform.localScale = new Vector3 (1f, 1f, 1f);
				// The integer Random.Range excludes 11, so line is 1 to 10, each equally likely.
				int line = UnityEngine.Random.Range (1, 11);
				if (line == 1) {
					speechText.text = "I think you need to go to a stylist school and learn some real things. Not go around and ask people blindly.";
				}
				if (line == 2) {
					speechText.text = "Comeback and bring some good things. This is not even right for you!";
				}
				if (line == 3) {
					speechText.text = "Drop it! Don't chase the stylist job if you don't have a gift.";
				}
				if (line == 4) {
					speechText.text = "Pretty face is not enough. If you don't know how to wear a thing good!";
				}
				if (line == 5) {
					speechText.text = "Make everything match each other is not easy. It need so much time and experience.";
				}
				if (line == 6) {
					speechText.text = "Find some stores and buy some things good before you comback to see me. You need more than this.";
				}
				if (line == 7) {
					speechText.text = "Don't waste my time if you don't even have a pretty style. I'm only in love with pretty styles.";
				}
				if (line == 8) {
					speechText.text = "Really? Find some real stylists for you, girl. I think you should be a model than a stylist.";
				}
				if (line == 9) {
					speechText.text = "Well, you look lovely. But this is not enough to become a stylist. If there is another option, take it.";
				}
				if (line == 10) {
					speechText.text = "I'm not a mean girl, but this is really bad on you. See me another day when you're better.";
				}
			}
		}
		yield return new WaitForSeconds (5f);
		StartCoroutine (LoseBackMapState());
	}
	/// <summary>
	/// Advances the ad counter, possibly showing an ad, then loads the level list 1 s later.
	/// </summary>
	IEnumerator LoseBackMapState(){
		ShowInterAds ();
		yield return new WaitForSeconds (1f);
		SceneManager.LoadScene ("STList");
	}
	/// <summary>
	/// Fills the VS bar names and the opponent's scores for the current level from a fixed table,
	/// with the total as the sum of the three parts. For level 1, 1430 + 2137 + 1856 = 5423, which
	/// falls in Update's lowest total band of 80 per frame.
	/// </summary>
	public void SetVSBar(){
		GirlNBarText.text = girlnames [0];
		for (int vs = 1; vs <= 35; vs++) {
			string level = "VSMode" + vs.ToString ();
			if (SceneManager.GetActiveScene ().name == level) {
				VSGirlNBarText.text = girlnames [vs];
				if (vs == 1) {
					VSGirlP = new int[] {1430, 2137, 1856};
				} else if (vs == 2) {
					VSGirlP = new int[] {1728, 2114, 2237};
				} else if (vs == 3) {
					VSGirlP = new int[] {2367, 3276, 2459};
				} else if (vs == 4) {
					VSGirlP = new int[] {4274, 3596, 4852};
				} else if (vs == 5) {
					VSGirlP = new int[] {5045, 5279, 5160};
				} else if (vs == 6) {
					VSGirlP = new int[] {6568, 6893, 5921};
				} else if (vs == 7) {
					VSGirlP = new int[] {7457, 8877, 8903};
				} else if (vs == 8) {
					VSGirlP = new int[] {7016, 7681, 7640};
				} else if (vs == 9) {
					VSGirlP = new int[] {9016, 9514, 10965};
				} else if (vs == 10) {
					VSGirlP = new int[] {8902, 8914, 9042};
				} else if (vs == 11) {
					VSGirlP = new int[] {9065, 9816, 9915};
				} else if (vs == 12) {
					VSGirlP = new int[] {10584, 11758, 11901};
				} else if (vs == 13) {
					VSGirlP = new int[] {12368, 11973, 12104};
				} else if (vs == 14) {
					VSGirlP = new int[] {13594, 14279, 14044};
				} else if (vs == 15) {
					VSGirlP = new int[] {15057, 16579, 15355};
				} else if (vs == 16) {
					VSGirlP = new int[] {17279, 17285, 18425};
				} else if (vs == 17) {
					VSGirlP = new int[] {19453, 19697, 19837};
				} else if (vs == 18) {
					VSGirlP = new int[] {22042, 22052, 23168};
				} else if (vs == 19) {
					VSGirlP = new int[] {39793, 38783, 30734};
				} else if (vs == 20) {
					VSGirlP = new int[] {42793, 44783, 43734};
				} else if (vs == 21) {
					VSGirlP = new int[] {55168, 59272, 58901};
				} else if (vs == 22) {
					VSGirlP = new int[] {68031, 67821, 67931};
				} else if (vs == 23) {
					VSGirlP = new int[] {75941, 78940, 79003};
				} else if (vs == 24) {
					VSGirlP = new int[] {80626, 80176, 88351};
				} else if (vs == 25) {
					VSGirlP = new int[] {97903, 95821, 99902};
				} else if (vs == 26) {
					VSGirlP = new int[] {91484, 96931, 93024};
				} else if (vs == 27) {
					VSGirlP = new int[] {100367, 98903, 115632};
				} else if (vs == 28) {
					VSGirlP = new int[] {118493, 129833, 110793};
				} else if (vs == 29) {
					VSGirlP = new int[] {138146, 134736, 136226};
				} else if (vs == 30) {
					VSGirlP = new int[] {140525, 148794, 143683};
				} else if (vs == 31) {
					VSGirlP = new int[] {158902, 155185, 155582};
				} else if (vs == 32) {
					VSGirlP = new int[] {163804, 168015, 167791};
				} else if (vs == 33) {
					VSGirlP = new int[] {169553, 160168, 167892};
				} else if (vs == 34) {
					VSGirlP = new int[] {170158, 178023, 179379};
				} else if (vs == 35) {
					VSGirlP = new int[] {183915, 189158, 185265};
				}
				// VSGirlP is read by position: 0 is style, 1 is person and 2 is combine, matching
				// the order the table is written in.
				VSStyleP = VSGirlP [0];
				VSPersonP = VSGirlP [1];
				VSCombineP = VSGirlP [2];
				VSTotalP = VSStyleP + VSPersonP + VSCombineP;
			}
		}
	}
	/// <summary>
	/// Waits a second in the ending scene, opens the chat board and shows the first thank-you line.
	/// </summary>
	IEnumerator ShowWinChat(){
		yield return new WaitForSeconds (1f);
		chatBd.SetActive (true);
		WinThankNote ();
	}
	/// <summary>
	/// Advances the shared chatCnt: calls 1 and 2 show thank-you lines, and call 3 clears the board
	/// and reveals the final buttons.
	/// </summary>
	public void WinThankNote(){
		chatCnt ++;
		girlnameText.text = "Alice";
		if (chatCnt == 1) {
			speechText.text = "Thank you very much for playing FASHION STYLIST Game. Really appreciate when you spend so much time for the game.";
		}
		if (chatCnt == 2) {
			speechText.text = "I hope we had some good time together, and have some good ideas for your fashion trends. Please check out my other games!";
		}
		if (chatCnt == 3) {
			StartCoroutine (ShowLastButtons ());
		}
	}
	/// <summary>
	/// Hides the chat board after 2 s and shows the back and more-games buttons 1 s later.
	/// </summary>
	IEnumerator ShowLastButtons(){
		yield return new WaitForSeconds (2f);
		chatBd.SetActive (false);
		yield return new WaitForSeconds (1f);
		BackBtn.SetActive(true);
		gameBtn.SetActive(true);
	}
	/// <summary>
	/// Opens the developer's store listing in the browser after the click sound.
	/// </summary>
	public void MoreGames(){
		sounds.PlayOneShot (clicksd);
		Application.OpenURL ("http://play.google.com/store/dev?id=DEVELOPER_ID");
	}
	/// <summary>
	/// Counts calls in the saved "play" key and shows an ad on every third call after the first.
	/// The first call ever only stores 1; later calls climb 2 and 3, the call that finds 3 shows an
	/// ad and resets to 1, so ads land on calls 4, 7, 10 and so on.
	/// </summary>
	public void ShowInterAds(){
		if (!PlayerPrefs.HasKey ("play")) {
			PlayerPrefs.SetInt ("play", 1);
		} else {
			int playad = PlayerPrefs.GetInt ("play");
			// A saved "noads" key of any value stops every ad; the counter just keeps climbing
			// past 3.
			if (PlayerPrefs.HasKey ("noads") || playad != 3) {
				playad++;
				PlayerPrefs.SetInt ("play", playad);
			} else {
				// A coin flip chooses which network to try first: above 0.5 prefers the AdMob
				// interstitial if loaded, otherwise Unity Ads; the other half prefers Unity Ads if
				// initialized, otherwise the interstitial if loaded.
				if (UnityEngine.Random.value > 0.5f) {
					if (interstitial.IsLoaded ()) {
						interstitial.Show ();
					} else {
						Advertisement.Show ();
					}
				} else {
					if (Advertisement.isInitialized) {
						Advertisement.Show ();
					} else {
						if (interstitial.IsLoaded ()) {
							interstitial.Show ();
						}
					}
				}
				// The counter resets after the ad attempt, even when neither network had an ad to
				// show.
				PlayerPrefs.SetInt ("play", 1);
			}

		}
		// Saves the counter every time, including the very first call that only creates it.
		PlayerPrefs.Save ();
	}
}
