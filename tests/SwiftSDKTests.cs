/*
 * Runs each SwiftSDK job and compares the AndroidJavaObject.RecordedCalls log, in order, with the
 * exact "class.method(args)" lines built from the Ad, Pay and Activity constants. The constructor
 * resets the shared static state before every test: the log, the platform and the two private
 * handle fields. Activity matches how the object returned by GetStatic prints. The last test
 * switches to LinuxPlayer and expects nothing recorded.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class SwiftSDKTests
{
	const string Ad = "com.sdkUnity.UnityApiAbsorb.";
	const string Pay = "pay.unity.UnityPayAbsorb.";
	const string Activity = "com.unity3d.player.UnityPlayer.currentActivity";

	// Each test starts on Android with no handles yet, as the process does, so every job other
	// than initSdk also goes through the lazy creation of its Java class.
	public SwiftSDKTests()
	{
		// RecordedCalls is static and shared by every test, so without this each assertion would
		// also see calls left by earlier tests.
		AndroidJavaObject.RecordedCalls.Clear();
		Application.platform = RuntimePlatform.Android;
		// These names must match the private static fields exactly: for a wrong name GetField
		// returns null and the SetValue call throws NullReferenceException.
		foreach (string field in new[] { "mAdClass", "mPayClass" })
			typeof(SwiftSDK).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}

	[Fact]
	public void InitSdkStartsAdSideThenPaySide()
	{
		SwiftSDK.initSdk();
		// Assert.Equal compares the sequences element by element, so the ad side's two calls must
		// come before the pay side's two.
		Assert.Equal(new[] {
			Ad + "init(" + Activity + ")",
			Ad + "setHandleName(" + Activity + ",AdVedioCallBack)",
			Pay + "onCreate(" + Activity + ")",
			Pay + "setHandleName(PayCallback)" }, AndroidJavaObject.RecordedCalls);
	}

	[Fact]
	public void ShowAd()
	{
		SwiftSDK.ShowAd(3);
		SwiftSDK.newShowAd(2,7);
		Assert.Equal(new[] { Ad + "showAd(3)", Ad + "newShowAd(2,7)" }, AndroidJavaObject.RecordedCalls);
	}

	[Fact]
	public void NativeAd()
	{
		SwiftSDK.showNativeAd(1,10,20,300,250);
		SwiftSDK.closeNativeAd();
		Assert.Equal(new[] { Ad + "showNativeAd(1,10,20,300,250)", Ad + "closeNativeAd()" }, AndroidJavaObject.RecordedCalls);
	}

	[Fact]
	public void ExitDialog()
	{
		SwiftSDK.showExitDialog();
		Assert.Equal(new[] { Ad + "showExitDialog()" }, AndroidJavaObject.RecordedCalls);
	}

	[Fact]
	public void BuyPicksJavaMethodByOverload()
	{
		SwiftSDK.doCharge(5);
		SwiftSDK.doCharge(5,"gold");
		SwiftSDK.doCharge("vip");
		SwiftSDK.newDoCharge("vip",2,7);
		// The string-only overload is expected to reach doChargeForString, while both int
		// overloads keep the Java name doCharge.
		Assert.Equal(new[] {
			Pay + "doCharge(5)",
			Pay + "doCharge(5,gold)",
			Pay + "doChargeForString(vip)",
			Pay + "newDoCharge(vip,2,7)" }, AndroidJavaObject.RecordedCalls);
	}

	[Fact]
	public void RestoreReachesPaySide()
	{
		SwiftSDK.doRestore();
		Assert.Equal(new[] { Pay + "doRestore()" }, AndroidJavaObject.RecordedCalls);
	}

	[Fact]
	public void GameEventsGoToAdSide()
	{
		SwiftSDK.gotoGameLevels("car1",100,3,1700000000);
		SwiftSDK.getGoods("gold",50,1,1700000000);
		SwiftSDK.consumeGoods("gold",20,1,1700000000);
		SwiftSDK.buttonClick("gold",2);
		SwiftSDK.userCar("car1",5);
		SwiftSDK.userControl(4,"12.5","80.0");
		Assert.Equal(new[] {
			Ad + "gotoGameLevels(car1,100,3,1700000000)",
			Ad + "getGoods(gold,50,1,1700000000)",
			Ad + "consumeGoods(gold,20,1,1700000000)",
			Ad + "buttonClick(gold,2)",
			Ad + "userCar(car1,5)",
			Ad + "userControl(4,12.5,80.0)" }, AndroidJavaObject.RecordedCalls);
	}

	[Fact]
	public void DesktopReachesNoJava()
	{
		Application.platform = RuntimePlatform.LinuxPlayer;
		SwiftSDK.initSdk();
		SwiftSDK.ShowAd(3);
		SwiftSDK.newShowAd(2,7);
		SwiftSDK.showNativeAd(1,10,20,300,250);
		SwiftSDK.closeNativeAd();
		SwiftSDK.showExitDialog();
		SwiftSDK.doCharge(5);
		SwiftSDK.doCharge(5,"gold");
		SwiftSDK.doCharge("vip");
		SwiftSDK.newDoCharge("vip",2,7);
		SwiftSDK.doRestore();
		SwiftSDK.gotoGameLevels("car1",100,3,1700000000);
		SwiftSDK.getGoods("gold",50,1,1700000000);
		SwiftSDK.consumeGoods("gold",20,1,1700000000);
		SwiftSDK.buttonClick("gold",2);
		SwiftSDK.userCar("car1",5);
		SwiftSDK.userControl(4,"12.5","80.0");
		// Only CallStatic adds to the log, so an empty list means no Java call at all was made on
		// this platform.
		Assert.Empty(AndroidJavaObject.RecordedCalls);
	}
}
