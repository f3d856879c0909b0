/*
 * Completes the purchase of a neck item chosen through its store button. The index parsed from the
 * parent name picks the price in shop.neckPrices. The matching Controller balance is reduced, and
 * the index is appended to the owned array kept in Controller.neckBot and under "NeckBot" in
 * PlayerPrefs. The Shop lookup and the listener registration both happen in Start, so Start must
 * have run before Buynecks is reached through a click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.Events;

public class Buyneck : MonoBehaviour {

    private Shop shop;

    void Start () {
        shop = GameObject.Find ("Store").GetComponent<Shop> ();
        gameObject.GetComponent<Button> ().onClick.AddListener (() => Buynecks ());
    }

    public void Buynecks () {

        // The parent object must be named with a bare integer that is a valid index into
        // neckPrices, or the parse or the lookup throws.
        int id = int.Parse (gameObject.transform.parent.name);

        // Which balance pays depends only on the price: over 50 uses coins and under 50 uses gems.
        // Exactly 50 takes the last else. Example: a price of 150 with 150 coins leaves 0.
        if (shop.neckPrices [id] > 50) {
            if (Controller.coin >= shop.neckPrices [id]) {
                Controller.coin -= shop.neckPrices [id];
                PlayerPrefs.SetInt ("coin", Controller.coin);
                // A saved "NeckBot" array is loaded into shop.neckList before appending, which
                // keeps the stored record as the base. Otherwise the in-memory list is used.
                // Duplicates are not removed.
                if (PlayerPrefs.HasKey ("NeckBot")) {
                    Controller.neckBot = PlayerPrefsX.GetIntArray ("NeckBot");
                    shop.neckList = Controller.neckBot.ToList ();
                    shop.neckList.Add (id);
                    Controller.neckBot = shop.neckList.ToArray ();
                    PlayerPrefsX.SetIntArray ("NeckBot", Controller.neckBot);
                }
                else {
                    shop.neckList.Add (id);
                    Controller.neckBot = shop.neckList.ToArray ();
                    PlayerPrefsX.SetIntArray ("NeckBot", Controller.neckBot);
                }
                // Balance and list are written by one Save. The button is then hidden so a second
                // purchase cannot come from it.
                PlayerPrefs.Save ();
                gameObject.SetActive (false);
                Controller.instance.PlayCoinSd ();
                shop.SetCoinGemShop ();
            }
            else {
                shop.OpencoinStore ();
            }
        }
        else if (shop.neckPrices [id] < 50) {
            if (Controller.gem >= shop.neckPrices [id]) {
                Controller.gem -= shop.neckPrices [id];
                PlayerPrefs.SetInt ("gem", Controller.gem);
                if (PlayerPrefs.HasKey ("NeckBot")) {
                    Controller.neckBot = PlayerPrefsX.GetIntArray ("NeckBot");
                    shop.neckList = Controller.neckBot.ToList ();
                    shop.neckList.Add (id);
                    Controller.neckBot = shop.neckList.ToArray ();
                    PlayerPrefsX.SetIntArray ("NeckBot", Controller.neckBot);
                }
                else {
                    shop.neckList.Add (id);
                    Controller.neckBot = shop.neckList.ToArray ();
                    PlayerPrefsX.SetIntArray ("NeckBot", Controller.neckBot);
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
