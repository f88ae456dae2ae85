using UnityEngine;
using UnityEngine.UI;

public class change_script : MonoBehaviour {

public Text hs;
private int lastScore;

	// Use this for initialization
	void Start () {
		
		// Shows the last score saved at game over, defaulting to 0.
		lastScore = PlayerPrefs.GetInt("justAscore",0);
        
        
	}
	
	// Update is called once per frame
	void Update () {
		
		hs.text = "Your Score: " + lastScore ;

	}
	
	 

    public void NextScene(string nextScene)
    {
        // The scene name is passed in from the UI event.
        Application.LoadLevel(nextScene);

  
    }

}
