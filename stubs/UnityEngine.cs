// Stand-in for the Unity engine (UnityEngine): a plain object model with only the members that the
// game's scripts and the host call. Unity itself is not rebuilt; nothing is drawn, simulated or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string meno;
        internal bool zniceny;
        public virtual string name { get { return meno; } set { meno = value; } }
        internal virtual bool je_zniceny { get { return zniceny; } }

        // Like Unity, an object of a scene that was unloaded compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool a_nic = (object)a == null || a.je_zniceny;
            bool b_nic = (object)b == null || b.je_zniceny;
            if (a_nic || b_nic) return a_nic && b_nic;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return this == o as Object; }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        internal List<Component> komponenty = new List<Component>();
        bool aktivny = true;

        /// <summary>
        /// Every object gets a RectTransform here. Unity gives a plain Transform unless a UI
        /// component needs a RectTransform.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<RectTransform>();
            Engine.objekty.Add(this);
        }

        public Transform transform { get { return (Transform)komponenty[0]; } }
        public bool activeSelf { get { return aktivny; } }
        public bool activeInHierarchy { get { return aktivny && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public void SetActive(bool value) { aktivny = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            komponenty.Add(c);
            return c;
        }

        public T GetComponent<T>() { return komponenty.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return komponenty.OfType<T>().ToArray(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> vysledok = new List<T>();
            if (includeInactive || activeInHierarchy) zbieraj(this, includeInactive, vysledok);
            return vysledok.ToArray();
        }

        static void zbieraj<T>(GameObject go, bool includeInactive, List<T> vysledok)
        {
            if (!includeInactive && !go.activeSelf) return;
            vysledok.AddRange(go.komponenty.OfType<T>());
            foreach (Transform dieta in go.transform.deti) zbieraj(dieta.gameObject, includeInactive, vysledok);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>()) Engine.posli(mb, methodName, value);
        }

        // A name or an "a/b" path, matched from its end; active objects only.
        public static GameObject Find(string name)
        {
            string[] casti = name.Split('/');
            foreach (GameObject go in Engine.objekty)
            {
                if (!go.activeInHierarchy) continue;
                Transform t = go.transform;
                int i = casti.Length - 1;
                while (i >= 0 && t != null && t.name == casti[i]) { t = t.parent; i--; }
                if (i < 0) return go;
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        internal override bool je_zniceny { get { return gameObject.zniceny; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        internal bool prebudeny, spusteny;

        public void StartCoroutine(IEnumerator routine) { Engine.spusti_korutinu(routine); }
        public static void print(object message) { Console.WriteLine(message); }
    }

    public class Transform : Component
    {
        Transform rodic;
        internal List<Transform> deti = new List<Transform>();
        /// <summary>
        /// This is a plain field, so moving a parent leaves its children where they are. In Unity,
        /// position is in world space and follows the parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return rodic; }
            set { if (rodic != null) rodic.deti.Remove(this); rodic = value; if (value != null) value.deti.Add(this); }
        }
        public int childCount { get { return deti.Count; } }
        public Transform GetChild(int index) { return deti[index]; }

        // A child's name or a path of names under this object, inactive ones included.
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string cast in n.Split('/'))
            {
                t = t.deti.FirstOrDefault(d => d.name == cast);
                if (t == null) return null;
            }
            return t;
        }
    }

    public class RectTransform : Transform
    {
        // What LeanTween.alpha fades: the alpha of the object's graphic.
        public float alpha = 1;
    }

    public class HideInInspector : Attribute { }

    public enum KeyCode { Space, Escape, P, F1, R }

    public static class Input
    {
        internal static HashSet<KeyCode> stlacene = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) { return stlacene.Contains(key); }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
        public static float timeSinceLevelLoad;
    }

    public static class Application
    {
        public static void Quit() { Engine.koniec = true; }
    }

    // Saved values: Save writes them to a plain file, which the next start reads.
    public static class PlayerPrefs
    {
        public static string file = "playerprefs.txt";
        static Dictionary<string, string> hodnoty;

        static Dictionary<string, string> data
        {
            get
            {
                if (hodnoty == null)
                {
                    hodnoty = new Dictionary<string, string>();
                    if (System.IO.File.Exists(file))
                        foreach (string riadok in System.IO.File.ReadAllLines(file))
                        {
                            int tab = riadok.IndexOf('\t');
                            if (tab > 0) hodnoty[riadok.Substring(0, tab)] = riadok.Substring(tab + 1);
                        }
                }
                return hodnoty;
            }
        }

        public static void SetInt(string key, int value) { data[key] = value.ToString(); }
        public static int GetInt(string key) { int i; return data.ContainsKey(key) && int.TryParse(data[key], out i) ? i : 0; }
        public static void SetString(string key, string value) { data[key] = value; }
        public static string GetString(string key) { return data.ContainsKey(key) ? data[key] : ""; }
        public static bool HasKey(string key) { return data.ContainsKey(key); }
        public static void DeleteAll() { data.Clear(); }
        public static void Save() { System.IO.File.WriteAllLines(file, data.Select(p => p.Key + "\t" + p.Value)); }
        // Forgets what is in memory, so the next read comes from the file as at a new start.
        public static void Reload() { hodnoty = null; }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) { return generator.Next(minInclusive, maxExclusive); }
        /// <summary>
        /// max is never returned here, while Unity's float Range includes it.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
        public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
        public static float Abs(float f) { return Math.Abs(f); }
        public static float Sign(float f) { return f >= 0 ? 1 : -1; }
        public static float Clamp01(float f) { return Math.Clamp(f, 0, 1); }
        public static int Max(int a, int b) { return Math.Max(a, b); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            double pol = angle * Math.PI / 360;
            float dlzka = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            float s = (float)Math.Sin(pol) / dlzka;
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(pol));
        }

        // Unity's order: z first, then x, then y.
        public static Quaternion Euler(float x, float y, float z)
        {
            return AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
        }

        // In degrees, each in 0..360.
        public Vector3 eulerAngles
        {
            get
            {
                double sx = Math.Clamp(-2 * (y * z - w * x), -1, 1);
                double ex = Math.Asin(sx);
                double ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                double ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                return new Vector3(stupne(ex), stupne(ey), stupne(ez));
            }
        }

        static float stupne(double rad)
        {
            double d = Math.Round(rad * 180 / Math.PI, 4) % 360 + 0.0;
            return (float)(d < 0 ? d + 360 : d);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(r.x, r.y, r.z);
        }
    }

    public class Camera : Component
    {
        /// <summary>
        /// These are fixed values. Unity's default orthographic size is 5, and its aspect follows
        /// the screen.
        /// </summary>
        public float orthographicSize = 4;
        public float aspect = 16f / 9f;
        public static Camera main
        {
            // The first active object with a Camera qualifies here. Unity takes the camera tagged
            // MainCamera.
            get { return Engine.objekty.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public bool isKinematic;
        public Quaternion inertiaTensorRotation = Quaternion.identity;
        // Mass 1: a force changes the velocity by force times the step; a kinematic body takes none.
        public void AddForce(Vector3 force) { if (!isKinematic) velocity = velocity + force * Time.deltaTime; }
        /// <summary>
        /// AddForce and AddTorque change velocity at once with the frame's deltaTime, not at
        /// Unity's next physics step.
        /// </summary>
        public void AddTorque(Vector3 torque) { if (!isKinematic) angularVelocity = angularVelocity + torque * Time.deltaTime; }
    }

    public class Collider : Component { public bool isTrigger; }
    public class MeshCollider : Collider { public bool convex; }
    public class Renderer : Component { public string sortingLayerName = "Default"; }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        float hlasitost = 1;
        // The sounds playing on this source: Play starts one, each PlayOneShot layers one more.
        public int voices;
        public AudioClip clip;
        public float volume { get { return hlasitost; } set { hlasitost = Math.Clamp(value, 0, 1); } }
        public bool isPlaying { get { return voices > 0; } }
        public void Play() { voices = Math.Max(voices, 1); }
        public void Stop() { voices = 0; }
        public void PlayOneShot(AudioClip clip, float volumeScale) { voices++; }
    }

    public static class AudioListener { public static float volume = 1; }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
    }

    public class Sprite : Object { }

    public class AsyncOperation
    {
        internal string scena;
        public float progress;
        public bool isDone;
        public bool allowSceneActivation = true;
    }
}
