// Jobs 6–10 of PLAN.md through the player: play, join, finish, the in-game helpers, save and resume.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// Each game uses picture 1 at a chosen level. The tests read piece positions from the show lines,
/// and Pre and Posle limit those reads to the output before or after a command's echo.
/// </summary>
public class IgraTest
{
    // Knob positions of the levels (PomeranjeStranice.SetDifficulty): 1 → 2×2, 2 → 4×4, 3 → 6×6.
    static readonly Dictionary<int, string> Knob = new Dictionary<int, string> { [1] = "-1.8", [2] = "-1.2", [3] = "-0.7" };

    /// <summary>Picture 1 at the level, then the commands.</summary>
    static string[] Partija(int nivo, params string[] komande) =>
        new[] { "tap slika1", "drag Knob " + Knob[nivo] + " -1", "tap FirstPlayButton" }.Concat(komande).ToArray();

    /// <summary>
    /// Pads to three digits, so K(5) is "pp_r005" and K(16) is "pp_r016".
    /// </summary>
    static string K(int i) => "pp_r" + i.ToString("000");

    /// <summary>
    /// Shows pieces 0 to n - 1. Asking for one more than the piece count shows a name with no piece
    /// behind it, which prints "no renderer".
    /// </summary>
    static string[] Pokazi(int n) => Enumerable.Range(0, n).Select(i => "show " + K(i)).ToArray();

    /// <summary>Where piece i of an n×n picture belongs on the board.</summary>
    static (float x, float y) Mesto(int i, int n) => ((i % n - (n - 1) / 2f) * 5f / n, 0.5f + ((n - 1) / 2f - i / n) * 5f / n);

    /// <summary>What was printed before (after) the echo of a command.</summary>
    static string Pre(string izlaz, string komanda) => izlaz.Substring(0, izlaz.IndexOf("> " + komanda));
    /// <summary>
    /// The text kept includes the echo itself. If the command was never echoed, IndexOf gives -1
    /// and Substring throws, which fails the test.
    /// </summary>
    static string Posle(string izlaz, string komanda) => izlaz.Substring(izlaz.IndexOf("> " + komanda));

    /// <summary>
    /// Both x and y must be within 0.02 and z is ignored. Pozicija reads the last show line in the
    /// text given, so passing a Pre slice checks a position from before that command.
    /// </summary>
    static void Na(string izlaz, string ime, float x, float y)
    {
        var p = Igra.Pozicija(izlaz, ime);
        Assert.True(Math.Abs(p.x - x) < 0.02 && Math.Abs(p.y - y) < 0.02, $"{ime} at ({p.x}, {p.y}), expected ({x}, {y})");
    }

    // ---- 6 Play

    [Fact]
    public void IgraDeliSlikuUTracuIzvuceniKomadOstajeNaTabliKadSeTrakaPomeri()
    {
        using var igra = new Igra();
        // At level 2 there are 16 pieces. Showing 17 names also checks that no piece 16 exists.
        // Piece 5 is dropped on its board place, Mesto(5, 4) = ((1 - 1.5) × 1.25, 0.5 + (1.5 - 1)
        // × 1.25) = (-0.625, 1.125). The tray is then dragged to -3.
        string izlaz = igra.Pokreni(Partija(2, Pokazi(17).Concat(new[] {
            "drag pp_r005 -0.625 1.125", "show pp_r005", "show pp_r000",
            "drag Kontejner -3 -4", "show pp_r005", "show pp_r000", "show Kontejner" }).ToArray()));

        string pocetak = Pre(izlaz, "drag pp_r005");
        for (int i = 0; i < 16; i++)
        {
            Assert.Contains("scale (1, 1, 1)", Igra.Prikaz(pocetak, K(i)));
            Assert.Contains("renderer on, collider on, texture 1 ", Igra.Prikaz(pocetak, K(i)));
            // Every piece starts in the tray at exactly y -4, at scale 1.
            Assert.Equal(-4, Igra.Pozicija(pocetak, K(i)).y);
        }
        Assert.Contains("no renderer", Igra.Prikaz(pocetak, "pp_r016"));

        string izvucen = Pre(izlaz, "drag Kontejner");
        Na(izvucen, "pp_r005", -0.625f, 1.125f);
        // On the board a piece is scaled by 5 / n, which is 1.25 for a 4 × 4 picture.
        Assert.Contains("scale (1.25, 1.25, 1)", Igra.Prikaz(izvucen, "pp_r005"));
        Na(izlaz, "Kontejner", -3, -4);
        // The tray moved from 0 to -3, so piece 0, which is still in it, moves 3 to the left.
        // Piece 5, already on the board, does not move.
        Na(izlaz, "pp_r000", Igra.Pozicija(izvucen, "pp_r000").x - 3, -4);
        Na(izlaz, "pp_r005", -0.625f, 1.125f);
    }

