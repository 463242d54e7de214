// Jobs 11–16 and 18: sound, languages, downloads, the phone's messages, share and links, the phone's
// picture, small parts; played through the player.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// Each test builds a fresh Igra, drives it with text commands passed to Pokreni and asserts on the
/// returned output, on preferences read through Pref and on files under Podaci; calling Pokreni
/// again on the same Igra is a new launch that keeps those preferences and files.
/// </summary>
public class TelefonTest
{
    // Tiny PNG pictures: a thumb (2 × 2), a full picture (3 × 3) and another one (4 × 2).
    const string Mala = "iVBORw0KGgoAAAANSUhEUgAAAAIAAAACCAIAAAD91JpzAAAAEElEQVR4nGP4z8AARAwQCgAf7gP9i18U1AAAAABJRU5ErkJggg==";
    const string Velika = "iVBORw0KGgoAAAANSUhEUgAAAAMAAAADCAIAAADZSiLoAAAAEElEQVR4nGP4z8AAQQxYWACPjgj4kWPEuQAAAABJRU5ErkJggg==";
    const string Druga = "iVBORw0KGgoAAAANSUhEUgAAAAQAAAACCAIAAADwyuo0AAAAEElEQVR4nGP4z8AARwzIHABvqgf5gNwAKAAAAABJRU5ErkJggg==";
    /// <summary>
    /// The same text is written as the licence file in Mreza and is expected at the end of the
    /// credit label once fetched, so the tests can tell the downloaded licence from the label's own
    /// text.
    /// </summary>
    const string Licenca = "Licence: test pictures";

    // ---- Job 11: sound ----

    [Fact]
    public void MuzikaIEfektiSeUkljucujuIPamte()
    {
        using var igra = new Igra();
        // Commands run in order: each tap toggles one setting and the show commands print the
        // icons right after the toggles; PlayMusic3 is expected to store SongNum 2, one less than
        // the number in the button's name.
        string izlaz = igra.Pokreni("tap MusicEffect", "show MusicEffect/musicIcon", "tap SoundEffect", "show SoundEffect/soundicon", "tap PlayMusic3");
        Assert.EndsWith("sprite 4", Igra.Prikaz(izlaz, "musicIcon"));
        Assert.EndsWith("sprite 3", Igra.Prikaz(izlaz, "soundicon"));
        Assert.Equal("ON", igra.Pref("Sound"));
        Assert.Equal("OFF", igra.Pref("Effect"));
        // SongNum is read with the extra "i" argument, unlike the two string settings, and the
        // text that comes back is parsed as an int.
        Assert.Equal(2, int.Parse(igra.Pref("SongNum", "i")));

        // The next launch starts with the stored settings; a second tap turns each back.
        izlaz = igra.Pokreni("show MusicEffect/musicIcon", "show SoundEffect/soundicon", "tap MusicEffect", "tap SoundEffect");
        // Index 0 is the first show of each icon, taken before this launch's taps, so it reflects
        // the sprites restored from the previous launch.
        Assert.Contains("sprite 4", Igra.Sve(izlaz, "musicIcon")[0]);
        Assert.Contains("sprite 3", Igra.Sve(izlaz, "soundicon")[0]);
        Assert.Equal("OFF", igra.Pref("Sound"));
        Assert.Equal("ON", igra.Pref("Effect"));
        // Every test ends by scanning the whole output for "Exception in", so an exception thrown
        // anywhere in the run fails it even when the other assertions pass.
        Assert.DoesNotContain("Exception in", izlaz);
    }

    [Fact]
    public void ZakljucanaPesmaUIgriVodiUOtkljucavanje()
    {
        using var igra = new Igra();
        // In the gallery the locked song (the last) only asks for the pro version.
        string izlaz = igra.Pokreni("tap PlayMusic5", "tap slika1", "tap FirstPlayButton", "tap PlayMusic5", "show StartMenuChoose");
        Assert.Contains("Poziv za pro", izlaz);
        // Substring(7) drops the 7 characters of "Scene: ", leaving only the scene names, which
        // must come in exactly this order, ending back in the gallery.
        Assert.Equal(new[] { "splash", "GalleryPage", "GamePage", "GalleryPage" },
            Igra.Sve(izlaz, "Scene").Select(l => l.Substring(7)));
        // Only the output from the first GamePage onward is searched, so the video-ads check must
        // come from the tap inside the game, not the one in the gallery.
        Assert.Contains("Phone: currentActivity.CheckVideoAds(argument)", izlaz.Substring(izlaz.IndexOf("Scene: GamePage")));
        // No offer was reported, so the unlock flow opens the options.
        Assert.Contains("active True", Igra.Prikaz(izlaz, "StartMenuChoose"));
        // A locked song is never stored: SongNum stays unset, so Pref returns null.
        Assert.Null(igra.Pref("SongNum", "i"));
        Assert.DoesNotContain("Exception in", izlaz);
    }

