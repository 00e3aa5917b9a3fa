// Stand-in for the Unity engine's UI, not Unity itself: nothing is drawn, the text is only kept.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
