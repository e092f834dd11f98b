using UnityEngine;
using Xunit;

public class EndingTests {
	/// <summary>
	/// The end box alone shows, with its title, letter and play time, and the game stops there.
	/// </summary>
	static void AssertEnded( Engine engine, GameMain.EndingFlag ending, string title, string letter ) {
		Assert.Equal( ending, GameMain.endingFlag );
		string screen = engine.Screen();
		Assert.Contains( title, screen );
		Assert.Contains( letter, screen );
		Assert.Contains( "(Play time: " + GameMain.day + " days)", screen );
		Assert.Contains( "[ GAME OVER ]", screen );
		Assert.DoesNotContain( "Cash:", screen );
		engine.Click( "GAME OVER" );
		Assert.Equal( screen, engine.Screen() );
	}
	
	[Fact]
	public void DepressionAbove99EndsTheGame() {
		Engine engine = Play.Start();
		GameMain.depression = 100;
		Play.Sleep( engine );
		AssertEnded( engine, GameMain.EndingFlag.DepressionEnd, "Goodbye, cruel world.", "put your head into the noose" );
		Assert.Equal( Color.black, Camera.main.backgroundColor );
	}
	
	[Fact]
	public void TheSixthMissedRentEndsTheGame() {
		Engine engine = Play.Start();
		GameMain.day = 6;
		GameMain.cash = 0;
		GameMain.missed_rent = 5;
		GameMain.parent_income = 0;
		Play.Sleep( engine );
		engine.Click( "Ok" );
		AssertEnded( engine, GameMain.EndingFlag.RentEnd, "When life collapses", "will be homeless" );
	}
	
	[Fact]
	public void DeathWhileSickEndsTheGame() {
		Engine engine = Play.Start();
		// Each sick day with health below 6 is fatal with even odds.
		for ( int day = 0; day < 60 && GameMain.endingFlag == GameMain.EndingFlag.None; day++ ) {
			GameMain.health = 5;
			GameMain.depression = 0;
			GameMain.illness_duration = 2;
			Play.Sleep( engine );
			// Closes the day's box, if one shows, as the player would.
			engine.Click( "Ok" );
		}
		AssertEnded( engine, GameMain.EndingFlag.HealthEnd, "I can't...move...anymore...", "slowly lose consciousness" );
	}
	
	[Fact]
	public void GoingOutsideWithSocialAbove95EndsTheGame() {
		Engine engine = Play.Start();
		GameMain.social = 96;
		engine.Click( "Go outside" );
		AssertEnded( engine, GameMain.EndingFlag.SocietyEnd, "A new life", "The future is looking bright." );
		Assert.Equal( Color.white, Camera.main.backgroundColor );
	}
}
