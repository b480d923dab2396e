/*
 * Static helpers shared by the other classes. They convert between Text and numbers, list child
 * objects, turn comma-separated strings into int arrays and back, pick random values, read and
 * replace regex matches, and build an object's hierarchy path, which several classes use as a
 * PlayerPrefs key prefix.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class YP : MonoBehaviour
{

    public static void setText(Text text, int value)
    {
        text.text = value.ToString();
    }
    public static int getText(Text text)
    {
        // int.Parse throws FormatException when the text is not an integer.
        return int.Parse(text.text);
    }

    /// <summary>
    /// Both bounds are inclusive.
    /// </summary>
    public static bool isin(int value, int min, int max) { return (value >= min) && (value <= max); }


    public static List<T> getChilds<T>(GameObject gameObject)
    {
        List<GameObject> datas = getChilds(gameObject);
        List<T> ts = new List<T>();
        foreach (GameObject go in datas)
        {
            // A child without a T component adds a null entry, so the list length always equals
            // childCount.
            ts.Add(go.GetComponent<T>());
        }
        return ts;
    }

    public static List<GameObject> getChilds(GameObject gameObject)
    {
        List<GameObject> datas = new List<GameObject>();

        for (int i = 0; i < gameObject.transform.childCount; i++)
        {
            datas.Add(gameObject.transform.GetChild(i).gameObject);
        }

        return datas;
    }
    /// <summary>
    /// A parent with no children calls GetChild(-1), which throws.
    /// </summary>
    public static GameObject getLastChild(GameObject gameObject) { return gameObject.transform.GetChild(gameObject.transform.childCount - 1).gameObject; }
    /// <summary>
    /// Returns the child at any given index, not only the last one.
    /// </summary>
    public static GameObject getLastChildAt(GameObject gameObject, int index) { return gameObject.transform.GetChild(index).gameObject; }

    public static List<T> arrayTolist<T>(T[] objects)
    {
        List<T> list = new List<T>();

        foreach (T item in objects)
        {
            list.Add(item);
        }

        return list;
    }

    public static int[] stringArrayToIntArray(string content)
    {
        // An empty string yields an empty array.
        if (content == "") return new int[0];
        return Array.ConvertAll<string, int>(content.Split(','), s =>
        {
            float num;
            // Each piece is parsed as a float and truncated toward zero, so "1,2.7,-3.9" gives [1,
            // 2, -3]. A piece that is not a number fails both parses, and int.Parse throws.
            return float.TryParse(s, out num) ? (int)num : int.Parse(s);
        });
    }
    //  取str中的第i个数字 i = 0,1,2,3,...
    public static int stringArrayToIntArray(string content, int index)
    {
        // Parses the whole string on every call and throws when index is past the end.
        return stringArrayToIntArray(content)[index];
    }

    public static T ramdonInList<T>(List<T> ts, bool isdelete = false)
    {
        // The integer Random.Range excludes its upper bound, so the index runs from 0 to Count -
        // 1. An empty list throws.
        int index = UnityEngine.Random.Range(0, ts.Count);

        T t = ts[index];

        if (isdelete)
        {
            // Remove deletes the first element equal to t, which can be an earlier duplicate
            // rather than the one picked.
            ts.Remove(t);
        }

        return t;
    }
    public static int ramdon(int min, int max)
    {
        // max is exclusive, so ramdon(1, 5) returns 1 to 4.
        return UnityEngine.Random.Range(min, max);
    }
    public static T ramdonInArray<T>(T[] ts)
    {
        int index = UnityEngine.Random.Range(0, ts.Length);

        return ts[index];
    }

    public static string hanzi = @"[\u4e00-\u9fa5]+";

    // 获取 i 分组中第一次出现匹配项
    public static string get(string text, string pattern, int i = 0)
    {
        Regex regex = new Regex(pattern);
        // A failed match returns an empty Value.
        return regex.Match(text).Groups[i].Value;
    }

    // 从第几组开始替换 第一次匹配项
    public static string set(string text, string pattern, int startat, string value)
    {
        // startat is the character offset where the search begins, and at most one match is
        // replaced.
        return new Regex(pattern).Replace(text, value, 1, startat);
    }
    public static string setCount(string text, string pattern, int count, string value)
    {
        // A count of -1 replaces every match.
        return new Regex(pattern).Replace(text, value, count, 0);
    }

    public static string ArraytoString<T>(T[] ts)
    {
        string str = "";

        // The array needs at least one element, because the last element is always read: an empty
        // array throws. For [1, 2, 3], the result is "1,2,3".
        for (int i = 0; i < ts.Length - 1; i++)
        {
            str += ts[i].ToString() + ",";
        }
        str += ts[ts.Length - 1].ToString();

        return str;
    }
    // 几率
    public static bool isTrue(int value)
    {
        // value is a percent chance: the roll is 0 to 99, so 30 gives true 30% of the time, 0
        // never, and 100 or more always.
        return YP.ramdon(0, 100) < value;
    }

    // 获取gameObject 从当前开始的路径
    public static string getGameObjectPath(Transform transform)
    {
        // Prepends each ancestor's name up to the root, which gives for example
        // "root/Canvas/Panel".
        string gameObjectPath = transform.name;
        while (transform.parent != null)
        {
            transform = transform.parent;
            gameObjectPath = transform.name + "/" + gameObjectPath;
        }
        return gameObjectPath;
    }
}
