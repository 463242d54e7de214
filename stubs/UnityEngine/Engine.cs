// Stand-in for the Unity engine (not Unity's code): the player loop. Each frame: Start for new
// scripts, FixedUpdate and triggers, Update, coroutines, then the end of the frame (Destroy, saving
// PlayerPrefs, a scene load). An exception thrown by a script is printed and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> Objekti = new List<GameObject>();
        internal static readonly List<MonoBehaviour> Skripte = new List<MonoBehaviour>();
        internal static readonly List<Object> ZaBrisanje = new List<Object>();
        internal static readonly List<Coroutine> Korutine = new List<Coroutine>();
        internal static string SledecaScena;
        internal static string AktivnaScena = "";

        static bool gradi;
        static readonly List<MonoBehaviour> odlozeni = new List<MonoBehaviour>();
        static readonly HashSet<(Collider, Collider)> unutra = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> metode = new Dictionary<(Type, string), MethodInfo>();

        internal static void RunFrame()
        {
            Host.FrameCount++;
            Input.NoviFrejm();
            foreach (MonoBehaviour mb in Skripte.ToList())
                if (!mb.startovan && mb.probudjen && Radi(mb))
                {
                    mb.startovan = true;
                    if (Pozovi(mb, "Start") is IEnumerator e) Pokreni(mb, e, null);
                }
            foreach (MonoBehaviour mb in Skripte.ToList())
                if (mb.startovan && Radi(mb)) Pozovi(mb, "FixedUpdate");
            Okidaci();
            foreach (MonoBehaviour mb in Skripte.ToList())
                if (mb.startovan && Radi(mb)) Pozovi(mb, "Update");
            foreach (Coroutine k in Korutine.ToList())
                if (!k.gotova && Spremna(k)) Korak(k);
            Korutine.RemoveAll(k => k.gotova);
            Unisti();
            PlayerPrefs.Save();
            if (SledecaScena != null) UcitajScenu();
        }

        static bool Radi(MonoBehaviour mb) => !mb.unisten && mb.enabled && mb.gameObject.activeInHierarchy;

        static void UcitajScenu()
        {
            string ime = SledecaScena;
            SledecaScena = null;
            ZaBrisanje.AddRange(Objekti.Where(go => go.transform.parent == null && !go.trajan));
            Unisti();
            AktivnaScena = ime;
            Host.Print("Scene: " + ime);
            gradi = true;
            try
            {
                Host.SceneBuilder?.Invoke(ime);
            }
            finally
            {
                gradi = false;
            }
            List<MonoBehaviour> zaBudjenje = odlozeni.ToList();
            odlozeni.Clear();
            foreach (MonoBehaviour mb in zaBudjenje)
                if (!mb.unisten && mb.gameObject.activeInHierarchy) ProbudiSkriptu(mb);
        }

        /// <summary>Awake once, then OnEnable when enabled; a scene's scripts wait until its builder has set their fields.</summary>
        internal static void ProbudiSkriptu(MonoBehaviour mb)
        {
            if (gradi)
            {
                if (!odlozeni.Contains(mb)) odlozeni.Add(mb);
                return;
            }
            if (!mb.probudjen)
            {
                mb.probudjen = true;
                Pozovi(mb, "Awake");
            }
            if (mb.enabled && !mb.unisten) Pozovi(mb, "OnEnable");
        }

        internal static void Probudi(GameObject go)
        {
            foreach (MonoBehaviour mb in Skripte.ToList())
                if (!mb.unisten && mb.gameObject.activeInHierarchy && JePotomak(mb.transform, go.transform)) ProbudiSkriptu(mb);
        }

        static bool JePotomak(Transform t, Transform predak)
        {
            for (; t != null; t = t.parent)
                if (ReferenceEquals(t, predak)) return true;
            return false;
        }

        /// <summary>Unity's serializer leaves no public array, List or string field null.</summary>
        internal static void PopuniPolja(MonoBehaviour mb)
        {
            foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.GetValue(mb) != null) continue;
                if (f.FieldType == typeof(string)) f.SetValue(mb, "");
                else if (f.FieldType.IsArray) f.SetValue(mb, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(mb, Activator.CreateInstance(f.FieldType));
            }
        }

        static MethodInfo Metoda(Type tip, string ime)
        {
            if (metode.TryGetValue((tip, ime), out MethodInfo m)) return m;
            for (Type t = tip; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == ime && x.GetParameters().Length <= 1);
            return metode[(tip, ime)] = m;
        }

        /// <summary>Calls a script's method by name, private ones too; null when it has none.</summary>
        internal static object Pozovi(MonoBehaviour mb, string ime, object arg = null)
        {
            MethodInfo m = Metoda(mb.GetType(), ime);
            if (m == null) return null;
            try
            {
                ParameterInfo[] p = m.GetParameters();
                object[] argumenti = p.Length == 0 ? null : new[] { Pretvori(arg, p[0].ParameterType) };
                return m.Invoke(mb, argumenti);
            }
            catch (Exception e)
            {
                Prijavi(e, mb.GetType().Name + "." + ime);
                return null;
            }
        }

        static object Pretvori(object arg, Type tip)
        {
            if (arg == null) return tip.IsValueType ? Activator.CreateInstance(tip) : null;
            if (tip.IsInstanceOfType(arg)) return arg;
            return Convert.ChangeType(arg, tip, System.Globalization.CultureInfo.InvariantCulture);
        }

        internal static void Prijavi(Exception e, string gde)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            Host.Print("Exception in " + gde + ": " + e.GetType().Name + ": " + e.Message);
            foreach (string red in (e.StackTrace ?? "").Split('\n').Take(4))
                Host.Print("  " + red.Trim());
        }

        /// <summary>SendMessage: every script on the object with that method; an IEnumerator one runs as a coroutine.</summary>
        internal static void Posalji(GameObject go, string ime, object arg)
        {
            bool primljeno = false;
            foreach (MonoBehaviour mb in go.komponente.OfType<MonoBehaviour>().ToList())
            {
                if (Metoda(mb.GetType(), ime) == null) continue;
                primljeno = true;
                if (Pozovi(mb, ime, arg) is IEnumerator e) Pokreni(mb, e, ime);
            }
            if (!primljeno) Host.Print("SendMessage " + ime + " has no receiver!");
        }

        internal static Coroutine Pokreni(MonoBehaviour mb, IEnumerator telo, string ime)
        {
            var k = new Coroutine { vlasnik = mb, telo = telo, ime = ime };
            Korutine.Add(k);
            Korak(k);
            return k;
        }

        static bool Spremna(Coroutine k)
        {
            if (k.vlasnik.unisten || !k.vlasnik.gameObject.activeInHierarchy) return true;
            if (k.ceka != null) return k.ceka.isDone;
            if (k.doVremena > 0) return Time.time >= k.doVremena - 1e-4f;
            return Host.FrameCount > k.frejm;
        }

        static void Korak(Coroutine k)
        {
            if (k.vlasnik.unisten || !k.vlasnik.gameObject.activeInHierarchy)
            {
                k.gotova = true;
                return;
            }
            k.ceka = null;
            k.doVremena = 0;
            k.frejm = Host.FrameCount;
            try
            {
                if (!k.telo.MoveNext())
                {
                    k.gotova = true;
                    return;
                }
            }
            catch (Exception e)
            {
                Prijavi(e, k.vlasnik.GetType().Name + " coroutine");
                k.gotova = true;
                return;
            }
            if (k.telo.Current is WaitForSeconds w) k.doVremena = Time.time + w.sekunde;
            else if (k.telo.Current is WWW www) k.ceka = www;
        }

        /// <summary>A collider on an object with a Rigidbody entering or leaving a trigger BoxCollider's box
        /// (seen from the camera: x and y) calls OnTriggerEnter / OnTriggerExit on the trigger's scripts.</summary>
        static void Okidaci()
        {
            List<GameObject> zivi = Objekti.Where(go => !go.unisten && go.activeInHierarchy).ToList();
            var tela = zivi.Where(go => go.NadjiKomponentu(typeof(Rigidbody)) != null)
                .Select(go => go.NadjiKomponentu(typeof(Collider)) as Collider).Where(c => c != null && c.enabled).ToList();
            unutra.RemoveWhere(p => p.Item1.unisten || p.Item2.unisten || !tela.Contains(p.Item2));
            foreach (GameObject go in zivi)
            {
                if (!(go.NadjiKomponentu(typeof(BoxCollider)) is BoxCollider okidac) || !okidac.isTrigger || !okidac.enabled) continue;
                Vector3 s = go.transform.lossyScale;
                Vector3 centar = go.transform.position + Vector3.Scale(s, okidac.center);
                Vector3 pola = Vector3.Scale(s, okidac.size) * 0.5f;
                foreach (Collider telo in tela)
                {
                    if (ReferenceEquals(telo.gameObject, go)) continue;
                    Vector3 p = telo.transform.position;
                    bool jeste = Mathf.Abs(p.x - centar.x) <= Mathf.Abs(pola.x) && Mathf.Abs(p.y - centar.y) <= Mathf.Abs(pola.y);
                    bool bio = unutra.Contains((okidac, telo));
                    if (jeste == bio) continue;
                    if (jeste) unutra.Add((okidac, telo));
                    else unutra.Remove((okidac, telo));
                    foreach (MonoBehaviour mb in go.komponente.OfType<MonoBehaviour>().ToList())
                        if (Radi(mb)) Pozovi(mb, jeste ? "OnTriggerEnter" : "OnTriggerExit", telo);
                }
            }
        }

        static void Unisti()
        {
            while (ZaBrisanje.Count > 0)
            {
                List<Object> lista = ZaBrisanje.ToList();
                ZaBrisanje.Clear();
                foreach (Object o in lista)
                {
                    if (o is GameObject go) UnistiObjekat(go);
                    else if (o is Component k && !k.unisten) UnistiKomponentu(k);
                }
                Objekti.RemoveAll(go => go.unisten);
                Skripte.RemoveAll(mb => mb.unisten);
            }
        }

        static void UnistiObjekat(GameObject go)
        {
            if (go.unisten) return;
            foreach (Transform dete in go.transform.deca.ToList()) UnistiObjekat(dete.gameObject);
            foreach (Component k in go.komponente.ToList()) UnistiKomponentu(k);
            go.transform.parent?.deca.Remove(go.transform);
            go.unisten = true;
        }

        static void UnistiKomponentu(Component k)
        {
            if (k is MonoBehaviour mb && mb.probudjen) Pozovi(mb, "OnDestroy");
            k.unisten = true;
            if (!(k is Transform)) k.gameObject.komponente.Remove(k);
        }
    }
}
