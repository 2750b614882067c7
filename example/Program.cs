/*
 * Builds a small scene by hand: a camera pulled back to z -1500, a tappable Punto with a text
 * bubble and its data filled in, a Girar and a Traslacion. It then calls Start on each object,
 * runs about two seconds of Update frames, simulates a tap and prints the resulting state.
 */
using System;
using UnityEngine;

T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();
Camera.main = Add<Camera>();
Camera.main.transform.position = new(0, 0, -1500);
var punto = Add<Punto>();
var collider = punto.gameObject.AddComponent<SphereCollider>();
punto.Bocadillo = new GameObject();
punto.Texto = punto.Bocadillo.AddComponent<TextMesh>();
punto.Bocadillo.AddComponent<Info>();
punto.destino = "Piso2";
punto.llenarPunto("7", "D-7", "2", "Datos", "G1", "PP1", "7", "Site 2");
var girar = Add<Girar>();
girar.transform.position = new(0, 300, 0);
girar.transform.Rotate(new(0, 0, 90));
var traslacion = Add<Traslacion>();

GameObject[] scene = { punto.gameObject, punto.Bocadillo, girar.gameObject, traslacion.gameObject, Add<VideoController>().gameObject };
foreach (var o in scene) o.SendMessage("Start");
punto.bPTO = false;
// With the stub's 0.02 s deltaTime, 2 / 0.02 gives about 100 frames.
for (var frame = 0; frame < 2 / Time.deltaTime; frame++)
	foreach (var o in scene) if (o.activeSelf) o.SendMessage("Update");
punto.gameObject.SendMessage("OnMouseDown");

Console.WriteLine($"Bubble shows: {punto.Bocadillo.activeSelf}\n{punto.Texto.text}\nTap radius: {collider.radius}\n" +
	$"Girar height: {girar.transform.position.y}\nTraslacion rotation: {traslacion.transform.rotation}\nLevel loaded: {Application.loadedLevelName}");
