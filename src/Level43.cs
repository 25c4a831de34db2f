/*
 * Runs one timed level by scheduling every ship launch by name from Start, while Countdown and
 * then Fly play the 3-2-1 intro and start the music. Update re-reads PlayerPrefs every frame to
 * drive the mute state, the grid renderer and the animators, and ends the level once the stored
 * ship count drops below 1. LevelEnd turns Head.Health into a star rating and schedules Touch,
 * which arms the tap that records the win and hands over to LevelMenu.
 */
using UnityEngine;

public class Level43 : MonoBehaviour {

    public GameObject Grid;

    /// <summary>
    /// Ship components launched from Start by method name; the suffixes 2 and 3 are further
    /// instances of the same ship class, so one ship type can fly in several waves.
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
    /// Gates the final tap: false until Touch runs after LevelEnd, and cleared as soon as the tap
    /// is taken so the win is counted once.
    /// </summary>
    public bool TouchEnabled;

    public Animator animStar1;
    public Animator animStar2;
    public Animator animStar3;
    public Animator animTap;
    /// <summary>
    /// Set by LevelEnd and copied into the three star animators every frame.
    /// </summary>
    public int Stars;

    void Start() {

        // PlayerPrefs persists between runs, so the stored win flag is cleared here, or a win left
        // from an earlier play would count at once.
        PlayerPrefs.SetInt("Victory", 0);
        // Invoke delays run on scaled time, so the timescale is reset to normal before anything is
        // scheduled.
        Time.timeScale = 1;

        TouchEnabled = false;

        animFadeIN.Play("FadeIN");
        animLoadIN.Play("LoadIN");

        // Countdown runs at 1 s and calls Fly 2.5 s later, so the music starts at 3.5 s, just
        // before the first launches at 4 s.
        Invoke("Countdown", 1f);

        // Each call runs the named method on that ship component after the delay; the string must
        // match a method of the ship's class exactly, as the compiler does not check it.
        Ship3A.Invoke("Ship3AGo", 4f);
        Ship6A.Invoke("Ship6AGo", 4f);

        Ship2C.Invoke("Ship2CGo", 5f);
        Ship7C.Invoke("Ship7CGo", 5f);

        // The third B instances fly first, at 8 s; the first B instances wait until 40 s.
        Ship1B3.Invoke("Ship1BGo", 8f);
        Ship5B3.Invoke("Ship5BGo", 8f);

        Ship4D.Invoke("Ship4DGo", 8f);
        Ship8D.Invoke("Ship8DGo", 8f);

        Ship2A.Invoke("Ship2AGo", 15f);
        Ship7A.Invoke("Ship7AGo", 15f);

        Ship3C.Invoke("Ship3CGo", 16f);
        Ship6C.Invoke("Ship6CGo", 16f);

        Ship1A.Invoke("Ship1AGo", 20f);
        Ship5A.Invoke("Ship5AGo", 20f);

        Ship4C.Invoke("Ship4CGo", 21f);
        Ship8C.Invoke("Ship8CGo", 21f);

        Ship4A.Invoke("Ship4AGo", 27f);
        Ship8A.Invoke("Ship8AGo", 27f);

        Ship1C.Invoke("Ship1CGo", 28f);
        Ship5C.Invoke("Ship5CGo", 28f);

        Ship2B.Invoke("Ship2BGo", 32f);
        Ship3B.Invoke("Ship3BGo", 32f);
        Ship6B.Invoke("Ship6BGo", 32f);
        Ship7B.Invoke("Ship7BGo", 32f);

        Ship4B.Invoke("Ship4BGo", 35f);
        Ship8B.Invoke("Ship8BGo", 35f);

        Ship2D.Invoke("Ship2DGo", 37f);
        Ship3D.Invoke("Ship3DGo", 37f);
        Ship6D.Invoke("Ship6DGo", 37f);
        Ship7D.Invoke("Ship7DGo", 37f);

        Ship1B.Invoke("Ship1BGo", 40f);
        Ship5B.Invoke("Ship5BGo", 40f);

        Ship1A2.Invoke("Ship1AGo", 45f);
        Ship2A2.Invoke("Ship2AGo", 45f);
        Ship5A2.Invoke("Ship5AGo", 45f);
        Ship6A2.Invoke("Ship6AGo", 45f);

        Ship3C2.Invoke("Ship3CGo", 48f);
        Ship4C2.Invoke("Ship4CGo", 48f);
        Ship7C2.Invoke("Ship7CGo", 48f);
        Ship8C2.Invoke("Ship8CGo", 48f);

        Ship1D.Invoke("Ship1DGo", 52f);
        Ship5D.Invoke("Ship5DGo", 52f);

        Ship3A2.Invoke("Ship3AGo", 56f);
        Ship4A2.Invoke("Ship4AGo", 56f);
        Ship7A2.Invoke("Ship7AGo", 56f);
        Ship8A2.Invoke("Ship8AGo", 56f);

        Ship1C2.Invoke("Ship1CGo", 59f);
        Ship2C2.Invoke("Ship2CGo", 59f);
        Ship5C2.Invoke("Ship5CGo", 59f);
        Ship6C2.Invoke("Ship6CGo", 59f);

        Ship4A3.Invoke("Ship4AGo", 65f);
        Ship8A3.Invoke("Ship8AGo", 65f);

        Ship1D2.Invoke("Ship1DGo", 68f);
        Ship5D2.Invoke("Ship5DGo", 68f);

        Ship3C3.Invoke("Ship3CGo", 74f);
        Ship7C3.Invoke("Ship7CGo", 74f);

        Ship2D2.Invoke("Ship2DGo", 77f);
        Ship4D2.Invoke("Ship4DGo", 77f);
        Ship6D2.Invoke("Ship6DGo", 77f);
        Ship8D2.Invoke("Ship8DGo", 77f);

        Ship2A3.Invoke("Ship2AGo", 84f);
        Ship6A3.Invoke("Ship6AGo", 84f);

        Ship1B2.Invoke("Ship1BGo", 87f);
        Ship3B2.Invoke("Ship3BGo", 87f);
        Ship5B2.Invoke("Ship5BGo", 87f);
        Ship7B2.Invoke("Ship7BGo", 87f);

        Ship1C3.Invoke("Ship1CGo", 92f);
        Ship5C3.Invoke("Ship5CGo", 92f);

        Ship4B2.Invoke("Ship4BGo", 95f);
        Ship8B2.Invoke("Ship8BGo", 95f);

        Ship2C3.Invoke("Ship2CGo", 100f);
        Ship4C3.Invoke("Ship4CGo", 100f);
        Ship6C3.Invoke("Ship6CGo", 100f);
        Ship8C3.Invoke("Ship8CGo", 100f);

        Ship3D2.Invoke("Ship3DGo", 103f);
        Ship7D2.Invoke("Ship7DGo", 103f);

        Ship1A3.Invoke("Ship1AGo", 108f);
        Ship3A3.Invoke("Ship3AGo", 108f);
        Ship5A3.Invoke("Ship5AGo", 108f);
        Ship7A3.Invoke("Ship7AGo", 108f);

        // The last launch is at 112 s; no timer ends the level, only the ship count checked in
        // Update.
        Ship2B2.Invoke("Ship2BGo", 112f);
        Ship6B2.Invoke("Ship6BGo", 112f);
    }

