// The start (player/): the scenes. No scene files are shipped, so each builder makes the objects that
// hold the game's scripts and gives them what Unity's inspector would. Objects that scripts only look up
// by name are made empty by the engine stand-in on their first lookup, so they are not built here.
// Components start in the order they are added: the audio and SetSettings (Lokalizacija, PodesiScenu)
// come before the scripts whose Start reads them.
using UnityEngine;

static class Sceny
{
    /// <summary>Songs on the jukebox; the last one is locked.</summary>
    const int BrojPesama = 5;

    static Texture2D prazna;

    /// <summary>Host.SceneBuilder: called with the scene's name after the old objects went.</summary>
    public static void Napravi(string scena)
    {
        switch (scena)
        {
            case "splash":
                Splash();
                break;
            case "GalleryPage":
                Galerija();
                break;
            case "GamePage":
                Igra();
                break;
            default:
                Host.Print("player: no builder for scene " + scena);
                break;
        }
    }

    /// <summary>The splash picture, and _init, which lives across scenes.</summary>
    static void Splash()
    {
        Kamera();
        GameObject init = Obj("_init");
        init.AddComponent<AD_tools>();
        init.AddComponent<DugmiciKomunikacija>();
        init.AddComponent<Komunikacija>();
        init.AddComponent<Podesavanja>();
        init.AddComponent<Resize>();
        Obj("splashScreen").AddComponent<splashScreen>();
    }

    /// <summary>The gallery: 102 pictures in rows of three under "down", the options for a picked one.</summary>
    static void Galerija()
    {
        GameObject kamera = Kamera();
        Zvuk();
        PostaviScenu(new[] { 14, 15, 16, 64 }, new[] { "FacebookText", "InstagramText", "TwitterText", "KupiTextDole" });

        // The list: slika1 … slika102, three to a row 1.5 apart; Slajder puts "down" at y -14, so the
        // first row sits near the top of the screen.
        GameObject down = Obj("down");
        for (int i = 1; i <= 102; i++)
        {
            Slika(down, i);
        }

        Sprite[] maske = Sprajtovi(30, 1);
        GameObject opcije = Obj("StartMenuChoose");
        opcije.SetActive(false);
        GameObject igraj = Obj("FirstPlayButton", opcije, 0, -3);
        GameObject ucitava = Obj("LoadingButton", opcije, 0, -3);
        Obj("Knob", opcije, -1.5f, -1).AddComponent<Slider>();
        SaSprajtom(Obj("maskaZaIgru", opcije, 0, 1.5f), maske[2], true);

        GameObject loader = Obj("LoaderSlicica");
        LoaderSlicica ls = loader.AddComponent<LoaderSlicica>();
        ls.galerija = down;
        ls.slika1 = GameObject.Find("slika1");

        // The list scrolls from -14 in steps of 1.5; 34 rows: at 31 the last row is in view.
        GameObject klizac = Obj("GalerijaSlajder");
        Slajder_I_Kliker_Gore_Dole_Shop sk = klizac.AddComponent<Slajder_I_Kliker_Gore_Dole_Shop>();
        sk.objekat_koji_se_pomera = down.transform;
        sk.parent_od_dugmica = down.transform;
        sk.pozadina_za_kliktanje = down.transform;
        sk.granica_ = 31;
        klizac.AddComponent<KontrolerGalerije>().Slajder_i_Kliker = klizac.transform;

        GalleryScene gs = kamera.AddComponent<GalleryScene>();
        gs.startOptions = opcije;
        gs.playButton = igraj;
        gs.playDugme = igraj;
        gs.loadingButton = ucitava;
        gs.loadDugme = ucitava;
        kamera.AddComponent<PomeranjeStranice>().maskeZaSlike = maske;

        GameObject android = Obj("AndroidSlika");
        android.AddComponent<MeshRenderer>();
        android.AddComponent<Postavi>();
        Obj("SettingsContainer").AddComponent<Provera>();
        Zajednicko();
    }

