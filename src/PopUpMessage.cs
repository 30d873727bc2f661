/*
 * Pooled floating label that shows coloured text at a point, rises, then hides itself. Hiding
 * frees its pool slot, since the pool takes inactive objects as free.
 */
using UnityEngine;

using TMPro;

public class PopUpMessage : MonoBehaviour, IPoolItemInitialize
{
    private const float lifeTime = 1.5f;
    private const float moveDistance = 3.0f;

    private GameObject obj;
    private Transform trans;

    private TMP_Text value;

    /// <summary>
    /// Called by the pool on Push, so the references are cached and the label starts hidden before
    /// any SetValue.
    /// </summary>
    public void Initialize()
    {
        value = GetComponentInChildren<TMP_Text>();
        obj = gameObject;
        trans = GetComponent<Transform>();
        obj.SetActive(false);
    }

    internal void SetValue(Vector3 pos, string val, Color color)
    {
        value.color = color;
        trans.position = pos;
        value.text = val;
        obj.SetActive(true);

        // Off runs when the tween completes, deactivating the label.
        LeanTween.moveLocalY(gameObject, trans.position.y + moveDistance, lifeTime).setOnComplete(Off);
    }

    internal void Off()
    {
        obj.SetActive(false);
    }

}
