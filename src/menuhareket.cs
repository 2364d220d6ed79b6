/*
 * Runs the bus-selection main menu. Update keeps a road scene moving behind it by spinning wheel
 * objects, moving the bus group and spawning road segments ahead. OnGUI draws one screen per
 * frame, picked from flags in a fixed order: ad, multiplayer loading, main menu, level loading,
 * then the bus and level picker. Buttons change hangiotobus, which sets the camera target and also
 * selects the screen. They also start coroutines that set flags after a delay or load a scene.
 */
using UnityEngine;
using System.Collections;
using PlayerPrefs = PreviewLabs.PlayerPrefs;
[System.Serializable]
public class menuhareket : MonoBehaviour {
	public  	GameObject 	kamerakuresi;
	public		GameObject 	otobusler;
	public		GameObject 	otobus1;
	public		GameObject 	otobus2;
	public		GameObject 	otobus3;
	public		GameObject 	otobus4;
	public		GameObject 	otobus5;
	public GameObject menu1yeri;
	public GameObject renkliotobus;
	public GameObject indianotobus;
	public GameObject americanotobus;
	public GameObject russianotobus;
	public GameObject turkeyotobus;
	public GameObject kamerakupu;
	public Texture solbuton;
	public Texture sagbuton;
	public GUISkin MenuSkin;
	private int guibikere = 0;
	/// <summary>
	/// Slot of the bus shown in the picker, 1 to 5; with hangitus it gives the level number.
	/// </summary>
	private int otobusnerde=1;

	/// <summary>
	/// Camera target; while it equals menu1yeri, OnGUI shows the main menu.
	/// </summary>
	private GameObject hangiotobus;
	public GameObject menuyol;
	private int kacinciyol;
	private GameObject yolsayisi;
	public GameObject[] lastikler=new GameObject[6];
	public GameObject[] lastiklery=new GameObject[3];
	public GameObject[] lastiklerz=new GameObject[2];
	public Texture logo;
	public Texture single;
	public Texture multi;
	public Texture rate;
	public GameObject otobuslerinyeri;

