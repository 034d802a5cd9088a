/*
 * Plays the train game's level 1 through the Play helper and checks what results. Play takes
 * scripted input such as "click Name", "wait seconds" and "hold Name seconds". Its Drive, Station,
 * Hold, Run and Finish helpers move play on to a given point, station, condition or level end.
 * Each test opens its own Play in a using block. It then reads the scene objects, the static
 * fields of the game scripts, saved PlayerPrefs and the text log of sounds, ads, scenes and
 * physics events.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void LevelStartSpawnsTheChosenTrainAndRunsTheCameraIntro()
	{
		using (var play = new Play().ToMenu())
		{
			play.Do("click Play", "wait 2.5", "click Level1", "wait 2.5", "click Select", "wait 1.2");
			var camera = play.Find("Camera").transform;
			// The camera intro goes through fixed points: (20, 10, -20) at this moment and (-20,
			// 15, 30) one second later. After that the camera follows the train at an offset of
			// (0, 8, -20).
			Assert.Equal("(20, 10, -20)", camera.position.ToString());
			// With the default choice, Train1 is the player's body. Only its first bogie is
			// active, and the goods set-up and second stop points stay off.
			Assert.Equal("Playerbody", play.Find("Train1").tag);
			Assert.True(play.Find("Bogie1").activeInHierarchy);
			Assert.False(play.Find("Bogie2").activeInHierarchy);
			Assert.False(play.Find("Emptywagon1").activeSelf);
			Assert.True(play.Find("Point1").activeSelf);
			Assert.False(play.Find("Point2").activeSelf);
			Assert.True(play.Find("Passenger1").activeSelf);
			Assert.False(play.Find("Goodstransfer").activeSelf);
			Assert.Equal(50, play.Find("Train1").rigidbody.maxAngularVelocity);
			Assert.Equal(1, Leveltarget.currentlevel);
			Assert.Equal("false", PlayerPrefs.GetString("isLevelCompleted"));
			play.Do("wait 1");
			Assert.Equal("(-20, 15, 30)", camera.position.ToString());
			play.Do("wait 2", "hold Accel 1", "wait 3");
			Assert.Equal(play.Train + new Vector3(0, 8, -20), camera.position);
			// The level's allowed finish time must come out between 110 and 117 seconds.
			Assert.InRange(Leveltarget.mee.Finishedtime, 110, 117);
		}
	}

	[Fact]
	public void AccelHornsThenRunsTheEngineSlowAndFastAndLettingGoBrakes()
	{
		using (var play = new Play().ToMenu().ToLevel(1))
		{
			play.Do("hold Accel 4.75");
			// The log must hold Horn, then Slowengine, then Fastengine in that order. [\s\S]* lets
			// any text, newlines included, lie between them.
			Assert.Matches("Train1 plays Horn[\\s\\S]*Train1 plays Slowengine[\\s\\S]*Train1 plays Fastengine", play.Log);
			// The speed bands are 90 to 96 after 4.75 held seconds, and 65 to 71 one second after
			// letting go. It drops to 0 after four more seconds, and then the engine sound has
			// stopped.
			Assert.InRange(Move.Speed, 90, 96);
			play.Do("wait 1");
			Assert.InRange(Move.Speed, 65, 71);
			Assert.Matches("Fastengine[\\s\\S]*Brakesound plays Brake[\\s\\S]*Slowengine", play.Log);
			play.Do("wait 4");
			Assert.Equal(0, Move.Speed);
			Assert.False(play.Find("Train1").GetComponent<AudioSource>().isPlaying);
			// Splitting on "Horn" gives one more piece than the word's count, so this asserts the
			// horn played exactly once.
			Assert.Equal(1, play.Log.Split("Horn").Length - 1);
		}
	}

	[Fact]
	public void AStopInsideThePlatformCountsOnceAndPassengersGetOff()
	{
		using (var play = new Play().ToMenu().ToLevel(1))
		{
			// Drive(380) stops short of the platform and Drive(406) stops inside it. Only the
			// second raises finishcount, to 1.
			play.Drive(380);
			Assert.Equal(0, Move.finishcount);
			play.Drive(406);
			Assert.Equal(1, Move.finishcount);
			float z = play.Find("Passenger1").transform.position.z;
			// Moving off again must not count the stop a second time. Meanwhile the passenger
			// walks forward in z with its animation playing. After five seconds the passenger and
			// Frontborder1 are both gone.
			play.Do("hold Accel 0.2", "wait 1");
			Assert.Equal(1, Move.finishcount);
			Assert.True(play.Find("Passenger1").transform.position.z > z);
			Assert.True(play.Find("Passenger1").animation.isPlaying);
			Assert.True(play.Find("Frontborder1").activeSelf);
			play.Do("wait 5");
			Assert.False(play.Find("Passenger1").activeSelf);
			Assert.False(play.Find("Frontborder1").activeSelf);
			// The second station takes finishcount to 2. The level-complete popup is still hidden
			// there.
			play.Station(2);
			Assert.Equal(2, Move.finishcount);
			Assert.True(play.Find("default").GetComponent<SkinnedMeshRenderer>().enabled);
			Assert.False(play.Find("Levelcomplete").activeSelf);
		}
	}

	[Fact]
	public void AGoodsTrainUnloadsAndSwapsAWagonForAnEmptyOne()
	{
		using (var play = new Play().ToMenu())
		{
			// The purchase is answered as paid before the store clicks. The run then picks the
			// goods train with Next and expects Goodstransfer active instead of Passenger1.
			GoogleIAB.AnswerPaid(true);
			play.Do("click Money", "wait 2", "click Unlockalltrains", "click Storehome", "wait 3", "click Play", "wait 2.5", "click Level1", "wait 2.5", "click Next", "click Select", "wait 4.5");
			Assert.True(play.Find("Goodstransfer").activeSelf);
			Assert.False(play.Find("Passenger1").activeSelf);
			play.Station(1);
			var wagons = play.Find("Train2").transform.FindChild("Bogie2");
			Assert.False(wagons.FindChild("Wagon1").gameObject.activeSelf);
			Assert.True(wagons.FindChild("Emptywagon1").gameObject.activeSelf);
			// After unloading at station 1, the loaded wagon is swapped for the empty one under
			// Train2's Bogie2. Goods1 is left unparented and visible at x = 12.
			Assert.NotNull(play.Find("Goodstransfer1").transform.FindChild("Bogie2"));
			var goods = play.Find("Goods1").transform;
			Assert.Null(goods.parent);
			Assert.True(goods.renderer.enabled);
			Assert.Equal(12, goods.position.x);
		}
	}

	[Fact]
	public void FinishingTheLevelQuicklyPaysTheTimeBonusAndOpensTheNextLevel()
	{
		using (var play = new Play().ToMenu().ToLevel(1).Finish())
		{
			play.Do("wait 1");
			// A quick finish shows a level score of 10500 and a total of 26250. The total is saved
			// as Money, and LevelsUnlocked becomes 2.
			Assert.Equal("10500", play.Find("Levelscore").guiText.text);
			Assert.Equal("26250", play.Find("Totalscore").guiText.text);
			Assert.Equal(26250, PlayerPrefs.GetInt(gameEnum.Money));
			Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
			Assert.True(Camcheck.isnearfinish);
			Assert.Contains("sound: Levelcomplete plays Levelcompletemusic", play.Log);
			Assert.Contains("ad: LEVEL_COMPLETE", play.Log);
			// Facebook, more games and Next are clicked in turn. Next returns to the Menu scene
			// with Levelnumber 2, with the level selector shown at y 0.05 and the Play button
			// moved off screen (y below 0).
			play.Do("click Facebookl", "click Moregames", "click Next", "wait 3");
			Assert.Contains("share: ", play.Log);
			Assert.Contains("ad: more games", play.Log);
			Assert.Equal("Menu", Application.loadedLevelName);
			Assert.Equal(2, Menu.Levelnumber);
			// The third argument compares the two floats rounded to 3 decimals.
			Assert.Equal(0.05f, play.Y("Select"), 3);
			Assert.True(play.Y("Play") < 0);
		}
	}

	[Fact]
	public void ASlowFinishPaysTwiceTheScoreAndAReplayUnlocksNothingMore()
	{
		using (var play = new Play().ToMenu().ToLevel(1).Finish())
		{
			// The extra 55 seconds make the replay a slow finish. Its total is 21000, twice the
			// quick run's 10500. Money adds up to 26250 + 21000 = 47250, while LevelsUnlocked
			// stays at 2.
			play.Do("wait 1", "click Restart", "wait 3.5", "wait 55");
			Assert.Equal("LEVEL1", Application.loadedLevelName);
			play.Finish().Do("wait 1");
			Assert.Equal("21000", play.Find("Totalscore").guiText.text);
			Assert.Equal(26250 + 21000, PlayerPrefs.GetInt(gameEnum.Money));
			Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		}
	}

	[Fact]
	public void NextAfterTheLastLevelReturnsToTheMenuItself()
	{
		using (var play = new Play().ToMenu())
		{
			GoogleIAB.AnswerPaid(true);
			// Every level is unlocked and Level10 is picked from the second page of levels.
			play.Do("click Money", "wait 2", "click Unlockalllevelss", "click Storehome", "wait 3", "click Play", "wait 2.5", "click Levelnext", "wait 1", "click Level10", "wait 2.5", "click Select", "wait 4.5");
			// After the last level, Next shows the main menu, not the level selector. So Play sits
			// at y 0.082, Select is off screen and islevelcomplete is cleared.
			play.Finish().Do("wait 1", "click Next", "wait 4");
			Assert.False(Menu.islevelcomplete);
			Assert.Equal(0.082f, play.Y("Play"), 3);
			Assert.True(play.Y("Select") < 0);
		}
	}

	[Fact]
	public void OvershootingTheFirstPlatformFailsAndTheFailPopupWorks()
	{
		using (var play = new Play().ToMenu().ToLevel(1))
		{
			// When the first platform is overshot, the fail popup shows first. Move.iscrashed
			// turns true only later, with Frontborder1 as the part that was hit.
			play.Hold(() => play.Find("Levelfail").activeSelf);
			Assert.False(Move.iscrashed);
			Assert.False(crashcheck.iscrashed);
			play.Run(() => Move.iscrashed);
			Assert.Equal("Frontborder1", frontcheck.crashname);
			play.Do("wait 1");
			Assert.Equal(0, Move.Speed);
			Assert.Equal(0.71f, play.Y("Title"), 3);
			// This failure plays no crash sound, unlike the obstacle crash tested further down.
			Assert.DoesNotContain("Crash", play.Log);
			Assert.Contains("ad: LEVEL_FAIL", play.Log);
			// With the popup up, the Accel click only logs that the button is off screen. Restart
			// loads LEVEL1 a second time: splitting on "scene: LEVEL1" gives 3 pieces, so 2 loads.
			play.Do("click Accel", "click Moregames", "click Restart", "wait 1");
			Assert.Contains("Accel is off screen", play.Log);
			Assert.Contains("ad: more games", play.Log);
			Assert.False(play.Find("Levelfail").activeSelf);
			Assert.Equal(2, play.Log.Split("scene: LEVEL1").Length - 1);
			play.Hold(() => play.Find("Levelfail").activeSelf);
			play.Do("wait 1", "click Home", "wait 1");
			Assert.Equal("Menu", Application.loadedLevelName);
		}
	}

	[Fact]
	public void MissingTheFirstStopFails()
	{
		using (var play = new Play().ToMenu().ToLevel(1))
		{
			// Driving past the platform without stopping leaves finishcount at 0. The level fails
			// 3.5 seconds later with no crashname, since no border was hit.
			play.Drive(416);
			Assert.Equal(0, Move.finishcount);
			Assert.False(play.Find("Levelfail").activeSelf);
			play.Do("wait 3.5");
			Assert.True(Move.iscrashed);
			Assert.True(play.Find("Levelfail").activeSelf);
			Assert.Null(frontcheck.crashname);
		}
	}

	[Fact]
	public void HittingTheObstacleCrashesWithAnExplosionAndTheCrashSound()
	{
		using (var play = new Play().ToMenu().ToLevel(1))
		{
			play.Station(1);
			play.Hold(() => crashcheck.iscrashed);
			play.Do("wait 0.5");
			// The explosion appears 5 units behind the train in z. The crash sound plays, the
			// train's engine volume drops to 0, and the explosion is gone two seconds later.
			Assert.Equal(play.Train.z - 5, play.Find("Explosion").transform.position.z);
			Assert.Contains("sound: Crashsound plays Crash", play.Log);
			Assert.Equal(0, play.Find("Train1").GetComponent<AudioSource>().volume);
			Assert.True(play.Find("Levelfail").activeSelf);
			Assert.Equal(0, Move.Speed);
			play.Do("wait 2");
			Assert.Null(play.Find("Explosion"));
		}
	}

	[Fact]
	public void HittingTheBufferAtTheLastStationCrashes()
	{
		using (var play = new Play().ToMenu().ToLevel(1))
		{
			play.Station(1);
			play.Station(2);
			play.Hold(() => crashcheck.iscrashed);
			// The buffer at the last station is hit at z = 1421.
			Assert.Equal(1421, play.Find("Explosion").transform.position.z);
			Assert.True(play.Find("Levelfail").activeSelf);
		}
	}

	[Fact]
	public void ACrashAfterTheLevelIsCompletedLeavesTheCompletePopup()
	{
		// A crash after the level is complete keeps the complete popup and never shows the fail
		// popup.
		using (var play = new Play().ToMenu().ToLevel(1).Finish())
		{
			play.Hold(() => crashcheck.iscrashed);
			Assert.True(play.Find("Levelcomplete").activeSelf);
			Assert.False(play.Find("Levelfail").activeSelf);
		}
	}

	[Fact]
	public void TheCrossingTrainStartsAtItsTriggerAndMeetingItCrashes()
	{
		using (var play = new Play().ToMenu().ToLevel(1))
		{
			var crossing = play.Find("Crossingtrain");
			play.Do("wait 2");
			// The crossing train waits at x = -300 until the train passes its trigger near 252.
			// The crash then puts it on layer 8 with mass 0.1 and interpolation, and the explosion
			// throws it. Ten seconds on, it is still within -300 to 300 in x.
			Assert.Equal(-300, crossing.transform.position.x);
			play.Drive(252);
			Assert.True(crossing.GetComponent<Loopmove>().enabled);
			play.Run(() => crashcheck.iscrashed);
			Assert.Equal(8, crossing.layer);
			Assert.Equal(0.1f, crossing.rigidbody.mass);
			Assert.Equal(RigidbodyInterpolation.Interpolate, crossing.rigidbody.interpolation);
			Assert.Contains("physics: Crossingtrain thrown by an explosion", play.Log);
			Assert.True(play.Find("Levelfail").activeSelf);
			play.Do("wait 10");
			Assert.InRange(crossing.transform.position.x, -300, 300);
		}
	}

	[Fact]
	public void CamtriggerTurnsTheCameraForItsSecondsAndSubwayFlagsFollowTheTrain()
	{
		using (var play = new Play().ToMenu().ToLevel(1))
		{
			// Passing z = 145 turns on the camera check for 4 to 5 seconds and sets the subway
			// flag. The flag is off again a second later. Once camview returns to 0, the camera is
			// back at the follow offset.
			play.Hold(() => play.Train.z > 145);
			Assert.True(Camcheck.iscamcheck);
			Assert.InRange(camfollow.camview, 4, 5);
			Assert.True(Camcheck.issubway);
			play.Do("wait 1");
			Assert.NotEqual(play.Train.x, play.Find("Camera").transform.position.x);
			Assert.False(Camcheck.issubway);
			play.Do("wait 4.1");
			Assert.False(Camcheck.iscamcheck);
			Assert.Equal(0, camfollow.camview);
			Assert.Equal(play.Train + new Vector3(0, 8, -20), play.Find("Camera").transform.position);
		}
	}

	[Fact]
	public void HintsSlowAndPauseTheGameTheFingerBlinksAndAccelResumes()
	{
		using (var play = new Play().ToMenu().ToLevel(1))
		{
			play.Hold(() => play.Train.z > 12);
			// The hint finger blinks from alpha 0.5 to 0. The game then runs at 0.05 time scale
			// until z = 32, returns to 1, and pauses at 0 1.1 seconds later.
			play.Run(() => play.Alpha("Finger1") == 0.5f);
			Assert.Equal(0.5f, play.Alpha("Finger1"));
			play.Run(() => play.Alpha("Finger1") == 0);
			Assert.Equal(0, play.Alpha("Finger1"));
			play.Do("wait 0.2");
			Assert.Equal(0.05f, Time.timeScale);
			Assert.Equal(0.25f, play.Find("Turntrack").transform.position.x);
			play.Hold(() => play.Train.z > 32);
			Assert.Equal(1, Time.timeScale);
			play.Do("wait 1.1");
			Assert.Equal(0, Time.timeScale);
			Assert.True(play.Alpha("Traintrack") > 0);
			play.Hold(() => play.Train.z > 47);
			play.Do("wait 1.1");
			Assert.Equal(0, Time.timeScale);
			Assert.Equal(0.28f, play.Find("Brake").transform.position.x, 3);
			// In the paused hint, a click on Accel sets the time scale back to 1.
			play.Do("click Accel");
			Assert.Equal(1, Time.timeScale);
		}
	}

	[Fact]
	public void RocksFallWhenTheTrainPassesAndFreezeLater()
	{
		using (var play = new Play().ToMenu().ToLevel(1))
		{
			play.Hold(() => play.Train.z > 155);
			// When the train passes z = 155, the rock gets mass 100000 and falls under physics.
			// After 3.1 seconds it is kinematic and frozen.
			var rock = play.Find("Rock1").rigidbody;
			Assert.Equal(100000, rock.mass);
			Assert.False(rock.isKinematic);
			play.Do("wait 3.1");
			Assert.True(rock.isKinematic);
		}
	}

	[Fact]
	public void BoostsPulseAndTheControlsAreScaled()
	{
		using (var play = new Play().ToMenu().ToLevel(1))
		{
			// At the 1280 by 720 screen, the Accel button's inset starts at x = 0 and is 150 wide.
			var inset = play.Find("Accel").guiTexture.pixelInset;
			Assert.Equal(0, inset.x);
			Assert.Equal(150, inset.width, 3);
			Assert.Contains("fgfg", play.Log);
			// Both boosts must change alpha within 0.2 seconds: Boost through its material colour
			// and Boost2 as read by Alpha.
			float boost = play.Find("Boost").transform.renderer.material.color.a, boost2 = play.Alpha("Boost2");
			play.Do("wait 0.2");
			Assert.NotEqual(boost, play.Find("Boost").transform.renderer.material.color.a);
			Assert.NotEqual(boost2, play.Alpha("Boost2"));
		}
	}

	[Fact]
	public void SmallPartsLogMarkScenesAndNameTheSavedKeys()
	{
		using (var play = new Play().ToMenu())
		{
			Assert.Contains("ffgfg", play.Log);
			Assert.True(play.Find("TestScenes").GetComponent<TestScenes>().isMenu);
			// The ordinal comparer sorts capitals before lower case. So "coinscollected" comes
			// last, after "LevelsUnlocked" and the five train keys.
			Assert.Equal(new[] { "LevelsUnlocked", "Train1", "Train2", "Train3", "Train4", "Train5", "coinscollected" }, System.Linq.Enumerable.OrderBy(Engine.Prefs.Keys, k => k, System.StringComparer.Ordinal));
			play.ToLevel(1);
			Assert.True(play.Find("TestScenes").GetComponent<TestScenes>().isIngame);
		}
	}
}
