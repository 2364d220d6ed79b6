// The example host: it does the part of Unity's player and of the phone. It builds each scene's
// objects (as the scene files would), runs the frames and feeds the input typed on standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {
	/// <summary>
	/// The z of the finish, ahead of the bus on the road.
	/// </summary>
	const float VARIS = 150;
	static bool menuscript2mi;
	static bool hareketmultimi;

	public static void Main (string[] args) {
		Baslat (args.Length > 0 ? args[0] : "Menu");
		string satir;
		while ((satir = Console.ReadLine ()) != null) Komut (satir);
	}

	/// <summary>
	/// START is a scene name or a script's class name, which puts that script in its scene.
	/// </summary>
	public static void Baslat (string baslangic) {
		menuscript2mi = baslangic == "menuscript2";
		hareketmultimi = baslangic == "hareketmulti";
		Sahne.kurucu = Kur;
		if (baslangic == "menuhareket" || menuscript2mi) baslangic = "Menu";
		else if (baslangic == "hareketmultiplayer" || hareketmultimi) baslangic = "m1";
		else if (baslangic == "hareket") baslangic = "1";
		Sahne.Yukle (baslangic);
	}

	public static void Komut (string satir) {
		string[] s = satir.Split (new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		float x;
		if (s.Length == 0 || s[0].StartsWith ("#")) return;
		else if (s[0] == "wait") Sahne.Kare (int.Parse (s[1]));
		else if (s[0] == "touch")
			Sahne.dokunuslar.Add (new Touch { phase = (TouchPhase)Enum.Parse (typeof (TouchPhase), s[1], true), position = new Vector2 (Sayi (s[2]), Sayi (s[3])),
				fingerId = s.Length > 4 ? int.Parse (s[4]) : 0 });
		else if (s[0] == "press" && s.Length == 3 && float.TryParse (s[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x))
			Sahne.tiklama = new Vector2 (x, Sayi (s[2]));
		else if (s[0] == "press") {
			string ad = string.Join (" ", s.Skip (1));
			GUI.Cizim dugme = GUI.cizimler.FirstOrDefault (c => c.tur == "Button" && c.yazi == ad);
			if (dugme == null) Console.WriteLine ("no button: " + ad);
			else Sahne.tiklama = new Vector2 (dugme.alan.x + dugme.alan.width / 2, dugme.alan.y + dugme.alan.height / 2);
		} else if (s[0] == "key" && s[1] == "escape") Sahne.kacis = true;
		else if (s[0] == "tilt") Input.acceleration = new Vector3 (Sayi (s[1]), 0, 0);
		else if (s[0] == "opponent") {
			GameObject bekleyen = GameObject.FindGameObjectWithTag ("waiting");
			if (bekleyen != null) bekleyen.transform.localScale = new Vector3 (1, 1, 2);
			// The service's call when the other player joins.
			foreach (GameObject n in Sahne.nesneler.ToList ()) Sahne.Haber (n, "yenioyuncu", null);
		} else if (s[0] == "show") Goster ();
		else Console.WriteLine ("unknown command: " + satir);
	}

	static float Sayi (string yazi) {
		return float.Parse (yazi, CultureInfo.InvariantCulture);
	}

	static void Goster () {
		foreach (GUI.Cizim c in GUI.cizimler) Console.WriteLine ("gui " + c.tur + " \"" + c.yazi + "\" " + c.alan);
		foreach (GameObject n in Sahne.nesneler) {
			string satir = "object " + n.name + " position " + n.transform.position + " rotation " + n.transform.eulerAngles
				+ " scale " + n.transform.localScale + " active " + n.active;
			if (n.rigidbody != null) satir += " velocity " + n.rigidbody.velocity;
			if (n.renderer != null) satir += " renderer " + n.renderer.enabled;
			if (n.light != null) satir += " light " + n.light.range;
			if (n.camera != null) satir += " camera " + n.camera.enabled;
			if (n.audio != null) satir += " sound";
			Console.WriteLine (satir);
		}
	}

	static void Kur (string ad) {
		int bolum;
		if (ad == "Menu") Menu ();
		else if (ad == "m1" || int.TryParse (ad, out bolum)) Otobus (ad == "m1");
	}

	static void Menu () {
		if (menuscript2mi) {
			Doldur (new GameObject ("menu").AddComponent<menuscript2> ());
			return;
		}
		// The camera targets of the main menu and of bus pages 1 to 5.
		string[] yerler = { "menu1yeri", "turkeyotobus", "russianotobus", "indianotobus", "americanotobus", "renkliotobus" };
		for (int i = 0; i < yerler.Length; i++) new GameObject (yerler[i]).transform.position = new Vector3 (i * 20, 5, 0);
		GameObject yolsayisi = new GameObject ("yolsayisi");
		yolsayisi.tag = "Finish";
		yolsayisi.transform.localScale = new Vector3 (0, 1, 1);
		menuhareket menu = new GameObject ("menu").AddComponent<menuhareket> ();
		Doldur (menu);
		// The bus group faces down the road: its own -z climbs the road's slope.
		menu.otobusler.transform.eulerAngles = new Vector3 (15, 180, 0);
		// The road segment is a prefab: an asset, not part of the scene.
		Sahne.nesneler.Remove (menu.menuyol);
		menu.menuyol.AddComponent<menuyolscript> ();
	}

	/// <summary>
	/// The bus of a level, or of "m1" with a multiplayer script, and the finish ahead of it.
	/// </summary>
	static void Otobus (bool cok) {
		bool bekleme = cok && hareketmultimi;
		GameObject motor = new GameObject ("motorsesi");
		motor.active = false;
		motor.AddComponent<AudioSource> ();
		new GameObject ("frenobject").AddComponent<AudioSource> ();
		new GameObject ("kornaobject").AddComponent<AudioSource> ();
		foreach (string lamba in new[] { "solstop", "sagstop", "solonsinyal", "sagonsinyal", "arkasolsinyal", "arkasagsinyal" })
			new GameObject (lamba).AddComponent<Renderer> ().enabled = false;
		new GameObject ("kamyonfar").AddComponent<Light> ().range = 0;
		new GameObject ("ickamera").AddComponent<Camera> ();
		Camera dis = new GameObject ("diskamera").AddComponent<Camera> ();
		if (bekleme) dis.active = false;
		else dis.enabled = false;
		GameObject otobus = new GameObject ("otobus");
		otobus.transform.localScale = new Vector3 (3, 3, 10);
		otobus.AddComponent<Rigidbody> ();
		otobus.AddComponent<Collider> ();
		otobus.AddComponent<CarControl> ();
		MonoBehaviour betik;
		if (!cok) betik = otobus.AddComponent<hareket> ();
		else if (bekleme) betik = otobus.AddComponent<hareketmulti> ();
		else betik = otobus.AddComponent<hareketmultiplayer> ();
		if (cok) new GameObject ("waitingobject").tag = "waiting";
		if (bekleme) Engel ("engel", VARIS / 2, false);
		Engel (bekleme ? "finish" : "varis", VARIS, !bekleme);
		Doldur (betik);
	}

	static void Engel (string ad, float z, bool tetik) {
		GameObject engel = new GameObject (ad);
		engel.transform.position = new Vector3 (0, 0, z);
		engel.transform.localScale = new Vector3 (20, 10, 2);
		engel.AddComponent<Collider> ().isTrigger = tetik;
	}

	/// <summary>
	/// Assigns each public field of the script: the scene's object of that name, or a new one;
	/// textures are blank placeholders named after their fields.
	/// </summary>
	static void Doldur (MonoBehaviour betik) {
		foreach (FieldInfo alan in betik.GetType ().GetFields ()) {
			Type tur = alan.FieldType;
			if (tur == typeof (Texture)) alan.SetValue (betik, new Texture { name = alan.Name });
			else if (tur == typeof (GUISkin)) alan.SetValue (betik, new GUISkin ());
			else if (tur == typeof (GameObject)) alan.SetValue (betik, Nesne (alan.Name));
			else if (tur == typeof (Camera)) alan.SetValue (betik, Nesne (alan.Name).camera);
			else if (tur == typeof (TextMesh)) alan.SetValue (betik, Nesne (alan.Name).AddComponent<TextMesh> ());
			else if (tur == typeof (GameObject[])) {
				GameObject[] dizi = (GameObject[])alan.GetValue (betik);
				for (int i = 0; i < dizi.Length; i++) dizi[i] = Nesne (alan.Name + i);
			}
		}
	}

	static GameObject Nesne (string ad) {
		return Sahne.nesneler.FirstOrDefault (n => n.name == ad) ?? new GameObject (ad);
	}
}
