/*
 * Checks the first day right after Start: the day, the cash, a picture, the action buttons, the
 * background sound, and the meal that leaves one Instant Noodles.
 */
using Xunit;

public class StartTests {
	[Fact]
	public void StartPlaysTheFirstDay() {
		Engine engine = Play.Start();
		string screen = engine.Screen();
		Assert.Contains( "Day 1\n", screen );
		Assert.Contains( "Cash: Y500", screen );
		// The picture is one of five.
		Assert.Matches( @"\(picture: general[1-5]\)", screen );
		Assert.Contains( "[ Buy things online ]", screen );
		Assert.Contains( "[ View items ]", screen );
		Assert.EndsWith( "(sound: BackgroundNoiseActive)", screen );
		Assert.Contains( "You eat your Instant Noodles.", engine.game.log );
		Assert.Single( GameMain.items, i => i.name == "Instant Noodles" );
	}
}
