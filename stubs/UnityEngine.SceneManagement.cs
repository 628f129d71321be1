// Stand-in for Unity's scene management.
namespace UnityEngine.SceneManagement;

public record struct Scene(int buildIndex);

public static class SceneManager
{
    public static System.Action[] layouts;
    static int active;

    public static Scene GetActiveScene() => new Scene(active);

    public static void LoadScene(int sceneBuildIndex)
    {
        Engine.scene.Clear();
        Engine.contacts.Clear();
        layouts[active = sceneBuildIndex]();
    }
}
