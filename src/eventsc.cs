/*
 * Drives a menu scene that lists story levels and style events. On start it loads saved coin and
 * gem counts into the shared Controller statics and their labels, then walks each child of
 * storyLevels. Levels in the saved unlock list get a numbered icon and a click handler that moves
 * the spot marker and opens the story pop-up, and the highest unlocked level gets its marker
 * shown; with no save, only level "1" is opened. Choosing a level saves the spot position, waits
 * one second and loads that level's "VSMode" scene; event buttons load "Event" scenes the same
 * way.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class eventsc : MonoBehaviour {
    public GameObject storyLevels, eventList, styleList,StoryPop,playBtn,spot;
    /// <summary>
    /// The name tables are indexed by level or event number, so slot 0 is left empty and real
    /// entries start at index 1.
    /// </summary>
    string[] styleNames;
    string[] girlNames, storyNames;
    public TextMeshProUGUI coinText,gemText;
    public Sprite levelImg;
    /// <summary>
    /// Filled only after Start waits a frame; StoryPopUI reads entry s from it.
    /// </summary>
    Sprite[] vsgirls;
    IEnumerator Start ()
    {
        // Must run before any handler that reads the name tables.
        Checknames ();
        Controller.instance.SetGirlNames ();
        SetCoinBd ();
        foreach (Transform level in storyLevels.transform) {
            if (PlayerPrefs.HasKey ("LVUnlocked")) {
                // Each child's name must parse as an integer, or int.Parse throws; the saved array
                // also goes to Controller.lvunlocks, which the play handler reads later.
                Controller.lvunlocks = PlayerPrefsX.GetIntArray ("LVUnlocked");
                if(Controller.lvunlocks.Contains (int.Parse (level.name))){
                    level.transform.GetChild (1).GetComponent<Image> ().sprite = levelImg;
                    level.transform.GetChild (1).GetChild (0).gameObject.SetActive (true);
                    // The "00" format pads the number to two digits, so level 7 shows "07".
                    level.transform.GetChild (1).GetChild (0).GetComponent<TextMeshProUGUI> ().text = int.Parse (level.name).ToString ("00");
                    // Only the highest unlocked number shows child 0, so with unlocks {1,2,3} only
                    // level 3 is marked.
                    if (int.Parse (level.name) == Controller.lvunlocks.Max ()) {
                        level.transform.GetChild (0).gameObject.SetActive (true);
                    }
                    level.transform.GetChild (1).GetComponent<Button> ().onClick.AddListener (delegate {
                        // Places the spot 5 units left of and 120 units above the level's local
                        // position, keeping its own z.
                        spot.transform.localPosition=new Vector3(level.localPosition.x-5,level.localPosition.y+120 ,spot.transform.localPosition.z);
                        StoryPopUI (int.Parse (level.name));
                    });
                }
            } else {
                // With no saved unlocks only level 1 is usable, and its handler opens the pop-up
                // without moving the spot.
                if (level.name == "1") {
                    level.transform.GetChild (1).GetComponent<Image> ().sprite = levelImg;
                    level.transform.GetChild (1).GetChild (0).gameObject.SetActive (true);
                    level.transform.GetChild (1).GetChild (0).GetComponent<TextMeshProUGUI> ().text = int.Parse (level.name).ToString ("00");
                    level.transform.GetChild (0).gameObject.SetActive (true);
                    level.transform.GetChild (1).GetComponent<Button> ().onClick.AddListener (delegate {
                        StoryPopUI (int.Parse (level.name));
                    });
                }
            }
        }
        yield return new WaitForEndOfFrame ();
        vsgirls = Resources.LoadAll<Sprite> ("vsgirls");
    }
    void Update () {
	}

    //-------------Coin and gem----------------------------

    public void SetCoinBd(){
        // When a key is missing, the label shows whatever value Controller already holds.
        if (PlayerPrefs.HasKey ("coin")) {
            Controller.coin = PlayerPrefs.GetInt ("coin");
            coinText.text = Controller.coin.ToString ();
        } else {
            coinText.text = Controller.coin.ToString ();
        }
        if (PlayerPrefs.HasKey ("gem")) {
            Controller.gem = PlayerPrefs.GetInt ("gem");
            gemText.text = Controller.gem.ToString ();
        } else {
            gemText.text = Controller.gem.ToString ();
        }
    }


    //--------------Events UI-------------------
    void Checknames(){
        styleNames =new string[] {string.Empty,"Active School Girl","Kaki Trendy Lady","Comfortable Lovely Short","HipHop Cool Style","Unique Street Casual","Hot Trend Outdoor","Special Outlook Mixing","Styling Patch Up","Spring Comfy Outfit","Summer Colorful Mix Up","Fall Amazing Style","Polka-Dot Trend","Fresh Spring & Girl","Travel & Trendy","Beach Here I Come","College Ready Trendy","Back in 90s","Cheer Up & Pretty Out","Strange in Good Way","Hair & Outfit Matching"
        ,"Pretty Style Chic","Cool Like Me","I Love Jeans","T-Shirt Lovely Trendy","Summer I Love","Big Girl on Street","Dot Stripped Style","Cool Hanging Out","Styling in Rush","Style on Sea"
        };
        girlNames = new string[] {string.Empty,"Kim"    ,    "Sarah",    "Harper"    ,"Sofia"        ,"Emily"        ,"Grace"        ,"Evelyn"        ,"Emma"        ,"Lily"        ,"Chloe"        ,"Madison"        ,"Audrey"        ,"Natalie"        ,"Anna"        ,"Violet"        ,"Kim"        ,"Sarah"        ,"Harper"        ,"Sofia"        ,"Emily"        ,"Grace"        ,"Evelyn"        ,"Emma"        ,"Lily"        ,"Chloe"        ,"Madison"        ,"Audrey"        ,"Natalie"        ,"Anna"        ,"Violet"};
        storyNames = new string[] {string.Empty,"Girl Street Casual","Cool Short Outfit","Ready for Sunny Day","She Love 70s","Lets Wear Comfy","Casual for Walking","Summer Windy Day","Its Me, Like Me","Me Cuty Outfit","Lets Go for a Date","Normal Day of Me","Make Things Simple","Out for a Drink","Ready for The Beach","Easy Make Friends","Learn & Try Hard","Just Be Confident","Micky I Love","Beatiful Day Trendy",
            "Lets Rock, Girl","Pink in Good Way","No Dress for Me","Happy Smile Girl","Just Common Girl","Stylist Like Me","The Girl Must See","It's Just Ideas","Mall Girl on Street","You're Great Already","Think Too Much","Beautiful Mixing Style","Spring Short Hair","Smart Choice","Stylist in Real","Meet The Best"};
    }
    public void ShowEventUI(bool e)
    {
        Controller.instance.PlayClick();
		// The argument is inverted, so passing true hides the list and passing false shows it.
		e = !e;
        eventList.SetActive(e);
        if (eventList.activeSelf) {
            // Each button's name is its event number, so button "3" shows "03", styleNames[3] and
            // girlNames[3], and loads "Event3".
            Button[] buttons = styleList.transform.GetChild (0).GetChild (0).GetComponentsInChildren<Button> ();
            for (int i = 0; i < buttons.Length; i++) {
                Button btn = buttons [i];
                btn.transform.GetChild (0).GetComponent<TextMeshProUGUI> ().text = int.Parse (btn.name).ToString ("00");
                btn.transform.GetChild (1).GetComponent<TextMeshProUGUI> ().text = styleNames[int.Parse (btn.name)];
                btn.transform.GetChild (2).GetComponent<TextMeshProUGUI> ().text = girlNames[int.Parse (btn.name)];
                // Clearing first stops handlers from piling up each time the list is shown.
                btn.onClick.RemoveAllListeners ();
                btn.onClick.AddListener (delegate {
                    StartCoroutine (LoadEvents (int.Parse (btn.name)));
                });
            }
        }
    }

    //btns
    void CheckEventsClick(int s){
        Controller.instance.PlayClick();
        StartCoroutine (LoadEvents (s));
    }
    IEnumerator LoadEvents(int s){
        // Uses scaled time, so the load waits one second before the scene changes.
        yield return new WaitForSeconds (1);
        SceneManager.LoadScene ("Event" + s.ToString ());
    }
    void StoryPopUI(int s){
        Controller.instance.PlayClick();
        StoryPop.SetActive (true);
        // The pop-up's layout is fixed by child index: 0 holds the title, 3 the story name, 7 the
        // image and 8 the play button.
        StoryPop.transform.GetChild (0).GetChild (0).GetComponent<TextMeshProUGUI> ().text = "LEVEL " + s.ToString ("00");
        StoryPop.transform.GetChild (0).GetChild (3).GetComponent<TextMeshProUGUI> ().text = storyNames[s];
        StoryPop.transform.GetChild (0).GetChild (7).GetComponent<Image> ().sprite = vsgirls[s];
        Button play = StoryPop.transform.GetChild (0).GetChild (8).GetComponent<Button> ();
        // Removes the handler left by the previously opened level, so Play starts only level s.
        play.onClick.RemoveAllListeners ();
        play.onClick.AddListener (delegate {
            // Saves the spot's world position, not the local one set when a level is clicked;
            // "lastmax" is written only when an unlock save exists.
            PlayerPrefs.SetFloat ("posx", spot.transform.position.x);
            PlayerPrefs.SetFloat ("posy", spot.transform.position.y);
            if (PlayerPrefs.HasKey ("LVUnlocked")) {
                PlayerPrefs.SetInt ("lastmax", Controller.lvunlocks.Max ());
            }
            PlayerPrefs.Save ();
            CheckStoryClick (s);
        });
    }
    public void CloseStoryPop()
    {
        Controller.instance.PlayClick();
        StoryPop.SetActive(false);
    }
    void CheckStoryClick(int s){
        Controller.instance.PlayClick();
        StartCoroutine (LoadStories (s));
    }
    IEnumerator LoadStories(int s){
        yield return new WaitForSeconds (1);
        // The scene name is the prefix plus the level number, so level 12 loads "VSMode12".
        SceneManager.LoadScene ("VSMode" + s.ToString ());
    }
}
