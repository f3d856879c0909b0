/*
 * Runs the purchase of a hat when its store button is pressed. It takes the index from the
 * parent's name and the price from shop.hatPrices, and deducts coins or gems from Controller. It
 * then appends the index to the owned-hats array, saved as "HatBot". Start needs to run before any
 * click, because it caches the Shop found on "Store" and attaches Buyhats to the Button's onClick.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.Events;

public class Buyhat : MonoBehaviour {

    private Shop shop;

    void Start () {
        shop = GameObject.Find ("Store").GetComponent<Shop> ();
        gameObject.GetComponent<Button> ().onClick.AddListener (() => Buyhats ());
    }

    public void Buyhats () {

        // A non-numeric parent name makes int.Parse throw. The parsed number must also fall within
        // hatPrices.
        int id = int.Parse (gameObject.transform.parent.name);

        // Prices over 50 are charged in coins and prices under 50 in gems. A price of exactly 50
        // reaches the final else. Example: 25 gems against a price of 10 leaves 15.
        if (shop.hatPrices [id] > 50) {
            if (Controller.coin >= shop.hatPrices [id]) {
                Controller.coin -= shop.hatPrices [id];
                PlayerPrefs.SetInt ("coin", Controller.coin);
                // With "HatBot" saved, the stored array becomes shop.hatList again before the new
                // index is added. Without it, the current list grows in place. An index already
                // owned is appended again.
                if (PlayerPrefs.HasKey ("HatBot")) {
                    Controller.hatBot = PlayerPrefsX.GetIntArray ("HatBot");
                    shop.hatList = Controller.hatBot.ToList ();
                    shop.hatList.Add (id);
                    Controller.hatBot = shop.hatList.ToArray ();
                    PlayerPrefsX.SetIntArray ("HatBot", Controller.hatBot);
                }
                else {
                    shop.hatList.Add (id);
                    Controller.hatBot = shop.hatList.ToArray ();
                    PlayerPrefsX.SetIntArray ("HatBot", Controller.hatBot);
                }
                // A single Save commits both the balance and the owned list. The button is then
                // deactivated, so this item cannot be bought twice through it.
                PlayerPrefs.Save ();
                gameObject.SetActive (false);
                Controller.instance.PlayCoinSd ();
                shop.SetCoinGemShop ();
            }
            else {
                shop.OpencoinStore ();
            }
        }
        else if (shop.hatPrices [id] < 50) {
            if (Controller.gem >= shop.hatPrices [id]) {
                Controller.gem -= shop.hatPrices [id];
                PlayerPrefs.SetInt ("gem", Controller.gem);
                if (PlayerPrefs.HasKey ("HatBot")) {
                    Controller.hatBot = PlayerPrefsX.GetIntArray ("HatBot");
                    shop.hatList = Controller.hatBot.ToList ();
                    shop.hatList.Add (id);
                    Controller.hatBot = shop.hatList.ToArray ();
                    PlayerPrefsX.SetIntArray ("HatBot", Controller.hatBot);
                }
                else {
                    shop.hatList.Add (id);
                    Controller.hatBot = shop.hatList.ToArray ();
                    PlayerPrefsX.SetIntArray ("HatBot", Controller.hatBot);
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