    [Theory]
    [InlineData(1, 2)]
    [InlineData(3, 6)]
    public void NivoOdredjujeBrojKomada(int nivo, int n)
    {
        using var igra = new Igra();
        // One extra show checks that the piece count is exactly n × n.
        string izlaz = igra.Pokreni(Partija(nivo, Pokazi(n * n + 1)));
        var mesta = new HashSet<float>();
        for (int i = 0; i < n * n; i++)
        {
            Assert.Contains("renderer on", Igra.Prikaz(izlaz, K(i)));
            Assert.Equal(-4, Igra.Pozicija(izlaz, K(i)).y);
            mesta.Add(Igra.Pozicija(izlaz, K(i)).x);
        }
        // The set of x values has n × n members only if no two tray slots share an x.
        Assert.Equal(n * n, mesta.Count);
        Assert.Contains("no renderer", Igra.Prikaz(izlaz, K(n * n)));
    }

    [Fact]
    public void KomadPustenUTraciSeVracaNaSvojeMesto()
    {
        using var igra = new Igra();
        // A drop at y -4.5 lands in the tray. The show line afterwards must match the one before
        // it, position and scale alike.
        string izlaz = igra.Pokreni(Partija(2, "show pp_r007", "drag pp_r007 0.3 -4.5", "show pp_r007"));
        string pre = Igra.Prikaz(Pre(izlaz, "drag pp_r007"), "pp_r007");
        Assert.Equal(pre, Igra.Prikaz(izlaz, "pp_r007"));
        Assert.Contains("scale (1, 1, 1)", pre);
    }

    [Fact]
    public void TrakaStajeNaKrajevimaASlajderSaNjom()
    {
        using var igra = new Igra();
        // The drags of -30 and 30 push the tray past both of its ends, and each end must clamp.
        string izlaz = igra.Pokreni(Partija(2, "drag Kontejner -30 -4", "show Kontejner", "show ImgSlider",
            "drag Kontejner 30 -4", "show Kontejner", "show ImgSlider"));
        // 16 slots of 1.2 from the left edge: the last one ends at the right edge at x = 5.625 - 19.2.
        string levo = Pre(izlaz, "drag Kontejner 30");
        // With 16 slots of 1.2, the tray spans 19.2. The left clamp is 5.625 - 19.2 = -13.575.
        Na(levo, "Kontejner", -13.575f, -4);
        // The slider moves opposite to the tray, from -2.5 at the start to 2.5 at the far end.
        Na(levo, "ImgSlider", 2.5f, -5);
        Na(izlaz, "Kontejner", 0, -4);
        Na(izlaz, "ImgSlider", -2.5f, -5);
    }

    // ---- 7 Join

    [Fact]
    public void KomadPustenKodPravogSusedaUklizavaIPomeraSeSaGrupom()
    {
        using var igra = new Igra();
        // For a 4 × 4 picture, piece 0 belongs at ((0 - 1.5) × 1.25, 0.5 + 1.5 × 1.25) = (-1.875,
        // 2.375).
        var (x0, y0) = Mesto(0, 4);
        // Pieces 1 and 4 are dropped within about 0.1 of their places, (-0.625, 2.375) and
        // (-1.875, 1.125), next to piece 0. Dragging piece 0 afterwards shows whether they move
        // with it.
        string izlaz = igra.Pokreni(Partija(2, "drag pp_r000 -1.875 2.375",
            "drag pp_r001 -0.7 2.45", "drag pp_r004 -1.795 1.225", "show pp_r001", "show pp_r004",
            "drag pp_r000 -1 3", "show pp_r000", "show pp_r001", "show pp_r004"));

        string spojeno = Pre(izlaz, "drag pp_r000 -1 3");
        // Joined neighbours sit exactly one piece side, 1.25, away from piece 0.
        Na(spojeno, "pp_r001", x0 + 1.25f, y0);
        Na(spojeno, "pp_r004", x0, y0 - 1.25f);
        // Dragging piece 0 to (-1, 3) shifts the whole group by the same amount. Piece 1 ends at
        // (0.25, 3) and piece 4 at (-1, 1.75).
        Na(izlaz, "pp_r000", -1, 3);
        Na(izlaz, "pp_r001", 0.25f, 3);
        Na(izlaz, "pp_r004", -1, 1.75f);
    }

