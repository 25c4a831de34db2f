/*
 * Drives a timed level by scheduling ship launches by method name from Start and playing a 3-2-1
 * intro through Countdown and Fly. Each frame Update mirrors the stored music, grid and victory
 * settings into the scene and, once the stored ship count falls below 1, disables pausing and
 * stores the win. LevelEnd converts Head.Health into stars and schedules Touch; only then does a
 * tap count the win and fade out to LevelMenu.
 */
using UnityEngine;

public class Level44 : MonoBehaviour {

    public GameObject Grid;

    /// <summary>
    /// Ship components started by name from Start; the 2 and 3 suffixes are extra instances of the
    /// same ship class used in later waves.
    /// </summary>
    public Ships1A Ship1A;
    public Ships2A Ship2A;
    public Ships3A Ship3A;
    public Ships4A Ship4A;
    public Ships5A Ship5A;
    public Ships6A Ship6A;
    public Ships7A Ship7A;
    public Ships8A Ship8A;

    public Ships1A Ship1A2;
    public Ships2A Ship2A2;
    public Ships3A Ship3A2;
    public Ships4A Ship4A2;
    public Ships5A Ship5A2;
    public Ships6A Ship6A2;
    public Ships7A Ship7A2;
    public Ships8A Ship8A2;

    public Ships1A Ship1A3;
    public Ships2A Ship2A3;
    public Ships3A Ship3A3;
    public Ships4A Ship4A3;
    public Ships5A Ship5A3;
    public Ships6A Ship6A3;
    public Ships7A Ship7A3;
    public Ships8A Ship8A3;

    public Ships1B Ship1B;
    public Ships2B Ship2B;
    public Ships3B Ship3B;
    public Ships4B Ship4B;
    public Ships5B Ship5B;
    public Ships6B Ship6B;
    public Ships7B Ship7B;
    public Ships8B Ship8B;

    public Ships1B Ship1B2;
    public Ships2B Ship2B2;
    public Ships3B Ship3B2;
    public Ships4B Ship4B2;
    public Ships5B Ship5B2;
    public Ships6B Ship6B2;
    public Ships7B Ship7B2;
    public Ships8B Ship8B2;

    public Ships1B Ship1B3;
    public Ships2B Ship2B3;
    public Ships3B Ship3B3;
    public Ships4B Ship4B3;
    public Ships5B Ship5B3;
    public Ships6B Ship6B3;
    public Ships7B Ship7B3;
    public Ships8B Ship8B3;

    public Ships1C Ship1C;
    public Ships2C Ship2C;
    public Ships3C Ship3C;
    public Ships4C Ship4C;
    public Ships5C Ship5C;
    public Ships6C Ship6C;
    public Ships7C Ship7C;
    public Ships8C Ship8C;

    public Ships1C Ship1C2;
    public Ships2C Ship2C2;
    public Ships3C Ship3C2;
    public Ships4C Ship4C2;
    public Ships5C Ship5C2;
    public Ships6C Ship6C2;
    public Ships7C Ship7C2;
    public Ships8C Ship8C2;

    public Ships1C Ship1C3;
    public Ships2C Ship2C3;
    public Ships3C Ship3C3;
    public Ships4C Ship4C3;
    public Ships5C Ship5C3;
    public Ships6C Ship6C3;
    public Ships7C Ship7C3;
    public Ships8C Ship8C3;

    public Ships1D Ship1D;
    public Ships2D Ship2D;
    public Ships3D Ship3D;
    public Ships4D Ship4D;
    public Ships5D Ship5D;
    public Ships6D Ship6D;
    public Ships7D Ship7D;
    public Ships8D Ship8D;

    public Ships1D Ship1D2;
    public Ships2D Ship2D2;
    public Ships3D Ship3D2;
    public Ships4D Ship4D2;
    public Ships5D Ship5D2;
    public Ships6D Ship6D2;
    public Ships7D Ship7D2;
    public Ships8D Ship8D2;

