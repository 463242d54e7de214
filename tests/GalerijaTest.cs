// Jobs 1, 2, 3, 4, 5 and 17 of PLAN.md — the launch, the gallery, picking a picture, difficulty and
// style, unlocking a premium picture, leaving the game — played through the player as a person would.
using System;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// Every test builds a fresh Igra, which gets its own temporary data folder, and runs one or more
/// launches of the player on it. A second Pokreni on the same Igra is a new launch over the same
/// stored data, and that is how these tests check what survives a restart. The checks read the
/// printed `show` lines and the stored PlayerPrefs values.
/// </summary>
public class GalerijaTest
{
    /// <summary>
    /// Counts matching lines, not matches, so text appearing twice on one line counts once. The
    /// tests use it to require that a phone call was printed exactly once in a run.
    /// </summary>
    static int Puta(string izlaz, string tekst) => izlaz.Split('\n').Count(l => l.Contains(tekst));

    /// <summary>
    /// Pokreni returns standard output followed by standard error, so this check covers anything
    /// the player printed to either stream.
    /// </summary>
    static void BezGresaka(string izlaz) => Assert.DoesNotContain("Exception in", izlaz);

    /// <summary>A game whose picture list points at this machine (nothing there), for runs with a network.</summary>
    static Igra SaMrezom()
    {
        // Each entry in Okruzenje becomes an environment variable of every launch this Igra makes,
        // not just the first.
        Igra igra = new Igra();
        // Both links point at files in the data folder that no test ever writes, so they lead
        // nowhere. These tests treat such a run as one that has a network.
        igra.Okruzenje["LINK_ZA_JSON"] = "file://" + Path.Combine(igra.Podaci, "nema.json");
        igra.Okruzenje["LINK_ZA_LICENCE"] = "file://" + Path.Combine(igra.Podaci, "nema.txt");
        return igra;
    }

    // ---- 1 Launch (the first launch into the gallery: PokretanjeTest)

    [Fact]
    public void OstavljenaIgraSeNastavljaPriSledecemPokretanju()
    {
        // The first launch picks picture 1 and starts playing it. Input then ends, and the player
        // with it, leaving the game unfinished.
        using var igra = new Igra();
        igra.Pokreni("tap slika1", "tap FirstPlayButton");

        // The second launch sends no tap at all. It must open straight into the game, so the
        // gallery scene must never be printed.
        string izlaz = igra.Pokreni("show pp_r000");
        Assert.Contains("Scene: GamePage", izlaz);
        Assert.DoesNotContain("Scene: GalleryPage", izlaz);
        Assert.Equal("Yes", igra.Pref("LoadGame"));
        // The trailing space after the number keeps "texture 1 " from also matching textures 10,
        // 11 or 100.
        Assert.Contains("texture 1 ", Igra.Prikaz(izlaz, "pp_r000"));
        BezGresaka(izlaz);
    }

    [Fact]
    public void ModOstajeAMarketJeSvakiPutPodrazumevaniDokTelefonNeJavi()
    {
        using var igra = new Igra();
        // The splash messages stand in for the phone reporting its market and language. The
        // default mode "ravne" is checked before any style is tapped.
        igra.Pokreni("send splashScreen MarketJe amazon", "send splashScreen PodesiJezik local_sr");
        Assert.Equal("ravne", igra.Pref("Mode"));
        Assert.Equal("amazon", igra.Pref("market"));
        Assert.Equal("local_sr", igra.Pref("jezik"));

        // This is a new launch with no market message, so the market falls back to "googleplay".
        // The mode the player chose, "oble", is kept.
        igra.Pokreni("tap slika1", "tap Oble");
        Assert.Equal("googleplay", igra.Pref("market"));
        Assert.Equal("oble", igra.Pref("Mode"));

        // L on a keyboard erases nothing outside the editor.
        igra.Pokreni("key L");
        Assert.Equal("oble", igra.Pref("Mode"));
    }

    // ---- 2 Gallery

