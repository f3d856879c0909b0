/*
 * Buys a shirt when its shop button is clicked. It parses the index from the parent's name and
 * reads the price in shop.shirtPrices. It takes that amount from Controller's coins or gems,
 * appends the index to the owned-shirt array and writes that array as "ShirtBot". The cached Shop
 * reference and the click listener both come from Start. Buyshirts relies on the Shop and
 * Controller holding the same list and balances that it overwrites.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.Events;

public class Buyshirt : MonoBehaviour {

    private Shop shop;

    void Start () {
        shop = GameObject.Find ("Store").GetComponent<Shop> ();
        gameObject.GetComponent<Button> ().onClick.AddListener (() => Buyshirts ());
    }

    public void Buyshirts () {

        // The parent must be named by a plain integer within the bounds of shirtPrices. Otherwise
        // int.Parse or the index lookup throws.
        int id = int.Parse(gameObject.transform.parent.name);

        // The price picks the currency: coins above 50 and gems below 50. At exactly 50 only
        // OpencoinStore runs. Example: a price of 90 with 60 coins fails the balance check and
        // also opens the coin store.
        if (shop.shirtPrices [id] > 50) {
            if (Controller.coin >= shop.shirtPrices [id]) {
                Controller.coin -= shop.shirtPrices [id];
                PlayerPrefs.SetInt ("coin", Controller.coin);
                // If "ShirtBot" is saved, its contents replace shop.shirtList before the new index
                // is added. Otherwise the current list is extended. Nothing stops a repeated
                // index.
                if (PlayerPrefs.HasKey ("ShirtBot")) {
                    Controller.shirtBot = PlayerPrefsX.GetIntArray ("ShirtBot");
                    shop.shirtList = Controller.shirtBot.ToList ();
                    shop.shirtList.Add (id);
                    Controller.shirtBot = shop.shirtList.ToArray ();
                    PlayerPrefsX.SetIntArray ("ShirtBot", Controller.shirtBot);
                }
                else {
                    shop.shirtList.Add (id);
                    Controller.shirtBot = shop.shirtList.ToArray ();
                    PlayerPrefsX.SetIntArray ("ShirtBot", Controller.shirtBot);
                }
                // The balance and the list reach storage through one Save. The button is then
                // turned off so this entry is not bought twice.
                PlayerPrefs.Save ();
                gameObject.SetActive (false);
                Controller.instance.PlayCoinSd ();
                shop.SetCoinGemShop ();
            }
            else {
                shop.OpencoinStore ();
            }
        }
        else if (shop.shirtPrices [id] < 50) {
            if (Controller.gem >= shop.shirtPrices [id]) {
                Controller.gem -= shop.shirtPrices [id];
                PlayerPrefs.SetInt ("gem", Controller.gem);
                if (PlayerPrefs.HasKey ("ShirtBot")) {
                    Controller.shirtBot = PlayerPrefsX.GetIntArray ("ShirtBot");
                    shop.shirtList = Controller.shirtBot.ToList ();
                    shop.shirtList.Add (id);
                    Controller.shirtBot = shop.shirtList.ToArray ();
                    PlayerPrefsX.SetIntArray ("ShirtBot", Controller.shirtBot);
                }
                else {
                    shop.shirtList.Add (id);
                    Controller.shirtBot = shop.shirtList.ToArray ();
                    PlayerPrefsX.SetIntArray ("ShirtBot", Controller.shirtBot);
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
