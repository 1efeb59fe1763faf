// Stand-in for the engine's UI text label (UnityEngine.UI.Text): the text, size and colour that
// the scripts set, and the alpha that the last cross-fade goes to. Nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = string.Empty;
		public int fontSize { get; set; } = 14;
		public Color color { get; set; } = Color.white;

		/// <summary>The alpha of the last cross-fade, reached at once.</summary>
		public float alpha { get; private set; } = 1;

		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale) => this.alpha = alpha;
	}
}
