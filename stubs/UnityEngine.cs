// A plain stand-in for the Unity engine: only what the scripts call. It turns about the up axis alone.
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0) => (this.x, this.y, this.z) = (x, y, z);

		public static Vector3 up => new(0, 1);
		public static Vector3 forward => new(0, 0, 1);
		public float sqrMagnitude => x * x + y * y + z * z;
		public float magnitude => MathF.Sqrt(sqrMagnitude);
		/// <summary>
		/// A zero vector becomes NaN here, whereas Unity's Normalize sets it to zero.
		/// </summary>
		public void Normalize() => this = this * (1 / magnitude);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
		/// <summary>
		/// Math.Clamp throws when min exceeds max, whereas Unity's Mathf.Clamp does not throw.
		/// </summary>
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
	}

	public static class Random
	{
		public static float value => System.Random.Shared.NextSingle();
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}

	public static class Time { public static float deltaTime; }

	public class Object { }
	public class Material : Object { }
	public class AudioClip : Object { }

	public class GameObject : Object
	{
		/// <summary>
		/// Transform is not a Component here, so GetComponent&lt;Transform&gt;() gives null, unlike
		/// Unity.
		/// </summary>
		public Transform transform = new();
		internal List<Component> components = new();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			component.Send("Awake");
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal void Send(string message) =>
			GetType().GetMethod(message, Instance | Public | NonPublic)?.Invoke(this, null);
	}

	public class Transform
	{
		public Vector3 position, eulerAngles;
		public void Rotate(Vector3 eulers) => eulerAngles += eulers;
		public void Translate(Vector3 translation) => position += Turn(translation, eulerAngles.y);
		public Vector3 InverseTransformPoint(Vector3 point) => Turn(point - position, -eulerAngles.y);

		static Vector3 Turn(Vector3 v, float degrees)
		{
			float a = degrees * MathF.PI / 180, cos = MathF.Cos(a), sin = MathF.Sin(a);
			return new Vector3(v.x * cos + v.z * sin, v.y, v.z * cos - v.x * sin);
		}
	}

	public class Playing : Component
	{
		public bool isPlaying;
		/// <summary>
		/// Playback never ends by itself here; in Unity a clip stops when it finishes.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class AudioSource : Playing
	{
		/// <summary>
		/// The clip and the volume are ignored.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) => Play();
	}

	public class ParticleSystem : Playing { }

	public class Animator : Component
	{
		Dictionary<string, float> floats = new();
		public void SetFloat(string name, float value) => floats[name] = value;
		public float GetFloat(string name) => floats.GetValueOrDefault(name);
	}

	public class MonoBehaviour : Component
	{
		record Repeat(string method, float rate) { public float due; }

		List<Repeat> repeats = new();
		bool on = true, started;

		public bool enabled
		{
			get => on;
			// Re-enabling sends no OnEnable, though Unity calls it.
			set
			{
				if (on && !value)
					Send("OnDisable");
				on = value;
			}
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			repeats.Add(new Repeat(methodName, repeatRate) { due = time });

		// One frame as the engine plays it: Start once, then Update, then the invoked calls come due.
		public static void Step(float deltaTime, params GameObject[] scene)
		{
			Time.deltaTime = deltaTime;
			var behaviours = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var b in behaviours.Where(b => b.on && !b.started))
			{
				b.started = true;
				b.Send("Start");
			}
			foreach (var b in behaviours.Where(b => b.on))
				b.Send("Update");
			foreach (var b in behaviours)
				foreach (var r in b.repeats)
					if (b.on && (r.due -= deltaTime) <= 0)
					{
						r.due += r.rate;
						b.Send(r.method);
					}
		}
	}
}
