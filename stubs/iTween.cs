// Stand-in for iTween, a third-party engine add-on: Hash and MoveTo only. MoveTo moves the object
// to the given x / y / z over "time" seconds, as a component that removes itself at the end.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 from, to;
    float duration, elapsed;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.from = target.transform.position;
        tween.to = new Vector3(Get(args, "x", tween.from.x), Get(args, "y", tween.from.y), Get(args, "z", tween.from.z));
        tween.duration = Get(args, "time", 1f);
    }

    static float Get(Hashtable args, string key, float fallback) => args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : fallback;

    void Update()
    {
        elapsed += Time.deltaTime;
        float k = duration <= 0 ? 1f : System.Math.Min(1f, elapsed / duration);
        transform.position = from + (to - from) * k;
        if (k >= 1f) Scene.Destroy(this);
    }
}