    // ---- Job 12: languages ----

    [Fact]
    public void JezikSaTelefonaVaziOdSledeceScene()
    {
        using var igra = new Igra();
        // MoreText is shown before any scene change, HomeText and view1 after the game scene
        // opens, which separates the old labels from the new ones.
        string izlaz = igra.Pokreni("send _init PodesiJezik local_ar", "show MoreText", "tap slika1", "tap FirstPlayButton", "show HomeText", "show view1");
        Assert.EndsWith("text \"MORE\"", Igra.Prikaz(izlaz, "MoreText"));
        // Arabic has no file: English, each label reversed, its lines too.
        Assert.EndsWith("text \"emoH\"", Igra.Prikaz(izlaz, "HomeText"));
        // The doubled backslash matches an escaped newline in the printed text, so view1 holds two
        // lines.
        Assert.EndsWith("text \"yrellag eht morf\\nerutcip a kciP\"", Igra.Prikaz(izlaz, "view1"));
        // On this second launch the stored language is in force from the first scene, so MoreText
        // comes out reversed straight away.
        izlaz = igra.Pokreni("show MoreText", "key Escape", "show watchVideoToUnlock");
        Assert.EndsWith("text \"EROM\"", Igra.Prikaz(izlaz, "MoreText"));
        // In the gallery, a label that two slots hold is reversed once.
        Assert.EndsWith("text \"oediv hctaW\"", Igra.Prikaz(izlaz, "watchVideoToUnlock"));
        Assert.DoesNotContain("Exception in", izlaz);
    }

    [Fact]
    public void JezikBezDatotekeJeEngleski()
    {
        using var igra = new Igra();
        // The message goes to splashScreen rather than _init, and the code is stored under the
        // "jezik" preference even though no file exists for it.
        igra.Pokreni("send splashScreen PodesiJezik local_de");
        Assert.Equal("local_de", igra.Pref("jezik"));
        // The next launch reads that stored code; every label, including the two-line view1, is
        // expected in English unchanged.
        string izlaz = igra.Pokreni("show MoreText", "show view1", "tap slika1", "tap FirstPlayButton", "show HomeText");
        Assert.EndsWith("text \"MORE\"", Igra.Prikaz(izlaz, "MoreText"));
        Assert.EndsWith("text \"Pick a picture\\nfrom the gallery\"", Igra.Prikaz(izlaz, "view1"));
        Assert.EndsWith("text \"Home\"", Igra.Prikaz(izlaz, "HomeText"));
        Assert.DoesNotContain("Exception in", izlaz);
    }

    // ---- Job 13: downloads ----

    [Fact]
    public void WifiSkidaSliciceSlikeILicencu()
    {
        using var igra = new Igra();
        // Points the game's list and licence links at local files whose every entry uses the given
        // thumb and full picture.
        Mreza(igra, "1", Mala, Velika);
        // credit is shown once before the wifi message and once after five seconds of waiting, so
        // the two lines give its text without and with the licence.
        string izlaz = igra.Pokreni("show credit", "send _init Ima_Net WIFI", "wait 5", "show slika49", "show slika49/spinner", "show slika102", "show slika102/spinner", "show credit");
        string[] zasluge = Igra.Sve(izlaz, "credit");
        // The second credit line equals the first with its closing quote removed, Licenca added
        // and the quote put back, so the licence is appended to the end of the existing text.
        Assert.Equal(zasluge[0].TrimEnd('"') + Licenca + "\"", zasluge[1]);
        foreach (string slika in new[] { "slika49", "slika102" })
        {
            // Both the first slot, 49, and the last, 102, show the 2 × 2 thumb, not the 3 × 3 full
            // picture.
            Assert.EndsWith("sprite (unnamed) 2x2", Igra.Prikaz(izlaz, slika));
        }
        // All spinner lines are joined and searched together, so no shown spinner may be active.
        Assert.DoesNotContain("active True", string.Join("\n", Igra.Sve(izlaz, "spinner")));
        // 54 is the entry count written by Mreza, slots 49 through 102; on wifi every entry is
        // cached both as a thumb and as a full picture.
        Assert.Equal(54, Directory.GetFiles(Path.Combine(igra.Podaci, "Puzzles", "Thumbs")).Length);
        Assert.Equal(54, Directory.GetFiles(Path.Combine(igra.Podaci, "Puzzles", "Pictures")).Length);
        Assert.DoesNotContain("Exception in", izlaz);
    }

