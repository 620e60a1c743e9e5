using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds objects as a scene would hold them, for the tests.
/// </summary>
public static class Scene {

	public static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject go = new GameObject (name);
		if (parent != null) {
			go.transform.parent = parent.transform;
		}
		go.SetActive (active);
		return go;
	}

	/// <summary>
	/// Fills each public field still empty, as the scene's author would: a GameObject (with an
	/// Animator and an Image, as the panels have), a Text, an Image, a TextMesh, a clip or a sprite.
	/// </summary>
	public static T Wire<T> (T component) where T : Component {
		foreach (FieldInfo field in component.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			if (field.GetValue (component) != null) {
				continue;
			}
			Type type = field.FieldType;
			if (type == typeof (GameObject)) {
				GameObject go = Make (field.Name, component.gameObject);
				go.AddComponent<Animator> ();
				go.AddComponent<Image> ();
				field.SetValue (component, go);
			} else if (type == typeof (Text) || type == typeof (Image) || type == typeof (TextMesh)) {
				GameObject go = Make (field.Name, component.gameObject);
				field.SetValue (component, typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (go, null));
			} else if (type == typeof (AudioClip) || type == typeof (Sprite)) {
				field.SetValue (component, Activator.CreateInstance (type));
			}
		}
		return component;
	}

	public static T Find<T> () where T : UnityEngine.Object {
		return UnityEngine.Object.FindObjectOfType<T> ();
	}

	/// <summary>What the action printed to the console.</summary>
	public static string Printed (Action action) {
		TextWriter before = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (before);
		}
		return output.ToString ();
	}
}
