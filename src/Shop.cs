/*
 * Prices facilities from a table or formula, and lets the player pay off an unlockable tile by
 * walking into it. Coins come from the user's balance, are paid into the tile, and the tile
 * unlocks once its debt is covered.
 */
using UnityEngine;
using UnityEngine.AI;

using Business;
using SurvivalBear.UI;
using TMPro;
using Enums;
using DTT.MinigameFramework;
using DTT.AnimationBehaviours;
using UnityEngine.Localization;

[CreateAssetMenu(menuName = "Survival Bear/Facility Price")]
public class PriceModelSO : ScriptableObject
{
    [SerializeField]
    private float[] increments;

    /// <summary>
    /// Levels inside the table use its entry, truncated. Past it, basePrice 100 at level 5 gives
    /// 100 + 50 + 2.49, truncated to 152.
    /// </summary>
    internal int GetPrice(int basePrice, int level)
    {
        if (level < increments.Length)
            return (int)increments[level];

        return (int)(basePrice + 10 * level + Mathf.Pow(1.2f, level));
    }

}

public class Purchasable : MonoBehaviour
{
    private const float updateTime = 1.0f;

    [SerializeField]
    private Canvas canvas;

    [SerializeField]
    private TMP_Text price;

    [SerializeField]
    private Unlockable tile;

    private GameObject obj;

    private void Start()
    {
        // Replaces any assigned price text with the first text found among the children.
        price = GetComponentsInChildren<TMP_Text>()[0];
    }

    private void OnTriggerEnter(Collider other)
    {

        if (other.gameObject == BusinessController.Player().gameObject)
        {
            Pay();
            return;
        }
    }

    private void Pay()
    {
        int debt = tile.debt;

        int coins = UserData.Instance.Coins;

        if (coins == 0)
            return;

        // Having more coins than the debt pays the debt from them and unlocks the tile at once,
        // with no countdown.
        if (debt < coins)
        {
            UserData.Instance.Coins = coins - debt;
            tile.Pay(debt);
            tile.Unlock();
            gameObject.SetActive(false);
            return;
        }

        // Here debt is at least the coins, including equal amounts, so all coins go. Over one
        // second the shown price counts down from debt to debt minus coins. The tile unlocks only
        // if its debt is zero or below at the end.
        UserData.Instance.Coins = 0;
        tile.Pay(coins);

        LeanTween.value(gameObject, 0f, 1f, updateTime).setOnUpdate((float t) =>
        {

            price.text = (debt - Mathf.FloorToInt(coins * t)).ToString();

            if (t >= 1f && tile.debt <= 0)
            {
                tile.Unlock();
                gameObject.SetActive(false);
            }
        });
    }

}
