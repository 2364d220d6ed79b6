/*
 * Drives the same CarControl vehicle by touch and tilt, in a session that starts only when another
 * object reports it is ready. Until then Update polls the object tagged waiting for a z scale of
 * 2, and OnGUI shows a waiting box. After that Update handles Escape, the touch pedals, pause, a
 * reset to the pose saved in Start and a camera swap, and steers by tilt while turning the
 * direksiyon model to match. OnGUI draws the menu chosen by the flags or the control icons.
 * Touching an object named finish ends the run.
 */
using UnityEngine;
using System;
using System.Diagnostics;

[Serializable]
public class hareketmulti : MonoBehaviour  {

    CarControl script;
    public GameObject motorsesi;
    public Camera ickamera;
    public Camera diskamera;
    public GameObject direksiyon;
    public TextMesh hizsayi;
    public GUISkin guiSkin;
    int hangikamera=1;
    // The pedal held: 111 the gas, 222 the brake, 0 neither.
    double hangipedal;
    // The finger holding each pedal, -1 for none, so that only that finger's slide releases it.
    int gazparmagi=-1;
    int frenparmagi=-1;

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

    int bikere;
    int reklamsayi;
    /// <summary>
    /// False until the object tagged waiting has a z scale of 2; while false, no input is read and
    /// only the waiting box is drawn.
    /// </summary>
    bool hazirmi;
    public Texture restarticon;

    /// <summary>
    /// Position and rotation recorded in Start, which the restart button puts back.
    /// </summary>
    private Vector3 arabailkyer;
    private Vector3 arabailkyon;

