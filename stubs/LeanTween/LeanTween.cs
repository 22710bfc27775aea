// Stand-in for LeanTween (tweening asset): LeanTweenType, LTDescr (setOnUpdate) and LeanTween.value. Tweens advance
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
    public GameObject trans;
    public float from, to, time, delay, passed;
    public LeanTweenType tweenType = LeanTweenType.linear;
    public int loopCount;           // 0: play once; <0: forever; >0: that many times
    public LeanTweenType loopType = LeanTweenType.once;
    public bool useEstimatedTime, toggle = true;
    public Action<float> onUpdate;
    public Action onComplete;
    public bool isDone { get; internal set; }
    public float value { get; private set; }

    public LTDescr setOnUpdate(Action<float> onUpdate) { this.onUpdate = onUpdate; return this; }

    // Advances by dt; returns true when the tween has finished.
    internal bool Step(float dt)
    {
        if (!toggle) return false;
        if (delay > 0) { delay -= dt; if (delay > 0) return false; dt = -delay; delay = 0; }
        passed += dt;
        float ratio = time > 0 ? Mathf.Clamp01(passed / time) : 1f;
        float t = loopType == LeanTweenType.pingPong && loopDirectionBack ? 1f - ratio : ratio;
        value = from + (to - from) * LeanTween.Ease(tweenType, t);
        if (onUpdate != null) onUpdate(value);
        if (ratio < 1f) return false;
        if (loopCount != 0)
        {
            if (loopCount > 0) loopCount--;
            if (loopCount != 0) { passed = 0; if (loopType == LeanTweenType.pingPong) loopDirectionBack = !loopDirectionBack; return false; }
        }
        if (onComplete != null) onComplete();
        return true;
    }
    bool loopDirectionBack;
}

public class LeanTween : MonoBehaviour
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();
    static GameObject driver;
    static int lastFrame = -1;

    static LTDescr Add(GameObject gameObject, float from, float to, float time)
    {
        if (driver == null) { driver = new GameObject("~LeanTween"); driver.AddComponent<LeanTween>(); }
        var d = new LTDescr { trans = gameObject, from = from, to = to, time = time };
        tweens.Add(d);
        return d;
    }

    public static LTDescr value(GameObject gameObject, float from, float to, float time) { return Add(gameObject, from, to, time); }

    /// <summary>Advances every tween by Time.deltaTime (or Time.unscaledDeltaTime for useEstimatedTime tweens).</summary>
    public static void update() { update(Time.deltaTime, Time.unscaledDeltaTime); }
    public static void update(float deltaTime, float unscaledDeltaTime)
    {
        foreach (var d in tweens.ToArray())
        {
            if (!tweens.Contains(d)) continue;
            if (d.Step(d.useEstimatedTime ? unscaledDeltaTime : deltaTime)) { d.isDone = true; tweens.Remove(d); }
        }
    }

    void Update() { if (Time.frameCount != lastFrame) { lastFrame = Time.frameCount; update(); } }

    public static float Ease(LeanTweenType type, float t)
    {
        const float s = 1.70158f;
        switch (type)
        {
            case LeanTweenType.easeInQuad: return t * t;
            case LeanTweenType.easeOutQuad: return t * (2 - t);
            case LeanTweenType.easeInOutQuad: return t < 0.5f ? 2 * t * t : -1 + (4 - 2 * t) * t;
            case LeanTweenType.easeInCubic: return t * t * t;
            case LeanTweenType.easeOutCubic: t -= 1; return t * t * t + 1;
            case LeanTweenType.easeInOutCubic: return t < 0.5f ? 4 * t * t * t : (t - 1) * (2 * t - 2) * (2 * t - 2) + 1;
            case LeanTweenType.easeInQuart: return t * t * t * t;
            case LeanTweenType.easeOutQuart: t -= 1; return 1 - t * t * t * t;
            case LeanTweenType.easeInOutQuart: return t < 0.5f ? 8 * t * t * t * t : 1 - 8 * (t - 1) * (t - 1) * (t - 1) * (t - 1);
            case LeanTweenType.easeInQuint: return t * t * t * t * t;
            case LeanTweenType.easeOutQuint: t -= 1; return 1 + t * t * t * t * t;
            case LeanTweenType.easeInOutQuint: return t < 0.5f ? 16 * t * t * t * t * t : 1 + 16 * (t - 1) * (t - 1) * (t - 1) * (t - 1) * (t - 1);
            case LeanTweenType.easeInSine: return 1 - (float)Math.Cos(t * Math.PI / 2);
            case LeanTweenType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
            case LeanTweenType.easeInOutSine: return -0.5f * ((float)Math.Cos(Math.PI * t) - 1);
            case LeanTweenType.easeInExpo: return t <= 0 ? 0 : (float)Math.Pow(2, 10 * (t - 1));
            case LeanTweenType.easeOutExpo: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
            case LeanTweenType.easeInOutExpo: return t <= 0 ? 0 : t >= 1 ? 1 : t < 0.5f ? 0.5f * (float)Math.Pow(2, 20 * t - 10) : 1 - 0.5f * (float)Math.Pow(2, -20 * t + 10);
            case LeanTweenType.easeInCirc: return 1 - (float)Math.Sqrt(1 - t * t);
            case LeanTweenType.easeOutCirc: t -= 1; return (float)Math.Sqrt(1 - t * t);
            case LeanTweenType.easeInOutCirc: return t < 0.5f ? (1 - (float)Math.Sqrt(1 - 4 * t * t)) / 2 : ((float)Math.Sqrt(1 - (2 * t - 2) * (2 * t - 2)) + 1) / 2;
            case LeanTweenType.easeInBounce: return 1 - Ease(LeanTweenType.easeOutBounce, 1 - t);
            case LeanTweenType.easeOutBounce:
                if (t < 1 / 2.75f) return 7.5625f * t * t;
                if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
            case LeanTweenType.easeInOutBounce: return t < 0.5f ? Ease(LeanTweenType.easeInBounce, t * 2) / 2 : Ease(LeanTweenType.easeOutBounce, t * 2 - 1) / 2 + 0.5f;
            case LeanTweenType.easeInBack: return t * t * ((s + 1) * t - s);
            case LeanTweenType.easeOutBack: t -= 1; return t * t * ((s + 1) * t + s) + 1;
            case LeanTweenType.easeInOutBack: { float s2 = s * 1.525f; return t < 0.5f ? (2 * t) * (2 * t) * ((s2 + 1) * 2 * t - s2) / 2 : ((2 * t - 2) * (2 * t - 2) * ((s2 + 1) * (2 * t - 2) + s2) + 2) / 2; }
            case LeanTweenType.easeInElastic: return t <= 0 || t >= 1 ? t : -(float)(Math.Pow(2, 10 * t - 10) * Math.Sin((t * 10 - 10.75) * 2 * Math.PI / 3));
            case LeanTweenType.easeOutElastic: return t <= 0 || t >= 1 ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3)) + 1;
            case LeanTweenType.easeInOutElastic: return t < 0.5f ? Ease(LeanTweenType.easeInElastic, t * 2) / 2 : Ease(LeanTweenType.easeOutElastic, t * 2 - 1) / 2 + 0.5f;
            case LeanTweenType.easeSpring: return Ease(LeanTweenType.easeOutElastic, t);
            case LeanTweenType.easeShake:
            case LeanTweenType.punch: return (float)Math.Sin(t * Math.PI * 4) * (1 - t);
            default: return t;
        }
    }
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
