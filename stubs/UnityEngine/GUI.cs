// Stands in for the engine's immediate-mode GUI: it records what is drawn, in screen pixels, for the host to list.
namespace UnityEngine
{
	public static class GUI {
		public static GUISkin skin;
		public static Matrix4x4 matrix;

		public static void Box(Rect position, string text) {
			Draw("box \"" + text + "\"", position);
		}

		public static void DrawTexture(Rect position, Texture2D image) {
			Draw("texture " + image.name, position);
		}

		public static bool Button(Rect position, string text) {
			return Button(position, text, null);
		}

		public static bool Button(Rect position, string text, GUIStyle style) {
			return Press("button \"" + text + "\"", position);
		}

		public static bool Button(Rect position, Texture2D image, GUIStyle style) {
			return Press("button " + image.name, position);
		}

		private static Rect Draw(string what, Rect position) {
			Rect onScreen = new Rect(position.x * matrix.scale.x + matrix.translation.x, position.y * matrix.scale.y + matrix.translation.y,
				position.width * matrix.scale.x, position.height * matrix.scale.y);
			Player.drawn.Add(what + " " + onScreen);
			return onScreen;
		}

		// The first button under this frame's tap takes it.
		private static bool Press(string what, Rect position) {
			Rect onScreen = Draw(what, position);
			if (Player.tapUsed || !Player.tap.HasValue || !onScreen.Contains(Player.tap.Value)) return false;
			Player.tapUsed = true;
			return true;
		}
	}
}
