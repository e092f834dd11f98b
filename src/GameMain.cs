/*
 * Holds the whole game state in static fields and runs a day-by-day simulation of the player's
 * stats and money. Initialize (or FullReset) seeds the fields and shop catalogues, then EndDay
 * advances the day and calls StartDay. StartDay applies daily decay, food, weekly income and rent,
 * random income cuts and illness, then either ends the turn itself or hands control to the player
 * through gui.AllowAction. Player actions such as PlayMMO, GoOutside, WorkOnline and
 * ApplyForWelfare change the shared fields and mostly finish with gui.EndTurn. The Change and Lose
 * helpers clamp a stat, report the change they actually applied to gui, and need gui assigned
 * before they run.
 */
using System;
using System.Collections.Generic;

public static class GameMain {
	// If you add variables which the player can earn in game,
	// check the following functions and change them accordingly:
	//	1. FullReset
	//	2. Initialize

	// Game state
	public static int day;
	/// <summary>
	/// Stays None during play; CheckEnd, StartDay and GoOutside set it, and any other value makes
	/// CheckEnd report the game as over.
	/// </summary>
	public static EndingFlag endingFlag;

	// Gamebook like in-game items
	public static List<Item> food;
	public static List<Item> anime;
	public static List<Item> manga;
	public static List<Item> games;

	// Variables keeping track of the various parameters of the player character
	// and resources the player is managing.
	public static int cash;

	/// <summary>
	/// Gains are added with no upper clamp; CheckEnd ends the game once depression exceeds 99, and
	/// LoseDepression keeps it from going below 0.
	/// </summary>
	public static int depression;
	/// <summary>
	/// Courage and hope are clamped to 0..100 by ChangeCourage and ChangeHope, while social only
	/// has a floor of 0 in LoseSocial and per-action caps on its gains.
	/// </summary>
	public static int courage;
	public static int social;
	public static int hope;

	public static int health;

	/// <summary>
	/// Parent money is paid weekly on days divisible by 7; welfare is paid on days with the same
	/// remainder mod 7 as welfare_start.
	/// </summary>
	public static int parent_income;
	public static int welfare_income;
	public static int welfare_start;

	/// <summary>
	/// The subscription is charged weekly on days matching mmo_subscription_start mod 7;
	/// mmo_last_date lets StartDay lapse it after a week without play; mmo_debt holds a charge that
	/// failed and must be paid before the next start.
	/// </summary>
	public static int mmo_subscription_cost;
	public static bool mmo_subscription_enabled;
	public static int mmo_subscription_start;
	public static int mmo_addiction;
	public static int mmo_last_date;
	public static int mmo_debt;

	/// <summary>
	/// Rent is due every seventh day; debt collects the rent weeks that could not be paid, and
	/// missed_rent counts those weeks toward the rent ending.
	/// </summary>
	public static int rent;
	public static int debt;
	public static int missed_rent;

	/// <summary>
	/// Number of remaining sick days; StartDay only rolls a new illness while it is 0.
	/// </summary>
	public static int illness_duration;

	// The entertainment items the player has bought
	public static List<Item> items;
	
	// The graphical interface
	public static IGUI gui;