    [Fact]
    public void GalerijaImaTekstoveBraveIUlaznuReklamu()
    {
        using var igra = new Igra();
        string izlaz = igra.Pokreni("show FacebookText", "show GameName", "show ProText", "show ExitText",
            "show slika4/Kupi/KupiText", "show slika4/Kupi/katanac", "show slika48/Kupi/katanac", "show slika5/Kupi/katanac",
            "show slika1/reseno/reseno1", "show slika1/reseno/reseno2", "show down");
        Assert.Contains("text \"Pieces\"", Igra.Prikaz(izlaz, "FacebookText"));
        Assert.Contains("text \"Picture Puzzle Gallery\"", Igra.Prikaz(izlaz, "GameName"));
        Assert.Contains("text \"PRO\"", Igra.Prikaz(izlaz, "ProText"));
        Assert.Contains("text \"Exit\"", Igra.Prikaz(izlaz, "ExitText"));
        Assert.Contains("renderer on, text \"Buy\"", Igra.Prikaz(izlaz, "KupiText"));
        // Sve keeps the order of the show commands. The locks therefore belong to pictures 4, 48
        // and 5 in turn: the first two are on and the third is off.
        string[] brave = Igra.Sve(izlaz, "katanac");
        Assert.Contains("renderer on", brave[0]);
        Assert.Contains("renderer on", brave[1]);
        Assert.Contains("renderer off", brave[2]);
        // On a first launch nothing has been solved, so both marks of picture 1 are hidden.
        Assert.Contains("renderer off", Igra.Prikaz(izlaz, "reseno1"));
        Assert.Contains("renderer off", Igra.Prikaz(izlaz, "reseno2"));
        // At launch the list sits at its start, y -14. The scrolling test below uses the same
        // value as its lower bound.
        Assert.Equal(-14, Igra.Pozicija(izlaz, "down").y, 2);
        // The entry call is expected once per launch.
        Assert.Equal(1, Puta(izlaz, "Phone: currentActivity.Eclipse_Reklame(Ulaz)"));
        BezGresaka(izlaz);
    }

    [Fact]
    public void ResenaSlikaImaOznakuINaSledecemPokretanju()
    {
        using var igra = new Igra();
        // Level 1 is 2 × 2 pieces: three hints finish it, NextGame marks it solved and goes home.
        string izlaz = igra.Pokreni("tap slika1", "drag Knob -1.75 -1", "tap FirstPlayButton",
            "tap btnHelp", "tap btnHelp", "tap btnHelp", "tap NextGame",
            "show slika1/reseno/reseno1", "show slika1/reseno/reseno2", "show slika2/reseno/reseno1");
        // RESENE lists each finished picture's number followed by ";". After picture 1 alone it
        // holds "1;".
        Assert.Equal("1;", igra.Pref("RESENE"));
        // Sve keeps command order, so the first line is picture 1's mark and the second is picture
        // 2's. Only the finished picture is marked.
        string[] oznake = Igra.Sve(izlaz, "reseno1");
        Assert.Contains("renderer on", oznake[0]);
        Assert.Contains("renderer on", Igra.Prikaz(izlaz, "reseno2"));
        Assert.Contains("renderer off", oznake[1]);
        // Going home through NextGame must not trigger the return-to-home call that Escape
        // triggers in the next test.
        Assert.DoesNotContain("Eclipse_Reklame(BackToHome)", izlaz);
        BezGresaka(izlaz);

        // A new launch over the same data shows the marks stored in RESENE: picture 1 is still
        // marked and picture 2 is not.
        izlaz = igra.Pokreni("show slika1/reseno/reseno1", "show slika2/reseno/reseno1");
        oznake = Igra.Sve(izlaz, "reseno1");
        Assert.Contains("renderer on", oznake[0]);
        Assert.Contains("renderer off", oznake[1]);
    }

