// Stand-in for LeanTween (tweening asset): LeanTweenType, LTDescr (setOnUpdate) and LeanTween.value (linear). Tweens advance
// in LeanTween.update(): a hidden "~LeanTween" GameObject's Update calls it once per frame of the engine's loop;
// hosts without a frame loop call LeanTween.update() themselves.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
    notUsed, linear, easeOutQuad, easeInQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic, easeInQuart, easeOutQuart, easeInOutQuart,
    easeInQuint, easeOutQuint, easeInOutQuint, easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo, easeInCirc, easeOutCirc, easeInOutCirc,
    easeInBounce, easeOutBounce, easeInOutBounce, easeInBack, easeOutBack, easeInOutBack, easeInElastic, easeOutElastic, easeInOutElastic, easeSpring, easeShake,
    punch, once, clamp, pingPong, animationCurve
}

public class LTDescr
{
    public float from, to, time, passed;
    public Action<float> onUpdate;
    public bool isDone { get; internal set; }
    public float value { get; private set; }

    public LTDescr setOnUpdate(Action<float> onUpdate) { this.onUpdate = onUpdate; return this; }

    // Advances by dt (linear); returns true when the tween has finished.
    internal bool Step(float dt)
    {
        passed += dt;
        float ratio = time > 0 ? Mathf.Clamp01(passed / time) : 1f;
        value = from + (to - from) * ratio;
        if (onUpdate != null) onUpdate(value);
        return ratio >= 1f;
    }
}

public class LeanTween : MonoBehaviour
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();
    static GameObject driver;
    static int lastFrame = -1;

    public static LTDescr value(GameObject gameObject, float from, float to, float time)
    {
        if (driver == null) { driver = new GameObject("~LeanTween"); driver.AddComponent<LeanTween>(); }
        // The gameObject argument is ignored here. LeanTween ties the tween to that object, so
        // LeanTween.cancel(gameObject) can stop it.
        var d = new LTDescr { from = from, to = to, time = time };
        tweens.Add(d);
        return d;
    }

    /// <summary>Advances every tween by Time.deltaTime.</summary>
    public static void update()
    {
        foreach (var d in tweens.ToArray())
        {
            if (!tweens.Contains(d)) continue;
            if (d.Step(Time.deltaTime)) { d.isDone = true; tweens.Remove(d); }
        }
    }

    void Update() { if (Time.frameCount != lastFrame) { lastFrame = Time.frameCount; update(); } }
}

/// <summary>Stand-in for LeanTween's path editor component: its control points as transforms.</summary>
public class LeanTweenPath : MonoBehaviour
{
    public Transform[] pts = new Transform[0];

    /// <summary>The control point positions for a spline (LTSpline form): the first and last points are repeated as the end handles.</summary>
    public Vector3[] splineVector()
    {
        var list = new List<Vector3>();
        foreach (var t in pts) if (t != null) list.Add(t.position);
        if (list.Count == 0) return new Vector3[0];
        list.Insert(0, list[0]); list.Add(list[list.Count - 1]);
        return list.ToArray();
    }
}
