/*
 * Drives the second menu script: an ad screen, then a "Tap to Play" screen, then the main menu
 * with rate, multiplayer, campaign and free-drive buttons. AnaMenu gets past the first two screens
 * with the close button and a touch, so the other tests can begin at the main menu.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

public class Menuscript2Tests : Oyun {
	static void AnaMenu () {
		// The close button leads to "Tap to Play", and the touch at 10,10 then reaches the main
		// menu.
		Baslat ("menuscript2", "wait 1", "press carpi", "wait 1", "touch began 10 10", "wait 1");
	}

	[Fact]
	public void ReklamResmiMagazayiAcarCarpiTapToPlayaGecer () {
		Baslat ("menuscript2", "wait 1", "press reklam", "wait 1", "wait 1");
		Assert.True (Yazildi ("url: market://details?id=com.example.appfour"));
		Assert.True (Cizildi ("Tap to Play"));
		Baslat ("menuscript2", "wait 1", "press carpi", "wait 1", "wait 1");
		Assert.True (Cizildi ("Tap to Play"));
	}

	[Fact]
	public void TapToPlayDokununcaAnaMenuyeGecer () {
		Baslat ("menuscript2", "wait 1", "press carpi", "wait 1", "wait 1");
		Assert.False (Cizildi ("FREE DRIVE"));
		Yap ("touch began 10 10", "wait 1");
		Assert.True (Cizildi ("FREE DRIVE"));
	}

	[Fact]
	public void AnaMenuDugmeleri () {
		AnaMenu ();
		Yap ("press RATE", "wait 1");
		Assert.True (Yazildi ("url: market://details?id=com.example.appthree"));
		Yap ("press MULTIPLAYER", "wait 1", "wait 1");
		Assert.True (Cizildi ("friend") && Cizildi ("random"));
		// Both buttons stay drawn after these presses, so the check on "random" shows the choice
		// page is still showing.
		Yap ("press random", "wait 1", "press friend", "wait 1");
		Assert.True (Cizildi ("random"));
		AnaMenu ();
		Yap ("press CAMPAIGN", "wait 1", "wait 1");
		Assert.True (Cizildi ("1"));
		AnaMenu ();
		Yap ("press FREE DRIVE", "wait 1");
		Assert.True (Cizildi ("Loading..."));
		Assert.Equal ("6", Application.loadedLevelName);
	}

	[Fact]
	public void KampanyaKacacigaKadarAcik () {
		PlayerPrefs.SetInt ("kacacik", 2);
		AnaMenu ();
		Yap ("press CAMPAIGN", "wait 1", "wait 1");
		Assert.True (Cizildi ("1") && Cizildi ("2"));
		Assert.False (Cizildi ("3"));
		// With "kacacik" at 2, 2 of the campaign's 30 level buttons are open and 28 show a
		// padlock.
		Assert.Equal (28, GUI.cizimler.Count (c => c.yazi == "kilit"));
		Yap ("press kilit", "wait 1", "wait 1");
		// A padlocked button loads nothing new, so the loaded level name stays "Menu"; only the
		// open button "2" then loads level 2.
		Assert.Equal ("Menu", Application.loadedLevelName);
		Yap ("press 2", "wait 1");
		Assert.Equal ("2", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeCikisEkraniylaAnaMenuArasindaGecer () {
		AnaMenu ();
		Yap ("key escape", "wait 1");
		Assert.True (Cizildi ("EXIT"));
		Yap ("press yildiz", "wait 1");
		Assert.True (Yazildi ("url: market://details?id=com.example.appthree"));
		Yap ("key escape", "wait 1");
		Assert.True (Cizildi ("FREE DRIVE"));
		// Escape goes from the exit screen back to the main menu, and it also returns there from
		// the campaign page.
		Yap ("press CAMPAIGN", "wait 1", "key escape", "wait 1");
		Assert.True (Cizildi ("FREE DRIVE"));
	}
}
