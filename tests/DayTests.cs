/*
 * Checks what happens overnight. A test sets GameMain's counters, then Play.Sleep ends the turn
 * and clicks "Go to sleep". The assertions read the new day's state, the log and the screen. Where
 * a box would stop the frames, an extra food item avoids the last-food warning, or a click on "Ok"
 * closes the box.
 */
using Xunit;

public class DayTests {
	[Fact]
	public void SleepingStartsTheNextDay() {
		Engine engine = Play.Start();
		Play.Sleep( engine );
		Assert.Equal( 2, GameMain.day );
		Assert.Contains( "Day 2 has started.", Play.Log( engine ) );
		// The trailing newline keeps "Day 2" from matching a longer number such as "Day 20".
		Assert.Contains( "Day 2\n", engine.Screen() );
	}
	
	[Fact]
	public void AWeekBringsIncomeAndPaysRentAndSubscription() {
		Engine engine = Play.Start();
		// Sleeping from day 6 reaches day 7, where the weekly payments fall.
		GameMain.day = 6;
		GameMain.welfare_income = 60;
		GameMain.mmo_subscription_enabled = true;
		GameMain.mmo_last_date = 6;
		GameMain.debt = 100;
		Play.Sleep( engine );
		// Expected 570: the start's 500, plus 500 from the parents and 60 welfare, less 400 and
		// the 90 subscription charge; the 400 is the 300 rent plus the 100 debt, which the next
		// line expects cleared.
		Assert.Equal( 500 + 500 + 60 - 400 - 90, GameMain.cash );
		Assert.Equal( 0, GameMain.debt );
		Assert.True( GameMain.mmo_subscription_enabled );
		Assert.Equal( 0, GameMain.missed_rent );
	}
	
	[Fact]
	public void AShortWeekMissesRentAndCancelsTheSubscription() {
		Engine engine = Play.Start();
		GameMain.day = 6;
		GameMain.cash = 0;
		GameMain.parent_income = 0;
		GameMain.mmo_subscription_enabled = true;
		GameMain.mmo_last_date = 6;
		// A spare food item keeps the night's meal from being the last one, so its warning box
		// does not stop the frames.
		GameMain.items.Add( new Item( GameMain.food[ 0 ] ) );
		Play.Sleep( engine );
		Assert.Equal( 0, GameMain.cash );
		// The unpaid 300 rent becomes debt, and the unpaid 90 subscription becomes MMO debt.
		Assert.Equal( 300, GameMain.debt );
		Assert.Equal( 1, GameMain.missed_rent );
		Assert.False( GameMain.mmo_subscription_enabled );
		Assert.Equal( 90, GameMain.mmo_debt );
		Assert.Contains( "You strongly regret being unable to play your MMO.", Play.Log( engine ) );
	}
	
	[Fact]
	public void WelfareArrivesOnItsWeekday() {
		Engine engine = Play.Start();
		// Day 9 is one week after welfare_start 2, so only the 60 arrives: 500 + 60 = 560.
		GameMain.day = 8;
		GameMain.welfare_income = 60;
		GameMain.welfare_start = 2;
		GameMain.items.Add( new Item( GameMain.food[ 0 ] ) );
		Play.Sleep( engine );
		Assert.Equal( 560, GameMain.cash );
		Assert.Contains( "You receive Y60 in welfare.", Play.Log( engine ) );
	}
	
	[Fact]
	public void TheLastFoodWarnsAndNoFoodCostsHealth() {
		Engine engine = Play.Start();
		Play.Sleep( engine );
		// The start ate one of the two Instant Noodles, so this night's meal uses the last one.
		Assert.Contains( "That was your last food.", engine.Screen() );
		Assert.DoesNotContain( GameMain.items, i => i.type == Item.ItemType.Food );
		engine.Click( "Ok" );
		
		int health = GameMain.health;
		Play.Sleep( engine );
		// With no food left, the next night costs 20 health.
		Assert.Equal( health - 20, GameMain.health );
		Assert.Contains( "You don't have anything to eat today!", Play.Log( engine ) );
	}
	
	[Fact]
	public void ASickDayPassesWithoutAnAction() {
		Engine engine = Play.Start();
		// Two sick days: one passes here, leaving 1.
		GameMain.illness_duration = 2;
		Play.Sleep( engine );
		engine.Click( "Ok" );
		Assert.Contains( "You are unable to do anything today due to illness.", Play.Log( engine ) );
		Assert.Equal( 1, GameMain.illness_duration );
		Assert.Contains( "[ Go to sleep ]", engine.Screen() );
	}
	
	[Fact]
	public void AnAddictedPlayerPlaysTheMMOUnasked() {
		Engine engine = Play.Start();
		// At 101, the next day is spent on the MMO without the player choosing.
		GameMain.mmo_addiction = 101;
		Play.Sleep( engine );
		engine.Click( "Ok" );
		Assert.Contains( "You decide to spend today playing that one awesome MMO again.", Play.Log( engine ) );
		Assert.True( GameMain.mmo_subscription_enabled );
		Assert.Contains( "[ Go to sleep ]", engine.Screen() );
	}
}