    void Start() {
        arabailkyon = transform.eulerAngles;
        arabailkyer = transform.position;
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
        // Once hazirmi is set it stays true, so the waiting object is no longer searched for.
        if (hazirmi == true)
        {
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
            // Unlike the single-level handler, touches are still read after oyunbittimi is set.
            if (Input.touchCount != 0)
            {

                for (int i = 0; i < Input.touchCount; ++i)
                {

                    Touch touch = Input.touches[i];

                    if (touch.phase == TouchPhase.Began)
                    {
                        // The pedal zones sit lower than in the single-level handler: at a height
                        // of 720, y runs from 24 to 204, matching the icons drawn at yuk / 60 *
                        // 43.
                        if (touch.position.x > Screen.width - Screen.height / 60 * 17
                            && touch.position.x < Screen.width - Screen.height / 30
                            && touch.position.y > Screen.height / 30
                            && touch.position.y < Screen.height / 60 * 17)
                        {

                            script.gaz(true);
                            gazparmagi = touch.fingerId;
                            hangipedal = 111;
                            motorsesi.audio.active = true;

                        }
                        else
                        if (touch.position.x > Screen.width - Screen.height / 60 * 34
                            && touch.position.x < Screen.width - Screen.height / 60 * 19
                            && touch.position.y > Screen.height / 30
                            && touch.position.y < Screen.height / 60 * 17)
                        {
                            // Here the brake plays no sound and lights no stop lamps.
                            script.fren(true);
                            frenparmagi = touch.fingerId;
                            hangipedal = 222;
                        }
                        else
                        if (touch.position.x > Screen.width - Screen.height / 120 * 19
                            && touch.position.x < Screen.width - Screen.height / 30
                            && touch.position.y > Screen.height - Screen.height / 120 * 19
                            && touch.position.y < Screen.height - Screen.height / 30)
                        {
                            pausemi = true;
                            Time.timeScale = 0;

                        }
                        else
                        if (touch.position.x > Screen.width - Screen.height / 120 * 57
                            && touch.position.x < Screen.width - Screen.height / 120 * 42
                            && touch.position.y > Screen.height - Screen.height / 120 * 19
                            && touch.position.y < Screen.height - Screen.height / 30)
                        {

                            transform.position = arabailkyer;
                            transform.eulerAngles = arabailkyon;
                            // Clearing both velocities stops the vehicle carrying its old speed
                            // and spin into the restored pose.
                            rigidbody.velocity = Vector3.zero;
                            rigidbody.angularVelocity = Vector3.zero;

                        }
                        else
                        if (touch.position.x > Screen.width - Screen.height / 120 * 38
                            && touch.position.x < Screen.width - Screen.height / 120 * 23
                            && touch.position.y > Screen.height - Screen.height / 120 * 19
                            && touch.position.y < Screen.height - Screen.height / 30)
                        {
                            if (hangikamera == 0)
                            {
                                // Here the cameras are swapped by setting the active flag instead
                                // of the camera's enabled flag.
                                diskamera.active = false;
                                ickamera.active = true;
                                hangikamera = 1;
                            }
                            else
                            {
                                diskamera.active = true;
                                ickamera.active = false;
                                hangikamera = 0;
                            }
                        }
                    }
                    if (touch.phase == TouchPhase.Moved)
                    {
                        if (touch.position.x > Screen.width - Screen.height / 60 * 17
                            && touch.position.x < Screen.width - Screen.height / 30
                            && touch.position.y > Screen.height / 30
                            && touch.position.y < Screen.height / 60 * 17)
                        {
                            script.gaz(true);
                            gazparmagi = touch.fingerId;
                            hangipedal = 111;
                            script.fren(false);
                            motorsesi.audio.active = true;

                        }
                        else
                        if (touch.position.x > Screen.width - Screen.height / 60 * 34
                            && touch.position.x < Screen.width - Screen.height / 60 * 19
                            && touch.position.y > Screen.height / 30
                            && touch.position.y < Screen.height / 60 * 17)
                        {
                            script.gaz(false);
                            hangipedal = 222;
                            script.fren(true);
                            frenparmagi = touch.fingerId;
                            motorsesi.audio.active = false;
                        }
                        else
                        if (touch.fingerId == gazparmagi || touch.fingerId == frenparmagi)
                        {
                            script.gaz(false);
                            script.fren(false);
                            hangipedal = 0;
                            motorsesi.audio.active = false;
                        }

                    }
                    // Only a finger lifted inside a pedal zone releases that pedal.
                    if (touch.phase == TouchPhase.Ended)
                    {
                        if (touch.position.x > Screen.width - Screen.height / 60 * 17
                            && touch.position.x < Screen.width - Screen.height / 30
                            && touch.position.y > Screen.height / 30
                            && touch.position.y < Screen.height / 60 * 17)
                        {
                            script.gaz(false);
                            hangipedal = 0;
                            motorsesi.audio.active = false;

                        }
                        else
                        if (touch.position.x > Screen.width - Screen.height / 60 * 34
                            && touch.position.x < Screen.width - Screen.height / 60 * 19
                            && touch.position.y > Screen.height / 30
                            && touch.position.y < Screen.height / 60 * 17)
                        {
                            script.fren(false);
                            hangipedal = 0;
                        }
                    }

                }



            }

            Vector3 tilt = Vector3.zero;
            tilt.x = -Input.acceleration.y;
            tilt.z = -Input.acceleration.x;

            tilt.y = -Input.acceleration.z;
            // The same speed-scaled steering as in single player, none at a standstill.
            script.direksiyon(rigidbody.velocity.magnitude == 0 ? 0 : -tilt.z / (rigidbody.velocity.magnitude / 12));

            Vector3 el = direksiyon.transform.localEulerAngles;
            // The wheel model turns by acceleration.x * 180 degrees: a tilt reading of 0.25 gives
            // 45 degrees, independent of speed.
            el.z = tilt.z * -180;
            direksiyon.transform.localEulerAngles = el;
        }
        else
        {
            // Looked up each frame until ready; FindGameObjectWithTag returns null if no object
            // has that tag, and the property access would then throw.
            if (GameObject.FindGameObjectWithTag("waiting").transform.localScale.z == 2)
                hazirmi = true;
        }

    }

