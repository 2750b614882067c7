/*
 * Turns the object every frame so it faces the main camera.
 */
using UnityEngine;

public class Info : MonoBehaviour {

    private int vel;
	void Update () {
        transform.LookAt(Camera.main.transform);
	}
}
