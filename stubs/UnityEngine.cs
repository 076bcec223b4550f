// Stands in for the Unity engine: only what the scripts and the start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public record struct Vector2(float x, float y)
	{
		public void Normalize() => this = MathF.Sqrt(x * x + y * y) is var m && m > 0 ? new(x / m, y / m) : this;
		public static Vector2 operator -(Vector2 a, Vector2 b) => new(a.x - b.x, a.y - b.y);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
		public static Vector2 operator *(Vector2 a, float f) => new(a.x * f, a.y * f);
		public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
	}
	public record struct Vector3(float x, float y, float z);
	public struct Quaternion { public static Quaternion identity; }
	public static class Mathf { public static float Clamp(float v, float min, float max) => Math.Clamp(v, min, max); }
	public static class Random
	{
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
		public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
	}
	public enum KeyCode { Mouse0 }
	public enum SendMessageOptions { DontRequireReceiver = 1 }
	public class RequireComponent(Type type) : Attribute { public Type type = type; }
	public struct LayerMask
	{
		static List<string> names = ["Default"];
		public static int NameToLayer(string name)
		{
			if (!names.Contains(name)) names.Add(name);
			return names.IndexOf(name);
		}
	}
	public static class Input
	{
		public static float[] state = [0, 0];
		public static float GetAxis(string axis) => state[axis == "Horizontal" ? 0 : 1];
		/// <summary>
		/// This is true on every frame while the state holds more than two numbers, unlike Unity,
		/// which reports a key only on the frame it goes down.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => state.Length > 2;
		public static Vector3 mousePosition => state.Length > 2 ? new(state[2], state[3], 0) : default;
	}
	public class Object
	{
		public static void Destroy(GameObject obj, float t = 0) => obj.destroyAt = Math.Min(obj.destroyAt, Engine.time + t);
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name, [.. original.components.Select(c => (Component)c.MemberwiseClone())]) { tag = original.tag, layer = original.layer };
			copy.place.position = position;
			Engine.scene.Add(copy);
			copy.SendMessage("Awake");
			copy.SendMessage("Start");
			return copy;
		}
	}
	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.destroyAt < Engine.time ? null : gameObject.place;
		public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// options is ignored here, and a component without the method is skipped in silence,
		/// unlike Unity, which logs an error for a missing receiver unless DontRequireReceiver is
		/// given.
		/// </summary>
		public void SendMessage(string name, object value = null, SendMessageOptions options = 0) => Array.ForEach(gameObject.components, c => Engine.Call(c, name, value));
	}
	public class GameObject : Component
	{
		public string name, tag;
		public int layer;
		internal Transform place = new();
		internal float destroyAt = float.MaxValue;
		internal Component[] components;
		public GameObject(string name, params Component[] components)
		{
			(this.name, this.components, gameObject) = (name, components, this);
			foreach (var c in components) c.gameObject = this;
		}
		public bool CompareTag(string t) => tag == t;
		public static GameObject[] FindGameObjectsWithTag(string t) => [.. Engine.scene.Where(g => g.CompareTag(t))];
		public static GameObject FindGameObjectWithTag(string t) => FindGameObjectsWithTag(t).FirstOrDefault();
	}
	public class MonoBehaviour : Component
	{
		public void InvokeRepeating(string name, float time, float rate) => Engine.repeats.Add((this, name, Engine.time + time, rate));
	}
	public class Transform { public Vector3 position; }
	public class Rigidbody2D : Component { public Vector2 velocity; }
	public class Collider2D : Component;
	public class Camera : Component
	{
		public static Camera main;
		/// <summary>
		/// Adds the point to the camera's x and y, which keeps the point's own z, unlike Unity,
		/// which maps pixel coordinates through the camera's projection.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 point) => (Vector2)transform.position + point;
	}
	public static class Engine
	{
		public static float time;
		public static List<GameObject> scene = [];
		internal static List<(MonoBehaviour b, string name, float at, float rate)> repeats = [];
		internal static void Call(object target, string name, object value)
		{
			var m = target.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			try { m?.Invoke(target, m.GetParameters().Length > 0 ? [value] : null); }
			catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException.Message); }
		}
		public static void Step(float dt)
		{
			foreach (var g in scene.ToArray()) g.SendMessage("Update");
			for (int i = 0; i < repeats.Count; i++)
				if (repeats[i] is var (b, name, at, rate) && at <= time && scene.Contains(b.gameObject))
				{
					repeats[i] = (b, name, at + rate, rate);
					Call(b, name, null);
				}
			foreach (var r in scene.SelectMany(g => g.components.OfType<Rigidbody2D>()))
				r.transform.position = (Vector2)r.transform.position + r.velocity * dt;
			var colliders = scene.SelectMany(g => g.components.OfType<Collider2D>()).ToArray();
			// Overlapping pairs get OnTriggerEnter2D on every frame they overlap, once for each
			// side, unlike Unity, which sends it only when contact begins.
			foreach (var a in colliders)
				foreach (var o in colliders)
					if (a.gameObject.layer != o.gameObject.layer && (Vector2)a.transform.position - o.transform.position is var d && Math.Abs(d.x) < 1 && Math.Abs(d.y) < 1)
						a.SendMessage("OnTriggerEnter2D", o);
			scene.RemoveAll(g => g.destroyAt <= time + dt);
			time += dt;
		}
	}
}
