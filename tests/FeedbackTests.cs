/*
 * Checks the boxes shown when the parents' weekly support drops, first from 500 by 100 to 400,
 * then from 50 to 0.
 */
using Xunit;

public class FeedbackTests {
	[Fact]
	public void ParentCutsShowTheirBox() {
		Engine engine = Play.Start();
		GameMain.parent_income = 500;
		GameMain.LoseParent( 100 );
		engine.Frames();
		Assert.Contains( "send you Y100 less per week. You now get Y400 per week.", engine.Screen() );
		
		engine.Click( "Ok" );
		GameMain.parent_income = 50;
		GameMain.LoseParent( 100 );
		engine.Frames();
		Assert.Contains( "they can no longer support you", engine.Screen() );
		Assert.Equal( 0, GameMain.parent_income );
	}
}