	public static List<Item> LoadAnime() {
		List<Item> temp = new List<Item>();
		// Argument order is name, description, type, health, depression, courage, hope, price,
		// uses, release day; this entry lowers depression by 10, raises courage and hope by 30,
		// costs 120, has one use and is out from day 0.
		temp.Add(new Item("Welcome to the JHA! Vol. 1", "Classic black comedy/drama series about a hikikomori reintegrating into society.", Item.ItemType.Anime, 0, -10, 30, 30, 120, 1, 0));
		temp.Add(new Item("Welcome to the JHA! Vol. 2", "Classic black comedy/drama series about a hikikomori reintegrating into society.", Item.ItemType.Anime, 0, -8, 33, 30, 120, 1, 10));
		temp.Add(new Item("Welcome to the JHA! Vol. 3", "Classic black comedy/drama series about a hikikomori reintegrating into society.", Item.ItemType.Anime, 0, -12, 28, 33, 120, 1, 20));
		temp.Add(new Item("Welcome to the JHA! Vol. 4", "Classic black comedy/drama series about a hikikomori reintegrating into society.", Item.ItemType.Anime, 0, -20, 15, 28, 120, 1, 30));
		temp.Add(new Item("Fate/Minus One Vol. 1", "Prequel to the popular Fate/Leave Day game and anime series.", Item.ItemType.Anime, 0, -20, 20, 0, 90, 1, 0));
		temp.Add(new Item("Fate/Minus One Vol. 2", "Prequel to the popular Fate/Leave Day game and anime series.", Item.ItemType.Anime, 0, -23, 17, 0, 90, 1, 3));
		temp.Add(new Item("Fate/Minus One Vol. 3", "Prequel to the popular Fate/Leave Day game and anime series.", Item.ItemType.Anime, 0, -25, 15, 0, 90, 1, 17));
		temp.Add(new Item("Fate/Minus One Vol. 4", "Prequel to the popular Fate/Leave Day game and anime series.", Item.ItemType.Anime, 0, -25, 25, 0, 90, 1, 31));
		temp.Add(new Item("Baka no! Vol. 1", "An exciting but confusing story about a train journey gone wrong.", Item.ItemType.Anime, 0, -20, 8, 3, 70, 1, 0));
		temp.Add(new Item("Baka no! Vol. 2", "An exciting but confusing story about a train journey gone wrong.", Item.ItemType.Anime, 0, -19, 8, 4, 70, 1, 0));
		temp.Add(new Item("Baka no! Vol. 3", "An exciting but confusing story about a train journey gone wrong.", Item.ItemType.Anime, 0, -21, 6, 5, 70, 1, 3));
		temp.Add(new Item("Baka no! Vol. 4", "An exciting but confusing story about a train journey gone wrong.", Item.ItemType.Anime, 0, -18, 8, 4, 70, 1, 6));
		temp.Add(new Item("Oollalala! Vol. 1", "New series from the author of 'Baka No!', taking place in a big city.", Item.ItemType.Anime, 0, -26, 3, 9, 110, 1, 13));
		temp.Add(new Item("Oollalala! Vol. 2", "New series from the author of 'Baka No!', taking place in a big city.", Item.ItemType.Anime, 0, -24, 3, 9, 110, 1, 20));
		temp.Add(new Item("Oollalala! Vol. 3", "New series from the author of 'Baka No!', taking place in a big city.", Item.ItemType.Anime, 0, -24, 3, 9, 110, 1, 27));
		temp.Add(new Item("Oollalala! Vol. 4", "New series from the author of 'Baka No!', taking place in a big city.", Item.ItemType.Anime, 0, -24, 3, 9, 110, 1, 34));
		temp.Add(new Item("Ghost -Requiem for the Ghost- Vol. 1", "A Wasp Train adapatation of a Nitro- story about assassins.", Item.ItemType.Anime, 0, 5, 13, 7, 75, 1, 6));
		temp.Add(new Item("Ghost -Requiem for the Ghost- Vol. 2", "A Wasp Train adapatation of a Nitro- story about assassins.", Item.ItemType.Anime, 0, 5, 13, 7, 75, 1, 13));
		temp.Add(new Item("Ghost -Requiem for the Ghost- Vol. 3", "A Wasp Train adapatation of a Nitro- story about assassins.", Item.ItemType.Anime, 0, 5, 13, 7, 75, 1, 20));
		temp.Add(new Item("Ghost -Requiem for the Ghost- Vol. 4", "A Wasp Train adapatation of a Nitro- story about assassins.", Item.ItemType.Anime, 0, 5, 13, 7, 75, 1, 27));
		temp.Add(new Item("Meduka Meguca Vol. 1", "An engaging story about cute little girls fighting witches.", Item.ItemType.Anime, 0, 5, 30, -8, 120, 1, 11));
		temp.Add(new Item("Meduka Meguca Vol. 2", "An engaging story about cute little girls fighting witches.", Item.ItemType.Anime, 0, 5, 30, -8, 120, 1, 18));
		temp.Add(new Item("Meduka Meguca Vol. 3", "An engaging story about cute little girls fighting witches.", Item.ItemType.Anime, 0, 5, 35, -13, 120, 1, 25));
		temp.Add(new Item("Meduka Meguca Vol. 4", "An engaging story about cute little girls fighting witches.", Item.ItemType.Anime, 0, -10, 25, 20, 120, 1, 46));
		
		return temp;
	}

