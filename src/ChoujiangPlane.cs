using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChoujiangPlane : MonoBehaviour
{
    public List<BuduiItem_display> buduiItem_Displays;

    public Button Ok_btn;

    public void clear()
    {
        foreach (var item in buduiItem_Displays)
        {
            item.buduiItem = null;
        }
    }

    /// <summary>
    /// Fills the first free display. If all are taken, the item is silently not shown.
    /// </summary>
    public void addDisplay(BuduiItem buduiItem)
    {
        foreach (var item in buduiItem_Displays)
        {
            if (item.buduiItem == null)
            {
                // The 5-star effect is set on the source item first, so the display copies it.
                buduiItem.effect_start5.gameObject.SetActive(buduiItem.minStar == 5);
                item.buduiItem = buduiItem;
                break;
            }
        }
    }

    void showEffect()
    {

    }
    // Use this for initialization
    void Start()
    {
        Ok_btn.onClick.AddListener(() =>
        {
            gameObject.SetActive(false);
        });

    }

    // Update is called once per frame
    void Update()
    {

    }
}
