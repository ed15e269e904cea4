using UnityEngine;
using UnityEngine.SceneManagement;

namespace NanaimoLabs
{
    /// <summary>
    /// The game's scene loader, kept on the object named "NanaimoLoader"; loads a scene in the
    /// background.
    /// </summary>
    public class NanaimoLoader : MonoBehaviour
    {
        public void LoadSceneByName(string sceneName)
        {
            SceneManager.LoadSceneAsync(sceneName);
        }
    }
}
