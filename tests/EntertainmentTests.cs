/*
 * Checks using owned items. The test adds a catalog item to GameMain.items, opens the matching
 * list, selects the item by its title and confirms. Each list shows only items of its own kind.
 * Anime and manga are removed after one use, while a game stays with its remaining uses.
 */
using Xunit;

public class EntertainmentTests {
	[Fact]
	public void WatchingAnimeAppliesItAndUsesItUp() {
		Engine engine = Play.Start();
		Item anime = GameMain.anime[ 0 ];
		GameMain.items.Add( anime );
		GameMain.depression = 50;
		int courage = GameMain.courage;
		engine.Click( "Watch anime" );
		Assert.Contains( "[ Welcome to the JHA! Vol. 1 ]", engine.Screen() );
		Assert.DoesNotContain( "Instant Noodles", engine.Screen() );
		engine.Click( "Watch" );
		// Confirming with nothing selected shows a box and uses nothing.
		Assert.Contains( "Please select an item to use first.", engine.Screen() );
		engine.Click( "Ok" );
		
		engine.Click( "Welcome to the JHA! Vol. 1" );
		engine.Click( "Watch" );
		Assert.DoesNotContain( anime, GameMain.items );
		// From 50, the anime lowers depression by 10 and raises courage by 30.
		Assert.Equal( 40, GameMain.depression );
		Assert.Equal( courage + 30, GameMain.courage );
		Assert.Contains( "You watch Welcome to the JHA! Vol. 1.", Play.Log( engine ) );
		Assert.Contains( "[ Go to sleep ]", engine.Screen() );
	}
	
	[Fact]
	public void ReadingMangaUsesItUp() {
		Engine engine = Play.Start();
		GameMain.items.Add( GameMain.manga[ 8 ] );
		GameMain.items.Add( GameMain.games[ 1 ] );
		engine.Click( "Read manga" );
		// The game in the inventory stays out of the manga list.
		Assert.DoesNotContain( "Ghostic II", engine.Screen() );
		engine.Click( "Life Note Vol. 1" );
		engine.Click( "Read" );
		Assert.DoesNotContain( GameMain.manga[ 8 ], GameMain.items );
		Assert.Contains( "You read Life Note Vol. 1.", Play.Log( engine ) );
		Assert.Contains( "[ Go to sleep ]", engine.Screen() );
	}
	
	[Fact]
	public void PlayingAGameKeepsItsRemainingUses() {
		Engine engine = Play.Start();
		Item game = GameMain.games[ 1 ];
		GameMain.items.Add( game );
		engine.Click( "Play games" );
		engine.Click( "Ghostic II" );
		engine.Click( "Play" );
		Assert.Contains( game, GameMain.items );
		// One play leaves 7 uses.
		Assert.Equal( 7, game.usesLeft );
		Assert.Contains( "You play Ghostic II.", Play.Log( engine ) );
		Assert.Contains( "[ Go to sleep ]", engine.Screen() );
	}
}
