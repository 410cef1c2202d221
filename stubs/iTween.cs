// Stand-in for iTween, the Unity tweening add-on, which no registry serves here: a small working
// replacement written from the scripts' calls, not from iTween's own code. Each tween is a
// component on the object that it moves, run over game time, so it ends with its object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, spring, easeInOutBounce, easeInElastic, easeInExpo, easeInBack }
    public enum LoopType { none, loop, pingPong }

    string kind;
    Hashtable args;
    float time, delay, elapsed;
    EaseType ease;
    LoopType loopType;
    bool isLocal, begun;
    Vector3 from, to;

    /// <summary>Name/value pairs; names are read in any case.</summary>
    public static Hashtable Hash(params object[] pairs)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "MoveTo", args);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "RotateTo", args);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "ScaleTo", args);
    public static void ShakeRotation(GameObject target, Hashtable args) => Launch(target, "ShakeRotation", args);
    public static void ShakeScale(GameObject target, Hashtable args) => Launch(target, "ShakeScale", args);

    /// <summary>Stops the tweens on target whose kind begins with type, in any case.</summary>
    public static void Stop(GameObject target, string type)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            if (!tween.kind.StartsWith(type, StringComparison.OrdinalIgnoreCase)) continue;
            tween.enabled = false;
            Destroy(tween);
        }
    }

    /// <summary>A tween replaces the one of the same kind running on its object, and takes its
    /// first step at once, so one started again every frame still moves.</summary>
    static void Launch(GameObject target, string kind, Hashtable args)
    {
        Stop(target, kind);
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
        tween.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0;
        // With no easetype, or with one given as a string, this stub eases linearly; iTween's own
        // default ease is easeOutExpo, and it also reads the ease type from a string.
        tween.ease = args["easetype"] is EaseType ease ? ease : EaseType.linear;
        object loop = args["looptype"];
        tween.loopType = loop == null ? LoopType.none : loop as LoopType? ?? (LoopType)Enum.Parse(typeof(LoopType), (string)loop, true);
        tween.isLocal = args["islocal"] is bool local && local;
        tween.Update();
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        if (!begun)
        {
            begun = true;
            from = Value;
            to = from;
            if (args["scale"] is Vector3 scale) to = scale;
            if (args.ContainsKey("x")) to.x = Convert.ToSingle(args["x"]);
            if (args.ContainsKey("y")) to.y = Convert.ToSingle(args["y"]);
            if (args.ContainsKey("z")) to.z = Convert.ToSingle(args["z"]);
        }
        float part = time <= 0 ? 1 : Math.Min((elapsed - delay) / time, 1);
        if (kind.StartsWith("Shake", StringComparison.Ordinal))
        {
            Vector3 amount = (Vector3)args["amount"] * (1 - part);
            Value = part < 1 ? from + new Vector3(Jitter(amount.x), Jitter(amount.y), Jitter(amount.z)) : from;
        }
        else
        {
            Value = part < 1 ? from + (to - from) * Ease(part) : to;
        }
        if (part < 1) return;
        if (loopType == LoopType.none)
        {
            enabled = false;
            Destroy(this);
            return;
        }
        elapsed = delay;
        if (loopType == LoopType.pingPong && !kind.StartsWith("Shake", StringComparison.Ordinal))
        {
            (from, to) = (to, from);
        }
    }

    Vector3 Value
    {
        get
        {
            switch (kind)
            {
                case "MoveTo": return isLocal ? transform.localPosition : transform.position;
                case "ScaleTo":
                case "ShakeScale": return transform.localScale;
                default: return transform.rotation.eulerAngles;
            }
        }
        set
        {
            switch (kind)
            {
                case "MoveTo":
                    if (isLocal) transform.localPosition = value;
                    else transform.position = value;
                    break;
                case "ScaleTo":
                case "ShakeScale":
                    transform.localScale = value;
                    break;
                default:
                    transform.rotation = Quaternion.Euler(value.x, value.y, value.z);
                    break;
            }
        }
    }

    static float Jitter(float amount) => UnityEngine.Random.Range(-amount, amount);

    float Ease(float t)
    {
        switch (ease)
        {
            // This spring is a damped cosine that settles on 1, not iTween's own spring curve, so
            // the path it takes differs.
            case EaseType.spring: return 1 - (float)(Math.Cos(t * 4.5 * Math.PI) * Math.Exp(-6 * t));
            case EaseType.easeInOutBounce: return t < 0.5f ? (1 - Bounce(1 - 2 * t)) / 2 : (1 + Bounce(2 * t - 1)) / 2;
            case EaseType.easeInElastic:
                return t <= 0 || t >= 1 ? t : (float)(-Math.Pow(2, 10 * (t - 1)) * Math.Sin((t - 1.075) * 2 * Math.PI / 0.3));
            case EaseType.easeInExpo: return t <= 0 ? 0 : (float)Math.Pow(2, 10 * (t - 1));
            case EaseType.easeInBack: return t * t * (2.70158f * t - 1.70158f);
            default: return t;
        }
    }

    /// <summary>Falls to 1 and bounces three times, each bounce lower.</summary>
    static float Bounce(float t)
    {
        const float n = 7.5625f, d = 2.75f;
        if (t < 1 / d) return n * t * t;
        if (t < 2 / d) return n * (t -= 1.5f / d) * t + 0.75f;
        if (t < 2.5 / d) return n * (t -= 2.25f / d) * t + 0.9375f;
        return n * (t -= 2.625f / d) * t + 0.984375f;
    }
}
