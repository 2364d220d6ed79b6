// Replacement for PreviewLabs.PlayerPrefs, a third-party script the game used that no registry
// serves: whole-number values kept in a small text file, "playerprefs.txt" (a "key=value" line
// each), in the folder the program runs in, read on first use and written by Flush.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PreviewLabs {
	public static class PlayerPrefs {
		const string dosya = "playerprefs.txt";
		static Dictionary<string, int> degerler;

		static Dictionary<string, int> Degerler {
			get {
				if (degerler == null) {
					degerler = new Dictionary<string, int> ();
					if (File.Exists (dosya))
						foreach (string satir in File.ReadAllLines (dosya)) {
							int esittir = satir.LastIndexOf ('=');
							degerler[satir.Substring (0, esittir)] = int.Parse (satir.Substring (esittir + 1));
						}
				}
				return degerler;
			}
		}
		public static bool HasKey (string key) { return Degerler.ContainsKey (key); }
		/// <summary>
		/// 0 when the key is absent.
		/// </summary>
		public static int GetInt (string key) {
			int deger;
			Degerler.TryGetValue (key, out deger);
			return deger;
		}
		public static void SetInt (string key, int value) { Degerler[key] = value; }
		public static void Flush () { File.WriteAllLines (dosya, Degerler.Select (d => d.Key + "=" + d.Value)); }
		/// <summary>
		/// Empties the store, for the tests.
		/// </summary>
		public static void DeleteAll () { Degerler.Clear (); }
	}
}
