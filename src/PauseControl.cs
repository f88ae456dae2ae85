/*
 * Shows the live score and the high score read at Start on the pause screen; Menu resets health,
 * score, asteroid speed and the running flag before loading the main menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseControl : MonoBehaviour {

	public Text Myscore;
	public Text hs;
	private int highScore;

	// Use this for initialization
	void Start () {
		
		highScore = PlayerPrefs.GetInt("highscore",0);
	}
	
	// Update is called once per frame
	void Update () {
		
		Myscore.text = "Your Score :" + GameControllerScript.score;
		
		hs.text = "Score to Beat: " + highScore;

	}

    public void Menu()
    {
        CityCollide.health = 1;
        GameControllerScript.score = 0;
        asteroid_movement.speed = 3;
        State.running = true;
        Application.LoadLevel("mainMenu");

    }
}
