using UnityEngine;

/// <summary>
/// The engine's part: a scene with the main camera and the game's object, Start sent, then
/// frames (Update, then OnGUI) run for each click.
/// </summary>
public class Engine {
	public const float FRAME_TIME = 0.1f;
	public UnityMain game;
	
	public Engine() {
		GameObject cameraObject = new GameObject( "Main Camera" );
		cameraObject.tag = "MainCamera";
		cameraObject.AddComponent< Camera >();
		
		GameObject gameObject = new GameObject( "Game" );
		game = gameObject.AddComponent< UnityMain >();
		gameObject.SendMessage( "Start" );
		Frames();
	}
	
	/// <summary>
	/// Clicks the button with that label; a click that no button takes in these frames is dropped.
	/// </summary>
	public void Click( string label ) {
		GUI.click = label;
		Frames();
		GUI.click = null;
	}
	
	/// <summary>
	/// Runs frames until the queued lines have played out or a box waits for the player.
	/// </summary>
	public void Frames() {
		for ( int frame = 0; ; frame++ ) {
			Time.deltaTime = FRAME_TIME;
			GUI.screen.Clear();
			game.gameObject.SendMessage( "Update" );
			game.gameObject.SendMessage( "OnGUI" );
			if ( frame > 0 && ( game.backlog.Count == 0 || UnityMain.messageBox != null ) ) return;
		}
	}
	
	/// <summary>
	/// The last frame's screen and the sound that plays.
	/// </summary>
	public string Screen() {
		AudioSource channel = Camera.main.gameObject.GetComponent< AudioSource >();
		string sound = channel.isPlaying ? channel.clip.name : "none";
		return string.Join( "\n", GUI.screen ) + "\n(sound: " + sound + ")";
	}
}