	public static List<Item> LoadGames() {
		List<Item> temp = new List<Item>();
		// Games carry many uses (30 here), so Entertainment keeps them in the inventory until
		// usesLeft reaches zero.
		temp.Add(new Item("Super Smash Sisters", "Fighting game where characters from various Nindento series fight against each other.", Item.ItemType.Game, 0, -20, 0, 0, 500, 30, 0));
		temp.Add(new Item("Ghostic II", "After defeating a demon and breaking the Barrier, our hero finds himself slaying dragons!", Item.ItemType.Game, 0, -20, 5, 0, 150, 8, 0));
		temp.Add(new Item("Canon", "The protagonist returns to a town he last visited 7 years ago. As he remembers his forgotten memories, beautiful relationships start to form.", Item.ItemType.Game, 0, -30, 8, 10, 180, 5, 0));
		temp.Add(new Item("Sky", "From the creators of 'Canon'. In his travels, the protagonist stumbles upon a small town, where he meets a girl that will change his life...", Item.ItemType.Game, 0, -20, 8, 18, 180, 5, 12));
		temp.Add(new Item("Krannad", "From the creators of 'Canon' and 'Sky'. The protagonist just lives each day without having any hopes or ambitions for the future. However, everything changes when he meets a girl on the way to school...", Item.ItemType.Game, 0, -40, 5, 5, 310, 10, 50));
		// Built with the nine-argument constructor, so its release day is 0 and it has 999 uses.
		temp.Add(new Item("Hikikomori Manager 2012", "A self-referential game made for Ludum Dare 22. You are a hikikomori, and you try to keep on living without becoming so depressed you commit suicide.", Item.ItemType.Game, 0, 10, -10, -10, 10, 999));
		return temp;
	}

	// Used clean variables less prone to error
	public static void FullReset() {
		// Sets every field to zero, false or an empty list; the catalogues stay empty until
		// Initialize loads them.
		day = 0;
		endingFlag = EndingFlag.None;

		food = new List<Item>();
		anime = new List<Item>();
		manga = new List<Item>();
		games = new List<Item>();

		cash = 0;

		depression = 0;
		courage = 0;
		social = 0;
		hope = 0;

		health = 0;

		parent_income = 0;
		welfare_income = 0;
		welfare_start = 0;

		mmo_subscription_cost = 0;
		mmo_subscription_enabled = false;
		mmo_subscription_start = 0;
		mmo_addiction = 0;
		mmo_last_date = 0;
		mmo_debt = 0;

		rent = 0;
		debt = 0;
		missed_rent = 0;

		illness_duration = 0;

		items = new List<Item>();
	}

	// Initializes default values for player character and economy.
	// Called when player starts a new game.
	public static bool Initialize() {
		endingFlag = EndingFlag.None;

		items = new List<Item>();
		food = LoadFood();
		anime = LoadAnime();
		manga = LoadManga();
		games = LoadGames();

		// Two separate copies of the first food entry, so eating them never changes the catalogue
		// object; each copy lasts one meal.
		items.Add(new Item(food[0]));
		items.Add(new Item(food[0]));

		// Starting at day 1 means weekly events keyed to day 0 (parent income, rent) first fire on
		// day 7.
		day = 1;
		cash = 500;

		depression = 0;
		courage = 20;
		social = 20;
		hope = 20;

		health = 100;

		parent_income = 500;
		welfare_income = 0;
		welfare_start = 0;

		// Replaced by a random cost when PlayMMO starts a subscription.
		mmo_subscription_cost = 90;
		mmo_subscription_enabled = false;
		mmo_subscription_start = 0;
		mmo_addiction = 0;
		mmo_last_date = 0;
		mmo_debt = 0;

		rent = 300;
		debt = 0;
		missed_rent = 0;

		illness_duration = 0;

		return true;
	}

	// Starts day
	public static bool StartDay() {
		// A week without play cancels the subscription without adding debt; for example day 10
		// with the last play on day 2 gives 8 > 7.
		if (day - mmo_last_date > 7) mmo_subscription_enabled = false;
		gui.DayFeedback(day);
		// Daily depression is applied and checked first, so a day can end the game before any
		// other update.
		int depressionGain = DailyDepression();
		depression += depressionGain;
		gui.DepressionFeedback(depressionGain);
		if (CheckEnd()) return false;
		LoseHope();
		LoseCourage();
		LoseSocial();
		LoseAddiction(1);
		// Eating can raise depression or lower health, so the end check is repeated right after
		// it.
		EatFood();
		if (CheckEnd()) return false;
		// Income is paid before rent, so money arriving on day 7 can cover that same day's rent.
		ParentIncome();
		WelfareIncome();
		// Rent and subscription costs are paid regardless of outstanding balances
		// player only goes to game over if they're insolvent over extended period of time
		PayRent();
		// Checked here because a missed payment may bring missed_rent to 6.
		if (CheckEnd()) return false;
		Subscription();
		// Check for sudden cut in parent/welfare income
		Random rand = new Random();
		// After day 4, each day has a 2.5% chance of cutting parent income by 75 to 125.
		if(rand.NextDouble() < 0.025 && day > 4) {
			int loss = rand.Next(75,126);
			LoseParent(loss);
		}
		if(rand.NextDouble () < 0.025) {
			// Welfare has its own independent 2.5% daily chance of dropping by 30 to 69.
			int loss = rand.Next(30, 70);
			LoseWelfare(loss);
		}
		// Check for illness
		if(health < 50 && illness_duration == 0) {
			if(health < 25) {
				if(health < 10) {
					if(rand.NextDouble() < 0.4) {
						illness_duration = rand.Next(1, 7);
						gui.GetSickFeedback(illness_duration);
					}
				} else {
					if (rand.NextDouble() < 0.1) {
						illness_duration = rand.Next(1, 4);
						gui.GetSickFeedback(illness_duration);
					}
				}
			} else {
				if (rand.NextDouble() < 0.05) {
					illness_duration = rand.Next(1, 3);
					gui.GetSickFeedback(illness_duration);
				}
			}
		}
		// See if player becomes ill and skips day
		if (illness_duration > 0) {
			// While sick with health below 6, each sick day has a 50% chance of the health ending,
			// returned before any feedback for that day.
			if(health < 6) {
				if(rand.NextDouble() < 0.5) {
					endingFlag = EndingFlag.HealthEnd;
					return false;
				}
			}
			gui.IllnessFeedback(illness_duration);
			// A sick day counts down and ends the turn without AllowAction, so the player gets no
			// action that day.
			illness_duration--;
			gui.EndTurn();
		}
		// Compulsive player plays MMO
		else if (rand.Next(100) < mmo_addiction) {
			gui.InvoluntaryMMOFeedback();
			// If the forced session can't be paid for, the player takes the depression penalty but
			// still gets an action.
			if (!PlayMMO()) {
				CantPlayMMO();
				gui.AllowAction();
			}
		} else gui.AllowAction();
		return true;
	}

