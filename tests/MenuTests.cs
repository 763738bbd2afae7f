/*
 * Drives the menu scene through the shared Play harness: each test seeds PlayerPrefs, launches,
 * plays text commands with Do and asserts on the printed lines, on components found by object
 * name, and on what was written back to PlayerPrefs. Open writes today's login date so no daily
 * bonus changes the coin count, which lets coin checks use exact numbers. Several tests call
 * Launch a second time, because Launch resets the scripts' statics but leaves PlayerPrefs alone,
 * so a relaunch shows what the save really holds.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

public class MenuTests : Play
{
	/// <summary>Launches with the day's login bonus already taken, the given coins and language (1 JPN, 2 ENG).</summary>
	string Open(int coin = 0, int language = 2)
	{
		// Storing today's date under login marks the daily bonus as taken, so the coin count stays
		// exactly at the value set next.
		PlayerPrefs.SetString("login", DateTime.Today.ToString());
		PlayerPrefs.SetInt("coin", coin);
		PlayerPrefs.SetInt("language", language);
		PlayerPrefs.Save();
		return Launch();
	}

	static Button Nth(string name, int n)
	{
		// Counts only buttons with this object name, in the order Host.FindAll yields them;
		// ElementAt throws when fewer than n + 1 exist, which fails the test.
		return Host.FindAll<Button>().Where(b => b.gameObject.name == name).ElementAt(n);
	}

	[Fact]
	public void SettingsStartFromTheSavedValuesAndSaveThemOnClose()
	{
		PlayerPrefs.SetFloat("BGMmax", 0.5f);
		PlayerPrefs.SetFloat("SEmax", 0.25f);
		PlayerPrefs.SetFloat("Quamax", 2);
		Open();
		// One frame runs before the sliders and sources are read.
		Example.Frame();
		Assert.Equal(0.5f, Find<Slider>("bgmslider").value);
		Assert.Equal(2f, Find<Slider>("qualityslider").value);
		// The assertions expect each source's volume to be one plus its saved max: a BGMmax of 0.5
		// gives 1.5 and an SEmax of 0.25 gives 1.25.
		Assert.Equal(1.5f, Find<AudioSource>("mainBGM").volume);
		Assert.Equal(1.25f, Find<AudioSource>("buttonSE").volume);

		var panel = Find<Animator>("settings");
		Do("set");
		Assert.True(panel.GetBool("open"));
		Do("slider seslider 0.75");
		// Pressing qua once moves the saved quality of 2 to low, and close_set followed by a
		// one-second wait closes the panel and writes the settings.
		string output = Do("qua", "close_set", "wait 1");
		Assert.Contains("quality: low", output);
		Assert.False(panel.GetBool("open"));
		Assert.Equal(AnimatorCullingMode.CullUpdateTransforms, panel.cullingMode);
		// Closing also stores mat_cng as 1.
		Assert.Equal(1, PlayerPrefs.GetInt("mat_cng"));
		Assert.Equal(0.75f, PlayerPrefs.GetFloat("SEmax"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("BGMmax"));
		// The language key is written back unchanged, as 2.
		Assert.Equal(2, PlayerPrefs.GetInt("language"));
		// The new SE max of 0.75 reaches the source as 1 + 0.75 = 1.75.
		Assert.Equal(1.75f, Find<AudioSource>("buttonSE").volume);

		// A second press of qua switches the quality back to high.
		Assert.Contains("quality: high", Do("qua"));
	}

	[Fact]
	public void TutorialStepsAndClosesCreditRollsAndReviewOpensTheStore()
	{
		Open();
		Do("tutorial", "wait 1");
		var tutorial = Find<tutorialsys>("tutorial(Clone)");
		// While the tutorial is open, time is stopped.
		Assert.Equal(0f, Time.timeScale);
		Do("migi");
		// Pressing migi makes the hidari object active.
		Assert.True(Find<Transform>("hidari").gameObject.activeInHierarchy);
		// Four presses of next reach the end of the tutorial, which restores timeScale to 1 and
		// hides it.
		Assert.Contains("tutorialtext: next", Do("next", "next", "next", "next"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False(tutorial.gameObject.activeInHierarchy);

		Assert.Contains("credit(Clone): credit", Do("credit"));
		Assert.True(Find<Text>("credit(Clone)").gameObject.activeInHierarchy);
		// The credit object is hidden again once three seconds have passed.
		Do("wait 3");
		Assert.False(Find<Text>("credit(Clone)").gameObject.activeInHierarchy);

		// Only the start of the store address is checked.
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.", Do("revok"));
	}

	[Fact]
	public void FirstStartPicksTheSystemLanguageAndLangTogglesIt()
	{
		var culture = CultureInfo.CurrentCulture;
		// No language is saved, so the first start chooses it from the current culture; the
		// finally block restores the culture so later tests run under the original one.
		CultureInfo.CurrentCulture = new CultureInfo("ja-JP");
		string output;
		try { output = Launch(); }
		finally { CultureInfo.CurrentCulture = culture; }
		Assert.Contains("language: JPN", output);
		Assert.Contains("deletetext: データをけしますか?", output);
		Assert.Equal(1, PlayerPrefs.GetInt("language"));

		output = Do("lang");
		Assert.Contains("language: ENG", output);
		Assert.Contains("deletetext: Do you want to delete save data?", output);
		// The test expects the saved value to stay 1 after lang switches to English.
		Assert.Equal(1, PlayerPrefs.GetInt("language"));
		Assert.Contains("language: JPN", Do("lang"));
	}

	[Fact]
	public void StatusShopSellsALevelAtItsPriceAndSavesIt()
	{
		// Twelve coins cover the level-0 price of 5 but not the level-1 price of 10.
		Open(coin: 12);
		string output = Do("button agi");
		Assert.Contains("stetext: Increase the Agility ?", output);
		Assert.Contains("price: :5", output);
		Assert.True(Find<Animator>("buypanel").GetBool("open"));

		// Buying takes 12 - 5 = 7 coins left, raises ste0 from 0 to 1, closes the panel and shows
		// the next price of 10.
		output = Do("button steup");
		Assert.Contains("agiprice: :10", output);
		Assert.Contains("cointext: :7", output);
		Assert.False(Find<Animator>("buypanel").GetBool("open"));
		Assert.Equal(7, PlayerPrefs.GetInt("coin"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("ste0"));
		// The gauge width for level 1 is checked to three decimal places.
		Assert.Equal(-66.5f, Find<RectTransform>("agigauge").offsetMax.x, 3);

		// With 7 coins the price of 10 can't be paid, so a notenough popup appears instead of the
		// panel.
		Assert.Contains("notenough(Clone): Not enough coins", Do("button agi"));
		Assert.Contains("notenough(Clone) removed", Do("buyquit"));
		Launch();
		// After a relaunch the saved ste0 is read into allstatics.agi.
		Assert.Equal(1f, allstatics.agi);
	}

	[Fact]
	public void PriceGrowsWithTheLevelUntilTheCapShowsMaxAndStopsTheButton()
	{
		// Level 24 is one below the cap of 25, and Open shows its price as 125.
		PlayerPrefs.SetFloat("ste1", 24);
		Assert.Contains("engprice: :125", Open(coin: 200));
		// ste_close shuts the panel without buying, so steup is then not interactable and the
		// coins stay at 200.
		Do("button eng", "ste_close");
		Assert.False(Find<Animator>("buypanel").GetBool("open"));
		Assert.Contains("steup: not interactable", Do("button steup"));
		Assert.Equal(200, PlayerPrefs.GetInt("coin"));

		// Buying the last level leaves 200 - 125 = 75 coins and shows MAX, and the eng button
		// stops responding.
		string output = Do("button eng", "button steup");
		Assert.Contains("engprice: :MAX", output);
		Assert.Equal(75, PlayerPrefs.GetInt("coin"));
		Assert.Equal(25f, PlayerPrefs.GetFloat("ste1"));
		Assert.Contains("eng: not interactable", Do("button eng"));
	}

	[Fact]
	public void StatsSavedAboveTheCapAreRefundedOnce()
	{
		// Both values lie above the cap: ste0 is expected to come back as 20 and ste3 as 25.
		PlayerPrefs.SetFloat("ste0", 23);
		PlayerPrefs.SetFloat("ste3", 26.5f);
		Assert.Contains("cointext: :460", Open(coin: 20));
		// The expected total adds four refund amounts to the 20 coins in hand: 20 + 100 + 105 +
		// 110 + 125 = 460.
		Assert.Equal(20 + 100 + 105 + 110 + 125, PlayerPrefs.GetInt("coin"));
		Assert.Equal(20f, PlayerPrefs.GetFloat("ste0"));
		Assert.Equal(25f, PlayerPrefs.GetFloat("ste3"));
		// owap set to 1 marks the refund as done, so the second launch leaves the coins at 460
		// instead of paying again.
		Assert.Equal(1, PlayerPrefs.GetInt("owap"));
		Launch();
		Assert.Equal(460, PlayerPrefs.GetInt("coin"));
	}

	[Fact]
	public void ReachedAchievementPaysThirtyCoinsOnce()
	{
		// Twelve plays meet the second achievement's goal of 10, while acv0 set to 2 marks the
		// first one as claimed already.
		PlayerPrefs.SetInt("pnum", 12);
		PlayerPrefs.SetInt("acv0", 2);
		PlayerPrefs.SetFloat("level_0", 5.5f);
		string output = Open(coin: 5);
		Assert.Contains("jyoken: plays: 10", output);
		Assert.Contains("now: 12/10", output);
		Assert.Contains("now: 5.5/5.0", output);

		// Claiming node 1 adds 30 coins (5 + 30 = 35), stores acv1 as 2 and plays the button sound
		// once.
		output = Do("button acvnode(Clone) 1");
		Assert.Contains("coinget(Clone): +30", output);
		Assert.Contains("cointext: :35", output);
		Assert.Equal(2, PlayerPrefs.GetInt("acv1"));
		Assert.Equal(35, PlayerPrefs.GetInt("coin"));
		Assert.Single(Find<AudioSource>("buttonSE").shots);

		// Claimed now, claimed in the save, and still locked (12/50): none pays again.
		Assert.Contains("acvnode(Clone): not interactable", Do("button acvnode(Clone) 1"));
		Assert.Contains("acvnode(Clone): not interactable", Do("button acvnode(Clone) 0"));
		Assert.Contains("acvnode(Clone): not interactable", Do("button acvnode(Clone) 2"));
		// Claims survive a relaunch: node 1 still doesn't respond and the coins stay at 35.
		Launch();
		Assert.Contains("acvnode(Clone): not interactable", Do("button acvnode(Clone) 1"));
		Assert.Equal(35, PlayerPrefs.GetInt("coin"));
	}

	[Fact]
	public void ItemBookShowsOwnedItemsAndNoneForTheRest()
	{
		// Item 5 is owned three times; every other item has a count of zero.
		PlayerPrefs.SetInt("arts5", 3);
		Open();
		// The list holds 132 item nodes whether owned or not.
		Assert.Equal(132, Find<Transform>("itemlist").childCount);
		Assert.Equal("Skill Icons/item5", Nth("itemnode(Clone)", 5).GetComponentInChildren<Image>().sprite.name);
		// An unowned item's node has no sprite.
		Assert.Null(Nth("itemnode(Clone)", 4).GetComponentInChildren<Image>().sprite);

		string output = Do("button itemnode(Clone) 5");
		Assert.Contains("itemname: item5", output);
		Assert.Contains("itemrarity: rarity : ¥¥¥", output);
		Assert.Contains("itemcount: x3", output);
		// Unowned items show none, a dash for rarity and a count of x0.
		output = Do("button itemnode(Clone) 4");
		Assert.Contains("itemname: none", output);
		Assert.Contains("itemrarity: rarity : -", output);
		Assert.Contains("itemcount: x0", output);
	}

	[Fact]
	public void SoundTestSelectsPlaysAndStopsTracks()
	{
		Assert.Contains("tracktitle: 1.メニュー", Open());
		var main = Find<AudioSource>("mainBGM");
		// next steps from track 1 to track 2 and prints that track's area.
		string output = Do("next");
		Assert.Contains("tracktitle: 2.エリア000", output);
		Assert.Contains("trackarea: area000", output);
		// ss starts the selected track on mainBGM, and pressing it again stops it.
		Do("ss");
		Assert.True(main.isPlaying);
		Assert.Equal("Audio Source/bgm1", main.clip.name);
		Do("ss");
		Assert.False(main.isPlaying);
		// bs steps backwards and wraps: from track 2 one press reaches 1 and the next wraps to the
		// last of 6 tracks.
		Assert.Contains("tracktitle: 6.ゲームオーバー", Do("bs", "bs"));

		// Any saved hscr_3 unlocks a seventh track, so after the relaunch one bs from track 1
		// wraps to 7.
		PlayerPrefs.SetFloat("hscr_3", 100);
		Launch();
		Assert.Contains("tracktitle: 7.かくせい", Do("bs"));
	}

	[Fact]
	public void SixConfirmationsDeleteTheSaveAndReloadTheMenu()
	{
		PlayerPrefs.SetFloat("ste0", 3);
		Open(coin: 50);
		Do("del");
		Assert.True(Find<Animator>("deletepanel").GetBool("open"));
		// Five more confirmations only change the warning text; coins and stats are still saved.
		string output = Do("del2", "del2", "del2", "del2", "del2");
		Assert.Contains("deletetext: Really?", output);
		Assert.Contains("deletetext: This is the last notice.", output);
		Assert.Equal(50, PlayerPrefs.GetInt("coin"));
		Assert.Equal(3f, PlayerPrefs.GetFloat("ste0"));

		// The sixth confirmation deletes the save and, after 1.5 s, the menu reloads as a first
		// start: a fresh login bonus of 5 to 19 coins, no ste0 key and dcounter back at 0.
		output = Do("del2", "wait 1.5");
		Assert.Contains("deletetext: deleted.", output);
		Assert.Contains("logintext: ", output);
		Assert.InRange(PlayerPrefs.GetInt("coin"), 5, 19);
		Assert.False(PlayerPrefs.HasKey("ste0"));
		Assert.Equal(0, allstatics.dcounter);
	}

	[Fact]
	public void RankingSignsInAtStartAndShowsTheBoards()
	{
		// Sign-in happens during startup, before any command.
		Assert.Contains("login: True", Open());
		Assert.True(((PlayGamesPlatform)Social.Active).authenticated);
		// The ranking button prints the leaderboard UI call.
		Assert.Contains("Leaderboards: none", Do("ranking"));
	}

	[Fact]
	public void ShareCapturesTheScreenThenSharesTheMenuText()
	{
		Open();
		// tweet only captures the screen; the share follows one second later.
		string output = Do("tweet");
		Assert.Contains("CaptureScreenshot: image.png", output);
		Assert.DoesNotContain("Share:", output);
		// The image path lies in the per-test folder given as PERSISTENT_DATA_PATH.
		string image = " [" + folder + "/image.png]";
		output = Do("wait 1");
		Assert.Contains("Share: What is a treasure in the ruins full of mystery", output);
		Assert.Contains(image, output);
		Assert.True(File.Exists(Path.Combine(folder, "image.png")));
		// After switching language, key t shares the Japanese text.
		Assert.Contains("Share: ナゾだらけの遺跡に眠る財宝とは", Do("lang", "key t", "wait 1"));
	}

	[Fact]
	public void ShopListsFillWith22EntriesWhoseButtonsRaiseTheirVirtualButtons()
	{
		// Both lists are filled on start with 22 entries, the last being item 21.
		Assert.Contains("shopitem: item:21", Open());
		Assert.Equal(22, Find<Transform>("shoplist").childCount);
		Assert.Equal(22, Find<Transform>("zukanlist").childCount);
		// One frame passes before the virtual buttons are read.
		Example.Frame();
		// The name is passed as the failure message so a failing assertion shows which button was
		// not up.
		foreach (var name in new[] { "buy0", "equip21", "equiped21" }) Assert.True(CrossPlatformInputManager.GetButtonUp(name), name);

		// Clicking the sixth zukan node raises zukan5 and no other.
		Nth("zukannode(Clone)", 5).onClick.Invoke();
		Example.Frame();
		Assert.True(CrossPlatformInputManager.GetButtonUp("zukan5"));
		Assert.False(CrossPlatformInputManager.GetButtonUp("zukan4"));
	}

	[Fact]
	public void TitleEffectsBlinkPulseAndCountFrames()
	{
		Open();
		var icon = Find<Image>("tapicon");
		var text = Find<CanvasGroup>("taptext");
		Assert.Equal("tapicon0", icon.sprite.name);
		// After half a second the tap icon has changed sprite and the fps counter prints 60.
		Assert.Contains("fps: fps:60", Do("wait 0.5"));
		Assert.Equal("tapicon1", icon.sprite.name);
		// The tap text's alpha pulses, and the range allows for the pulse phase.
		Assert.InRange(text.alpha, 0.5f, 1.1f);
		Assert.NotEqual(1f, Find<Image>("titleglow").color.a);
		Assert.Equal(1f, Find<Transform>("startbutton").localPosition.y);
	}
}
