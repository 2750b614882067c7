using UnityEngine;

public class Traslacion : MonoBehaviour {
    public int vel = 10;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        Rotar();           
	}
    private void Rotar() {
        // Spins about local z at vel degrees per second, independent of frame rate.
        transform.Rotate(new Vector3(0f, 0f, Time.deltaTime * vel));  
           
    }
}
