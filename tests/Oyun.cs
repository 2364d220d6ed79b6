using System.Linq;
using UnityEngine;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty PlayerPrefs store and plays the host's scenes with its commands.
/// </summary>
public abstract class Oyun {
	protected Oyun () {
		PlayerPrefs.DeleteAll ();
		Sahne.gunluk.Clear ();
		Input.acceleration = Vector3.zero;
		Time.timeScale = 1;
	}
	protected static void Baslat (string baslangic, params string[] komutlar) {
		Program.Baslat (baslangic);
		Yap (komutlar);
	}
	protected static void Yap (params string[] komutlar) {
		foreach (string komut in komutlar) Program.Komut (komut);
	}
	protected static GameObject Nesne (string ad) {
		return Sahne.nesneler.First (n => n.name == ad);
	}
	protected static bool Cizildi (string yazi) {
		return GUI.cizimler.Any (c => c.yazi == yazi);
	}
	protected static bool Yazildi (string satir) {
		return Sahne.gunluk.Contains (satir);
	}
}