    void Countdown() {

        anim3.Play("3");
        anim2.Play("2");
        anim1.Play("1");
        animSmash.Play("Smash");

        // Fly sends the digits away and starts the music 2.5 s after they appear.
        Invoke("Fly", 2.5f);
    }

    void Fly() {

        // Music decides whether the track starts at all, while LevelMusic, applied in Update, only
        // mutes or unmutes it.
        if (PlayerPrefs.GetInt("Music") == 1) {
            audio.Play();
        }

        anim3Fly.Play("3Fly");
        anim2Fly.Play("2Fly");
        anim1Fly.Play("1Fly");

    }

    void Update() {

        // Settings are re-read every frame, so a change made mid-level takes effect at once.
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

        animVictory.SetInteger("Victory", PlayerPrefs.GetInt("Victory"));

        animStar1.SetInteger("Stars", Stars);
        animStar2.SetInteger("Stars", Stars);
        animStar3.SetInteger("Stars", Stars);

        animTap.SetBool("TouchEnabled", TouchEnabled);

        // ShipNum is only read here; once it is below 1 the pause button is disabled and the win
        // is stored, and the condition stays true on every following frame.
        if (PlayerPrefs.GetInt("ShipNum") < 1) {

            Pause.btnPause.collider2D.enabled = false;

            PlayerPrefs.SetInt("Victory", 1);
            Invoke("LevelEnd", 0f);
        }

        // A win is taken only on a fresh press after Touch has armed it, at the earliest 5.5 s
        // after the level ends.
        if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Victory") == 1 && TouchEnabled) {

            // Disarming first and cancelling all pending Touch calls stops the win from being
            // counted again before LevelMenu loads.
            TouchEnabled = false;
            CancelInvoke("Touch");

            PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);

            // GridCount counts wins finished with the grid hidden.
            if (Grid.renderer.enabled == false) {
                PlayerPrefs.SetInt("GridCount", PlayerPrefs.GetInt("GridCount") + 1);
            }

            animFadeIN.Play("FadeOUT");
            animLoadIN.Play("LoadOUT");

            // The 0.25 s delay lets the fade-out begin before the menu scene replaces this one.
            Invoke("LevelMenu", 0.25f);

        }



    }

    /// <summary>
    /// The else-if order settles the overlapping ranges, so three stars need Health above 65, two
    /// need above 30 up to 65, and one needs above 0 up to 30; e.g. Health 68 gives three and
    /// Health 30 gives one. At 0 or below no branch runs and Stars keeps its value.
    /// </summary>
    void LevelEnd() {

        // Scheduled for every outcome; the two- and one-star branches add an earlier Touch at 6 s
        // or 5.5 s.
        Invoke("Touch", 6.5f);

        if (Head.Health > 65) {
            Stars = 3;
            // Three is the top rating, so it is written without comparing; 3Stars43 records that
            // this level reached it.
            PlayerPrefs.SetInt("Stars43", 3);
            PlayerPrefs.SetInt("3Stars43", 1);

        }
        else if (Head.Health > 30 && Head.Health < 70) {
            Stars = 2;
            Invoke("Touch", 6f);
            // The stored best is only ever raised, so a weaker replay keeps the earlier rating.
            if (PlayerPrefs.GetInt("Stars43") < 2) {
                PlayerPrefs.SetInt("Stars43", 2);
            }
        }
        else if (Head.Health > 0 && Head.Health < 35) {
            Stars = 1;
            Invoke("Touch", 5.5f);
            if (PlayerPrefs.GetInt("Stars43") < 1) {
                PlayerPrefs.SetInt("Stars43", 1);
            }
        }

    }

    /// <summary>
    /// Restores normal time and re-enables the pause button; this class does not call it itself.
    /// </summary>
    void Resume() {
        Time.timeScale = 1;
        Pause.btnPause.collider2D.enabled = true;

    }

    /// <summary>
    /// Arms the tap that Update waits for and shows the tap prompt through animTap.
    /// </summary>
    void Touch() {
        TouchEnabled = true;
    }

    /// <summary>
    /// Loads the scene at build index 4.
    /// </summary>
    void LevelMenu() {
        Application.LoadLevel(4);
    }


}
