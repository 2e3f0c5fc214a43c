/*
 * Offers parameterless public methods that each load one scene by name synchronously, replacing
 * the current scene. Because they take no arguments, they can be bound to UI button events. Each
 * name must match a scene in the build settings.
 */
using UnityEngine;

public class SceneChanger_Tes : MonoBehaviour {

    public void Title()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("__00Title");
    }

    public void Scene01()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("__01Scene");
    }

    public void Scene02()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("__02Scene");
    }

    public void Scene03()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("__03Scene");
    }

    public void Scene04()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("__04Scene");
    }

    public void Scene05()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("__05Scene");
    }
}
