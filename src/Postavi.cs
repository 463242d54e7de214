/*
 * Loads an image file from a local path into a static texture and shows it on this object.
 * PostaviSliku waits for the file read and logs any error. Otherwise it calls CallIntro on the
 * Main Camera's GalleryScene, sizes this object to the image, applies the texture and sets
 * PodesiScenu.SetPhoneImage.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Xml.Serialization;
using System.Xml.Schema;
using Object = UnityEngine.Object;
using System.Collections.Generic;

public class Postavi : MonoBehaviour {

    public static Texture2D teks;
    private string imefajla = "";
    private string putanjaf = "/Puzzle/";

    void Awake() {
    }

    void Start () {
	
	}

	IEnumerator PostaviSliku(string path){

        Debug.Log("Upao si ovde!");
        Debug.Log("AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA!");

        WWW www = new WWW("file:///" + path);
		yield return www;
		if(!string.IsNullOrEmpty(www.error)){
			Debug.Log(www.error);
		}else{
            GameObject.Find("Main Camera").GetComponent<GalleryScene>().CallIntro();
            // LoadImageIntoTexture gives teks the picture's own size; each read of www.texture would
            // make a new texture.
            teks = new Texture2D(2, 2, TextureFormat.ARGB32, false);
            www.LoadImageIntoTexture(teks);
            // X becomes width/(5·height) and z becomes 1/5, keeping the image's aspect ratio: a
            // 1000×500 image gives 0.4 by 0.2.
            gameObject.transform.localScale = new Vector3((float)teks.width/(teks.height*5), gameObject.transform.localScale.y, (float)teks.height/(teks.height * 5) );
            GetComponent<Renderer>().material.mainTexture = teks;

            PodesiScenu.SetPhoneImage = true;
		}
		www.Dispose();
	}
}
