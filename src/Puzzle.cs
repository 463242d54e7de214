using UnityEngine;
using System.Collections.Generic;
using PuzzleData;

/// <summary>
/// The level (on empty_LevelControl): cuts the chosen picture into n × n pieces pp_r### under
/// parents par_###, lays the parents shuffled in a row in the tray (Kontejner) at the bottom, moves a
/// piece taken out of the tray onto the board, restores a saved game, ends the game when all pieces
/// are in one group and gives the hint (btnHelp).
/// </summary>
public class Puzzle : MonoBehaviour
{
	public static PuzzlePieceData[] AllPuzzlePieces;
	public static int ukupanBrKom;
	public static int brojKomX;
	public static float KorakPomeranja = 0.01f;
	public static float minVisinaKomadica;
	public static float maxVisinaKomadica;
	public static bool madeMove;

	public bool take;
	public float Sx;
	public float Sy;
	public bool bKraj;
	public List<string> ivica = new List<string>();
	public List<string> saStrane = new List<string>();

	// Scrolling the tray (PomerajSlajder): Kontejner's x goes from granica_levo down to granica_desno,
	// ImgSlider from pocetnaPozZaSkrol to krajnjaPozZaSkrol; opsegVazenja and velicinaLinije in hundredths.
	public bool pomeraj;
	public Vector3 pomeramo;
	public float granica_levo;
	public float granica_desno;
	public float opsegVazenja;
	public float velicinaLinije = 500;
	public float pocetnaPozZaSkrol = -2.5f;
	public float krajnjaPozZaSkrol = 2.5f;

	private Transform kontejner;
	private List<Transform> traka = new List<Transform>();
	private Transform izabrani;
	private float levaIvica;
	private float korakTrake;
	private float pocetakPrevlacenja;

	void Start()
	{
		// The statics belong to one game: a new scene starts a new one.
		AllPuzzlePieces = null;
		madeMove = false;
		minVisinaKomadica = 0;
		maxVisinaKomadica = 0;
	}

	void Update()
	{
		if (AllPuzzlePieces == null)
		{
			// A downloaded picture arrives a few frames late.
			if (PodesiScenu.instanca != null && PodesiScenu.instanca.IMG != null)
			{
				NapraviSlagalicu();
			}
			return;
		}
		if (Input.GetMouseButtonDown(0))
		{
			take = false;
			izabrani = null;
			RaycastHit hit;
			if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
			{
				if (hit.transform == kontejner)
				{
					pomeraj = true;
					pocetakPrevlacenja = Camera.main.ScreenToWorldPoint(Input.mousePosition).x - kontejner.position.x;
				}
				else if (hit.transform.parent != null && hit.transform.parent.parent == kontejner)
				{
					take = true;
					izabrani = hit.transform.parent;
				}
			}
		}
		if (pomeraj)
		{
			pomeramo.x = Camera.main.ScreenToWorldPoint(Input.mousePosition).x - pocetakPrevlacenja;
			pomeraj = Input.GetMouseButton(0);
		}
	}

