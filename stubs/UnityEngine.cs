// A stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	public static readonly Vector3 left = new(-1, 0, 0), right = new(1, 0, 0);
	public static Vector3 operator *(Vector3 v, float f) => (N.Vector3)v * f;
	public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a, b);
	public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);
	public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
}
public struct Color { public static Color clear; }
public struct Plane { }
public enum TouchPhase { Moved }
public struct Touch { public TouchPhase phase; }
public enum FullScreenMovieControlMode { Full }
public enum FullScreenMovieScalingMode { AspectFit }

public class GameObject {
	internal readonly List<Component> components = new();
	public readonly Transform transform;
	public bool activeSelf = true;
	public GameObject() => transform = AddComponent<Transform>();
	public T AddComponent<T>() where T : Component, new() {
		components.Add(new T { gameObject = this });
		return (T)components[^1];
	}
	public void SetActive(bool value) => activeSelf = value;
	/// <summary>
	/// A method that no component has is skipped silently here, while Unity by default logs an
	/// error when a message finds no receiver.
	/// </summary>
	public void SendMessage(string methodName) => components.ForEach(c =>
		c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null));
}
public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => (T)(object)gameObject.components.Find(c => c is T);
}
public class MonoBehaviour : Component { }
public class SphereCollider : Component { public float radius; }
public class TextMesh : Component { public string text; }
public class Camera : Component { public static Camera main; }
public class Transform : Component {
	public Vector3 position;
	public N.Quaternion rotation = N.Quaternion.Identity;
	public void Rotate(Vector3 eulers) {
		var r = (N.Vector3)eulers * (MathF.PI / 180);
		rotation *= N.Quaternion.CreateFromYawPitchRoll(r.Y, r.X, r.Z);
	}
	public void Translate(Vector3 v) => position = (N.Vector3)position + N.Vector3.Transform(v, rotation);
	public void LookAt(Transform target) => rotation =
		N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(default, (N.Vector3)position - target.position, N.Vector3.UnitY));
}

/// <summary>
/// deltaTime is a fixed 0.02 seconds here and changes only when code assigns it, while Unity sets
/// it each frame to the measured frame time.
/// </summary>
public static class Time { public static float deltaTime = 0.02f; }
public static class Input {
	public static Touch[] touches = { };
	public static int touchCount => touches.Length;
	public static Touch GetTouch(int index) => touches[index];
}
public static class Application {
	public static string loadedLevelName;
	public static void LoadLevel(string name) => loadedLevelName = name;
}
public static class Handheld {
	public static void PlayFullScreenMovie(string url, Color color, FullScreenMovieControlMode controls, FullScreenMovieScalingMode scaling) =>
		Console.WriteLine($"Playing {url}: {controls} controls, {scaling}");
}
