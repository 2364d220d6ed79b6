/*
 * Drives level scenes through the example host's text commands and checks the bus, its lamps,
 * sounds, cameras, GUI and saved progress. Each test starts a scene with a list of commands, runs
 * more with Yap, then reads objects by name, printed lines and drawn GUI items. Frames run at 60 a
 * second, so "wait 60" is one second of game time, and the speeds checked follow from CarControl's
 * rates.
 */
using UnityEngine;
using Xunit;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

public class HareketTests : Oyun {
	/// <summary>
	/// Screen points, as "x y", for touching the gas and the brake pedals.
	/// </summary>
	const string gaz = "1150 150", fren = "960 150";

	/// <summary>
	/// The bus's velocity, which CarControl rewrites on every FixedUpdate, so it is the car's
	/// current speed.
	/// </summary>
	static Vector3 Hiz () {
		return Nesne ("otobus").rigidbody.velocity;
	}

	[Fact]
	public void PedallarOtobusuSurerSesVeLambalariYakar () {
		// The first wait lets the scripts run Start before any touch; gas at 5 a second for 60
		// frames gives a speed of about 5.
		Baslat ("1", "wait 1", "touch began " + gaz, "wait 60");
		Assert.True (Nesne ("motorsesi").active);
		Assert.InRange (Hiz ().z, 4.9f, 5.1f);
		Yap ("touch ended " + gaz, "wait 1");
		Assert.False (Nesne ("motorsesi").active);
		Yap ("touch began " + fren, "wait 1");
		Assert.True (Yazildi ("sound: frenobject"));
		Assert.True (Nesne ("solstop").renderer.enabled && Nesne ("sagstop").renderer.enabled);
		Yap ("wait 30");
		// Braking at 15 a second for 30 frames takes 7.5 off a speed of 5, and the speed stops at
		// 0.
		Assert.Equal (0, Hiz ().magnitude);
		Yap ("touch ended " + fren, "wait 1");
		Assert.False (Nesne ("solstop").renderer.enabled || Nesne ("sagstop").renderer.enabled);
	}

	[Fact]
	public void KaydirmaPedallariDegistirirYaBirakir () {
		Baslat ("1", "wait 1", "touch began " + gaz, "wait 60", "touch moved " + fren, "wait 30");
		Assert.Equal (0, Hiz ().magnitude);
		Yap ("touch moved " + gaz, "wait 60");
		Assert.InRange (Hiz ().z, 4.9f, 5.1f);
		// A second finger moving off the pedals leaves them as they are.
		Yap ("touch moved 180 180 1", "wait 60");
		// The gas stays held, so one more second adds 5, from 5 to 10.
		Assert.InRange (Hiz ().z, 9.9f, 10.1f);
		Yap ("touch moved 500 150", "wait 60");
		// Sliding the first finger off the pedals releases the gas, and friction of 1 a second
		// takes 10 down to 9.
		Assert.InRange (Hiz ().z, 8.9f, 9.1f);
	}

	[Fact]
	public void CarControlAzamiHizdaKalirFrenGeriGitmez () {
		Baslat ("1", "wait 1", "touch began " + gaz, "wait 420");
		// 420 frames would give 35, but the speed is capped at 30.
		Assert.Equal (30, Hiz ().z, 2);
		Yap ("touch began " + fren, "wait 180");
		// 180 frames of braking take off 45, and the speed goes down to zero, never backwards.
		Assert.Equal (Vector3.zero, Hiz ());
	}

	[Fact]
	public void EgimOtobusuHizlaOrantiliDondurur () {
		Baslat ("1", "wait 1", "tilt 0.5", "wait 60");
		// Turning scales with speed, so a tilt at a standstill neither turns nor moves the bus.
		Assert.Equal (0, Nesne ("otobus").transform.eulerAngles.y);
		Assert.Equal (Vector3.zero, Nesne ("otobus").transform.position);
		// Driving off from a standstill, the first step takes no steering.
		Yap ("touch began " + gaz, "wait 2");
		Assert.Equal (0, Nesne ("otobus").transform.eulerAngles.y);
		Yap ("wait 118");
		float y = Nesne ("otobus").transform.eulerAngles.y;
		Assert.InRange (y, 1, 90);
		// Turned by a positive y, forward is (sin y, 0, cos y), so x becomes positive.
		Assert.True (Hiz ().x > 0);
		Yap ("tilt -0.5", "wait 60");
		Assert.True (Nesne ("otobus").transform.eulerAngles.y < y);
	}

	[Fact]
	public void FarIsigiAcarKapatirKornaCalar () {
		Baslat ("1", "wait 1", "touch began 60 180", "wait 1");
		Assert.Equal (300, Nesne ("kamyonfar").light.range);
		Yap ("touch began 60 180", "wait 1");
		Assert.Equal (0, Nesne ("kamyonfar").light.range);
		Yap ("touch began 180 180", "wait 1");
		Assert.True (Yazildi ("sound: kornaobject"));
	}

