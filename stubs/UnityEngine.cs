// Stand-in for the UnityEngine library of Unity 4, an engine that does not run here and that no
// registry serves. It holds only the members that src/, CarControl, the other stand-ins and the
// example call, with the Unity 4 behaviour the scripts rely on. The frame loop is in Sahne.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp (t, 0, 1); }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	/// <summary>
	/// A rotation, held as its Euler angles.
	/// </summary>
	public struct Quaternion {
		internal Vector3 aci;
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		internal bool Icinde (Vector2 nokta) { return nokta.x >= x && nokta.x < x + width && nokta.y >= y && nokta.y < y + height; }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})", x, y, width, height); }
	}

	public static class Mathf {
		public const float Deg2Rad = (float)(Math.PI / 180);
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum Space { World, Self }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public struct Touch {
		public int fingerId;
		public TouchPhase phase;
		public Vector2 position;
	}

	public class WaitForSeconds {
		internal float sure;
		public WaitForSeconds (float seconds) { sure = seconds; }
	}

	public class Object {
		public string name;
		/// <summary>
		/// Copies a GameObject with fresh copies of its components; the copy starts on the next frame.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject asil = (GameObject)original;
			GameObject kopya = new GameObject (asil.name + "(Clone)");
			kopya.tag = asil.tag;
			kopya.bilesenler.Clear ();
			foreach (Component b in asil.bilesenler) kopya.bilesenler.Add (b.Kopya (kopya));
			kopya.transform.position = position;
			kopya.transform.eulerAngles = rotation.aci;
			return kopya;
		}
	}

	public class GUISkin : Object {}
	public class Texture : Object {}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal List<Component> bilesenler = new List<Component> ();
		bool etkin = true;
		/// <summary>
		/// A new object is part of the loaded scene, as in Unity.
		/// </summary>
		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform> ();
			Sahne.nesneler.Add (this);
		}
		/// <summary>
		/// An object with a sound plays it while active, as a sound that plays on awake.
		/// </summary>
		public bool active {
			get { return etkin; }
			set {
				if (etkin != value && audio != null) Sahne.Yaz ((value ? "sound on: " : "sound off: ") + name);
				etkin = value;
			}
		}
		internal T Bul<T> () where T : Component { return bilesenler.OfType<T> ().FirstOrDefault (); }
		public Transform transform { get { return Bul<Transform> (); } }
		public Rigidbody rigidbody { get { return Bul<Rigidbody> (); } }
		public Collider collider { get { return Bul<Collider> (); } }
		public AudioSource audio { get { return Bul<AudioSource> (); } }
		public Renderer renderer { get { return Bul<Renderer> (); } }
		public Light light { get { return Bul<Light> (); } }
		public Camera camera { get { return Bul<Camera> (); } }
		public T AddComponent<T> () where T : Component, new () {
			T bilesen = new T ();
			bilesen.gameObject = this;
			bilesenler.Add (bilesen);
			return bilesen;
		}
		public static GameObject FindGameObjectWithTag (string tag) {
			return Sahne.nesneler.FirstOrDefault (n => n.active && n.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }
		/// <summary>
		/// Unity 4's old flag: reads and sets the GameObject's.
		/// </summary>
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public Component GetComponent (string type) {
			return gameObject.bilesenler.FirstOrDefault (b => b.GetType ().Name == type);
		}
		internal virtual Component Kopya (GameObject sahip) {
			Component kopya = (Component)MemberwiseClone ();
			kopya.gameObject = sahip;
			return kopya;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool basladi;
		internal List<Cagri> cagrilar = new List<Cagri> ();
		/// <summary>
		/// Each running coroutine with the time it is due to go on.
		/// </summary>
		internal Dictionary<IEnumerator, double> rutinler = new Dictionary<IEnumerator, double> ();

		internal class Cagri {
			internal string ad;
			internal double zaman;
			internal float aralik;
		}

		internal override Component Kopya (GameObject sahip) {
			MonoBehaviour kopya = (MonoBehaviour)base.Kopya (sahip);
			kopya.basladi = false;
			kopya.cagrilar = new List<Cagri> ();
			kopya.rutinler = new Dictionary<IEnumerator, double> ();
			return kopya;
		}
		/// <summary>
		/// Runs the coroutine to its first yield at once.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			Surdur (routine);
		}
		internal void Surdur (IEnumerator rutin) {
			if (rutin.MoveNext ()) {
				WaitForSeconds bekle = rutin.Current as WaitForSeconds;
				rutinler[rutin] = Sahne.zaman + (bekle != null ? bekle.sure : 0);
			} else rutinler.Remove (rutin);
		}
		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			cagrilar.Add (new Cagri { ad = methodName, zaman = Sahne.zaman + time, aralik = repeatRate });
		}
		public void CancelInvoke (string methodName) {
			cagrilar.RemoveAll (c => c.ad == methodName);
		}
		public static void print (object message) {
			Sahne.Yaz ("print: " + message);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		Vector3 aci;
		/// <summary>
		/// Degrees from 0 to 360, applied about z, then x, then y, as in Unity.
		/// </summary>
		public Vector3 eulerAngles {
			get { return aci; }
			set { aci = new Vector3 (Derece (value.x), Derece (value.y), Derece (value.z)); }
		}
		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
		static float Derece (float d) { d %= 360; return d < 0 ? d + 360 : d; }
		public Vector3 forward { get { return Cevir (new Vector3 (0, 0, 1)); } }
		Vector3 Cevir (Vector3 v) {
			float z = aci.z * Mathf.Deg2Rad, x = aci.x * Mathf.Deg2Rad, y = aci.y * Mathf.Deg2Rad;
			v = new Vector3 (v.x * (float)Math.Cos (z) - v.y * (float)Math.Sin (z), v.x * (float)Math.Sin (z) + v.y * (float)Math.Cos (z), v.z);
			v = new Vector3 (v.x, v.y * (float)Math.Cos (x) - v.z * (float)Math.Sin (x), v.y * (float)Math.Sin (x) + v.z * (float)Math.Cos (x));
			return new Vector3 (v.x * (float)Math.Cos (y) + v.z * (float)Math.Sin (y), v.y, v.z * (float)Math.Cos (y) - v.x * (float)Math.Sin (y));
		}
		/// <summary>
		/// Adds the angles to the Euler angles: exact for a turn about one axis of an object not
		/// turned about the others, which is all the scripts do.
		/// </summary>
		public void Rotate (float xAngle, float yAngle, float zAngle) {
			eulerAngles = aci + new Vector3 (xAngle, yAngle, zAngle);
		}
		public void Translate (float x, float y, float z, Space relativeTo) {
			Vector3 yol = new Vector3 (x, y, z);
			position = position + (relativeTo == Space.Self ? Cevir (yol) : yol);
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 angularVelocity;
	}

	public class AudioSource : Behaviour {
		public void Play () { Sahne.Yaz ("sound: " + gameObject.name); }
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class Light : Behaviour {
		public float range = 10;
	}

	public class Camera : Behaviour {}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class Collision {
		public Collider collider;
	}

	public class TextMesh : Component {}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// One frame of the 60 a second, scaled by timeScale.
		/// </summary>
		public static float deltaTime { get { return timeScale / 60f; } }
	}

	public static class Input {
		internal static List<Touch> dokunuslar = new List<Touch> ();
		internal static bool kacis;
		public static Vector3 acceleration;
		public static bool GetKey (KeyCode key) { return key == KeyCode.Escape && kacis; }
		public static int touchCount { get { return dokunuslar.Count; } }
		public static Touch[] touches { get { return dokunuslar.ToArray (); } }
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }
		/// <summary>
		/// The scene is loaded at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name) { Sahne.yuklenecek = name; }
		public static void OpenURL (string url) { Sahne.Yaz ("url: " + url); }
	}

	/// <summary>
	/// Records what each OnGUI pass draws; a button is pressed in the pass that gets a click inside it.
	/// </summary>
	public static class GUI {
		public class Cizim {
			public string tur, yazi;
			public Rect alan;
		}
		public static GUISkin skin;
		public static List<Cizim> cizimler = new List<Cizim> ();
		internal static Vector2? tiklama;
		static void Ciz (string tur, Rect alan, string yazi) { cizimler.Add (new Cizim { tur = tur, alan = alan, yazi = yazi }); }
		public static bool Button (Rect position, string text) {
			Ciz ("Button", position, text);
			if (tiklama == null || !position.Icinde (tiklama.Value)) return false;
			tiklama = null;
			return true;
		}
		public static bool Button (Rect position, Texture image) { return Button (position, image.name); }
		public static void Box (Rect position, string text) { Ciz ("Box", position, text); }
		public static void Label (Rect position, string text) { Ciz ("Label", position, text); }
		public static void Label (Rect position, Texture image) { Ciz ("Label", position, image.name); }
		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) {
			Ciz ("DrawTexture", position, image.name);
		}
	}
}
