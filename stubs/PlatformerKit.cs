// Stand-in for the 2D platformer kit's classes that src/ uses.
using UnityEngine;

public class CharacterBehavior : MonoBehaviour { }
public class CheckPoint : MonoBehaviour { }

public interface IPlayerRespawnListener {
	void onPlayerRespawnInThisCheckpoint(CheckPoint checkpoint, CharacterBehavior player);
}

public class PersistentSingleton<T> : MonoBehaviour where T : Component, new() {
	static T instance;
	public static T Instance => instance ?? (instance = new GameObject(typeof(T).Name).AddComponent<T>());
}

public class GameManager : PersistentSingleton<GameManager> {
	public int Points;
	public void AddPoints(int pointsToAdd) => Points += pointsToAdd;
}

public class LevelManager : MonoBehaviour {
	public static LevelManager Instance;
	public LevelManager() => Instance = this;
	public void GotoLevel(string levelName) => Application.LoadLevel(levelName);
}
