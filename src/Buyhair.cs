/*
 * Processes a purchase from a hair item's button in the store. The parent's numeric name selects
 * the price in shop.hairPrices. The matching currency in Controller is reduced, and the index is
 * appended to the owned-hair array, which is then stored under "HairBot". The Shop reference and
 * the click listener are both set up in Start, which therefore has to run before Buyhairs. Shop
 * and Controller share the list and balances that this method rewrites.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.Events;

public class Buyhair : MonoBehaviour {

    private Shop shop;

    void Start () {
        shop = GameObject.Find ("Store").GetComponent<Shop> ();
        gameObject.GetComponent<Button> ().onClick.AddListener (() => Buyhairs ());
    }

    public void Buyhairs () {

        // The parent name must parse as an integer, and that integer must be a valid index into
        // hairPrices.
        int id = int.Parse(gameObject.transform.parent.name);

        // Currency follows the price: over 50 costs coins and under 50 costs gems. At exactly 50
        // neither branch runs. Example: 80 coins against a price of 60 leaves 20.
        if (shop.hairPrices [id] > 50) {
            if (Controller.coin >= shop.hairPrices [id]) {
                Controller.coin -= shop.hairPrices [id];
                PlayerPrefs.SetInt ("coin", Controller.coin);
                // If a saved "HairBot" array exists, it overwrites shop.hairList before the
                // append, so the stored record wins over the in-memory list. Without it, the
                // current list is extended. Repeated ids are not filtered.
                if (PlayerPrefs.HasKey ("HairBot")) {
                    Controller.hairBot = PlayerPrefsX.GetIntArray ("HairBot");
                    shop.hairList = Controller.hairBot.ToList ();
                    shop.hairList.Add (id);
                    Controller.hairBot = shop.hairList.ToArray ();
                    PlayerPrefsX.SetIntArray ("HairBot", Controller.hairBot);
                }
                else {
                    shop.hairList.Add (id);
                    Controller.hairBot = shop.hairList.ToArray ();
                    PlayerPrefsX.SetIntArray ("HairBot", Controller.hairBot);
                }
                // The balance and the list are flushed by one Save. The button is then hidden so
                // this entry cannot be bought twice from it.
                PlayerPrefs.Save ();
                gameObject.SetActive (false);
                Controller.instance.PlayCoinSd ();
                shop.SetCoinGemShop ();
            }
            else {
                shop.OpencoinStore ();
            }
        }
        else if (shop.hairPrices [id] < 50) {
            if (Controller.gem >= shop.hairPrices [id]) {
                Controller.gem -= shop.hairPrices [id];
                PlayerPrefs.SetInt ("gem", Controller.gem);
                if (PlayerPrefs.HasKey ("HairBot")) {
                    Controller.hairBot = PlayerPrefsX.GetIntArray ("HairBot");
                    shop.hairList = Controller.hairBot.ToList ();
                    shop.hairList.Add (id);
                    Controller.hairBot = shop.hairList.ToArray ();
                    PlayerPrefsX.SetIntArray ("HairBot", Controller.hairBot);
                }
                else {
                    shop.hairList.Add (id);
                    Controller.hairBot = shop.hairList.ToArray ();
                    PlayerPrefsX.SetIntArray ("HairBot", Controller.hairBot);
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