    [Fact]
    public void Na3GSamoSliciceVelikaKadSeIzabereIliDijalogBezMreze()
    {
        using var igra = new Igra();
        Mreza(igra, "1", Mala, Velika);
        string slike = Path.Combine(igra.Podaci, "Puzzles", "Pictures");
        // Over 3G, three seconds are enough for the thumbs, but no full picture or licence is
        // fetched.
        string izlaz = igra.Pokreni("send _init Ima_Net 3G", "wait 3", "show slika101");
        Assert.EndsWith("sprite (unnamed) 2x2", Igra.Prikaz(izlaz, "slika101"));
        // GetFiles throws when the folder is missing, so this also requires the Pictures folder to
        // exist, only empty.
        Assert.Empty(Directory.GetFiles(slike));
        Assert.False(File.Exists(Path.Combine(igra.Podaci, "Puzzles", "Licence", "licence.txt")));

        // A picture above 48, picked with a network, is fetched then.
        izlaz = igra.Pokreni("send _init Ima_Net 3G", "wait 1", "tap slika50", "wait 2", "show FirstPlayButton", "show PrevewSlike");
        Assert.Equal(new[] { "pic_50.jpg" }, Directory.GetFiles(slike).Select(Path.GetFileName));
        Assert.Contains("active True", Igra.Prikaz(izlaz, "FirstPlayButton"));
        // 3 × 3 is the size of Velika, so the preview holds the full picture and not the thumb.
        Assert.EndsWith("texture (unnamed) 3x3", Igra.Prikaz(izlaz, "PrevewSlike"));

        // Without a network the cached thumbs show; a picture not on disk asks for the internet
        // until the phone reports wifi, which fetches it.
        izlaz = igra.Pokreni("show slika49", "show slika49/spinner", "tap slika49", "show NoInternetObjectContainer", "show LoadingButton",
            "send _init Ima_Net WIFI", "wait 2", "show NoInternetObjectContainer", "show FirstPlayButton", "show PrevewSlike");
        Assert.EndsWith("sprite (unnamed) 2x2", Igra.Prikaz(izlaz, "slika49"));
        Assert.Contains("active False", Igra.Prikaz(izlaz, "spinner"));
        string[] dijalog = Igra.Sve(izlaz, "NoInternetObjectContainer");
        // The first show comes right after the tap without a network, the second after wifi was
        // reported and two seconds passed; between them the dialog is expected to move from x 10
        // to the origin.
        Assert.StartsWith("NoInternetObjectContainer: position (10, 0, 0)", dijalog[0]);
        Assert.StartsWith("NoInternetObjectContainer: position (0, 0, 0)", dijalog[1]);
        Assert.Contains("active True", Igra.Prikaz(izlaz, "LoadingButton"));
        Assert.Contains("active True", Igra.Prikaz(izlaz, "FirstPlayButton"));
        Assert.EndsWith("texture (unnamed) 3x3", Igra.Prikaz(izlaz, "PrevewSlike"));
        Assert.True(File.Exists(Path.Combine(slike, "pic_49.jpg")));
        Assert.DoesNotContain("Exception in", izlaz);
    }

    /// <summary>
    /// With list version "1" unchanged, the cached 2 × 2 thumb and Velika are kept although the
    /// links now serve Druga; with "2" the cache is emptied and refilled, giving the 4 × 2 thumb
    /// and Druga's bytes.
    /// </summary>
    [Theory]
    [InlineData("1", "2x2", Velika)]
    [InlineData("2", "4x2", Druga)]
    public void NovijaVerzijaListePrazniKes(string verzija, string slicica, string slika49)
    {
        using var igra = new Igra();
        Mreza(igra, "1", Mala, Velika);
        // The first launch fills the cache from the version "1" list before the files behind the
        // links are replaced.
        igra.Pokreni("send _init Ima_Net WIFI", "wait 5");
        // The same links now give other pictures; only a newer list throws the cached ones away.
        Mreza(igra, verzija, Druga, Druga);
        string izlaz = igra.Pokreni("send _init Ima_Net WIFI", "wait 5", "show slika49");
        Assert.EndsWith("sprite (unnamed) " + slicica, Igra.Prikaz(izlaz, "slika49"));
        // The saved picture is compared byte for byte with the expected PNG, so it must be stored
        // exactly as downloaded.
        Assert.Equal(Convert.FromBase64String(slika49), File.ReadAllBytes(Path.Combine(igra.Podaci, "Puzzles", "Pictures", "pic_49.jpg")));
        Assert.DoesNotContain("Exception in", izlaz);
    }

