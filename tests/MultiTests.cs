/*
 * Drives the two multiplayer driving scenes, "m1" and "hareketmulti", with screen touches, tilt,
 * escape keys and the "opponent" command that stands for a matched player. Each class has a Surus
 * helper that starts its scene and brings in the opponent, so driving tests begin with the match
 * running. Touches at fixed screen points act as the pedals, lights, signals, camera switch, reset
 * and pause, and the two scenes place their pedals at different heights. The tests check the
 * engine sound object, the bus rigidbody and transform, the logged store and ad lines, and the
 * stored "reklam" value that makes the interstitial ad show on every second menu.
 */
using UnityEngine;
using Xunit;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

public class HareketmultiplayerTests : Oyun {
	static void Surus () {
		Baslat ("m1", "wait 1", "opponent", "wait 1");
	}

	[Fact]
	public void LobiRastgeleOyunIsterRakipGelinceSurusBaslar () {
		Baslat ("m1", "wait 1");
		Assert.True (Cizildi ("blue") && Cizildi ("random") && Cizildi ("friend"));
		Yap ("press blue", "wait 1", "press friend", "wait 1", "touch began 1150 150", "wait 1");
		// Before a match exists, choosing a colour, pressing friend and touching the pedal add
		// only one line to the log, and the engine stays silent.
		Assert.Single (Sahne.gunluk);
		Assert.False (Nesne ("motorsesi").active);
		Yap ("press random", "wait 1");
		// Pressing random asks for a quick game, and only the later opponent command hides the
		// lobby and shows the restart icon.
		Assert.True (Yazildi ("play games: quick game asked (1, 1, 1)"));
		Yap ("opponent", "wait 1");
		Assert.False (Cizildi ("random"));
		Assert.True (Cizildi ("restarticon"));
	}

	[Fact]
	public void SurusIsikSinyalKameraVeSifirlama () {
		Surus ();
		Yap ("tilt 0.5", "touch began 1150 150", "touch began 60 180", "touch began 60 350", "touch began 1100 650", "wait 120");
		Assert.Equal (100, Nesne ("kamyonfar").light.range);
		Assert.True (Nesne ("diskamera").camera.enabled);
		Assert.True (Nesne ("motorsesi").active);
		Yap ("touch began 180 180", "wait 1");
		Assert.True (Yazildi ("sound: kornaobject"));
		Transform otobus = Nesne ("otobus").transform;
		Assert.True (otobus.position.z > 0 && otobus.eulerAngles.y > 0);
		Yap ("touch began 980 650", "wait 1");
		// The touch at 980,650 puts the bus back at the origin with zero rotation and velocity,
		// and the heading is still 0 one frame later despite the tilt.
		Assert.Equal (Vector3.zero, otobus.eulerAngles);
		Assert.Equal (Vector3.zero, otobus.position);
		Assert.Equal (Vector3.zero, Nesne ("otobus").rigidbody.velocity);
		Yap ("wait 1");
		Assert.Equal (0, otobus.eulerAngles.y);
		Yap ("touch began 180 350", "wait 1");
		Assert.True (Nesne ("sagonsinyal").renderer.enabled && Nesne ("arkasagsinyal").renderer.enabled);
		Assert.False (Nesne ("solonsinyal").renderer.enabled);
	}

	[Fact]
	public void PedalinUstKismindaKalkanParmakPedaliBirakir () {
		Surus ();
		Yap ("touch began 1150 225", "wait 1");
		Assert.True (Nesne ("motorsesi").active);
		Yap ("touch ended 1150 225", "wait 1");
		Assert.False (Nesne ("motorsesi").active);
		// The pedal held from 1150,150 keeps driving when the finger moves to 1150,225 and a
		// second finger moves elsewhere, so the bus is at about 10 on z after 60 more frames.
		Yap ("touch began 1150 150", "wait 60", "touch moved 1150 225", "touch moved 180 180 1", "wait 60");
		Assert.InRange (Nesne ("otobus").rigidbody.velocity.z, 9.9f, 10.1f);
	}

