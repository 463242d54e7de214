/*
 * Fetches a JSON list of picture addresses, then saves thumbnails and full pictures in folders
 * under the app's persistent data path and shows the thumbs in a gallery object. Start creates the
 * folders and scans the disk for the unbroken run of saved files. Update then moves on one picture
 * per frame. dozvoljen_download lets the two Update loops start only one download at a time, and
 * each coroutine reopens it when it ends. All thumbs finish before large pictures start, and large
 * pictures download only on wifi. After that the licence text is fetched and added to the credits,
 * and a newer JSON version number wipes the saved folders.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SimpleJSON;

public class LoaderSlicica: MonoBehaviour {

	/// <summary>
	/// Single instance kept by Awake; Start and Update call through it.
	/// </summary>
	public static LoaderSlicica Loader;

	public GameObject galerija;
	public GameObject slika1;

	private string jsonString;
	private bool jsonFinished = false;
	private bool licenceFinished = false;
	private bool postavljenCredits=false;
	private JSONData itemData;
	private string[] adresaMaleSlike;
	/// <summary>
	/// Large picture addresses in JSON order; index 0 is saved as pic_49, so picture file number n
	/// uses index n - 49.
	/// </summary>
	public string[] adresaVelikeSlike;
	private string rawJson;

	/// <summary>
	/// File number of the highest large picture in the unbroken run found on disk; 48 means none,
	/// as names start at 49.
	/// </summary>
	public int lastDownloadedPicture=48;
	/// <summary>
	/// File number the next large picture is saved under; it moves with brojacVelikih and stays 49
	/// ahead of it.
	/// </summary>
	private int nazivVelikih=49;
	private WWW www1;

	/// <summary>
	/// Index of the highest thumb in the unbroken run on disk; it is 0 both when there are none and
	/// when only thumb_0 exists.
	/// </summary>
	public int lastDownloadedThumb = 0;
	private int jsonVersion;
	private bool imaUpdate = false;


	// Properties
	//
	public int brojac = 0;
	private int brojacVelikih = 0;
	/// <summary>
	/// Gate for the Update download loops: cleared when a download starts and set again by the
	/// coroutine when it ends, so the loops fetch one file at a time.
	/// </summary>
	private bool dozvoljen_download = false;
	private float vreme = 0f;
	private bool postavljeniThumb=false;

	/// <summary>
	/// The first instance becomes Loader; any later copy destroys its own GameObject.
	/// </summary>
	void Awake() {
		if (Loader == null) {
						Loader = this;
				} else if (Loader !=this) {
						Destroy (gameObject);
				}
	}

	// Use this for initialization
	void Start () {

		// Both arrays hold one address per picture and are filled by ParseJson once the JSON
		// arrives.
		adresaMaleSlike = new string[Podesavanja.ukupan_broj_slika_za_download];
		adresaVelikeSlike = new string[Podesavanja.ukupan_broj_slika_za_download];

		// DownloadJson yields until its request is done, so ParseJson normally runs in a later
		// frame, after the folder setup and disk scans below.
		if (Podesavanja.ima_net == true && jsonFinished == false) {
			DownloadJsonFunc();
		}


		Prepare_For_Download ();
		FindLastDownloadedThumb ();
		FindLastDownloadedPicture ();

		if (Podesavanja.ima_net == true && Podesavanja.zavrseno_skidanjeVelikih==false) {
			Loader.Download_All();
		}

	}

	/// <summary>
	/// Creates the root folder and its three subfolders if they are missing, and writes jsonVersion
	/// to disk only when imaUpdate is set.
	/// </summary>
	private void Prepare_For_Download(){

		if (!Directory.Exists (Application.persistentDataPath + Podesavanja.ime_foldera)) {
			Directory.CreateDirectory (Application.persistentDataPath + Podesavanja.ime_foldera);
		}

		if (!Directory.Exists (Application.persistentDataPath +Podesavanja.ime_foldera+Podesavanja.ime_foldera_slike)) {
			Directory.CreateDirectory (Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_slike);
		}

		if (!Directory.Exists (Application.persistentDataPath +Podesavanja.ime_foldera+Podesavanja.ime_foldera_thumbs)) {
			Directory.CreateDirectory (Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_thumbs);
		}

		if (!Directory.Exists (Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_licence)) {
			Directory.CreateDirectory (Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_licence);
		}

		if (imaUpdate == true) {
			File.WriteAllText(Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_licence+ "/jsonVersion.txt",jsonVersion.ToString());
		}

	}

	private void FindLastDownloadedThumb(){
		// Walks thumb_0, thumb_1 and so on, and stops at the first file that is missing or empty;
		// e.g. thumbs 0 to 9 present and 10 missing gives 9.
		for (int i = 0; i < Podesavanja.ukupan_broj_slika_za_download+1; i++) {
			if(File.Exists(Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_thumbs+"/thumb_"+i+".jpg")){
				FileInfo fi = new FileInfo(Application.persistentDataPath+ Podesavanja.ime_foldera+Podesavanja.ime_foldera_thumbs+"/thumb_"+i+".jpg");
				if(fi.Length >0){
					lastDownloadedThumb = i;
				}else{
					return;
				}
			}else{
				return;
			}
		}
	}

	private void FindLastDownloadedPicture(){
		// Same scan for large pictures, over file numbers 49 to 102, the 54 names matching
		// adresaVelikeSlike.
		for (int i = 49; i < 103; i++) {
			if(File.Exists(Application.persistentDataPath +Podesavanja.ime_foldera+Podesavanja.ime_foldera_slike+ "/pic_"+i+".jpg")){
				FileInfo fi = new FileInfo(Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_slike+"/pic_"+i+".jpg");
				if(fi.Length >0){
					lastDownloadedPicture = i;
				}else{
					return;
				}
			}else{
				return;
			}
		}
	}

	/// <summary>
	/// Opens the download gate and records the start time used in the duration logs.
	/// </summary>
	public void Download_All()
	{
		vreme = Time.time;
		Debug.Log("pocetno vreme : "+vreme);

		dozvoljen_download = true;
	}

	// Update is called once per frame
	void Update () {

		// Thumbs were completed earlier and zavrseno_skidanje is static, so they are placed from
		// disk one per frame through thumb_53; brojac reaching 54 makes brojac + 1 equal 55 and
		// ends this.
		if (Podesavanja.zavrseno_skidanje==true && postavljeniThumb==false) {

			SetDownloadedThumb (Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_thumbs+"/thumb_" + brojac + ".jpg", brojac);
			CheckFreeBanner(brojac);
			brojac++;

			if((brojac+1)==55){
				Debug.Log("POSTAVIO SAM SVE PONOVO");
				postavljeniThumb= true;
			}
		}

		// Runs each frame until DownloadJson succeeds and sets jsonFinished.
		if (Podesavanja.ima_net == true && jsonFinished == false) {
			Loader.DownloadJsonFunc();
		}

		// The licence is fetched only after all large pictures are done; a failed fetch leaves
		// licenceFinished false, so it is tried again.
		if (Podesavanja.ima_net == true && Podesavanja.zavrseno_skidanjeVelikih==true && licenceFinished == false) {
			Loader.DownloadLicenceFunc (Podesavanja.linkZaLicence, Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_licence+ "/licence.txt");
		}

		// Credits are filled once, from a licence file saved in this run or an earlier one.
		if (postavljenCredits == false && File.Exists (Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_licence+ "/licence.txt")) {
			Debug.Log("POZVAO POSTAVI CREDITS");
			PodesiCredits (Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_licence+ "/licence.txt");
		}





		//Ako nema net
		if (Podesavanja.ima_net == false && lastDownloadedThumb != 0 && postavljeniThumb==false) {
			// Offline, every thumb in the unbroken run on disk is placed in a single frame; a
			// lastDownloadedThumb of 0 skips this branch.
			for (int i = 0; i <= lastDownloadedThumb; i++) {
				Debug.Log ("THUMB KOJI POSTAVLJAM JE: " + i);
				SetDownloadedThumb (Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_thumbs+"/thumb_" + i + ".jpg", i);	
				CheckFreeBanner(i);
				if(i==lastDownloadedThumb){
					postavljeniThumb=true;
				}
			}

			if(lastDownloadedThumb==Podesavanja.ukupan_broj_slika_za_download-1){
				postavljeniThumb=true;
			}
		}



		// Thumb loop, one index per frame: below lastDownloadedThumb the file is read from disk
		// and the gate stays open; from that index on, DownloadThumbPics fetches it and closes the
		// gate until DownloadPic reopens it.
		if (dozvoljen_download == true && jsonFinished == true && Podesavanja.zavrseno_skidanje == false) {

			//lastDownloadedThumb==0 treba da bude -1 ali je 0 zbog startnog paketa

			if(brojac >= lastDownloadedThumb){
				dozvoljen_download = false;
				DownloadThumbPics (adresaMaleSlike [brojac], Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_thumbs+"/thumb_" + brojac + ".jpg");
			}else{
				SetDownloadedThumb(Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_thumbs+"/thumb_" + brojac + ".jpg",brojac);
			}

			CheckFreeBanner(brojac);

			// brojac moves on right after the request starts; DownloadPic relies on this and uses
			// brojac - 1 as the index it fills.
			brojac++;

			// After index 53 (with 54 pictures) the thumbs are done, which hands the gate to the
			// large-picture loop below.
			if(brojac>=Podesavanja.ukupan_broj_slika_za_download){
				Podesavanja.zavrseno_skidanje=true;
				float krajnje_vreme_thumb = 0f;
				krajnje_vreme_thumb = Time.time;
				Debug.Log("krajnje_vreme : "+krajnje_vreme_thumb);
				Debug.Log("trajanje downloada : "+(krajnje_vreme_thumb - vreme));

				postavljeniThumb= true;
			}
		}

		// Each frame moves both counters, and names up to lastDownloadedPicture are skipped
		// without a request. E.g. with lastDownloadedPicture 60, pic_49 to pic_60 pass in 12
		// frames and pic_61 is fetched from adresaVelikeSlike[12].
		if (dozvoljen_download == true && Podesavanja.zavrseno_skidanje == true && Podesavanja.zavrseno_skidanjeVelikih == false && Podesavanja.wifi==true) {

			if (nazivVelikih > lastDownloadedPicture) {
				dozvoljen_download = false;
				DownloadFullPic (adresaVelikeSlike [brojacVelikih], Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_slike+"/pic_" + (nazivVelikih) + ".jpg");
			}

			nazivVelikih++;
			brojacVelikih++;

			if(brojacVelikih>=Podesavanja.ukupan_broj_slika_za_download){
				Podesavanja.zavrseno_skidanjeVelikih=true;
				float krajnje_vreme_veliki = 0f;
				krajnje_vreme_veliki = Time.time;
				Debug.Log("krajnje_vreme : "+krajnje_vreme_veliki);
				Debug.Log("trajanje downloada : "+(krajnje_vreme_veliki-vreme));
			}
		}
	}


	/// <summary>
	/// Fetches the one large picture whose number is stored under NazivSlike, polling each second
	/// until the JSON addresses are in. The number must lie in 49 to 102 to map into
	/// adresaVelikeSlike; e.g. "60" uses index 11 and saves pic_60.
	/// </summary>
	private IEnumerator DownloadSingleImage(){

		string test = PlayerPrefs.GetString ("NazivSlike", "1");

		Debug.Log ("POZVAO SAM DOWNLOAD SINGLE IMAGE");

		int brojSlike = Int32.Parse (test);

		Debug.Log ("BROJ SLIKE KOJU TREBA SAD DA SKINEM JE: " + brojSlike);

		while (jsonFinished == false) {
			yield return new WaitForSeconds(1);
		}

		Debug.Log ("LINK SLIKE KOJU TREBA SKINE JE:" + adresaVelikeSlike [brojSlike - 49]);

		DownloadFullPic(adresaVelikeSlike [brojSlike - 49], Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_slike+"/pic_" + (brojSlike) + ".jpg");
	}


	public void DownloadSpecificImage(){
		
		StartCoroutine ("DownloadSingleImage");
	}





	private void DownloadThumbPics(string adresaSlike, string putanja){

		StartCoroutine(DownloadPic(adresaSlike, putanja));
	}

	public void DownloadFullPic(string adresaSlike, string putanja){

		StartCoroutine(DownloadLargePic(adresaSlike, putanja));
	}

	public void DownloadJsonFunc(){
		StartCoroutine (DownloadJson (Podesavanja.linkZaJson));
	}
										 
	public void DownloadLicenceFunc(string adresaFajla, string putanja){
		StartCoroutine (DownloadLicence (adresaFajla, putanja));
	}



	/// <summary>
	/// Builds the path from br; LoadImage resizes the 1024 by 1024 texture to the image's own size.
	/// Thumb br goes to gallery child br + 48, whose child 3 is the spinner hidden here.
	/// </summary>
	private void SetDownloadedThumb(string url, int br)
	{
		byte[] fileData = File.ReadAllBytes (Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_thumbs+"/thumb_" + br + ".jpg");

		Texture2D tex = new Texture2D (1024, 1024);
		tex.LoadImage (fileData);

		SpriteRenderer renderer = galerija.transform.GetChild (br+48).GetComponent<SpriteRenderer>();
	
		Sprite spriteNew = new Sprite ();

		spriteNew = Sprite.Create(tex, new Rect(0.0f, 0.0f, tex.width, tex.height), new Vector2(0.5f, 0.5f), 25.0f);

		renderer.sprite = spriteNew;
	
		GameObject spinner = galerija.transform.GetChild (br+48).GetChild (3).gameObject;
		spinner.SetActive (false);

	}




	// *********************************
	//  COROUTINES
	// ********************************


	private IEnumerator DownloadPic(string url, string save_path)
	{
		WWW www = new WWW(url);
		while (!www.isDone) 
		{
					yield return null;
		}
		if (www.error == null) 
		{

			File.WriteAllBytes(save_path,www.bytes);


			File.WriteAllBytes(save_path,www.bytes);

			// LoadImageIntoTexture resizes the texture to the downloaded image, so the screen size
			// given here does not last.
			Texture2D tex = new Texture2D (Screen.width, Screen.height, TextureFormat.RGB24, false);
	
			www.LoadImageIntoTexture(tex);

			// brojac was incremented after this request started and the closed gate kept it there,
			// so brojac - 1 is this thumb's index.
			SpriteRenderer renderer = galerija.transform.GetChild (brojac-1+48).GetComponent<SpriteRenderer>();
			
			Sprite spriteNew = new Sprite ();

			spriteNew = Sprite.Create(tex, new Rect(0.0f, 0.0f, tex.width, tex.height), new Vector2(0.5f, 0.5f), 25.0f);

			renderer.sprite = spriteNew;
			
			GameObject spinner = galerija.transform.GetChild (brojac-1+48).GetChild (3).gameObject;
			spinner.SetActive (false);

			dozvoljen_download = true;

		

		}
		else
		{
			Debug.Log("GRESKA PRILIKOM NETA" + www.error);
			// On failure brojac is stepped back to this thumb's index.
			brojac--;
		}
	}

	private IEnumerator DownloadLargePic(string url, string save_path)
	{
		WWW www = new WWW(url);
		while (!www.isDone) 
		{
			yield return null;
		}

		if (www.error == null) 
		{	
			Debug.Log("GRESKA PRILIKOM NETA NEMA JE");
			File.WriteAllBytes(save_path,www.bytes);
		}
		else
		{
			Debug.Log("GRESKA PRILIKOM NETA" + www.error);
		}
		// A failed picture is left for its own download when it is picked, and the rest go on.
		dozvoljen_download = true;
		www.Dispose();
	}


	/// <summary>
	/// On success stores the text and parses it; on failure jsonFinished stays false, and Update
	/// checks it each frame.
	/// </summary>
	IEnumerator DownloadJson(string url){

		WWW www = new WWW (url);

		while (!www.isDone) {
			yield return www;
		}

		if (www.error == null) {
			jsonFinished = true;
			rawJson = www.text;
			ParseJson ();
		}
	}

	/// <summary>
	/// Saves the licence file on success and marks it done; Update sets the credits once this file
	/// exists.
	/// </summary>
	IEnumerator DownloadLicence(string url , string save_path){

		WWW www = new WWW (url);

		while (!www.isDone) {
			yield return www;
		}

		if (www.error == null) {
			licenceFinished = true;
			byte[] fileDataLicence;
			fileDataLicence = www.bytes;
			File.WriteAllBytes (save_path, fileDataLicence);
		}
	}

	/// <summary>
	/// Node 0 carries jsonVerzija, and nodes 1 to 54 carry each picture's two addresses, so
	/// adresaMaleSlike[0] comes from node 1.
	/// </summary>
	private void ParseJson(){
		if (jsonFinished == true ) {
			JSONNode itemsNode = JSON.Parse (rawJson);

			string versionJson = itemsNode[0]["jsonVerzija"].Value;
			jsonVersion = System.Int32.Parse (versionJson);
			
			
			// A stored version older than the JSON one wipes the whole root folder, version file
			// included, and resets both scan results. With no stored version, the current one is
			// written.
			if(File.Exists (Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_licence+ "/jsonVersion.txt")){

				int verzijaTrenutna = System.Int32.Parse(File.ReadAllText (Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_licence+ "/jsonVersion.txt"));

				if(jsonVersion > verzijaTrenutna){
					if(Directory.Exists (Application.persistentDataPath+ Podesavanja.ime_foldera+Podesavanja.ime_foldera_slike)){
					
						DeleteDirectory(Application.persistentDataPath+ Podesavanja.ime_foldera);

						Debug.Log("BRISEM FOLDERE");

						lastDownloadedThumb = 0;
						lastDownloadedPicture=0;
						Prepare_For_Download();

					}

					imaUpdate = true;
				}

			}else{
				File.WriteAllText(Application.persistentDataPath + Podesavanja.ime_foldera+Podesavanja.ime_foldera_licence+ "/jsonVersion.txt",jsonVersion.ToString());
			}


			for (int i = 0; i < Podesavanja.ukupan_broj_slika_za_download; i++) {

				// Povezujem adresu slike sa adresom
				adresaMaleSlike [i] = itemsNode [i + 1] ["urlMaleSlike"].Value;
				adresaVelikeSlike [i] = itemsNode [i + 1] ["urlVelikeSlikeZaPrikaz"].Value;

			}
		}
	}


	/// <summary>
	/// Appends the licence text to the scene's credit text and shows it on the object named credit;
	/// postavljenCredits stops Update from repeating this.
	/// </summary>
	private void PodesiCredits(string putanja){
		string kredit; 

		
		string Licence = File.ReadAllText (putanja);

		Debug.Log("LICENCE SA NETA SU: "+Licence);

		kredit = PodesiScenu.instanca.Credit+Licence;

		GameObject.Find ("credit").GetComponent<TextMesh> ().text = kredit;


		postavljenCredits = true;
	}

	/// <summary>
	/// Indexes 3, 7 and so on up to 51 (every fourth) mark banner slots, and the picture number is
	/// br + 49. E.g. br 3 checks picture 52 and, if KupovinaSlika.SlikaOtvorena returns false,
	/// shows the banner on slika52.
	/// </summary>
	private void CheckFreeBanner(int br){
		if(br==3 || br==7 || br==11 || br==15 || br == 19 || br == 23 || br == 27 || br == 31 || br == 35 || br == 39 || br == 43 || br == 47 || br == 51){
			if(KupovinaSlika.SlikaOtvorena((br+49).ToString())==false){
				SetFreeBannerVisible(br+49);
			}
		}
	}

	/// <summary>
	/// On slika plus the number, child 1 holds the banner: its child 0 SpriteRenderer and child 1
	/// MeshRenderer are both switched on.
	/// </summary>
	private void SetFreeBannerVisible(int brojThumba){
		
		GameObject.Find ("slika" + brojThumba.ToString ()).GetComponent<Transform> ().transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("slika" + brojThumba.ToString ()).GetComponent<Transform> ().transform.GetChild(1).GetChild(1).GetComponent<MeshRenderer>().enabled = true;
	}







	/// <summary>
	/// Sets each file's attributes to Normal so read-only files can be deleted, recurses into
	/// subfolders, then removes the now-empty folder non-recursively.
	/// </summary>
	public static void DeleteDirectory(string target_dir)
	{          
		string[] files = Directory.GetFiles(target_dir);
		string[] dirs = Directory.GetDirectories(target_dir);
		
		foreach(string file in files)
		{
			File.SetAttributes(file, FileAttributes.Normal);
			File.Delete(file);
		}
		
		foreach(string dir in dirs)
		{
			DeleteDirectory(dir);
		}

		Directory.Delete(target_dir, false);
	}



}
