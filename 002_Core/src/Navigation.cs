/*
 * Loads a scene by build index, for use by UI callbacks.
 */
using UnityEngine.SceneManagement;
using UnityEngine;


public class Navigation : MonoBehaviour
{
	public void LoadScene(int sceneToLoad)
	{
        SceneManager.LoadScene(sceneToLoad);
	}
}
