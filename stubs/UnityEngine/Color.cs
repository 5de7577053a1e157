// Stand-in for the Unity engine's Color: RGBA in 0..1 with value equality (colours are dictionary keys) and the
// named colours the scripts use. Written from the scripts' calls.
namespace UnityEngine
{
	public record struct Color(float r, float g, float b, float a)
	{
		public Color(float r, float g, float b) : this(r, g, b, 1f) { }

		public static Color white => new Color(1f, 1f, 1f);
		public static Color black => new Color(0f, 0f, 0f);
		public static Color red => new Color(1f, 0f, 0f);
		public static Color green => new Color(0f, 1f, 0f);
		public static Color blue => new Color(0f, 0f, 1f);
		public static Color yellow => new Color(1f, 0.92156863f, 0.015686275f);
		public static Color magenta => new Color(1f, 0f, 1f);
	}
}
