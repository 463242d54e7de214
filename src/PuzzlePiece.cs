/*
 * Lets the player drag a piece together with the whole group it is parented under, then tries to
 * join that group to a neighbouring group. A press starts a drag only on the piece hit by the
 * raycast, after pieces that sit away from their grid place are split out. Each frame the group
 * then follows the mouse inside the view. On release, the next Update searches once for nearby
 * pieces of other groups that are grid neighbours on the matching side. It eases the group into
 * line for 0.2 seconds, then moves its pieces into the partner group and destroys the old one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PuzzleData;

public class PuzzlePiece : MonoBehaviour
{
    public Strana StrGore;
    public Strana StrDole;
    public Strana StrLevo;
    public Strana StrLesno;

    public Rotacija rotacija;
    public int redniBroj;

    private Vector3 dropPos;
    private Vector3 snapPos;
    private Vector3 screenPoint;
    private Vector3 offset;
    private Vector3 offsetKomadicRoditelj;
    public Vector3 curPosition;
    private bool bOKPos = true;
    private bool bStartDrag;
    private bool bEnableDrag = true;
    private float backTime;
    /// <summary>
    /// Snap radius is one piece spacing plus 5%, taken from piece 0 and used for every piece.
    /// </summary>
    private float najbliza;
    private float najbliza2;
    private float offsetPuzzle;
    /// <summary>
    /// Pieces of other groups found within snap distance in the current search; SnapListOK keeps
    /// those that IspitajMogucnostSpajanja accepts as correct neighbours.
    /// </summary>
    private  List<PuzzlePieceData> SnapListOK = new List<PuzzlePieceData>();
    private  List<PuzzlePieceData> SnapList = new List<PuzzlePieceData>();
    private GameObject pozadina2;
    private float maxPomeranjeX;
    private float maxPomeranjeY;
    private bool bPozicioniranje = false;
    private bool ideZvuk = true;
    /// <summary>
    /// par1 is this piece's group and par2 the partner group chosen by the snap search; both stay
    /// null when no partner was accepted.
    /// </summary>
    private Transform par1;
    private Transform par2;
    public float pomeranje;
    private float startZPoz;
    private float backOutOfBorderTime;
    private bool bVanEkrana;
    private Vector3 PocPosVanEkr = Vector3.zero;
    private Vector3 ZavrsnaPosVanEkr = Vector3.zero;

    void Start()
    {
        pozadina2 = GameObject.Find("pozadina2");
        // Drop limits are 1.4/3 of the background scale, e.g. a scale of 9 lets a piece go 4.2
        // units from the origin before it counts as past the edge.
        maxPomeranjeX = pozadina2.transform.localScale.x / 3f * 1.4f;
        maxPomeranjeY = pozadina2.transform.localScale.y / 3f * 1.4f;
        najbliza = Puzzle.AllPuzzlePieces[0].razmak * Puzzle.AllPuzzlePieces[0].scaleX * 1.05f;
        najbliza2 = Puzzle.AllPuzzlePieces[0].razmak * Puzzle.AllPuzzlePieces[0].scaleX * 1.05f;
        // One grid step in world units, the distance between neighbouring piece centres, used by
        // every snap and alignment calculation.
        offsetPuzzle = Puzzle.AllPuzzlePieces[0].razmak * Puzzle.AllPuzzlePieces[0].scaleX;
    }
    
    void Update()
    {
        // Any exception in the frame is swallowed, so a failed parse or a missing component
        // silently ends that frame's work.
        try
        {
            if (bEnableDrag)
            {
                // Every piece receives the click; MouseBtnDown itself checks that the raycast hit
                // this piece.
                if (Input.GetMouseButtonDown(0) && !bStartDrag)
                {   
                    
                    MouseBtnDown();
                }
                if (Input.GetMouseButtonUp(0) && bStartDrag)
                {
                    // The Puzzle check runs on every release, but its result only decides a log
                    // line.
                    if (PodesiKomade())
                    {
                        Debug.Log("Pozicija");
                    }
                    MouseStopDragItem();
                }

                if (bStartDrag)
                {
                    MouseDragItem();
                }
            }
            // Drag stays off from release until the snap ends; backTime measures time since
            // release and is reset in MouseStopDragItem.
            if (!bEnableDrag)
            {
                backTime += Time.deltaTime;
                // Runs only in the first frame after release, because bPozicioniranje is cleared
                // at the end of this block.
                if (bPozicioniranje)
                {
                    snapPos = Vector3.zero;
                    if (najbliza2 > najbliza)
                        najbliza = najbliza2;

                    SnapListOK.Clear();
                    SnapList.Clear();

                    for (int i = 0; i < Puzzle.ukupanBrKom; i++)
                    {
                        if (i != redniBroj)
                        {
                            PuzzlePieceData apd = Puzzle.AllPuzzlePieces[i];

                            // Distance is measured in X and Y only, so depth differences between
                            // groups do not block a snap, and pieces already in this group are
                            // left out.
                            float distance = Vector3.Distance(new Vector3(this.transform.position.x, this.transform.position.y, 0), new Vector3(apd.TrenutnaPozicija.x, apd.TrenutnaPozicija.y, 0));
                          
                            if (distance < najbliza && this.transform.parent != apd.komadic.transform.parent)
                            {
                                SnapList.Add(apd);
                             
                        }
                        }
                    }

                    var currdata = Puzzle.AllPuzzlePieces[redniBroj];
                    
                    IspitajMogucnostSpajanja(currdata);

                    // When this piece has no valid partner, each other piece of the same group
                    // takes a turn as the anchor, stopping at the first that finds one; currdata
                    // then names that piece and feeds the snap offset below.
                    if (SnapListOK.Count == 0)
                    {
                        List<PuzzlePieceData> lista2 = new List<PuzzlePieceData>();

                        for (int j = 0; j < Puzzle.ukupanBrKom; j++)
                        {  
                            if (j != redniBroj)
                            {
                                PuzzlePieceData apd = Puzzle.AllPuzzlePieces[j];
                           
                                if (apd.komadic.transform.parent == currdata.komadic.transform.parent)
                                {                                   
                                    lista2.Add(apd);
                                }
                            }
                        }

                        bool flag2 = false;
                        int i2 = 0;

                        while (!flag2 && i2 < lista2.Count)
                        {
                            SnapListOK.Clear();
                            SnapList.Clear();

                            currdata = lista2[i2];

                            for (int j = 0; j < Puzzle.ukupanBrKom; j++)
                            {
                                if (j != currdata.redniBroj)
                                {
                                    PuzzlePieceData apd = Puzzle.AllPuzzlePieces[j];

                                    float distance = Vector3.Distance(new Vector3(currdata.komadic.transform.position.x, currdata.komadic.transform.position.y, 0), new Vector3(apd.TrenutnaPozicija.x, apd.TrenutnaPozicija.y, 0));

                                    if (distance < najbliza && currdata.komadic.transform.parent != apd.komadic.transform.parent)
                                    {
                                        SnapList.Add(apd);
                                    }
                                }
                            }

                            IspitajMogucnostSpajanja(currdata);
                            i2++;

                            if (SnapListOK.Count != 0)
                                flag2 = true;
                        }
                    }
                    // Without an accepted partner, bOKPos stays false, so the group stays where it
                    // was dropped and drag is re-enabled after 0.2 s.
                    bOKPos = false;

                    par1 = null;
                    par2 = null;
                   
                        // setovanje tacnog snapPos-a       
                        if (SnapListOK.Count > 0)
                        {
                            par1 = this.transform.parent;
                            par2 = SnapListOK[0].komadic.transform.parent;

                            // provera da li smo poceli da povezujemo 2 vec povezana (ili u trenutku kad se vrsi povezivanje)
                            if (par1.GetChild(0).GetComponent<BoxCollider>().enabled == true && par2.GetChild(0).GetComponent<BoxCollider>().enabled == true)
                            {
                                bOKPos = true;
                                // X and Y here are later replaced by the grid-based position; the
                                // depth takes the next step of Puzzle.minVisinaKomadica, and
                                // advancing the counter gives each joined group its own height.
                                snapPos = SnapListOK[0].SnapOffset + SnapListOK[0].komadic.transform.localPosition - currdata.komadic.transform.localPosition;
                                snapPos = new Vector3(snapPos.x, snapPos.y, Puzzle.minVisinaKomadica + Puzzle.KorakPomeranja);
                                Puzzle.minVisinaKomadica += Puzzle.KorakPomeranja;
                            }
                        }
                    
                    
                    bPozicioniranje = false;
                }
                // While the group eases into place, dragging of the partner group is blocked so it
                // cannot move out from under it.
                if (bOKPos)
                {
                    if (par2 != null)
                    {
                        foreach (Transform tr in par2)
                        {
                            tr.GetComponent<PuzzlePiece>().bEnableDrag = false;
                        }
                    }
                    bVanEkrana = false;
                    backOutOfBorderTime = 0;
                    
                    // The sound plays unless the Effect preference holds something other than ON,
                    // which is also the default.
                    if ((PlayerPrefs.GetString("Effect", "ON")) == "ON")
                        if (!GetComponent<AudioSource>().isPlaying)
                        {
                            GetComponent<AudioSource>().Play();
                            Debug.Log("SAD IDE ZVUK");
                        }
                    // OVDE SPANACE SE OK PO POZICIJI                 

                    try
                    {
                        // Group names are par_ plus a piece index, which gives grid column idx %
                        // brojKomX and row idx / brojKomX. E.g. with brojKomX 4, this group
                        // par_006 is column 2 row 1 and partner par_005 is column 1 row 1. That
                        // gives lx 1 and y 0, so the target lies one step right of the partner.
                        // Rows grow downward, hence the negated y.
                        string t1 = par1.name.Replace("par_",string.Empty);
                        string t2 = par2.name.Replace("par_", string.Empty);
                        
                        int imej1 = int.Parse(t1);
                        int imej2 = int.Parse(t2);
                        float a1 = imej2 % Puzzle.brojKomX;
                        float b1 = Mathf.Floor(imej2 / Puzzle.brojKomX);
                        float a2 =imej1 % Puzzle.brojKomX;
                        float b2 = Mathf.Floor(imej1 / Puzzle.brojKomX);

                        float lx = a2-a1;
                        float y = b2-b1;
                        // snapPos keeps the height it was given for the joined group.
                        snapPos = new Vector3(par2.position.x + lx * offsetPuzzle, par2.position.y + (-y) * offsetPuzzle, snapPos.z);
                        
                        
        // t = backTime * 10 reaches 1 after 0.1 s, so the group lands on snapPos then and stays
        // there until the merge at 0.2 s.
        this.transform.parent.position = Vector3.Lerp(this.transform.parent.position, snapPos, backTime * 10);
                    }
                    catch
                    {
                    }
                }
                // After 0.2 s the release is finished, whether or not a snap happened.
                if (backTime > 0.2f)
                {
                    if (par1 != null && par2 != null)
                    {
                        if (bOKPos)
                        {
                            if (par2 != null)
                            {
                                foreach (Transform tr in par2)
                                {
                                    tr.GetComponent<PuzzlePiece>().bEnableDrag = true;
                                }
                            }
                            // pomeranje dece i brisanje starog parenta
                            var lista = new List<Transform>();

                            foreach (Transform tr in par1)
                            {
                                lista.Add(tr);
                            }

                            foreach (Transform tr in lista)
                            {
                                tr.parent = par2;
                                // Pieces sit at local depth 0, so the whole group takes the depth
                                // of par2.
                                tr.localPosition = new Vector3(tr.localPosition.x, tr.localPosition.y, 0);
                            }
                            // IspitajMogucnostSpajanja accepts only groups without a parent, so
                            // par1's root is par1 itself.
                            Destroy(par1.root.gameObject);
                            par2.transform.position = new Vector3(par2.transform.position.x, par2.transform.position.y, snapPos.z);
                            StartCoroutine("ProveraKrajaIgre");
                        }
                    }
                    bEnableDrag = true;
                    bOKPos = false;
                }

            }
        }
        catch
        {

        }
    }
    private IEnumerator Wait()
    {
        Debug.Log("Start Wait() function. The time is: " + Time.time);
        Debug.Log("Float duration = " + 2);
        yield return new WaitForSeconds(2);
        Debug.Log("End Wait() function and the time is: " + Time.time);
    }

    /// <summary>
    /// Filters SnapList into SnapListOK. A candidate is accepted only when it lies, along the
    /// larger offset axis, on the side of apd where its grid index says it belongs. Its SnapOffset
    /// is then set to its group position moved one spacing toward apd. Groups nested under another
    /// object are skipped entirely.
    /// </summary>
    void IspitajMogucnostSpajanja(PuzzlePieceData apd)
    {
        if (apd.komadic.transform.parent.parent != null)
        {
            Debug.Log((apd.komadic.transform.parent.parent).name);
            return;
        }
        foreach (PuzzlePieceData data in SnapList)
        {
            if (data.komadic.transform.parent.parent != null)
            {
                Debug.Log((data.komadic.transform.parent.parent).name);
                continue;
            }
            // Example with brojKomX 4: apd 5 dropped just left of data 6 gives a negative,
            // dominant razlikaX, and 5 == 6 - 1 in the same row redY, so data is accepted with an
            // offset one step to the left.
            float razlikaX = apd.TrenutnaPozicija.x - data.TrenutnaPozicija.x;
            float razlikaY = apd.TrenutnaPozicija.y - data.TrenutnaPozicija.y;
            if (Mathf.Abs(razlikaX) > Mathf.Abs(razlikaY))
            {
                if (razlikaX < 0f)
                {
                    // The redY check stops a match from wrapping from the end of one row to the
                    // start of the next.
                    if ((apd.redniBroj == ((data.redniBroj) - 1)) && apd.redY == data.redY)
                    {
                        Vector3 offsetSnap1 = data.TrenutnaPozicijaRoditelja + new Vector3(-(data.razmak * data.scaleX), 0, 0);
                        SnapListOK.Add(data);
                        data.SnapOffset = offsetSnap1;
                    }
                }
                else
                {
                    if (apd.redniBroj == ((data.redniBroj) + 1) && apd.redY == data.redY)
                    {
                        Vector3 offsetSnap1 = data.TrenutnaPozicijaRoditelja + new Vector3(data.razmak * data.scaleX, 0, 0);
                        SnapListOK.Add(data);
                        data.SnapOffset = offsetSnap1;
                    }
                }
            }
            else
            {
                if (razlikaY > 0f)
                {
                    // A positive razlikaY puts apd above data, so apd must be one full row earlier
                    // in the index; an index difference of brojKomX already means the same column.
                    if (apd.redniBroj == (data.redniBroj - Puzzle.brojKomX))
                    {
                        Vector3 offsetSnap1 = data.TrenutnaPozicijaRoditelja + new Vector3(0, data.razmak * data.scaleY, 0);
                        SnapListOK.Add(data);
                        data.SnapOffset = offsetSnap1;
                    }
                }
                else
                {
                    if (apd.redniBroj == (data.redniBroj + Puzzle.brojKomX))
                    {
                        Vector3 offsetSnap1 = data.TrenutnaPozicijaRoditelja + new Vector3(0, -data.razmak * data.scaleY, 0);
                        SnapListOK.Add(data);
                        data.SnapOffset = offsetSnap1;
                    }
                }
            }

        }


    }
    /// <summary>
    /// Starts a drag only when the ray from the mouse hits an object with this piece's name whose
    /// collider is enabled; GameObject.Find returns the first object of that name, so piece names
    /// need to be unique.
    /// </summary>
    void MouseBtnDown()
    {
         RaycastHit hit = new RaycastHit();
        if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        { 
        if (hit.transform.name == this.gameObject.name && GameObject.Find(this.gameObject.name).transform.GetComponent<BoxCollider>().enabled == true)
        {
            
            // Misplaced pieces are split off before dragging, so they are not carried along with
            // the group.
            ProveraPogresnoSpojeno();
            bStartDrag = true;
            // world pos to screen pos
            screenPoint = Camera.main.WorldToScreenPoint(this.transform.parent.position);
            // offset distance of gameobject position from mouse position
            offset = this.transform.parent.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

            startZPoz = this.transform.parent.position.z;
            // Each drag takes the next depth step below Puzzle.maxVisinaKomadica, clamped at -990;
            // e.g. -10 with a step of 1 gives -11, which is stored back for the next drag.
            pomeranje = Puzzle.maxVisinaKomadica - Puzzle.KorakPomeranja < -990 ? -990 : Puzzle.maxVisinaKomadica - Puzzle.KorakPomeranja;            
            Puzzle.maxVisinaKomadica = pomeranje;
        }
            }
    }

    /// <summary>
    /// Finds pieces whose position no longer matches their grid place relative to the group and
    /// moves each into a new group of its own. A name that fails to parse throws into Update's
    /// catch, so the drag does not start.
    /// </summary>
    void ProveraPogresnoSpojeno()
    {        
        Transform par =this.transform.parent; 
        List<Transform> listaKomadica = new List<Transform> ();
        foreach(Transform child in par)
        {

            string s3 = par.name.Replace("par_", string.Empty);
            int br1 = int.Parse(s3);

            // Piece names are pp_r followed by a three-digit index.
            string s2 = child.name.Replace("pp_r", string.Empty);
            int red = int.Parse(s2.Substring(0,3));
            red = int.Parse(s2.Substring(0,3));

            float a1 = br1 % Puzzle.brojKomX;
            float b1 = Mathf.Floor(br1 / Puzzle.brojKomX);
            float a2 = red % Puzzle.brojKomX;
            float b2 = Mathf.Floor(red / Puzzle.brojKomX);

            float vx = a2 - a1;
            float vy = b2 - b1;
            // tVec is zero for a correctly placed child. E.g. with brojKomX 4, group par_005 and
            // child 006 give vx 1 and vy 0, and a child one step right gives par.x - (par.x +
            // step) + step = 0. A deviation over 0.1 units on either axis counts as misplaced.
            Vector3 tVec = par.position - child.position + new Vector3(vx * offsetPuzzle, (-vy) * offsetPuzzle, 0);
            Debug.Log("VEKTOR tVEC KOJI MI BACA GRESKU JE" + tVec);
            if (Mathf.Abs(tVec.x) > 0.1f || Mathf.Abs(tVec.y) > 0.1f)
            {
                Debug.Log("GRESKA U POZICIJI     " + child.name + "         " + tVec);
                listaKomadica.Add(child);
            }
        }
        foreach (Transform tr in listaKomadica)
        {
            Debug.Log("PETLJAM NESTO SA OVIM GRESKAMA");
            string s2 = tr.name.Replace("pp_r", string.Empty);
            int red = int.Parse(s2.Substring(0, 3));

            var partemp = this.transform.parent;            
            // The new group is named from the piece's own index, padded to three digits, so the
            // grid arithmetic in the snap code still applies; it is placed at the piece's position
            // so the piece does not move.
            GameObject northernBoarder = new GameObject("par_" + red.ToString().PadLeft(3, '0'));
            northernBoarder.tag = "PuzzlePieceParent";
            northernBoarder.transform.position = tr.transform.position;
            tr.transform.parent = northernBoarder.transform;
            // The old group is destroyed once its last piece has left.
            if (partemp.childCount == 0)
            {
                Destroy(partemp.gameObject);
            }   
        }

    }
   
    void MouseDragItem()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // The target keeps the grab offset and the depth of the press point.
        curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        float xmax = this.transform.parent.GetChild(0).position.x;
        float xMin = this.transform.parent.GetChild(0).position.x;
        float ymax = this.transform.parent.GetChild(0).position.y;
        float yMin = this.transform.parent.GetChild(0).position.y;
        for (int i = 0; i < this.transform.parent.childCount; i++)
        {
            if (xmax > this.transform.parent.GetChild(i).position.x)
            {
                xmax = this.transform.parent.GetChild(i).position.x;
            }
            if (ymax > this.transform.parent.GetChild(i).position.y)
            {
                ymax = this.transform.parent.GetChild(i).position.y;
            }
            if (xMin < this.transform.parent.GetChild(i).position.x)
            {
                xMin = this.transform.parent.GetChild(i).position.x;
            }
            if (yMin < this.transform.parent.GetChild(i).position.y)
            {
                yMin = this.transform.parent.GetChild(i).position.y;
            }
        }
        // The group moves only while its position stays inside the camera view inset by 3/8 of
        // this piece's renderer width horizontally and 5/14 of its height vertically; otherwise it
        // keeps its place this frame. E.g. a piece 1 unit wide can reach 0.375 units from the side
        // edges.
        if (Camera.main.ViewportToWorldPoint(Vector3.zero).x + transform.GetComponent<Renderer>().bounds.size.x / 2f - transform.GetComponent<Renderer>().bounds.size.x / 8f <= curPosition.x)
        {
            if (Camera.main.ViewportToWorldPoint(Vector3.one).x - transform.GetComponent<Renderer>().bounds.size.x / 2f + transform.GetComponent<Renderer>().bounds.size.x / 8f >= curPosition.x)
            {
                if (Camera.main.ViewportToWorldPoint(Vector3.zero).y + transform.GetComponent<Renderer>().bounds.size.y / 2f - transform.GetComponent<Renderer>().bounds.size.y / 7f <= curPosition.y)
                {
                    if (Camera.main.ViewportToWorldPoint(Vector3.one).y - transform.GetComponent<Renderer>().bounds.size.y / 2f + transform.GetComponent<Renderer>().bounds.size.y / 7f >= curPosition.y)
                    {
                        // Depth is pomeranje, set when the drag began.
                        this.transform.parent.position = new Vector3(curPosition.x, curPosition.y, pomeranje);
                    }
                }
            }
        }
        
    }

    void MouseStopDragItem()
    {
        bStartDrag = false;
        backTime = 0;
        dropPos = this.transform.parent.position;
        // Groups of more than one piece go back to the depth they had before the drag; a single
        // piece keeps its drag depth.
        if (this.transform.parent.childCount > 1)
        {
            this.transform.parent.position = new Vector3(this.transform.parent.position.x, this.transform.parent.position.y, startZPoz);
            dropPos = this.transform.parent.position;
        }
        // Disabling drag and setting bPozicioniranje hand control to the snap search in the next
        // Update.
        bEnableDrag = false;

        bPozicioniranje = true;


        // Measures how far the group's pieces lie past the drop limits and keeps the largest
        // overshoot per axis. x counts beyond maxPomeranjeX; y counts beyond maxPomeranjeY, or
        // beyond 0.7 of it below the origin. E.g. with limit 4.2, a piece at x 5 gives 0.8, and at
        // y -3 the limit is 2.94, giving 0.06.
        Vector2 maxXY2 = new Vector2(0, 0);
        for (int i = 0; i < this.transform.parent.childCount; i++)
        {
            Vector3 komadicPoz = this.transform.parent.GetChild(i).position;
            float pomeranjeX = Mathf.Abs(komadicPoz.x) - maxPomeranjeX;

            float pomeranjeY = Mathf.Abs(komadicPoz.y) - maxPomeranjeY;
            if (komadicPoz.y < 0)
            {
                pomeranjeY = Mathf.Abs(komadicPoz.y) - maxPomeranjeY * 0.7f;
            }
            if (pomeranjeX > 0)
            {
                if (maxXY2.x < pomeranjeX)
                {
                    // bVanEkrana is set only by a horizontal overshoot.
                    maxXY2.x = pomeranjeX; bVanEkrana = true;
                }
            }
            else
            {
                pomeranjeX = 0;
            }
            if (pomeranjeY > 0)
            {
                if (maxXY2.y < pomeranjeY)
                    maxXY2.y = pomeranjeY;
            }
            else
            {
                pomeranjeY = 0;
            }
            PocPosVanEkr = this.transform.parent.position;
            // The end position steps back by the overshoot toward the origin, using the signs of
            // whichever piece the loop handled last.
            ZavrsnaPosVanEkr = this.transform.parent.position - new Vector3(Mathf.Sign(komadicPoz.x) * maxXY2.x, Mathf.Sign(komadicPoz.y) * maxXY2.y, 0);
        }

    }

    
   
    /// <summary>
    /// Gives the merge half a second before Puzzle.ProveraKraja checks for the end of the game.
    /// </summary>
    IEnumerator ProveraKrajaIgre()
    {
        yield return new WaitForSeconds(0.5f);
        Puzzle.ProveraKraja();
    }

    private bool PodesiKomade()
    {
        // Looks up empty_LevelControl on every call; that object must exist and carry a Puzzle
        // component.
        return GameObject.Find("empty_LevelControl").GetComponent<Puzzle>().ProveriPozicijuKomada();

    }
}
