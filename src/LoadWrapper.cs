/*
 * Routes scene loads by name. Four exact names, and any name containing "LD44", load straight
 * through Unity's SceneManager. Other names go to the NanaimoLoader component on an active object
 * named "NanaimoLoader", and to SceneManager when no such object exists.
 */
using UnityEngine;
using NanaimoLabs;
using UnityEngine.SceneManagement;

public static class LoadWrapper {

	public static void LoadScene (string sceneName, LoadSceneMode mode)
	{
        if (sceneName == "Battle Scene")
        {
            SceneManager.LoadScene(sceneName);
        }

        else if (sceneName == "MazeScene1")
        {
            SceneManager.LoadScene(sceneName);
        }

        else if (sceneName.Contains("LD44"))
        {
            SceneManager.LoadScene(sceneName);
        }

        else if (sceneName == "Airship_Scene")
        {
            SceneManager.LoadScene(sceneName);
        }

        else if (sceneName == "Afterlife")
            {
            SceneManager.LoadScene(sceneName);
        }

        else if (GameObject.Find("NanaimoLoader"))
        {

            NanaimoLoader nanaimoLoader = GameObject.Find("NanaimoLoader").GetComponent<NanaimoLoader>();
            nanaimoLoader.LoadSceneByName(sceneName);
        }

        else {
            SceneManager.LoadScene(sceneName);
        }
    }
}
