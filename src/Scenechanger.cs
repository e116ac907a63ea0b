/*
 * Loads a scene by name, or reloads the current level by its index to restart it.
 */
using UnityEngine;

public class Scenechanger : MonoBehaviour {

    public void ChangetoScene(string scenetochangeto)
    {
        Application.LoadLevel(scenetochangeto);
    }

    public void Restart()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
}
