/*
 * Runs the main game scene: while State.running is true it updates the score text and saved high
 * score, charges the laser meter, turns the cannon to the slider angle, speeds asteroids up as
 * score grows and shows city health. Other scripts share its static fields, some of which Start
 * resets per game. UI calls reach fire, BurstMode, Play and Pause, and slider changes arrive
 * through OnValueChanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameControllerScript : MonoBehaviour
{

    public static int danger = 0;


    public GameObject panel;
    private int y = 0;
    private Image imageBurst;
    private Image HealthBar;
    public AudioClip canonFire;
    public Text scorer;
    private AudioSource source;
    public AudioClip canonFire2;
    private AudioSource source2;

    public static float BurstTimer;
    public static float canonrotation = 150;
    public static float SliderValue ;
    public static int point = 0;


    public static int score = 0;

    public GameObject canon_def;

    

    public float rotatespeed;

    public GameObject Canonball;
    public GameObject Laser;
    public Transform Canonballspawn;
    private bool isyes = false;
    private int x = 0;


    private bool running = true;
    private Animator anim;
    private float restartTimer;
    public float restartDelay = 5f;

    void Awake()
    {
        anim = GetComponent<Animator>();

        source = GetComponent<AudioSource>();
        source2 = GetComponent<AudioSource>();

    }

    void Start()
    {
        // Scale zero hides the pause panel until Pause scales it back to one.
        panel.transform.localScale = new Vector3(0, 0, 0);
        imageBurst = GameObject.Find("Image").GetComponent<Image>();
        HealthBar = GameObject.Find("HEALTHBAR").GetComponent<Image>();
        score = 0;
        SliderValue = GameObject.Find("Slider").GetComponent<Slider>().value;
        // The slider is read once here so the angle is right before the first change event.
        GameObject.Find("Slider").GetComponent<Slider>().onValueChanged.AddListener(OnValueChanged);
        danger = 0;
        // The laser charge is per game, like the score and danger above.
        BurstTimer = 0;
    }

    void Update()
    {

        if (State.running == true)
        {
            scorer.text = "Score : " + score;
            StoreHighscore(score);

            // Charge grows by elapsed seconds, so a full charge of 60 takes one minute of running;
            // the fill shows BurstTimer / 60, so 30 s gives 0.5.
            BurstTimer += Time.deltaTime;


            imageBurst.fillAmount = BurstTimer / 60;


            Destroy(GameObject.Find("Laser(Clone)"), 3);

            canon_def.transform.rotation = Quaternion.Euler(0, 0, SliderValue);
            

            // Highest threshold first, so a score of 5000 sets speed 8; below 300 the speed is
            // left as it was.
            if (score >= 16000)
                asteroid_movement.speed = 10;
            else if (score >= 8000)
                asteroid_movement.speed = 9;
            else if (score >= 4000)
                asteroid_movement.speed = 8;
            else if (score >= 1200)
                asteroid_movement.speed = 7;
            else if (score >= 600)
                asteroid_movement.speed = 6;
            else if (score >= 300)
                asteroid_movement.speed = 5;


            HealthBar.fillAmount = CityCollide.health;

            // The statics outlive the scene, so health, score and speed are reset before the
            // game-over scene loads; the final score is stored under justAscore.
            if(CityCollide.health <= 0)
            {
                PlayerPrefs.SetInt("justAscore", score);
                CityCollide.health = 1;
                score = 0;
                asteroid_movement.speed = 3;
                Application.LoadLevel("sceneGameOver");
            }

            
        }

    }

  

    public void fire()
    {
        Instantiate(Canonball, Canonballspawn.position, Canonballspawn.rotation);
        source.PlayOneShot(canonFire, 7F);
    }

    public void Play()
    {
        State.running = true;
        panel.transform.localScale = new Vector3(0,0,0);

    }

    public void Pause()
    {
        State.running = false;
        panel.transform.localScale = new Vector3(1, 1, 1);

    }

    public void BurstMode()
    {

        // Fires only at full charge and empties it, so the next shot needs another 60 seconds
        // unless a burst pickup refills it.
        if (BurstTimer >= 60)
        {

            source2.PlayOneShot(canonFire2, 7F);
            Instantiate(Laser, Canonballspawn.position, Canonballspawn.rotation);
            BurstTimer = 0;
        }
    }

    /// <summary>
    /// Keeps canonrotation and SliderValue equal to the slider, the angle the cannon and ball
    /// scripts read.
    /// </summary>
    private void OnValueChanged(float newValue)
    {
        rotatespeed = newValue;
        canonrotation = rotatespeed;
        SliderValue = rotatespeed;
    }

    /// <summary>
    /// Called every running frame, so the saved high score rises as soon as the live score passes
    /// it.
    /// </summary>
    void StoreHighscore(int newHighscore)
    {
        int oldHighScore = PlayerPrefs.GetInt("highscore", 0);
        if (newHighscore > oldHighScore)
        {
            PlayerPrefs.SetInt("highscore", newHighscore);
        }


        PlayerPrefs.Save();
    }




}
