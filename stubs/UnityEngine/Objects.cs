// Stand-in for the Unity engine (not Unity's code): objects, components and scripts, with Unity's
// rules that the game relies on — a destroyed object equals null, Destroy happens at the end of the
// frame, Awake/OnEnable when a component is added to an active object, SendMessage reaches private
// methods. Since no scene files exist, an object looked up by name, child index or child name is made
// empty on its first lookup, and a missing engine component is added when asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string ime = "";
        internal bool unisten;

        public virtual string name { get => ime; set => ime = value; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNema = ReferenceEquals(a, null) || a.unisten, bNema = ReferenceEquals(b, null) || b.unisten;
            if (aNema || bNema) return aNema && bNema;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => o is Object u && u == this;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static void Destroy(Object o)
        {
            if (o != null) Engine.ZaBrisanje.Add(o);
        }

        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o as GameObject ?? (o as Component)?.gameObject;
            if (go == null) return;
            if (go.transform.parent != null)
            {
                Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
                return;
            }
            go.trajan = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> komponente = new List<Component>();
        internal bool trajan;
        bool aktivan = true;

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { vlasnik = this };
            komponente.Add(transform);
            Engine.Objekti.Add(this);
        }

        public bool activeSelf => aktivan;
        public bool activeInHierarchy => aktivan && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (aktivan == value) return;
            bool bio = activeInHierarchy;
            aktivan = value;
            if (!bio && activeInHierarchy) Engine.Probudi(this);
        }

        /// <summary>Any object with that name, active or not; made empty when there is none.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.Objekti)
                if (go.name == name && !go.unisten) return go;
            // Unity's GameObject.Find looks only at active objects and returns null when none
            // matches; here a new empty object of that name is made and registered, so a later
            // lookup finds that same object.
            return new GameObject(name);
        }

        /// <summary>
        /// A tag that no object carries gives an empty array here, whereas Unity throws when the
        /// tag is not defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.Objekti.Where(go => !go.unisten && go.tag == tag && go.activeInHierarchy).ToArray();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type tip)
        {
            foreach (RequireComponent rc in tip.GetCustomAttributes(typeof(RequireComponent), true))
                if (NadjiKomponentu(rc.m_Type0) == null) AddComponent(rc.m_Type0);
            var k = (Component)Activator.CreateInstance(tip, true);
            k.vlasnik = this;
            komponente.Add(k);
            if (k is MonoBehaviour mb)
            {
                Engine.PopuniPolja(mb);
                Engine.Skripte.Add(mb);
                if (activeInHierarchy) Engine.ProbudiSkriptu(mb);
            }
            return k;
        }

        internal Component NadjiKomponentu(Type tip) => komponente.FirstOrDefault(k => !k.unisten && tip.IsInstanceOfType(k));

        /// <summary>A missing engine component (renderer, collider, audio …) is added, as the scene would have it.</summary>
        public Component GetComponent(Type tip)
        {
            Component k = NadjiKomponentu(tip);
            // Unity returns null for any missing component. Here only scripts and types outside
            // this engine's assembly give null. A missing engine component is added instead: a
            // bare Renderer becomes a MeshRenderer when a TextMesh is present and a SpriteRenderer
            // otherwise, and a bare Collider becomes a BoxCollider.
            if (k != null || tip.Assembly != typeof(GameObject).Assembly || typeof(MonoBehaviour).IsAssignableFrom(tip)) return k;
            if (tip == typeof(Renderer)) tip = NadjiKomponentu(typeof(TextMesh)) != null ? typeof(MeshRenderer) : typeof(SpriteRenderer);
            if (tip == typeof(Collider)) tip = typeof(BoxCollider);
            return AddComponent(tip);
        }
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        /// <summary>Finds the component without adding one.</summary>
        public bool TryGetComponent<T>(out T component) where T : Component
        {
            component = NadjiKomponentu(typeof(T)) as T;
            return component != null;
        }

        public T GetComponentInParent<T>() where T : Component
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (t.gameObject.NadjiKomponentu(typeof(T)) is T k) return k;
            return null;
        }

        public void SendMessage(string methodName) => Engine.Posalji(this, methodName, null);
        public void SendMessage(string methodName, object value) => Engine.Posalji(this, methodName, value);
    }

    public class Component : Object
    {
        internal GameObject vlasnik;
        public GameObject gameObject => vlasnik;
        public Transform transform => vlasnik.transform;
        public override string name { get => vlasnik.name; set => vlasnik.name = value; }
        public string tag { get => vlasnik.tag; set => vlasnik.tag = value; }
        public T GetComponent<T>() where T : Component => vlasnik.GetComponent<T>();
        public Component GetComponent(Type tip) => vlasnik.GetComponent(tip);
        public T GetComponentInParent<T>() where T : Component => vlasnik.GetComponentInParent<T>();
        public void SendMessage(string methodName) => vlasnik.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => vlasnik.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        bool ukljucen = true;
        public bool enabled
        {
            get => ukljucen;
            set
            {
                if (ukljucen == value) return;
                ukljucen = value;
                if (this is MonoBehaviour mb && vlasnik.activeInHierarchy)
                {
                    if (value) Engine.ProbudiSkriptu(mb);
                    else Engine.Pozovi(mb, "OnDisable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool probudjen, startovan;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.Pokreni(this, routine, null);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            object rezultat = Engine.Pozovi(this, methodName, value);
            return rezultat is IEnumerator e ? Engine.Pokreni(this, e, methodName) : null;
        }
        public void StopCoroutine(string methodName) =>
            Engine.Korutine.RemoveAll(k => k.vlasnik == this && k.ime == methodName);
        public void StopAllCoroutines() => Engine.Korutine.RemoveAll(k => k.vlasnik == this);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// Unity's attribute also has constructors for two and three types; this one carries a
        /// single type.
        /// </summary>
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    /// <summary>Position and scale are composed through the parents; rotation is kept as angles only
    /// (nothing is drawn, so it turns no position).</summary>
    public class Transform : Component, IEnumerable
    {
        Transform roditelj;
        internal readonly List<Transform> deca = new List<Transform>();
        Vector3 lokalnaPozicija, lokalniUglovi;
        Vector3 lokalnaSkala = Vector3.one;

        public Vector3 localPosition { get => lokalnaPozicija; set => lokalnaPozicija = value; }
        public Vector3 localScale { get => lokalnaSkala; set => lokalnaSkala = value; }
        public Vector3 lossyScale => roditelj == null ? lokalnaSkala : Vector3.Scale(roditelj.lossyScale, lokalnaSkala);

        public Vector3 position
        {
            get => roditelj == null ? lokalnaPozicija : roditelj.position + Vector3.Scale(roditelj.lossyScale, lokalnaPozicija);
            set => lokalnaPozicija = roditelj == null ? value : Podeli(value - roditelj.position, roditelj.lossyScale);
        }

        public Vector3 localEulerAngles { get => lokalniUglovi; set => lokalniUglovi = Normalizuj(value); }
        public Vector3 eulerAngles
        {
            get => roditelj == null ? lokalniUglovi : Normalizuj(roditelj.eulerAngles + lokalniUglovi);
            set => lokalniUglovi = Normalizuj(roditelj == null ? value : value - roditelj.eulerAngles);
        }

        public void Translate(Vector3 translation) => position = position + translation;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
        public void Rotate(float xAngle, float yAngle, float zAngle) => localEulerAngles = lokalniUglovi + new Vector3(xAngle, yAngle, zAngle);

        public Transform parent { get => roditelj; set => SetParent(value, true); }
        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 poz = position, skala = lossyScale;
            roditelj?.deca.Remove(this);
            roditelj = p;
            p?.deca.Add(this);
            if (p != null) vlasnik.trajan = false;
            if (worldPositionStays)
            {
                position = poz;
                lokalnaSkala = p == null ? skala : Podeli(skala, p.lossyScale);
            }
        }

        public Transform root => roditelj == null ? this : roditelj.root;
        public int childCount => deca.Count;

        /// <summary>A child index past the end makes the missing children empty.</summary>
        public Transform GetChild(int index)
        {
            // Unity throws for an index past the last child; here empty children named after the
            // parent plus their index fill the gap.
            while (deca.Count <= index)
                new GameObject(name + "_" + deca.Count).transform.SetParent(this, false);
            return deca[index];
        }

        /// <summary>Unity's old name for Find: a direct child by name, made empty when missing.</summary>
        public Transform FindChild(string n)
        {
            // Unity's Transform.Find returns null when nothing matches and reads a slash-separated
            // path; here the whole name is matched only against direct children, and a missing
            // child is made.
            Transform t = deca.FirstOrDefault(d => d.name == n);
            if (t != null) return t;
            t = new GameObject(n).transform;
            t.SetParent(this, false);
            return t;
        }
        public Transform Find(string n) => FindChild(n);

        public IEnumerator GetEnumerator() => deca.ToList().GetEnumerator();

        static Vector3 Podeli(Vector3 a, Vector3 b) =>
            new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
        static float Ugao(float u) { u %= 360f; return u < 0 ? u + 360f : u; }
        static Vector3 Normalizuj(Vector3 v) => new Vector3(Ugao(v.x), Ugao(v.y), Ugao(v.z));
    }
}
