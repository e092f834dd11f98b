/*
 * Drives the game's whole screen as a Unity component. Game logic in GameMain reports events
 * through the feedback methods, which only queue text lines, and through picture, sound and
 * message-box requests, which are queued as backtick-tagged lines in backlog, with their arguments
 * held in order in delayedMessages. Update releases one backlog line at a time after a delay: it
 * moves text into the visible log, steps the displayed stat copies, or carries out tagged actions.
 * OnGUI draws the screen for the current MenuMode on a 100 by 75 virtual grid. Its buttons hand
 * player choices back to GameMain.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// GameMain reaches this instance through GameMain.gui, which Start assigns, and calls its feedback
/// methods through it.
/// </summary>
public class UnityMain : MonoBehaviour, IGUI {
	//VARIABLES
	public const float SIDE_BUTTON_X = 77.5f;
	/// <summary>
	/// Every layout coordinate is given on this 100 by 75 virtual grid and scaled to pixels by
	/// ConvertX and ConvertY.
	/// </summary>
	public const int VIRTUAL_WIDTH = 100;//100
	public const int VIRTUAL_HEIGHT = 75;//75
	/// <summary>
	/// Put in front of every money amount shown, so 50 reads as "Y50".
	/// </summary>
	private string currency = "Y";
	public int log_display_lines = 10;
	private MenuMode mode = MenuMode.None;
	private Item.ItemType filterType = Item.ItemType.Food;
	/// <summary>
	/// Lines already released by Update, oldest first; DisplayLog shows them newest first with
	/// their tags removed.
	/// </summary>
	public List< string > log = new List< string >();
	/// <summary>
	/// Pending lines, oldest first, waiting for Update; action tags such as `picture also travel
	/// through this queue.
	/// </summary>
	public List< string > backlog = new List< string >();
	/// <summary>
	/// FIFO of arguments for the action tags in backlog. Each `picture, `bgsound and `messagebox
	/// takes one entry and `endbox reads two, so entries must be added in the same order as their
	/// tags.
	/// </summary>
	public List< string > delayedMessages = new List< string >();
	public List< Item > showitems = new List< Item >();
	/// <summary>
	/// Seconds between two released lines; linedelayleft counts down towards the next release.
	/// </summary>
	public float linedelay = 1f;
	public float linedelayleft = 0f;
	private Vector2 logScrollPosition;
	private Vector2 itemScrollPosition;
	public Texture2D frontPicture;
	public Texture2D backPicture;
	private AudioClip backgroundSound;
	private AudioSource backgroundChannel;
	
	//GUI STYLES
	public static GUIStyle pictureStyle;
	public static GUIStyle buttonStyle;
	public static GUIStyle selectedButtonStyle;
	public static GUIStyleState buttonStyle_normal;
	public static GUIStyleState buttonStyle_selected;
	public static GUIStyleState buttonStyle_hover;
	public static GUIStyle windowstyle;
	public static GUIStyleState windowstyle_normal;
	
	public static GUIStyle logStyle;
	public static GUIStyleState logStyle_normal;
	
	public static GUIStyle itemListStyle;
	public static GUIStyleState itemListStyle_normal;
	
	public static GUIStyle headerStyle;
	public static GUIStyle storyStyle;
	
	public static GUIStyle messageBoxStyle;
	
	public static GUIStyle backgroundStyle;
	public static GUIStyleState backgroundStyle_normal;
	public static GUIStyle foregroundStyle;
	public static GUIStyleState foregroundStyle_normal;
	
	/// <summary>
	/// Keeps OnGUI from drawing until Start has set up the styles and game state.
	/// </summary>
	public bool ready = false;
	/// <summary>
	/// Set when the player may pick a day action; each action button clears it before calling
	/// GameMain.
	/// </summary>
	public bool allowaction = false;
	/// <summary>
	/// True while backlog holds no lines; OnGUI shows action buttons only then, so the player
	/// cannot act while lines are still appearing.
	/// </summary>
	public bool backlogempty = true;
	/// <summary>
	/// Static and shared. While it is set, Update pauses the backlog and OnGUI draws the box in
	/// place of the action buttons.
	/// </summary>
	public static MessageBox messageBox = null;
	
	//Text selection
	private int selectedItem = -1;
	private bool mute = false;
	
	/// <summary>
	/// Last requested sound name, kept even while muted so that unmuting can start it again.
	/// </summary>
	private string currentsound = "";
	
	/// <summary>
	/// Displayed copies of GameMain's stats. They change only as tagged lines are released, so the
	/// stats panel matches the log text rather than jumping ahead to final values.
	/// </summary>
	public int lcash = 0;
	public int lday = 0;
	public int ldepression = 0;
	public int lcourage = 0;
	public int lsocial = 0;
	public int lhope = 0;
	public int lhealth = 0;
	
	#region Initialization
	/// <summary>
	/// Order matters here: styles and the audio source must exist before ApplySound and OnGUI use
	/// them, and the lists are recreated before GameMain.Initialize so every feedback it queues
	/// lands in fresh queues.
	/// </summary>
	void Start() {
		ready = false;
		
		InitializeStyles();
		
		logScrollPosition = new Vector2( 0f, 0f );
		itemScrollPosition = new Vector2( 0f, 0f );
		
		filterType = Item.ItemType.Food;
		
		frontPicture = (Texture2D)Resources.Load( "general2" );
		backPicture = (Texture2D)Resources.Load( "general2back" );
		
		// The looping background sound plays through one AudioSource added to the main camera's
		// object.
		backgroundChannel = (AudioSource)Camera.main.gameObject.AddComponent( "AudioSource" );
		// Called directly rather than through ChangeSound, so the sound starts at once without
		// waiting in the backlog.
		ApplySound( "BackgroundNoisePassive" );
		
		log = new List< string >();
		backlog = new List< string >();
		delayedMessages = new List< string >();
		showitems = new List< Item >();
		
		// Assigned before Initialize and StartDay so their feedback calls reach this instance.
		GameMain.gui = this;
		GameMain.Initialize();
		ReturnToMain();
		ready = true;
		
		// UpdateStats copies the day just set, so the stats panel starts on day 1.
		GameMain.day = 1;
		UpdateStats();
		
		GameMain.StartDay();
	}
	
	/// <summary>
	/// Releases at most one backlog line per countdown. A line "text`stat" syncs one displayed stat
	/// to GameMain, "text`stat`n" adds n to it, and lines made only of an action tag run the action
	/// and return early without entering the log.
	/// </summary>
	void Update() {
		if ( backlog.Count > 0 && messageBox == null ) {
			backlogempty = false;
			linedelayleft = linedelayleft - Time.deltaTime;
			
			if ( linedelayleft <= 0 ) {
				//If value: increase appropriate stat by value
				string thisLine = backlog[0];
				// Example: "You gain Y20!`cash" splits into ["You gain Y20!", "cash"], and
				// "...`cash`-30" splits into three parts.
				string[] splitArray = thisLine.Split( new string[] { "`" }, StringSplitOptions.None );
				if ( splitArray.Length > 1 ) {
					// One tag: stat names copy GameMain's current value and then fall through to
					// logging; action names return before the log step.
					if ( splitArray.Length == 2 ) {
						switch ( splitArray[1] ) {
							case "day":
								lday = GameMain.day;
								break;
							case "cash":
								lcash = GameMain.cash;
								break;
							case "depression":
								ldepression = GameMain.depression;
								break;
							case "courage":
								lcourage = GameMain.courage;
								break;
							case "social":
								lsocial = GameMain.social;
								break;
							case "hope":
								lhope = GameMain.hope;
								break;
							case "health":
								lhealth = GameMain.health;
								break;
								
							case "messagebox":
								// Removes the consumed argument so the next action tag reads the
								// following entry.
								messageBox = new MessageBox( delayedMessages[ 0 ] );
								delayedMessages.Remove( delayedMessages[ 0 ] );
								
								backlog.Remove( backlog[ 0 ] );
								
								linedelayleft = linedelay;
								
								if ( backlog.Count == 0 ) {
									backlogempty = true;
									UpdateStats();
								}
								return;
								
							case "endbox":
								// Reads the ending title and letter that ShowEnding queued; OnGUI
								// then draws this box in place of the whole screen.
								messageBox = new MessageBox( delayedMessages[ 0 ], delayedMessages[ 1 ], true );
								
								linedelayleft = linedelay;
								
								if ( backlog.Count == 0 ) {
									backlogempty = true;
									UpdateStats();
								}
								return;
								
							case "picture":
								ApplyPicture( delayedMessages[ 0 ] );
								delayedMessages.Remove( delayedMessages[ 0 ] );
								
								backlog.Remove( backlog[ 0 ] );
								
								// Near-zero delay, so a picture change takes effect just before
								// the next text line instead of costing a full linedelay.
								linedelayleft = 0.01f;
								
								if ( backlog.Count == 0 ) {
									backlogempty = true;
									UpdateStats();
								}
								return;
								
							case "bgsound":
								ApplySound( delayedMessages[ 0 ] );
								delayedMessages.Remove( delayedMessages[ 0 ] );
								
								backlog.Remove( backlog[ 0 ] );
								
								linedelayleft = 0.01f;
								
								if ( backlog.Count == 0 ) {
									backlogempty = true;
									UpdateStats();
								}
								return;
								
							case "delay":
								backlog.Remove( backlog[ 0 ] );
								
								// Pauses four seconds before the next line, giving a scene change
								// time to be seen.
								linedelayleft = 4f;
								
								if ( backlog.Count == 0 ) {
									backlogempty = true;
									UpdateStats();
								}
								return;
						}
					}
					else {
						// Two tags: the third part is a signed delta, so "`cash`-30" lowers lcash
						// by 30 whatever GameMain.cash holds now.
						int valueChange = Convert.ToInt32( splitArray[2] );
						switch ( splitArray[1] ) {
							case "day":
								lday += valueChange;
								break;
							case "cash":
								lcash += valueChange;
								break;
							case "depression":
								ldepression += valueChange;
								break;
							case "courage":
								lcourage += valueChange;
								break;
							case "social":
								lsocial += valueChange;
								break;
							case "hope":
								lhope += valueChange;
								break;
							case "health":
								lhealth += valueChange;
								break;
						}
					}
				}
				// Text lines, including any stat line that falls out of the switch, are moved to
				// the visible log and the full delay restarts.
				log.Add( backlog[ 0 ] );
				backlog.Remove( backlog[ 0 ] );
				
				linedelayleft = linedelay;
			}
			
			// Once the queue drains, every displayed stat is resynced so any drift from relative
			// tags is cleared.
			if ( backlog.Count == 0 ) {
				backlogempty = true;
				UpdateStats();
			}
		}
	}
	#endregion
	
	#region Feedback functions
	/// <summary>
	/// Copies all seven values from GameMain; the stats panel shows these copies, never GameMain
	/// directly.
	/// </summary>
	public void UpdateStats() {
		lday = GameMain.day;
		lcash = GameMain.cash;
		ldepression = GameMain.depression;
		lcourage = GameMain.courage;
		lsocial = GameMain.social;
		lhope = GameMain.hope;
		lhealth = GameMain.health;
	}
	
	/// <summary>
	/// Scales a virtual x to pixels and rounds to a whole pixel. Example: on an 800-pixel-wide
	/// screen, 77.5 becomes 77.5 / 100 * 800 = 620.
	/// </summary>
	public static float ConvertX( float x ) {
		return Convert.ToInt32( x / VIRTUAL_WIDTH * Screen.width );
	}
	
	/// <summary>
	/// Example: on a 600-pixel-high screen, 12.5 becomes 12.5 / 75 * 600 = 100.
	/// </summary>
	public static float ConvertY( float y ) {
		return Convert.ToInt32( y / VIRTUAL_HEIGHT * Screen.height );
	}
	
	/// <summary>
	/// The prompt is queued, but allowaction is set at once; the buttons still wait until
	/// backlogempty is true.
	/// </summary>
	public void AllowAction() {
		ChangeSound( "BackgroundNoiseActive" );
		GMsg( "<Please choose an action.>" );
		allowaction = true;
	}
	
	/// <summary>
	/// Switches to GoToSleep straight away, so the "Go to sleep" button replaces the action buttons
	/// once the queued lines have played.
	/// </summary>
	public void EndTurn() {
		ChangePicture( "general" );
		ChangeSound( "BackgroundNoisePassive" );
		GMsg( "The day has ended." );
		allowaction = false;
		mode = MenuMode.GoToSleep;
	}
	
	/// <summary>
	/// The sound stop is queued, but ShowEnding runs immediately. Camera colour and the ending texts
	/// are set now, while the end box appears only after the queued lines and the four-second
	/// delay.
	/// </summary>
	public void EndGame( GameMain.EndingFlag ending ) {
		ChangeSound( "Silence" );
		ShowEnding( ending );
	}
	
	/// <summary>
	/// Queues the ending title and then the letter into delayedMessages, in the order the endbox
	/// tag reads them.
	/// </summary>
	public void ShowEnding( GameMain.EndingFlag ending ) {
		Camera.main.backgroundColor = Color.black;
		string lastLetter = "";
		switch ( ending ) {
			case GameMain.EndingFlag.DepressionEnd:
				delayedMessages.Add( "Goodbye, cruel world." );
				lastLetter = "You have suffered for long enough. You suffer every day, yet you keep on living. Enough. If there's such an easy way out, why do you keep struggling? Society never wanted you anyways. You were always alone in this world. Nobody is going to miss you.\n\nYet, tears roll down your cheeks as you put your head into the noose. Could life really have been different? Would it really have been possible for you to be happy?\n\nWell...none of that matters now. This is the end.\n\nGoodbye, cruel world...";
				break;
			case GameMain.EndingFlag.HealthEnd:
				delayedMessages.Add( "I can't...move...anymore..." );
				lastLetter = "You feel terrible. Dizzy, nauseous, a splitting headache, and your entire body aches. You try to get up, but you can barely even move your arms and legs. Coughing to the point where you almost suffocate, you realize you should take better care of yourself.\n\nBut you can't even get up anymore. And despite the pain, you're starting to feel sleepy. It couldn't be...that it's already...too late...?\n\nAs you think that, you slowly lose consciousness...";
				break;
			case GameMain.EndingFlag.RentEnd:
				delayedMessages.Add( "When life collapses" );
				lastLetter = "You read the letter again, and again, and again. But its contents do not change. You, who cannot even go outside without having a panic attack, will be homeless by the end of the week. Your home, the only safe place in this merciless world, will be taken from you.\n\nThat's where it has to end. There is nothing left in your life. Your life was already incredibly cruel, and it will only get worse from here on. If that is how life will be...\n\n...then you would much prefer death.";
				break;
			case GameMain.EndingFlag.SocietyEnd:
				// Only this ending overrides the black background set above.
				Camera.main.backgroundColor = Color.white;
				delayedMessages.Add( "A new life" );
				lastLetter = "You step outside. You walk around in the open. You interact with people on the street. You buy from store clerks without any trouble. And then, at some point, you start to notice.\n\nOnly a short time ago, you were unable to even go outside. Yet here you are, freely walking through crowded streets. Talking to strangers. Free to go wherever you want to go without fear of humiliation.\n\nNaturally, this life is still far from perfect. But you've overcome problems others couldn't even imagine. No matter what problems you will face in the future, you will overcome them.\n\nStep by step, you will overcome all obstacles to live the life you want to live, go where you want to go, and do what you want to do. The future is looking bright.";
				break;
		}
		// Example: an ending on day 42 appends "(Play time: 42 days)" to the letter.
		delayedMessages.Add( lastLetter + "\n\n(Play time: " + GameMain.day + " days)" );
		
		GMsg( "`delay" );
		GMsg( "`endbox" );
	}
	
	/// <summary>
	/// Only enqueues; nothing shows until Update releases the line.
	/// </summary>
	public void GMsg( string message ) {
		backlog.Add( message );
	}
	
	/// <summary>
	/// Queued so that the image changes in step with the messages; ApplyPicture applies it at
	/// once.
	/// </summary>
	public void ChangePicture( string name ) {
		delayedMessages.Add( name );
		GMsg( "`picture" );
	}
	
	/// <summary>
	/// The number is how many numbered variants a picture has, and the name reflects that. -1
	/// (unknown name) leaves the current images as they are, 0 loads the bare name, and a positive
	/// count picks a random suffix from 1 to that count.
	/// </summary>
	public void ApplyPicture( string name ) {
		int i = -1;
		switch ( name ) {
			case "anime":
				i = 5;
				break;
			case "board":
				i = 5;
				break;
			case "game":
				i = 5;
				break;
			case "general":
				i = 5;
				break;
			case "manga":
				i = 5;
				break;
			case "mmo":
				i = 5;
				break;
			case "welfare":
				i = 3;
				break;
			case "work":
				i = 5;
				break;
			case "shopanime":
				i = 0;
				break;
			case "shopfood":
				i = 0;
				break;
			case "shopgames":
				i = 0;
				break;
			case "shopmanga":
				i = 0;
				break;
			case "outside":
				i = 0;
				break;
		}
		if ( i == -1 ) return;
		string frontImage = name;
		if ( i > 0 ) {
			// Next(i) returns 0 to i-1, so for "welfare" (3) this gives welfare1, welfare2 or
			// welfare3.
			int rnd = new System.Random().Next( i ) + 1;
			frontImage += rnd;
		}
		// Every front image has a matching backdrop named with a "back" suffix, e.g.
		// "welfare2back".
		string backImage = frontImage + "back";
		foregroundStyle_normal.background = (Texture2D)Resources.Load( frontImage );
		foregroundStyle.normal = foregroundStyle_normal;
		backgroundStyle_normal.background = (Texture2D)Resources.Load( backImage );
		backgroundStyle.normal = backgroundStyle_normal;
	}
	
	public void ChangeSound( string name ) {
		delayedMessages.Add( name );
		GMsg( "`bgsound" );
	}
	
	/// <summary>
	/// Plays the named clip looped, or stops playback for "Silence" or while muted; currentsound is
	/// updated in every case.
	/// </summary>
	public void ApplySound( string name ) {
		currentsound = name;
		if ( name == "Silence" || mute ) {
			backgroundChannel.Stop();
			// Cleared as in MuteButton, so the next request reloads even the same clip.
			backgroundSound = null;
		}
		else {
			// Asking again for the clip already playing returns early, so the sound does not
			// restart at each scene change.
			if ( backgroundSound != null ) {
				if ( backgroundSound.name == name ) return;
			}
			try {
				backgroundSound = (AudioClip)Resources.Load( name );
				backgroundChannel.clip = backgroundSound;
				backgroundChannel.loop = true;
				
				backgroundChannel.Play();
			}
			catch ( Exception ) {
				backgroundSound = (AudioClip)Resources.Load( "BackgroundNoisePassive" );
				backgroundChannel.clip = backgroundSound;
				backgroundChannel.loop = true;
				
				backgroundChannel.Play();
			}
		}
	}
	
	/// <summary>
	/// Same queueing as GMsg.
	/// </summary>
	public void Msg( string message ) {
		GMsg( message );
	}
	
	/// <summary>
	/// Food produces no messages here; other types queue a sound, a picture, a line and a pause.
	/// </summary>
	public void ItemFeedback( Item item ) {
		if ( item.type == Item.ItemType.Food ) return;
		
		ChangeSound( "BackgroundNoisePassive" );
		switch ( item.type ) {
			case Item.ItemType.Anime:
				ChangePicture( "anime" );
				GMsg( "You watch " + item.name + "." );
				break;
			case Item.ItemType.Manga:
				ChangePicture( "manga" );
				GMsg( "You read " + item.name + "." );
				break;
			case Item.ItemType.Game:
				ChangePicture( "game" );
				// usesLeft tells a game still in progress ("play") from one just completed
				// ("finish").
				if ( item.usesLeft > 0 ) {
					GMsg( "You play " + item.name + "." );
				}
				else
					GMsg( "You finish " + item.name + "." );
				break;
		}
		GMsg( "`delay" );
	}
	
	/// <summary>
	/// The `day tag syncs the displayed day when this line appears.
	/// </summary>
	public void DayFeedback( int day ) {
		ChangeSound( "BackgroundNoisePassive" );
		ChangePicture( "general" );
		GMsg( "Day " + day + " has started.`day" );
	}
	
	/// <summary>
	/// Zero queues nothing. Either sign uses an absolute `cash sync, so the panel jumps to
	/// GameMain.cash when the line shows.
	/// </summary>
	public void CashFeedback( int amount ) {
		if ( amount != 0 ) {
			if ( amount < 0 ) {
				GMsg( "You spend " + currency + Math.Abs( amount ) + ".`cash" );
			}
			else {
				GMsg( "You gain " + currency + amount + "!`cash" );
			}
		}
	}
	
	public void DepressionFeedback( int amount ) {
		if ( amount != 0 ) {
			if ( amount > 0 ) {
				GMsg( "Your depression increases by " + amount + ".`depression" );
			}
			else {
				GMsg( "Your depression decreases by " + Math.Abs( amount ) + ".`depression" );
			}
		}
	}
	
	public void CourageFeedback( int amount ) {
		if ( amount != 0 ) {
			if ( amount > 0 ) {
				GMsg( "You gain " + amount + " courage.`courage" );
			}
			else {
				GMsg( "You lose " + Math.Abs( amount ) + " courage.`courage" );
			}
		}
	}
	
	public void SocialFeedback( int amount ) {
		if ( amount != 0 ) {
			if ( amount > 0 ) {
				GMsg( "You gain " + amount + " social contact.`social" );
			}
			else {
				GMsg( "You lose " + Math.Abs( amount ) + " social contact.`social" );
			}
		}
	}
	
	public void HopeFeedback( int amount ) {
		if ( amount != 0 ) {
			if ( amount > 0 ) {
				GMsg( "You gain " + amount + " hope.`hope" );
			}
			else {
				GMsg( "You lose " + Math.Abs( amount ) + " hope.`hope" );
			}
		}
	}
	
	public void HealthFeedback( int amount ) {
		if ( amount != 0 ) {
			if ( amount > 0 ) {
				GMsg( "Your health increases by " + amount + ".`health" );
			}
			else {
				GMsg( "Your health decreases by " + Math.Abs( amount ) + ".`health" );
			}
		}
	}
	
	/// <summary>
	/// Uses a relative delta. Example: amount 50 queues "`cash`50", adding 50 to the displayed cash
	/// even if other changes to GameMain.cash are still queued.
	/// </summary>
	public void ParentFeedback( int amount ) {
		if ( amount != 0 ) {
			GMsg( "You receive " + currency + amount + " from your parents.`cash`" + amount );
		}
	}
	
	public void WelfareFeedback( int amount ) {
		if ( amount != 0 ) {
			GMsg( "You receive " + currency + amount + " in welfare.`cash`" + amount );
		}
	}
	
	public void MMOSubscriptionFeedback( int amount ) {
		if ( amount != 0 ) {
			// The amount is negated because paying lowers cash: 30 becomes "`cash`-30".
			GMsg( "You pay " + currency + amount + " for your MMO subscription.`cash`" + ( -amount ) );
		}
	}
	
	public void RentFeedback( int amount ) {
		if ( amount != 0 ) {
			GMsg( "You pay " + currency + amount + " in rent.`cash`" + ( -amount ) );
		}
	}
	
	public void IllnessFeedback( int amount ) {
		GMsg( "You are unable to do anything today due to illness." );
	}
	
	public void FoodFeedback( Item item ) {
		GMsg( "You eat your " + item.name + "." );
	}
	
	public void FoodFailedFeedback() {
		// The `health tag syncs displayed health at this line, so any health change GameMain has
		// already applied shows here.
		GMsg( "You don't have anything to eat today!`health" );
	}
	
	/// <summary>
	/// Only checks GameMain.items for any remaining Food item; a message box is queued when none is
	/// left.
	/// </summary>
	public void FoodFinishFeedback() {
		bool foodLeft = false;
		for ( int i = 0; i < GameMain.items.Count; i++ ) {
			if ( GameMain.items[i].type == Item.ItemType.Food ) {
				foodLeft = true;
				break;
			}
		}
		if ( !foodLeft ) {
			delayedMessages.Add( "That was your last food. It is\n recommended that you buy new food." );
			GMsg( "`messagebox" );
		}
	}
	
	public void BoardFeedback() {
		ChangeSound( "BackgroundNoiseActive" );
		ChangePicture( "board" );
		GMsg( "You spend your day browsing textboards." );
		GMsg( "`delay" );
	}
	
	public void MMOFeedback() {
		ChangeSound( "BackgroundNoiseActive" );
		ChangePicture( "mmo" );
		GMsg( "You play MMORPGs all day." );
		GMsg( "`delay" );
	}
	
	public void InvoluntaryMMOFeedback() {
		ChangeSound( "BackgroundNoiseActive" );
		ChangePicture( "mmo" );
		GMsg( "You decide to spend today playing that one awesome MMO again." );
		GMsg( "`delay" );
	}
	
	public void OutsideFeedback() {
		ChangePicture( "outside" );
		ChangeSound( "Silence" );
		GMsg( "You muster up all of your courage and step outside." );
		GMsg( "`delay" );
	}
	
	/// <summary>
	/// Chooses text by social band: 0–10, 11–20 and so on up to 91–95; 96 or more queues nothing.
	/// Example: social 45 falls below 51 and picks the "nobody recognized you" text.
	/// </summary>
	public void OutsideFinishFeedback() {
		if ( GameMain.social < 11 ) {
			delayedMessages.Add( "That was one of the worst experiences you've ever had in your life." );
		}
		else if ( GameMain.social < 21 ) {
			delayedMessages.Add( "The outside world was absolutely terrifying." );
		}
		else if ( GameMain.social < 31 ) {
			delayedMessages.Add( "That was extremely stressful. Fortunately the streets were practically empty." );
		}
		else if ( GameMain.social < 41 ) {
			delayedMessages.Add( "You managed to spend some time outside by avoiding people." );
		}
		else if ( GameMain.social < 51 ) {
			delayedMessages.Add( "Walking past people was a scary experience, but fortunately nobody recognized you." );
		}
		else if ( GameMain.social < 61 ) {
			delayedMessages.Add( "You managed to walk through crowded streets." );
		}
		else if ( GameMain.social < 71 ) {
			delayedMessages.Add( "You were able to walk around outside, and even answered a question somebody asked you." );
		}
		else if ( GameMain.social < 81 ) {
			delayedMessages.Add( "You were no longer anxious about walking around in the open." );
		}
		else if ( GameMain.social < 91 ) {
			delayedMessages.Add( "While outside, you had casual conversations with people." );
		}
		else if ( GameMain.social < 96 ) {
			delayedMessages.Add( "The outside world...it isn't so bad after all." );
		}
		// Same limit as the last band, so a `messagebox is queued only when an argument was added
		// above.
		if ( GameMain.social < 96 ) {
			GMsg( "`messagebox" );
		}
	}
	
	public void WorkFeedback() {
		ChangeSound( "BackgroundNoiseActive" );
		ChangePicture( "work" );
		GMsg( "You spend all day doing work on the internet for money." );
		GMsg( "`delay" );
	}
	
	public void WelfareApplyFeedback() {
		ChangeSound( "BackgroundNoisePassive" );
		ChangePicture( "welfare" );
		GMsg( "You apply for welfare money." );
		GMsg( "`delay" );
	}
	
	/// <summary>
	/// Zero and positive amounts only log a line; a cut shows a message box with
	/// GameMain.welfare_income as it stands when this is called.
	/// </summary>
	public void WelfareChangeFeedback( int amount ) {
		if ( amount == 0 ) {
			GMsg( "However, your application was refused." );
		}
		else if ( amount > 0 ) {
			GMsg( "You will be granted an additional " + currency + amount + " per week in welfare!" );
		}
		else if ( amount < 0 ) {
			delayedMessages.Add( "The government has decided to lower your welfare income by " + currency + Math.Abs( amount ) + " to " + currency + GameMain.welfare_income + "." );
			GMsg( "`messagebox" );
		}
	}
	
	public void WelfareFailFeedback() {
		ChangeSound( "BackgroundNoisePassive" );
		ChangePicture( "welfare" );
		GMsg( "You spend all day preparing your application, but in the end you don't have the courage to send it." );
		GMsg( "`delay" );
	}
	
	public void WorkFinishFeedback( int amount ) {
		if ( amount == 0 ) {
			GMsg( "You were unable to find internet work today." );
		}
		else {
			GMsg( "You managed to earn " + currency + amount + " today.`cash" );
		}
	}
	
	/// <summary>
	/// ReturnToMain queues its picture and sound after the message box, and turns the action
	/// buttons on again.
	/// </summary>
	public void MMOFailFeedback() {
		delayedMessages.Add( "Your account is blocked until you pay your unpaid subscription fees." );
		GMsg( "`messagebox" );
		ReturnToMain();
	}
	
	public void MMOCantFeedback() {
		GMsg( "You strongly regret being unable to play your MMO." );
	}
	
	public void ParentDropFeedback( int amount ) {
		if ( amount != 0 ) {
			// GameMain.parent_income already holds the lowered value; zero means support has
			// stopped.
			if ( GameMain.parent_income > 0 ) {
				delayedMessages.Add( "Due to financial problems, your parents have decided to send you " + currency + Math.Abs( amount ) + " less per week. You now get " + currency + GameMain.parent_income + " per week." );
				GMsg( "`messagebox" );
			}
			else {
				delayedMessages.Add( "Your parents are in serious financial trouble, and they can no longer support you. You will no longer get money from your parents." );
				GMsg( "`messagebox" );
			}
		}
	}
	
	/// <summary>
	/// Duration picks the wording: below 2 "sick", 2 "very sick", 3 "incredibly sick", 4 or more
	/// "about to die".
	/// </summary>
	public void GetSickFeedback( int duration ) {
		if ( duration < 2 ) {
			delayedMessages.Add( "You feel sick." );
			GMsg( "`messagebox" );
		}
		else if ( duration < 3 ) {
			delayedMessages.Add( "You feel very sick." );
			GMsg( "`messagebox" );
		}
		else if ( duration < 4 ) {
			delayedMessages.Add( "You feel incredibly sick." );
			GMsg( "`messagebox" );
		}
		else {
			delayedMessages.Add( "You feel like you're about to die." );
			GMsg( "`messagebox" );
		}
	}
	#endregion
	
	#region Layout functions
	void DisplayTitle() {
		GUI.Box( new Rect( ConvertX( 30f ), ConvertY( 0f ), ConvertX( 40f ), ConvertY( 10f ) ), (Texture)Resources.Load( "title" ), pictureStyle );
	}
	
	/// <summary>
	/// Shows the delayed display copies, not GameMain's values.
	/// </summary>
	void DisplayStats() {
		Rect room = new Rect( ConvertX( 2.5f ), ConvertY( 12.5f ), ConvertX( 20f ), ConvertY( 40f ) );
		GUI.Box( room, "Day " + lday + "\n\nCash: " + currency + lcash + "\n\nDepression: " + ldepression + "\n\nCourage: " + lcourage + "\nHope: " + lhope + "\nHealth: " + lhealth + "\n\nSocial contact: " + lsocial, itemListStyle );
	}
	
	/// <summary>
	/// Builds the text newest first and drops everything from the first backtick on, so tags never
	/// show.
	/// </summary>
	void DisplayLog() {
		string newlog = "";
		for ( int i = log.Count - 1; i > -1; i-- ) {
			if ( i > -1 ) {
				newlog = newlog + log[ i ].Split( new string[] { "`" }, StringSplitOptions.None )[ 0 ] + "\n";
			}
		}
		
		// The inner content height is fixed at 200 virtual units, whatever the log's length.
		logScrollPosition = GUI.BeginScrollView( new Rect( ConvertX( 25f ), ConvertY( 55f ), ConvertX( 50f ), ConvertY( 19.5f ) ), logScrollPosition, new Rect( ConvertX( 25f ), ConvertY( 55f ), ConvertX( 47.5f ), ConvertY( 200f ) ), false, true );
		
		GUI.TextArea( new Rect( ConvertX( 25f + 1f ), ConvertY( 55f ), ConvertX( 50 - 2f ), ConvertY( 200f ) ), newlog, logStyle );
		
		GUI.EndScrollView();
	}
	
	void DisplayItems() {
		// 7.5 units per row, with a floor equal to the visible area's height: up to 6 rows (45
		// units) fit, while 7 rows (52.5) make the view scroll.
		float boxHeight = showitems.Count * 7.5f;
		if ( boxHeight < 47.5f ) boxHeight = 47.5f;
		
		itemScrollPosition = GUI.BeginScrollView( new Rect( ConvertX( 5f ), ConvertY( 12.5f ), ConvertX( 65f ), ConvertY( 47.5f ) ), itemScrollPosition, new Rect( ConvertX( 5f ), ConvertY( 12.5f ), ConvertX( 62.5f ), ConvertY( boxHeight ) ), false, true );
		
		GUI.Box( new Rect( ConvertX( 5f ), ConvertY( 12.5f ), ConvertX( 62.5f ), ConvertY( 47.5f ) ), GUIContent.none, itemListStyle );
		
		for ( int i = 0; i < showitems.Count; i++ ) {
			string label = showitems[ i ].name;
			if ( mode == MenuMode.Shop ) {
				label = label + " (" + currency + showitems[ i ].price + ")";
			}
			// The selected row is drawn with the selected style and its click is ignored; any
			// other row selects itself when clicked.
			if ( selectedItem != i ) {
				if ( GUI.Button( new Rect( ConvertX( 5f ), ConvertY( 12.5f + 7.5f * i ), ConvertX( 62.5f ), ConvertY( 7.5f ) ), label, buttonStyle ) ) {
					selectedItem = i;
				}
			}
			else
				GUI.Button( new Rect( ConvertX( 5f ), ConvertY( 12.5f + 7.5f * i ), ConvertX( 62.5f ), ConvertY( 7.5f ) ), label, selectedButtonStyle );
		}
		
		GUI.EndScrollView();
		
		string itemText = "";
		
		// The detail panel is empty until a row is selected; in Shop mode it also shows the price.
		if ( selectedItem > -1 ) {
			var item = showitems[ selectedItem ];
			
			itemText = item.name + "\n\n";
			
			if ( mode == MenuMode.Shop ) {
				itemText = itemText + "Price: " + currency + item.price + "\n\n";
			}
			itemText = itemText + item.description;
		}
		
		GUI.Box( new Rect( ConvertX( 72.5f ), ConvertY( 12.5f ), ConvertX( 27.5f ), ConvertY( 47.5f ) ), itemText, itemListStyle );
	}
	
	void DisplayUseButton( string text ) {
		if ( GUI.Button( new Rect( ConvertX( 20f ), ConvertY( 65f ), ConvertX( 20f ), ConvertY( 5f ) ), text, buttonStyle ) ) {
			UseItemButton();
		}
	}
	
	void DisplayCancelButton() {
		if ( GUI.Button( new Rect( ConvertX( 60f ), ConvertY( 65f ), ConvertX( 20f ), ConvertY( 5f ) ), "Back", buttonStyle ) ) {
			ReturnToMain();
		}
	}
	
	/// <summary>
	/// GameMain.BuyItem decides whether the purchase succeeds; a false result is reported as not
	/// enough money.
	/// </summary>
	void DisplayBuyButton() {
		if ( GUI.Button( new Rect( ConvertX( 20f ), ConvertY( 65f ), ConvertX( 20f ), ConvertY( 5f ) ), "Buy", buttonStyle ) ) {
			if ( selectedItem < 0 ) {
				messageBox = new MessageBox( "Please select an item to buy first." );
			}
			else if ( GameMain.BuyItem( showitems[ selectedItem ] ) ) {
				messageBox = new MessageBox( "Bought " + showitems[ selectedItem ].name + "!" );
				
				// The log line's `cash tag syncs the displayed cash once the line is released.
				GMsg( "Bought " + showitems[ selectedItem ].name + " (" + currency + showitems[ selectedItem ].price + ").`cash" );
				
				// Rebuilding the list drops items that are now sold out and clears the selection,
				// whose index could otherwise point at the wrong item.
				FilterShopItems( filterType );
			}
			else {
				messageBox = new MessageBox( "You don't have enough money to buy that!" );
			}
		}
	}
	
	/// <summary>
	/// Shows the shop stock for one category, leaving out items that are sold out or not yet
	/// released; any type other than Anime, Manga or Game shows food.
	/// </summary>
	void FilterShopItems( Item.ItemType type ) {
		filterType = type;
		selectedItem = -1;
		
		List< Item > items;
		switch ( type ) {
			case Item.ItemType.Anime:
				items = GameMain.anime;
				break;
			case Item.ItemType.Manga:
				items = GameMain.manga;
				break;
			case Item.ItemType.Game:
				items = GameMain.games;
				break;
			default:
				items = GameMain.food;
				break;
		}
		
		showitems = new List< Item >();
		for ( int i = 0; i < items.Count; i++ ) {
			if ( !items[ i ].soldOut && items[ i ].Released() ) showitems.Add( items[ i ] );
		}
		
		// Each tab switch also queues a shop picture, which plays through the backlog like any
		// other.
		ChangeSound( "BackgroundNoisePassive" );
		switch ( type ) {
			case Item.ItemType.Anime:
				ChangePicture( "shopanime" );
				break;
			case Item.ItemType.Manga:
				ChangePicture( "shopmanga" );
				break;
			case Item.ItemType.Game:
				ChangePicture( "shopgames" );
				break;
			case Item.ItemType.Food:
				ChangePicture( "shopfood" );
				break;
		}
	}
	#endregion
	
	#region Mode layout functions
	/// <summary>
	/// Unity may call this several times a frame; buttons report clicks as true only on the
	/// matching event, so each handler runs once per click.
	/// </summary>
	void OnGUI() {
		if ( !ready ) return;
		
		// Once an ending is set and its box is up, only the box is drawn, with no background or
		// menus.
		if ( GameMain.endingFlag != GameMain.EndingFlag.None ) {
			if ( messageBox != null ) {
				if ( messageBox.ending ) {
					messageBox.Display();
					return;
				}
			}
		}
		
		GUI.Box( new Rect( ConvertX( 0f ), ConvertY( 0f ), ConvertX( VIRTUAL_WIDTH ), ConvertY( VIRTUAL_HEIGHT ) ), "", backgroundStyle );
		
		// The scene picture is framed in the middle only on the log screens; the item and shop
		// screens cover that area.
		if ( mode == MenuMode.Main || mode == MenuMode.GoToSleep ) {
			GUI.Box( new Rect( ConvertX( 25f ), ConvertY( 16.25f ), ConvertX( 50f ), ConvertY( 37.5f ) ), "", foregroundStyle );
		}
		
		switch ( mode ) {
			case MenuMode.None:
				break;
			case MenuMode.Main:
				DisplayTitle();
				DisplayStats();
				DisplayLog();
				
				if ( messageBox != null ) {
					messageBox.Display();
				}
				else if ( allowaction && backlogempty ) {
					if ( GUI.Button( new Rect( ConvertX( SIDE_BUTTON_X ), ConvertY( 10f ), ConvertX( 20f ), ConvertY( 5f ) ), "Buy things online", buttonStyle ) ) {
						BuyButton();
					}
					if ( GUI.Button( new Rect( ConvertX( SIDE_BUTTON_X ), ConvertY( 15f ), ConvertX( 20f ), ConvertY( 5f ) ), "Browse textboards", buttonStyle ) ) {
						BrowseButton();
					}
					
					if ( GUI.Button( new Rect( ConvertX( SIDE_BUTTON_X ), ConvertY( 20f ), ConvertX( 20f ), ConvertY( 5f ) ), "Watch anime", buttonStyle ) ) {
						AnimeButton();
					}
					if ( GUI.Button( new Rect( ConvertX( SIDE_BUTTON_X ), ConvertY( 25f ), ConvertX( 20f ), ConvertY( 5f ) ), "Read manga", buttonStyle ) ) {
						MangaButton();
					}
					if ( GUI.Button( new Rect( ConvertX( SIDE_BUTTON_X ), ConvertY( 30f ), ConvertX( 20f ), ConvertY( 5f ) ), "Play games", buttonStyle ) ) {
						GameButton();
					}
					if ( GUI.Button( new Rect( ConvertX( SIDE_BUTTON_X ), ConvertY( 35f ), ConvertX( 20f ), ConvertY( 5f ) ), "Play MMORPGs", buttonStyle ) ) {
						MMOButton();
					}
					
					if ( GUI.Button( new Rect( ConvertX( SIDE_BUTTON_X ), ConvertY( 40f ), ConvertX( 20f ), ConvertY( 5f ) ), "Go outside", buttonStyle ) ) {
						OutsideButton();
					}
					
					if ( GUI.Button( new Rect( ConvertX( SIDE_BUTTON_X ), ConvertY( 45f ), ConvertX( 20f ), ConvertY( 5f ) ), "Do internet work", buttonStyle ) ) {
						WorkButton();
					}
					if ( GUI.Button( new Rect( ConvertX( SIDE_BUTTON_X ), ConvertY( 50f ), ConvertX( 20f ), ConvertY( 5f ) ), "Apply for welfare", buttonStyle ) ) {
						WelfareButton();
					}
					
					if ( GUI.Button( new Rect( ConvertX( SIDE_BUTTON_X ), ConvertY( 55f ), ConvertX( 20f ), ConvertY( 5f ) ), "View items", buttonStyle ) ) {
						ItemButton();
					}
					
					String muteLabel = "Mute";
					if ( mute ) muteLabel = "Unmute";
					if ( GUI.Button( new Rect( ConvertX( 90f ), ConvertY( 70f ), ConvertX( 7.5f ), ConvertY( 2.5f ) ), muteLabel, buttonStyle ) ) {
						MuteButton();
					}
				}
				break;
			case MenuMode.GoToSleep:
				DisplayTitle();
				DisplayStats();
				DisplayLog();
				
				if ( messageBox != null ) {
					messageBox.Display();
				}
				else if ( backlogempty ) {
					if ( GUI.Button( new Rect( ConvertX( SIDE_BUTTON_X ), ConvertY( 10f ), ConvertX( 20f ), ConvertY( 5f ) ), "Go to sleep", buttonStyle ) ) {
						// Mode is switched before EndDay so that feedback EndDay queues is drawn
						// on the main screen.
						mode = MenuMode.Main;
						GameMain.EndDay();
					}
				}
				break;
			case MenuMode.Item:
				DisplayItems();
				
				if ( messageBox != null ) {
					messageBox.Display();
				}
				else if ( GUI.Button( new Rect( ConvertX( 40f ), ConvertY( 65f ), ConvertX( 20f ), ConvertY( 5f ) ), "Back", buttonStyle ) ) {
					ReturnToMain();
				}
				break;
			case MenuMode.Anime:
				DisplayItems();
				
				if ( messageBox != null ) {
					messageBox.Display();
				}
				else {
					DisplayUseButton( "Watch" );
					
					DisplayCancelButton();
				}
				break;
			case MenuMode.Manga:
				DisplayItems();
				
				if ( messageBox != null ) {
					messageBox.Display();
				}
				else {
					DisplayUseButton( "Read" );
					
					DisplayCancelButton();
				}
				break;
			case MenuMode.Game:
				DisplayItems();
				
				if ( messageBox != null ) {
					messageBox.Display();
				}
				else {
					DisplayUseButton( "Play" );
					
					DisplayCancelButton();
				}
				break;
			case MenuMode.Shop:
				// The item list is hidden behind a message box, but the category tabs and the cash
				// figure stay drawn.
				if ( messageBox == null ) {
					DisplayItems();
				}
				
				// The active tab is drawn in the selected style and ignores clicks; the other tabs
				// refilter the list.
				if ( filterType == Item.ItemType.Food )
					GUI.Button( new Rect( ConvertX( 5f ), ConvertY( 5f ), ConvertX( 20f ), ConvertY( 5f ) ), "Food", selectedButtonStyle );
				else if ( GUI.Button( new Rect( ConvertX( 5f ), ConvertY( 5f ), ConvertX( 20f ), ConvertY( 5f ) ), "Food", buttonStyle ) ) {
					FilterShopItems( Item.ItemType.Food );
				}
				if ( filterType == Item.ItemType.Anime )
					GUI.Button( new Rect( ConvertX( 25f ), ConvertY( 5f ), ConvertX( 20f ), ConvertY( 5f ) ), "Anime", selectedButtonStyle );
				else if ( GUI.Button( new Rect( ConvertX( 25f ), ConvertY( 5f ), ConvertX( 20f ), ConvertY( 5f ) ), "Anime", buttonStyle ) ) {
					FilterShopItems( Item.ItemType.Anime );
				}
				if ( filterType == Item.ItemType.Manga )
					GUI.Button( new Rect( ConvertX( 45f ), ConvertY( 5f ), ConvertX( 20f ), ConvertY( 5f ) ), "Manga", selectedButtonStyle );
				else if ( GUI.Button( new Rect( ConvertX( 45f ), ConvertY( 5f ), ConvertX( 20f ), ConvertY( 5f ) ), "Manga", buttonStyle ) ) {
					FilterShopItems( Item.ItemType.Manga );
				}
				if ( filterType == Item.ItemType.Game )
					GUI.Button( new Rect( ConvertX( 65f ), ConvertY( 5f ), ConvertX( 20f ), ConvertY( 5f ) ), "Games", selectedButtonStyle );
				else if ( GUI.Button( new Rect( ConvertX( 65f ), ConvertY( 5f ), ConvertX( 20f ), ConvertY( 5f ) ), "Games", buttonStyle ) ) {
					FilterShopItems( Item.ItemType.Game );
				}
				
				// Reads GameMain.cash directly, so the shop shows the balance at once, before any
				// queued cash line.
				GUI.TextArea( new Rect( ConvertX( 86.25f ), ConvertY( 5f ), ConvertX( 12.5f ), ConvertY( 5f ) ), "Cash: " + currency + GameMain.cash, itemListStyle );
				
				if ( messageBox != null ) {
					messageBox.Display();
				}
				else {
					DisplayBuyButton();
					
					DisplayCancelButton();
				}
				break;
		}
	}
	#endregion
	
	#region Button functions
	/// <summary>
	/// Opens the shop on the Food tab; allowaction stays set, so the main buttons come back on
	/// return.
	/// </summary>
	public void BuyButton() {
		FilterShopItems( Item.ItemType.Food );
		mode = MenuMode.Shop;
	}
	
	/// <summary>
	/// allowaction is cleared before GameMain runs the action, so the buttons stay hidden while its
	/// feedback queues.
	/// </summary>
	public void BrowseButton() {
		allowaction = false;
		GameMain.BrowseBoards();
	}
	
	/// <summary>
	/// Builds a new list of only the owned items of this type, so GameMain.items is left unchanged.
	/// </summary>
	public void AnimeButton() {
		selectedItem = -1;
		showitems = new List< Item >();
		for ( int i = 0; i < GameMain.items.Count; i++ ) {
			if ( GameMain.items[ i ].type == Item.ItemType.Anime ) {
				showitems.Add( GameMain.items[ i ] );
			}
		}
		mode = MenuMode.Anime;
	}
	
	public void MangaButton() {
		selectedItem = -1;
		showitems = new List< Item >();
		for ( int i = 0; i < GameMain.items.Count; i++ ) {
			if ( GameMain.items[ i ].type == Item.ItemType.Manga ) {
				showitems.Add( GameMain.items[ i ] );
			}
		}
		mode = MenuMode.Manga;
	}
	
	public void GameButton() {
		selectedItem = -1;
		showitems = new List< Item >();
		for ( int i = 0; i < GameMain.items.Count; i++ ) {
			if ( GameMain.items[ i ].type == Item.ItemType.Game ) {
				showitems.Add( GameMain.items[ i ] );
			}
		}
		mode = MenuMode.Game;
	}
	
	public void MMOButton() {
		allowaction = false;
		GameMain.PlayMMO();
	}
	
	public void OutsideButton() {
		allowaction = false;
		// A false result means the player did not go out; the day action is offered again after
		// the message box.
		if ( !GameMain.GoOutside() ) {
			messageBox = new MessageBox( "You stand in front of your door, but you can't bring up the courage to open it." );
			
			allowaction = true;
		}
	}
	
	public void WorkButton() {
		allowaction = false;
		
		GameMain.WorkOnline();
	}
	
	public void WelfareButton() {
		allowaction = false;
		
		GameMain.ApplyForWelfare();
	}
	
	public void ItemButton() {
		selectedItem = -1;
		// Shares GameMain's own list rather than copying it, so later changes to the inventory
		// show on this screen.
		showitems = GameMain.items;
		mode = MenuMode.Item;
	}
	
	public void StatusButton() {
	}
	
	/// <summary>
	/// Muting stops playback and clears the clip, so that unmuting reloads currentsound instead of
	/// being skipped by the same-name check in ApplySound.
	/// </summary>
	public void MuteButton() {
		if ( mute ) {
			mute = false;
			ApplySound( currentsound );
		}
		else {
			mute = true;
			backgroundChannel.Stop();
			backgroundSound = null;
		}
	}
	
	//Interactions with current item data
	
	public void UseItemButton() {
		// Mode returns to Main before Entertainment so its feedback appears on the main screen.
		if ( selectedItem > -1 ) {
			mode = MenuMode.Main;
			GameMain.Entertainment( showitems[ selectedItem ] );
		}
		else
			messageBox = new MessageBox( "Please select an item to use first." );
	}
	
	/// <summary>
	/// Queues the general picture and active sound, then lets the player choose an action again.
	/// </summary>
	public void ReturnToMain() {
		ChangePicture( "general" );
		ChangeSound( "BackgroundNoiseActive" );
		mode = MenuMode.Main;
		allowaction = true;
	}
	
	#endregion
	
	/// <summary>
	/// OnGUI has no case for Status, so in that mode only the background is drawn; None draws the
	/// same.
	/// </summary>
	public enum MenuMode {
		None,
		Main,
		GoToSleep,
		Item,
		Anime,
		Manga,
		Game,
		Shop,
		Status,
	}
	
	/// <summary>
	/// Styles are static and rebuilt on every Start; ApplyPicture later swaps the foreground and
	/// background textures in place.
	/// </summary>
	public static void InitializeStyles() {
		pictureStyle = new GUIStyle();
		pictureStyle.stretchHeight = true;
		pictureStyle.stretchWidth = true;
		
		// One font object is shared by every text style below.
		Font font = (Font)Resources.Load( "fixedsys500c" );
		
		buttonStyle_normal = new GUIStyleState();
		buttonStyle_normal.background = (Texture2D)Resources.Load( "button" );
		
		buttonStyle_selected = new GUIStyleState();
		buttonStyle_selected.background = (Texture2D)Resources.Load( "button_selected" );
		
		buttonStyle_hover = new GUIStyleState();
		buttonStyle_hover.background = (Texture2D)Resources.Load( "button_hover" );
		
		buttonStyle = new GUIStyle();
		buttonStyle.normal = buttonStyle_normal;
		buttonStyle.hover = buttonStyle_hover;
		buttonStyle.active = buttonStyle_selected;
		buttonStyle.alignment = TextAnchor.MiddleCenter;
		buttonStyle.font = font;
		buttonStyle.wordWrap = true;
		
		// All three states use the selected texture, so a selected button neither changes on hover
		// nor looks clickable.
		selectedButtonStyle = new GUIStyle();
		selectedButtonStyle.normal = buttonStyle_selected;
		selectedButtonStyle.hover = buttonStyle_selected;
		selectedButtonStyle.active = buttonStyle_selected;
		selectedButtonStyle.font = font;
		selectedButtonStyle.alignment = TextAnchor.MiddleCenter;
		selectedButtonStyle.wordWrap = true;
		
		windowstyle_normal = new GUIStyleState();
		windowstyle_normal.background = (Texture2D)Resources.Load( "button" );
		
		windowstyle = new GUIStyle();
		windowstyle.normal = windowstyle_normal;
		windowstyle.font = font;
		windowstyle.fontSize = 14;
		windowstyle.wordWrap = true;
		
		logStyle_normal = new GUIStyleState();
		logStyle_normal.background = (Texture2D)Resources.Load( "logwindow" );
		
		logStyle = new GUIStyle();
		logStyle.normal = logStyle_normal;
		logStyle.font = font;
		logStyle.fontSize = 14;
		logStyle.wordWrap = true;
		
		itemListStyle_normal = new GUIStyleState();
		itemListStyle_normal.background = (Texture2D)Resources.Load( "itemwindow" );
		
		itemListStyle = new GUIStyle();
		itemListStyle.normal = itemListStyle_normal;
		itemListStyle.font = font;
		itemListStyle.fontSize = 14;
		itemListStyle.alignment = TextAnchor.MiddleCenter;
		itemListStyle.wordWrap = true;
		
		headerStyle = new GUIStyle();
		headerStyle.font = font;
		headerStyle.fontSize = 24;
		headerStyle.alignment = TextAnchor.MiddleCenter;
		
		storyStyle = new GUIStyle();
		storyStyle.font = font;
		storyStyle.fontSize = 16;
		storyStyle.alignment = TextAnchor.MiddleCenter;
		storyStyle.wordWrap = true;
		
		messageBoxStyle = new GUIStyle();
		messageBoxStyle.font = font;
		
		messageBoxStyle.wordWrap = true;
		messageBoxStyle.alignment = TextAnchor.MiddleCenter;
		
		messageBoxStyle.fontSize = 14;
		
		backgroundStyle = new GUIStyle();
		backgroundStyle_normal = new GUIStyleState();
		// Starts on the same textures Start loads into frontPicture and backPicture.
		backgroundStyle_normal.background = (Texture2D)Resources.Load( "general2back" );
		backgroundStyle.normal = backgroundStyle_normal;
		
		foregroundStyle = new GUIStyle();
		foregroundStyle_normal = new GUIStyleState();
		foregroundStyle_normal.background = (Texture2D)Resources.Load( "general2" );
		foregroundStyle.normal = foregroundStyle_normal;
		foregroundStyle.stretchHeight = true;
		foregroundStyle.stretchWidth = true;
	}
}
