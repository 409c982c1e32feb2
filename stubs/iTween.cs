// Replacement for the iTween tween library: a small working version written from the game's
// calls, not the library itself. Keys are case-insensitive. MoveTo takes "position" or "x"/"y"/"z",
// RotateTo and ScaleTo "x"/"y"/"z", FadeTo "alpha" (the SpriteRenderer's material colour); each
// takes "time" or "speed" (units or degrees a second), "delay", "easetype", "looptype" (none, loop,
// pingPong), "islocal", "oncomplete", "oncompletetarget", "oncompleteparams". A tween that ends
// sends oncomplete by SendMessage; a looping one never ends. A new tween of the same kind on the
// same object replaces the running one. Stop, Pause and Resume act on all tweens of an object.
using System;
using System.Collections;
using System.Linq;

namespace UnityEngine
{
    public class iTween : MonoBehaviour
    {
        public enum EaseType { linear, easeOutExpo, easeOutSine, easeInBounce, easeOutBounce, easeInElastic, easeOutElastic }
        public enum LoopType { none, loop, pingPong }

        string kind;
        Hashtable args;
        float duration, delay, clock;
        EaseType ease;
        LoopType loop;
        bool isLocal, paused, begun, stopped, forward = true;
        Vector3 from, to;

        public static Hashtable Hash(params object[] args)
        {
            Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
            // iTween.Hash logs an error and returns null for an odd number of arguments; this stub
            // drops the unpaired last item and carries on.
            for (int i = 0; i + 1 < args.Length; i += 2) h[(string)args[i]] = args[i + 1];
            return h;
        }

        public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
        public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
        public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
        public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }

        public static void Stop(GameObject target) { foreach (iTween t in Tweens(target)) t.End(); }
        public static void Pause(GameObject target) { foreach (iTween t in Tweens(target)) t.paused = true; }
        public static void Resume(GameObject target) { foreach (iTween t in Tweens(target)) t.paused = false; }

        static iTween[] Tweens(GameObject target) { return target ? target.GetComponents<iTween>().Where(t => !t.stopped).ToArray() : new iTween[0]; }

        void End() { stopped = true; Destroy(this); }

        static void Launch(GameObject target, string kind, Hashtable args)
        {
            if (!target) return;
            foreach (iTween old in Tweens(target)) if (old.kind == kind) old.End();
            iTween t = target.AddComponent<iTween>();
            t.kind = kind;
            t.args = new Hashtable(args, StringComparer.OrdinalIgnoreCase);
            t.delay = Number(t.args["delay"], 0);
            // iTween also accepts easetype and looptype as names in strings; here only enum values
            // count, and a string falls back to easeOutExpo or none.
            t.ease = t.args["easetype"] is EaseType e ? e : EaseType.easeOutExpo;
            t.loop = t.args["looptype"] is LoopType l ? l : LoopType.none;
            t.isLocal = t.args["islocal"] is bool b && b;
            if (t.delay <= 0) t.Begin();
        }

        static float Number(object o, float fallback) { return o == null ? fallback : Convert.ToSingle(o); }

        /// <summary>Reads the start value and works out the end value and duration.</summary>
        void Begin()
        {
            Transform tr = transform;
            switch (kind)
            {
                case "move": from = isLocal ? tr.localPosition : tr.position; break;
                case "rotate":
                    from = isLocal ? tr.localEulerAngles : tr.eulerAngles;
                    from = new Vector3(Signed(from.x), Signed(from.y), Signed(from.z));
                    break;
                case "scale": from = tr.localScale; break;
                default: from = new Vector3(Alpha, 0, 0); break;
            }
            to = from;
            if (args["position"] is Vector3 p) to = p;
            if (kind == "fade") to.x = Number(args["alpha"], 0);
            else
            {
                to.x = Number(args["x"], to.x);
                to.y = Number(args["y"], to.y);
                to.z = Number(args["z"], to.z);
            }
            duration = args["time"] == null && args["speed"] != null ? (to - from).magnitude / Number(args["speed"], 1) : Number(args["time"], 1);
            clock = 0;
            begun = true;
            Apply(0);
        }

        static float Signed(float a) { return a > 180 ? a - 360 : a; }

        /// <summary>
        /// iTween's FadeTo also fades the object's children unless includechildren is false; this
        /// stub reads and sets only this object's own SpriteRenderer material.
        /// </summary>
        float Alpha
        {
            get { return GetComponent<SpriteRenderer>().material.color.a; }
            set { Material m = GetComponent<SpriteRenderer>().material; Color c = m.color; c.a = value; m.color = c; }
        }

        void Update()
        {
            if (paused || stopped) return;
            if (!begun)
            {
                delay -= Time.deltaTime;
                if (delay > 1e-4f) return;
                Begin();
                return;
            }
            clock += Time.deltaTime;
            if (duration <= 0 || clock + 1e-4f >= duration)
            {
                Apply(forward ? 1 : 0);
                if (loop == LoopType.none) { End(); Complete(); return; }
                clock = 0;
                if (loop == LoopType.pingPong) forward = !forward;
                return;
            }
            float f = clock / duration;
            Apply(forward ? f : 1 - f);
        }

        void Apply(float t)
        {
            Vector3 v = from + (to - from) * Eased(ease, t);
            Transform tr = transform;
            switch (kind)
            {
                case "move": if (isLocal) tr.localPosition = v; else tr.position = v; break;
                case "rotate": if (isLocal) tr.localRotation = Quaternion.Euler(v); else tr.rotation = Quaternion.Euler(v); break;
                case "scale": tr.localScale = v; break;
                default: Alpha = v.x; break;
            }
        }

        void Complete()
        {
            string method = args["oncomplete"] as string;
            if (string.IsNullOrEmpty(method)) return;
            GameObject target = args["oncompletetarget"] as GameObject ?? gameObject;
            if (args.ContainsKey("oncompleteparams")) target.SendMessage(method, args["oncompleteparams"]);
            else target.SendMessage(method);
        }

        /// <summary>The share of the way covered at time share t, for each ease the game names.</summary>
        static float Eased(EaseType e, float t)
        {
            const float pi = (float)Math.PI;
            switch (e)
            {
                case EaseType.linear: return t;
                case EaseType.easeOutSine: return (float)Math.Sin(t * pi / 2);
                case EaseType.easeOutExpo: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
                case EaseType.easeOutBounce: return Bounce(t);
                case EaseType.easeInBounce: return 1 - Bounce(1 - t);
                case EaseType.easeOutElastic:
                    if (t <= 0 || t >= 1) return t <= 0 ? 0 : 1;
                    return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
                default: // easeInElastic
                    if (t <= 0 || t >= 1) return t <= 0 ? 0 : 1;
                    return (float)(-Math.Pow(2, 10 * (t - 1)) * Math.Sin((t - 1.075) * 2 * Math.PI / 0.3));
            }
        }

        static float Bounce(float t)
        {
            const float n = 7.5625f, d = 2.75f;
            if (t < 1 / d) return n * t * t;
            if (t < 2 / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
            if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
            t -= 2.625f / d;
            return n * t * t + 0.984375f;
        }
    }
}
