using System;

// Starts the game, prints its first screen, then clicks the button named on each input line.
public static class Program {
	public static void Main() {
		Engine engine = new Engine();
		Console.WriteLine( engine.Screen() );
		string line;
		while ( ( line = Console.ReadLine() ) != null ) {
			Console.WriteLine( "\n> " + line );
			engine.Click( line );
			Console.WriteLine( engine.Screen() );
		}
	}
}
