using Xunit;

// GameMain, the message box and the GUI's screen are static, so tests run one at a time.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

public static class Play {
	/// <summary>
	/// Starts the game as its start does, as a fresh program would, with no box left open.
	/// </summary>
	public static Engine Start() {
		UnityMain.messageBox = null;
		return new Engine();
	}
	
	/// <summary>
	/// Ends the turn as every action does, then clicks "Go to sleep".
	/// </summary>
	public static void Sleep( Engine engine ) {
		engine.game.EndTurn();
		engine.Click( "Go to sleep" );
	}
	
	public static string Log( Engine engine ) {
		return string.Join( "\n", engine.game.log );
	}
}
