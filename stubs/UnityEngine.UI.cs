// Stand-in for Unity's UI: the Text that src/ uses.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}