	void NapraviSlagalicu()
	{
		int[] dimenzije = { Podesavanja.dimenzija_01, Podesavanja.dimenzija_02, Podesavanja.dimenzija_03, Podesavanja.dimenzija_04, Podesavanja.dimenzija_05, Podesavanja.dimenzija_06, Podesavanja.dimenzija_07, Podesavanja.dimenzija_08 };
		int n = dimenzije[PlayerPrefs.GetInt("PuzzleLEvel", 2) - 1];
		bool ucitaj = PlayerPrefs.GetString("LoadGame") == "Yes" && PlayerPrefs.HasKey("pp_r000X");
		if (ucitaj)
		{
			// A saved game keeps its own level (the Cut panel may have changed PuzzleLEvel since):
			// SaveGame wrote every piece, so their count is n · n.
			int sacuvano = 0;
			while (PlayerPrefs.HasKey("pp_r" + sacuvano.ToString().PadLeft(3, '0') + "X"))
			{
				sacuvano++;
			}
			n = (int)System.Math.Round(System.Math.Sqrt(sacuvano));
		}
		brojKomX = n;
		ukupanBrKom = n * n;
		AllPuzzlePieces = new PuzzlePieceData[ukupanBrKom];
		bool oble = PlayerPrefs.GetString("Mode", "oble") == "oble";
		// The same seed for the same level, so a restored game gets the same shapes.
		System.Random oblici = new System.Random(n);

		// A piece is a unit quad scaled to one cell of the board, so one grid step is razmak 1 · Sx.
		Transform tabla = GameObject.Find("pozadina2").transform;
		Sx = tabla.localScale.x / n;
		Sy = tabla.localScale.y / n;
		float velicinaUTraci = Mathf.Min(Sx * 0.8f, 1.2f);
		korakTrake = velicinaUTraci + 0.2f;
		levaIvica = Camera.main.ViewportToWorldPoint(Vector3.zero).x;
		kontejner = GameObject.Find("Kontejner").transform;
		// The trigger runs along the whole strip, 2 high; a piece whose centre leaves it is out of the tray.
		kontejner.GetComponent<BoxCollider>().size = new Vector3(1000, 2, 1000);

		Transform[] roditelji = new Transform[ukupanBrKom];
		for (int i = 0; i < ukupanBrKom; i++)
		{
			int x = i % n;
			int y = i / n;
			string broj = i.ToString().PadLeft(3, '0');
			GameObject komad = new GameObject("pp_r" + broj);
			komad.tag = "PuzzlePiece";
			MeshRenderer slika = komad.AddComponent<MeshRenderer>();
			slika.material.mainTexture = PodesiScenu.instanca.IMG;
			slika.material.mainTextureScale = new Vector2(1f / n, 1f / n);
			// Texture v grows upward and rows downward: row 0 is the top of the picture.
			slika.material.mainTextureOffset = new Vector2((float)x / n, (float)(n - 1 - y) / n);
			komad.AddComponent<BoxCollider>();
			komad.AddComponent<AudioSource>();
			PuzzlePiece pp = komad.AddComponent<PuzzlePiece>();
			// The border is straight; an inner side is the opposite of the side it meets.
			pp.StrGore = y == 0 ? Strana.ravno : Suprotna(AllPuzzlePieces[i - n].StrDole);
			pp.StrLevo = x == 0 ? Strana.ravno : Suprotna(AllPuzzlePieces[i - 1].StrDesno);
			pp.StrDole = y == n - 1 || !oble ? Strana.ravno : (Strana)oblici.Next(2);
			pp.StrLesno = x == n - 1 || !oble ? Strana.ravno : (Strana)oblici.Next(2);
			Vector3 mesto = new Vector3(tabla.position.x + (x - (n - 1) / 2f) * Sx, tabla.position.y + ((n - 1) / 2f - y) * Sy, 0);
			AllPuzzlePieces[i] = new PuzzlePieceData(komad, mesto, i, x, y, 1, Sx, Sy, pp.StrGore, pp.StrDole, pp.StrLevo, pp.StrLesno);
			if (x == 0 || y == 0 || x == n - 1 || y == n - 1)
			{
				saStrane.Add(komad.name);
			}
			if ((x == 0 || x == n - 1) && (y == 0 || y == n - 1))
			{
				ivica.Add(komad.name);
			}

			// In the tray a piece is shrunk and 100 nearer the camera than its parent.
			GameObject roditelj = new GameObject("par_" + broj);
			roditelj.tag = "PuzzlePieceParent";
			roditelj.transform.SetParent(kontejner, false);
			komad.transform.SetParent(roditelj.transform, false);
			komad.transform.localPosition = new Vector3(0, 0, -100);
			komad.transform.localScale = new Vector3(velicinaUTraci, velicinaUTraci, 1);
			roditelji[i] = roditelj.transform;
			traka.Add(roditelj.transform);
		}
		for (int i = traka.Count - 1; i > 0; i--)
		{
			int j = Random.Range(0, i + 1);
			Transform t = traka[i];
			traka[i] = traka[j];
			traka[j] = t;
		}

		if (ucitaj)
		{
			Debug.Log("Ucitavam sacuvanu igru");
			// The keys of PodesiScenu.SaveGame: par_###X/Y/Z, pp_r###X/Y/Z, and par_###pp_r### for each member.
			for (int i = 0; i < ukupanBrKom; i++)
			{
				Transform komad = AllPuzzlePieces[i].komadic.transform;
				for (int j = 0; j < ukupanBrKom; j++)
				{
					if (PlayerPrefs.HasKey(roditelji[j].name + komad.name))
					{
						Vector3 pozRoditelja = Ucitaj(roditelji[j].name);
						Vector3 poz = Ucitaj(komad.name);
						if (poz.z > pozRoditelja.z - 50)
						{
							// It was on the board.
							roditelji[j].parent = null;
							traka.Remove(roditelji[j]);
							komad.localScale = new Vector3(Sx, Sy, 1);
							maxVisinaKomadica = Mathf.Min(maxVisinaKomadica, pozRoditelja.z);
							minVisinaKomadica = Mathf.Max(minVisinaKomadica, pozRoditelja.z);
						}
						roditelji[j].position = pozRoditelja;
						komad.parent = roditelji[j];
						komad.position = poz;
					}
				}
			}
			for (int j = 0; j < ukupanBrKom; j++)
			{
				if (roditelji[j].childCount == 0)
				{
					traka.Remove(roditelji[j]);
					Destroy(roditelji[j].gameObject);
				}
			}
			// The tray keeps its order and, through its first slot, its scroll.
			traka.Sort((a, b) => a.position.x.CompareTo(b.position.x));
			if (traka.Count > 0)
			{
				kontejner.position = new Vector3(traka[0].position.x - levaIvica - korakTrake / 2, kontejner.position.y, kontejner.position.z);
			}
			// Used up: a replay (PlayAgain) starts a new game.
			PlayerPrefs.SetString("LoadGame", "No");
		}
		// Only a piece in the tray has a Rigidbody: PovecajKomponentu's trigger sees it leave.
		foreach (Transform roditelj in traka)
		{
			roditelj.GetChild(0).gameObject.AddComponent<Rigidbody>().isKinematic = true;
		}
		PoredjajTraku();
	}

