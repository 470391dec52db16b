/*
 * Drives the shop scene through ShopScene and the Android stubs, then checks the labels, saved
 * PlayerPrefs, DianJinDemo's static fields, the account's points and the Android calls that
 * AndroidJavaObject.Call logs. The constructor resets the shared static state before each test,
 * and Answer injects a listener message as if Java had sent it.
 */
using System;
using System.IO;
using com.unity3d.player;
using UnityEngine;
using Xunit;

// The tests share the engine's static state, so they stay in one class, which xunit runs one test at a time.
public class ShopTests {
	/// <summary>
	/// Receives every Debug.Log line, so calls logged as "Android: name(args)" can be checked with
	/// Contains.
	/// </summary>
	private readonly StringWriter output = new StringWriter();

	/// <summary>
	/// GameObjects are not cleared here; each Start builds a newer scene that GameObject.Find
	/// returns instead of the old one.
	/// </summary>
	public ShopTests() {
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		UnityPlayer.currentActivity = new DianJinActivity();
		DianJinDemo.smm2 = 0;
		DianJinDemo.bird2 = 0;
	}

	private static void Answer(string methodName, string message) {
		UnityPlayer.UnitySendMessage("DianJinPlatformListener", methodName, message);
	}

	[Fact]
	public void StartInitialisesThePlatformAndTurnsOfferWallEventsOn() {
		ShopScene.Start();
		Assert.Contains("Android: initialize(0, YOUR_APP_KEY)", output.ToString());
		Assert.Contains("Android: showOfferWallState()", output.ToString());
	}

	[Fact]
	public void ItemsBoughtBeforeShowAndSellForFive() {
		PlayerPrefs.SetInt("j3", 1);
		// With 5 points and j3 saved, the j3 label reads (5M币), and one click leaves 5 − 5 = 0 in
		// both the balance and the account.
		UnityPlayer.currentActivity.points = 5;
		ShopScene.Start();
		Assert.Equal("(30M币)", ShopScene.shop.f_1.text);
		Assert.Equal("(5M币)", ShopScene.shop.f_3.text);
		ShopScene.Click("j3");
		Assert.Equal(0, DianJinDemo.balance);
		Assert.Equal(0, UnityPlayer.currentActivity.points);
	}

	[Fact]
	public void BalanceLabelShowsTheAccountAfterThePoll() {
		ShopScene.Start();
		// Set after Start, so only a poll during the next 16 frames of 0.25 seconds can show 42.
		UnityPlayer.currentActivity.points = 42;
		ShopScene.Play(4);
		Assert.Equal("现有 42 M币", ShopScene.shop.f_total.text);
	}

	[Theory]
	[InlineData("j1", 1, 30)]
	[InlineData("j2", 2, 50)]
	[InlineData("j3", 3, 50)]
	public void BuyingWithEnoughPointsSavesTheItem(string item, int status, float price) {
		UnityPlayer.currentActivity.points = 60;
		ShopScene.Start();
		ShopScene.Click(item);
		// For j1, 60 − 30 = 30 remains; for j2 and j3, 60 − 50 = 10 remains.
		Assert.Equal(60 - price, DianJinDemo.balance);
		Assert.Equal(60 - price, UnityPlayer.currentActivity.points);
		Assert.Equal("1", DianJinDemo.consumeResult);
		Assert.True(PlayerPrefs.HasKey(item));
		Assert.Equal(status, PlayerPrefs.GetInt("status"));
		ShopScene.Play(1);
		// The bought item's label, picked by status − 1, reads (5M币) after a second of frames.
		Assert.Equal("(5M币)", new[] { ShopScene.shop.f_1, ShopScene.shop.f_2, ShopScene.shop.f_3 }[status - 1].text);
		Assert.Equal(item == "j1", output.ToString().Contains("Android: hideBanner()"));
	}

	[Theory]
	[InlineData("j1")]
	[InlineData("j4")]
	public void ShortOfPointsOrJ4OpensTheOfferWall(string item) {
		ShopScene.Start();
		ShopScene.Click(item);
		Assert.Contains("Android: openOfferWall()", output.ToString());
		Assert.DoesNotContain("Android: consume", output.ToString());
		Assert.False(PlayerPrefs.HasKey(item));
		Assert.Equal("offer wall closed", DianJinDemo.offerCloseMsg);
	}

	[Fact]
	public void SecondClickInsideTheCooldownIsIgnored() {
		UnityPlayer.currentActivity.points = 60;
		ShopScene.Start();
		ShopScene.Click("j1");
		// The second click comes one 0.25-second frame later, so only one price of 30 is taken
		// from 60.
		ShopScene.Click("j1");
		Assert.Equal(30, DianJinDemo.balance);
		Assert.Equal(30, UnityPlayer.currentActivity.points);
	}

	[Fact]
	public void ListenerKeepsBalanceAndConsumeAnswers() {
		ShopScene.Start();
		// The balance is already 0 after the first poll, so this asserts that the negative answer
		// is not kept as −5.
		Answer("getBalanceResponse", "-5");
		Assert.Equal(0, DianJinDemo.balance);
		Answer("consumeResponse", "3");
		Assert.Equal("0", DianJinDemo.consumeResult);
	}

	[Fact]
	public void AwardAddsToTheBalanceUnlessEmptyOrUnreadable() {
		UnityPlayer.currentActivity.points = 10;
		ShopScene.Start();
		Answer("onAppActivatedResponse", "2.5");
		Assert.Equal(12.5f, DianJinDemo.balance);
		Answer("onAppActivatedResponse", "");
		Answer("onAppActivatedResponse", "many");
		Assert.Equal(12.5f, DianJinDemo.balance);
	}
}