    /// <summary>One picture of the list: 0 frame, 1 Kupi (lock, label), 2 solved marks, 3 spinner.</summary>
    static void Slika(GameObject down, int i)
    {
        int red = (i - 1) / 3, kolona = (i - 1) % 3;
        GameObject slika = Obj("slika" + i, down, (kolona - 1) * 1.5f, 17.5f - 1.5f * red);
        SaSprajtom(slika, i <= 48 ? Sprajt(i.ToString()) : null, true);
        SaSprajtom(Obj("okvir", slika), Sprajt("okvir"), true);

        // Every fourth picture is a locked premium one. For 52 … 100 the lock shows once their thumb
        // has come (LoaderSlicica.CheckFreeBanner); until then the spinner keeps them from being picked.
        bool zakljucana = i % 4 == 0 && i <= 48;
        GameObject kupi = Obj("Kupi", slika);
        SaSprajtom(Obj("katanac", kupi), Sprajt("katanac"), zakljucana);
        GameObject natpis = Obj("KupiText", kupi);
        natpis.AddComponent<TextMesh>();
        natpis.GetComponent<MeshRenderer>().enabled = zakljucana;
        if (i % 4 == 0 && i <= 100)
        {
            natpis.tag = "KupiTekst";
        }

        GameObject reseno = Obj("reseno", slika);
        SaSprajtom(Obj("reseno1", reseno), Sprajt("reseno"), true);
        SaSprajtom(Obj("reseno2", reseno), Sprajt("reseno"), true);

        // Pictures 49 … 102 wait for their thumb from the network, with a turning spinner.
        GameObject spiner = Obj("spinner", slika);
        SaSprajtom(spiner, Sprajt("spinner"), true);
        if (i >= 49)
        {
            spiner.AddComponent<RotateLoader>();
        }
        else
        {
            spiner.SetActive(false);
        }
    }

    /// <summary>The game: the board, the tray (Kontejner), the end buttons, the share list.</summary>
    static void Igra()
    {
        GameObject kamera = Kamera();
        Zvuk();
        PostaviScenu(new[] { 55, 56, 57 }, new[] { "PuzzleLevoText", "MoreDoleText", "ProDoleText" });

        // A game opened straight from the options (the same picture again, the phone's picture) runs
        // PodesiScenu.Setlook, which reads the mask and the mask list; here the list's script is off.
        Sprite[] maske = Sprajtovi(30, 1);
        SaSprajtom(Obj("maskaZaIgru"), maske[2], false);
        PomeranjeStranice ps = kamera.AddComponent<PomeranjeStranice>();
        ps.maskeZaSlike = maske;
        ps.enabled = false;

        GameObject kontrola = Obj("empty_LevelControl");
        kontrola.AddComponent<Puzzle>();
        kontrola.AddComponent<PomerajSlajder>();

        // The tray: a trigger along the strip (Puzzle sizes it) that sees pieces dragged out of it.
        GameObject kontejner = Obj("Kontejner", null, 0, -4);
        BoxCollider traka = kontejner.AddComponent<BoxCollider>();
        traka.isTrigger = true;
        kontejner.AddComponent<PovecajKomponentu>();
        Obj("ImgSlider", null, 0, -5);
        // The end-of-game buttons wait hidden until Puzzle.ProveraKraja shows them.
        Obj("NextGame").SetActive(false);
        Obj("HomeOptionEndGame").SetActive(false);

        GameObject tabla = Obj("pozadina2", null, 0, 0.5f);
        tabla.transform.localScale = new Vector3(5, 5, 1);
        tabla.AddComponent<MeshRenderer>();

        // The share list: ShareList moves the apps the phone reported under listaZaShare.
        GameObject deljenje = Obj("ShareObjectContainer");
        Obj("shareDialogScroll", deljenje);
        Obj("listaZaShare", deljenje).AddComponent<ShareList>();

        GameObject ucitavanje = Obj("LoadingScene");
        SaSprajtom(ucitavanje, Sprajt("loading"), false);
        ucitavanje.AddComponent<RotateSceneLoader>();
        SaSprajtom(Obj("LoadingBackground"), Sprajt("loading"), false);
        Obj("LevoGranica").AddComponent<Granica>();
        Obj("DesnoGranica").AddComponent<Granica>();
        Zajednicko();
    }