    [Fact]
    public void PovratakIzIgreZoveReklamuZaPovratak()
    {
        using var igra = new Igra();
        string izlaz = igra.Pokreni("tap slika1", "tap FirstPlayButton", "key Escape");
        // The last scene line printed decides where the player ended up after Escape from the
        // game.
        Assert.EndsWith("Scene: GalleryPage", izlaz.Split('\n').Last(l => l.StartsWith("Scene: ")));
        // The gallery is shown at launch and again after Escape, yet the entry call must be
        // printed only once. The return call is printed once.
        Assert.Equal(1, Puta(izlaz, "Phone: currentActivity.Eclipse_Reklame(Ulaz)"));
        Assert.Equal(1, Puta(izlaz, "Phone: currentActivity.Eclipse_Reklame(BackToHome)"));
    }

    [Fact]
    public void ListaSeKreceZaCeoRedIUnutarGranica()
    {
        using var igra = new Igra();
        // slika1 sits at y 3.5 while the list ("down") is at its start, -14; its last row is at 31.
        string izlaz = igra.Pokreni("drag slika1 -1.5 6.5", "wait 2", "show down", "show StartMenuChoose",
            "drag slika1 -1.5 200", "wait 3", "show down", "drag slika1 -1.5 -200", "wait 3", "show down");
        float[] y = Igra.Sve(izlaz, "down").Select(l => Igra.Pozicija(l, "down").y).ToArray();
        // The bounds exclude the start (-14) and the end (31), so the short drag must have moved
        // the list without reaching either end.
        Assert.InRange(y[0], -12.6f, 29.6f);
        // The remainder of y + 14 by 1.5 must be 0, so the list rests on whole rows of 1.5. For
        // example, two rows give -14 + 3 = -11.
        Assert.Equal(0, Math.IEEERemainder(y[0] + 14, 1.5), 2);
        // The far end is 31. From -14 that is 45, or 30 rows of 1.5.
        Assert.Equal(31, y[1], 2);
        Assert.Equal(-14, y[2], 2);
        // A drag over a picture scrolls; it does not pick the picture.
        Assert.Contains("active False", Igra.Prikaz(izlaz, "StartMenuChoose"));
        // Staza is never written because no picture was picked, so Pref finds no key and returns
        // null.
        Assert.Null(igra.Pref("Staza"));
    }

    // ---- 3 Pick a picture

    [Fact]
    public void DodirSlikeOtvaraOpcijeSaNjenimPregledom()
    {
        using var igra = new Igra();
        // Picture 8's Buy label is shown so the test can check that the gallery's labels hide
        // while the options are open.
        string izlaz = igra.Pokreni("tap slika2", "show StartMenuChoose", "show PrevewSlike", "show FirstPlayButton",
            "show slika8/Kupi/KupiText");
        Assert.Contains("active True", Igra.Prikaz(izlaz, "StartMenuChoose"));
        Assert.Contains("texture 2 ", Igra.Prikaz(izlaz, "PrevewSlike"));
        Assert.Contains("active True", Igra.Prikaz(izlaz, "FirstPlayButton"));
        Assert.Contains("renderer off", Igra.Prikaz(izlaz, "KupiText"));
        // Picking alone stores the picture number, its path and LoadGame "No". The game scene does
        // not start yet.
        Assert.Equal("2", igra.Pref("NazivSlike"));
        Assert.Equal("slika2", igra.Pref("Staza"));
        Assert.Equal("No", igra.Pref("LoadGame"));
        Assert.DoesNotContain("Scene: GamePage", izlaz);
        BezGresaka(izlaz);
    }

    [Fact]
    public void IstaSlikaNastavljaIgruADrugaOtvaraOpcije()
    {
        using var igra = new Igra();
        string izlaz = igra.Pokreni("tap slika1", "tap slika2", "show PrevewSlike", "tap slika2", "show pp_r000");
        // Each command is echoed as "> command". LastIndexOf finds the echo of the second tap of
        // picture 2, and the game scene must be printed only after it.
        int drugiDodir = izlaz.LastIndexOf("> tap slika2");
        Assert.Contains("texture 2 ", Igra.Prikaz(izlaz, "PrevewSlike"));
        Assert.True(izlaz.IndexOf("Scene: GamePage") > drugiDodir, "only the same picture again opens the game");
        Assert.Equal("Yes", igra.Pref("LoadGame"));
        // The game opens with picture 2, the one tapped twice, not picture 1, which was tapped
        // first.
        Assert.Contains("texture 2 ", Igra.Prikaz(izlaz, "pp_r000"));
        BezGresaka(izlaz);
    }