    public Ships1D Ship1D3;
    public Ships2D Ship2D3;
    public Ships3D Ship3D3;
    public Ships4D Ship4D3;
    public Ships5D Ship5D3;
    public Ships6D Ship6D3;
    public Ships7D Ship7D3;
    public Ships8D Ship8D3;

    public Head Head;
    public Counter Counter;
    public Pause Pause;

    public Animator animFadeIN;
    public Animator animFadeOUT;
    public Animator animLoadIN;
    public Animator animLoadOUT;

    public Animator anim3;
    public Animator anim2;
    public Animator anim1;
    public Animator anim3Fly;
    public Animator anim2Fly;
    public Animator anim1Fly;
    public Animator animSmash;

    public Animator animVictory;
    public bool Victory;
    /// <summary>
    /// False until Touch runs after LevelEnd; Update clears it on the accepted tap so only one tap
    /// is counted.
    /// </summary>
    public bool TouchEnabled;

    public Animator animStar1;
    public Animator animStar2;
    public Animator animStar3;
    public Animator animTap;
    /// <summary>
    /// Star count chosen by LevelEnd; Update copies it into the three star animators every frame.
    /// </summary>
    public int Stars;

    void Start() {

        // The win flag is stored in PlayerPrefs, which outlives the scene, so it must be reset
        // before the level starts.
        PlayerPrefs.SetInt("Victory", 0);
        // Scheduled Invoke calls wait on scaled time, so normal speed is restored first.
        Time.timeScale = 1;

        TouchEnabled = false;

        animFadeIN.Play("FadeIN");
        animLoadIN.Play("LoadIN");

        // Countdown at 1 s plus Fly's 2.5 s delay starts the music at 3.5 s, before the first
        // launch at 4 s.
        Invoke("Countdown", 1f);

        // Method names are plain strings resolved on each ship component at run time, so renaming
        // a ship method silently breaks its launch here.
        Ship6A.Invoke("Ship6AGo", 4f);
        Ship7A.Invoke("Ship7AGo", 4f);
        
        // Third-set B instances open the level at 7 s; the first-set B ships are held back until
        // 88 s.
        Ship4B3.Invoke("Ship4BGo", 7f);
        Ship8B3.Invoke("Ship8BGo", 7f);
        Ship1B3.Invoke("Ship1BGo", 7f); 
        Ship5B3.Invoke("Ship5BGo", 7f);
        
        Ship2C.Invoke("Ship2CGo", 12f);
        Ship3C.Invoke("Ship3CGo", 12f);

        Ship6C.Invoke("Ship6CGo", 14f);
        Ship7C.Invoke("Ship7CGo", 14f);

        Ship4A.Invoke("Ship4AGo", 18f);
        Ship8A.Invoke("Ship8AGo", 18f);

        Ship2D.Invoke("Ship2DGo", 22f); 
        Ship3D.Invoke("Ship3DGo", 22f);
        Ship6D.Invoke("Ship6DGo", 22f);
        Ship7D.Invoke("Ship7DGo", 22f);

        Ship1A.Invoke("Ship1AGo", 24f);
        Ship5A.Invoke("Ship5AGo", 24f);
       
        Ship4C.Invoke("Ship4CGo", 28f);
        Ship8C.Invoke("Ship8CGo", 28f);
        
        Ship2A.Invoke("Ship2AGo", 32f);
        Ship3A.Invoke("Ship3AGo", 32f);

        Ship6B.Invoke("Ship6BGo", 35f);
        Ship7B.Invoke("Ship7BGo", 35f);

        Ship1D.Invoke("Ship1DGo", 36f);
        Ship5D.Invoke("Ship5DGo", 36f);

        Ship4D.Invoke("Ship4DGo", 38f);
        Ship8D.Invoke("Ship8DGo", 38f);
       
        Ship2B.Invoke("Ship2BGo", 40f);
        Ship3B.Invoke("Ship3BGo", 40f);
        
        Ship6A2.Invoke("Ship6AGo", 42f);
        Ship7A2.Invoke("Ship7AGo", 42f);

        Ship1C.Invoke("Ship1CGo", 45f);
        Ship5C.Invoke("Ship5CGo", 45f);

        Ship1A2.Invoke("Ship1AGo", 52f);
        Ship2A2.Invoke("Ship2AGo", 52f);
        Ship3A2.Invoke("Ship3AGo", 52f);
        Ship4A2.Invoke("Ship4AGo", 52f);
        Ship5A2.Invoke("Ship5AGo", 52f);
        Ship8A2.Invoke("Ship8AGo", 52f);

        Ship6B2.Invoke("Ship6BGo", 55f);
        Ship7B2.Invoke("Ship7BGo", 55f);

        // Calls fire by their delay, not their order here: 5C2, 8C2, 1C2 and 4C2 go at 60 s, and
        // 6C2 and 7C2 with the 2D2 and 3D2 ships at 63 s.
        Ship5C2.Invoke("Ship5CGo", 60f);

        Ship6C2.Invoke("Ship6CGo", 63f);
        Ship7C2.Invoke("Ship7CGo", 63f);
        Ship8C2.Invoke("Ship8CGo", 60f);
        Ship1C2.Invoke("Ship1CGo", 60f);
        Ship4C2.Invoke("Ship4CGo", 60f);

        Ship2D2.Invoke("Ship2DGo", 63f);
        Ship3D2.Invoke("Ship3DGo", 63f);

        Ship6A3.Invoke("Ship6AGo", 68f);
        Ship7A3.Invoke("Ship7AGo", 68f);

        // Within this wave 2B2 and 3B2 go 2 s after the other four, at 73 s.
        Ship1B2.Invoke("Ship1BGo", 71f);
        Ship2B2.Invoke("Ship2BGo", 73f);
        Ship3B2.Invoke("Ship3BGo", 73f);
        Ship4B2.Invoke("Ship4BGo", 71f);
        Ship5B2.Invoke("Ship5BGo", 71f);
        Ship8B2.Invoke("Ship8BGo", 71f);

        Ship2C2.Invoke("Ship2CGo", 76f);
        Ship3C2.Invoke("Ship3CGo", 76f);

        Ship5D2.Invoke("Ship5DGo", 80f);
        Ship6D2.Invoke("Ship6DGo", 82f);
        Ship7D2.Invoke("Ship7DGo", 82f);
        Ship8D2.Invoke("Ship8DGo", 80f);
        Ship1D2.Invoke("Ship1DGo", 80f);
        Ship4D2.Invoke("Ship4DGo", 80f);

        Ship2C3.Invoke("Ship2CGo", 85f);
        Ship3C3.Invoke("Ship3CGo", 85f);

        Ship1B.Invoke("Ship1BGo", 88f);
        Ship5B.Invoke("Ship5BGo", 88f);
        Ship4B.Invoke("Ship4BGo", 88f);
        Ship8B.Invoke("Ship8BGo", 88f);

        Ship2A3.Invoke("Ship2AGo", 94f);
        Ship3A3.Invoke("Ship3AGo", 94f);

        Ship5A3.Invoke("Ship5AGo", 96f);
        Ship8A3.Invoke("Ship8AGo", 96f);
        Ship1A3.Invoke("Ship1AGo", 96f);
        Ship4A3.Invoke("Ship4AGo", 96f);

        Ship5C3.Invoke("Ship5CGo", 100f);

        Ship6C3.Invoke("Ship6CGo", 103f);
        Ship7C3.Invoke("Ship7CGo", 103f);
        Ship8C3.Invoke("Ship8CGo", 100f);
        Ship1C3.Invoke("Ship1CGo", 100f);
        // The final launches are at 103 s; the level still ends only when the stored ship count
        // runs out.
        Ship4C3.Invoke("Ship4CGo", 100f);

    }

