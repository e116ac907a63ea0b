/*
 * Shows or hides a pause panel and button and freezes or resumes game time through Time.timeScale.
 */
using UnityEngine;

public class Pause : MonoBehaviour {


	public GameObject PauseButton, PausePanel;

	public void Start(){
		// The scene always starts unpaused with the panel hidden.
		OnUnPause ();
	}

	public void OnPause(){
		
		PausePanel.SetActive (true);
		PauseButton.SetActive (false);

		Time.timeScale = 0f;

	}

	public void OnUnPause(){

		PausePanel.SetActive (false);
		PauseButton.SetActive (true);

		Time.timeScale = 1f;

	}


}
