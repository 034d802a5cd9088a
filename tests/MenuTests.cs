/*
 * Drives the game's start-up and menu pages through the Play harness and checks object heights,
 * textures, PlayerPrefs values and lines written to the captured console log. Each test opens its
 * own Play in a using block, so every static is reset and the first scene booted before it starts.
 * Dispose then restores the console and fails the test if any script logged an exception. Most
 * tests start from ToMenu, which waits seven seconds so the menu's buttons have settled. The waits
 * between clicks give each page's slide time to finish before heights are read.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartupFadesThePlaneInAndOpensTheMenuThreeSecondsLater()
	{
		using (var play = new Play())
		{
			// After 1.7 seconds the plane is fully opaque but Menu is not yet logged. The next 1.4
			// seconds bring the total to 3.1, past the point where it is.
			play.Do("wait 1.7");
			Assert.Equal(1f, play.Find("Plane").transform.renderer.material.color.a);
			Assert.DoesNotContain("scene: Menu", play.Log);
			play.Do("wait 1.4");
			// [\s\S]* matches across line breaks, so this checks that the three scene lines appear
			// in this order, not just that each is present.
			Assert.Matches("scene: PremenuLoader[\\s\\S]*scene: Premenu[\\s\\S]*scene: Menu", play.Log);
		}
	}

	[Fact]
	public void MenuOpensWithDefaultsScaledGuiCashButtonsAdAndMusic()
	{
		using (var play = new Play().ToMenu())
		{
			// With every static and pref reset, these are the defaults written on the way to the
			// menu: one level unlocked, train 1 open and train 5 shut.
			Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
			Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Train1unlocked));
			Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Train5unlocked));
			Assert.Equal(new Rect(0, 0, 200, 100).ToString(), play.Find("Play").guiTexture.pixelInset.ToString());
			Assert.Equal("0", play.Find("Cash").guiText.text);
			Assert.Equal(36, play.Find("Cash").guiText.fontSize);
			// The third argument compares to three decimal places; Play rests at 0.082 here, while
			// later tests expect 0.13 after a page returns to the menu.
			Assert.Equal(0.082f, play.Y("Play"), 3);
			Assert.Equal(0.92f, play.Y("Money"), 3);
			Assert.Equal(0.99f, play.Y("Cash"), 3);
			Assert.Contains("sound: Menu plays Menumusic", play.Log);
			Assert.Contains("ad: MENU", play.Log);
		}
	}

	[Fact]
	public void ASaveKeepsItsValuesWhenTheMenuWritesTheDefaults()
	{
		using (var play = new Play())
		{
			// These are set before ToMenu, so writing the defaults must keep existing keys;
			// Train2unlocked, never set, still gets "false".
			PlayerPrefs.SetInt(gameEnum.Money, 700);
			PlayerPrefs.SetString(gameEnum.Train3unlocked, "true");
			play.ToMenu();
			Assert.Equal("700", play.Find("Cash").guiText.text);
			Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Train3unlocked));
			Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Train2unlocked));
		}
	}

	[Fact]
	public void SettingsPageSlidesInAndSethomeBringsTheMenuBack()
	{
		using (var play = new Play().ToMenu())
		{
			// Each page change needs its own wait: the settings page lands with Sound at 0.06
			// while Play has moved below the screen, shown by a negative y.
			play.Do("click Settings", "wait 2.5");
			Assert.Equal(0.06f, play.Y("Sound"), 3);
			Assert.Equal(0.85f, play.Y("Settingstitle"), 3);
			Assert.True(play.Y("Play") < 0);
			play.Do("click Sethome", "wait 2.7");
			Assert.True(play.Y("Sound") < 0);
			Assert.Equal(0.13f, play.Y("Play"), 3);
		}
	}

	[Fact]
	public void SoundButtonMutesAndUnmutes()
	{
		using (var play = new Play().ToMenu())
		{
			// Each click on Sound flips AudioListener.volume between 0 and 1 and swaps its texture
			// between Mute and Unmute.
			play.Do("click Settings", "wait 2.5", "click Sound");
			Assert.Equal(0, AudioListener.volume);
			Assert.Equal("Mute", play.Find("Sound").guiTexture.texture.name);
			play.Do("click Sound");
			Assert.Equal(1, AudioListener.volume);
			Assert.Equal("Unmute", play.Find("Sound").guiTexture.texture.name);
		}
	}

	[Fact]
	public void StoreOpensFromTheMenuOrTheTrainPageAndReturnsThere()
	{
		using (var play = new Play().ToMenu())
		{
			play.Do("click Money", "wait 2");
			Assert.Equal(0.25f, play.Y("Noads"), 3);
			Assert.True(play.Y("Play") < 0);
			play.Do("click Storehome", "wait 3");
			Assert.Equal(0.13f, play.Y("Play"), 3);
			Assert.True(play.Y("Noads") < 0);
			// Level1 opens the train page, so here Storehome must return to it, bringing Select
			// back to 0.05 while Play stays off-screen.
			play.Do("click Play", "wait 2.5", "click Level1", "wait 2.5", "click Money", "wait 2");
			Assert.Equal(0.25f, play.Y("Noads"), 3);
			Assert.True(play.Y("Select") < 0);
			play.Do("click Storehome", "wait 2.5");
			Assert.Equal(0.05f, play.Y("Select"), 3);
			Assert.True(play.Y("Noads") < 0);
			Assert.True(play.Y("Play") < 0);
		}
	}

	[Fact]
	public void StorePurchasesAnswerUnpaidAndChangeNothing()
	{
		using (var play = new Play().ToMenu())
		{
			play.Do("click Money", "wait 2", "click Noads", "click Unlockalllevelss", "click Unlockalltrains", "click Noads");
			Assert.Contains("billing: noads not paid", play.Log);
			Assert.Contains("billing: unlockalllevels not paid", play.Log);
			Assert.Contains("billing: unlockalltrains not paid", play.Log);
			// Splitting on a string gives one more piece than it has matches, so Length - 1 counts
			// the noads answers; Noads was clicked twice.
			Assert.Equal(2, play.Log.Split("billing: noads").Length - 1);
			Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
			Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Train2unlocked));
			Assert.DoesNotContain("Purchased", play.Log);
		}
	}

	[Fact]
	public void PaidPurchasesRemoveAdsAndUnlockEverythingOnce()
	{
		using (var play = new Play().ToMenu())
		{
			// From here on, purchases are answered as paid, so each store button takes effect.
			GoogleIAB.AnswerPaid(true);
			play.Do("click Money", "wait 2", "click Noads", "click Unlockalllevelss", "click Unlockalltrains");
			Assert.Contains("ad: ads removed", play.Log);
			Assert.Equal(11, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
			Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Train5unlocked));
			// The log's length marks where the repeat clicks begin, so the next check reads only
			// what they wrote: owned items must not reach billing again.
			int before = play.Log.Length;
			play.Do("click Unlockalllevelss", "click Unlockalltrains", "click Storehome", "wait 3", "click Play", "wait 2.5", "click Levelnext", "wait 1", "click Level10", "wait 2.5", "click Next");
			Assert.DoesNotContain("billing", play.Log.Substring(before));
			Assert.Equal(10, Menu.Levelnumber);
			Assert.Equal("Unlock", play.Find("Select").guiTexture.texture.name);
			play.Do("click Select", "wait 1.5", "click Nothing");
			Assert.Contains("scene: LEVEL10", play.Log);
			// The split arithmetic reduces to the count of "ad: " lines minus the count of "ad:
			// ads removed" lines. Equal to 1, it allows one ad, such as the menu's own, and none
			// on loading LEVEL10.
			Assert.Equal(1, play.Log.Split("ad: ").Length - 1 - play.Log.Split("ad: ads removed").Length + 1);
		}
	}

	[Fact]
	public void LevelPageOpensPagesLevelsAndRefusesLockedOnes()
	{
		using (var play = new Play().ToMenu())
		{
			play.Do("click Play", "wait 2.5");
			Assert.Equal(0.15f, play.Y("Levelbg"), 3);
			Assert.Equal(0.5f, play.Alpha("Level1"));
			Assert.True(play.Y("Levelplay") < 0);
			Assert.Equal("Levelspage", play.Find("Ground").transform.renderer.material.mainTexture.name);
			play.Do("click Levelnext", "wait 1");
			// One Levelnext shifts the level list one unit left and dims the button to 0.2, the
			// last page being reached.
			Assert.Equal(-1f, play.Find("LevelsDrag").transform.position.x);
			Assert.Equal(0.2f, play.Alpha("Levelnext"), 3);
			play.Do("click Levelprevious", "wait 1", "click Level2", "wait 2.5");
			Assert.Equal(0f, play.Find("LevelsDrag").transform.position.x);
			Assert.True(play.Y("Select") < 0);
			play.Do("click Levelhome", "wait 3");
			Assert.Equal(0.13f, play.Y("Play"), 3);
			Assert.Equal("Grass", play.Find("Ground").transform.renderer.material.mainTexture.name);
			play.Do("click Play", "wait 2.5", "click Level1", "wait 2.5");
			Assert.Equal(0.05f, play.Y("Select"), 3);
			Assert.True(play.Y("Levelbg") < 0);
			Assert.Equal(1, Menu.Levelnumber);
		}
	}

	[Fact]
	public void DraggingTheLevelListRightMovesItAndLeftDoesNot()
	{
		using (var play = new Play().ToMenu())
		{
			// A leftward drag leaves the list at x = 0, while a rightward one moves it to between
			// 0.1 and 1 within 0.1 seconds.
			play.Do("click Play", "wait 2.5", "drag Levelbg -300");
			Assert.Equal(0f, play.Find("LevelsDrag").transform.position.x);
			play.Do("drag Levelbg 300", "wait 0.1");
			Assert.InRange(play.Find("LevelsDrag").transform.position.x, 0.1f, 1f);
		}
	}

	[Fact]
	public void TrainChoiceShowsEachTrainAndLocksSelect()
	{
		using (var play = new Play().ToMenu())
		{
			play.Do("click Play", "wait 2.5", "click Level1", "wait 2.5");
			Assert.True(play.Find("Engine1").activeSelf);
			Assert.False(play.Find("Engine2").activeSelf);
			Assert.Equal("Unlock", play.Find("Select").guiTexture.texture.name);
			play.Do("click Next");
			Assert.True(play.Find("Engine2").activeSelf);
			Assert.False(play.Find("Engine1").activeSelf);
			Assert.True(play.Find("Bogie2").activeSelf);
			Assert.False(play.Find("Bogie1").activeSelf);
			Assert.Equal("Lock", play.Find("Select").guiTexture.texture.name);
			// Select on a locked train loads nothing; four Nexts from train 2 stop at 5, and
			// Previous takes it back to 4.
			play.Do("click Select", "wait 1.5", "click Next", "click Next", "click Next", "click Next");
			Assert.DoesNotContain("scene: Loading", play.Log);
			Assert.Equal(5, Menu.Trainnumber);
			play.Do("click Previous", "click Upgradehome", "wait 3");
			Assert.Equal(4, Menu.Trainnumber);
			Assert.True(play.Y("Select") < 0);
			Assert.Equal(0.15f, play.Y("Levelbg"), 3);
		}
	}

	[Fact]
	public void BuyingNeedsMoreThanThePriceAndChargesOnce()
	{
		using (var play = new Play().ToMenu())
		{
			play.Do("click Play", "wait 2.5", "click Level1", "wait 2.5", "click Next");
			// 25000 does not buy train 2, but 30000 does: the price charged is 25000, leaving
			// 30000 - 25000 = 5000. The second click charges nothing more.
			PlayerPrefs.SetInt(gameEnum.Money, 25000);
			play.Do("click Upgradebuy");
			Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Train2unlocked));
			PlayerPrefs.SetInt(gameEnum.Money, 30000);
			play.Do("click Upgradebuy", "click Upgradebuy");
			Assert.Equal(5000, PlayerPrefs.GetInt(gameEnum.Money));
			Assert.Equal("5000", play.Find("Cash").guiText.text);
			Assert.Equal("Unlock", play.Find("Select").guiTexture.texture.name);
		}
	}

	[Fact]
	public void SelectLoadsTheChosenLevelThroughLoading()
	{
		using (var play = new Play().ToMenu())
		{
			// Half a second after Select the Loading scene is current, and one more second brings
			// LEVEL1 with Leveltarget.currentlevel set to 1.
			play.Do("click Play", "wait 2.5", "click Level1", "wait 2.5", "click Select", "wait 0.5");
			Assert.Equal("Loading", Application.loadedLevelName);
			play.Do("wait 1");
			Assert.Equal("LEVEL1", Application.loadedLevelName);
			Assert.Equal(1, Leveltarget.currentlevel);
		}
	}

	[Fact]
	public void MoreGamesAndShareButtonsAnswerOnEveryMenuPage()
	{
		using (var play = new Play().ToMenu())
		{
			// Moregames, Levelmoregames, Upgrademoregames and Storemoregames each log one
			// more-games ad, giving the four counted below; Facebooks logs a share line.
			play.Do("click Moregames", "click Settings", "wait 2.5", "click Facebooks", "click Sethome", "wait 3",
				"click Play", "wait 2.5", "click Levelmoregames", "click Level1", "wait 2.5", "click Upgrademoregames",
				"click Money", "wait 2", "click Storemoregames");
			Assert.Equal(4, play.Log.Split("ad: more games").Length - 1);
			Assert.Contains("share: ", play.Log);
			Assert.Equal("_", PlayerPrefs.GetString("oldgames"));
			Assert.Equal("newgms", PlayerPrefs.GetString("newgamename"));
		}
	}
}
