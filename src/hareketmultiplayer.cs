/*
 * Drives a vehicle by touch and tilt in a two-player session. A lobby shows until the other player
 * is detected. After that, each frame's touches are matched against on-screen rectangles for gas,
 * brake, pause, restart, camera, lights, horn and turn signals, and device tilt becomes steering.
 * All driving goes through the CarControl component on the same object via gaz, fren and
 * direksiyon. OnGUI draws the lobby, the icons lined up with the touch zones, and at most one
 * full-screen overlay chosen from flags set by Update or OnTriggerEnter, while menu actions pass
 * through reklamgoster, which shows an interstitial on every second use.
 */
using System;

[Serializable]
public class hareketmultiplayer : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Found by name in Start; every pedal and steering call goes through it, so a CarControl must
    /// sit on the same GameObject or those calls fail.
    /// </summary>
    private CarControl script;
    public UnityEngine.GameObject motorsesi;
    public UnityEngine.Camera ickamera;
    public UnityEngine.Camera diskamera;
    public UnityEngine.GameObject direksiyon;
    public UnityEngine.TextMesh hizsayi;
    public UnityEngine.GUISkin guiSkin;
    /// <summary>
    /// Flipped by the camera zone: with the starting value 1, the first tap enables diskamera,
    /// disables ickamera and stores 0, and the next tap reverses that.
    /// </summary>
    private int hangikamera = 1;
    // The pedal held: 111 the gas, 222 the brake, 0 neither.
    private double hangipedal;
    // The finger holding each pedal, -1 for none, so that only that finger's slide releases it.
    private int gazparmagi = -1;
    private int frenparmagi = -1;
    public UnityEngine.GameObject frenobject;
    public UnityEngine.GameObject solstop;
    public UnityEngine.GameObject sagstop;
    public UnityEngine.Texture solasinyal;
    public UnityEngine.Texture sagasinyal;
    public UnityEngine.GameObject kornaobject;
    public UnityEngine.GameObject sagonsinyal;
    public UnityEngine.GameObject solonsinyal;
    public UnityEngine.GameObject arkasolsinyal;
    public UnityEngine.GameObject arkasagsinyal;
    /// <summary>
    /// Blink phase for sinyalayari, flipped on every call; true means the chosen side's lamps were
    /// just lit.
    /// </summary>
    private bool sinyaldeger;
    /// <summary>
    /// Which signal blinks: 0 none, 1 the left-column zone that lights solonsinyal and
    /// arkasolsinyal, 2 the zone beside it that lights sagonsinyal and arkasagsinyal.
    /// </summary>
    private int hangisinyal;
    public UnityEngine.GameObject kamyonfar;
    /// <summary>
    /// Mirrors whether kamyonfar's light range is currently 100 (true) or 0 (false).
    /// </summary>
    private bool faracikmi;
    public UnityEngine.Texture far;
    public UnityEngine.Texture korna;
    public UnityEngine.Texture yukariok;
    public UnityEngine.Texture asagiok;
    public UnityEngine.Texture kalpicon;
    public UnityEngine.Texture timeicon;
    public UnityEngine.Texture yolicon;
    public UnityEngine.Texture pauseicon;
    public UnityEngine.Texture cameraicon;
    public int varisyeri;
    private int ilkz;
    private int can = 3;
    private bool cikismi;
    /// <summary>
    /// Set by the pause zone together with timeScale 0; OnGUI shows the pause overlay while it
    /// holds.
    /// </summary>
    private bool pausemi;
    private bool kazami;
    /// <summary>
    /// Set by OnTriggerEnter; it stops touch handling in Update and brings up the game-over
    /// overlay.
    /// </summary>
    private bool oyunbittimi;
    public UnityEngine.Texture yildiz;
    /// <summary>
    /// Latch so holding Escape raises cikismi once per press; it returns to 0 on the first frame
    /// the key is up.
    /// </summary>
    private int bikere;
    private int reklamsayi;
    private bool loadingmi;
    /// <summary>
    /// Gates all input handling and every in-game overlay; it turns true once the other player is
    /// detected.
    /// </summary>
    private bool digeroyuncugeldimi;
    public UnityEngine.Texture blue;
    public UnityEngine.Texture random;
    public UnityEngine.Texture friend;
    /// <summary>
    /// While true, OnGUI draws the three lobby buttons.
    /// </summary>
    private bool giris = true;
    public UnityEngine.GameObject waitingobject;
    /// <summary>
    /// Latch so the waitingobject scale check in Update sets its flags only once.
    /// </summary>
    private int bikeredigeroyuncu;
    public UnityEngine.Texture restarticon;
    /// <summary>
    /// Start pose saved in Start and restored by the restart zone.
    /// </summary>
    private UnityEngine.Vector3 arabailkyer;
    private UnityEngine.Vector3 arabailkyon;

    /// <summary>
    /// Saves the start pose for the restart zone and sets timeScale to 1 so time runs even if an
    /// earlier scene left it at 0.
    /// </summary>
    public virtual void Start()
    {
        arabailkyon = transform.eulerAngles;
        arabailkyer = transform.position;
        UnityEngine.Time.timeScale = 1f;
        script = (CarControl)GetComponent("CarControl");
        ilkz = (int)transform.position.z;
    }

    public virtual void LateUpdate()
    {
    }

    public virtual void FixedUpdate()
    {
    }

    /// <summary>
    /// Update runs whatever timeScale is, so the touch zones below keep working while the pause
    /// overlay is up.
    /// </summary>
    public virtual void Update()
    {
        // The other player counts as arrived when waitingobject's z scale is exactly 2; the lobby
        // then closes and input starts, and bikeredigeroyuncu keeps this from running again.
        if (bikeredigeroyuncu == 0)
            if (waitingobject.transform.localScale.z == 2)
            {
                giris = false;
                digeroyuncugeldimi = true;
                bikeredigeroyuncu = 1;
            }
        if (digeroyuncugeldimi)
        {
            if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape))
            {
                if (bikere == 0)
                {
                    cikismi = true;
                    bikere = 1;
                }
            }
            else
                bikere = 0;
            // Touches are ignored once the game is over, but the tilt steering at the end of this
            // block still runs.
            if (UnityEngine.Input.touchCount != 0 && !oyunbittimi)
            {
                for (int i = 0; i < UnityEngine.Input.touchCount; i++)
                {
                    UnityEngine.Touch touch = UnityEngine.Input.touches[i];
                    // The Began zones form one else-if chain, so a touch starts at most one
                    // action. Sizes are integer steps of Screen.height/60 or /120 measured from
                    // the right edge: with height 600 the gas zone spans x from width-170 to
                    // width-20 and y 50 to 200, touch y counting up from the bottom. The division
                    // truncates first, so height 1000 gives steps of 16, not 16.67.
                    if (touch.phase == UnityEngine.TouchPhase.Began)
                    {
                        if (touch.position.x > UnityEngine.Screen.width - UnityEngine.Screen.height / 60 * 17
                            && touch.position.x < UnityEngine.Screen.width - UnityEngine.Screen.height / 30
                            && touch.position.y > UnityEngine.Screen.height / 60 * 5
                            && touch.position.y < UnityEngine.Screen.height / 60 * 20)
                        {
                            // A tap on gas does not release a held brake; only a Moved touch over
                            // the gas zone does that.
                            script.gaz(true);
                            gazparmagi = touch.fingerId;
                            hangipedal = 111;
                            motorsesi.audio.active = true;
                        }
                        else if (touch.position.x > UnityEngine.Screen.width - UnityEngine.Screen.height / 60 * 34
                            && touch.position.x < UnityEngine.Screen.width - UnityEngine.Screen.height / 60 * 19
                            && touch.position.y > UnityEngine.Screen.height / 60 * 5
                            && touch.position.y < UnityEngine.Screen.height / 60 * 20)
                        {
                            // A brake tap lights both stop lamps and plays the brake sound once.
                            script.fren(true);
                            frenparmagi = touch.fingerId;
                            solstop.renderer.enabled = true;
                            sagstop.renderer.enabled = true;
                            hangipedal = 222;
                            frenobject.audio.Play();
                        }
                        else if (touch.position.x > UnityEngine.Screen.width - UnityEngine.Screen.height / 120 * 19
                            && touch.position.x < UnityEngine.Screen.width - UnityEngine.Screen.height / 30
                            && touch.position.y > UnityEngine.Screen.height - UnityEngine.Screen.height / 120 * 19
                            && touch.position.y < UnityEngine.Screen.height - UnityEngine.Screen.height / 30)
                        {
                            // Time stops here and restarts only from the pause overlay's buttons,
                            // each of which sets timeScale back to 1.
                            pausemi = true;
                            UnityEngine.Time.timeScale = 0f;
                        }
                        else if (touch.position.x > UnityEngine.Screen.width - UnityEngine.Screen.height / 120 * 57
                            && touch.position.x < UnityEngine.Screen.width - UnityEngine.Screen.height / 120 * 42
                            && touch.position.y > UnityEngine.Screen.height - UnityEngine.Screen.height / 120 * 19
                            && touch.position.y < UnityEngine.Screen.height - UnityEngine.Screen.height / 30)
                        {
                            // The car returns to the pose saved in Start, and both velocities are
                            // zeroed so it does not keep moving or spinning from the old state.
                            transform.position = arabailkyer;
                            transform.eulerAngles = arabailkyon;
                            rigidbody.velocity = UnityEngine.Vector3.zero;
                            rigidbody.angularVelocity = UnityEngine.Vector3.zero;
                        }
                        else if (touch.position.x > UnityEngine.Screen.height / 120 * 4
                            && touch.position.x < UnityEngine.Screen.height / 120 * 19
                            && touch.position.y > UnityEngine.Screen.height - UnityEngine.Screen.height / 120 * 98
                            && touch.position.y < UnityEngine.Screen.height - UnityEngine.Screen.height / 120 * 83)
                        {
                            // The lights toggle by setting the range to 0 or 100 rather than by
                            // disabling the light.
                            if (faracikmi)
                            {
                                kamyonfar.light.range = 0f;
                                faracikmi = false;
                            }
                            else
                            {
                                kamyonfar.light.range = 100f;
                                faracikmi = true;
                            }
                        }
                        else if (touch.position.x > UnityEngine.Screen.height / 120 * 23
                            && touch.position.x < UnityEngine.Screen.height / 120 * 38
                            && touch.position.y > UnityEngine.Screen.height - UnityEngine.Screen.height / 120 * 98
                            && touch.position.y < UnityEngine.Screen.height - UnityEngine.Screen.height / 120 * 83)
                        {
                            kornaobject.audio.Play();
                        }
                        else if (touch.position.x > UnityEngine.Screen.height / 120 * 23
                            && touch.position.x < UnityEngine.Screen.height / 120 * 38
                            && touch.position.y > UnityEngine.Screen.height - UnityEngine.Screen.height / 120 * 69
                            && touch.position.y < UnityEngine.Screen.height - UnityEngine.Screen.height / 120 * 54)
                        {
                            // Tapping the active side's zone turns signals off. Tapping the other
                            // side first cancels the running blink, so two repeating invokes are
                            // not started together, then starts blinking at once and every 0.5 s.
                            if (hangisinyal == 2)
                            {
                                hangisinyal = 0;
                                sinyaliptal();
                            }
                            else
                            {
                                sinyaliptal();
                                hangisinyal = 2;
                                InvokeRepeating("sinyalayari", 0f, 0.5f);
                            }
                        }
                        else if (touch.position.x > UnityEngine.Screen.height / 120 * 4
                            && touch.position.x < UnityEngine.Screen.height / 120 * 19
                            && touch.position.y > UnityEngine.Screen.height - UnityEngine.Screen.height / 120 * 69
                            && touch.position.y < UnityEngine.Screen.height - UnityEngine.Screen.height / 120 * 54)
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
                        else if (touch.position.x > UnityEngine.Screen.width - UnityEngine.Screen.height / 120 * 38
                            && touch.position.x < UnityEngine.Screen.width - UnityEngine.Screen.height / 120 * 23
                            && touch.position.y > UnityEngine.Screen.height - UnityEngine.Screen.height / 120 * 19
                            && touch.position.y < UnityEngine.Screen.height - UnityEngine.Screen.height / 30)
                        {
                            // The two cameras are always set opposite to each other, so exactly
                            // one renders after any tap.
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
                    // Moved touches steer pedal state, sound and stop lamps by their position:
                    // sliding from gas to brake swaps them, and a pedal's finger sliding off both
                    // releases both. These zones use the same y range as the Began zones and the
                    // pedal icons.
                    if (touch.phase == UnityEngine.TouchPhase.Moved)
                    {
                        // Sliding onto gas also releases the brake and its stop lamps, so a finger
                        // moving from brake to gas swaps pedals without lifting.
                        if (touch.position.x > UnityEngine.Screen.width - UnityEngine.Screen.height / 60 * 17
                            && touch.position.x < UnityEngine.Screen.width - UnityEngine.Screen.height / 30
                            && touch.position.y > UnityEngine.Screen.height / 60 * 5
                            && touch.position.y < UnityEngine.Screen.height / 60 * 20)
                        {
                            script.gaz(true);
                            gazparmagi = touch.fingerId;
                            hangipedal = 111;
                            script.fren(false);
                            motorsesi.audio.active = true;
                            solstop.renderer.enabled = false;
                            sagstop.renderer.enabled = false;
                        }
                        else if (touch.position.x > UnityEngine.Screen.width - UnityEngine.Screen.height / 60 * 34
                            && touch.position.x < UnityEngine.Screen.width - UnityEngine.Screen.height / 60 * 19
                            && touch.position.y > UnityEngine.Screen.height / 60 * 5
                            && touch.position.y < UnityEngine.Screen.height / 60 * 20)
                        {
                            script.gaz(false);
                            // The brake sound plays only on arriving from another pedal state, so
                            // sliding within the brake zone on later frames does not restart it.
                            if (hangipedal != 222)
                                frenobject.audio.Play();
                            hangipedal = 222;
                            script.fren(true);
                            frenparmagi = touch.fingerId;
                            motorsesi.audio.active = false;
                            solstop.renderer.enabled = true;
                            sagstop.renderer.enabled = true;
                        }
                        else if (touch.fingerId == gazparmagi || touch.fingerId == frenparmagi)
                        {
                            script.gaz(false);
                            script.fren(false);
                            hangipedal = 0;
                            motorsesi.audio.active = false;
                            solstop.renderer.enabled = false;
                            sagstop.renderer.enabled = false;
                        }
                    }
                    // Lifting a finger releases only the pedal under it at that moment; a pedal
                    // finger that slid off earlier was already released by the Moved branch.
                    if (touch.phase == UnityEngine.TouchPhase.Ended)
                    {
                        if (touch.position.x > UnityEngine.Screen.width - UnityEngine.Screen.height / 60 * 17
                            && touch.position.x < UnityEngine.Screen.width - UnityEngine.Screen.height / 30
                            && touch.position.y > UnityEngine.Screen.height / 60 * 5
                            && touch.position.y < UnityEngine.Screen.height / 60 * 20)
                        {
                            script.gaz(false);
                            hangipedal = 0;
                            motorsesi.audio.active = false;
                        }
                        else if (touch.position.x > UnityEngine.Screen.width - UnityEngine.Screen.height / 60 * 34
                            && touch.position.x < UnityEngine.Screen.width - UnityEngine.Screen.height / 60 * 19
                            && touch.position.y > UnityEngine.Screen.height / 60 * 5
                            && touch.position.y < UnityEngine.Screen.height / 60 * 20)
                        {
                            script.fren(false);
                            solstop.renderer.enabled = false;
                            sagstop.renderer.enabled = false;
                            hangipedal = 0;
                        }
                    }
                }
            }
            UnityEngine.Vector3 ivme = UnityEngine.Vector3.zero;
            // The acceleration axes are remapped with flipped signs, and only ivme.z reaches
            // steering; since it is -acceleration.x, the value passed is acceleration.x scaled by
            // speed, so a tilt of 0.3 at 24 units/s gives 0.15.
            ivme.x = -UnityEngine.Input.acceleration.y;
            ivme.z = -UnityEngine.Input.acceleration.x;
            ivme.y = -UnityEngine.Input.acceleration.z;
            // Tilt is divided by speed/12, so steering sensitivity falls as speed rises: at 24
            // units/s the tilt is halved, and at 6 units/s it is doubled. At a standstill there is
            // no steering.
            script.direksiyon(rigidbody.velocity.magnitude == 0 ? 0 : -ivme.z / (rigidbody.velocity.magnitude / 12));
        }
    }

    /// <summary>
    /// Draws the lobby buttons while giris holds. After the other player is detected it draws
    /// exactly one of the loading text, the game-over, exit, kazami or pause overlays in that
    /// priority, or the in-game icons when none of them holds.
    /// </summary>
    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = guiSkin;
        int genislik = UnityEngine.Screen.width;
        int yukseklik = UnityEngine.Screen.height;
        if (giris)
        {
            // The lobby buttons sit on a 12-column grid at half the screen height: columns 2, 5
            // and 8, each two columns wide and a sixth of the height tall.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(genislik / 12 * 2, yukseklik / 2, genislik / 6, yukseklik / 6), blue))
            {
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(genislik / 12 * 5, yukseklik / 2, genislik / 6, yukseklik / 6), random))
                GoogleGPGS.Instance().StartQuickGame(1, 1, 1);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(genislik / 12 * 8, yukseklik / 2, genislik / 6, yukseklik / 6), friend))
            {
            }
        }
        if (digeroyuncugeldimi)
            if (loadingmi)
                UnityEngine.GUI.Button(new UnityEngine.Rect(genislik / 3, yukseklik / 10 + 50, genislik / 3, yukseklik / 10), "LOADING...");
            else if (oyunbittimi)
            {
                // Each overlay covers the screen with an empty box behind its buttons; the buttons
                // are a centred third of the width, in rows at height/10+50, 3·height/10+50 and
                // 5·height/10+50.
                UnityEngine.GUI.Box(new UnityEngine.Rect(0f, 0f, genislik, yukseklik), string.Empty);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(genislik / 3, yukseklik / 10 + 50, genislik / 3, yukseklik / 10), "MENU"))
                {
                    reklamgoster();
                    UnityEngine.Time.timeScale = 1f;
                    UnityEngine.Application.LoadLevel("Menu");
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(genislik / 3, yukseklik / 10 * 3 + 50, genislik / 3, yukseklik / 10), yildiz))
                    UnityEngine.Application.OpenURL("market://details?id=com.example.busroads");
            }
            else if (cikismi)
            {
                UnityEngine.GUI.Box(new UnityEngine.Rect(0f, 0f, genislik, yukseklik), string.Empty);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(genislik / 3, yukseklik / 10 + 50, genislik / 3, yukseklik / 10), yildiz))
                    UnityEngine.Application.OpenURL("market://details?id=com.example.busroads");
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(genislik / 3, yukseklik / 10 * 3 + 50, genislik / 3, yukseklik / 10), "EXIT"))
                {
                    reklamgoster();
                    foreach (System.Diagnostics.ProcessThread processThread in System.Diagnostics.Process.GetCurrentProcess().Threads)
                        processThread.Dispose();
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
            }
            else if (kazami)
            {
                UnityEngine.GUI.Box(new UnityEngine.Rect(0f, 0f, genislik, yukseklik), string.Empty);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(genislik / 3, yukseklik / 10 + 50, genislik / 3, yukseklik / 10), "RESTART"))
                {
                    reklamgoster();
                    UnityEngine.Time.timeScale = 1f;
                    // Reloading the current scene by name starts it afresh, so every field here
                    // goes back to its initial value.
                    UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevelName);
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(genislik / 3, yukseklik / 10 * 3 + 50, genislik / 3, yukseklik / 10), "MENU"))
                {
                    reklamgoster();
                    UnityEngine.Time.timeScale = 1f;
                    UnityEngine.Application.LoadLevel("Menu");
                }
            }
            else if (pausemi)
            {
                UnityEngine.GUI.Box(new UnityEngine.Rect(0f, 0f, genislik, yukseklik), string.Empty);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(genislik / 3, yukseklik / 10 + 50, genislik / 3, yukseklik / 10), "RESTART"))
                {
                    reklamgoster();
                    UnityEngine.Time.timeScale = 1f;
                    UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevelName);
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(genislik / 3, yukseklik / 10 * 3 + 50, genislik / 3, yukseklik / 10), "RESUME"))
                {
                    reklamgoster();
                    // Resuming clears the flag and restarts time, which the pause button stopped.
                    pausemi = false;
                    UnityEngine.Time.timeScale = 1f;
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(genislik / 3, yukseklik / 10 * 5 + 50, genislik / 3, yukseklik / 10), "MENU"))
                {
                    reklamgoster();
                    UnityEngine.Time.timeScale = 1f;
                    UnityEngine.Application.LoadLevel("Menu");
                }
            }
            else
            {
                // The icons use the same height/120 steps as the Began zones, so they line up with
                // the zones on any screen; the top-right row from the right is pause, camera,
                // restart, each an eighth of the height square.
                UnityEngine.GUI.Label(new UnityEngine.Rect(genislik - yukseklik / 120 * 57, yukseklik / 30, yukseklik / 8, yukseklik / 8), restarticon);
                UnityEngine.GUI.Label(new UnityEngine.Rect(genislik - yukseklik / 120 * 38, yukseklik / 30, yukseklik / 8, yukseklik / 8), cameraicon);
                UnityEngine.GUI.Label(new UnityEngine.Rect(genislik - yukseklik / 120 * 19, yukseklik / 30, yukseklik / 8, yukseklik / 8), pauseicon);
                UnityEngine.GUI.Label(new UnityEngine.Rect(yukseklik / 120 * 4, yukseklik / 120 * 50, yukseklik / 8, yukseklik / 8), solasinyal);
                UnityEngine.GUI.Label(new UnityEngine.Rect(yukseklik / 120 * 23, yukseklik / 120 * 50, yukseklik / 8, yukseklik / 8), sagasinyal);
                UnityEngine.GUI.Label(new UnityEngine.Rect(yukseklik / 120 * 4, yukseklik / 120 * 79, yukseklik / 8, yukseklik / 8), far);
                UnityEngine.GUI.Label(new UnityEngine.Rect(yukseklik / 120 * 23, yukseklik / 120 * 79, yukseklik / 8, yukseklik / 8), korna);
                // The pedal icons sit at GUI y 40·height/60 with size height/4, which flipped to
                // bottom-up is the pedal zones' y range: for height 600, GUI y 400 to 550 is touch
                // y 50 to 200. yukariok sits over the gas column, asagiok over the brake column.
                UnityEngine.GUI.Label(new UnityEngine.Rect(genislik - yukseklik / 60 * 17, yukseklik / 60 * 40, yukseklik / 4, yukseklik / 4), yukariok);
                UnityEngine.GUI.Label(new UnityEngine.Rect(genislik - yukseklik / 60 * 34, yukseklik / 60 * 40, yukseklik / 4, yukseklik / 4), asagiok);
            }
    }

    /// <summary>
    /// Entering any trigger ends the game without checking the collider: the brake is applied,
    /// touch input stops and the game-over overlay appears.
    /// </summary>
    public virtual void OnTriggerEnter()
    {
        oyunbittimi = true;
        script.fren(true);
    }

    /// <summary>
    /// Alternates on the stored "reklam" value so the interstitial shows on every second call: 0
    /// shows the ad and stores 1, and 1 stores 0. Flush writes the value out so the alternation
    /// carries across scene loads.
    /// </summary>
    public virtual void reklamgoster()
    {
        if (PreviewLabs.PlayerPrefs.GetInt("reklam") == 0)
        {
            AdmobAd.Instance().ShowInterstitialAd();
            PreviewLabs.PlayerPrefs.SetInt("reklam", 1);
            PreviewLabs.PlayerPrefs.Flush();
        }
        else
        {
            PreviewLabs.PlayerPrefs.SetInt("reklam", 0);
            PreviewLabs.PlayerPrefs.Flush();
        }
    }

    public virtual void bannerackapat()
    {
    }

    /// <summary>
    /// Runs every 0.5 s under InvokeRepeating, and each call flips sinyaldeger, so the lamps are
    /// lit for 0.5 s and dark for 0.5 s. On the lit phase the other side's lamps are forced off as
    /// well; with hangisinyal 0 it changes nothing.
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

    /// <summary>
    /// Stops the repeating blink, darkens all four lamps and resets the phase, so the next blink
    /// begins with the lamps lit.
    /// </summary>
    public virtual void sinyaliptal()
    {
        CancelInvoke("sinyalayari");
        solonsinyal.renderer.enabled = false;
        arkasolsinyal.renderer.enabled = false;
        sagonsinyal.renderer.enabled = false;
        arkasagsinyal.renderer.enabled = false;
        sinyaldeger = false;
    }

    /// <summary>
    /// Waits one second of scaled time, which does not advance while timeScale is 0, then loads the
    /// scene named by the current scene's name plus one: "3" loads "4". int.Parse throws
    /// FormatException if the current name is not a number.
    /// </summary>
    public virtual System.Collections.IEnumerator yenibolum()
    {
        yield return new UnityEngine.WaitForSeconds(1f);
        UnityEngine.Application.LoadLevel((int.Parse(UnityEngine.Application.loadedLevelName) + 1).ToString());
    }

    /// <summary>
    /// Unlike the check in Update, this leaves bikeredigeroyuncu at 0, so that check can still fire
    /// later and set the same flags again.
    /// </summary>
    public virtual void yenioyuncu()
    {
        // Sets the flags directly, which hides the lobby and enables input and the overlays without
        // the one-time check in Update.
        giris = false;
        digeroyuncugeldimi = true;
    }

    public virtual void Main()
    {
    }
}