    [Fact]
    public void KesiranaSlikaSeUcitavaIPosleDruge()
    {
        using var igra = new Igra();
        // The cache is laid out by hand under Puzzles, with no list or network set up, to test
        // loading straight from disk.
        string kes = Path.Combine(igra.Podaci, "Puzzles");
        Directory.CreateDirectory(Path.Combine(kes, "Thumbs"));
        Directory.CreateDirectory(Path.Combine(kes, "Pictures"));
        // Only thumb_0 and thumb_1 are written; the two full pictures differ in size, 3 × 3 for 49
        // and 4 × 2 for 50, so the test can tell which one a piece shows.
        for (int i = 0; i < 2; i++)
        {
            File.WriteAllBytes(Path.Combine(kes, "Thumbs", "thumb_" + i + ".jpg"), Convert.FromBase64String(Mala));
        }
        File.WriteAllBytes(Path.Combine(kes, "Pictures", "pic_49.jpg"), Convert.FromBase64String(Velika));
        File.WriteAllBytes(Path.Combine(kes, "Pictures", "pic_50.jpg"), Convert.FromBase64String(Druga));
        // Without a network: picture 49 played, then, back in the gallery, picture 50.
        string izlaz = igra.Pokreni("tap slika49", "tap FirstPlayButton", "key Escape", "tap slika50",
            "show LoadingButton", "show FirstPlayButton", "tap FirstPlayButton", "show pp_r000");
        Assert.Contains("active False", Igra.Prikaz(izlaz, "LoadingButton"));
        Assert.Contains("active True", Igra.Prikaz(izlaz, "FirstPlayButton"));
        // 4 × 2 is picture 50's size; a 3 × 3 texture here would mean piece pp_r000 still used
        // picture 49.
        Assert.EndsWith("texture (unnamed) 4x2", Igra.Prikaz(izlaz, "pp_r000"));
        Assert.DoesNotContain("Exception in", izlaz);
    }

    [Fact]
    public void NeuspelaSlikaNeZaustavljaOstaleNiLicencu()
    {
        using var igra = new Igra();
        Mreza(igra, "1", Mala, Velika);
        string lista = Path.Combine(igra.Podaci, "mreza", "lista.json");
        string json = File.ReadAllText(lista);
        // The first "velika.png" in the list belongs to the first picture entry, since the leading
        // version object holds no links; pointing it at a missing file breaks only that entry.
        int prva = json.IndexOf("velika.png");
        File.WriteAllText(lista, json.Substring(0, prva) + "nema.png" + json.Substring(prva + "velika.png".Length));
        string izlaz = igra.Pokreni("send _init Ima_Net WIFI", "wait 5", "show credit");
        string slike = Path.Combine(igra.Podaci, "Puzzles", "Pictures");
        // 53 is the 54 entries less the broken one, which is slot 49, the first.
        Assert.Equal(53, Directory.GetFiles(slike).Length);
        Assert.False(File.Exists(Path.Combine(slike, "pic_49.jpg")));
        Assert.EndsWith(Licenca + "\"", Igra.Prikaz(izlaz, "credit"));
        Assert.DoesNotContain("Exception in", izlaz);
    }

    // ---- Job 14: the phone's messages ----

    [Fact]
    public void DimenzijeIAplikacijeSaTelefona()
    {
        using var igra = new Igra();
        // Set_Dim_2 5 is expected to give 5 × 5 = 25 pieces at the knob's starting position; the
        // app list is announced by its length, 2, before the two names arrive.
        string izlaz = igra.Pokreni("send _init Set_Dim_2 5", "send _init SetListOfInstalledAppsLength 2",
            "send _init SetListOfInstalledApps com.facebook.katana", "send _init SetListOfInstalledApps com.whatsapp",
            "tap slika1", "show PuzzleModeNames", "tap FirstPlayButton", "wait 1", "show pp_r024", "show pp_r025",
            "show com.facebook.katana", "show com.whatsapp", "show shareDialogScroll");
        Assert.EndsWith("text \"Pieces: 25\"", Igra.Prikaz(izlaz, "PuzzleModeNames"));
        // Pieces are numbered from pp_r000, so 25 pieces end at pp_r024 and pp_r025 has no
        // renderer.
        Assert.Contains("renderer on", Igra.Prikaz(izlaz, "pp_r024"));
        Assert.Contains("no renderer", Igra.Prikaz(izlaz, "pp_r025"));
        // The share list: the apps the phone reported, 1.5 apart from the top, the scroll grown for each.
        Assert.Equal(4, Igra.Pozicija(izlaz, "com.facebook.katana").y, 2);
        Assert.Equal(2.5, Igra.Pozicija(izlaz, "com.whatsapp").y, 2);
        Assert.Contains("scale (1, 0.08, 1)", Igra.Prikaz(izlaz, "shareDialogScroll"));
        Assert.DoesNotContain("Exception in", izlaz);
    }

    [Fact]
    public void DrugaListaAplikacijaZamenjujePrvu()
    {
        using var igra = new Igra();
        // Each list is sent as a length followed by its names; the second one replaces the first
        // rather than adding to it.
        string izlaz = igra.Pokreni("send _init SetListOfInstalledAppsLength 1", "send _init SetListOfInstalledApps com.viber.voip",
            "send _init SetListOfInstalledAppsLength 1", "send _init SetListOfInstalledApps com.whatsapp",
            "tap slika1", "tap FirstPlayButton", "wait 1", "show com.whatsapp", "show com.viber.voip");
        // The newer app takes the top slot at y 4, while the older one is left at y 0 instead of a
        // list slot.
        Assert.Equal(4, Igra.Pozicija(izlaz, "com.whatsapp").y, 2);
        Assert.Equal(0, Igra.Pozicija(izlaz, "com.viber.voip").y, 2);
        Assert.DoesNotContain("Exception in", izlaz);
    }