    [Fact]
    public void EscapeZatvaraOpcijeIZaboravljaSliku()
    {
        using var igra = new Igra();
        // An EndObjectContainer at x 0 means the exit question is not up. Escape closes only the
        // options here.
        string izlaz = igra.Pokreni("tap slika1", "key Escape", "show StartMenuChoose", "show EndObjectContainer",
            "show slika8/Kupi/KupiText");
        Assert.Contains("active False", Igra.Prikaz(izlaz, "StartMenuChoose"));
        Assert.Equal(0, Igra.Pozicija(izlaz, "EndObjectContainer").x, 2);
        Assert.Contains("renderer on", Igra.Prikaz(izlaz, "KupiText"));
        // Escape overwrites Staza with "nema" instead of removing the key, so the next tap of
        // picture 1 counts as a fresh pick.
        Assert.Equal("nema", igra.Pref("Staza"));

        // The same picture again is a new pick, not a resumed game.
        izlaz = igra.Pokreni("tap slika1", "show StartMenuChoose");
        Assert.Contains("active True", Igra.Prikaz(izlaz, "StartMenuChoose"));
        Assert.DoesNotContain("Scene: GamePage", izlaz);
    }

    // ---- 4 Difficulty and style

    [Fact]
    public void KlizacIOblikMenjajuNivoOznakuIMasku()
    {
        using var igra = new Igra();
        // Masks are named 1 … 30: "oble" for side n is n - 1, "ravne" is n + 14; level 5 is 12 × 12.
        string izlaz = igra.Pokreni("tap slika1", "drag Knob 0.25 -1", "show PuzzleModeNames", "show maskaZaIgru",
            "tap Oble", "show maskaZaIgru", "show checkClassicCentar", "show checkElegantCentar",
            "tap Ravne", "show maskaZaIgru", "show checkClassicCentar", "show checkElegantCentar",
            "key Escape", "tap slika2", "show PuzzleModeNames");
        // The level is stored as an int, under the key spelled as it is here.
        Assert.Equal(5, int.Parse(igra.Pref("PuzzleLEvel", "i")));
        string[] oznaka = Igra.Sve(izlaz, "PuzzleModeNames");
        // After another picture is picked, the label still reads 144 pieces, so the level carries
        // over from picture to picture.
        Assert.Contains("text \"Pieces: 144\"", oznaka[0]);
        Assert.Contains("text \"Pieces: 144\"", oznaka[1]);
        string[] maska = Igra.Sve(izlaz, "maskaZaIgru");
        // With side 12, "ravne" gives mask 12 + 14 = 26 and "oble" gives 12 - 1 = 11. Switching
        // back to "ravne" returns to 26.
        Assert.EndsWith("sprite 26", maska[0]);
        Assert.EndsWith("sprite 11", maska[1]);
        Assert.EndsWith("sprite 26", maska[2]);
        string[] klasicna = Igra.Sve(izlaz, "checkClassicCentar"), elegantna = Igra.Sve(izlaz, "checkElegantCentar");
        // The two check marks swap between rotations of 0 and 180 about x each time the style
        // changes.
        Assert.Contains("rotation (0, 0, 0)", klasicna[0]);
        Assert.Contains("rotation (180, 0, 0)", elegantna[0]);
        Assert.Contains("rotation (180, 0, 0)", klasicna[1]);
        Assert.Contains("rotation (0, 0, 0)", elegantna[1]);
        Assert.Equal("ravne", igra.Pref("Mode"));
        BezGresaka(izlaz);
    }

