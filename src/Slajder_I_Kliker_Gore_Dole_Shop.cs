/*
 * Drives a vertically scrolled list of buttons from mouse or touch input. A press on a child of
 * parent_od_dugmica, or on the background collider, starts either a possible click or a drag,
 * depending on how far the pointer then moves. Dragging moves objekat_koji_se_pomera in local y
 * toward the pointer, with a little overscroll allowed. Releasing turns the last frame's lag into
 * a fling speed. While bool_prst_gore is set, Update eases the object toward
 * krajnja_pozicija_objekta_koji_se_pomera, snaps that target onto a grid of korak steps between
 * levo_kraj and desno_kraj, and stops once the speed dies out inside the range; Setuj_Vrednosti,
 * run from OnEnable, sets the range and start position that Update relies on.
 */
using UnityEngine;

public class Slajder_I_Kliker_Gore_Dole_Shop : MonoBehaviour {
    public Transform objekat_koji_se_pomera;    //Ovaj se pomice!!!
	public Transform parent_od_dugmica;			//u ovom parentu su si dugmici koji ce se animirati na pritisak
	public Transform pozadina_za_kliktanje;		//ovaj je pozadina transparentna, samo zbog hitboxa se stavlja...
	/// <summary>
	/// When true, the next release rewinds and plays the Bounce3 clip on transform_koji_se_animira,
	/// then clears itself.
	/// </summary>
	private bool pustena_animacija_dugmeta=false;
	
	/// <summary>
	/// Button whose Animation component gets the Bounce3 clip on release; stored by
	/// Klik_na_dole_na_dugme.
	/// </summary>
	private Transform transform_koji_se_animira;

    /// <summary>
    /// Set once the release target has been snapped to the grid, so the snapping branch runs at
    /// most once per fling and the stop check can take over; cleared on each drag release.
    /// </summary>
    bool prosao_kroz_petlju = false;

    void OnEnable()
    {
        // Runs on every enable, so the list reopens at y = levo_kraj each time.
        Setuj_Vrednosti(30);
    }//OnEnable...

    /*********************************
     * Deo za cmoka gore dole
     * i potrebne varjabale
     * */

	private float korak;
	/// <summary>
	/// Bounds of the scroll range in local y: levo_kraj is the lower end, fixed at -14, and
	/// desno_kraj is the upper end, taken from granica_ in Setuj_Vrednosti.
	/// </summary>
	private float levo_kraj;
	private float desno_kraj;

	private float razlika_po_x;			//privremeno
	private float razlika_po_y;			//privremeno
	
	/// <summary>
	/// Fling speed in local y units, where a positive value moves toward desno_kraj; it decays by
	/// 10% of itself on each coasting frame.
	/// </summary>
	private float brzina_kretanja;
	
	/// <summary>
	/// Set for the coasting phase after a release and cleared when the list comes to rest.
	/// </summary>
	private bool bool_prst_gore;
    /// <summary>
    /// Set while the pointer is held; it is static, so all instances of this class share it and
    /// other code can read it.
    /// </summary>
    public static bool bool_prst_dole = false;

	/// <summary>
	/// True from a press until the pointer moves past granica_za_klik; a release while it is still
	/// true is handled as a button click instead of a fling.
	/// </summary>
	private bool potencijalni_klik;

	//pomocne pozicije...
	private Vector3 pocetna_pozicija_misa;
	private Vector3 trenutna_pozicija_misa;  //nadovezuje se na poz
	
	/// <summary>
	/// Object position captured at press; the drag target is this plus the pointer's y offset.
	/// </summary>
	private Vector3 pocetna_pozicija_objekta_koji_se_pomera;
	/// <summary>
	/// Drag target that the object is lerped toward each frame while held.
	/// </summary>
	private Vector3 trenutna_pozicija_objekta_koji_se_pomera;
	/// <summary>
	/// Resting target that the object eases toward while coasting.
	/// </summary>
	private Vector3 krajnja_pozicija_objekta_koji_se_pomera;
	
	private Vector3 temp_pozicija_misa;
	
	private Vector3 granica_pozicije;
	
	/// <summary>
	/// Upper end of the scroll range, set in the inspector and copied to desno_kraj.
	/// </summary>
	public float granica_;
	
	/// <summary>
	/// Coasting speeds below this let the target snap onto the grid.
	/// </summary>
	private float granicna_brzina = 2.0f;
	/// <summary>
	/// Direction of the last nonzero fling, used to choose the snap direction when the speed is
	/// exactly zero.
	/// </summary>
	private bool prethodno_isao_na_desno = true;
	
