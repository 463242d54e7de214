// The tests' helper: runs the player as a person would — a new launch of the game, a process of its
// own on the test's data folder, commands typed on standard input — and reads what it printed.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

public sealed class Igra : IDisposable
{
    public readonly string Podaci = Path.Combine(Path.GetTempPath(), "slagalica-test-" + Guid.NewGuid().ToString("N"));
    public readonly Dictionary<string, string> Okruzenje = new Dictionary<string, string>();

    /// <summary>One launch: the commands, then the end of input; what the player printed.</summary>
    public string Pokreni(params string[] komande)
    {
        var psi = new ProcessStartInfo("dotnet")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        psi.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Player.dll"));
        psi.ArgumentList.Add(Podaci);
        foreach (var p in Okruzenje)
        {
            psi.Environment[p.Key] = p.Value;
        }
        using Process proces = Process.Start(psi);
        Task<string> izlaz = proces.StandardOutput.ReadToEndAsync();
        Task<string> greske = proces.StandardError.ReadToEndAsync();
        foreach (string k in komande)
        {
            proces.StandardInput.WriteLine(k);
        }
        proces.StandardInput.Close();
        if (!proces.WaitForExit(120000))
        {
            proces.Kill(true);
            throw new TimeoutException("the player did not end");
        }
        return izlaz.Result + greske.Result;
    }

    /// <summary>A stored PlayerPrefs value ("s" strings, "i" ints, "f" floats), or null.</summary>
    public string Pref(string kljuc, string vrsta = "s")
    {
        using JsonDocument d = JsonDocument.Parse(File.ReadAllText(Path.Combine(Podaci, "PlayerPrefs.json")));
        return d.RootElement.TryGetProperty(vrsta, out JsonElement deo) && deo.TryGetProperty(kljuc, out JsonElement v)
            ? v.ToString() : null;
    }

    /// <summary>Every `show NAME` line (or line starting "NAME: ") of a run, in order.</summary>
    public static string[] Sve(string izlaz, string ime) => izlaz.Split('\n').Where(l => l.StartsWith(ime + ": ")).ToArray();

    /// <summary>The last `show NAME` line of a run.</summary>
    public static string Prikaz(string izlaz, string ime) =>
        izlaz.Split('\n').Last(l => l.StartsWith(ime + ": "));

    /// <summary>The position in the last `show NAME` line.</summary>
    public static (float x, float y, float z) Pozicija(string izlaz, string ime)
    {
        string l = Prikaz(izlaz, ime);
        int od = l.IndexOf("position (") + 10;
        float[] v = l.Substring(od, l.IndexOf(')', od) - od).Split(", ").Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        return (v[0], v[1], v[2]);
    }

    public void Dispose()
    {
        if (Directory.Exists(Podaci))
        {
            Directory.Delete(Podaci, true);
        }
    }
}
