/*
 * Acts as a per-object timer: each enable resets a countdown, and Update fires onupdate every
 * frame and disables the component with ontimeout once the countdown goes below zero. It also
 * offers static coroutine helpers for delayed, repeated and counted calls.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SetTimeOut : MonoBehaviour
{
    public UnityEvent ontimeout;
    public UnityEvent onupdate;
    public UnityEvent onenable;
    public UnityEvent ondisable;

    public UnityEvent onAwake;

    public float timeBeforeDisable = 1f;
    float m_Timer;
    Text text;


    // Start is called before the first frame update
    void Start()
    {
        // On the first enable, onenable fires twice: from OnEnable and again from Start.
        onenable.Invoke();
    }

    private void Awake()
    {
        onAwake.Invoke();
    }

    public static IEnumerator CallWithDelay<T>(float delay,Action<T> call,T parameter) {
        yield return new WaitForSeconds(delay);
        call(parameter);
    }

    public static IEnumerator CallWithDelay(float delay, Action call) {
        yield return new WaitForSeconds(delay);
        call();
    }
    /// <summary>
    /// Calls first and waits afterwards, and never ends on its own. Only stopping the coroutine
    /// ends it.
    /// </summary>
    public static IEnumerator CallWithDelayEver(float delay, Action call) {
        while (true) {
            call();
            yield return new WaitForSeconds(delay);
        }
    }

    /// <summary>
    /// Passes a countdown to call. For example, times = 3 gives call(3), call(2), call(1), each
    /// after a delay, and then the callback one frame later.
    /// </summary>
    public static IEnumerator CallWithDelayTimes(float delay,int times ,Action<int> call,Action callback=null) {
        while (times > 0) {
            yield return new WaitForSeconds(delay);
            call(times);
            times--;
        }
        yield return null;
        callback?.Invoke();
    }

    private void OnEnable()
    {
        m_Timer = timeBeforeDisable;
        onenable.Invoke();
    }
    private void OnDisable()
    {
        ondisable.Invoke();
    }
    // Update is called once per frame
    void Update()
    {
        m_Timer -= Time.deltaTime;
        onupdate.Invoke();
        if (m_Timer < 0)
        {
            // Disabling stops Update, so ontimeout fires once per enable.
            enabled = false;
            ontimeout.Invoke();
        }
    }

    public void setText(Text text) {
        this.text = text;
        // Once the text reads "End" it is no longer overwritten. Otherwise it shows whole seconds
        // cut down, so 2.7 shows "2".
        if (this.text.text == "End") { return; }
        text.text = ((int)m_Timer).ToString();
    }
}
