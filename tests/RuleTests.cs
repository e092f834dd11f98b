/*
 * Checks GameMain's helpers directly, without clicking: stat changes, losses, payment, the weekly
 * check, endings, items and resetting. Tests that read the log or the screen call engine.Frames
 * first, so queued lines and boxes play out.
 */
using Xunit;

public class RuleTests {
	[Fact]
	public void ChangeHelpersClampTo0And100AndReportTheChangeApplied() {
		Engine engine = Play.Start();
		GameMain.courage = 95;
		// 95 + 10 clamps at 100, so only 5 is reported as applied.
		Assert.Equal( 5, GameMain.ChangeCourage( 10 ) );
		Assert.Equal( 100, GameMain.courage );
		GameMain.health = 10;
		// 10 − 20 clamps at 0, so the change is reported as −10.
		Assert.Equal( -10, GameMain.ChangeHealth( -20 ) );
		Assert.Equal( 0, GameMain.health );
		GameMain.hope = 50;
		Assert.Equal( -7, GameMain.ChangeHope( -7 ) );
		Assert.Equal( 43, GameMain.hope );
		engine.Frames();
		Assert.Contains( "You gain 5 courage.", Play.Log( engine ) );
		Assert.Contains( "Your health decreases by 10.", Play.Log( engine ) );
	}
	
	[Fact]
	public void LoseHelpersFloorAtZeroAndReportTheLoss() {
		Engine engine = Play.Start();
		GameMain.depression = 4;
		// Asking to lose 10 from 4 loses only 4.
		Assert.Equal( 4, GameMain.LoseDepression( 10 ) );
		Assert.Equal( 0, GameMain.depression );
		GameMain.social = 3;
		Assert.Equal( 3, GameMain.LoseSocial( 5 ) );
		Assert.Equal( 0, GameMain.social );
		Assert.Equal( 0, GameMain.LoseAddiction( 1 ) );
		// With no welfare income nothing is lost; from 60, asking for 100 loses all 60.
		Assert.Equal( 0, GameMain.LoseWelfare( 40 ) );
		GameMain.welfare_income = 60;
		Assert.Equal( 60, GameMain.LoseWelfare( 100 ) );
		Assert.Equal( 0, GameMain.welfare_income );
		engine.Frames();
		Assert.Contains( "lower your welfare income by Y60 to Y0.", engine.Screen() );
		Assert.Contains( "Your depression decreases by 4.", Play.Log( engine ) );
	}
	
	[Fact]
	public void PayIsAllOrNothing() {
		Play.Start();
		// 501 is more than the 500 cash, so nothing is taken.
		Assert.False( GameMain.Pay( 501 ) );
		Assert.Equal( 500, GameMain.cash );
		Assert.True( GameMain.Pay( 500 ) );
		Assert.Equal( 0, GameMain.cash );
	}
	
	[Fact]
	public void CheckWeeklyMatchesTheStartDaysWeekday() {
		GameMain.day = 3;
		// The check matches when day and start day differ by whole weeks: 3 and 10, 17 and 10, 14
		// and 0. Against 0, day 17 leaves 3 over.
		Assert.True( GameMain.CheckWeekly( 10 ) );
		GameMain.day = 17;
		Assert.True( GameMain.CheckWeekly( 10 ) );
		Assert.False( GameMain.CheckWeekly( 0 ) );
		GameMain.day = 14;
		Assert.True( GameMain.CheckWeekly( 0 ) );
	}
	
	[Fact]
	public void CheckEndSetsTheEnding() {
		GameMain.Initialize();
		GameMain.depression = 99;
		// Depression 99 is not yet an ending; 100 is.
		Assert.False( GameMain.CheckEnd() );
		GameMain.depression = 100;
		Assert.True( GameMain.CheckEnd() );
		Assert.Equal( GameMain.EndingFlag.DepressionEnd, GameMain.endingFlag );
		GameMain.Initialize();
		GameMain.missed_rent = 6;
		Assert.True( GameMain.CheckEnd() );
		Assert.Equal( GameMain.EndingFlag.RentEnd, GameMain.endingFlag );
	}
	
	[Fact]
	public void ItemUseCountsUsesAndAppliesEffects() {
		Play.Start();
		Item item = new Item( "Test", "", Item.ItemType.Game, -5, 12, 3, 4, 10, 2 );
		GameMain.depression = 95;
		GameMain.health = 50;
		// The first of 2 uses applies +12 depression and −5 health and returns false, and
		// depression reaches 107, past 100. The second use leaves 0 and returns true.
		Assert.False( item.Use() );
		Assert.Equal( 107, GameMain.depression );
		Assert.Equal( 45, GameMain.health );
		Assert.True( item.Use() );
		Assert.Equal( 0, item.usesLeft );
	}
	
	[Fact]
	public void ItemsAreReleasedFromTheirReleaseDay() {
		Item item = new Item( "Test", "", Item.ItemType.Manga, 0, 0, 0, 0, 10, 1, 10 );
		GameMain.day = 9;
		// The item is released from day 10 on, the constructor's last value here.
		Assert.False( item.Released() );
		GameMain.day = 10;
		Assert.True( item.Released() );
	}
	
	[Fact]
	public void FullResetEmptiesAndInitializeStartsANewGame() {
		GameMain.Initialize();
		GameMain.FullReset();
		Assert.Equal( 0, GameMain.day );
		Assert.Equal( 0, GameMain.cash );
		Assert.Empty( GameMain.food );
		Assert.Empty( GameMain.items );
		
		Assert.True( GameMain.Initialize() );
		Assert.Equal( 1, GameMain.day );
		Assert.Equal( 500, GameMain.cash );
		Assert.Equal( 20, GameMain.courage );
		Assert.Equal( 500, GameMain.parent_income );
		Assert.Equal( 300, GameMain.rent );
		Assert.Equal( GameMain.EndingFlag.None, GameMain.endingFlag );
		// Initialize loads the catalogs and starts the inventory with two Instant Noodles; the
		// test expects food[0] itself not to be among them.
		Assert.Equal( 24, GameMain.anime.Count );
		Assert.Equal( 2, GameMain.items.Count );
		Assert.All( GameMain.items, i => Assert.Equal( "Instant Noodles", i.name ) );
		Assert.DoesNotContain( GameMain.food[ 0 ], GameMain.items );
	}
}
