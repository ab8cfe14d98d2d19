// A plain stand-in for Unity's scene loading.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    internal static System.Action[] scenes;

    /// <summary>
    /// Loads at once, where Unity loads next frame.
    /// </summary>
    public static void LoadScene(int sceneBuildIndex)
    {
        GameObject.scene.RemoveAll(g => !g.kept);
        scenes[sceneBuildIndex]();
    }
}