	/// <summary>
	/// Largest pointer movement in world units, on either axis, that still counts as a click.
	/// </summary>
	private float granica_za_klik = 0.3f;

    private void Prst_Dole_Na_Dugme(int indeks)
    {
    }//Prst_Dole_Na_Dugme...
    private void Prst_Gore_Dugme()
    {
    }//Prst_Gore_Dugme..
    public void Dugme_Selektovano(int indeks)
    {
    }//Dugme_Selektovano
    public void Deselektuj_Sve_Dugmice()
    {
    }
	
	/*****************************************************************************************************************************
	 * 
	 * 			POZIVAJUCE FUNKCIJE...
	 * 
	 * ****************************************************************************************************************************/
	
	private void Klik_na_dole_na_dugme(Transform dugme)
	{
		transform_koji_se_animira = dugme;
	}//Klik_na_dole_na_dugme
	private void Kliknuto_Dugme(int indeks_dugmeta)
	{
	}//Kliknuto_Dugme()...
    private void Kliknuto_OK()
    {

    }//Kliknuto_OK...
    private void Kliknuto_Back()
    {

    }//Kliknuto_back...
    private void Setuj_Vrednosti(int broj_elemenata)
    {
        korak = 1.5f;
        levo_kraj = -14f;
        desno_kraj = granica_;

        // Only y is reset; x and z keep their current values.
        objekat_koji_se_pomera.localPosition = new Vector3(objekat_koji_se_pomera.localPosition.x, levo_kraj, objekat_koji_se_pomera.localPosition.z);
		
		// All three stored positions start equal to the reset position, so coasting has a valid
		// target before any input.
		trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x,objekat_koji_se_pomera.localPosition.y,objekat_koji_se_pomera.localPosition.z);
		pocetna_pozicija_objekta_koji_se_pomera  = new Vector3(objekat_koji_se_pomera.localPosition.x,objekat_koji_se_pomera.localPosition.y,objekat_koji_se_pomera.localPosition.z);
		krajnja_pozicija_objekta_koji_se_pomera  = new Vector3(objekat_koji_se_pomera.localPosition.x,objekat_koji_se_pomera.localPosition.y,objekat_koji_se_pomera.localPosition.z);
		
    }//Setuj_Vrednosti...

	/******************************************************************
	 * GLAVNI UPDATE!!!
	 * 
	 * prati pritisak, prevlacenje i pustanje - poziva funkcije dugmica, setuje bool prst_gore...
	 *****************************************************************/
    void Update()
    {
#region Klik_GORE_DOLE_SLAJDER
		//kad hvatimo dugme
		if (Input.GetMouseButtonDown(0))
		{
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit)) //kome sam dao koliding na svakom sloju
			{
                // Runs one step past the last child: the extra index checks the background
                // collider, so a press on empty space also starts a drag.
                for (int i = 0; i < parent_od_dugmica.childCount + 1; i++)
                {
                    if (i < parent_od_dugmica.childCount)
                    {
                        if (hit.transform == parent_od_dugmica.GetChild(i))
                        {
                            Debug.Log("KLIK NA NEKO DETE");
                            // A press during coasting (bool_prst_gore true) does not arm a click,
                            // so touching a moving list only grabs it.
                            if (bool_prst_gore == false)
                            {
                                potencijalni_klik = true;
                                Prst_Dole_Na_Dugme(i);

                            }
                            bool_prst_dole = true;
                            bool_prst_gore = false;
                            // Pointer and object start positions are captured together; the drag
                            // offsets the object by the pointer's movement from here.
                            pocetna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                            trenutna_pozicija_misa = pocetna_pozicija_misa;

                            trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
                            pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);

                            razlika_po_x = 0;
                            razlika_po_y = 0;
                        }
                    }
                    else if(hit.transform == pozadina_za_kliktanje)
                    {
                        if (bool_prst_gore == false)
                        {
                            potencijalni_klik = true;
                        }
                        bool_prst_dole = true;
                        bool_prst_gore = false;
                        pocetna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        trenutna_pozicija_misa = pocetna_pozicija_misa;

                        trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
                        pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);

                        razlika_po_x = 0;
                        razlika_po_y = 0;
                    }
                }//for svih dugm!!!!! --- i tnp zadnjeg!!!

                
			}

		}//Klik...
		else if (Input.GetMouseButtonUp(0))
		{
            Prst_Gore_Dugme();
            if (pustena_animacija_dugmeta == true)
            {
                // Rewinding to time 0 makes the clip restart even if it is still playing.
                transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0;   //bounce je animacija puknuto, 3 je ime na prozoru animacija
                transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
                pustena_animacija_dugmeta = false;
            }
			// Click path: a second raycast at release picks the button, so releasing over a
			// different child clicks that child, and releasing off the buttons clicks nothing.
			if(bool_prst_dole == true && potencijalni_klik == true){
				bool_prst_dole = false;
				bool_prst_gore = true;
				
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit))
				{
                    for (int i = 0; i < parent_od_dugmica.childCount; i++)
                    {
                        if (i < parent_od_dugmica.childCount)
                        {
                            if (hit.transform == parent_od_dugmica.GetChild(i))
                            {

                                Kliknuto_Dugme(i);
                            }
                        }
                    }
				}
			}
			else if(bool_prst_dole == true){

                prosao_kroz_petlju = false;
				// The object trails its drag target through the 0.2 lerp, so the remaining gap
				// estimates the flick speed. Example: a gap of 2 units with deltaTime 0.02 gives
				// 0.05 * 2 / 0.02 = 5.
				brzina_kretanja = 0.05f* (trenutna_pozicija_objekta_koji_se_pomera.y - objekat_koji_se_pomera.localPosition.y) / Time.deltaTime;		
				bool_prst_dole = false;
				bool_prst_gore = true;
				
				
				// Released past an end: aim at that end with a small speed pointing back into
				// range. Because the target is then not strictly inside the range, the snapping
				// branch is skipped.
				if(objekat_koji_se_pomera.localPosition.y < levo_kraj)
				{
                    krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
					brzina_kretanja = 0.1f;
				}
				else if(objekat_koji_se_pomera.localPosition.y > desno_kraj)
				{
                    krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
					brzina_kretanja = -0.1f;
				}
				else{
                    // Inside the range, the resting target is one speed length past the current
                    // position; coasting later rounds it onto the grid.
                    krajnja_pozicija_objekta_koji_se_pomera.y = objekat_koji_se_pomera.localPosition.y + brzina_kretanja;
				}
				
				// A zero speed leaves the previous direction unchanged.
				if(brzina_kretanja > 0){
					prethodno_isao_na_desno = false;
				}
				else if(brzina_kretanja < 0){
					prethodno_isao_na_desno = true;
				}
				
			}
		}//IducoktUP...
		else if (bool_prst_dole == true)
		{
			
			trenutna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			razlika_po_x = trenutna_pozicija_misa.x - pocetna_pozicija_misa.x;
			razlika_po_y = trenutna_pozicija_misa.y - pocetna_pozicija_misa.y;
			
			if(potencijalni_klik == true)
			{
				// Moving more than 0.3 on either axis turns the press into a drag for the rest of
				// the gesture.
				if(razlika_po_x > granica_za_klik ||
				   razlika_po_x < -granica_za_klik ||
				   razlika_po_y > granica_za_klik ||
				   razlika_po_y < -granica_za_klik)
				{
					potencijalni_klik = false;
					Prst_Gore_Dugme();
				}
			}
			
			
			
			if(potencijalni_klik == false) //gurkanje dugmice
			{
				// Overscroll rule: a target more than 1.25 past an end is pulled back to 1.0 past
				// it. Example with levo_kraj -14: a target of -15.3 becomes -15.
				trenutna_pozicija_objekta_koji_se_pomera.y = razlika_po_y + pocetna_pozicija_objekta_koji_se_pomera.y;
				if(trenutna_pozicija_objekta_koji_se_pomera.y < levo_kraj - 1.25f){
					trenutna_pozicija_objekta_koji_se_pomera.y = levo_kraj - 1.0f;
				}
				if(trenutna_pozicija_objekta_koji_se_pomera.y > desno_kraj + 1.25f)
				{
					trenutna_pozicija_objekta_koji_se_pomera.y = desno_kraj + 1.0f;
				}

				// Each frame closes 20% of the remaining distance, so the list trails the pointer;
				// that trail is what the release speed measures.
				objekat_koji_se_pomera.localPosition = Vector3.Lerp(objekat_koji_se_pomera.localPosition, trenutna_pozicija_objekta_koji_se_pomera, 0.2f);
                
			}

		}//elseIF dole
		else if (bool_prst_gore == true) 
		{
			// Each frame the speed loses 10%, and the next line moves the object 17% of the way
			// toward krajnja.
			brzina_kretanja = Mathf.Lerp(brzina_kretanja, 0, 0.1f);
			objekat_koji_se_pomera.localPosition = Vector3.Lerp(objekat_koji_se_pomera.localPosition, krajnja_pozicija_objekta_koji_se_pomera, 0.17f);
            

			// Snap once per fling, only when the speed is low enough and the target lies strictly
			// inside the range.
			if(( Mathf.Abs(brzina_kretanja) < granicna_brzina && //Animira se...

                prosao_kroz_petlju== false &&

			   krajnja_pozicija_objekta_koji_se_pomera.y > levo_kraj &&
			   krajnja_pozicija_objekta_koji_se_pomera.y < desno_kraj)
			  )
			{
			    //brzina će se vracati na pocetnu tacku...
			    if( Mathf.Abs(brzina_kretanja) > 0.2f)
			    {
				    int i = 0;
				
				    // Moving up: round the target up to the next grid point levo_kraj + i * korak.
				    // Example: levo_kraj -14, korak 1.5 and target -11.2 stop at i = 2, giving
				    // -11.
				    if(brzina_kretanja>0)
				    {
					    while(krajnja_pozicija_objekta_koji_se_pomera.y > (levo_kraj + i *korak))
					    {
						    i++;
					    }
					    krajnja_pozicija_objekta_koji_se_pomera.y=(i*korak) + levo_kraj;
                        prosao_kroz_petlju = true;
				    }
				    else if (brzina_kretanja<0)
				    {
					    // Moving down: round down to the grid counted from desno_kraj. Example:
					    // desno_kraj 4 and target -11.2 stop at i = 11, giving -12.5.
					    while(krajnja_pozicija_objekta_koji_se_pomera.y < (desno_kraj - i*korak))
					    {
						    i++;
					    }
					    krajnja_pozicija_objekta_koji_se_pomera.y= desno_kraj - i*korak;
                        prosao_kroz_petlju = true;
				    }

					
			    }

			    else
			    {
                    int i = 0;
                    // A speed too small to carry on becomes ±1.5 in its own direction, or in
                    // prethodno_isao_na_desno's direction when it is zero. The stop check below
                    // then waits about 22 frames for it to decay under 0.15 while the object eases
                    // to the snapped point.
                    if (brzina_kretanja > 0 || (brzina_kretanja == 0 && prethodno_isao_na_desno == false) )
                    {
                        brzina_kretanja = 1.5f;

                        while (krajnja_pozicija_objekta_koji_se_pomera.y > (levo_kraj + i * korak))
                        {
                            i++;
                        }

                        krajnja_pozicija_objekta_koji_se_pomera.y = (i * korak) + levo_kraj;
                        prosao_kroz_petlju = true;

                    }
                    else if (brzina_kretanja < 0 || (brzina_kretanja == 0 && prethodno_isao_na_desno == true))
                    {
                        brzina_kretanja = -1.5f;

                        while (krajnja_pozicija_objekta_koji_se_pomera.y < (desno_kraj - i * korak))
                        {
                            i++;
                        }

                        krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj - i * korak;
                        prosao_kroz_petlju = true;
                    }//elif..

					
			    }//else brzina...

		    }//animira ili ne...
		    else if( Mathf.Abs(brzina_kretanja) < 0.15f)//zaustavlja se
		    {
			    // The list stops only inside the range: if the object is still past an end, the
			    // target moves to that end and easing continues.
			    if(objekat_koji_se_pomera.localPosition.y <levo_kraj - 0.001f)
			    {
				    krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
			    }
                else if (objekat_koji_se_pomera.localPosition.y > desno_kraj + 0.001f)
				{
                    krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
				}//elseIF
			    else
			    {
				    // Ends coasting and places the object exactly on the target, covering the
				    // remainder that the 17% easing never closes.
				    brzina_kretanja = 0;
				    bool_prst_gore = false;
                    if (objekat_koji_se_pomera.localPosition != krajnja_pozicija_objekta_koji_se_pomera)
                    {
                        objekat_koji_se_pomera.localPosition = krajnja_pozicija_objekta_koji_se_pomera;
                    }
			    }//else
		    }//elseif else

            // Hard limit: an object more than 2 units past an end is set exactly 2 past it, taking
            // x and z from trenutna_pozicija_objekta_koji_se_pomera, and is aimed back at that
            // end.
            if (objekat_koji_se_pomera.localPosition.y > desno_kraj + 2.0f)
            {
                trenutna_pozicija_objekta_koji_se_pomera.y = desno_kraj + 2.0f;
                objekat_koji_se_pomera.localPosition = trenutna_pozicija_objekta_koji_se_pomera;
                krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
            }
            else if(objekat_koji_se_pomera.localPosition.y < levo_kraj - 2.0f)
            {
                trenutna_pozicija_objekta_koji_se_pomera.y = levo_kraj - 2.0f;
                objekat_koji_se_pomera.localPosition = trenutna_pozicija_objekta_koji_se_pomera;
                krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
            }


		}//bool pusti dugme..
#endregion
	}//Update_Kraj...

}//gor dole dugmici