	static Strana Suprotna(Strana strana)
	{
		if (strana == Strana.ravno)
		{
			return strana;
		}
		return strana == Strana.ispupcenje ? Strana.udubljenje : Strana.ispupcenje;
	}

	static Vector3 Ucitaj(string ime)
	{
		return new Vector3(PlayerPrefs.GetFloat(ime + "X"), PlayerPrefs.GetFloat(ime + "Y"), PlayerPrefs.GetFloat(ime + "Z"));
	}

	/// <summary>
	/// Puts the tray's parents in a row from the left edge of the screen and sets how far it scrolls.
	/// </summary>
	void PoredjajTraku()
	{
		for (int i = 0; i < traka.Count; i++)
		{
			traka[i].localPosition = new Vector3(levaIvica + (i + 0.5f) * korakTrake, 0, 0);
		}
		// At granica_desno the last slot ends at the right edge of the screen.
		granica_desno = Mathf.Min(0, -2 * levaIvica - traka.Count * korakTrake);
		opsegVazenja = (granica_levo - granica_desno) * 100;
		// Keeps Kontejner inside the new bounds and ImgSlider with it.
		pomeramo.x = kontejner.position.x;
		SendMessage("PomeramoKontejner");
	}

	/// <summary>
	/// On release (PuzzlePiece): a piece still taken goes back to its slot (false); one that left the
	/// tray, restored by PovecajKomponentu, moves out of Kontejner onto the board (true).
	/// </summary>
	public bool ProveriPozicijuKomada()
	{
		if (izabrani == null || izabrani.parent != kontejner)
		{
			return true;
		}
		bool naTabli = !take;
		if (naTabli)
		{
			// PovecajKomponentu shifts a piece that leaves near the left edge: its parent follows it.
			Transform komad = izabrani.GetChild(0);
			izabrani.parent = null;
			izabrani.position = komad.position;
			komad.localPosition = Vector3.zero;
			traka.Remove(izabrani);
		}
		take = false;
		PoredjajTraku();
		return naTabli;
	}

