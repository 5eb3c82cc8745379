// Stand-in for LeanTween, the tweening library: a small working replacement with the members that
// the game calls, written from its callers. Tweens run on scaled time, after the frame's scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public enum LeanTweenType { linear, easeInQuad, easeOutQuad }

public class LTDescr
{
    internal UnityEngine.Object ciel;
    internal Func<Vector3> zaciatok;
    internal Action<Vector3> nastav;
    internal Vector3 od, ku;
    internal float trvanie, oneskorenie, ubehlo;
    internal int vytvoreny, useky = 1;
    internal bool bezi;
    internal LeanTweenType ease = LeanTweenType.linear;
    Action<float> pri_float;
    Action<Vector3> pri_vektore;
    internal Action pri_konci;

    public LTDescr setDelay(float delay) { oneskorenie = delay; return this; }
    public LTDescr setEase(LeanTweenType easeType) { ease = easeType; return this; }
    public LTDescr setOnUpdate(Action<float> onUpdate) { pri_float = onUpdate; return this; }
    public LTDescr setOnUpdate(Action<Vector3> onUpdate) { pri_vektore = onUpdate; return this; }
    public LTDescr setOnComplete(Action onComplete) { pri_konci = onComplete; return this; }
    // There and back, the given number of times.
    public LTDescr setLoopPingPong(int loops) { useky = 2 * loops; return this; }

    internal void hodnota(Vector3 v)
    {
        if (nastav != null) nastav(v);
        if (pri_float != null) pri_float(v.x);
        if (pri_vektore != null) pri_vektore(v);
    }

    // One frame of this tween; true once it has completed.
    internal bool krok(float dt)
    {
        if (!bezi)
        {
            oneskorenie -= dt;
            if (oneskorenie > 0) return false;
            bezi = true;
            od = zaciatok();
        }
        else ubehlo += dt;
        float k = trvanie <= 0 ? 1 : Mathf.Clamp01(ubehlo / trvanie);
        float e = ease == LeanTweenType.easeInQuad ? k * k : ease == LeanTweenType.easeOutQuad ? k * (2 - k) : k;
        hodnota(od + (ku - od) * e);
        if (k < 1) return false;
        if (--useky > 0)
        {
            Vector3 v = od; od = ku; ku = v; ubehlo = 0;
            return false;
        }
        if (pri_konci != null) pri_konci();
        return true;
    }
}

public static class LeanTween
{
    static List<LTDescr> tweeny = new List<LTDescr>();

    static LTDescr pridaj(UnityEngine.Object ciel, Func<Vector3> zaciatok, Action<Vector3> nastav, Vector3 ku, float time)
    {
        LTDescr d = new LTDescr { ciel = ciel, zaciatok = zaciatok, nastav = nastav, ku = ku, trvanie = time, vytvoreny = Engine.cislo_snimku };
        tweeny.Add(d);
        return d;
    }

    public static LTDescr alpha(RectTransform rt, float to, float time)
    {
        return pridaj(rt, () => new Vector3(rt.alpha, 0, 0), v => rt.alpha = v.x, new Vector3(to, 0, 0), time);
    }

    /// <summary>
    /// Here moveX and moveY change position, whereas LeanTween's RectTransform overloads tween
    /// anchoredPosition.
    /// </summary>
    public static LTDescr moveX(RectTransform rt, float to, float time)
    {
        return pridaj(rt, () => rt.position, v => rt.position = new Vector3(v.x, rt.position.y, rt.position.z), new Vector3(to, 0, 0), time);
    }

    public static LTDescr moveY(RectTransform rt, float to, float time)
    {
        return pridaj(rt, () => new Vector3(rt.position.y, 0, 0), v => rt.position = new Vector3(rt.position.x, v.x, rt.position.z), new Vector3(to, 0, 0), time);
    }

    public static LTDescr scale(GameObject go, Vector3 to, float time)
    {
        return pridaj(go, () => go.transform.localScale, v => go.transform.localScale = v, to, time);
    }

    public static LTDescr value(GameObject go, float from, float to, float time)
    {
        return pridaj(go, () => new Vector3(from, 0, 0), null, new Vector3(to, 0, 0), time);
    }

    public static LTDescr value(GameObject go, Vector3 from, Vector3 to, float time)
    {
        return pridaj(go, () => from, null, to, time);
    }

    public static LTDescr delayedCall(float delayTime, Action callback)
    {
        return pridaj(null, () => Vector3.zero, null, Vector3.zero, 0).setDelay(delayTime).setOnComplete(callback);
    }

    public static void cancel(RectTransform rt)
    {
        tweeny.RemoveAll(d => ReferenceEquals(d.ciel, rt));
    }

    // Called by the engine stand-in once a frame; a tween made this frame starts on the next.
    internal static void update()
    {
        foreach (LTDescr d in tweeny.ToList())
        {
            if (d.vytvoreny == Engine.cislo_snimku || !tweeny.Contains(d)) continue;
            bool hotovo = true;
            try { hotovo = d.krok(Time.deltaTime); }
            catch (Exception e) { Engine.chyba(e); }
            if (hotovo) tweeny.Remove(d);
        }
    }

    internal static void zrus_vsetko() { tweeny.Clear(); }
}
