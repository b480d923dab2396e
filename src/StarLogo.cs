using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StarLogo : MonoBehaviour
{
    public Image logo;
    public List<Sprite> sprites;
    /// <summary>
    /// With N sprites, the badge is visible only when value &gt;= N - 1, and sprite value - N + 1
    /// is used. Example: with 4 sprites, level 5 shows sprites[2]. Values above 2N - 2 index past
    /// the end of the list.
    /// </summary>
    public int level
    {
        set
        {
            gameObject.SetActive(value - sprites.Count + 1 >= 0);
            if (gameObject.activeSelf)
            {
                logo.sprite = sprites[value - sprites.Count + 1];
            }
        }
    }


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
