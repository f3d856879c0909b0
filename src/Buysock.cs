/*
 * Buys a sock item when its store button is pressed. The parent object's numeric name selects the
 * price in shop.sockPrices. Controller's coins or gems are reduced by that price, and the index is
 * appended to the owned array kept in Controller.sockBot and stored as "SockBot". Start must run
 * before any click, because it caches the Shop from "Store" and attaches the listener that calls
 * Buysocks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.Events;

public class Buysock : MonoBehaviour {

    private Shop shop;

    void Start () {
        shop = GameObject.Find ("Store").GetComponent<Shop> ();
        gameObject.GetComponent<Button> ().onClick.AddListener (() => Buysocks ());
    }

    public void Buysocks () {

        // The parent's name must be a bare integer that is valid as an index into sockPrices.
        int id = int.Parse(gameObject.transform.parent.name);

        // Coins are charged when the price exceeds 50 and gems when it is under 50. A price of
        // exactly 50 reaches only the final else. Example: a price of 55 with 70 coins leaves 15.
        if (shop.sockPrices [id] > 50) {
            if (Controller.coin >= shop.sockPrices [id]) {
                Controller.coin -= shop.sockPrices [id];
                PlayerPrefs.SetInt ("coin", Controller.coin);
                // When "SockBot" is present, shop.sockList is replaced by the stored array before
                // appending. Otherwise the in-memory list grows. An index can be added again if it
                // is already listed.
                if (PlayerPrefs.HasKey ("SockBot")) {
                    Controller.sockBot = PlayerPrefsX.GetIntArray ("SockBot");
                    shop.sockList = Controller.sockBot.ToList ();
                    shop.sockList.Add (id);
                    Controller.sockBot = shop.sockList.ToArray ();
                    PlayerPrefsX.SetIntArray ("SockBot", Controller.sockBot);
                }
                else {
                    shop.sockList.Add (id);
                    Controller.sockBot = shop.sockList.ToArray ();
                    PlayerPrefsX.SetIntArray ("SockBot", Controller.sockBot);
                }
                // One Save commits the balance and the owned list. The button is then hidden so it
                // cannot be used for a second purchase.
                PlayerPrefs.Save ();
                gameObject.SetActive (false);
                Controller.instance.PlayCoinSd ();
                shop.SetCoinGemShop ();
            }
            else {
                shop.OpencoinStore ();
            }
        }
        else if (shop.sockPrices [id] < 50) {
            if (Controller.gem >= shop.sockPrices [id]) {
                Controller.gem -= shop.sockPrices [id];
                PlayerPrefs.SetInt ("gem", Controller.gem);
                if (PlayerPrefs.HasKey ("SockBot")) {
                    Controller.sockBot = PlayerPrefsX.GetIntArray ("SockBot");
                    shop.sockList = Controller.sockBot.ToList ();
                    shop.sockList.Add (id);
                    Controller.sockBot = shop.sockList.ToArray ();
                    PlayerPrefsX.SetIntArray ("SockBot", Controller.sockBot);
                }
                else {
                    shop.sockList.Add (id);
                    Controller.sockBot = shop.sockList.ToArray ();
                    PlayerPrefsX.SetIntArray ("SockBot", Controller.sockBot);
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
