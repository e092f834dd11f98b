/*
 * Checks each daily action from a fresh start. A test sets GameMain's static fields, clicks the
 * action's button through Engine, then reads GameMain, the log or the last frame's screen. A "[ Go
 * to sleep ]" button on screen shows the action used up the turn, and a still-offered action
 * button shows it did not. Frames stop while a box waits, so clicking "Ok" closes it and lets them
 * run on.
 */
using Xunit;

public class ActionTests {
	[Fact]
	public void BrowsingBoardsEndsTheTurnWithoutRaisingSocialAbove20() {
		Engine engine = Play.Start();
		// Social starts above 20, so the assertion shows that browsing leaves it unchanged.
		GameMain.social = 25;
		int hope = GameMain.hope;
		engine.Click( "Browse textboards" );
		Assert.Equal( 25, GameMain.social );
		// Hope may move either way, from 2 down to 14 up.
		Assert.InRange( GameMain.hope, hope - 2, hope + 14 );
		Assert.Contains( "You spend your day browsing textboards.", Play.Log( engine ) );
		Assert.Contains( "[ Go to sleep ]", engine.Screen() );
	}
	
	[Fact]
	public void PlayingMMOsStartsTheSubscription() {
		Engine engine = Play.Start();
		// Starting at 50, the expected 31 to 40 means a drop of 10 to 19.
		GameMain.depression = 50;
		engine.Click( "Play MMORPGs" );
		Assert.True( GameMain.mmo_subscription_enabled );
		Assert.Equal( 1, GameMain.mmo_subscription_start );
		Assert.InRange( GameMain.mmo_subscription_cost, 50, 140 );
		Assert.InRange( GameMain.depression, 31, 40 );
		Assert.InRange( GameMain.social, 24, 30 );
		// Cash stays at the starting 500, so nothing is charged on the day the subscription
		// starts.
		Assert.Equal( 500, GameMain.cash );
		Assert.Contains( "[ Go to sleep ]", engine.Screen() );
	}
	
	[Fact]
	public void UnpaidMMODebtBlocksTheAccountAndTheDayGoesOn() {
		Engine engine = Play.Start();
		// With 600 owed, the account is blocked and a box waits; the frames stop until "Ok" closes
		// it.
		GameMain.mmo_debt = 600;
		engine.Click( "Play MMORPGs" );
		Assert.Contains( "Your account is blocked until you pay your unpaid subscription fees.", engine.Screen() );
		engine.Click( "Ok" );
		Assert.False( GameMain.mmo_subscription_enabled );
		Assert.Equal( 500, GameMain.cash );
		// The action is still offered, so the blocked attempt did not use the turn.
		Assert.Contains( "[ Play MMORPGs ]", engine.Screen() );
	}
	
	[Fact]
	public void TooLittleCourageKeepsThePlayerInside() {
		Engine engine = Play.Start();
		// Courage 50 falls short here, while the next test's 80 is enough.
		GameMain.courage = 50;
		GameMain.social = 46;
		engine.Click( "Go outside" );
		Assert.Contains( "you can't bring up the courage to open it.", engine.Screen() );
		engine.Click( "Ok" );
		Assert.Equal( 46, GameMain.social );
		Assert.Contains( "[ Go outside ]", engine.Screen() );
	}
	
	[Fact]
	public void GoingOutsideTradesCourageForSocialContact() {
		Engine engine = Play.Start();
		GameMain.courage = 80;
		GameMain.social = 30;
		GameMain.depression = 10;
		engine.Click( "Go outside" );
		Assert.Contains( "You managed to spend some time outside by avoiding people.", engine.Screen() );
		// No sound plays while this box shows.
		Assert.EndsWith( "(sound: none)", engine.Screen() );
		// From 30, 80 and 10, the expected values mean +10 social, −39 courage and +3 depression.
		Assert.Equal( 40, GameMain.social );
		Assert.Equal( 41, GameMain.courage );
		Assert.Equal( 13, GameMain.depression );
		engine.Click( "Ok" );
		Assert.Contains( "[ Go to sleep ]", engine.Screen() );
	}
	
	[Fact]
	public void InternetWorkPaysOrIsRefused() {
		Engine engine = Play.Start();
		engine.Click( "Do internet work" );
		int earned = GameMain.cash - 500;
		Assert.InRange( earned, 0, 149 );
		// Earning 0 means no work was found; any amount from 1 to 149 must be reported exactly.
		if ( earned == 0 ) Assert.Contains( "You were unable to find internet work today.", Play.Log( engine ) );
		else Assert.Contains( "You managed to earn Y" + earned + " today.", Play.Log( engine ) );
		Assert.Contains( "[ Go to sleep ]", engine.Screen() );
	}
	
	[Fact]
	public void WelfareNeedsCourageThenIsGrantedOrRefused() {
		Engine engine = Play.Start();
		engine.Click( "Apply for welfare" );
		// The starting courage of 20 is not enough to send the application.
		Assert.Contains( "you don't have the courage to send it.", Play.Log( engine ) );
		Assert.Equal( 0, GameMain.welfare_income );
		engine.Click( "Go to sleep" );
		// Closes the last-food box that the first night's meal raises, so the frames run on.
		engine.Click( "Ok" );
		
		// With 25 courage the application is sent, and it may be granted or refused, so both
		// outcomes are checked.
		GameMain.courage = 25;
		engine.Click( "Apply for welfare" );
		if ( GameMain.welfare_income == 0 ) Assert.Contains( "However, your application was refused.", Play.Log( engine ) );
		else {
			Assert.InRange( GameMain.welfare_income, 30, 99 );
			// Day 2 is the day the grant counts from.
			Assert.Equal( 2, GameMain.welfare_start );
			Assert.Contains( "You will be granted an additional Y" + GameMain.welfare_income + " per week in welfare!", Play.Log( engine ) );
		}
		Assert.Contains( "[ Go to sleep ]", engine.Screen() );
	}
	
	[Fact]
	public void ViewingItemsListsTheInventory() {
		Engine engine = Play.Start();
		engine.Click( "View items" );
		Assert.Contains( "[ Instant Noodles ]", engine.Screen() );
		engine.Click( "Back" );
		Assert.Contains( "[ View items ]", engine.Screen() );
	}
	
	[Fact]
	public void MutingStopsTheSoundAndUnmutingResumesIt() {
		Engine engine = Play.Start();
		engine.Click( "Mute" );
		Assert.EndsWith( "[ Unmute ]\n(sound: none)", engine.Screen() );
		engine.Click( "Unmute" );
		// Unmuting brings back the background clip.
		Assert.EndsWith( "[ Mute ]\n(sound: BackgroundNoiseActive)", engine.Screen() );
		// Silence, then the clip that played before it.
		engine.game.ApplySound( "Silence" );
		engine.game.ApplySound( "BackgroundNoiseActive" );
		Assert.EndsWith( "(sound: BackgroundNoiseActive)", engine.Screen() );
	}
}
