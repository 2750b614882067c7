/*
 * Plays the movie at url full screen, with full controls, as soon as the object starts.
 */
using UnityEngine;

public class VideoController : MonoBehaviour {
    string url = "http://media.example/images/Fuerzas.mov";
	// Use this for initialization
	void Start () {
        Handheld.PlayFullScreenMovie(url, Color.clear, FullScreenMovieControlMode.Full, FullScreenMovieScalingMode.AspectFit);
	}
}