    [Fact]
    public void PogresanKomadSeNeSpaja()
    {
        using var igra = new Igra();
        // 5 diagonal to 0 (within the snap radius); 4, the first of row 1, right of 3, the last of row 0.
        string izlaz = igra.Pokreni(Partija(2, "drag pp_r000 -1.875 2.375", "drag pp_r005 -0.925 1.525",
            "drag pp_r003 1 -1", "drag pp_r004 2.25 -1", "show pp_r005", "show pp_r003", "show pp_r004"));
        Na(izlaz, "pp_r005", -0.925f, 1.525f);
        Na(izlaz, "pp_r003", 1, -1);
        Na(izlaz, "pp_r004", 2.25f, -1);
    }

    [Fact]
    public void PogresnoPostavljenClanSeOdvajaKadSeGrupaPovuce()
    {
        using var igra = new Igra();
        // A saved 2×2 game whose group par_000 holds pp_r001 1.75 right of pp_r000 instead of 2.5;
        // pp_r002 and pp_r003 lie apart at the top.
        Directory.CreateDirectory(igra.Podaci);
        File.WriteAllText(Path.Combine(igra.Podaci, "PlayerPrefs.json"),
            "{\"i\":{\"PuzzleLEvel\":1},\"f\":{\"par_000X\":-1.25,\"par_000Y\":1.75,\"par_000Z\":-0.01," +
            "\"pp_r000X\":-1.25,\"pp_r000Y\":1.75,\"pp_r000Z\":-0.01,\"pp_r001X\":0.5,\"pp_r001Y\":1.75,\"pp_r001Z\":-0.01," +
            "\"par_002X\":2,\"par_002Y\":4,\"par_002Z\":0,\"pp_r002X\":2,\"pp_r002Y\":4,\"pp_r002Z\":0," +
            "\"par_003X\":-2,\"par_003Y\":4,\"par_003Z\":0,\"pp_r003X\":-2,\"pp_r003Y\":4,\"pp_r003Z\":0}," +
            "\"s\":{\"Staza\":\"slika1\",\"NazivSlike\":\"1\",\"par_000pp_r000\":\"pp_r000\",\"par_000pp_r001\":\"pp_r001\",\"par_002pp_r002\":\"pp_r002\",\"par_003pp_r003\":\"pp_r003\"}}");
        // Tapping the stored picture resumes this game. Dragging piece 0 tests whether its
        // misplaced group member follows.
        string izlaz = igra.Pokreni("tap slika1", "drag pp_r000 -1.25 -1.5", "show pp_r000", "show pp_r001",
            "drag pp_r001 1.1 -1.4", "show pp_r001");

        string odvojeno = Pre(izlaz, "drag pp_r001");
        Na(odvojeno, "pp_r000", -1.25f, -1.5f);
        // Piece 1 stays where it was stored, so it has left the group.
        Na(odvojeno, "pp_r001", 0.5f, 1.75f);
        // On its own again, it joins as a true neighbour.
        Na(izlaz, "pp_r001", 1.25f, -1.5f);
    }

    // ---- 8 Finish