	public static void EndDay() {
		// The day is incremented before StartDay, so weekly checks inside StartDay see the new
		// day.
		day++;
		if (!StartDay()) gui.EndGame(endingFlag); // End game if StartDay fails
	}

	/// <summary>
	/// Charges the price and adds this same object to the inventory. Food matches no case, so pos
	/// stays -1 and food never sells out, while anime, manga and games mark their catalogue entry
	/// sold out. With too little cash, nothing changes and it returns false.
	/// </summary>
	public static bool BuyItem(Item item) {
		if (Pay(item.price)) {
			items.Add(item);
			int pos = -1;
			switch (item.type) {
				case Item.ItemType.Anime:
					pos = anime.IndexOf(item);
					break;
				case Item.ItemType.Manga:
					pos = manga.IndexOf(item);
					break;
				case Item.ItemType.Game:
					pos = games.IndexOf(item);
					break;
			}
			if (pos > - 1) {
				switch (item.type) {
					case Item.ItemType.Anime:
						anime[pos].soldOut = true;
						break;
					case Item.ItemType.Manga:
						manga[pos].soldOut = true;
						break;
					case Item.ItemType.Game:
						games[pos].soldOut = true;
						break;
				}
			}
			return true;
		} else return false;
	}

	public static void BrowseBoards() {
		gui.BoardFeedback();
		Random rand = new Random();
		// Raises the player's social contact a bit
		int socGain = rand.Next(3, 10);
		// Board gains stop at social 20: social 18 with a roll of 5 gives 23, so the gain is cut
		// to 2. At 20 or more the gain is zero or negative and is skipped.
		if (social + socGain > 20) socGain -= (social + socGain - 20);
		if (socGain > 0) {
			social += socGain;
			gui.SocialFeedback(socGain);
		}
		// Next's upper bound is exclusive, so hope and courage each move by -2 to 14.
		int hopeGain = rand.Next(-2, 15);
		ChangeHope(hopeGain);
		int courageGain = rand.Next(-2, 15);
		ChangeCourage(courageGain);
		gui.EndTurn();
	}



	/// <summary>
	/// Use applies the item's effects and decrements usesLeft, and the item leaves the inventory
	/// once no uses remain; either way the turn ends.
	/// </summary>
	public static bool Entertainment(Item item) {
		int pos = items.IndexOf(item);
		if (item.Use()) {
			items.Remove(items[pos]);
			gui.EndTurn();
			return true;
		} else {
			items[pos] = item;
			gui.EndTurn();
			return false;
		}
	}