    /// <summary>
    /// The knob is dragged to x -1.8, 1.8 or -1.2 after the Set_Dim message: 3 gives 3 × 3 = 9
    /// pieces, 10 gives 10 × 10 = 100, and with "pet", which is not a number, the label is expected
    /// to read 16.
    /// </summary>
    [Theory]
    [InlineData("Set_Dim_1 3", "-1.8", "Pieces: 9")]
    [InlineData("Set_Dim_8 10", "1.8", "Pieces: 100")]
    [InlineData("Set_Dim_2 pet", "-1.2", "Pieces: 16")]
    public void DimenzijaMenjaBrojKomadaNaKlizacu(string poruka, string x, string natpis)
    {
        using var igra = new Igra();
        string izlaz = igra.Pokreni("send _init " + poruka, "tap slika1", "drag Knob " + x + " -1", "show PuzzleModeNames");
        Assert.EndsWith("text \"" + natpis + "\"", Igra.Prikaz(izlaz, "PuzzleModeNames"));
    }

    [Fact]
    public void PonudeZaOtkljucavanjeKakoJeTelefonJavio()
    {
        using var igra = new Igra();
        Mreza(igra, "1", Mala, Velika);
        // VideoAdsChecked is sent three times, "ima" before tapping slika4, "mozda" while the
        // offers are open, then "nema"; the shows after each message record the layout it left.
        string izlaz = igra.Pokreni("send _init SetListOfInstalledAppsLength 1", "send _init SetListOfInstalledApps com.facebook.katana",
            "send _init Ima_Net 3G", "send _init VideoAdsChecked ima", "tap slika4", "send _init VideoAdsChecked mozda",
            "show ProContainerSaVideoOpcijom", "show unlock_watchVideo", "show unlock_Facebook", "show unlock_Twitter", "show unlockDialogScroll",
            "send _init VideoAdsChecked nema", "show unlock_watchVideo", "show unlock_Facebook", "show unlockDialogScroll");
        Assert.Equal(-100, Igra.Pozicija(izlaz, "ProContainerSaVideoOpcijom").y, 2);
        string[] video = Igra.Sve(izlaz, "unlock_watchVideo");
        string[] facebook = Igra.Sve(izlaz, "unlock_Facebook");
        string[] okvir = Igra.Sve(izlaz, "unlockDialogScroll");
        // With a video offer and one reported app, the video offer sits at (10, 0, -2), the app
        // offer below it at y -2, and the offer for an app not reported at x -10.
        Assert.StartsWith("unlock_watchVideo: position (10, 0, -2)", video[0]);
        Assert.StartsWith("unlock_Facebook: position (10, -2, -2)", facebook[0]);
        Assert.StartsWith("unlock_Twitter: position (-10, -2, -2)", Igra.Prikaz(izlaz, "unlock_Twitter"));
        // The scroll is 0.7 tall with two offers and 0.35, half of that, with one.
        Assert.Contains("scale (1, 0.7, 1)", okvir[0]);
        // An unknown answer changed nothing; "nema": the video offer goes and Facebook moves up.
        Assert.StartsWith("unlock_watchVideo: position (-10, -2, -2)", video[1]);
        Assert.StartsWith("unlock_Facebook: position (10, 0, -2)", facebook[1]);
        Assert.Contains("scale (1, 0.35, 1)", okvir[1]);
        Assert.DoesNotContain("Exception in", izlaz);
    }

    /// <summary>
    /// In every row the expected offset is the banner height over 1920: 192 gives 0.1, 384 gives
    /// 0.2, and 96.5 gives 0.0503, printed as 0.05 by "0.##"; the plain state "ucitan" gives no
    /// offset.
    /// </summary>
    [Theory]
    [InlineData("BannerSize 192", "ucitanAdMob", 0.1)]
    [InlineData("BannerSizeFacebook 384", "ucitanFacebook", 0.2)]
    [InlineData("BannerSize 192", "ucitan", 0)]
    [InlineData("BannerSize 96.5", "ucitanAdMob", 0.05)]
    public void BanerPomeraPodnozjeDokJePanelOtvoren(string visina, string stanje, double pomak)
    {
        using var igra = new Igra();
        // A phone whose language writes decimals with a comma; the phone sends a point.
        igra.Okruzenje["LC_ALL"] = "de_DE.UTF-8";
        string izlaz = igra.Pokreni("send _init " + visina, "send _init ChangeBannerLoadedState " + stanje,
            "tap aboutButton", "show Footer", "tap aboutButton", "show Footer");
        string[] podnozje = Igra.Sve(izlaz, "Footer");
        // The expected text is formatted with the invariant culture so it reads with a point
        // however the test machine is set; an offset of 0 prints as "0".
        Assert.StartsWith(string.Format(CultureInfo.InvariantCulture, "Footer: position (0, {0:0.##}, 0)", pomak), podnozje[0]);
        Assert.StartsWith("Footer: position (0, 0, 0)", podnozje[1]);
        Assert.Contains("Phone: currentActivity.ShowBanner()", izlaz);
        Assert.DoesNotContain("Exception in", izlaz);
    }