    /// <summary>
    /// Each row places the knob at or near a level boundary. At -1.5 the level is 1 but at -1.4 it
    /// is 2, and at 1.5 it is 7. So a knob exactly on a boundary takes the lower level. Level 8
    /// gives 16 × 16 = 256 pieces.
    /// </summary>
    [Theory]
    [InlineData(-1.5f, 1, "Pieces: 4")]
    [InlineData(-1.4f, 2, "Pieces: 16")]
    [InlineData(1.5f, 7, "Pieces: 225")]
    [InlineData(1.99f, 8, "Pieces: 256")]
    public void KlizacNaGraniciBiraNiziNivo(float x, int nivo, string oznaka)
    {
        using var igra = new Igra();
        // The invariant culture formats the float with a dot, for example "-1.4", so the command
        // reads the same on any machine locale.
        string izlaz = igra.Pokreni("tap slika1", FormattableString.Invariant($"drag Knob {x} -1"), "show PuzzleModeNames");
        Assert.Equal(nivo, int.Parse(igra.Pref("PuzzleLEvel", "i")));
        Assert.Contains("text \"" + oznaka + "\"", Igra.Prikaz(izlaz, "PuzzleModeNames"));
    }

    [Fact]
    public void ObliKomadiNaNajvecemNivouNeKvareIzborSlike()
    {
        using var igra = new Igra();
        // Level 8, "oble": side 16, mask "15". Then another picture is picked.
        string izlaz = igra.Pokreni("tap slika1", "tap Oble", "drag Knob 1.75 -1", "key Escape", "tap slika2",
            "show PrevewSlike", "show maskaZaIgru");
        BezGresaka(izlaz);
        Assert.Contains("texture 2 ", Igra.Prikaz(izlaz, "PrevewSlike"));
        // The mask chosen at level 8 with "oble" (16 - 1 = 15) is still in place after the picture
        // changes.
        Assert.EndsWith("sprite 15", Igra.Prikaz(izlaz, "maskaZaIgru"));
    }

    // ---- 5 Unlock

    [Fact]
    public void PonudaVodiUDijalogAPorukaTelefonaOtkljucavaZauvek()
    {
        using var igra = SaMrezom();
        // The `send _init` lines stand in for the phone's replies: a video is available and the
        // network is 3G. Tapping the locked picture 4 should then bring up the unlock dialog
        // instead of the options.
        string izlaz = igra.Pokreni("send _init VideoAdsChecked ima", "send _init Ima_Net 3G", "tap slika4",
            "show ProContainerSaVideoOpcijom", "show unlock_watchVideo", "show unlock_Facebook", "show StartMenuChoose",
            "tap unlock_watchVideo", "send _init UnlockVideo x",
            "show ProContainerSaVideoOpcijom", "show StartMenuChoose", "show PrevewSlike");
        Assert.Contains("Phone: currentActivity.CheckVideoAds(argument)", izlaz);
        string[] dijalog = Igra.Sve(izlaz, "ProContainerSaVideoOpcijom"), opcije = Igra.Sve(izlaz, "StartMenuChoose");
        // The dialog is at y -100 while it is up and back at y 0 once it closes.
        Assert.Equal(-100, Igra.Pozicija(dijalog[0], "ProContainerSaVideoOpcijom").y, 2);
        // The tuple comparison is exact, so all three coordinates must print exactly as 10, 0 and
        // -2.
        Assert.Equal((10f, 0f, -2f), Igra.Pozicija(izlaz, "unlock_watchVideo"));
        Assert.Equal(-10, Igra.Pozicija(izlaz, "unlock_Facebook").x, 2);
        Assert.Contains("active False", opcije[0]);
        Assert.Contains("Phone: currentActivity.ShowVideoAd(argument)", izlaz);
        // Only the phone's message opens it.
        Assert.True(izlaz.IndexOf("OTVORENA SLIKA: 4") > izlaz.IndexOf("> send _init UnlockVideo"));
        Assert.Equal(0, Igra.Pozicija(dijalog[1], "ProContainerSaVideoOpcijom").y, 2);
        Assert.Contains("active True", opcije[1]);
        Assert.Contains("texture 4 ", Igra.Prikaz(izlaz, "PrevewSlike"));
        // OTVORENE lists each unlocked picture followed by ";", the same way RESENE lists solved
        // ones.
        Assert.Equal("4;", igra.Pref("OTVORENE"));
        BezGresaka(izlaz);

        // A new launch over the same data: picture 4 shows neither lock nor label, picture 8 stays
        // locked, and tapping picture 4 opens the options without asking for video ads.
        izlaz = igra.Pokreni("show slika4/Kupi/katanac", "show slika4/Kupi/KupiText", "show slika8/Kupi/katanac",
            "tap slika4", "show StartMenuChoose");
        string[] brave = Igra.Sve(izlaz, "katanac");
        Assert.Contains("renderer off", brave[0]);
        Assert.Contains("renderer off", Igra.Prikaz(izlaz, "KupiText"));
        Assert.Contains("renderer on", brave[1]);
        Assert.DoesNotContain("CheckVideoAds", izlaz);
        Assert.Contains("active True", Igra.Prikaz(izlaz, "StartMenuChoose"));
    }

