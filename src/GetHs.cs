using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the high score as it was read at scene start; it is not refreshed afterwards.
/// </summary>
public class GetHs : MonoBehaviour {

	public Text hs;
	private int highScore;
	
	
	// Use this for initialization
	void Start () {
		highScore = PlayerPrefs.GetInt("highscore",0);
        
        
	}
	
	// Update is called once per frame
	void Update () {
		
		hs.text = "HighScore: " + highScore ;

	}
}
