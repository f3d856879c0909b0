/*
 * Handles a click on an ear item's buy button in the store. It reads the item's index from the
 * parent object's name, charges the price against the coin or gem balance held in Controller,
 * appends the index to the owned-ears list and stores both in PlayerPrefs. Start must run first,
 * because it finds the Shop on the "Store" object and registers the click listener. The Shop
 * supplies the price table and the working list that Buyears rebuilds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.Events;

public class Buyear : MonoBehaviour {

    private Shop shop;

    void Start () {
        shop = GameObject.Find ("Store").GetComponent<Shop> ();
        gameObject.GetComponent<Button> ().onClick.AddListener (() => Buyears ());
    }

    public void Buyears () {

        // The parent's name must be a plain integer such as "3", or int.Parse throws. The value
        // then indexes shop.earPrices, so it must lie within that array.
        int id = int.Parse(gameObject.transform.parent.name);

        // The price alone picks the currency: above 50 it is paid in coins and below 50 in gems. A
        // price of exactly 50 falls to the last else. For example, a price of 120 with 200 coins
        // leaves 80.
        if (shop.earPrices [id] > 50) {
            if (Controller.coin >= shop.earPrices [id]) {
                Controller.coin -= shop.earPrices [id];
                PlayerPrefs.SetInt ("coin", Controller.coin);
                // With a saved list, the stored array replaces shop.earList before the index is
                // appended, so the saved record is the base. Without one, the index goes onto
                // whatever shop.earList already holds. No check is made for an index already
                // present.
                if (PlayerPrefs.HasKey ("EarBot")) {
                    Controller.earBot = PlayerPrefsX.GetIntArray ("EarBot");
                    shop.earList = Controller.earBot.ToList ();
                    shop.earList.Add (id);
                    Controller.earBot = shop.earList.ToArray ();
                    PlayerPrefsX.SetIntArray ("EarBot", Controller.earBot);
                }
                else {
                    shop.earList.Add (id);
                    Controller.earBot = shop.earList.ToArray ();
                    PlayerPrefsX.SetIntArray ("EarBot", Controller.earBot);
                }
                // One Save flushes the new balance and the owned list together. Hiding the button
                // afterwards stops a second purchase through this same button.
                PlayerPrefs.Save ();
                gameObject.SetActive (false);
                Controller.instance.PlayCoinSd ();
                shop.SetCoinGemShop ();
            }
            else {
                shop.OpencoinStore ();
            }
        }
        else if (shop.earPrices [id] < 50) {
            if (Controller.gem >= shop.earPrices [id]) {
                Controller.gem -= shop.earPrices [id];
                PlayerPrefs.SetInt ("gem", Controller.gem);
                if (PlayerPrefs.HasKey ("EarBot")) {
                    Controller.earBot = PlayerPrefsX.GetIntArray ("EarBot");
                    shop.earList = Controller.earBot.ToList ();
                    shop.earList.Add (id);
                    Controller.earBot = shop.earList.ToArray ();
                    PlayerPrefsX.SetIntArray ("EarBot", Controller.earBot);
                }
                else {
                    shop.earList.Add (id);
                    Controller.earBot = shop.earList.ToArray ();
                    PlayerPrefsX.SetIntArray ("EarBot", Controller.earBot);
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
