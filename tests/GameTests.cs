/*
 * Xunit tests that check coin collection and stars, enemy spawning and pausing, the finish trigger
 * and scene changes. xUnit builds a new instance for each test, so the constructor runs before
 * every test. It clears only the profile, so the GameManager's points and Time.time carry over
 * between tests.
 */
using System.Collections.Generic;
using MadLevelManager;
using UnityEngine;
using Xunit;

// One class: shared static state.
public class GameTests {
	Level level;

	public GameTests() {
		MadLevelProfile.values.Clear();
		level = new Level();
	}

	/// <summary>
	/// Gives Level1's three star flags and its completion flag, with a missing key read as false.
	/// </summary>
	bool[] Level1() => System.Array.ConvertAll(new[] { "star_1", "star_2", "star_3", "completed" }, p => MadLevelProfile.values.GetValueOrDefault("Level1/" + p));

	List<GameObject> Clones(string name) => GameObject.Scene.FindAll(g => g.name == name + "(Clone)");

	[Fact]
	public void Coin() {
		level.coin.OnTriggerEnter2D(level.player);
		// Reloading clears the scene, so the effect clone from the first touch is gone, while the
		// GameManager singleton keeps its points.
		level = new Level();
		Coin other = new GameObject("Coin").AddComponent<Coin>();
		other.Effect = level.coin.Effect;
		// A zero step runs the new coin's Start without moving time forward.
		MonoBehaviour.Step(0);
		other.OnTriggerEnter2D(level.player);
		level.coin.OnTriggerEnter2D(new GameObject("Rock").AddComponent<Collider2D>());
		for (int count = 2; count <= 19; count++) {
			level.coin.OnTriggerEnter2D(level.player);
			Assert.False(level.coin.gameObject.activeSelf);
			Assert.Equal(new[] { count >= 10, count >= 15, count >= 19, false }, Level1());
			level.coin.onPlayerRespawnInThisCheckpoint(null, null);
			Assert.True(level.coin.gameObject.activeSelf);
		}
		// The player makes twenty touches: the first one, the other coin's, and eighteen loop
		// passes; the rock adds none.
		Assert.Equal(20 * level.coin.PointsToAdd, PersistentSingleton<GameManager>.Instance.Points);
		// Nineteen effects remain: the other coin's one plus eighteen from the loop.
		Assert.Equal(19, Clones("Effect").Count);
	}

	[Fact]
	public void SpawnerAndPause() {
		for (int frame = 1; frame <= 4; frame++) {
			MonoBehaviour.Step(level.spawner.spawntime);
			Assert.Equal(frame, Clones("Enemy").Count);
		}
		Assert.False(level.pause.PausePanel.activeSelf);
		Assert.True(level.pause.PauseButton.activeSelf);
		foreach (GameObject enemy in Clones("Enemy"))
			Assert.Contains(enemy.transform.position.x, new[] { 0f, 8f });
		level.pause.OnPause();
		Assert.True(level.pause.PausePanel.activeSelf);
		Assert.False(level.pause.PauseButton.activeSelf);
		// No new enemy after a hundred seconds shows that pausing stopped the spawner's repeats.
		MonoBehaviour.Step(100f);
		Assert.Equal(4, Clones("Enemy").Count);
	}

	[Fact]
	public void Finish() {
		level.finish.OnTriggerEnter2D(new GameObject("Rock").AddComponent<Collider2D>());
		Assert.Empty(MadLevelProfile.values);
		level.finish.OnTriggerEnter2D(level.player);
		Assert.DoesNotContain(false, Level1());
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void Scenechanger() {
		Scenechanger changer = new GameObject("Changer").AddComponent<Scenechanger>();
		changer.ChangetoScene("Level2");
		changer.Restart();
		// After the change to Level2, Restart is expected to leave index 1 loaded, which is
		// Level2's place in the names array.
		Assert.Equal(1, Application.loadedLevel);
	}
}
