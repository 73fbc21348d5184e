// Stand-in for the Unity engine (UnityEngine), which is not rebuilt: only the members that the
// scripts in src/ call, the static fields that a host sets, and GameObject.SendToAll, through
// which the host sends the engine's messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static implicit operator bool(Object o)
		{
			// Only null gives false here; Unity also gives false for a destroyed object.
			return !ReferenceEquals(o, null);
		}
	}

	public class GameObject : Object
	{
		static readonly List<Component> live = new List<Component>();

		public string name;
		public Transform transform = new Transform();

		public GameObject(string name = null)
		{
			this.name = name;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			live.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return live.OfType<T>().FirstOrDefault(c => c.gameObject == this);
		}

		// Sends an engine message by name, with its arguments, to every live component that has that
		// method, private ones too, and runs to its end an IEnumerator that the method returns.
		public static void SendToAll(string message, params object[] args)
		{
			foreach (Component component in live.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				IEnumerator routine = method == null ? null : method.Invoke(component, args) as IEnumerator;
				while (routine != null && routine.MoveNext())
				{
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Camera camera
		{
			get { return gameObject.GetComponent<Camera>(); }
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Object
	{
		/// <summary>
		/// Starts at zero here, not at one on each axis as in Unity.
		/// </summary>
		public Vector3 localScale;
	}

	public class Camera : Component
	{
		/// <summary>
		/// A plain field the host sets; Unity finds the enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main;

		public float depth;
		public int cullingMask = -1;
		public float orthographicSize;
		public RenderTexture targetTexture;

		public void CopyFrom(Camera other)
		{
			depth = other.depth;
			cullingMask = other.cullingMask;
			orthographicSize = other.orthographicSize;
			targetTexture = other.targetTexture;
		}
	}

	public enum RenderTextureFormat
	{
		ARGB32
	}

	public enum FilterMode
	{
		Point,
		Bilinear
	}

	public class RenderTexture : Object
	{
		public int width;
		public int height;
		public FilterMode filterMode = FilterMode.Bilinear;

		public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
		{
			// Depth and format are dropped here, unlike in Unity.
			this.width = width;
			this.height = height;
		}
	}

	public static class Graphics
	{
		public static void Blit(RenderTexture source, RenderTexture dest)
		{
			// Draws nothing; it only logs the sizes and filter.
			Debug.Log("Graphics.Blit(" + source.width + "x" + source.height + " " + source.filterMode + " onto " + (dest == null ? "screen" : dest.width + "x" + dest.height) + ")");
		}
	}

	public static class Screen
	{
		public static int width;
		public static int height;
		public static float dpi;
	}

	public static class Time
	{
		public static float time;
		public static float realtimeSinceStartup;
	}

	public static class Mathf
	{
		public const float PI = MathF.PI;

		public static float Sin(float f) { return MathF.Sin(f); }
		public static float Floor(float f) { return MathF.Floor(f); }
		public static float Sqrt(float f) { return MathF.Sqrt(f); }
		public static float Pow(float f, float p) { return MathF.Pow(f, p); }

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static float value
		{
			get { return (float)generator.NextDouble(); }
		}

		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public static Vector3 zero
		{
			get { return new Vector3(); }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only, so nothing persists between runs as Unity's values do.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier
		{
			get { return Environment.MachineName; }
		}
	}
}