    // ---- Job 15: share, wallpaper, links ----

    [Fact]
    public void DeljenjeIPozadinaEkranaPisuSliku()
    {
        using var igra = new Igra();
        string izlaz = igra.Pokreni("tap slika1", "tap FirstPlayButton", "show pozadina", "tap Share", "show ShareObjectContainer",
            "tap com.whatsapp", "key Escape", "show ShareObjectContainer", "tap SetWall");
        string podeljena = Path.Combine(igra.Podaci, "Puzzle", "Shared.png");
        string zid = Path.Combine(igra.Podaci, "Puzzle", "Wallpaper.png");
        // Velicina reads each saved PNG's width and height, so the background texture must have
        // the same size as the files written for share and wallpaper.
        Assert.Contains("texture 1 " + Velicina(podeljena), Igra.Prikaz(izlaz, "pozadina"));
        Assert.Contains("texture 1 " + Velicina(zid), Igra.Prikaz(izlaz, "pozadina"));
        string[] dijalog = Igra.Sve(izlaz, "ShareObjectContainer");
        Assert.StartsWith("ShareObjectContainer: position (20, 0, 0)", dijalog[0]);
        Assert.StartsWith("ShareObjectContainer: position (0, 0, 0)", dijalog[1]);
        // The newline in the expected text requires ShareImage to follow SetAppForShare directly,
        // with the saved file's path.
        Assert.Contains("Phone: currentActivity.SetAppForShare(com.whatsapp)\nPhone: currentActivity.ShareImage(" + podeljena + ")", izlaz);
        Assert.Contains("Phone: currentActivity.wallpaper(" + zid + ")\nPhone: currentActivity.CheckWallpaper(The wallpaper is set)", izlaz);
        Assert.DoesNotContain("Exception in", izlaz);
    }

    [Fact]
    public void DugmadOtvarajuAdreseAProTraziDeljenjeIgre()
    {
        using var igra = new Igra();
        string[] dugmad = { "facebook", "googlePlus", "wizards", "ProVersion", "moreGames1", "moreGames2", "moreGames3", "moreGames4", "More" };
        // "tap Pro" is added after the nine link buttons, so its share request comes last and
        // opens no address.
        string izlaz = igra.Pokreni(dugmad.Select(d => "tap " + d).Append("tap Pro").ToArray());
        // Substring(9) drops "OpenURL: ", 9 characters; the addresses must come in the same order
        // as the buttons, one per tap.
        Assert.Equal(new[]
        {
            "https://www.facebook.com/example.studio",
            "https://plus.google.com/u/0/000000000000000000000/posts",
            "http://studio.example",
            "https://play.google.com/store/apps/details?id=com.example.puzzlepro",
            "https://play.google.com/store/apps/details?id=com.example.bubblecandy&hl=en",
            "https://play.google.com/store/apps/details?id=com.example.bubblemania&hl=en",
            "https://play.google.com/store/apps/details?id=com.example.dotsclicker&hl=en",
            "https://play.google.com/store/apps/details?id=com.example.game2048&hl=en",
            "https://play.google.com/store/apps/developer?id=Example+Studio",
        }, Igra.Sve(izlaz, "OpenURL").Select(l => l.Substring(9)));
        // Only output after "> tap Pro" is searched, so ShareApp must come from that tap.
        Assert.Contains("Phone: currentActivity.ShareApp()", izlaz.Substring(izlaz.IndexOf("> tap Pro")));
        Assert.DoesNotContain("Exception in", izlaz);
    }

    [Theory]
    [InlineData("samsung", "samsungapps://SellerDetail/exampleseller")]
    [InlineData("amazon", "http://www.amazon.com/gp/mas/dl/android?p=com.example.puzzles&showAll=1")]
    [InlineData("nepoznat", "https://play.google.com/store/apps/developer?id=Example+Studio")]
    public void ViseIgaraVodiUProdavnicuTelefona(string prodavnica, string adresa)
    {
        using var igra = new Igra();
        // MarketJe goes to splashScreen before More is tapped; an unknown store name falls back to
        // the same developer page that More opened in the previous test.
        string izlaz = igra.Pokreni("send splashScreen MarketJe " + prodavnica, "tap More");
        Assert.Equal(new[] { adresa }, Igra.Sve(izlaz, "OpenURL").Select(l => l.Substring(9)));
    }

    // ---- Job 16: the phone's picture ----

