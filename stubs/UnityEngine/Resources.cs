// A plain stand-in for the Unity engine: assets loaded from the Resources folder, and the sound they play.
using System;
using System.IO;

namespace UnityEngine {
	public class Texture : Object {
	}
	
	public class Texture2D : Texture {
	}
	
	public class AudioClip : Object {
	}
	
	public class Font : Object {
	}
	
	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		
		public void Play() {
			isPlaying = clip != null;
		}
		
		public void Stop() {
			isPlaying = false;
		}
	}
	
	public static class Resources {
		/// <summary>
		/// Looks in the Resources folder beside the program for name.png, name.wav or name.ttf;
		/// null when there is none.
		/// </summary>
		public static Object Load( string name ) {
			string path = Path.Combine( AppContext.BaseDirectory, "Resources", name );
			Object asset = null;
			if ( File.Exists( path + ".png" ) ) asset = new Texture2D();
			else if ( File.Exists( path + ".wav" ) ) asset = new AudioClip();
			else if ( File.Exists( path + ".ttf" ) ) asset = new Font();
			if ( asset != null ) asset.name = name;
			return asset;
		}
	}
}