	public Texture bir;
	public Texture iki;
	public Texture uc;
	public Texture dort;
	public Texture bes;
	public Texture kilit;
	/// <summary>
	/// Highest unlocked level, 1 when nothing is stored; higher levels draw as locked.
	/// </summary>
	int kacacik=1;
	int hangitus;
	public Texture loading;
	bool oyunbaslasinmi=false;
	bool multimi=false;
	public Texture fingertexture;
	bool tuslarciksinmi=false;
	bool reklamacilsin=true;
	public Texture carpi;
	public Texture reklam;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey("kacacik")==true) {
			kacacik=PlayerPrefs.GetInt("kacacik");
			PlayerPrefs.Flush();
		}if(PlayerPrefs.HasKey("ilkgirisreklam")==false){
			PlayerPrefs.SetInt("ilkgirisreklam",1);
			Application.OpenURL("market://details?id=com.example.appone");
			print("can");
		}
		PlayerPrefs.SetInt ("reklam", 0);
		PlayerPrefs.Flush ();
		yolsayisi = GameObject.FindGameObjectWithTag ("Finish");
		hangiotobus = menu1yeri;
		for (int i=0; i<2; i++) {
			Instantiate (menuyol, new Vector3 (0, 0, 0), Quaternion.identity);
			kacinciyol++;
		}
	}
	// Update is called once per frame
	void Update () {
		for(int i=0;i<6;i++) lastikler[i].transform.Rotate(-10,0,0);
				for(int i=0;i<3;i++) lastiklery[i].transform.Rotate(0,-10,0);
		for(int i=0;i<2;i++) lastiklerz[i].transform.Rotate(0,0,10);
		// Spawns a segment when the far end minus the bus group's z drops below 180; with
		// kacinciyol 2 the end is 193.12, so one spawns once z passes 13.12.
		if (kacinciyol * 96.56242f - otobusler.transform.position.z < 180) {
			Instantiate(menuyol,new Vector3(0,0,0), Quaternion.identity);
			kacinciyol++;
		}
		otobusler.transform.Translate(0,0,-10*Time.deltaTime,Space.Self);


		// Moves the camera a deltaTime fraction of the remaining gap each frame, so at 60 fps it
		// closes about one sixtieth per frame and eases to a stop.
		kamerakupu.transform.position = Vector3.Lerp (kamerakupu.transform.position, hangiotobus.transform.position, Time.deltaTime * 1);
	}
	void OnGUI () {
		int width = Screen.width; int height = Screen.height;
		GUI.skin = MenuSkin;

	if (reklamacilsin) {
			GUI.DrawTexture (new Rect (0, 0, width / 8 * 7, height), reklam, ScaleMode.ScaleAndCrop, true, 10.0F);
			// The empty-text button covers the ad texture, so a tap anywhere on it opens the store
			// page. The close button fills the bottom corner of the last eighth: width 800 gives a
			// 700-wide ad and a 100-pixel button at x 700.
			if (GUI.Button (new Rect (0, 0, width / 8 * 7, height), string.Empty)) {
				reklamacilsin=false;
				Application.OpenURL("market://details?id=com.example.appone");
			}else if (GUI.Button (new Rect (width / 8 * 7, height - width / 8, width / 8, width / 8), carpi)) {
				reklamacilsin=false;
			}
		} else if (multimi) {
			GUI.DrawTexture (new Rect ((width - height) / 2, height / 10, height, height / 5), loading, ScaleMode.ScaleToFit, true, 10.0F);
			GUI.DrawTexture (new Rect ((width - height) / 2, height / 2, height, height / 3), fingertexture, ScaleMode.ScaleAndCrop, true, 0);		
		} else if (hangiotobus == menu1yeri) {
			// (width - height) / 2 centres a box as wide as the screen height; 1280x720 gives x
			// 280.
			GUI.DrawTexture (new Rect ((width - height) / 2, height / 10, height, height / 10), logo, ScaleMode.ScaleToFit, true, 10.0F);
			if (GUI.Button (new Rect ((width - height) / 2, height / 10 * 3, height, height / 8), single)) {
				hangiotobus = turkeyotobus;
				// The camera turns to the first bus at once, but nothing is drawn until tuslar
				// sets tuslarciksinmi two seconds later.
				StartCoroutine(tuslar());
			}
			if (GUI.Button (new Rect ((width - height) / 2, height / 10 * 5, height, height / 8), multi)) {
				StartCoroutine(multibaslasin());
			}
			if (GUI.Button (new Rect ((width - height) / 2, height / 10 * 7, height, height / 8), rate)) {
				Application.OpenURL("market://details?id=com.example.apptwo");
			}
		} else if (oyunbaslasinmi) {
			GUI.DrawTexture (new Rect ((width - height) / 2, height / 10, height, height / 5), loading, ScaleMode.ScaleToFit, true, 10.0F);
			GUI.DrawTexture (new Rect ((width - height) / 2, height / 2, height, height / 3), fingertexture, ScaleMode.ScaleAndCrop, true, 0);		
		} else if (hangiotobus != menu1yeri && tuslarciksinmi) {			

			
			// Buttons start at width*7/28 in steps of width*3/28; width 1400 gives x 350, 500,
			// 650, 800, 950, each 100 square.
			for (int i=1; i <=5; i++) {
				
				// Level is (otobusnerde - 1) * 5 + i; on bus 2, button 3 is level 8, open only if
				// kacacik is at least 8.
				if ((otobusnerde - 1) * 5 +i<= kacacik) {
					if (i == 1) {				
						if (GUI.Button (new Rect (width / 28 * 7 + width / 28 * 3 * (i-1), height / 5, width / 14, width / 14), bir)) {
							hangitus=i;
							StartCoroutine(oyunbaslasin());	
						}
					} else if (i == 2) {				
						if (GUI.Button (new Rect (width / 28 * 7 + width / 28 * 3 * (i-1), height / 5, width / 14, width / 14), iki)) {
							hangitus=i;
							StartCoroutine(oyunbaslasin());	
						}
					} else if (i == 3) {				
						if (GUI.Button (new Rect (width / 28 * 7 + width / 28 * 3 * (i-1), height / 5, width / 14, width / 14), uc)) {
							hangitus=i;
							StartCoroutine(oyunbaslasin());	
						}
					} else if (i == 4) {				
						if (GUI.Button (new Rect (width / 28 * 7 + width / 28 * 3 * (i-1), height / 5, width / 14, width / 14), dort)) {
							hangitus=i;
							StartCoroutine(oyunbaslasin());	
						}
					} else if (i == 5) {				
						if (GUI.Button (new Rect (width / 28 * 7 + width / 28 * 3 * (i-1), height / 5, width / 14, width / 14), bes)) {
							hangitus=i;
							StartCoroutine(oyunbaslasin());	
						}
					}
				} else GUI.Button (new Rect (width / 28 * 7 + width / 28 * 3 * (i-1), height / 5, width / 14, width / 14), kilit);

			}
			// Steps down the order turkey, russian, indian, american, renkli; at slot 1 nothing
			// changes, as the right button does at slot 5.
			if (GUI.Button (new Rect (width / 15, height / 5 * 2, height / 5, height / 5), solbuton)) {			
				if (otobusnerde == 2) {
					hangiotobus = turkeyotobus;
					otobusnerde = 1;
				} else if (otobusnerde == 3) {
					hangiotobus = russianotobus;
					otobusnerde = 2;
				} else if (otobusnerde == 4) {
					hangiotobus = indianotobus;
					otobusnerde = 3;
				} else if (otobusnerde == 5) {
					hangiotobus = americanotobus;
					otobusnerde = 4;
				}
			}
			if (GUI.Button (new Rect (width / 15 * 14-height/5, height / 5 * 2, height / 5, height / 5), sagbuton)) {
				if (otobusnerde == 3) {
					hangiotobus = americanotobus;
					otobusnerde = 4;
				} else if (otobusnerde == 2) {
					hangiotobus = indianotobus;
					otobusnerde = 3;
				} else if (otobusnerde == 4) {
					hangiotobus = renkliotobus;
					otobusnerde = 5;
				} else if (otobusnerde == 1) {
					hangiotobus = russianotobus;
					otobusnerde = 2;
				}				
			}
		}

	}
	/// <summary>
	/// Shows the loading screen, then after two seconds loads the scene named by the level number,
	/// such as "8".
	/// </summary>
	IEnumerator oyunbaslasin(){
		oyunbaslasinmi = true;
		yield return new WaitForSeconds (2);
		Application.LoadLevel(((otobusnerde - 1) * 5 +hangitus).ToString());
	}
	IEnumerator multibaslasin(){
		multimi = true;
		yield return new WaitForSeconds (2);
		Application.LoadLevel ("m1");
	}
	IEnumerator tuslar(){
		
		yield return new WaitForSeconds (2);
		tuslarciksinmi = true;
	}
}