    void Countdown() {

        anim3.Play("3");
        anim2.Play("2");
        anim1.Play("1");
        animSmash.Play("Smash");

        // After 2.5 s Fly plays the digits' exit and may start the music.
        Invoke("Fly", 2.5f);
    }

    void Fly() {

        // Music controls whether playback begins; LevelMusic only toggles mute, every frame, in
        // Update.
        if (PlayerPrefs.GetInt("Music") == 1) {
            audio.Play();
        }

        anim3Fly.Play("3Fly");
        anim2Fly.Play("2Fly");
        anim1Fly.Play("1Fly");

    }

    void Update() {



        // Re-read each frame so changing a setting mid-level applies immediately.
        if (PlayerPrefs.GetInt("LevelMusic") == 0) {
            audio.mute = true;
        }
        else {
            audio.mute = false;
        }

        if (PlayerPrefs.GetInt("Grid") == 1) {
            Grid.renderer.enabled = true;
        }
        else {
            Grid.renderer.enabled = false;
        }

        // Follows the stored flag: 0 from Start, 1 once the ships are gone.
        animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));

        animStar1.SetInteger("Stars", Stars);
        animStar2.SetInteger("Stars", Stars);
        animStar3.SetInteger("Stars", Stars);

        animTap.SetBool("TouchEnabled", TouchEnabled);

        // This class only reads ShipNum; below 1 it locks the pause button and stores the win, and
        // the check stays true on each later frame.
        if (PlayerPrefs.GetInt("ShipNum") < 1) {

            Pause.btnPause.collider2D.enabled = false;

            PlayerPrefs.SetInt("Victory", 1);
            Invoke("LevelEnd", 0f);
        }

        // Needs a new press, the stored win and an armed tap, so nothing is counted before Touch
        // runs at least 5.5 s after the end.
        if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled) {

            // Cancelling every pending Touch keeps the tap from re-arming and counting a second
            // win before the scene changes.
            TouchEnabled = false;
            CancelInvoke("Touch");

            // Running total of wins kept across levels in PlayerPrefs.
            PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);

            // GridCount only grows for wins taken with the grid turned off.
            if (Grid.renderer.enabled == false) {
                PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
            }

            // The same animators that faded in play their OUT states.
            animFadeIN.Play("FadeOUT");
            animLoadIN.Play("LoadOUT");

            // A quarter-second delay lets the fade-out start before scene 4 loads.
            Invoke("LevelMenu", 0.25f);

        }



    }

    /// <summary>
    /// Bands follow the else-if order: above 65 gives three stars, above 30 up to 65 two, above 0
    /// up to 30 one; e.g. Health 40 gives two and Health 10 one. Health 0 or less matches none, so
    /// Stars is unchanged and only the 6.5 s Touch is pending.
    /// </summary>
    void LevelEnd() {

        // Always scheduled; lower ratings also schedule an earlier Touch, so the tap arms at 6.5
        // s, 6 s or 5.5 s.
        Invoke("Touch", 6.5f);

        if (Head.Health > 65) {
            Stars = 3;
            // The top rating is stored outright, and 3Stars44 flags that it was reached.
            PlayerPrefs.SetInt("Stars44", 3);
            PlayerPrefs.SetInt("3Stars44", 1);

        }
        else if (Head.Health > 30 && Head.Health < 70) {
            Stars = 2;
            Invoke("Touch", 6f);
            // Only raises the saved best, never lowers it.
            if (PlayerPrefs.GetInt("Stars44") < 2) {
                PlayerPrefs.SetInt("Stars44", 2);
            }
        }
        else if (Head.Health > 0 && Head.Health < 35) {
            Stars = 1;
            Invoke("Touch", 5.5f);
            if (PlayerPrefs.GetInt("Stars44") < 1) {
                PlayerPrefs.SetInt("Stars44", 1);
            }
        }

    }

    /// <summary>
    /// Sets normal time again and turns the pause button back on; nothing in this class calls it.
    /// </summary>
    void Resume() {
        Time.timeScale = 1;
        Pause.btnPause.collider2D.enabled = true;

    }

    /// <summary>
    /// Lets Update accept the final tap and shows the tap prompt.
    /// </summary>
    void Touch() {
        TouchEnabled = true;
    }

    /// <summary>
    /// Switches to the scene at build index 4.
    /// </summary>
    void LevelMenu() {
        Application.LoadLevel(4);
    }


}
