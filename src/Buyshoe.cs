/*
 * Completes a shoe purchase from its store button. The index comes from the parent object's name,
 * and the price from shop.shoePrices. The cost is deducted from Controller's coins or gems, and
 * the index is appended to the owned-shoe array saved under "ShoeBot". Start must run before a
 * click, as it finds the Shop on "Store" and registers Buyshoes as the listener.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.Events;

public class Buyshoe : MonoBehaviour {

    private Shop shop;

    void Start () {
        shop = GameObject.Find ("Store").GetComponent<Shop> ();
        gameObject.GetComponent<Button> ().onClick.AddListener (() => Buyshoes ());
    }

    public void Buyshoes () {

        // The parent name has to parse as an integer and stay within shoePrices, or an exception
        // is thrown.
        int id = int.Parse(gameObject.transform.parent.name);

        // Above 50 is paid with coins and below 50 with gems. A price of exactly 50 goes to the
        // last else. Example: a price of 12 with 20 gems leaves 8.
        if (shop.shoePrices [id] > 50) {
            if (Controller.coin >= shop.shoePrices [id]) {
                Controller.coin -= shop.shoePrices [id];
                PlayerPrefs.SetInt ("coin", Controller.coin);
                // A stored "ShoeBot" array is reloaded into shop.shoeList before the append, so it
                // overrides any in-memory entries. Without that key, the existing list is
                // extended. Duplicate ids are kept.
                if (PlayerPrefs.HasKey ("ShoeBot")) {
                    Controller.shoeBot = PlayerPrefsX.GetIntArray ("ShoeBot");
                    shop.shoeList = Controller.shoeBot.ToList ();
                    shop.shoeList.Add (id);
                    Controller.shoeBot = shop.shoeList.ToArray ();
                    PlayerPrefsX.SetIntArray ("ShoeBot", Controller.shoeBot);
                }
                else {
                    shop.shoeList.Add (id);
                    Controller.shoeBot = shop.shoeList.ToArray ();
                    PlayerPrefsX.SetIntArray ("ShoeBot", Controller.shoeBot);
                }
                // A single Save persists the new balance and the list together. Disabling the
                // button blocks a repeat purchase from it.
                PlayerPrefs.Save ();
                gameObject.SetActive (false);
                Controller.instance.PlayCoinSd ();
                shop.SetCoinGemShop ();
            }
            else {
                shop.OpencoinStore ();
            }
        }
        else if (shop.shoePrices [id] < 50) {
            if (Controller.gem >= shop.shoePrices [id]) {
                Controller.gem -= shop.shoePrices [id];
                PlayerPrefs.SetInt ("gem", Controller.gem);
                if (PlayerPrefs.HasKey ("ShoeBot")) {
                    Controller.shoeBot = PlayerPrefsX.GetIntArray ("ShoeBot");
                    shop.shoeList = Controller.shoeBot.ToList ();
                    shop.shoeList.Add (id);
                    Controller.shoeBot = shop.shoeList.ToArray ();
                    PlayerPrefsX.SetIntArray ("ShoeBot", Controller.shoeBot);
                }
                else {
                    shop.shoeList.Add (id);
                    Controller.shoeBot = shop.shoeList.ToArray ();
                    PlayerPrefsX.SetIntArray ("ShoeBot", Controller.shoeBot);
                }
                PlayerPrefs.Save ();
                gameObject.SetActive (false);
                Controller.instance.PlayCoinSd ();
                shop.SetCoinGemShop ();
            }
            else {
                shop.OpencoinStore ();
            }
        }
        else {
            shop.OpencoinStore ();
        }
    }
}
