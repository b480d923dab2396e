/*
 * Exposes lifecycle moments and the active state of another object as inspector events. Awake
 * fires onAwake and then onAfterAwake, and Start fires onStart. Each frame, a change in
 * observeObject's activeSelf fires onActive or onDeactive.
 */
using UnityEngine;
using UnityEngine.Events;

public class OnEvent : MonoBehaviour
{
    public GameObject observeObject;
    public bool preActive;
    public UnityEvent onActive;

    public UnityEvent onDeactive;

    public UnityEvent onStart;

    public  UnityEvent onAwake;
    public UnityEvent onAfterAwake;
    // Start is called before the first frame update
    void Start()
    {
        onStart.Invoke();
    }


    private void Awake()
    {
        onAwake.Invoke();
        onAfterAwake.Invoke();
    }
    // Update is called once per frame
    void Update()
    {
        if (observeObject == null) { return; }
        // preActive is the last seen state. If it is set wrong in the inspector, an event fires on
        // the first frame.
        if (observeObject.activeSelf != preActive) {
            preActive = observeObject.activeSelf;
            if (preActive) {
                onActive.Invoke();
            } else {
                onDeactive.Invoke();
            }
        }
    }
}