    [Fact]
    public void SlikaSaTelefonaOtvaraOpcijeIIgraSe()
    {
        using var igra = new Igra();
        // Slika writes Druga, 4 × 2, into the DCIM folder and returns its path for the
        // PostaviSliku message.
        string slika = Slika(igra, Druga);
        string izlaz = igra.Pokreni("send AndroidSlika PostaviSliku " + slika, "show StartMenuChoose", "show AndroidSlika",
            "tap AndroidSlika", "wait 1", "show pozadina", "show pp_r000");
        Assert.Contains("active True", Igra.Prikaz(izlaz, "StartMenuChoose"));
        // Its width over five heights, its depth a fifth.
        Assert.Contains("scale (0.4, 1, 0.2)", Igra.Prikaz(izlaz, "AndroidSlika"));
        Assert.EndsWith("texture (unnamed) 4x2", Igra.Prikaz(izlaz, "AndroidSlika"));
        Assert.Contains("Scene: GamePage", izlaz);
        Assert.EndsWith("texture (unnamed) 4x2", Igra.Prikaz(izlaz, "pozadina"));
        Assert.EndsWith("texture (unnamed) 4x2", Igra.Prikaz(izlaz, "pp_r000"));
        Assert.DoesNotContain("Exception in", izlaz);
    }

    /// <summary>
    /// Playing straight from the options uses the phone's picture, while Escape and a gallery pick
    /// replace it with slika1's own 8 × 8 texture.
    /// </summary>
    [Theory]
    [InlineData("texture (unnamed) 4x2", new[] { "tap FirstPlayButton" })]
    [InlineData("texture 1 8x8", new[] { "key Escape", "tap slika1", "tap FirstPlayButton" })]
    public void SlikaSaTelefonaVaziDokSeOpcijeNeZatvore(string tekstura, string[] komande)
    {
        using var igra = new Igra();
        string izlaz = igra.Pokreni(komande.Prepend("send AndroidSlika PostaviSliku " + Slika(igra, Druga)).Append("show pozadina").ToArray());
        Assert.EndsWith(tekstura, Igra.Prikaz(izlaz, "pozadina"));
    }

    [Fact]
    public void NepostojecaSlikaSaTelefonaNeMenjaNista()
    {
        using var igra = new Igra();
        string izlaz = igra.Pokreni("send AndroidSlika PostaviSliku " + Path.Combine(igra.Podaci, "nema.png"), "wait 1",
            "show StartMenuChoose", "show AndroidSlika", "tap AndroidSlika", "show pozadina");
        // The failed load is reported in the output but throws nothing, and leaves the options
        // hidden and AndroidSlika at unit scale without a texture.
        Assert.Contains("Couldn't open file", izlaz);
        Assert.Contains("active False", Igra.Prikaz(izlaz, "StartMenuChoose"));
        Assert.StartsWith("AndroidSlika: position (0, 0, 0), scale (1, 1, 1)", Igra.Prikaz(izlaz, "AndroidSlika"));
        Assert.DoesNotContain("texture", Igra.Prikaz(izlaz, "AndroidSlika"));
        Assert.DoesNotContain("Exception in", izlaz);
    }

    // ---- Job 18: small parts ----

    [Fact]
    public void SitniDeloviGalerije()
    {
        using var igra = new Igra();
        // The spinner of slika49 is shown one second apart; SettingsContainer and "Main Camera",
        // quoted because of the space, receive the animation and layer messages; then the about
        // page is opened, dragged and closed, and the knob dragged before the last show.
        string izlaz = igra.Pokreni("show slika49/spinner", "wait 1", "show slika49/spinner",
            "send SettingsContainer CheckAnimationB", "show slika2", "show Pro",
            "send \"Main Camera\" CheckAnimationE", "show slika3",
            "send SettingsContainer changeLayerA 3", "send SettingsContainer RenderLayerB 1", "send SettingsContainer RenderLayerBack 0",
            "send \"Main Camera\" changeLayerB 2", "send \"Main Camera\" RenderLayerA 0", "send \"Main Camera\" changeLayerABBack 1",
            "tap aboutButton", "show AboutBack", "drag AboutBack 0 4", "show AboutBack", "tap aboutButton",
            "tap slika1", "drag Knob 1.2 -1", "wait 1", "show Knob");
        // The spinner of a picture still loading turns 50° a second.
        Assert.Equal(50, Okret(izlaz, "spinner"), 1);
        // The messages sent above are expected to turn off the colliders of slika2 and Pro and
        // leave slika3's on.
        Assert.Contains("collider off", Igra.Prikaz(izlaz, "slika2"));
        Assert.Contains("collider off", Igra.Prikaz(izlaz, "Pro"));
        Assert.Contains("collider on", Igra.Prikaz(izlaz, "slika3"));
        Assert.Contains("down-1 0", izlaz);
        // The about page stays within its bounds (opened far below here, it is held at the lower one);
        // after a drag up it coasts on past the finger.
        foreach (string strana in Igra.Sve(izlaz, "AboutBack"))
        {
            Assert.Equal(0, Igra.Pozicija(strana, "AboutBack").x, 2);
            Assert.InRange(Igra.Pozicija(strana, "AboutBack").y, -14f, 30.5f);
        }
        // The drag ends at y 4, so a last y above 4 shows the page kept moving.
        Assert.True(Igra.Pozicija(izlaz, "AboutBack").y > 4);
        // The knob's slider stays where the finger left it.
        Assert.Equal(1.2, Igra.Pozicija(izlaz, "Knob").x, 2);
        // Neither the editor message nor a missing-receiver warning may appear for any message
        // sent above.
        Assert.DoesNotContain("Ovo je editor", izlaz);
        Assert.DoesNotContain("has no receiver", izlaz);
        Assert.DoesNotContain("Exception in", izlaz);
    }