	public static bool PlayMMO() {
		// If MMO subscription isn't enabled, check if player is able to pay
		// If player has outstanding debt, have to pay that first
		if (!mmo_subscription_enabled) {
			// Pay(0) succeeds when there is no debt, so a player with nothing owed can always
			// restart; an outstanding mmo_debt must be paid in full first.
			if (Pay(mmo_debt)) {
				mmo_debt = 0;
				mmo_subscription_start = GameMain.day;
				// Next(5, 15) gives 5..14, so the weekly cost is 50 to 140 in steps of 10,
				// rerolled on every restart.
				mmo_subscription_cost = new Random().Next(5, 15) * 10;
				mmo_subscription_enabled = true;
			}
			// Cannot currently afford playing MMO, skips turn
			else {
				gui.MMOFailFeedback();
				return false;
			}
		}
		mmo_last_date = day;
		Random rand = new Random();
		// Adds addiction
		mmo_addiction += rand.Next(4);
		// MMO relaxes you, relieving depression
		gui.MMOFeedback();
		LoseDepression(rand.Next(10, 20));
		// Gain 5-12 social points from playing MMOs
		int socGain = rand.Next(5, 12);
		// MMO social gains stop at 40, using the same trimming as BrowseBoards.
		if (social + socGain > 40) socGain -= (social + socGain - 40);
		if (socGain > 0) {
			social += socGain;
			gui.SocialFeedback(socGain);
		}
		gui.EndTurn();
		return true;
	}

	public static bool GoOutside() {
		// A hikikomori with this much stayed outside for a year after being a hikikomori... 0_o
		if (social > 95) {
			endingFlag = EndingFlag.SocietyEnd;
			gui.EndGame(endingFlag);
			return true;
		}
		// Threshold for ability to step outside based on courage and social status
		// Low courage can be compensated by high social
		else {
			// Social 20 needs courage of at least 77, while social 60 needs only 37; failing
			// returns false with no feedback and no turn used.
			if (courage < (97 - social)) return false;
			gui.OutsideFeedback();
			// General social gain from going outside
			social += 10;
			gui.SocialFeedback(10);
			// COURAGE and HOPE based on social status
			ChangeCourage(System.Convert.ToInt32(Math.Round(-90 + Math.Pow(social, 0.5) * 8)));
			ChangeHope(System.Convert.ToInt32(Math.Round(-35 + Math.Pow(social, 0.5) * 4)));
			// Depression is scaled by social status, example: social = 60, depression = 50 -> 50 * (1.5 - (0.5 * (60 / 100))) = 60.
			int newDepression = System.Convert.ToInt32(Math.Round(depression * (1.5f - (0.5f * (social / 100f)))));
			int depressionGain = newDepression - depression;
			depression = newDepression;
			gui.DepressionFeedback(depressionGain);
			gui.OutsideFinishFeedback();
			gui.EndTurn();
			return true;
		}
	}

	// Work online method
	public static int WorkOnline() {
		gui.WorkFeedback();
		Random rand = new Random();
		// Cases of refusal
		if (rand.NextDouble() < 0.25) {
			gui.WorkFinishFeedback(0);
			depression += 10;
			gui.DepressionFeedback(10);
			ChangeHope(-15);
			gui.EndTurn();
			return 0;
		} else {
			// Pay is 1..149; for 30, depression rises by round(5*120/150) = 4 and hope by
			// round(10*0.8) = 8.
			int amount = rand.Next(1, 150);
			gui.WorkFinishFeedback(amount);
			// Depression gain up to 5 and HOPE gain up to 10, both shrinking as income grows
			int depressionGain = System.Convert.ToInt32(Math.Round(5f * ((150 - amount) / 150f)));
			depression += depressionGain;
			gui.DepressionFeedback(depressionGain);
			ChangeHope (System.Convert.ToInt32(Math.Round(10f * ((150 - amount) / 150f))));
			cash += amount;
			gui.CashFeedback(amount);
			gui.EndTurn();
			return amount;
		}
	}

	public static int ApplyForWelfare() {
		// Below 25 courage the application fails outright but still uses the turn.
		if (courage < 25) {
			gui.WelfareFailFeedback();
			gui.EndTurn();
			return 0;
		}
		int lazyBase = welfare_income;
		// The current welfare is capped at 500 as the amount already received.
		if (lazyBase > 500) lazyBase = 500;
		gui.WelfareApplyFeedback();
		Random rand = new Random();
		// Success rate depends on courage, depression and laziness
		if (rand.NextDouble() < 0.6f - (0.25f * ((100f - depression) / 100f)) - (0.25f * ((500 - lazyBase) / 500f))) {
			// The first approval moves the welfare payday to this day's weekday.
			if (welfare_income == 0) welfare_start = day;
			int gain = rand.Next(30, 100);
			welfare_income += gain;
			gui.WelfareChangeFeedback(gain);
			gui.EndTurn();
			return gain;
		} else {
			gui.WelfareChangeFeedback(0);
			gui.EndTurn();
			return 0;
		}
	}

