using UnityEngine;
using UnityEngine.UI;

public class DebugMatch : MonoBehaviour
{
    public Text total_txt;
    public string total_pattern;
    public int total_i;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    /// <summary>
    /// Prints the capture group total_i of total_pattern matched against the text, to test a
    /// pattern in the editor.
    /// </summary>
    public void match()
    {
        print(YP.get(this.total_txt.text, total_pattern, total_i));
    }
}
