/*
 * Plays a sprite list on this object's Image, stepping one frame after a set count of Update
 * calls. When the last sprite is shown, the object stays active only if isloop is set.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIAnamtion : MonoBehaviour
{
    public List<Sprite> sprites;
    public int frame
    {
        // Read from the shown sprite, so this is -1 when that sprite is not in the list.
        get { return sprites.IndexOf(image.sprite); }
        set
        {
            // Wraps the index, so stepping past the last sprite returns to sprite 0.
            value %= sprites.Count;
            image.sprite = sprites[value];
            if (value == sprites.Count - 1)
            {
                gameObject.SetActive(isloop);
            }
        }
    }

    private Image image;
    public int frameRate = 30;
    public bool isloop;

    private int currentTime = 0;

    void Start()
    {
        image = GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        // Counts Update calls, not seconds: with frameRate 30 the first step comes on call 32 and
        // later ones every 31 calls.
        if (currentTime > frameRate)
        {
            frame++;
            currentTime = 0;
        }
        currentTime++;
    }
}
