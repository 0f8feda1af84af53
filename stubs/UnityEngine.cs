// Stand-in for the Unity engine: only the members that src/ and example/Host.cs call; no physics,
// no drawing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
        public static Vector2 zero => new();
        public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
        /// <summary>
        /// A zero vector comes back unchanged; Unity also returns zero for a very short nonzero
        /// vector, which this divides instead.
        /// </summary>
        public Vector3 normalized => MathF.Sqrt(x * x + y * y + z * z) is float m && m > 0 ? new(x / m, y / m, z / m) : this;
    }

    public class Font { }
    public class Collider2D : Component { }
    public class MonoBehaviour : Component { }
    public class Transform : Component { public Vector3 position; }
    public class Rigidbody2D : Component { public Vector2 velocity; }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class GameObject
    {
        public static List<GameObject> all = new();
        public string tag;
        public Transform transform;
        List<Component> components = new();

        /// <summary>
        /// Every GameObject joins the static all list, which Unity does not have; the host sends
        /// messages and moves bodies through it and clears it in Build.
        /// </summary>
        public GameObject()
        {
            all.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new() { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => (T)(object)components.Find(c => c is T);
        public bool CompareTag(string t) => tag == t;
        /// <summary>
        /// Any tag with no match gives null here; Unity throws when the tag is not defined in the
        /// project.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string t) => all.Find(o => o.tag == t);
    }

    public static class Random
    {
        static System.Random rng = new();
        public static int Range(int min, int max) => rng.Next(min, max);
    }

    public static class Input
    {
        public static float vertical;
        /// <summary>
        /// The axis name is ignored, so every axis reads the one static value, reduced to -1, 0 or
        /// 1; Unity reads the named axis and throws for one that is not set up.
        /// </summary>
        public static float GetAxisRaw(string axis) => vertical > 0 ? 1 : vertical < 0 ? -1 : 0;
    }
}

namespace UnityEngine.UI
{
    public class Text { public string text; }
}
