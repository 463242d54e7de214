/*
 * When a collider leaves this trigger, clears take on the level's Puzzle and rescales the leaving
 * object to Puzzle's Sx and Sy. It then pushes the object 100 units along z and shifts it right
 * and up if it would cross the camera's left edge. Last, it removes the object's Rigidbody and
 * records that a move was made.
 */
using UnityEngine;

//Za provesrku objakta u komponenti da li je izlazak
public class PovecajKomponentu : MonoBehaviour {

	void Start () {
        

    }
	
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        

    }

    void OnTriggerExit(Collider other)
    {
        Debug.Log("Exit " + other.transform.name);

        Debug.Log("Take OK!");

        GameObject.Find("empty_LevelControl").GetComponent<Puzzle>().take = false;
        

        other.transform.localScale = new Vector3(GameObject.Find("empty_LevelControl").GetComponent<Puzzle>().Sx, GameObject.Find("empty_LevelControl").GetComponent<Puzzle>().Sy, other.transform.localScale.z);
        other.transform.position = new Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z + 100);

        


        // The left viewport edge plus half the object's width is the smallest x at which the whole
        // object stays on screen.
        if ((float)Camera.main.ViewportToWorldPoint(Vector3.zero).x + other.transform.GetComponent<Renderer>().bounds.size.x / 2 > other.transform.position.x) 
        {
            other.transform.Translate(other.transform.GetComponent<Renderer>().bounds.size.x / 2, other.transform.GetComponent<Renderer>().bounds.size.y / 2, 0);
        }
        

        Destroy(other.GetComponent<Rigidbody>());
        if(Puzzle.madeMove == false)
            Puzzle.madeMove = true;




    }
}
