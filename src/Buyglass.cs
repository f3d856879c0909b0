/*
 * Buys a glass item when its store button is clicked. The item index comes from the parent
 * object's name, and the price from shop.glassPrices. The cost is taken from Controller's coins or
 * gems, and the index is added to the owned-glasses array. That array is kept in both
 * Controller.glassBot and PlayerPrefs. Start has to run before a click: it locates the Shop under
 * the "Store" object and hooks Buyglasss to the Button, so every purchase depends on that cached
 * reference.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.Events;

public class Buyglass : MonoBehaviour {

    private Shop shop;

    void Start () {
        shop = GameObject.Find ("Store").GetComponent<Shop> ();
        gameObject.GetComponent<Button> ().onClick.AddListener (() => Buyglasss ());
    }

    public void Buyglasss () {

        // int.Parse throws when the parent name is not numeric. An index outside glassPrices
        // throws on the lookup that follows.
        int id = int.Parse(gameObject.transform.parent.name);

        // Above 50 means coins and below 50 means gems. A price of 50 exactly matches neither test
        // and goes straight to OpencoinStore. Example: a price of 30 with 45 gems leaves 15.
        if (shop.glassPrices [id] > 50) {
            if (Controller.coin >= shop.glassPrices [id]) {
                Controller.coin -= shop.glassPrices [id];
                PlayerPrefs.SetInt ("coin", Controller.coin);
                // When "GlassBot" exists, the saved array is reloaded into shop.glassList first,
                // and the new index is appended to that. Otherwise the in-memory list is extended
                // as it stands. The same id can end up listed twice.
                if (PlayerPrefs.HasKey ("GlassBot")) {
                    Controller.glassBot = PlayerPrefsX.GetIntArray ("GlassBot");
                    shop.glassList = Controller.glassBot.ToList ();
                    shop.glassList.Add (id);
                    Controller.glassBot = shop.glassList.ToArray ();
                    PlayerPrefsX.SetIntArray ("GlassBot", Controller.glassBot);
                }
                else {
                    shop.glassList.Add (id);
                    Controller.glassBot = shop.glassList.ToArray ();
                    PlayerPrefsX.SetIntArray ("GlassBot", Controller.glassBot);
                }
                // Saving once writes the balance and the list in a single flush. Deactivating the
                // button keeps this instance from being bought again.
                PlayerPrefs.Save ();
                gameObject.SetActive (false);
                Controller.instance.PlayCoinSd ();
                shop.SetCoinGemShop ();
            }
            else {
                shop.OpencoinStore ();
            }
        }
        else if (shop.glassPrices [id] < 50) {
            if (Controller.gem >= shop.glassPrices [id]) {
                Controller.gem -= shop.glassPrices [id];
                PlayerPrefs.SetInt ("gem", Controller.gem);
                if (PlayerPrefs.HasKey ("GlassBot")) {
                    Controller.glassBot = PlayerPrefsX.GetIntArray ("GlassBot");
                    shop.glassList = Controller.glassBot.ToList ();
                    shop.glassList.Add (id);
                    Controller.glassBot = shop.glassList.ToArray ();
                    PlayerPrefsX.SetIntArray ("GlassBot", Controller.glassBot);
                }
                else {
                    shop.glassList.Add (id);
                    Controller.glassBot = shop.glassList.ToArray ();
                    PlayerPrefsX.SetIntArray ("GlassBot", Controller.glassBot);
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