	[Fact]
	public void MenulerdeReklamHerIkiKereBirGosterilir () {
		Surus ();
		Yap ("touch began 1150 150", "wait 30", "touch began 1200 650", "wait 1");
		float z = Nesne ("otobus").transform.position.z;
		Yap ("wait 60");
		// The touch at 1200,650 pauses the game: the bus keeps its z position through 60 frames.
		Assert.Equal (z, Nesne ("otobus").transform.position.z);
		Yap ("press RESUME", "wait 1");
		Assert.True (Yazildi ("ad: interstitial shown"));
		// The first RESUME shows the interstitial and stores 1, the second shows none and stores
		// 0, so ads come every second time.
		Assert.Equal (1, PlayerPrefs.GetInt ("reklam"));
		Sahne.gunluk.Clear ();
		Yap ("wait 1", "touch began 1200 650", "wait 1", "press RESUME", "wait 1");
		Assert.False (Yazildi ("ad: interstitial shown"));
		Assert.Equal (0, PlayerPrefs.GetInt ("reklam"));
		Yap ("wait 1", "key escape", "wait 1");
		Assert.True (Cizildi ("EXIT"));
		Yap ("press yildiz", "wait 1");
		Assert.True (Yazildi ("url: market://details?id=com.example.busroads"));
		Surus ();
		// After 480 frames of pedal the end screen with the star appears, and because "reklam" was
		// left at 0, MENU shows the ad before loading the menu.
		Yap ("touch began 1150 150", "wait 480");
		Assert.True (Cizildi ("yildiz"));
		Yap ("press MENU", "wait 1");
		Assert.True (Yazildi ("ad: interstitial shown"));
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void YenioyuncuSurusuHemenBaslatir () {
		Baslat ("m1", "wait 1");
		((hareketmultiplayer)Nesne ("otobus").transform.GetComponent ("hareketmultiplayer")).yenioyuncu ();
		Yap ("touch began 1150 150", "wait 1");
		Assert.True (Nesne ("motorsesi").active);
		Assert.False (Cizildi ("random"));
	}
}

public class HareketmultiTests : Oyun {
	static void Surus () {
		// In this scene the pedal is at 1150,100; pressing it only shows the waiting text until
		// the opponent command arrives.
		Baslat ("hareketmulti", "wait 1", "touch began 1150 100", "wait 1");
		Assert.True (Cizildi ("WAITING FOR OTHER PLAYER ..."));
		Assert.False (Nesne ("motorsesi").active);
		Yap ("opponent", "wait 1");
	}

	[Fact]
	public void RakipGelenceBeklemeBiter () {
		Surus ();
		Assert.False (Cizildi ("WAITING FOR OTHER PLAYER ..."));
		Assert.True (Cizildi ("restarticon"));
	}

	[Fact]
	public void SurusAlcakPedallarSifirlamaKameraVeDireksiyon () {
		Surus ();
		// A touch at 1150,225 is above this scene's pedal, so the engine does not start.
		Yap ("touch began 1150 225", "wait 1");
		Assert.False (Nesne ("motorsesi").active);
		Yap ("tilt 0.5", "touch began 1150 100", "wait 2");
		Assert.Equal (0, Nesne ("otobus").transform.eulerAngles.y);
		// With tilt 0.5 the steering wheel turns to 90° while the bus heading is still 0 after two
		// frames, and 58 more frames of pedal bring it to a speed of about 5.
		Yap ("touch moved 180 180 1", "wait 58");
		Assert.InRange (Nesne ("otobus").rigidbody.velocity.magnitude, 4.9f, 5.1f);
		Assert.True (Nesne ("motorsesi").active);
		Assert.Equal (90, Nesne ("direksiyon").transform.localEulerAngles.z, 2);
		// The touch at 960,100 brings the bus to a full stop within 30 frames.
		Yap ("touch began 960 100", "wait 30");
		Assert.Equal (Vector3.zero, Nesne ("otobus").rigidbody.velocity);
		Yap ("touch began 980 650", "wait 1");
		Assert.Equal (Vector3.zero, Nesne ("otobus").transform.position);
		Yap ("touch began 1100 650", "wait 1");
		Assert.True (Nesne ("diskamera").active);
		Assert.False (Nesne ("ickamera").active);
	}

	[Fact]
	public void DuraklatmaVeCikisEkranlari () {
		Surus ();
		Yap ("key escape", "wait 1");
		Assert.True (Cizildi ("EXIT"));
		Surus ();
		Yap ("touch began 1150 100", "wait 30", "touch began 1200 650", "wait 1");
		float z = Nesne ("otobus").transform.position.z;
		Yap ("wait 60");
		Assert.Equal (z, Nesne ("otobus").transform.position.z);
		Yap ("press MENU", "wait 1");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void YalnizFinishAdliNesneMaciBitirir () {
		Surus ();
		// After 360 frames the bus is past z 75 and no end screen is drawn yet; 120 more frames
		// bring MENU and the star.
		Yap ("touch began 1150 100", "wait 360");
		Assert.True (Nesne ("otobus").transform.position.z > 75);
		Assert.False (Cizildi ("MENU"));
		Yap ("wait 120");
		Assert.True (Cizildi ("MENU") && Cizildi ("yildiz"));
		Yap ("press yildiz", "wait 1");
		Assert.True (Yazildi ("url: market://details?id=com.speed.roads"));
	}
}
