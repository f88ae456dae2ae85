/*
 * Exit closes the running application through Application.Quit.
 */
using UnityEngine;

public class ExitG : MonoBehaviour {

	public void Exit(){
        Application.Quit();
	}
}