    [Fact]
    public void PoslednjeSpajanjeZavrsavaIgruANextGameVodiNaSledecuSliku()
    {
        using var igra = new Igra();
        // The left column goes through (1.8, 0): a piece leaving the tray at the left edge is moved
        // aside (PovecajKomponentu).
        string izlaz = igra.Pokreni(Partija(1, "drag pp_r001 1.25 1.75", "drag pp_r003 1.25 -0.75",
            "drag pp_r000 1.8 0", "drag pp_r000 -1.25 1.75", "drag pp_r002 1.8 0", "wait 0.5", "show NextGame",
            "drag pp_r002 -1.25 -0.75", "wait 0.5", "show NextGame", "show HomeOptionEndGame", "show pp_r002",
            "tap NextGame", "show slika1/reseno/reseno1"));

        // With one piece still off its place, NextGame stays inactive after the same 0.5 wait that
        // later finds it active.
        Assert.Contains("active False", Igra.Prikaz(Pre(izlaz, "drag pp_r002 -1.25"), "NextGame"));
        string kraj = Pre(izlaz, "tap NextGame");
        Na(kraj, "pp_r002", -1.25f, -0.75f);
        Assert.Contains("active True", Igra.Prikaz(kraj, "NextGame"));
        Assert.Contains("active True", Igra.Prikaz(kraj, "HomeOptionEndGame"));
        Assert.Contains("Scene: GalleryPage", Posle(izlaz, "tap NextGame"));
        Assert.Contains("renderer on", Igra.Prikaz(izlaz, "reseno1"));
        Assert.Equal("1;", igra.Pref("RESENE"));
        // NextGame moves on to picture 2, and its number is stored in NazivSlike.
        Assert.Equal("2", igra.Pref("NazivSlike"));
    }

    [Fact]
    public void HomeOptionEndGameOznacavaSlikuIVodiKuci()
    {
        using var igra = new Igra();
        // In the hint test, the first hint places two pieces and each later hint places one more.
        // Three hints therefore finish the 2 × 2 picture.
        string izlaz = igra.Pokreni(Partija(1, "tap btnHelp", "tap btnHelp", "tap btnHelp",
            "tap HomeOptionEndGame", "show slika1/reseno/reseno1"));
        Assert.Contains("Scene: GalleryPage", Posle(izlaz, "tap HomeOptionEndGame"));
        Assert.Contains("renderer on", Igra.Prikaz(izlaz, "reseno1"));
        Assert.Equal("1;", igra.Pref("RESENE"));
        // Unlike NextGame, this route marks picture 1 as solved but keeps its number in
        // NazivSlike.
        Assert.Equal("1", igra.Pref("NazivSlike"));
    }

    [Fact]
    public void PosleSlike102NextGameIdeNaPrvu()
    {
        using var igra = new Igra();
        // Picture 102 comes from the cache: its thumb (and those before it) and the full picture.
        byte[] png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC");
        string mini = Path.Combine(igra.Podaci, "Puzzles", "Thumbs"), slike = Path.Combine(igra.Podaci, "Puzzles", "Pictures");
        Directory.CreateDirectory(mini);
        Directory.CreateDirectory(slike);
        // Thumbs 0 to 53, 54 files in all, are written along with the full picture.
        for (int i = 0; i <= 53; i++)
        {
            File.WriteAllBytes(Path.Combine(mini, $"thumb_{i}.jpg"), png);
        }
        File.WriteAllBytes(Path.Combine(slike, "pic_102.jpg"), png);

        // The knob at -1.8 gives level 1, so three hints finish picture 102.
        string izlaz = igra.Pokreni("tap slika102", "drag Knob -1.8 -1", "tap FirstPlayButton",
            "tap btnHelp", "tap btnHelp", "tap btnHelp", "tap NextGame");
        Assert.Contains("Scene: GalleryPage", Posle(izlaz, "tap NextGame"));
        Assert.Equal("102;", igra.Pref("RESENE"));
        // After picture 102, NextGame goes to picture 1.
        Assert.Equal("1", igra.Pref("NazivSlike"));
    }

    [Fact]
    public void GalerijaUIgriPokreceIzabranuSliku()
    {
        using var igra = new Igra();
        // From inside a game, the gallery picks picture 5 and PlayAgain starts it.
        string izlaz = igra.Pokreni(Partija(2, "tap Gallery", "tap level5", "tap PlayAgain", "show pp_r000", "show pozadina"));
        string nova = Posle(izlaz, "tap PlayAgain");
        Assert.Contains("Scene: GamePage", nova);
        Assert.Contains("texture 5 ", Igra.Prikaz(nova, "pp_r000"));
        // Both the pieces and the picture behind the board show picture 5.
        Assert.Contains("texture 5 ", Igra.Prikaz(nova, "pozadina"));
    }

