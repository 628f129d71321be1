// Stand-in for Unity's scene management.
namespace UnityEngine.SceneManagement;

public record struct Scene(int buildIndex);

public static class SceneManager
{
    public static Action[] layouts;
    static int active;

    public static Scene GetActiveScene() => new Scene(active);

    public static void LoadScene(int sceneBuildIndex)
    {
        if (sceneBuildIndex >= 0 && sceneBuildIndex < layouts.Length)
        {
            // Loads at once; Unity loads on the next frame.
            Engine.scene.Clear();
            layouts[active = sceneBuildIndex]();
        }
    }
}
