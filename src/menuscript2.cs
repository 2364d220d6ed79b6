/*
 * Drives a menu as a state machine on hangimenu: OnGUI draws the screen for the current value and
 * its buttons set the next one, while Update handles Escape and touch. It starts on an ad screen
 * (8), then goes to tap-to-play (0) and the main menu (1). From there it reaches the campaign
 * grid, exit menu, unlock notice, loading and multiplayer screens. Campaign levels above the
 * stored kacacik draw as locked, and choosing a level loads the scene named by its number.
 */
using UnityEngine;
using System.Diagnostics;
using PlayerPrefs = PreviewLabs.PlayerPrefs;
[System.Serializable]
public class menuscript2 : MonoBehaviour {
	public GUISkin guiSkin;
	public Texture kilit;
	public Texture yildiz;
	public Texture otobus;
	public Texture clio;
	public Texture lambo;
	public Texture camaro;
	private int kaciacmali;
	private bool camaroacikmi;
	private bool lamboacikmi;
	private bool otobusacikmi; 
	/// <summary>
	/// Starts at 8 so the ad is the first screen.
	/// </summary>
	private int hangimenu= 8;
	int hangibolum;
	int kacacik=1;
	int bikere;
	bool reklamacilsin = true;
	public Texture carpi;
	public Texture reklam;
	public GameObject loadingmi;
	private int loadingbikere;
	public Texture random;
	public Texture friend;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey("kacacik")==true) {
			kacacik=PlayerPrefs.GetInt("kacacik");
			PlayerPrefs.Flush();
		}
	}
	// Update is called once per frame
	void Update () {
		// bikere makes a held Escape act once: it toggles between main and exit menus, and from
		// any other screen goes to the main menu.
		if (Input.GetKey(KeyCode.Escape)) {
			if (bikere == 0) {
				if (hangimenu == 1)
					hangimenu = 3;
				else
					hangimenu = 1;
				bikere = 1;
			}
		} else
			bikere = 0;
		if (Input.touchCount != 0 ) {
			for (int i=0;i<Input.touchCount;i++) {						
				Touch touch = Input.touches[i];
				// Any new touch on the tap-to-play screen opens the main menu.
				if (touch.phase == TouchPhase.Began && hangimenu == 0) { 
					hangimenu = 1;
				}	
			}
		}
	}
	void OnGUI () {
		GUI.skin = guiSkin;
		int width = Screen.width;int height = Screen.height;
		// Values 0 to 4 share this else-if chain, while 5 to 8 are separate tests below, so a
		// button that sets 5 or 6 shows that screen in the same pass.
		if (hangimenu == 0) {
			GUI.Label (new Rect (width / 2, height / 10 * 7, width / 2, height / 5), "Tap to Play");
		} else if (hangimenu == 1) {


			if (GUI.Button (new Rect (width/8*5-width/50, height/20*8, width/8*3, height/10), "FREE DRIVE")) {
				// Free drive goes through the loading screen to scene "6".
				hangibolum = 6;
				hangimenu = 6;
			}
			if (GUI.Button (new Rect (width/8*5-width/50, height/20*11, width/8*3, height/10), "CAMPAIGN")) {
				hangimenu=2;
			}
			if(GUI.Button (new Rect (width/8*5-width/50, height/20*14, width/8*3, height/10), "MULTIPLAYER")){
				hangimenu = 7;
			}
			if (GUI.Button (new Rect (width/8*5-width/50, height/20*17, width/8*3, height/10), "RATE")) {
				Application.OpenURL("market://details?id=com.example.appthree");
			}
		} else if (hangimenu == 2) {
				// Six columns by five rows give levels 1 to 30 as i + (j - 1) * 6, so column 2 of
				// row 3 is level 14. Columns start near width*(3i-2)/19 and rows near
				// height*(3j-1)/16, each cell two units square.
				for (int i=1; i<7; i++) {
						for (int j=1; j<6; j++) {
							if (i+(j-1)*6 <= kacacik) {
								if (GUI.Button (new Rect (width / 19 * i + width / 19 * 2 * (i - 1), height / 16 * j + height / 16 * 2 * (j - 1) + height / 16, width / 19 * 2, height / 16 * 2), (i + (j - 1) * 6).ToString ())) {
										hangibolum = i + (j - 1) * 6;
										hangimenu = 6;
								}
							} else if (i+(j-1)*6 > kacacik) {
								// Locked cells ignore the press.
								if (GUI.Button (new Rect (width / 19 * i + width / 19 * 2 * (i - 1), height / 16 * j + height / 16 * 2 * (j - 1) + height / 16, width / 19 * 2, height / 16 * 2), kilit)) {
							}
							}
						}
					
				}
		} else if (hangimenu == 3) {
						if (GUI.Button (new Rect (width / 50, height/20*14, width/8*3, height/10), yildiz)) {
				Application.OpenURL("market://details?id=com.example.appthree");
						}
						if (GUI.Button (new Rect (width / 50, height/20*17, width/8*3, height/10), "EXIT")) {
				foreach (ProcessThread thread in Process.GetCurrentProcess().Threads)
					thread.Dispose();
						
				// EXIT ends the app by killing its own process.
				Process.GetCurrentProcess().Kill();
						}
				} else if (hangimenu == 4) {
						if (GUI.Button (new Rect ((width - height / 7 * 4) / 3, height / 7, height / 7 * 2, height / 7 * 2), clio)) {
								Application.LoadLevel("clioquick");
						}
						if (camaroacikmi) {
								if (GUI.Button (new Rect ((width - height / 7 * 4) / 3 * 2 + height / 7 * 2, height / 7, height / 7 * 2, height / 7 * 2), camaro)) {
										Application.LoadLevel("camaroquick");
								}
						} else {
								if (GUI.Button (new Rect ((width - height / 7 * 4) / 3 * 2 + height / 7 * 2, height / 7, height / 7 * 2, height / 7 * 2), kilit)) {
										// A locked car shows the lock button with the car label in
										// the same rect. Pressing it stores the level that unlocks
										// the car and opens the notice.
										kaciacmali = 7;
										hangimenu = 5;
								}
								GUI.Label (new Rect ((width - height / 7 * 4) / 3 * 2 + height / 7 * 2, height / 7, height / 7 * 2, height / 7 * 2), camaro);
						}
						if (lamboacikmi) {
								if (GUI.Button (new Rect ((width - height / 7 * 4) / 3, height / 7 * 4, height / 7 * 2, height / 7 * 2), lambo)) {
										Application.LoadLevel("lamboquick");
								}
						} else {
								if (GUI.Button (new Rect ((width - height / 7 * 4) / 3, height / 7 * 4, height / 7 * 2, height / 7 * 2), kilit)) {
										kaciacmali = 13;
										hangimenu = 5;
								}
								GUI.Label (new Rect ((width - height / 7 * 4) / 3, height / 7 * 4, height / 7 * 2, height / 7 * 2), lambo);
						}
						if (otobusacikmi) {
								if (GUI.Button (new Rect ((width - height / 7 * 4) / 3 * 2 + height / 7 * 2, height / 7 * 4, height / 7 * 2, height / 7 * 2), otobus)) {
										Application.LoadLevel("otobusquick");
								}
						} else {
								if (GUI.Button (new Rect ((width - height / 7 * 4) / 3 * 2 + height / 7 * 2, height / 7 * 4, height / 7 * 2, height / 7 * 2), kilit)) {
										kaciacmali = 19;
										hangimenu = 5;
								}
								GUI.Label (new Rect ((width - height / 7 * 4) / 3 * 2 + height / 7 * 2, height / 7 * 4, height / 7 * 2, height / 7 * 2), otobus);
						}

				}
				
		if (hangimenu == 5) {
			// With kaciacmali 13 this reads "UNLOCK  LEVEL  13  TO  PLAY"; OK returns to the
			// campaign grid.
			GUI.Label (new Rect (0,height/5,width,height/5),"UNLOCK  LEVEL  "+kaciacmali.ToString()+"  TO  PLAY");

			if (GUI.Button (new Rect (width/16*5,height/20*11,width/8*3,height/10), "OK")) {
				hangimenu = 2;
			}
		}
		if (hangimenu == 6) {
			// While loadingbikere is not 1 the scene named by hangibolum is loaded, so level 14
			// loads "14".
			GUI.Label (new Rect (width / 2, height / 10 * 7, width / 2, height / 5), "Loading...");
			if (loadingbikere == 1) {
			} else {
				Application.LoadLevel (hangibolum.ToString ());
			}
		}
		if (hangimenu == 7) {
			if (GUI.Button (new Rect ((width - height / 7 * 4) / 3, height / 7, height / 7 * 2, height / 7 * 2), friend)) {

			}
			if (GUI.Button (new Rect ((width - height / 7 * 4) / 3 * 2 + height / 7 * 2, height / 7, height / 7 * 2, height / 7 * 2), random)) {
				
			}
		}
		
		if (hangimenu == 8) {
			// Either button leaves the ad for tap-to-play; only the ad button opens the store
			// page.
			if (GUI.Button (new Rect (0, 0, width / 8 * 7, height), reklam)) {
				reklamacilsin=false;
				hangimenu=0;
				Application.OpenURL("market://details?id=com.example.appfour");
			}else if (GUI.Button (new Rect (width / 8 * 7, height - width / 8, width / 8, width / 8), carpi)) {
				reklamacilsin=false;
				hangimenu=0;
			}
		}

	}
}