    // ---- 9 In-game helpers

    [Fact]
    public void PomocSpajaPoJosJedanKomadNaNjegovoMesto()
    {
        using var igra = new Igra();
        // The first hint is followed by four shows, then a second hint, then four more shows and
        // NextGame.
        string izlaz = igra.Pokreni(Partija(1, new[] { "tap btnHelp" }.Concat(Pokazi(4)).Append("tap btnHelp")
            .Concat(Pokazi(4)).Append("show NextGame").ToArray()));
        // Cutting at the last hint's echo keeps only the output that follows the first hint.
        string prva = izlaz.Substring(0, izlaz.LastIndexOf("> tap btnHelp"));
        foreach (var (deo, broj) in new[] { (prva, 2), (izlaz, 3) })
        {
            // A piece counts as out of the tray when its y is above -3, since the tray is at -4.
            // There are two after the first hint and three after the second.
            var izvuceni = Enumerable.Range(0, 4).Where(i => Igra.Pozicija(deo, K(i)).y > -3).ToList();
            Assert.Equal(broj, izvuceni.Count);
            foreach (int i in izvuceni)
            {
                Na(deo, K(i), Mesto(i, 2).x, Mesto(i, 2).y);
                // A 2 × 2 piece on the board has scale 5 / 2 = 2.5.
                Assert.Contains("scale (2.5, 2.5, 1)", Igra.Prikaz(deo, K(i)));
            }
        }
        // With three of four pieces placed, the game is not finished.
        Assert.Contains("active False", Igra.Prikaz(izlaz, "NextGame"));
    }

    [Fact]
    public void IviceIUgloviSkrivajuOstaleKomade()
    {
        using var igra = new Igra();
        var komande = new List<string>();
        // Each option is tapped twice in a row. The second tap of each is expected to show every
        // piece again.
        foreach (string opcija in new[] { "EdgeOption", "EdgeOption", "CornerOption", "CornerOption" })
        {
            komande.Add("tap " + opcija);
            komande.AddRange(Pokazi(16));
        }
        // Splitting on "> tap " and keeping the last four parts gives the output after each of the
        // four option taps. The taps from Partija fall into the earlier parts.
        string[] delovi = igra.Pokreni(Partija(2, komande.ToArray())).Split("> tap ").TakeLast(4).ToArray();
        // In a 4 × 4 picture, an edge piece is in column 0 or 3 or in row 0 or 3, which is 12
        // pieces. A corner piece is in both, which is pieces 0, 3, 12 and 15.
        Func<int, bool>[] vidljivi = {
            i => i % 4 == 0 || i % 4 == 3 || i / 4 == 0 || i / 4 == 3,
            i => true,
            i => (i % 4 == 0 || i % 4 == 3) && (i / 4 == 0 || i / 4 == 3),
            i => true };
        for (int d = 0; d < 4; d++)
        {
            for (int i = 0; i < 16; i++)
            {
                Assert.Contains(vidljivi[d](i) ? "renderer on, collider on" : "renderer off, collider off", Igra.Prikaz(delovi[d], K(i)));
            }
        }
    }

