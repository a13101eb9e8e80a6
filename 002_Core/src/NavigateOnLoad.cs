/*
 * Loads the scene at build index 2 when started.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NavigateOnLoad : MonoBehaviour
{
	void Awake()
	{
	}

	void Start()
	{
		SceneManager.LoadScene(2);
	}
}
