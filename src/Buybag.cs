/*
 * Buys a bag when its shop button is clicked. Start caches the Shop on the "Store" object and
 * hooks the click, then Buybags charges coins or gems. It appends the bag index to the owned list
 * held in Controller.bagBot, shop.bagList and the "BagBot" PlayerPrefs key, keeping all three
 * equal.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Buybag : MonoBehaviour
{
    // Start is called before the first frame update
    private void Start()
    {
        shop = GameObject.Find("Store").GetComponent<Shop>();
        gameObject.GetComponent<Button>().onClick.AddListener(Buybags);
    }

    public void Buybags()
    {
        // The parent object's name must be a plain integer that indexes shop.bagPrices, or
        // int.Parse or the lookup throws.
        int id = int.Parse(gameObject.transform.parent.name);
        // Prices over 50 are paid in coins, e.g. price 120 with 200 coins leaves 80; a price of
        // exactly 50 fits neither branch.
        bool payWithCoin = shop.bagPrices[id] > 50 && Controller.coin >= shop.bagPrices[id];
        if (payWithCoin)
        {
            Controller.coin -= shop.bagPrices[id];
            PlayerPrefs.SetInt("coin", Controller.coin);
            if (PlayerPrefs.HasKey("BagBot"))
            {
                // Starts from the saved array so the appended id joins every earlier purchase.
                Controller.bagBot = PlayerPrefsX.GetIntArray("BagBot");
                shop.bagList = Controller.bagBot.ToList();
                shop.bagList.Add(id);
                Controller.bagBot = shop.bagList.ToArray();
                PlayerPrefsX.SetIntArray("BagBot", Controller.bagBot);
            }
            else
            {
                shop.bagList.Add(id);
                Controller.bagBot = shop.bagList.ToArray();
                PlayerPrefsX.SetIntArray("BagBot", Controller.bagBot);
            }
            PlayerPrefs.Save();
            // Hiding the button stops the same bag being bought again from it.
            gameObject.SetActive(false);
            Controller.instance.PlayCoinSd();
            shop.SetCoinGemShop();
        }
        else
        {
            bool payWithGem = shop.bagPrices[id] < 50 && Controller.gem >= shop.bagPrices[id];
            if (payWithGem)
            {
                Controller.gem -= shop.bagPrices[id];
                PlayerPrefs.SetInt("gem", Controller.gem);
                if (PlayerPrefs.HasKey("BagBot"))
                {
                    Controller.bagBot = PlayerPrefsX.GetIntArray("BagBot");
                    shop.bagList = Controller.bagBot.ToList();
                    shop.bagList.Add(id);
                    Controller.bagBot = shop.bagList.ToArray();
                    PlayerPrefsX.SetIntArray("BagBot", Controller.bagBot);
                }
                else
                {
                    shop.bagList.Add(id);
                    Controller.bagBot = shop.bagList.ToArray();
                    PlayerPrefsX.SetIntArray("BagBot", Controller.bagBot);
                }
                PlayerPrefs.Save();
                gameObject.SetActive(false);
                Controller.instance.PlayCoinSd();
                shop.SetCoinGemShop();
            }
            else
            {
                // Reached when the player lacks the currency, or the price is exactly 50.
                shop.OpencoinStore();
            }
        }
    }

    private Shop shop;
}
