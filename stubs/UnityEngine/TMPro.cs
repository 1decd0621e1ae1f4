// Stand-in for TextMeshPro's text component: it holds its text.
namespace TMPro
{
    public class TMP_Text : UnityEngine.Component
    {
        public string text { get; set; } = string.Empty;
    }
}