    public virtual void OnGUI()
    {
        GUI.skin = guiSkin;



        int genis = Screen.width;
        int yuk = Screen.height;

        // The waiting box replaces every other screen until hazirmi is set.
        if (hazirmi == true)
        {
            if (oyunbittimi == true)
            {
                GUI.Box(new Rect(0, 0, genis, yuk), "");
                // The game-over, kazami and pause screens each offer only MENU, which restores the
                // time scale before loading the menu scene.
                if (GUI.Button(new Rect(genis / 3, (yuk / 10) + 50, genis / 3, yuk / 10), "MENU"))
                {
                    reklamgoster();
                    Time.timeScale = 1;
                    Application.LoadLevel("Menu");
                }
                if (GUI.Button(new Rect(genis / 3, (yuk / 10 * 3) + 50, genis / 3, yuk / 10), yildiz))
                {
                    Application.OpenURL("market://details?id=com.speed.roads");
                }
            }
            else if (cikismi == true)
            {

                GUI.Box(new Rect(0, 0, genis, yuk), "");
                if (GUI.Button(new Rect(genis / 3, (yuk / 10 + 50), genis / 3, yuk / 10), yildiz))
                {
                    Application.OpenURL("market://details?id=com.speed.roads");
                }
                if (GUI.Button(new Rect(genis / 3, (yuk / 10 * 3) + 50, genis / 3, yuk / 10), "EXIT"))
                {
                    reklamgoster();
                    // EXIT disposes of each thread of the process and then kills the process.
                    foreach (ProcessThread thread in Process.GetCurrentProcess().Threads)
                    {
                        thread.Dispose();
                    }

                    Process.GetCurrentProcess().Kill();
                }
            }
            else if (kazami == true)
            {
                GUI.Box(new Rect(0, 0, genis, yuk), "");

                if (GUI.Button(new Rect(genis / 3, (yuk / 10) + 50, genis / 3, yuk / 10), "MENU"))
                {
                    reklamgoster();
                    Time.timeScale = 1;
                    Application.LoadLevel("Menu");
                }
            }

            else if (pausemi == true)
            {
                GUI.Box(new Rect(0, 0, genis, yuk), "");


                if (GUI.Button(new Rect(genis / 3, (yuk / 10 + 50), genis / 3, yuk / 10), "MENU"))
                {
                    reklamgoster();
                    Time.timeScale = 1;
                    Application.LoadLevel("Menu");
                }
            }
            else
            {
                // The three top-right icons line up with the restart, camera and pause touch zones
                // in Update.
                GUI.Label(new Rect(genis - yuk / 120 * 57, yuk / 30, yuk / 8, yuk / 8), restarticon);
                GUI.Label(new Rect(genis - yuk / 120 * 38, yuk / 30, yuk / 8, yuk / 8), cameraicon);
                GUI.Label(new Rect(genis - yuk / 120 * 19, yuk / 30, yuk / 8, yuk / 8), pauseicon);

                GUI.Label(new Rect(genis - yuk / 60 * 17, yuk / 60 * 43, yuk / 4, yuk / 4), yukariok);
                GUI.Label(new Rect(genis - yuk / 60 * 34, yuk / 60 * 43, yuk / 4, yuk / 4), asagiok);
            }
        }
        else
        {
            GUI.Box(new Rect(0, 0, genis, yuk), "WAITING FOR OTHER PLAYER ...");
        }
    }
    void OnCollisionEnter(Collision col)
    {
        // Only a collision with an object named exactly finish ends the run; the vehicle is not
        // braked here.
        if (col.collider.gameObject.name == "finish")
            oyunbittimi = true;
    }

    public virtual void reklamgoster()
    {
    }

    public virtual void bannerackapat()
    {
    }
	public virtual void Main() {}
}