    [Fact]
    public void SlikaIzaTableIPozadineIgre()
    {
        using var igra = new Igra();
        string izlaz = igra.Pokreni(Partija(1, "tap HintOption", "show pozadina", "tap HintOption", "show pozadina",
            "tap BackgroundOption", "show pozadina1", "tap BackgroundBlock3", "show pozadina1", "show checkBackNum3",
            "show checkBackNum1", "tap BackgroundBlock7", "show StartMenuChoose"));

        // Cutting at the last HintOption echo leaves the show after the first tap, where the
        // picture behind the board is inactive.
        Assert.Contains("active False", Igra.Prikaz(izlaz.Substring(0, izlaz.LastIndexOf("> tap HintOption")), "pozadina"));
        Assert.Contains("active True, renderer on, texture 1 ", Igra.Prikaz(Pre(izlaz, "tap BackgroundOption"), "pozadina"));
        // Before a block is picked the background has texture 2. Block 3 changes it to texture 3
        // and moves the check from 1 to 3.
        Assert.Contains("texture 2 ", Igra.Prikaz(Pre(izlaz, "tap BackgroundBlock3"), "pozadina1"));
        Assert.Contains("texture 3 ", Igra.Prikaz(izlaz, "pozadina1"));
        Assert.Contains("renderer on", Igra.Prikaz(izlaz, "checkBackNum3"));
        Assert.Contains("renderer off", Igra.Prikaz(izlaz, "checkBackNum1"));
        // A locked background: the gallery's unlock flow, here the picture's options (no offer came).
        string zakljucana = Posle(izlaz, "tap BackgroundBlock7");
        // Block 7 sends the player to the gallery, where the video check runs with no network
        // reply, so the options open.
        Assert.Contains("Scene: GalleryPage", zakljucana);
        Assert.Contains("CheckVideoAds", zakljucana);
        Assert.Contains("active True", Igra.Prikaz(zakljucana, "StartMenuChoose"));
    }

    [Fact]
    public void PaneliPodesavanjaSeOtvarajuINazadIhZatvara()
    {
        using var igra = new Igra();
        var paneli = new[] { ("CutOption", "CutContainer"), ("ModeOption", "ModeContainer"), ("JukeBoxOption", "JukeBoxGamesContainer"),
            ("AboutOption", "AboutContainer"), ("HelpOption", "HelpGamesContainer") };
        // For each panel the commands are: tap its option, show it, Escape, show it again.
        string izlaz = igra.Pokreni(Partija(1, paneli.SelectMany(p => new[] { "tap " + p.Item1, "show " + p.Item2, "key Escape", "show " + p.Item2 }).ToArray()));
        foreach (var (opcija, panel) in paneli)
        {
            // Between the tap and the Escape after it, the panel is below y -50, so it is up. Na
            // then checks the panel's last show, the one after Escape, at 0.
            Assert.True(Igra.Pozicija(Pre(Posle(izlaz, "tap " + opcija), "key Escape"), panel).y < -50, panel + " did not open");
            Na(izlaz, panel, 0, 0);
        }
        // None of the Escapes that close a panel leaves the game.
        Assert.DoesNotContain("Scene: GalleryPage", Posle(izlaz, "tap FirstPlayButton"));
    }

    [Fact]
    public void DugmePodesavanjaOtvaraIZatvaraPanelPaEscapePitaZaIzlaz()
    {
        using var igra = new Igra();
        // A piece is placed first. The settings button is then tapped twice, and Escape follows.
        string izlaz = igra.Pokreni(Partija(1, "drag pp_r000 0 1", "tap settingsButton", "show SettingsContainer",
            "tap settingsButton", "show SettingsContainer", "key Escape", "show ExitText"));
        string[] panel = Igra.Sve(izlaz, "SettingsContainer");
        // The panel is at y -49.31 while open and at 0 after the second tap.
        Assert.Equal(-49.31, Igra.Pozicija(panel[0], "SettingsContainer").y, 2);
        Assert.Equal(0, Igra.Pozicija(panel[1], "SettingsContainer").y, 2);
        // Inside a game the exit question reads "Leave the game?", not the gallery's "Exit?".
        Assert.EndsWith("text \"Leave the game?\"", Igra.Prikaz(izlaz, "ExitText"));
    }

    // ---- 10 Save and resume

