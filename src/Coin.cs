using UnityEngine;

public class Coin : MonoBehaviour, IPlayerRespawnListener {

	public GameObject Effect;
	public AudioClip CoinSound;
	private static int collectedCoins = 0;
    public int PointsToAdd = 10;

	void Start () {
		collectedCoins = 0;
	}
	
	/// <summary>
	/// When the coin hits the player, add points and disable it.
	/// </summary>
	/// <param name="collider">Hit.</param>
	public void OnTriggerEnter2D (Collider2D collider) {
		// if what we're bumping into isn't the player, we do nothing and exit
		if (collider.GetComponent<CharacterBehavior>()==null)
			return;

		// we play a sound
		if (CoinSound!=null) {
            // PlayClipAtPoint plays from a temporary object, so the sound keeps going after this
            // coin is disabled below.
            AudioSource.PlayClipAtPoint(CoinSound,transform.position);
		}

		// we add points to the game manager
		PersistentSingleton<GameManager>.Instance.AddPoints (PointsToAdd);

		Instantiate (Effect, transform.position, transform.rotation);

		// we disable the coin, remember coins are reactivated on respawn
		gameObject.SetActive (false);

		collectedCoins++;

		// These are exact matches, so each tier is set once as the count passes it. Higher tiers
		// also set the lower stars; at 15, star_1 and star_2 are both set.
		if (collectedCoins == 10) {
			MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_1", true);
		} else if (collectedCoins == 15) {
			MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_1", true);
			MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_2", true);
		} else if (collectedCoins == 19) {
				MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_1", true);
				MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_2", true);
				MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_3", true);
		}
	}
	
	/// <summary>
	/// This only reactivates the coin. collectedCoins is kept, so pickups after a respawn keep
	/// adding to the same count.
	/// </summary>
	public void onPlayerRespawnInThisCheckpoint(CheckPoint checkpoint, CharacterBehavior player)
	{
		// we reactivate the game object so it can be used again
		gameObject.SetActive (true);
	}
}
