/*
 * Shows an integer as a row of sprite images, one character per image. Each sprite is looked up by
 * name: digits by the digit itself, and minus and plus by the names negative and positive. Reading
 * value rebuilds the string from the sprite names of the active images and parses it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameFont : MonoBehaviour
{
    static string NEGATIVE = "negative";
    static string POSITIVE = "positive";

    public bool isShowPositive;
    public List<Sprite> font_sprites;
    public Image[] images;
    public int value
    {
        get { return int.Parse(getStringBySpriteName()); }
        set {
            string svalue = value.ToString();
            // Zero gets no plus sign. With isShowPositive, 25 becomes +25, which fills three
            // images with positive, 2 and 5 and hides the rest. Characters beyond the image count
            // are dropped.
            if (value > 0 && isShowPositive)
            {
                svalue = "+" + svalue;
            }
            for (int i = 0; i < images.Length; i++)
            {
                if (i < svalue.Length)
                {
                    images[i].sprite = getSpriteByName(svalue.Substring(i, 1));
                    images[i].gameObject.SetActive(true);
                }
                else
                {
                    images[i].gameObject.SetActive(false);
                }
            }
        }
    }


    private Sprite getSpriteByName(string value)
    {
        if (value == "-") { value = NEGATIVE; }
        if (value == "+") { value = POSITIVE; }
        foreach (var sprite in font_sprites)
        {
            if (sprite.name == value)
            {
                return sprite;
            }
        }

        // A character with no matching sprite gets null.
        return null;
    }

    private string getStringBySpriteName()
    {
        string ret = "";
        for (int i = 0; i < images.Length; i++)
        {
            // Reading stops at the first hidden image. Before any value is set, Start has hidden
            // every image, so the string is empty and cannot be parsed.
            if (!images[i].gameObject.activeSelf) { break; }
            if (images[i].sprite.name == NEGATIVE)
            {
                ret += "-";
            }
            else if (images[i].sprite.name == POSITIVE)
            {
                ret += "+";
            }
            else
                ret += images[i].sprite.name;
        }
        return ret;
    }

    // Start is called before the first frame update
    void Start()
    {
        foreach (var item in images)
        {
            item.gameObject.SetActive(false);
        }
    }
    public void printvalue()
    {
        print(value);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
   
}