    [Fact]
    public void SacuvanaIgraSeVracaKadSeIstaSlikaPonovoIzabere()
    {
        using var igra = new Igra();
        string[] pokazi = { "show pp_r000", "show pp_r001", "show pp_r010", "show pp_r002", "show Kontejner" };
        // The first launch joins pieces 0 and 1, places piece 10, scrolls the tray to -3, shows
        // everything, then leaves through HomeOption and Yes.
        string prvo = igra.Pokreni(Partija(2, new[] { "drag pp_r000 -1.875 2.375", "drag pp_r001 -0.7 2.45", "drag pp_r010 0.5 -1.5", "drag Kontejner -3 -4" }
            .Concat(pokazi).Concat(new[] { "tap HomeOption", "tap yesButton" }).ToArray()));
        Assert.Contains("Scene: GalleryPage", Posle(prvo, "tap yesButton"));

        // A new launch taps picture 1 to resume, repeats the same shows, then drags piece 0 to
        // test whether piece 1 is still joined to it.
        string drugo = igra.Pokreni(new[] { "tap slika1" }.Concat(pokazi).Concat(new[] { "drag pp_r000 -1 3", "show pp_r001" }).ToArray());
        string vracena = Pre(drugo, "drag pp_r000");
        foreach (string ime in new[] { "pp_r000", "pp_r001", "pp_r010" })
        {
            var p = Igra.Pozicija(prvo, ime);
            Na(vracena, ime, p.x, p.y);
            Assert.Contains("scale (1.25, 1.25, 1)", Igra.Prikaz(vracena, ime));
        }
        // The tray keeps its order and its scroll.
        Assert.Equal(Igra.Prikaz(prvo, "pp_r002"), Igra.Prikaz(vracena, "pp_r002"));
        Assert.Equal(Igra.Prikaz(prvo, "Kontejner"), Igra.Prikaz(vracena, "Kontejner"));
        // The group comes back joined. Dragging piece 0 to (-1, 3) puts piece 1 at (-1 + 1.25, 3).
        Na(drugo, "pp_r001", 0.25f, 3);
    }

    [Fact]
    public void PosleIzlaskaIzIgreIstaSlikaJeNastavlja()
    {
        using var igra = new Igra();
        // Escape and Yes inside a game go home. Picture 1 is then tapped in the same launch.
        string izlaz = igra.Pokreni(Partija(1, "drag pp_r000 0 1", "show pp_r000", "key Escape", "tap yesButton",
            "show StartMenuChoose", "tap slika1", "show pp_r000"));
        // Home opens the options of the game's picture; that picture again resumes the saved game.
        Assert.Contains("active True", Igra.Prikaz(izlaz, "StartMenuChoose"));
        Assert.Contains("Scene: GamePage", Posle(izlaz, "tap slika1"));
        string[] komad = Igra.Sve(izlaz, "pp_r000");
        // The piece's show line before leaving must match its line after resuming.
        Assert.Equal(komad[0], komad[1]);
    }

    [Fact]
    public void KomadSakrivenIvicamaSeCuvaSaIgrom()
    {
        using var igra = new Igra();
        // Piece 5 sits inside the picture, so EdgeOption hides it once it is on its place. The
        // game is then left and saved with that option on.
        igra.Pokreni(Partija(2, "drag pp_r005 -0.625 1.125", "tap EdgeOption", "tap HomeOption", "tap yesButton"));
        string izlaz = igra.Pokreni("tap slika1", "show pp_r005");
        Na(izlaz, "pp_r005", -0.625f, 1.125f);
        // On resume, piece 5 is back on its place and visible, active and collidable.
        Assert.Contains("scale (1.25, 1.25, 1), rotation (0, 0, 0), active True, renderer on, collider on", Igra.Prikaz(izlaz, "pp_r005"));
    }

    [Fact]
    public void NastavljenaIgraZadrzavaSvojNivo()
    {
        using var igra = new Igra();
        var (x0, y0) = Mesto(0, 4);
        // The Cut panel's slice1 picks the level of the next game, not of the one being saved.
        igra.Pokreni(Partija(2, "drag pp_r000 -1.875 2.375", "drag pp_r001 -0.7 2.45", "tap CutOption", "tap slice1",
            "key Escape", "tap HomeOption", "tap yesButton"));
        string izlaz = igra.Pokreni("tap slika1", "show pp_r001", "show pp_r015");
        // Piece 1 is still joined one side (1.25) right of piece 0's place, so the board keeps its
        // 4 × 4 layout.
        Na(izlaz, "pp_r001", x0 + 1.25f, y0);
        Assert.Contains("scale (1.25, 1.25, 1)", Igra.Prikaz(izlaz, "pp_r001"));
        // Piece 15 exists and is drawn, so the resumed game still has 16 pieces.
        Assert.Contains("renderer on", Igra.Prikaz(izlaz, "pp_r015"));
    }
}
