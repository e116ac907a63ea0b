/*
 * Handles the player reaching a finish trigger by recording all three stars and completion for the
 * current level in the level profile, playing an optional win sound, then loading LevelName.
 */
using UnityEngine;

public class FinishLevel : MonoBehaviour {

	public string LevelName;
	public AudioClip Finishwin;

	public void  OnTriggerEnter2D (Collider2D collider) {

		// Colliders without a CharacterBehavior are ignored, so other objects cannot finish the
		// level.
		if (collider.GetComponent<CharacterBehavior>() == null)
			return;
		MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_1", true);	
		MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_2", true);
		MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_3", true);
		if (Finishwin != null) {
			AudioSource.PlayClipAtPoint (Finishwin, transform.position);
		}
		MadLevelManager.MadLevelProfile.SetCompleted (MadLevelManager.MadLevel.currentLevelName, true);
		LevelManager.Instance.GotoLevel (LevelName); 
	
	}


}
