/*
 * Uses a fixed pool of Text lines as a message log. addContent writes into the first hidden line,
 * and when every line is in use it hides and empties them all, then writes the message into the
 * first line again. Start pins the scrollbar to 0 and resets the pool.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TextControl : MonoBehaviour
{
    public List<Text> content_texts;
    public Scrollbar scrollbar;
    public bool isPrint;

    int numOfRound = 1;


    public void addContent(string value)
    {
        // List.Find returns the first match, so lines fill in list order.
        Text text = content_texts.Find(item => !item.gameObject.activeSelf);
        // content_texts must hold at least one Text. Otherwise Find keeps returning null and the
        // call recurses without end. For example, with three lines, the fourth call clears all
        // three and writes into the first.
        if (text == null)
        {
            foreach (Text item in content_texts)
            {
                item.gameObject.SetActive(false);
                item.text = "";
            }
            addContent(value);
            return;
        }
        text.text = value;
        if (isPrint)
        {
            print(value);
        }
        // Counts the lines written since init, starting from 1.
        this.numOfRound++;
        text.gameObject.SetActive(true);
    }

    // Start is called before the first frame update
    void Start()
    {

        // Any scroll change sets the value back to 0, so the view stays pinned to that end.
        scrollbar.onValueChanged.AddListener((float num) => { scrollbar.value = 0f; });
        init();
    }

    public void init()
    {
        foreach (Text item in content_texts)
        {
            item.gameObject.SetActive(false);
            item.text = "";
        }
        numOfRound = 1;

    }

    // Update is called once per frame
    void Update()
    {

    }
}
