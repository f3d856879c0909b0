/*
 * Handles buying a pan item from its store button. The parent's name gives the index into
 * shop.panPrices. The price is subtracted from Controller's coins or gems, and the index is
 * appended to the owned array, which is persisted as "PanBot". Start must run first, since it
 * finds the Shop on "Store" and wires the Button's onClick to Buypans.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.Events;

public class Buypan : MonoBehaviour {

    private Shop shop;

    void Start () {
        shop = GameObject.Find ("Store").GetComponent<Shop> ();
        gameObject.GetComponent<Button> ().onClick.AddListener (() => Buypans ());
    }

    public void Buypans () {

        // int.Parse requires the parent's name to be a bare integer. The result indexes panPrices,
        // so it must be in range.
        int id = int.Parse(gameObject.transform.parent.name);

        // Coins pay for prices above 50 and gems for prices below 50. A price of exactly 50 lands
        // in the final else. Example: a price of 40 with 100 gems leaves 60.
        if (shop.panPrices [id] > 50) {
            if (Controller.coin >= shop.panPrices [id]) {
                Controller.coin -= shop.panPrices [id];
                PlayerPrefs.SetInt ("coin", Controller.coin);
                // When "PanBot" is stored, shop.panList is rebuilt from it before the append.
                // Otherwise the append goes onto the existing list. The same index may appear more
                // than once.
                if (PlayerPrefs.HasKey ("PanBot")) {
                    Controller.panBot = PlayerPrefsX.GetIntArray ("PanBot");
                    shop.panList = Controller.panBot.ToList ();
                    shop.panList.Add (id);
                    Controller.panBot = shop.panList.ToArray ();
                    PlayerPrefsX.SetIntArray ("PanBot", Controller.panBot);
                }
                else {
                    shop.panList.Add (id);
                    Controller.panBot = shop.panList.ToArray ();
                    PlayerPrefsX.SetIntArray ("PanBot", Controller.panBot);
                }
                // One Save writes the changed balance together with the list. Deactivating the
                // button then prevents buying again through this entry.
                PlayerPrefs.Save ();
                gameObject.SetActive (false);
                Controller.instance.PlayCoinSd ();
                shop.SetCoinGemShop ();
            }
            else {
                shop.OpencoinStore ();
            }
        }
        else if (shop.panPrices [id] < 50) {
            if (Controller.gem >= shop.panPrices [id]) {
                Controller.gem -= shop.panPrices [id];
                PlayerPrefs.SetInt ("gem", Controller.gem);
                if (PlayerPrefs.HasKey ("PanBot")) {
                    Controller.panBot = PlayerPrefsX.GetIntArray ("PanBot");
                    shop.panList = Controller.panBot.ToList ();
                    shop.panList.Add (id);
                    Controller.panBot = shop.panList.ToArray ();
                    PlayerPrefsX.SetIntArray ("PanBot", Controller.panBot);
                }
                else {
                    shop.panList.Add (id);
                    Controller.panBot = shop.panList.ToArray ();
                    PlayerPrefsX.SetIntArray ("PanBot", Controller.panBot);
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
