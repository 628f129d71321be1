// Stand-in for Unity's UI.
namespace UnityEngine.UI;

/// <summary>
/// Unity's Text is a MonoBehaviour; here it is not.
/// </summary>
public class Text : Component
{
    public string text;
}
