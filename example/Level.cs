// Does Unity's part: builds a level, then plays its frames and the player's touches.
using UnityEngine;
using static System.Console;

/// <summary>
/// Builds one scene and keeps the pieces that Main and the tests drive by calling their handlers
/// directly.
/// </summary>
public class Level {
	public Collider2D player;
	public Coin coin;
	public Enemyspawner spawner;
	public Pause pause;
	public FinishLevel finish;

	public Level() {
		// The names must be set first, because LoadLevel looks the name up in this array and then
		// clears the scene, so only objects made after it take part in Step.
		Application.levels = new[] { "Level1", "Level2" };
		Application.LoadLevel("Level1");
		new GameObject("LevelManager").AddComponent<LevelManager>();
		player = new GameObject("Player").AddComponent<Collider2D>();
		player.gameObject.AddComponent<CharacterBehavior>();
		coin = new GameObject("Coin").AddComponent<Coin>();
		coin.Effect = new GameObject("Effect");
		spawner = new GameObject("Spawner").AddComponent<Enemyspawner>();
		spawner.Enemy = new GameObject("Enemy");
		spawner.spawnPoints = new[] { new GameObject("Left").transform, new GameObject("Right").transform };
		// This puts the spawn points at x 0 and x 8, the two positions the tests accept for each
		// enemy.
		spawner.spawnPoints [1].position.x = 8;
		pause = new GameObject("Pause").AddComponent<Pause>();
		pause.PauseButton = new GameObject("PauseButton");
		pause.PausePanel = new GameObject("PausePanel");
		finish = new GameObject("Finish").AddComponent<FinishLevel>();
		finish.LevelName = "Level2";
	}

	static void Main() {
		Level level = new Level();
		for (int frame = 0; frame < 10; frame++) {
			// Each frame first starts any new behaviours, then adds one second to Time.time and
			// fires the repeating calls that have come due.
			MonoBehaviour.Step(1f);
			level.coin.OnTriggerEnter2D(level.player);
			// The tests expect a touch to hide the coin and a respawn to show it again, so each
			// frame collects it once.
			level.coin.onPlayerRespawnInThisCheckpoint(null, null);
		}
		// The profile's dictionary indexer throws if star_1 was never written.
		WriteLine("points " + PersistentSingleton<GameManager>.Instance.Points + ", star_1 " + MadLevelManager.MadLevelProfile.values ["Level1/star_1"]);
		foreach (GameObject enemy in GameObject.Scene.FindAll(g => g.name == "Enemy(Clone)"))
			WriteLine("enemy at x " + enemy.transform.position.x);
		level.finish.OnTriggerEnter2D(level.player);
		WriteLine("loaded " + Application.loadedLevelName);
	}
}
