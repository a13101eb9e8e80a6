// Stand-in for TextMeshPro, which NuGet does not serve: a text that keeps what it was given.
namespace TMPro
{
    /// <summary>
    /// Keeps the last text it was set to; null until then.
    /// </summary>
    public class TextMeshProUGUI
    {
        public string text;

        public void SetText(string sourceText)
        {
            this.text = sourceText;
        }
    }
}