    /// <summary>Parts both pages have: language, the small gallery, backgrounds, jukebox, about page, ad footer.</summary>
    static void Zajednicko()
    {
        Obj("Language").AddComponent<Jezici>();

        // The small gallery of the settings: levelN shows picture N (its sprite's name), PlayAgain plays it.
        GameObject nivoi = Obj("GalleryLevels", Obj("GalleryContainer", Obj("GLContainer")));
        for (int i = 1; i <= 48; i++)
        {
            SaSprajtom(Obj("level" + i, nivoi, ((i - 1) % 3 - 1) * 1.5f, -1.5f * ((i - 1) / 3)), Sprajt(i.ToString()), true);
        }

        // Backgrounds 1–5 are free, 6–10 locked (their Kupi shows); background 1 is checked.
        GameObject pozadine = Obj("BackgroundGamesContainer");
        Obj("Backgrounds", pozadine);
        for (int i = 1; i <= 10; i++)
        {
            GameObject blok = Obj("BackgroundBlock" + i, pozadine, 0, -1.5f * i);
            SaSprajtom(Obj("Kupi", blok), Sprajt("kupi"), i > 5);
            GameObject cek = Obj("checkBackNum" + i, blok);
            SaSprajtom(cek, Sprajt("check"), i == 1);
            SaSprajtom(Obj("backCheck", cek), Sprajt("check"), i == 1);
        }

        // The more-games list scrolls through MoreGames' parent.
        Obj("MoreGames", Obj("MoreGamesContainer"));

        GameObject dzuboks = Obj("JukeBoxGamesContainer");
        GameObject lista = Obj("Playlist", dzuboks);
        for (int i = 1; i <= BrojPesama; i++)
        {
            GameObject pusti = Obj("PlayMusic" + i, lista, 0, -1.2f * i);
            SaSprajtom(Obj("playicon", pusti), Sprajt("play"), true);
            GameObject pesma = Obj("SongData" + i, dzuboks, 0, -1.2f * i);
            SaSprajtom(Obj("NijeKupljeno", pesma), Sprajt("kupi"), i == BrojPesama);
        }

        GameObject oAplikaciji = Obj("AboutContainer");
        oAplikaciji.AddComponent<ScrollAbout>().aboutScreen = Obj("AboutBack", oAplikaciji).transform;
        Obj("Footer").AddComponent<ReklameRade>();
    }

    /// <summary>"Main Camera": orthographic, 5 units half height, looking at the origin.</summary>
    static GameObject Kamera()
    {
        GameObject kamera = Obj("Main Camera", null, 0, 0, -10);
        kamera.tag = "MainCamera";
        Camera c = kamera.AddComponent<Camera>();
        c.orthographic = true;
        c.orthographicSize = 5;
        return kamera;
    }

    /// <summary>"AudioHolder": the music and effects, as blank clips.</summary>
    static void Zvuk()
    {
        GameObject zvuk = Obj("AudioHolder");
        zvuk.AddComponent<AudioSource>();
        AudioScript a = zvuk.AddComponent<AudioScript>();
        a.pesme = Klipovi("pesma", BrojPesama);
        a.efekti = Klipovi("efekat", 2);
    }

    /// <summary>"SetSettings": Lokalizacija with its inspector-only labels, and PodesiScenu.</summary>
    static void PostaviScenu(int[] slotovi, string[] imena)
    {
        GameObject set = Obj("SetSettings");
        Lokalizacija lok = set.AddComponent<Lokalizacija>();
        lok.Tekstovi = new TextMesh[77];
        for (int i = 0; i < slotovi.Length; i++)
        {
            lok.Tekstovi[slotovi[i]] = Obj(imena[i]).AddComponent<TextMesh>();
        }
        PodesiScenu ps = set.AddComponent<PodesiScenu>();
        ps.sprajtovi = Sprajtovi(50, 0);
        ps.CloseBTN = Obj("CLOSE");
        ps.pozadina = Obj("pozadina", null, 0, 0.5f);
        ps.pozadina.AddComponent<MeshRenderer>();
    }

    static GameObject Obj(string ime, GameObject roditelj = null, float x = 0, float y = 0, float z = 0)
    {
        GameObject go = new GameObject(ime);
        if (roditelj != null)
        {
            go.transform.SetParent(roditelj.transform, false);
        }
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static void SaSprajtom(GameObject go, Sprite sprajt, bool ukljucen)
    {
        SpriteRenderer sr = go.AddComponent<SpriteRenderer>();
        sr.sprite = sprajt;
        sr.enabled = ukljucen;
    }

    /// <summary>A blank sprite (4 × 4, all on one blank texture).</summary>
    static Sprite Sprajt(string ime)
    {
        if (prazna == null)
        {
            prazna = new Texture2D(4, 4);
        }
        Sprite s = Sprite.Create(prazna, new Rect(0, 0, 4, 4), new Vector2(0.5f, 0.5f));
        s.name = ime;
        return s;
    }

    /// <summary>n blank sprites named prvi, prvi+1, …</summary>
    static Sprite[] Sprajtovi(int n, int prvi)
    {
        Sprite[] niz = new Sprite[n];
        for (int i = 0; i < n; i++)
        {
            niz[i] = Sprajt((prvi + i).ToString());
        }
        return niz;
    }

    static AudioClip[] Klipovi(string ime, int n)
    {
        AudioClip[] niz = new AudioClip[n];
        for (int i = 0; i < n; i++)
        {
            niz[i] = AudioClip.Create(ime + (i + 1), 4410, 1, 44100, false);
        }
        return niz;
    }
}