	static bool Yanik (string lamba) {
		return Nesne (lamba).renderer.enabled;
	}

	[Fact]
	public void SinyalYarimSaniyedeYanipSonerIkinciBasisKapatir () {
		Baslat ("1", "wait 1", "touch began 60 350", "wait 1");
		Assert.True (Yanik ("solonsinyal") && Yanik ("arkasolsinyal"));
		// The signal changes every 30 frames, which is half a second.
		Yap ("wait 30");
		Assert.False (Yanik ("solonsinyal") || Yanik ("arkasolsinyal"));
		Yap ("wait 30");
		Assert.True (Yanik ("solonsinyal"));
		Yap ("touch began 180 350", "wait 1");
		Assert.True (Yanik ("sagonsinyal") && Yanik ("arkasagsinyal"));
		Assert.False (Yanik ("solonsinyal") || Yanik ("arkasolsinyal"));
		Yap ("touch began 180 350", "wait 1");
		Assert.False (Yanik ("sagonsinyal"));
		Yap ("wait 60");
		Assert.False (Yanik ("sagonsinyal") || Yanik ("solonsinyal"));
	}

	[Fact]
	public void KameraDugmesiIcVeDisKameraArasindaGecer () {
		Baslat ("1", "wait 1", "touch began 1100 650", "wait 1");
		Assert.True (Nesne ("diskamera").camera.enabled);
		Assert.False (Nesne ("ickamera").camera.enabled);
		Yap ("touch began 1100 650", "wait 1");
		Assert.False (Nesne ("diskamera").camera.enabled);
		Assert.True (Nesne ("ickamera").camera.enabled);
	}

	[Fact]
	public void DuraklatmaMenusuVeSahneBasinaBirReklam () {
		Baslat ("1", "wait 1", "touch began " + gaz, "wait 30", "touch began 1200 650", "wait 1");
		Assert.True (Cizildi ("RESTART") && Cizildi ("RESUME") && Cizildi ("MENU"));
		Assert.True (Yazildi ("ad: interstitial shown"));
		float z = Nesne ("otobus").transform.position.z;
		Yap ("wait 60");
		Assert.Equal (z, Nesne ("otobus").transform.position.z);
		// The click is read in the first frame's OnGUI, which runs last, so the bus moves again
		// only in the second frame.
		Yap ("press RESUME", "wait 1", "wait 1");
		Assert.True (Cizildi ("yukariok"));
		Assert.True (Nesne ("otobus").transform.position.z > z);
		// Clearing the log lets the next check see only new lines: a second pause in the same
		// scene shows no ad.
		Sahne.gunluk.Clear ();
		Yap ("touch began 1200 650", "wait 1");
		Assert.False (Yazildi ("ad: interstitial shown"));
		Yap ("press RESTART", "wait 1");
		Assert.True (Yazildi ("scene: 1"));
		Yap ("touch began 1200 650", "wait 1");
		Assert.True (Yazildi ("ad: interstitial shown"));
		Yap ("press MENU", "wait 1");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeCikisEkraniniAcar () {
		Baslat ("1", "wait 1", "key escape", "wait 1");
		Assert.True (Cizildi ("EXIT"));
		Yap ("press yildiz", "wait 1");
		Assert.True (Yazildi ("url: market://details?id=com.example.busroads"));
	}

	[Fact]
	public void VaristaOtobusDururSonrakiSeviyeAcilir () {
		// In 480 frames the bus reaches 30 after 6 seconds, having gone 90, then goes 60 more,
		// about z 150, where the finish is.
		Baslat ("1", "wait 1", "touch began " + gaz, "wait 480");
		Assert.True (Cizildi ("NEXT"));
		Assert.Equal (2, PlayerPrefs.GetInt ("kacacik"));
		Yap ("wait 120");
		// 120 frames of braking at 15 a second take the 30 down to zero.
		Assert.Equal (Vector3.zero, Hiz ());
		Yap ("press yildiz", "wait 1");
		Assert.True (Yazildi ("url: market://details?id=com.example.busroads"));
		Yap ("press NEXT", "wait 1", "wait 1");
		Assert.True (Cizildi ("LOADING..."));
		Yap ("wait 59");
		Assert.Equal ("2", Application.loadedLevelName);
	}

	[Fact]
	public void KacacikYalnizEnYuksekSeviyeBitinceArtar () {
		// A stored value of 5 is above level 1, so finishing level 1 leaves it as it is, while
		// finishing level 5 raises it.
		PlayerPrefs.SetInt ("kacacik", 5);
		Baslat ("1", "wait 1", "touch began " + gaz, "wait 480");
		Assert.True (Cizildi ("NEXT"));
		Assert.Equal (5, PlayerPrefs.GetInt ("kacacik"));
		Baslat ("5", "wait 1", "touch began " + gaz, "wait 480");
		Assert.Equal (6, PlayerPrefs.GetInt ("kacacik"));
	}
}