    [Fact]
    public void SitniDeloviIgre()
    {
        using var igra = new Igra();
        // The two LoadingScene shows are one second apart, so Okret gives its turn per second.
        string izlaz = igra.Pokreni("tap slika1", "tap FirstPlayButton", "show LoadingScene", "wait 1", "show LoadingScene",
            "wait 1", "show LevoGranica", "show DesnoGranica");
        Assert.Equal(70, Okret(izlaz, "LoadingScene"), 1);
        // The borders stay on the screen's edges.
        Assert.Equal(-2.81, Igra.Pozicija(izlaz, "LevoGranica").x, 2);
        Assert.Equal(2.81, Igra.Pozicija(izlaz, "DesnoGranica").x, 2);
        Assert.DoesNotContain("Exception in", izlaz);
    }

    // ---- helpers ----

    /// <summary>The picture list (version, then 54 entries linking to the thumb and the full picture) and the
    /// licence, as files on this machine that the game's links point at.</summary>
    static void Mreza(Igra igra, string verzija, string mala, string velika)
    {
        // All list files go under Podaci/mreza, so each Igra's data folder holds its own copy.
        string mesto = Path.Combine(igra.Podaci, "mreza");
        Directory.CreateDirectory(mesto);
        File.WriteAllBytes(Path.Combine(mesto, "mala.png"), Convert.FromBase64String(mala));
        File.WriteAllBytes(Path.Combine(mesto, "velika.png"), Convert.FromBase64String(velika));
        // The first array element only carries jsonVerzija; the 54 entries after it are the
        // pictures.
        var stavke = new List<string> { "{\"jsonVerzija\": \"" + verzija + "\"}" };
        for (int i = 0; i < 54; i++)
        {
            // Every entry links to the same two files, so replacing those files changes what all
            // links serve.
            stavke.Add("{\"urlMaleSlike\": \"file://" + mesto + "/mala.png\", \"urlVelikeSlikeZaPrikaz\": \"file://" + mesto + "/velika.png\"}");
        }
        // Joined with commas inside brackets, the items form one JSON array.
        File.WriteAllText(Path.Combine(mesto, "lista.json"), "[" + string.Join(",\n", stavke) + "]");
        File.WriteAllText(Path.Combine(mesto, "licenca.txt"), Licenca);
        igra.Okruzenje["LINK_ZA_JSON"] = "file://" + Path.Combine(mesto, "lista.json");
        igra.Okruzenje["LINK_ZA_LICENCE"] = "file://" + Path.Combine(mesto, "licenca.txt");
    }

    /// <summary>A picture in the phone's own storage.</summary>
    static string Slika(Igra igra, string png)
    {
        // The folder is created first because WriteAllBytes does not create missing directories.
        string put = Path.Combine(igra.Podaci, "DCIM", "slika.png");
        Directory.CreateDirectory(Path.GetDirectoryName(put));
        File.WriteAllBytes(put, Convert.FromBase64String(png));
        return put;
    }

    /// <summary>"W×H" from a PNG file's header.</summary>
    static string Velicina(string png)
    {
        byte[] b = File.ReadAllBytes(png);
        // After the 8-byte PNG signature come the IHDR chunk's 4-byte length and 4-byte type, so
        // width is bytes 16–19 and height 20–23, each big-endian; bytes 0, 0, 0, 4 give 4.
        return (b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19]) + "x" + (b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23]);
    }

    /// <summary>How far NAME turned between its first and its last `show`, in degrees.</summary>
    static double Okret(string izlaz, string ime)
    {
        double[] z = Igra.Sve(izlaz, ime).Select(l =>
        {
            // 10 is the length of "rotation (", so od points at the first number inside the
            // brackets.
            int od = l.IndexOf("rotation (") + 10;
            // The third comma-separated value is the z angle, parsed with the invariant culture.
            return double.Parse(l.Substring(od, l.IndexOf(')', od) - od).Split(", ")[2], CultureInfo.InvariantCulture);
        }).ToArray();
        // The difference is brought into 0–360: a turn from 350 to 40 gives -310, which % 360
        // keeps at -310, adding 360 makes 50, and the final % 360 keeps 50.
        return ((z[z.Length - 1] - z[0]) % 360 + 360) % 360;
    }
}