	/// <summary>
	/// Hope 20, day 50, health 50 gives 0.1*80 = 8, times 1.5 = 12, plus 50/14 ≈ 3.57, rounded to
	/// 16.
	/// </summary>
	public static int DailyDepression() {
		// Base depression gain
		float depressionGain = 0.1f * (100 - hope);
		// Game days go up, character spends more time alone, depression goes up
		depressionGain = depressionGain * (1 + (day / 100f));
		// Less healthy, more depression
		depressionGain += ((100 - health) / 14f);
		return System.Convert.ToInt32(Math.Round(depressionGain));
	}

	public static void EatFood() {
		// GetRandomFood returns null with no food, and IndexOf(null) then gives -1 as long as the
		// inventory holds no null entries, so the first branch is the no-food case costing 20
		// health.
		Item item = Item.GetRandomFood(items);
		int index = items.IndexOf(item);
		if (index == -1) {
			gui.FoodFailedFeedback();
			ChangeHealth(-20);
		} else {
			gui.FoodFeedback(item);
			// Use applies the meal's effects; the item is removed only when its uses run out.
			if (item.Use()) {
				items.Remove(items[index]);
			}
			gui.FoodFinishFeedback();
		}
	}

	public static void LoseCourage() {
		ChangeCourage(-3);
	}

	public static void LoseHope() {
		ChangeHope(-3);
	}

	public static void LoseSocial() {
		LoseSocial(1);
	}

	public static bool ParentIncome() {
		// Feedback fires every seventh day even when the amount is 0, but it returns true only
		// when money was actually paid.
		if (CheckWeekly(0)) {
			cash += parent_income;
			gui.ParentFeedback(parent_income);
			if (parent_income > 0) return true;
		}
		return false;
	}

	public static bool WelfareIncome() {
		// Until the first approval welfare_start is 0, so a zero payment is reported every seventh
		// day.
		if (CheckWeekly(welfare_start)) {
			cash += welfare_income;
			gui.WelfareFeedback(welfare_income);
			if (welfare_income > 0) return true;
		}
		return false;
	}

	// Automatic weekly MMO subscription payments
	public static bool Subscription() {
		// When a payment is due and cannot be made, the cost moves to mmo_debt and the
		// subscription stops; it returns true whenever a charge was due.
		if (CheckWeekly(mmo_subscription_start)) {
			if (mmo_subscription_enabled) {
				if (Pay(mmo_subscription_cost)) {
					gui.MMOSubscriptionFeedback(mmo_subscription_cost);
					return true;
				}
				// Can't pay subscription? It gets cancelled
				CancelSubscription();
				return true;
			}
		}
		return false;
	}

	public static bool PayRent() {
		// Unpaid rent is not paid in part: with rent 300 and one missed week, the next payday
		// needs 600. On any other day it returns true.
		if (CheckWeekly(0)) {
			// Pays rent, and debt if outstanding (from MMO subscription for example)
			if (Pay(rent + debt)) {
				gui.RentFeedback(rent + debt);
				debt = 0;
				return true;
			}
			// Can't pay overdue rent
			else {
				debt += rent;
				missed_rent++;
				return false;
			}
		} else return true;
	}

	// If weekly subscription payment can't be made
	public static void CancelSubscription() {
		// Only the failed week's cost is owed, and PlayMMO asks for it before the next start.
		mmo_debt += mmo_subscription_cost;
		mmo_subscription_enabled = false;
		CantPlayMMO();
	}

	// Oops, you used last of your MMO money! :D
	public static void CantPlayMMO() {
		gui.MMOCantFeedback();
		// Depression grows by 40% of its current value: 50 becomes 70, and 0 stays 0.
		int depressionGain = System.Convert.ToInt32(Math.Round(depression * 0.4));
		depression += depressionGain;
		gui.DepressionFeedback(depressionGain);
	}

	// End game wrappers to make logic more simple
	public static bool CheckEnd() {
		// Depression ending
		if (depression > 99) endingFlag = EndingFlag.DepressionEnd;
		// Rent ending after 6 missed rent payments
		if (missed_rent == 6) endingFlag = EndingFlag.RentEnd;
		// missed_rent only ever grows by one per missed week, so equality with 6 is met on the
		// sixth miss, right after PayRent.
		if (endingFlag != EndingFlag.None) return true;
		return false;
	}

	// Shortcut for checking weekly income and payments
	public static bool CheckWeekly(int startDay) {
		// A start day of 10 leaves remainder 3, so days 3, 10, 17 and so on match.
		int residual = startDay % 7;
		if (day % 7 == residual) return true;
		return false;
	}

	// Tries to pay specific amount of yen, returns true if succesful
	public static bool Pay(int amount) {
		// Cash is only lowered here, so starting from 500 it never goes below zero.
		if (cash < amount) return false;
		cash -= amount;
		return true;
	}