	Transform Roditelj(int i)
	{
		return AllPuzzlePieces[i].komadic.transform.parent;
	}

	/// <summary>
	/// The hint: joins one piece to a true neighbour's group (one on the board if there is one) as a
	/// correct drop does; a piece in the tray comes out of it first.
	/// </summary>
	public void SetHelp()
	{
		PuzzlePieceData komad = null;
		PuzzlePieceData sused = null;
		for (int i = 0; i < ukupanBrKom; i++)
		{
			int x = i % brojKomX;
			foreach (int j in new int[] { x > 0 ? i - 1 : -1, x < brojKomX - 1 ? i + 1 : -1, i - brojKomX, i + brojKomX })
			{
				if (j < 0 || j >= ukupanBrKom || Roditelj(i) == Roditelj(j))
				{
					continue;
				}
				if (sused == null || (Roditelj(j).parent == null && Roditelj(sused.redniBroj).parent != null))
				{
					komad = AllPuzzlePieces[i];
					sused = AllPuzzlePieces[j];
				}
			}
		}
		if (sused == null)
		{
			return;
		}
		Debug.Log("Pomoc: " + komad.komadic.name + " uz " + sused.komadic.name);
		foreach (PuzzlePieceData podatak in new PuzzlePieceData[] { sused, komad })
		{
			Transform roditelj = podatak.komadic.transform.parent;
			if (roditelj.parent == kontejner)
			{
				// Out of the tray as PovecajKomponentu restores a piece; the neighbour to its solved place.
				podatak.komadic.transform.localScale = new Vector3(Sx, Sy, 1);
				podatak.komadic.transform.localPosition = Vector3.zero;
				Destroy(podatak.komadic.GetComponent<Rigidbody>());
				roditelj.parent = null;
				roditelj.position = podatak.PocetnaPozicija;
				traka.Remove(roditelj);
			}
		}
		PoredjajTraku();

		Transform par1 = komad.komadic.transform.parent;
		Transform par2 = sused.komadic.transform.parent;
		Vector3 cilj = sused.TrenutnaPozicija + new Vector3((komad.redX - sused.redX) * Sx, (sused.redY - komad.redY) * Sy, 0);
		par1.position += cilj - komad.TrenutnaPozicija;
		List<Transform> deca = new List<Transform>();
		foreach (Transform tr in par1)
		{
			deca.Add(tr);
		}
		foreach (Transform tr in deca)
		{
			tr.parent = par2;
			tr.localPosition = new Vector3(tr.localPosition.x, tr.localPosition.y, 0);
		}
		Destroy(par1.gameObject);
		minVisinaKomadica += KorakPomeranja;
		par2.position = new Vector3(par2.position.x, par2.position.y, minVisinaKomadica);
		madeMove = true;
		ProveraKraja();
	}

	/// <summary>
	/// After each join: with every piece in one group the game is over and its buttons are shown.
	/// </summary>
	public static void ProveraKraja()
	{
		Transform roditelj = AllPuzzlePieces[0].komadic.transform.parent;
		foreach (PuzzlePieceData podatak in AllPuzzlePieces)
		{
			if (podatak.komadic.transform.parent != roditelj)
			{
				return;
			}
		}
		Debug.Log("Slagalica je slozena!");
		GameObject.Find("empty_LevelControl").GetComponent<Puzzle>().bKraj = true;
		GameObject.Find("NextGame").SetActive(true);
		GameObject.Find("HomeOptionEndGame").SetActive(true);
	}
}
