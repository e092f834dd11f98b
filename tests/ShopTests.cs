/*
 * Checks the online shop. Opening it lists food with prices, category buttons switch the list, and
 * a selected item is bought with "Buy". A bought item leaves the list. A missing selection or too
 * little cash shows a box and changes nothing.
 */
using Xunit;

public class ShopTests {
	[Fact]
	public void ListsReleasedUnsoldItemsAndBuysOne() {
		Engine engine = Play.Start();
		engine.Click( "Buy things online" );
		Assert.Contains( "[ Omurice (Y150) ]", engine.Screen() );
		
		engine.Click( "Manga" );
		Assert.Contains( "[ Siren Vol. 2 (Y30) ]", engine.Screen() );
		// These are absent on day 1, while earlier volumes are listed.
		Assert.DoesNotContain( "Life Note Vol. 2", engine.Screen() );
		engine.Click( "Games" );
		Assert.Contains( "[ Canon (Y180) ]", engine.Screen() );
		Assert.DoesNotContain( "Sky", engine.Screen() );
		engine.Click( "Anime" );
		Assert.DoesNotContain( "Welcome to the JHA! Vol. 2", engine.Screen() );
		
		engine.Click( "Welcome to the JHA! Vol. 1 (Y120)" );
		engine.Click( "Buy" );
		Assert.Contains( "Bought Welcome to the JHA! Vol. 1!", engine.Screen() );
		// 500 − 120 = 380.
		Assert.Equal( 380, GameMain.cash );
		Assert.Contains( GameMain.anime[ 0 ], GameMain.items );
		engine.Click( "Ok" );
		// After closing the box, the bought volume is gone from the anime list.
		Assert.DoesNotContain( "Welcome to the JHA! Vol. 1", engine.Screen() );
		Assert.Contains( "[ Fate/Minus One Vol. 1 (Y90) ]", engine.Screen() );
		Assert.Contains( "Bought Welcome to the JHA! Vol. 1 (Y120).", Play.Log( engine ) );
	}
	
	[Fact]
	public void RefusesWithoutSelectionOrCash() {
		Engine engine = Play.Start();
		engine.Click( "Buy things online" );
		engine.Click( "Buy" );
		Assert.Contains( "Please select an item to buy first.", engine.Screen() );
		engine.Click( "Ok" );
		
		// One short of Omurice's 150.
		GameMain.cash = 149;
		int owned = GameMain.items.Count;
		engine.Click( "Omurice (Y150)" );
		engine.Click( "Buy" );
		Assert.Contains( "You don't have enough money to buy that!", engine.Screen() );
		Assert.Equal( 149, GameMain.cash );
		Assert.Equal( owned, GameMain.items.Count );
	}
}
