/*
 * Drives the main menu scene through scripted frames, presses and stored preferences, then checks
 * the log, the drawn GUI texts, object transforms and the loaded level. Preferences persist across
 * launches within one test, because only the shared base constructor clears them, so a second
 * launch sees what the first one stored. The Single helper passes the ad screen with the close
 * button and opens the single-player page that the level-picker tests start from.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

public class MenuhareketTests : Oyun {
	const string magaza = "url: market://details?id=com.example.appone";

	[Fact]
	public void IlkGiristeMagazaBirKezAcilirReklamSifirlanir () {
		// A stored "reklam" of 1 makes the first launch open the store link and print "can", and
		// that launch stores 0 again.
		PlayerPrefs.SetInt ("reklam", 1);
		Baslat ("Menu", "wait 1");
		Assert.True (Yazildi (magaza));
		Assert.True (Yazildi ("print: can"));
		Assert.Equal (0, PlayerPrefs.GetInt ("reklam"));
		// Clearing the log lets the second launch be judged on its own lines, while its preference
		// value of 0 from the first launch stays.
		Sahne.gunluk.Clear ();
		Baslat ("Menu", "wait 1");
		Assert.False (Yazildi (magaza));
		Assert.False (Yazildi ("print: can"));
	}

	[Fact]
	public void ReklamResmiMagazayiAcarCarpiKapatir () {
		PlayerPrefs.SetInt ("ilkgirisreklam", 1);
		Baslat ("Menu", "wait 1", "press 100 100", "wait 1", "wait 1");
		Assert.True (Yazildi (magaza));
		// Whether the ad image or the close button is pressed, the menu ends up drawing the
		// "single" button; only the image opens the store.
		Assert.True (Cizildi ("single"));
		Sahne.gunluk.Clear ();
		Baslat ("Menu", "wait 1", "press carpi", "wait 1", "wait 1");
		Assert.False (Yazildi (magaza));
		Assert.True (Cizildi ("single"));
	}

	[Fact]
	public void ArkaplandaOtobuslerGiderYolEklenir () {
		Baslat ("Menu", "wait 120");
		Assert.Equal (20, Nesne ("otobusler").transform.position.magnitude, 1);
		Assert.Equal (240, Nesne ("lastikler0").transform.eulerAngles.x, 1);
		Assert.InRange (Nesne ("kamerakupu").transform.position.y, 0.1f, 4.9f);
		GameObject[] yollar = Sahne.nesneler.Where (n => n.name == "menuyol(Clone)").ToArray ();
		Assert.Equal (3, yollar.Length);
		for (int n = 0; n < 3; n++) {
			Assert.Equal (345, yollar[n].transform.eulerAngles.x, 1);
			// Each next road sits 25.87375 higher and 96.56242 further along z, a ratio of about
			// 0.268, the tangent of 15°, which matches the 345° pitch; road 2 is at y 51.7475, z
			// 193.12484.
			Assert.Equal (n * 25.87375f, yollar[n].transform.position.y, 2);
			Assert.Equal (n * 96.56242f, yollar[n].transform.position.z, 2);
		}
		Assert.Equal (3, Nesne ("yolsayisi").transform.localScale.x);
	}

	[Fact]
	public void RateMagazayiAcar () {
		PlayerPrefs.SetInt ("ilkgirisreklam", 1);
		Baslat ("Menu", "wait 1", "press carpi", "wait 1", "wait 1", "press rate", "wait 1");
		Assert.True (Yazildi ("url: market://details?id=com.example.apptwo"));
	}

	/// <summary>
	/// Sets "ilkgirisreklam" first, the same setup the ad tests use, so the close button is there
	/// to press before the single button.
	/// </summary>
	static void Single () {
		PlayerPrefs.SetInt ("ilkgirisreklam", 1);
		Baslat ("Menu", "wait 1", "press carpi", "wait 1", "wait 1", "press single", "wait 1");
	}

	[Fact]
	public void SingleKilitsizSeviyeleriIkiSaniyeSonraGosterir () {
		PlayerPrefs.SetInt ("kacacik", 2);
		Single ();
		Assert.False (Cizildi ("bir"));
		Yap ("wait 120");
		Assert.True (Cizildi ("bir"));
		Assert.True (Cizildi ("iki"));
		// With "kacacik" at 2, the page of five level buttons shows two open levels and three
		// padlocks.
		Assert.Equal (3, GUI.cizimler.Count (c => c.yazi == "kilit"));
		Yap ("press kilit", "wait 1", "wait 1");
		Assert.False (Cizildi ("loading"));
		Yap ("press iki", "wait 1", "wait 1");
		Assert.True (Cizildi ("loading"));
		Yap ("wait 120");
		Assert.Equal ("2", Application.loadedLevelName);
	}

	[Fact]
	public void SayfaOklariBirIleBesArasindaGezer () {
		PlayerPrefs.SetInt ("kacacik", 25);
		Single ();
		// Left on page 1 stays on page 1, two rights reach page 3, and its second button loads
		// level 12, that is 2 × 5 + 2.
		Yap ("wait 120", "press solbuton", "wait 1", "press sagbuton", "wait 1", "press sagbuton", "wait 1", "press iki", "wait 121");
		Assert.Equal ("12", Application.loadedLevelName);
		Single ();
		Yap ("wait 120");
		// Five rights stop at page 5, one left gives page 4, and its fifth button loads level 20,
		// that is 3 × 5 + 5.
		for (int i = 0; i < 5; i++) Yap ("press sagbuton", "wait 1");
		Yap ("press solbuton", "wait 1", "press bes", "wait 121");
		Assert.Equal ("20", Application.loadedLevelName);
	}

	[Fact]
	public void MultiYuklemeEkranindanSonraM1Acar () {
		PlayerPrefs.SetInt ("ilkgirisreklam", 1);
		Baslat ("Menu", "wait 1", "press carpi", "wait 1", "wait 1", "press multi", "wait 1", "wait 1");
		Assert.True (Cizildi ("loading"));
		Yap ("wait 120");
		Assert.Equal ("m1", Application.loadedLevelName);
	}
}