    [Fact]
    public void BezPonudeOtvaraOpcijeASlikaOstajeZakljucana()
    {
        using var igra = new Igra();
        // A video is there but no network: no offer, so no dialog.
        string izlaz = igra.Pokreni("send _init VideoAdsChecked ima", "tap slika4",
            "show ProContainerSaVideoOpcijom", "show StartMenuChoose", "show PrevewSlike");
        Assert.Contains("Phone: currentActivity.CheckVideoAds(argument)", izlaz);
        Assert.Equal(0, Igra.Pozicija(izlaz, "ProContainerSaVideoOpcijom").y, 2);
        Assert.Contains("active True", Igra.Prikaz(izlaz, "StartMenuChoose"));
        Assert.Contains("texture 4 ", Igra.Prikaz(izlaz, "PrevewSlike"));
        Assert.Null(igra.Pref("OTVORENE"));

        // On a new launch the lock is still on, and tapping the picture asks for video ads again.
        izlaz = igra.Pokreni("show slika4/Kupi/katanac", "tap slika4");
        Assert.Contains("renderer on", Igra.Prikaz(izlaz, "katanac"));
        Assert.Contains("Phone: currentActivity.CheckVideoAds(argument)", izlaz);
    }

    /// <summary>
    /// Each row is a social app: its package name, its button, the phone call, the phone's unlock
    /// message and the int key that marks the offer as used.
    /// </summary>
    [Theory]
    [InlineData("com.facebook.katana", "unlock_Facebook", "FacebookUnlock", "UnlockFacebook", "FacebookLiked")]
    [InlineData("com.twitter.android", "unlock_Twitter", "TwitterUnlock", "UnlockTwitter", "TwitterLiked")]
    [InlineData("com.vkontakte.android", "unlock_VK", "VKUnlock", "UnlockVK", "VKLiked")]
    public void DrustvenaPonudaSeKoristiJednom(string aplikacija, string dugme, string poziv, string poruka, string kljuc)
    {
        using var igra = SaMrezom();
        // The installed-app list arrives as a length followed by the names. The one app listed
        // makes its social button the offer.
        string izlaz = igra.Pokreni("send _init Ima_Net 3G", "send _init SetListOfInstalledAppsLength 1",
            "send _init SetListOfInstalledApps " + aplikacija, "tap slika4", "show " + dugme, "tap " + dugme,
            "send _init " + poruka + " x", "key Escape", "tap slika8",
            "show ProContainerSaVideoOpcijom", "show StartMenuChoose", "show PrevewSlike");
        // Sve is read at its first line, the show before the tap, where the button sits in the
        // same slot as the video button.
        Assert.Equal((10f, 0f, -2f), Igra.Pozicija(Igra.Sve(izlaz, dugme)[0], dugme));
        Assert.Contains("Phone: currentActivity." + poziv + "(argument)", izlaz);
        Assert.Contains("OTVORENA SLIKA: 4", izlaz);
        // The int key is 1 once the offer has been used. With no video offer configured, picture 8
        // has nothing left to offer.
        Assert.Equal("1", igra.Pref(kljuc, "i"));
        // Picture 8, next: that offer is used up, so the options open at once.
        Assert.Equal(0, Igra.Pozicija(izlaz, "ProContainerSaVideoOpcijom").y, 2);
        Assert.Contains("active True", Igra.Prikaz(izlaz, "StartMenuChoose"));
        Assert.Contains("texture 8 ", Igra.Prikaz(izlaz, "PrevewSlike"));
        // Only picture 4 was unlocked. Picture 8 opened its options while still locked.
        Assert.Equal("4;", igra.Pref("OTVORENE"));
        BezGresaka(izlaz);
    }

