// A plain stand-in for the Unity engine: immediate-mode GUI calls, each drawing its part of the frame as text.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Rect {
		public float x, y, width, height;
		
		public Rect( float x, float y, float width, float height ) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
	
	public struct Vector2 {
		public float x, y;
		
		public Vector2( float x, float y ) {
			this.x = x;
			this.y = y;
		}
	}
	
	public enum TextAnchor {
		MiddleCenter,
	}
	
	public class GUIContent {
		public static GUIContent none = new GUIContent();
	}
	
	public class GUIStyleState {
		public Texture2D background;
	}
	
	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover;
		public GUIStyleState active;
		public TextAnchor alignment;
		public Font font;
		public int fontSize;
		public bool wordWrap;
		public bool stretchHeight;
		public bool stretchWidth;
	}
	
	public static class GUI {
		/// <summary>
		/// What the frame shows so far, one entry a call; the start clears it before each OnGUI.
		/// </summary>
		public static List< string > screen = new List< string >();
		/// <summary>
		/// The label of the button the player clicked; the first button with it takes the click.
		/// </summary>
		public static string click;
		private static float viewHeight = 0f;
		
		public static void Box( Rect position, string text, GUIStyle style ) {
			if ( text != "" ) Show( text, style );
			else Picture( style.normal.background );
		}
		
		public static void Box( Rect position, Texture image, GUIStyle style ) {
			Picture( image );
		}
		
		public static void Box( Rect position, GUIContent content, GUIStyle style ) {
			Picture( style.normal.background );
		}
		
		public static bool Button( Rect position, string text, GUIStyle style ) {
			screen.Add( "[ " + text + " ]" );
			if ( text != click ) return false;
			click = null;
			return true;
		}
		
		public static string TextArea( Rect position, string text, GUIStyle style ) {
			if ( text != "" ) Show( text, style );
			return text;
		}
		
		public static Vector2 BeginScrollView( Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical ) {
			viewHeight = position.height;
			return scrollPosition;
		}
		
		public static void EndScrollView() {
			viewHeight = 0f;
		}
		
		private static void Picture( Texture image ) {
			if ( image != null ) screen.Add( "(picture: " + image.name + ")" );
		}
		
		/// <summary>
		/// Inside a scroll view, text is cut to the lines its height holds at the style's font size.
		/// </summary>
		private static void Show( string text, GUIStyle style ) {
			string[] lines = text.TrimEnd( '\n' ).Split( '\n' );
			int shown = lines.Length;
			if ( viewHeight > 0f && style.fontSize > 0 ) shown = Math.Min( shown, (int)( viewHeight / style.fontSize ) );
			screen.Add( string.Join( "\n", lines, 0, shown ) );
		}
	}
}
