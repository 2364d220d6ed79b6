/*
 * Drives a vehicle by touch and tilt in a numbered level, and runs its pause, exit, game-over and
 * progress screens. Update turns touches into calls on the CarControl component fetched in Start
 * (gaz, fren, direksiyon) and into toggles of lamps, horn, cameras and pause, and turns device
 * tilt into steering. OnGUI reads the flags that Update and OnTriggerEnter set, and draws either
 * one overlay menu or the control icons. The signal lamps flash through InvokeRepeating of
 * sinyalayari, which sinyaliptal stops before any new flash starts. Entering a trigger ends the
 * run, stores the next level number under kacacik and offers to load that level.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Diagnostics;

[Serializable]
public class hareket : MonoBehaviour  {

    /// <summary>
    /// The CarControl on this same object, fetched once in Start; every pedal and steering change
    /// goes through its gaz, fren and direksiyon methods.
    /// </summary>
    CarControl script;
    public GameObject motorsesi;
    public Camera ickamera;
    public Camera diskamera;
    public GameObject direksiyon;
    public TextMesh hizsayi;
    public GUISkin guiSkin;
    /// <summary>
    /// 1 while ickamera is enabled and 0 while diskamera is, matching a start with the inside
    /// camera on; each camera-zone tap flips it.
    /// </summary>
    int hangikamera=1;
    // The pedal held: 111 the gas, 222 the brake, 0 neither.
    double hangipedal;
    // The finger holding each pedal, -1 for none, so that only that finger's slide releases it.
    int gazparmagi=-1;
    int frenparmagi=-1;

    public GameObject frenobject;
    public GameObject solstop;
    public GameObject sagstop;

    public Texture solasinyal;
    public Texture sagasinyal;

    public GameObject kornaobject;

    public GameObject sagonsinyal;
    public GameObject solonsinyal;

    public GameObject arkasolsinyal;
    public GameObject arkasagsinyal;
    /// <summary>
    /// Flash phase for the running signal: true while a lamp pair is lit, so each sinyalayari call
    /// flips it.
    /// </summary>
    bool sinyaldeger;
    /// <summary>
    /// Which signal flashes: 0 none, 1 the solonsinyal and arkasolsinyal pair, 2 the sagonsinyal
    /// and arkasagsinyal pair.
    /// </summary>
    int hangisinyal;

    public GameObject kamyonfar;
    /// <summary>
    /// Mirrors whether kamyonfar's light range is 300 (true) or 0 (false).
    /// </summary>
    bool faracikmi;

    public Texture far;
    public Texture korna;

    public Texture yukariok;
    public Texture asagiok;

    public Texture kalpicon;
    public Texture timeicon;
    public Texture yolicon;
    public Texture pauseicon;
    public Texture cameraicon;

    public int varisyeri;
    int ilkz;
    int can=3;
    bool cikismi;
    bool pausemi;
    bool kazami;
    bool oyunbittimi;
    public Texture yildiz;

    /// <summary>
    /// Latch for Escape: 1 while the key stays down, so holding it sets cikismi once and not on
    /// every frame.
    /// </summary>
    int bikere;
    int reklamsayi;
    /// <summary>
    /// Set by NEXT so OnGUI shows only the loading button during the one-second wait before the
    /// next level loads.
    /// </summary>
    bool loadingmi;

    void Start() {
        // Time.timeScale is global and survives level loads, so this undoes any pause carried over
        // from the previous scene.
        Time.timeScale = 1;
        script = (CarControl)GetComponent("CarControl");
        ilkz = (int)this.transform.position.z;
    }
    void LateUpdate()
    {
    }
    void FixedUpdate()
    {

    }
    void Update() {
        if (Input.GetKey(KeyCode.Escape))
        {
            if (bikere == 0)
            {
                cikismi = true;
                bikere = 1;
            }
        }
        else
            bikere = 0;
        // After oyunbittimi is set, touches are ignored, but the tilt steering below still runs
        // each frame.
        if (Input.touchCount != 0 && !oyunbittimi)
        {

            for (int i = 0; i< Input.touchCount; ++i)
            {

                // Each touch is handled on its own, so one finger can hold the gas while another
                // works the buttons.
                Touch touch = Input.touches[i];

                if (touch.phase == TouchPhase.Began)
                {
                    // Gas zone in touch coordinates, which start at the bottom left. Integer
                    // division runs before the multiply: at a height of 720, 720 / 60 * 17 is 204
                    // and 720 / 30 is 24, so x runs from width - 204 to width - 24 and y from 60
                    // to 240.
                    if (touch.position.x > Screen.width - Screen.height / 60 * 17
                        && touch.position.x < Screen.width - Screen.height / 30
                        && touch.position.y > Screen.height / 60 * 5
                        && touch.position.y < Screen.height / 60 * 20)
                    {

                        // The finger is remembered so that only its later slide out of the zones
                        // releases the pedals.
                        script.gaz(true);
                        gazparmagi = touch.fingerId;
                        hangipedal = 111;
                        motorsesi.audio.active = true;

                    }
                    else
                    if (touch.position.x > Screen.width - Screen.height / 60 * 34
                        && touch.position.x < Screen.width - Screen.height / 60 * 19
                        && touch.position.y > Screen.height / 60 * 5
                        && touch.position.y < Screen.height / 60 * 20)
                    {
                        // Pressing the brake does not release the gas here; a second finger may
                        // still hold it.
                        script.fren(true);
                        frenparmagi = touch.fingerId;
                        solstop.renderer.enabled = true;
                        sagstop.renderer.enabled = true;
                        hangipedal = 222;
                        frenobject.audio.Play();
                    }
                    else
                    if (touch.position.x > Screen.width - Screen.height / 120 * 19
                        && touch.position.x < Screen.width - Screen.height / 30
                        && touch.position.y > Screen.height - Screen.height / 120 * 19
                        && touch.position.y < Screen.height - Screen.height / 30)
                    {
                        pausemi = true;
                        // A zero time scale freezes physics and scaled time until RESUME, RESTART
                        // or MENU sets it back to 1.
                        Time.timeScale = 0;

                    }
                    else
                    if (touch.position.x > Screen.height / 120 * 4
                        && touch.position.x < Screen.height / 120 * 19
                        && touch.position.y > Screen.height - Screen.height / 120 * 98
                        && touch.position.y < Screen.height - Screen.height / 120 * 83)
                    {
                        if (faracikmi)
                        {
                            // Range 0 hides the light without disabling it; 300 turns it back on.
                            kamyonfar.light.range = 0;
                            faracikmi = false;
                        }
                        else
                        {
                            kamyonfar.light.range = 300;
                            faracikmi = true;
                        }



                    }
                    else
                    if (touch.position.x > Screen.height / 120 * 23
                        && touch.position.x < Screen.height / 120 * 38
                        && touch.position.y > Screen.height - Screen.height / 120 * 98
                        && touch.position.y < Screen.height - Screen.height / 120 * 83)
                    {
                        kornaobject.audio.Play();
                    }
                    else
                    if (touch.position.x > Screen.height / 120 * 23
                        && touch.position.x < Screen.height / 120 * 38
                        && touch.position.y > Screen.height - Screen.height / 120 * 69
                        && touch.position.y < Screen.height - Screen.height / 120 * 54)
                    {
                        // Tapping the same signal again turns it off; tapping the other one first
                        // cancels the running flash, so only one InvokeRepeating is ever active.
                        if (hangisinyal == 2)
                        {
                            hangisinyal = 0;
                            sinyaliptal();
                        }
                        else
                        {
                            sinyaliptal();
                            hangisinyal = 2;
                            // With no delay the first call runs at once, and because sinyaliptal
                            // left sinyaldeger false, that call lights the pair; later calls
                            // alternate every half second.
                            InvokeRepeating("sinyalayari", 0f, 0.5f);
                        }
                    }
                    else
                    if (touch.position.x > Screen.height / 120 * 4
                        && touch.position.x < Screen.height / 120 * 19
                        && touch.position.y > Screen.height - Screen.height / 120 * 69
                        && touch.position.y < Screen.height - Screen.height / 120 * 54)
                    {
                        if (hangisinyal == 1)
                        {
                            hangisinyal = 0;
                            sinyaliptal();
                        }
                        else
                        {
                            sinyaliptal();
                            hangisinyal = 1;
                            InvokeRepeating("sinyalayari", 0f, 0.5f);
                        }

                    }
                    else
                    if (touch.position.x > Screen.width - Screen.height / 120 * 38
                        && touch.position.x < Screen.width - Screen.height / 120 * 23
                        && touch.position.y > Screen.height - Screen.height / 120 * 19
                        && touch.position.y < Screen.height - Screen.height / 30)
                    {
                        if (hangikamera == 0)
                        {
                            diskamera.camera.enabled = false;
                            ickamera.camera.enabled = true;
                            hangikamera = 1;
                        }
                        else
                        {
                            diskamera.camera.enabled = true;
                            ickamera.camera.enabled = false;
                            hangikamera = 0;
                        }
                    }
                }
                // Sliding a finger changes the pedals, with their sound and stop lamps. Entering the
                // brake area drops the gas, and a pedal's finger leaving both areas releases both
                // pedals.
                if (touch.phase == TouchPhase.Moved)
                {
                    if (touch.position.x > Screen.width - Screen.height / 60 * 17
                        && touch.position.x < Screen.width - Screen.height / 30
                        && touch.position.y > Screen.height / 60 * 5
                        && touch.position.y < Screen.height / 60 * 20)
                    {
                        script.gaz(true);
                        gazparmagi = touch.fingerId;
                        hangipedal = 111;
                        script.fren(false);
                        motorsesi.audio.active = true;
                        solstop.renderer.enabled = false;
                        sagstop.renderer.enabled = false;

                    }
                    else
                    if (touch.position.x > Screen.width - Screen.height / 60 * 34
                        && touch.position.x < Screen.width - Screen.height / 60 * 19
                        && touch.position.y > Screen.height / 60 * 5
                        && touch.position.y < Screen.height / 60 * 20)
                    {
                        script.gaz(false);
                        // The brake sound plays only when the finger arrives from another state,
                        // so sliding within the brake zone does not restart it every frame.
                        if (hangipedal != 222)
                            frenobject.audio.Play();
                        hangipedal = 222;
                        script.fren(true);
                        frenparmagi = touch.fingerId;
                        motorsesi.audio.active = false;
                        solstop.renderer.enabled = true;
                        sagstop.renderer.enabled = true;
                    }
                    else
                    if (touch.fingerId == gazparmagi || touch.fingerId == frenparmagi)
                    {
                        script.gaz(false);
                        script.fren(false);
                        hangipedal = 0;
                        motorsesi.audio.active = false;
                        solstop.renderer.enabled = false;
                        sagstop.renderer.enabled = false;
                    }

                }
                // Lifting a finger inside a zone releases that pedal; a finger lifted outside both
                // zones changes nothing here, which the slide branch above already covers.
                if (touch.phase == TouchPhase.Ended)
                {
                    if (touch.position.x > Screen.width - Screen.height / 60 * 17
                        && touch.position.x < Screen.width - Screen.height / 30
                        && touch.position.y > Screen.height / 60 * 5
                        && touch.position.y < Screen.height / 60 * 20)
                    {
                        script.gaz(false);
                        hangipedal = 0;
                        motorsesi.audio.active = false;

                    }
                    else
                    if (touch.position.x > Screen.width - Screen.height / 60 * 34
                        && touch.position.x < Screen.width - Screen.height / 60 * 19
                        && touch.position.y > Screen.height / 60 * 5
                        && touch.position.y < Screen.height / 60 * 20)
                    {
                        script.fren(false);
                        solstop.renderer.enabled = false;
                        sagstop.renderer.enabled = false;
                        hangipedal = 0;
                    }
                }

            }
        


        }

        // Only the z part reaches the steering: tilt.z is minus acceleration.x, so the value
        // passed is acceleration.x * 12 / speed. With acceleration.x 0.3 at speed 6, that gives
        // 0.6.
        Vector3 tilt = Vector3.zero;
        tilt.x = -Input.acceleration.y;
        tilt.z = -Input.acceleration.x;

        tilt.y = -Input.acceleration.z;
        // The steering input is divided by speed / 12, so it weakens as speed rises. At a speed of
        // 24 the divisor is 2 and the tilt is halved, while below 12 the tilt is amplified. A bus
        // at a standstill gets no steering.
        script.direksiyon(rigidbody.velocity.magnitude == 0 ? 0 : -tilt.z /(rigidbody.velocity.magnitude/12));

    }

    /// <summary>
    /// Only one screen is drawn per call, in this order of priority: loading, game over, exit,
    /// kazami, pause, then the playing controls.
    /// </summary>
    public virtual void OnGUI()
    {
        GUI.skin = guiSkin;



        int genis = Screen.width;
        int yuk = Screen.height;

        if (loadingmi == true)
        {
            GUI.Button(new Rect(genis / 3, (yuk / 10) + 50, genis / 3, yuk / 10), "LOADING...");
        }
        else if (oyunbittimi == true)
        {
            
                // Runs on every OnGUI call, but bikerereklam lets only the first call show an ad.
                reklamgoster();
            
            
            GUI.Box(new Rect(0, 0, genis, yuk), "");

            // Progress only moves forward from the current level: with 5 stored, finishing level 3
            // leaves it at 5, and finishing level 5 stores 6. After the first write the stored
            // value is one past this level, so later OnGUI calls on the same screen skip the
            // write. int.Parse throws if the scene name is not a whole number.
            if (PreviewLabs.PlayerPrefs.HasKey("kacacik"))
            {
                if (PreviewLabs.PlayerPrefs.GetInt("kacacik") == int.Parse(Application.loadedLevelName))
                {
                    PreviewLabs.PlayerPrefs.SetInt("kacacik", (int.Parse(Application.loadedLevelName)+1));
                    PreviewLabs.PlayerPrefs.Flush();
                }

            }
            else
            {
                PreviewLabs.PlayerPrefs.SetInt("kacacik", (int.Parse(Application.loadedLevelName) + 1));
                PreviewLabs.PlayerPrefs.Flush();
            }


            // loadingmi switches OnGUI to the loading button at once, and the coroutine loads the
            // level a second later.
            if (GUI.Button(new Rect(genis / 3, (yuk / 10)+50, genis / 3, yuk / 10), "NEXT"))
            {
                loadingmi = true;
                StartCoroutine(yenibolum());
            }
            // The yildiz button opens a market link through Application.OpenURL.
            if (GUI.Button(new Rect(genis / 3, (yuk / 10 * 3)+50, genis / 3, yuk / 10), yildiz))
            {
                Application.OpenURL("market://details?id=com.example.busroads");
            }
        }
        else if (cikismi == true)
        {
            GUI.Box(new Rect(0, 0, genis, yuk), "");
            if (GUI.Button(new Rect(genis / 3, (yuk / 10 + 50), genis / 3, yuk / 10), yildiz))
            {
                    
                    Application.OpenURL("market://details?id=com.example.busroads");            
            }
            
            if (GUI.Button(new Rect(genis / 3, (yuk / 10 * 3)+50, genis / 3, yuk / 10), "EXIT"))
            {
                        
                         
                // EXIT ends the app by disposing of each thread of the process and then killing
                // the process.
                foreach(ProcessThread thread in Process.GetCurrentProcess().Threads)
                {
                    thread.Dispose();
                }

                        Process.GetCurrentProcess().Kill();
            }
        }
        else if (kazami == true)
        {
            reklamgoster();
            GUI.Box(new Rect(0, 0, genis, yuk), "");


            if (GUI.Button(new Rect(genis / 3, (yuk / 10 + 50), genis / 3, yuk / 10), "RESTART"))
            {
                // The time scale is reset before loading because it would otherwise stay at
                // whatever the paused state left.
                Time.timeScale = 1;
                Application.LoadLevel(Application.loadedLevelName);
            }

            if (GUI.Button(new Rect(genis / 3, (yuk / 10 * 3)+50, genis / 3, yuk / 10), "MENU"))
            {
                Time.timeScale = 1;
                Application.LoadLevel("Menu");
            }
        }

        else if (pausemi == true)
        {
            reklamgoster();
            GUI.Box(new Rect(0, 0, genis, yuk), "");


            if (GUI.Button(new Rect(genis / 3, (yuk / 10 + 50), genis / 3, yuk / 10), "RESTART"))
            {
                Time.timeScale = 1;
                Application.LoadLevel(Application.loadedLevelName);
            }
            if (GUI.Button(new Rect(genis / 3, (yuk / 10 * 3)+50, genis / 3, yuk / 10), "RESUME"))
            {
                // Clearing pausemi brings back the controls, and a time scale of 1 restarts
                // physics.
                pausemi = false;
                Time.timeScale = 1;
            }
            if (GUI.Button(new Rect(genis / 3, (yuk / 10 * 5)+50, genis / 3, yuk / 10), "MENU"))
            {
                Time.timeScale = 1;
                Application.LoadLevel("Menu");
            }
        }
        else
        {
            // GUI rectangles count y from the top, touches from the bottom. The gas icon at yuk /
            // 60 * 40 with height yuk / 4 therefore covers touch y from yuk / 60 * 5 to yuk / 60 *
            // 20: at 720, GUI rows 480 to 660 are touch rows 60 to 240.
            GUI.Label(new Rect(genis - yuk / 120 * 38, yuk / 30, yuk / 8, yuk / 8), cameraicon);

            GUI.Label(new Rect(genis - yuk / 120*19, yuk / 30, yuk / 8, yuk / 8), pauseicon);

            GUI.Label(new Rect(yuk / 120 * 4, yuk / 120 * 50, yuk / 8, yuk / 8), solasinyal);
            GUI.Label(new Rect(yuk / 120 * 23, yuk / 120 * 50, yuk / 8, yuk / 8), sagasinyal);
            GUI.Label(new Rect(yuk / 120 * 4, yuk / 120 * 79, yuk / 8, yuk / 8), far);
            GUI.Label(new Rect(yuk / 120 * 23, yuk / 120 * 79, yuk / 8, yuk / 8), korna);
            GUI.Label(new Rect(genis - yuk / 60 * 17, yuk / 60 * 40, yuk / 4, yuk / 4), yukariok);
            GUI.Label(new Rect(genis - yuk / 60 * 34, yuk / 60 * 40, yuk / 4, yuk / 4), asagiok);
        }

    }

    int bikerereklam;
    /// <summary>
    /// Any trigger this object enters ends the run and holds the brake, so touch input stops and
    /// the vehicle slows under tilt steering alone.
    /// </summary>
    void OnTriggerEnter()
    {
        oyunbittimi = true;
        script.fren(true);
    }

    public virtual void reklamgoster()
    {
        // bikerereklam holds this at one interstitial ad per scene, however often the overlay
        // screens call it.
        if (bikerereklam == 0)
        {
            AdmobAd.Instance().ShowInterstitialAd();
            bikerereklam = 1;
        }
    }

    public virtual void bannerackapat()
    {
    }

    /// <summary>
    /// Called every half second by InvokeRepeating. Flashing pair 1 or 2 goes dark when sinyaldeger
    /// is true and lights when it is false, always with the other pair off, so one call lights it
    /// and the next turns it off.
    /// </summary>
    public virtual void sinyalayari()
    {
        if (hangisinyal == 1)
        if (sinyaldeger)
            {
                solonsinyal.renderer.enabled = false;
                arkasolsinyal.renderer.enabled = false;
                sagonsinyal.renderer.enabled = false;
                arkasagsinyal.renderer.enabled = false;
                sinyaldeger = false;

            }
        else
            {
                solonsinyal.renderer.enabled = true;
                arkasolsinyal.renderer.enabled = true;
                sagonsinyal.renderer.enabled = false;
                arkasagsinyal.renderer.enabled = false;
                sinyaldeger = true;
            }
        else if (hangisinyal == 2)
        if (sinyaldeger)
        {
                sagonsinyal.renderer.enabled = false;
                arkasagsinyal.renderer.enabled = false;
                solonsinyal.renderer.enabled = false;
                arkasolsinyal.renderer.enabled = false;
           

            sinyaldeger = false;

        }
        else
        {

                sagonsinyal.renderer.enabled = true;
                arkasagsinyal.renderer.enabled = true;
                solonsinyal.renderer.enabled = false;
                arkasolsinyal.renderer.enabled = false;
        

            sinyaldeger = true;
        }
    }
    public virtual void sinyaliptal()
    {
        // Stops the repeating calls before turning every lamp off, so that no pending call
        // relights a lamp; resetting sinyaldeger makes the next flash start lit.
        CancelInvoke("sinyalayari");

        solonsinyal.renderer.enabled = false;
        arkasolsinyal.renderer.enabled = false;
        sagonsinyal.renderer.enabled = false;
        arkasagsinyal.renderer.enabled = false;
       
        sinyaldeger = false;
    }

    public virtual IEnumerator yenibolum()
    {
            // The one-second wait gives the loading button time to appear before the load.
            yield return new WaitForSeconds(1);
            // Level names must be whole numbers: from scene "7" this loads scene "8".
            Application.LoadLevel((int.Parse(Application.loadedLevelName) + 1).ToString());
     
    }


	public virtual void Main() {}
}