	// Handy all-purpose functions for changing variables and visual feedback
	public static int ChangeCourage(int amount) {
		// pos becomes the change actually applied: courage 95 plus 10 reports 5, and courage 2
		// minus 5 reports -2.
		int pos = amount;
		courage += amount;
		if (courage > 100) {
			pos -= (courage - 100);
			courage = 100;
		}
		if (courage < 0) {
			pos -= courage;
			courage = 0;
		}
		gui.CourageFeedback(pos);
		return pos;
	}

	public static int ChangeHealth(int amount) {
		// Same clamping as ChangeCourage, with health kept in 0..100.
		int pos = amount;
		health += amount;
		if (health > 100) {
			pos -= (health - 100);
			health = 100;
		}
		if (health < 0) {
			pos -= health;
			health = 0;
		}
		gui.HealthFeedback(pos);
		return pos;
	}

	public static int ChangeHope(int amount) {
		// Same clamping as ChangeCourage, with hope kept in 0..100.
		int pos = amount;
		hope += amount;
		if (hope > 100) {
			pos -= (hope - 100);
			hope = 100;
		}
		if (hope < 0) {
			pos -= hope;
			hope = 0;
		}
		gui.HopeFeedback(pos);
		return pos;
	}

	public static int LoseAddiction(int amount) {
		// pos is the amount actually removed: addiction 1 minus 3 floors at 0 and returns 1;
		// unlike the other helpers, it sends no feedback.
		int pos = amount;
		mmo_addiction -= amount;
		if (mmo_addiction < 0) {
			pos += mmo_addiction;
			mmo_addiction = 0;
		}
		return pos;
	}

	public static int LoseDepression(int amount) {
		int pos = amount;
		depression -= amount;
		if (depression < 0) {
			pos += depression;
			depression = 0;
		}
		// Reports the decrease as a negative number.
		gui.DepressionFeedback(-pos);
		return pos;
	}

	public static int LoseParent(int amount) {
		int pos = amount;
		parent_income -= amount;
		if (parent_income < 0) {
			pos += parent_income;
			parent_income = 0;
		}
		gui.ParentDropFeedback(-pos);
		return pos;
	}

	/// <summary>
	/// Social 1 minus 3 floors at 0 and reports -1.
	/// </summary>
	public static int LoseSocial(int amount) {
		int pos = amount;
		social -= amount;
		if (social < 0) {
			pos += social;
			social = 0;
		}
		gui.SocialFeedback(-pos);
		return pos;
	}

	public static int LoseWelfare(int amount) {
		int pos = amount;
		welfare_income -= amount;
		if (welfare_income < 0) {
			pos += welfare_income;
			welfare_income = 0;
		}
		// Only a real drop is reported, so a cut while welfare is already 0 stays silent.
		if (pos != 0) {
			gui.WelfareChangeFeedback(-pos);
		}
		return pos;
	}

	// Gamebook like in-game items
	public static List<Item> LoadFood() {
		List<Item> temp = new List<Item>();
		// The eight-argument constructor gives each meal one use and release day 0; columns are
		// health, depression, courage, hope, price, so instant noodles cost 10 and take 5 health.
		temp.Add(new Item("Instant Noodles", "Cheap and easy to prepare.", Item.ItemType.Food, -5, 0, 0, 0, 10));
		temp.Add(new Item("Special Health Mix", "You're not sure what's inside, but it looks and tastes terrible.", Item.ItemType.Food, 13, 5, 0, 0, 50));
		temp.Add(new Item("Fried Rice with Chicken", "A good meal.", Item.ItemType.Food, 10, 0, 0, 0, 100));
		temp.Add(new Item("Omurice", "Delicious.", Item.ItemType.Food, 4, -4, 0, 0, 150));
		return temp;
	}

