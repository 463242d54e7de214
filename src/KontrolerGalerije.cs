using System.Collections;
using UnityEngine;


// GALLERY SCENE SCENARIO ZA KONTROLOVANJE GALERIJE
public class KontrolerGalerije : MonoBehaviour
{
    public Transform Slajder_i_Kliker;

    //START METODA 
    void Start()
    {
        // Started by name so it can be stopped with StopCoroutine by the same string.
        StartCoroutine("TestKorutina");
    } 
   

    //TEST KORUTINA 
    IEnumerator TestKorutina()
    {
        // Short delay so Slajder_i_Kliker has run its own setup first.
        yield return new WaitForSeconds(0.1f);

        int broj_slicica = 27;
        // Fixed count of 27 pictures sent to the slider's Setuj_Vrednosti.
        Slajder_i_Kliker.SendMessage("Setuj_Vrednosti", broj_slicica); 
        //SLAJDER I KLIKER PRIMA SLICICE 
    } 

    //UPDATE METODA NA POVRCINI
    void Update()
    {
        
    } 
   
}
