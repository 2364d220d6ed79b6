// Part of the UnityEngine stand-in: the scene and the frame loop that Unity's player runs around
// the scripts, at 60 frames a second, with a plain physics step. The host (example/) supplies the
// scene builder and the input, and reads what is printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {
	public static class Sahne {
		public static List<GameObject> nesneler = new List<GameObject> ();
		/// <summary>
		/// The host's builder: makes the objects of the scene of that name.
		/// </summary>
		public static Action<string> kurucu;
		/// <summary>
		/// Every line printed: what a phone would show or do outside the game.
		/// </summary>
		public static List<string> gunluk = new List<string> ();
		/// <summary>
		/// Input for the next frame: touches, Escape held, a GUI click (origin top-left).
		/// </summary>
		public static List<Touch> dokunuslar = new List<Touch> ();
		public static bool kacis;
		public static Vector2? tiklama;
		internal static double zaman;
		internal static string yuklenecek;
		static HashSet<Tuple<Collider, Collider>> degenler = new HashSet<Tuple<Collider, Collider>> ();

		public static void Yaz (string satir) {
			gunluk.Add (satir);
			Console.WriteLine (satir);
		}

		/// <summary>
		/// The old objects go and the builder makes the new ones.
		/// </summary>
		public static void Yukle (string ad) {
			nesneler.Clear ();
			Application.loadedLevelName = ad;
			kurucu (ad);
			Yaz ("scene: " + ad);
		}

		public static void Kare (int sayi) {
			for (int i = 0; i < sayi; i++) Kare ();
		}

		static void Kare () {
			zaman += Time.deltaTime;
			Input.dokunuslar = dokunuslar;
			dokunuslar = new List<Touch> ();
			Input.kacis = kacis;
			kacis = false;
			GUI.tiklama = tiklama;
			tiklama = null;
			// Objects made during this frame start on the next one.
			foreach (MonoBehaviour b in Betikler (false)) {
				b.basladi = true;
				Cagir (b, "Start");
			}
			Her ("FixedUpdate");
			Fizik ();
			Her ("Update");
			foreach (MonoBehaviour b in Betikler (true)) {
				foreach (MonoBehaviour.Cagri c in b.cagrilar.ToArray ())
					if (b.cagrilar.Contains (c) && c.zaman <= zaman + 1e-6) {
						c.zaman += c.aralik;
						Cagir (b, c.ad);
					}
				foreach (KeyValuePair<System.Collections.IEnumerator, double> r in b.rutinler.ToArray ())
					if (r.Value <= zaman + 1e-6) b.Surdur (r.Key);
			}
			Her ("LateUpdate");
			GUI.cizimler.Clear ();
			Her ("OnGUI");
			if (yuklenecek != null) {
				string ad = yuklenecek;
				yuklenecek = null;
				Yukle (ad);
			}
		}

		/// <summary>
		/// The enabled behaviours of the active objects that have started, or that have not yet.
		/// </summary>
		static List<MonoBehaviour> Betikler (bool basladi) {
			return nesneler.Where (n => n.active).SelectMany (n => n.bilesenler.OfType<MonoBehaviour> ())
				.Where (b => b.enabled && b.basladi == basladi).ToList ();
		}

		static void Her (string ad) {
			foreach (MonoBehaviour b in Betikler (true))
				if (b.gameObject.active) Cagir (b, ad);
		}

		/// <summary>
		/// Calls a script's method by name, public or not, with or without its parameter.
		/// </summary>
		public static void Cagir (MonoBehaviour b, string ad, params object[] degerler) {
			MethodInfo yontem = b.GetType ().GetMethod (ad, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (yontem == null) return;
			try {
				yontem.Invoke (b, yontem.GetParameters ().Length == 0 ? null : degerler);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}

		/// <summary>
		/// Each rigidbody moves by its velocity. When its box (position and scale) starts to overlap
		/// another collider, both objects' scripts hear of it. There is no collision response.
		/// </summary>
		static void Fizik () {
			List<GameObject> etkinler = nesneler.Where (n => n.active).ToList ();
			foreach (GameObject n in etkinler)
				if (n.rigidbody != null) n.transform.position = n.transform.position + n.rigidbody.velocity * Time.deltaTime;
			HashSet<Tuple<Collider, Collider>> simdi = new HashSet<Tuple<Collider, Collider>> ();
			foreach (GameObject a in etkinler) {
				if (a.rigidbody == null || a.collider == null) continue;
				foreach (GameObject b in etkinler) {
					if (b == a || b.collider == null || !Ortusur (a.transform, b.transform)) continue;
					Tuple<Collider, Collider> cift = Tuple.Create (a.collider, b.collider);
					simdi.Add (cift);
					if (degenler.Contains (cift)) continue;
					if (a.collider.isTrigger || b.collider.isTrigger) {
						Haber (a, "OnTriggerEnter", b.collider);
						Haber (b, "OnTriggerEnter", a.collider);
					} else {
						Haber (a, "OnCollisionEnter", new Collision { collider = b.collider });
						Haber (b, "OnCollisionEnter", new Collision { collider = a.collider });
					}
				}
			}
			degenler = simdi;
		}

		static bool Ortusur (Transform a, Transform b) {
			Vector3 fark = a.position - b.position, boy = (a.localScale + b.localScale) * 0.5f;
			return Math.Abs (fark.x) < boy.x && Math.Abs (fark.y) < boy.y && Math.Abs (fark.z) < boy.z;
		}

		public static void Haber (GameObject n, string ad, object deger) {
			foreach (MonoBehaviour b in n.bilesenler.OfType<MonoBehaviour> ().ToList ())
				if (b.enabled && b.basladi) Cagir (b, ad, deger);
		}
	}
}
