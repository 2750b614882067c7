/*
 * Spins the object about its own X axis and moves it back and forth along that same axis, with dir
 * choosing the direction and the world height against limDown and limUp reversing it.
 */
using UnityEngine;

public class Girar : MonoBehaviour {

    private int velG = 50;
    private int velM = 250;
    public float limUp = 400.0f;
    private float limDown = 100.0f;
    private bool dir = true;
	void Update () {
        transform.Rotate (Vector3.left * Time.deltaTime * velG);
        Vector3 pos = transform.position;    
        if ((pos.y > limDown) && (dir == true))
        {
            transform.Translate(Vector3.left * Time.deltaTime *velM);
        }

        else
        {    
             dir = false; 
           
        }
        // Reads the position again after the first move, so dir can flip twice within one frame.
        if ((transform.position.y < limUp) && (dir == false))
        {
            transform.Translate(Vector3.right * Time.deltaTime * velM);
        }
        else
        {
             dir = true;
        }

	}
}
