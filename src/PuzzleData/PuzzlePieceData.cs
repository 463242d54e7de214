/*
 * Holds one puzzle piece's grid place, spacing, scale and edge types next to its scene object, and
 * reads and writes the positions of the piece and of the group object it is parented under. Pieces
 * are looked up by redniBroj in Puzzle.AllPuzzlePieces, and the constructor copies that number
 * onto the piece's PuzzlePiece component so both sides agree.
 */
using UnityEngine;

namespace PuzzleData
{
    public class PuzzlePieceData
    {
        public GameObject komadic = null;
        public Vector3 PocetnaPozicija;
        public int redniBroj;                               // jedinstven red broj u okviru svih komada
        public int redX;
        public int redY;
        public float razmak;
        public float scaleX;
        public float scaleY;
        
        public Strana StrGore = Strana.Nista;
        public Strana StrDole = Strana.Nista;
        public Strana StrLevo = Strana.Nista;
        public Strana StrDesno = Strana.Nista;
        public Vector3 ZadataPozicijaRoditelja = new Vector3(0, 0, 0);
        public Vector3 PocetnaPozicijaRoditelja = new Vector3(0, 0, 0);
        /// <summary>
        /// Target position for this piece's group, written by PuzzlePiece when this piece is
        /// accepted as a snap partner.
        /// </summary>
        public Vector3 SnapOffset;

        public PuzzlePieceData(GameObject _komadic, Vector3 _PocetnaPozicija, int _redniBroj, int _redX, int _redY, float _razmak, float _scaleX, float _scaleY, Strana _StrGore, Strana _StrDole, Strana _StrLevo, Strana _StrDesno)
        {
            komadic = _komadic;
            PocetnaPozicija = _PocetnaPozicija;
            redniBroj = _redniBroj;
            redX = _redX;
            redY = _redY;
            razmak = _razmak;
            scaleX = _scaleX;
            scaleY = _scaleY;

            StrGore = _StrGore;
            StrDole = _StrDole;
            StrLevo = _StrLevo;
            StrDesno = _StrDesno;
            // Throws if the object has no PuzzlePiece component.
            komadic.GetComponent<PuzzlePiece>().redniBroj = redniBroj;
        }

        public Vector3 TrenutnaPozicija
        {
            set
            {
                // Setter failures (a destroyed object, or no parent in the group variant) are
                // swallowed, while the getters still throw in those cases.
                try
                {
                    komadic.transform.position = value;
                }
                catch { }
            }

            get
            {                
                return komadic.transform.position;
            }
        }

        public Vector3 TrenutnaPozicijaRoditelja
        {
            set
            {
                try
                {
                    komadic.transform.parent.position = value;
                }
                catch { }
            }
            get
            {
                return komadic.transform.parent.position;
            }
        }
    }
}
