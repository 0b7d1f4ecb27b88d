using System;
using UnityEngine;

// Does the host's part for SwiftSDK: picks the platform (Android unless the first argument names
// another), starts both SDK sides, then calls each job once with sample values.
public static class Program
{
	public static void Main(string[] args)
	{
		Application.platform = args.Length > 0 ? Enum.Parse<RuntimePlatform>(args[0]) : RuntimePlatform.Android;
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
	}
}
