/*
 * Marks a point that shows a camera-facing label bubble while bPTO is false, loads the scene named
 * in destino when clicked or tapped, and holds a text block filled in by llenarPunto.
 */
using UnityEngine;

public class Punto : MonoBehaviour {

    public TextMesh Texto;
    public GameObject Bocadillo;

    public string destino;
    public float dist = 0.0f;

    private Vector3 v3Offset;
    private Plane plane;
    public bool bPTO = true;


    // Use this for initialization
    void Start () {
        Bocadillo.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
        // Sets the collider radius from the camera distance: over 2000 units it is 2, from 1000 to
        // 2000 it is 0.5, and at 1000 or less it keeps its last value.
        if(Vector3.Distance(this.transform.position, Camera.main.transform.position) > 2000.0f)
        {
            this.GetComponent<SphereCollider>().radius = 2.0f;
        }
        else if (Vector3.Distance(this.transform.position, Camera.main.transform.position) > 1000.0f)
        {
            this.GetComponent<SphereCollider>().radius = 0.50f;
        }

        // bPTO is public and is never set to false here, so the bubble appears only if other code
        // clears it.
        if (!bPTO)
        {
            Bocadillo.SetActive(true);
            transform.LookAt(Camera.main.transform);
        }
        else
        {
            Bocadillo.SetActive(false);
        }
  
        //Mover el punto con el dedo sobre la  pared
        if (Input.touchCount > 0)
        {
            // Dragging the first touch sets bPTO to true, which hides the bubble on the next
            // frame.
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                bPTO = true;
            }
        }
	}
    void OnMouseDown()//Al tocar el punto
    {
        // With an empty destino, clicking the point does nothing.
        if(destino != string.Empty)
        {
            Application.LoadLevel(destino);
        }
    }//Fin del OnMouseDown
    public void llenarPunto(string id, string label, string nivel, string sistema, string gabinete, 
                            string patchpanel, string puerto, string recinto) {

        Texto.text = "Id: " + id + "\nLabel: " + label + "\nNivel: " + nivel + "\nSistema:" + sistema 
            + "\nGabinete: " + gabinete +"\nPatch Panel: " + patchpanel + "\nPuerto: "+ puerto + "\nCuarto: "+ recinto;
    }//Fin del metodo llenarPunto
}
