// The start (player/): a console stand-in for the phone's Unity player. It loads the game's scenes
// through Sceny's builders, plays the finger, the keys and the phone's messages typed on standard
// input, and lets the engine stand-in print what the game, the engine and the phone say.
//   dotnet run --project player -- [data-folder] [resources-folder]
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    const float PosleKomande = 0.5f;

    static int Main(string[] args)
    {
        Host.DataPath = Path.GetFullPath(args.Length > 0 ? args[0] : "podaci");
        Directory.CreateDirectory(Host.DataPath);
        Host.ResourcesPath = args.Length > 1 ? Path.GetFullPath(args[1]) : Resursi();
        Host.SceneBuilder = Sceny.Napravi;
        // A setting points the picture list and the licence elsewhere (the tests: at this machine).
        Podesavanja.linkZaJson = Environment.GetEnvironmentVariable("LINK_ZA_JSON") ?? Podesavanja.linkZaJson;
        Podesavanja.linkZaLicence = Environment.GetEnvironmentVariable("LINK_ZA_LICENCE") ?? Podesavanja.linkZaLicence;

        // The launch: the splash runs until it has opened the next scene (at most 10 s of game time),
        // then one frame more, in which that scene starts.
        SceneManager.LoadScene("splash");
        Frejm();
        for (int i = 0; i < 600 && SceneManager.GetActiveScene().name == "splash"; i++)
        {
            Frejm();
        }
        Frejm();

        string linija;
        while ((linija = Console.ReadLine()) != null)
        {
            linija = linija.Trim();
            if (linija.Length == 0 || linija.StartsWith("#"))
            {
                continue;
            }
            Host.Print("> " + linija);
            if (!Komanda(linija))
            {
                break;
            }
        }
        PlayerPrefs.Save();
        return 0;
    }

    /// <summary>One typed command; false ends the run.</summary>
    static bool Komanda(string linija)
    {
        int razmak = linija.IndexOf(' ');
        string komanda = razmak < 0 ? linija : linija.Substring(0, razmak);
        string ostatak = razmak < 0 ? "" : linija.Substring(razmak + 1).Trim();
        try
        {
            switch (komanda)
            {
                case "tap":
                    Dodir(Objekat(ostatak), null);
                    break;
                case "drag":
                    string[] d = ostatak.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (d.Length < 3)
                    {
                        throw new FormatException("drag NAME X Y");
                    }
                    string ime = string.Join(" ", d, 0, d.Length - 2);
                    Dodir(Objekat(ime), new Vector3(Broj(d[d.Length - 2]), Broj(d[d.Length - 1]), 0));
                    break;
                case "key":
                    Taster((KeyCode)Enum.Parse(typeof(KeyCode), ostatak, true));
                    break;
                case "send":
                    Poruka(ostatak);
                    break;
                case "wait":
                    Cekaj(Broj(ostatak));
                    break;
                case "show":
                    Prikazi(Objekat(ostatak));
                    break;
                case "quit":
                    return false;
                default:
                    Host.Print("player: unknown command: " + linija);
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
        {
            Host.Print("player: cannot read \"" + linija + "\": " + e.Message);
        }
        return true;
    }

    /// <summary>The finger presses on the object and lifts, where it pressed or, for a drag, at the
    /// world point cilj after moving there over 15 frames. The touch names the object throughout.</summary>
    static void Dodir(GameObject go, Vector3? cilj)
    {
        // Every tappable thing in a scene has a collider; one added here stands in for it.
        if (!go.TryGetComponent(out Collider _))
        {
            go.AddComponent<BoxCollider>();
        }
        Vector3 od = Ekran(go.transform.position);
        Vector3 ka = cilj.HasValue ? Ekran(cilj.Value) : od;
        int koraka = cilj.HasValue ? 15 : 0;
        Host.Touch = go;
        Host.MouseHeld = true;
        for (int i = 0; i <= koraka; i++)
        {
            Host.MousePosition = koraka == 0 ? od : Vector3.Lerp(od, ka, i / (float)koraka);
            Frejm();
            // A held frame also lasts 1/60 s of real time, as on the phone (ScrollAbout times the press
            // with the clock).
            Thread.Sleep(17);
        }
        Host.MouseHeld = false;
        Host.MousePosition = ka;
        Frejm();
        Host.Touch = null;
        Cekaj(PosleKomande);
    }

    static void Taster(KeyCode taster)
    {
        Host.KeysHeld.Add(taster);
        Frejm();
        Host.KeysHeld.Remove(taster);
        Frejm();
        Cekaj(PosleKomande);
    }

    /// <summary>A message from the phone: OBJECT METHOD [ARG]; OBJECT may be quoted ("Main Camera").</summary>
    static void Poruka(string ostatak)
    {
        string objekat;
        if (ostatak.StartsWith("\""))
        {
            int kraj = ostatak.IndexOf('"', 1);
            if (kraj < 0)
            {
                throw new FormatException("missing closing quote");
            }
            objekat = ostatak.Substring(1, kraj - 1);
            ostatak = ostatak.Substring(kraj + 1).Trim();
        }
        else
        {
            int r = ostatak.IndexOf(' ');
            objekat = r < 0 ? ostatak : ostatak.Substring(0, r);
            ostatak = r < 0 ? "" : ostatak.Substring(r + 1).Trim();
        }
        int razmak = ostatak.IndexOf(' ');
        string metod = razmak < 0 ? ostatak : ostatak.Substring(0, razmak);
        if (objekat.Length == 0 || metod.Length == 0)
        {
            throw new FormatException("send OBJECT METHOD [ARG]");
        }
        GameObject go = GameObject.Find(objekat);
        if (razmak < 0)
        {
            go.SendMessage(metod);
        }
        else
        {
            go.SendMessage(metod, ostatak.Substring(razmak + 1));
        }
        Frejm();
    }

    static void Cekaj(float sekundi)
    {
        int frejmova = (int)Math.Round(sekundi * 60);
        for (int i = 0; i < frejmova; i++)
        {
            Frejm();
        }
    }

    /// <summary>The screen's stand-in: one line on what the object shows.</summary>
    static void Prikazi(GameObject go)
    {
        Transform t = go.transform;
        string s = go.name + ": position " + V(t.position)  + ", scale " + V(t.localScale) + ", rotation " + V(t.eulerAngles) + ", active " + go.activeInHierarchy;
        go.TryGetComponent(out Renderer r);
        go.TryGetComponent(out TextMesh tm);
        if (r != null)
        {
            s += ", renderer " + (r.enabled ? "on" : "off");
        }
        else
        {
            s += ", no renderer";
        }
        if (go.TryGetComponent(out Collider c))
        {
            s += ", collider " + (c.enabled ? "on" : "off");
        }
        if (tm != null)
        {
            s += ", text \"" + tm.text.Replace("\n", "\\n") + "\"";
        }
        if (r is SpriteRenderer sr && sr.sprite != null)
        {
            s += ", sprite " + (sr.sprite.name.Length > 0 ? sr.sprite.name : "(unnamed) " + sr.sprite.texture.width + "x" + sr.sprite.texture.height);
        }
        if (r != null && r.material.mainTexture != null)
        {
            Texture tx = r.material.mainTexture;
            s += ", texture " + (tx.name.Length > 0 ? tx.name : "(unnamed)") + " " + tx.width + "x" + tx.height;
        }
        Host.Print(s);
    }

    /// <summary>One frame of the game; Application.Quit ends the run after it.</summary>
    static void Frejm()
    {
        Host.RunFrame();
        if (Host.QuitRequested)
        {
            Host.Print("player: Application.Quit, the run ends");
            PlayerPrefs.Save();
            Environment.Exit(0);
        }
    }

    /// <summary>The object NAME, or a path to a child, as in Unity: slika4/Kupi/katanac.</summary>
    static GameObject Objekat(string ime)
    {
        string[] put = ime.Trim('"').Split('/');
        if (put[0].Length == 0)
        {
            throw new FormatException("an object's name is missing");
        }
        Transform t = GameObject.Find(put[0]).transform;
        for (int i = 1; i < put.Length; i++)
        {
            t = t.Find(put[i]);
        }
        return t.gameObject;
    }

    static Vector3 Ekran(Vector3 svet) => Camera.main == null ? Vector3.zero : Camera.main.WorldToScreenPoint(svet);

    static float Broj(string s) => float.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);

    static string V(Vector3 v) => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);

    /// <summary>src/Resources of the repository that holds the player (searched upward).</summary>
    static string Resursi()
    {
        foreach (string pocetak in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
        {
            for (DirectoryInfo d = new DirectoryInfo(pocetak); d != null; d = d.Parent)
            {
                if (Directory.Exists(Path.Combine(d.FullName, "src", "Resources")))
                {
                    return Path.Combine(d.FullName, "src", "Resources");
                }
            }
        }
        Host.Print("player: src/Resources not found; give it as the second argument");
        return Path.GetFullPath(Path.Combine("src", "Resources"));
    }
}
