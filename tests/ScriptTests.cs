/*
 * xUnit tests that drive each script the way the engine would, by sending Start, Update and
 * OnMouseDown messages to bare GameObjects. They then check positions, rotations, collider radius,
 * bubble visibility and text. xUnit builds a new ScriptTests for each test, so the constructor
 * puts Camera.main at (3, 4, -5) every time. Input.touches, Application.loadedLevelName and
 * Console output are static and are not reset between tests.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using N = System.Numerics;

public class ScriptTests {
	public ScriptTests() {
		Camera.main = Make<Camera>();
		Camera.main.transform.position = new(3, 4, -5);
	}

	static T Make<T>() where T : Component, new() => new GameObject().AddComponent<T>();
	/// <summary>
	/// Sends Update n times regardless of activeSelf, unlike the example's loop, so n counts frames
	/// of 0.02 s each.
	/// </summary>
	static void Frames(Component c, int n) { for (var i = 0; i < n; i++) c.gameObject.SendMessage("Update"); }
	/// <summary>
	/// Passes when rotating the local axis by t.rotation points it along the normalised toward
	/// within 1e-4; callers pass the camera position as toward because the tested objects sit at
	/// the origin.
	/// </summary>
	static void Turned(Transform t, N.Vector3 axis, N.Vector3 toward) =>
		Assert.True(N.Vector3.Distance(N.Vector3.Normalize(toward), N.Vector3.Transform(axis, t.rotation)) < 1e-4f);

	[Fact]
	public void GirarSwingsBetweenLimits() {
		var girar = Make<Girar>();
		girar.transform.position = new(0, 300, 0);
		girar.transform.Rotate(new(0, 0, 90));
		// Records the height after each of 200 frames, four seconds at 0.02 s, starting from 300
		// after a 90 degree turn about Z.
		var heights = new float[200].Select(_ => { Frames(girar, 1); return girar.transform.position.y; }).ToArray();
		// The lowest height must reach about 100 and the highest about 400, with a few units of
		// slack.
		Assert.InRange(heights.Min(), 95, 100.01f);
		Assert.InRange(heights.Max(), 399.99f, 405);
	}

	[Fact]
	public void InfoFacesTheCamera() {
		var info = Make<Info>();
		Frames(info, 1);
		Turned(info.transform, new(0, 0, 1), Camera.main.transform.position);
	}

	[Fact]
	public void PuntoBubbleShowsUntilADrag() {
		var punto = Make<Punto>();
		punto.Bocadillo = new GameObject();
		punto.Texto = punto.Bocadillo.AddComponent<TextMesh>();
		punto.gameObject.SendMessage("Start");
		Assert.False(punto.Bocadillo.activeSelf);
		punto.llenarPunto("1", "L", "2", "S", "G", "P", "3", "R");
		Assert.Equal("Id: 1\nLabel: L\nNivel: 2\nSistema:S\nGabinete: G\nPatch Panel: P\nPuerto: 3\nCuarto: R", punto.Texto.text);
		punto.bPTO = false;
		Frames(punto, 1);
		Assert.True(punto.Bocadillo.activeSelf);
		Turned(punto.transform, new(0, 0, 1), Camera.main.transform.position);
		// A single touch in the Moved phase models a drag; two frames later the bubble must be
		// hidden.
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved } };
		Frames(punto, 2);
		Assert.False(punto.Bocadillo.activeSelf);
	}

	[Fact]
	public void PuntoTapRadius() {
		var punto = Make<Punto>();
		var collider = punto.gameObject.AddComponent<SphereCollider>();
		punto.Bocadillo = new GameObject();
		// Pairs of height and expected radius: 2500 and 500 both give 2, while 1500 gives 0.5.
		foreach (var (y, radius) in new[] { (2500, 2f), (500, 2f), (1500, 0.5f) }) {
			punto.transform.position = new(0, y, 0);
			Frames(punto, 1);
			Assert.Equal(radius, collider.radius);
		}
	}

	[Fact]
	public void PuntoTapLoadsDestino() {
		var punto = Make<Punto>();
		// The second tap has an empty destino and must leave the recorded level at Piso2.
		foreach (var destino in new[] { "Piso2", "" }) {
			punto.destino = destino;
			punto.gameObject.SendMessage("OnMouseDown");
		}
		Assert.Equal("Piso2", Application.loadedLevelName);
	}

	[Fact]
	public void TraslacionTurnsAboutZ() {
		var traslacion = Make<Traslacion>();
		traslacion.vel = 90;
		// Fifty frames of 0.02 s make one second, and the check wants X carried onto Y, a quarter
		// turn about Z, that is 90 degrees for that second.
		Frames(traslacion, 50);
		Turned(traslacion.transform, new(1, 0, 0), new(0, 1, 0));
	}

	[Fact]
	public void VideoPlaysAtStart() {
		var output = new System.IO.StringWriter();
		// Console output goes to a StringWriter so the stub's printed line can be compared; it
		// stays redirected after the test.
		Console.SetOut(output);
		Make<VideoController>().gameObject.SendMessage("Start");
		Assert.Equal("Playing http://media.example/images/Fuerzas.mov: Full controls, AspectFit", output.ToString().Trim());
	}
}
