/*
 * Shows short floating messages by cloning a prefab that carries its own MSGManage, setting the
 * clone's text, moving it up one unit over 1.5 seconds with iTween, and destroying it after the
 * same delay.
 */
using UnityEngine;
using UnityEngine.UI;
public class MSGManage : MonoBehaviour {
    public GameObject preMSG;
    public Transform parentTra;
    public Text text;
    void Start() {

    }
    void Update() {

    }
    public void show(string content) {
        // Nothing is shown while the prefab itself carries an iTween component.
        if (preMSG.GetComponent<iTween>()) {
            return;
        }
        GameObject go = Instantiate<GameObject>(preMSG);
        go.transform.position = new Vector3(0, 0, 1);
        go.transform.SetParent(parentTra);
        go.transform.localScale = new Vector3(1, 1, 1);
        // The text goes to the clone's own MSGManage, not to this component's text field.
        go.GetComponent<MSGManage>().text.text = content;
        iTween.MoveTo(go, iTween.Hash(new object[] {
            "y",go.transform.position.y+1,
            "time",1.5f
        }));
        StartCoroutine(SetTimeOut.CallWithDelay(1.5f, () => {
            DestroyImmediate(go);
        }));

    }
    public void destroyGameObject(GameObject gameObject) {
        DestroyImmediate(gameObject);
    }
    public void moveUP(float speed) {
        GetComponent<RectTransform>().Translate(Vector3.up * speed);
    }
}
