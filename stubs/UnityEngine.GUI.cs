// Stand-in for the Unity 4 engine (UnityEngine): rendering as text. GUI and GUILayout draw nothing;
// each Label, Box, Button, DrawTexture, SelectionGrid and BeginScrollView adds a line to the frame's
// Engine.lines, and a Button is pressed when the host names its text. Assets are plain holders.
using System;
using System.Linq;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill }

	public sealed class GUILayoutOption { }

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static GUISkin skin;
		public static int depth;
		public static Color color;

		internal static void Line(string kind, string text) { Engine.lines.Add(kind + ": " + text); }

		public static void Label(Rect position, string text) { Line("Label", text); }
		public static void Label(Rect position, string text, GUIStyle style) { Line("Label", text); }
		public static void Box(Rect position, string text) { Line("Box", text); }
		public static void Box(Rect position, string text, GUIStyle style) { Line("Box", text); }

		/// <summary>True in the frame in which the host presses its text.</summary>
		public static bool Button(Rect position, string text)
		{
			Line("Button", text);
			// The position is ignored, and the button is true only when the host's press command
			// names this exact text, whereas Unity returns true when a mouse click ends inside the
			// rectangle.
			return text == Engine.pressed;
		}

		public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }
		public static void DrawTexture(Rect position, Texture2D image) { Line("Texture", image.name); }
		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode) { Line("Texture", image.name); }

		/// <summary>The index of the texture whose name the host pressed, else the one given.</summary>
		public static int SelectionGrid(Rect position, int selected, Texture2D[] images, int xCount, GUIStyle style)
		{
			Line("Grid", string.Join(" ", images.Select(t => t.name)) + " (" + selected + ")");
			int pressed = Array.FindIndex(images, t => t.name == Engine.pressed);
			// Unity picks the index from a click on the grid cells; here a pressed texture name
			// chooses it, and a name shared by two textures gives the first.
			return pressed >= 0 ? pressed : selected;
		}

		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
	}

	public static class GUILayout
	{
		public static void Space(float pixels) { }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
		public static void BeginVertical() { }
		public static void EndVertical() { }
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }

		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options)
		{
			GUI.Line("ScrollView", FormattableString.Invariant($"{scrollPosition.x},{scrollPosition.y}"));
			// Returns the position unchanged, whereas Unity returns the position after the user
			// has scrolled.
			return scrollPosition;
		}

		public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle style, params GUILayoutOption[] options)
		{
			return BeginScrollView(scrollPosition, options);
		}

		public static void EndScrollView() { }
		public static void Label(string text, params GUILayoutOption[] options) { GUI.Line("Label", text); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { GUI.Line("Label", text); }
		public static void Box(Texture2D image, params GUILayoutOption[] options) { GUI.Line("Box", image.name); }
		public static bool Button(string text, params GUILayoutOption[] options) { return GUI.Button(new Rect(), text); }
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return GUI.Button(new Rect(), text); }

		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
		public static GUILayoutOption MinWidth(float minWidth) { return new GUILayoutOption(); }
		public static GUILayoutOption MinHeight(float minHeight) { return new GUILayoutOption(); }
	}

	public sealed class Texture2D : Object { }
	public sealed class AudioClip : Object { }
	public sealed class GUISkin : Object { }
	public sealed class GUIStyle { }

	public sealed class TextAsset : Object
	{
		public string text;
	}

	public sealed class Material : Object
	{
		public Color color = Color.white;
		public Texture2D mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		/// <summary>Each clone gets its own material.</summary>
		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.material = new Material { color = material.color, mainTexture = material.mainTexture };
			return copy;
		}
	}

	public class MeshRenderer : Renderer { }

	/// <summary>Sits at its transform's viewport position (0 to 1).</summary>
	public class GUIText : Behaviour
	{
		public string text;
		public Material material = new Material();
	}

	public class GUITexture : Behaviour
	{
		public Texture2D texture;
		public Rect pixelInset;
		public Color color;

		/// <summary>Whether the screen point lies in viewport position times screen size plus pixelInset.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			float x = transform.position.x * Screen.width + pixelInset.x, y = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= x && screenPosition.x <= x + pixelInset.width
				&& screenPosition.y >= y && screenPosition.y <= y + pixelInset.height;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
		public float pitch = 1;

		public void PlayOneShot(AudioClip clip)
		{
			if (!mute) Console.WriteLine("sound " + clip.name);
		}
	}
}
