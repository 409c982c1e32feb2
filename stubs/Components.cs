// Stand-in for Unity's built-in components (renderers, audio, particles, animator, colliders,
// physics bodies and joints, camera): plain state that the scripts set and the host prints. Not
// Unity: physics moves nothing by itself and finds no contacts; an Animator plays only the clip the
// host gives it; sounds and particles keep a playing flag and make no sound or pixels.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }
    public class PhysicsMaterial2D : Object { }

    public class Material
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public Color color = Color.white;
        public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out Vector2 v) ? v : new Vector2(0, 0); }
        public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
    }

    public class Renderer : Component
    {
        Material shared;
        public int sortingOrder;
        public Material sharedMaterial { get { return shared ?? (shared = new Material()); } set { shared = value; } }
        public Material material { get { return sharedMaterial; } set { shared = value; } }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class LineRenderer : Renderer { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    /// <summary>Plays one looping clip: a length in seconds and the methods sent at given times.</summary>
    public class Animator : Behaviour
    {
        public float speed = 1;
        float length;
        float clock;
        readonly List<KeyValuePair<float, string>> events = new List<KeyValuePair<float, string>>();

        /// <summary>The host's clip for this animator: its length and (time, method) events.</summary>
        public void SetClip(float clipLength, params KeyValuePair<float, string>[] clipEvents)
        {
            length = clipLength;
            clock = 0;
            events.Clear();
            events.AddRange(clipEvents);
        }

        internal void Advance(float dt)
        {
            if (!enabled || length <= 0 || speed <= 0) return;
            float from = clock;
            clock += dt * speed;
            foreach (KeyValuePair<float, string> e in events)
                if (Crossed(from, clock, e.Key)) { gameObject.SendMessage(e.Value); if (speed <= 0) break; }
            if (clock >= length) clock -= length;
        }

        bool Crossed(float from, float to, float at)
        {
            return (from < at && at <= to) || (to > length && at <= to - length);
        }
    }

    public class Collider : Behaviour { }
    public class BoxCollider : Collider { }

    public class Collider2D : Behaviour
    {
        public PhysicsMaterial2D sharedMaterial;
    }
    public class BoxCollider2D : Collider2D { }
    public class CircleCollider2D : Collider2D { }
    public class EdgeCollider2D : Collider2D { }
    public class PolygonCollider2D : Collider2D { }

    public class Collision2D
    {
        public Collision2D(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 centerOfMass;
        public float torque;
        public void AddTorque(float value) { torque += value; }
    }

    public struct JointMotor2D
    {
        public float motorSpeed;
    }

    public class WheelJoint2D : Behaviour
    {
        public JointMotor2D motor;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect = 16f / 9f;

        /// <summary>The camera of the active object tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                    foreach (Component c in go.components)
                        if (c is Camera cam && !cam.destroyed) return cam;
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p) { return p; }
        public Vector3 WorldToScreenPoint(Vector3 p) { return p; }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 c = transform.position;
            float h = 2 * orthographicSize;
            return new Vector3(c.x + (v.x - 0.5f) * h * aspect, c.y + (v.y - 0.5f) * h, c.z + v.z);
        }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            float h = 2 * orthographicSize;
            return new Vector3((p.x - c.x) / (h * aspect) + 0.5f, (p.y - c.y) / h + 0.5f, p.z - c.z);
        }
    }
}