	public static List<Item> LoadManga() {
		List<Item> temp = new List<Item>();
		// Same argument order as LoadAnime; the last number is the day from which Released reports
		// the volume as available.
		temp.Add(new Item("Welcome to the JHA! Vol. 1", "Classic black comedy/drama series about a hikikomori reintegrating into society.", Item.ItemType.Manga, 0, -5, 15, 15, 40, 1, 0));
		temp.Add(new Item("Welcome to the JHA! Vol. 2", "Classic black comedy/drama series about a hikikomori reintegrating into society.", Item.ItemType.Manga, 0, -5, 15, 15, 40, 1, 6));
		temp.Add(new Item("Welcome to the JHA! Vol. 3", "Classic black comedy/drama series about a hikikomori reintegrating into society.", Item.ItemType.Manga, 0, -5, 15, 15, 40, 1, 13));
		temp.Add(new Item("Welcome to the JHA! Vol. 4", "Classic black comedy/drama series about a hikikomori reintegrating into society.", Item.ItemType.Manga, 0, -5, 15, 15, 40, 1, 20));
		temp.Add(new Item("Welcome to the JHA! Vol. 5", "Classic black comedy/drama series about a hikikomori reintegrating into society.", Item.ItemType.Manga, 0, -5, 15, 15, 40, 1, 27));
		temp.Add(new Item("Welcome to the JHA! Vol. 6", "Classic black comedy/drama series about a hikikomori reintegrating into society.", Item.ItemType.Manga, 0, -5, 15, 15, 40, 1, 34));
		temp.Add(new Item("Welcome to the JHA! Vol. 7", "Classic black comedy/drama series about a hikikomori reintegrating into society.", Item.ItemType.Manga, 0, -5, 15, 15, 40, 1, 41));
		temp.Add(new Item("Welcome to the JHA! Vol. 8", "Classic black comedy/drama series about a hikikomori reintegrating into society.", Item.ItemType.Manga, 0, -5, 15, 15, 40, 1, 48));
		temp.Add(new Item("Life Note Vol. 1", "A thrilling story about a student who becomes capable of deciding who lives and who dies.", Item.ItemType.Manga, 0, 5, 40, -5, 35, 1, 0));
		temp.Add(new Item("Life Note Vol. 2", "A thrilling story about a student who becomes capable of deciding who lives and who dies.", Item.ItemType.Manga, 0, 5, 40, -5, 35, 1, 2));
		temp.Add(new Item("Life Note Vol. 3", "A thrilling story about a student who becomes capable of deciding who lives and who dies.", Item.ItemType.Manga, 0, 5, 40, -5, 35, 1, 9));
		temp.Add(new Item("Life Note Vol. 4", "A thrilling story about a student who becomes capable of deciding who lives and who dies.", Item.ItemType.Manga, 0, 5, 40, -5, 35, 1, 16));
		temp.Add(new Item("Life Note Vol. 5", "A thrilling story about a student who becomes capable of deciding who lives and who dies.", Item.ItemType.Manga, 0, 5, 40, -5, 35, 1, 23));
		temp.Add(new Item("Life Note Vol. 6", "A thrilling story about a student who becomes capable of deciding who lives and who dies.", Item.ItemType.Manga, 0, 5, 40, -5, 35, 1, 30));
		temp.Add(new Item("Life Note Vol. 7", "A thrilling story about a student who becomes capable of deciding who lives and who dies.", Item.ItemType.Manga, 0, 5, 40, -5, 35, 1, 37));
		temp.Add(new Item("Life Note Vol. 8", "A thrilling story about a student who becomes capable of deciding who lives and who dies.", Item.ItemType.Manga, 0, 5, 40, -5, 35, 1, 44));
		temp.Add(new Item("Siren Vol. 1", "The protagonist possesses a special phone card, which every so often teleports him to a dangerous new world.", Item.ItemType.Manga, 0, -10, 10, -3, 30, 1, 0));
		temp.Add(new Item("Siren Vol. 2", "The protagonist possesses a special phone card, which every so often teleports him to a dangerous new world.", Item.ItemType.Manga, 0, -10, 10, -3, 30, 1, 0));
		temp.Add(new Item("Siren Vol. 3", "The protagonist possesses a special phone card, which every so often teleports him to a dangerous new world.", Item.ItemType.Manga, 0, -10, 10, -3, 30, 1, 4));
		temp.Add(new Item("Siren Vol. 4", "The protagonist possesses a special phone card, which every so often teleports him to a dangerous new world.", Item.ItemType.Manga, 0, -10, 10, -3, 30, 1, 11));
		temp.Add(new Item("Siren Vol. 5", "The protagonist possesses a special phone card, which every so often teleports him to a dangerous new world.", Item.ItemType.Manga, 0, -10, 10, -3, 30, 1, 18));
		temp.Add(new Item("Siren Vol. 6", "The protagonist possesses a special phone card, which every so often teleports him to a dangerous new world.", Item.ItemType.Manga, 0, -10, 10, -3, 30, 1, 25));
		temp.Add(new Item("Siren Vol. 7", "The protagonist possesses a special phone card, which every so often teleports him to a dangerous new world.", Item.ItemType.Manga, 0, -10, 10, -3, 30, 1, 32));
		temp.Add(new Item("Siren Vol. 8", "The protagonist possesses a special phone card, which every so often teleports him to a dangerous new world.", Item.ItemType.Manga, 0, -10, 10, -3, 30, 1, 39));
		return temp;
	}

	/// <summary>
	/// Only None lets play continue; the others name the cause passed to gui.EndGame.
	/// </summary>
	public enum EndingFlag {None, DepressionEnd, RentEnd, HealthEnd, SocietyEnd};
}