    [Fact]
    public void OtkljucanaSlikaSeNeNudiPonovoUIstojPoseti()
    {
        using var igra = SaMrezom();
        // After the unlock and Escape, picture 4 is tapped again in the same launch.
        string izlaz = igra.Pokreni("send _init VideoAdsChecked ima", "send _init Ima_Net 3G", "tap slika4",
            "send _init UnlockVideo x", "key Escape", "show slika4/Kupi/katanac",
            "tap slika4", "show StartMenuChoose");
        Assert.Contains("renderer off", Igra.Prikaz(izlaz, "katanac"));
        // CheckVideoAds appears once across both taps, so the second tap does not ask the phone
        // again.
        Assert.Equal(1, Puta(izlaz, "CheckVideoAds"));
        Assert.Contains("active True", Igra.Prikaz(izlaz, "StartMenuChoose"));
    }

    // ---- 17 Exit

    [Fact]
    public void EscapePitaZaIzlazADaIzlazi()
    {
        using var igra = new Igra();
        // In the gallery, Escape asks the exit question. After Yes quits, the player prints
        // nothing more, so the later `show down` produces no line.
        string izlaz = igra.Pokreni("key Escape", "show ExitText", "show EndObjectContainer", "tap yesButton", "show down");
        Assert.Contains("text \"Exit?\"", Igra.Prikaz(izlaz, "ExitText"));
        // An EndObjectContainer at x -10 means the exit question is up. It is at 0 when the
        // question is hidden.
        Assert.Equal(-10, Igra.Pozicija(izlaz, "EndObjectContainer").x, 2);
        Assert.Contains("player: Application.Quit", izlaz);
        Assert.Empty(Igra.Sve(izlaz, "down"));
    }

    [Fact]
    public void EscapeZatvaraDijalogOtkljucavanjaPaTekOndaPitaZaIzlaz()
    {
        using var igra = SaMrezom();
        // The first Escape closes the unlock dialog of picture 8 and leaves the exit question
        // hidden. Only the second Escape asks it.
        string izlaz = igra.Pokreni("send _init VideoAdsChecked ima", "send _init Ima_Net 3G", "tap slika8", "key Escape",
            "show ProContainerSaVideoOpcijom", "show EndObjectContainer", "key Escape", "show EndObjectContainer", "show ExitText");
        Assert.Equal(0, Igra.Pozicija(izlaz, "ProContainerSaVideoOpcijom").y, 2);
        string[] izlazak = Igra.Sve(izlaz, "EndObjectContainer");
        Assert.Equal(0, Igra.Pozicija(izlazak[0], "EndObjectContainer").x, 2);
        Assert.Equal(-10, Igra.Pozicija(izlazak[1], "EndObjectContainer").x, 2);
        Assert.Contains("text \"Exit?\"", Igra.Prikaz(izlaz, "ExitText"));
    }

    [Fact]
    public void NeOstajeUGaleriji()
    {
        using var igra = new Igra();
        // While the question is up, the pictures cannot be picked; after No they can.
        string izlaz = igra.Pokreni("key Escape", "tap slika1", "show StartMenuChoose", "tap NoButton",
            "show EndObjectContainer", "tap slika1", "show StartMenuChoose");
        string[] opcije = Igra.Sve(izlaz, "StartMenuChoose");
        Assert.Contains("active False", opcije[0]);
        Assert.Equal(0, Igra.Pozicija(izlaz, "EndObjectContainer").x, 2);
        Assert.Contains("active True", opcije[1]);
        // No never quits the player.
        Assert.DoesNotContain("Application.Quit", izlaz);
        BezGresaka(izlaz);
    }
}
