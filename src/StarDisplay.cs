/*
 * Shows a troop's star rank on one of three badges. Assigning buduiItem first sets all three
 * badges to level 0, then sets the badge chosen by the troop row's col_10 to the troop's star
 * value.
 */
using System.Collections.Generic;
using UnityEngine;

public class StarDisplay : MonoBehaviour
{

    public StarLogo StarLogo_6;
    public StarLogo StarLogo_8;
    public StarLogo StarLogo_10;

    /// <summary>
    /// A new list is built on each read, and its order (6, 8, 10) is what col_10 - 3 indexes into.
    /// </summary>
    public List<StarLogo> starLogos
    {
        get
        {
            List<StarLogo> ls = new List<StarLogo>();
            ls.Add(StarLogo_6);
            ls.Add(StarLogo_8);
            ls.Add(StarLogo_10);
            return ls;
        }
    }

    public BuduiItem buduiItem
    {
        set
        {
            StarLogo_6.level = 0;
            StarLogo_8.level = 0;
            StarLogo_10.level = 0;
            // col_10 must be 3, 4 or 5, which picks StarLogo_6, StarLogo_8 or StarLogo_10. Any
            // other value falls outside the three-entry list.
            starLogos[value.jiangling_rowdata.col_10-3].level = value.star;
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
