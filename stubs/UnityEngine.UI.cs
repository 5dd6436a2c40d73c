// Stand-in for Unity's UI package (UnityEngine.UI): the three components the scripts touch, holding
// their values; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class HorizontalLayoutGroup : MonoBehaviour
    {
    }
}
