/*
 * Bridges Unity game code to two Java classes on Android by calling their static methods through
 * JNI: one class for ads, dialogs and event reports, the other for payments. Both class handles
 * are cached in static fields and created lazily by whichever method first needs them, so calls
 * work before initSdk runs. Only initSdk passes the current Activity and a handler name to each
 * class. On any other platform every method only logs and returns, and no method returns a value.
 */
using UnityEngine;

public class SwiftSDK : MonoBehaviour {
	/// <summary>
	/// Handle for the Java class at classPath. It is shared by initSdk and by every ad, dialog and
	/// report method, and stays null until one of them runs on Android.
	/// </summary>
	static AndroidJavaClass mAdClass = null;
	/// <summary>
	/// Handle for the Java class at payPath, used by initSdk and by the charge and restore methods.
	/// </summary>
	static AndroidJavaClass mPayClass = null;

	static string classPath = "com.sdkUnity.UnityApiAbsorb";

	static string payPath = "pay.unity.UnityPayAbsorb";

	public static void initSdk()
	{
        Debug.LogError("initSdk()");
		if(Application.platform == RuntimePlatform.Android)
		{
			if(mAdClass == null) mAdClass = new AndroidJavaClass(classPath);
            if(mPayClass == null) mPayClass = new AndroidJavaClass(payPath);
			// The Activity comes from UnityPlayer's static currentActivity field. The using blocks
			// dispose these local references once the init calls return, while the cached class
			// handles stay alive.
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using(AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					if(mAdClass != null)
					{
						Debug.LogError("init ad");
						// The ad class gets init with the Activity, then setHandleName with the
						// Activity and a name. The pay class gets onCreate with the Activity but
						// setHandleName with the name alone, so the two Java setHandleName methods
						// take different parameter lists.
						mAdClass.CallStatic("init", currentActivity);
						Debug.LogError("init ad curActivity");
						mAdClass.CallStatic("setHandleName", currentActivity, "AdVedioCallBack");
						Debug.LogError("init ad setHandleName");

					}
                    if(mPayClass != null)
                    {
                        Debug.LogError("init pay");
						mPayClass.CallStatic("onCreate", currentActivity);
                        Debug.LogError("init pay curActivity");
                        mPayClass.CallStatic("setHandleName","PayCallback");
                        Debug.LogError("init pay setHandleName");
                    }
				}
			}
		}
	}

	public static void ShowAd(int position)
	{
        Debug.LogError("showAd()"+position);
		if(Application.platform == RuntimePlatform.Android)
		{
			// The null check and lazy creation here repeat in every method below, so each one
			// works even if initSdk was never called.
			if(mAdClass == null) mAdClass = new AndroidJavaClass(classPath);
			if(mAdClass != null) mAdClass.CallStatic("showAd", position);
		}
	}
	public static void showNativeAd(int position,int x,int y,int width,int height)
	{
		Debug.LogError("showNativeAd()"+position);
		if(Application.platform == RuntimePlatform.Android)
		{
			if(mAdClass == null) mAdClass = new AndroidJavaClass(classPath);
			// JNI finds the Java method by a signature built from the C# argument types, so
			// showNativeAd must take five ints in this order.
			if(mAdClass != null) mAdClass.CallStatic("showNativeAd", position,x,y,width,height);
		}
	}
	
	public static void closeNativeAd()
	{
		Debug.LogError("closeNative()");
		if(Application.platform == RuntimePlatform.Android)
		{
			if(mAdClass == null) mAdClass = new AndroidJavaClass(classPath);
			if(mAdClass != null) mAdClass.CallStatic("closeNativeAd");
		}
	}
	public static void showExitDialog()
	{
        Debug.LogError("showExitDialog()");
		if(Application.platform == RuntimePlatform.Android)
		{
			if(mAdClass == null) mAdClass = new AndroidJavaClass(classPath);
			if(mAdClass != null) mAdClass.CallStatic("showExitDialog");
		}
	}
	public static void doCharge(int productId)
	{
        Debug.LogError("doCharge()"+productId);
        if (Application.platform == RuntimePlatform.Android)
        {
        	if(mPayClass == null) mPayClass = new AndroidJavaClass(payPath);
			// Calls Java doCharge with a single int.
			if(mPayClass != null) mPayClass.CallStatic("doCharge", productId);

        }
	}
     public static void doCharge(int productId,string payStr)
	{
        Debug.LogError("doCharge()"+productId);
        if (Application.platform == RuntimePlatform.Android)
        {
        	if(mPayClass == null) mPayClass = new AndroidJavaClass(payPath);
			// Same Java name as above but with an (int, String) signature, so a Java method with
			// that exact parameter list is needed.
			if(mPayClass != null) mPayClass.CallStatic("doCharge", productId,payStr);

        }
	}
    public static void doCharge(string productId)
	{
        Debug.LogError("doCharge()"+productId);
        if (Application.platform == RuntimePlatform.Android)
        {
        	if(mPayClass == null) mPayClass = new AndroidJavaClass(payPath);
			// A string id goes to a separate Java method, doChargeForString, rather than to a
			// doCharge overload.
			if(mPayClass != null) mPayClass.CallStatic("doChargeForString", productId);

        }
	}
    public static void doRestore()
    {
        Debug.LogError("doRestore()");
        if (Application.platform == RuntimePlatform.Android)
        {
        	if(mPayClass == null) mPayClass = new AndroidJavaClass(payPath);
			if(mPayClass != null) mPayClass.CallStatic("doRestore");

        }
    }
public static void newDoCharge(string productId,int position,int level)
    {
        Debug.LogError("doCharge()"+productId);
        if (Application.platform == RuntimePlatform.Android)
        {
        	if(mPayClass == null) mPayClass = new AndroidJavaClass(payPath);
			// Passes the string id plus position and level as (String, int, int) to Java
			// newDoCharge.
			if(mPayClass != null) mPayClass.CallStatic("newDoCharge", productId,position,level);

        }
    }
    public static void newShowAd(int position,int level)
    {
        Debug.LogError("showAd()"+position);
        if (Application.platform == RuntimePlatform.Android)
        {
			if(mAdClass == null) mAdClass = new AndroidJavaClass(classPath);
			// Like ShowAd, but it adds level as a second int and targets newShowAd.
			if(mAdClass != null) mAdClass.CallStatic("newShowAd", position,level);
        }
    }
	//参数：
//		carId：传入汽车成长的等级进度
//		point:积分
//		n2o:v-p6
//		level:  时间戳
	public static void gotoGameLevels(string carId,int point,int n2o,int level){
	 Debug.LogError("showLevelDialog()");
        if (Application.platform == RuntimePlatform.Android)
        {
			if(mAdClass == null) mAdClass = new AndroidJavaClass(classPath);
			// The four values reach Java gotoGameLevels as (String, int, int, int), in the order
			// documented above.
			if(mAdClass != null) mAdClass.CallStatic("gotoGameLevels", carId,point,n2o ,level);
        }
	}
	
	//参数：
//		name:货币名称
//		amount:货币数量
//		position：提示页面位置
//		level:  时间戳
	public static void getGoods(string name,int amount,int position,int level){
	 Debug.LogError("showGetGoodsDialog()");
        if (Application.platform == RuntimePlatform.Android)
        {
			if(mAdClass == null) mAdClass = new AndroidJavaClass(classPath);
			// getGoods and consumeGoods send the same (String, int, int, int) shape and differ
			// only in the Java method they name.
			if(mAdClass != null) mAdClass.CallStatic("getGoods", name,amount,position ,level);
        }
	}
	
	//参数：
//		name:货币名称
//		amount:货币数量
//		position：提示页面位置
//		level:  时间戳
	public static void consumeGoods(string name,int amount,int position,int level){
	 Debug.LogError("showConsumeGoodsDialog()");
        if (Application.platform == RuntimePlatform.Android)
        {
			if(mAdClass == null) mAdClass = new AndroidJavaClass(classPath);
			if(mAdClass != null) mAdClass.CallStatic("consumeGoods", name,amount,position ,level);
        }
	}
	
	//参数：
//		name:消耗的货币名币
//		position：提示页面位置

	public static void buttonClick(string name,int position){
	 Debug.LogError("showButtonClickDialog()");
        if (Application.platform == RuntimePlatform.Android)
        {
			if(mAdClass == null) mAdClass = new AndroidJavaClass(classPath);
			// Sends the name and position as (String, int).
			if(mAdClass != null) mAdClass.CallStatic("buttonClick", name,position);
        }
	}
	
	//参数：
//		carInfo：汽车信息

	public static void userCar(string carInfo,int userLevel){
	 Debug.LogError("showUserCarDialog()");
        if (Application.platform == RuntimePlatform.Android)
        {
			if(mAdClass == null) mAdClass = new AndroidJavaClass(classPath);
			// userLevel is sent as a second int after carInfo.
			if(mAdClass != null) mAdClass.CallStatic("userCar", carInfo,userLevel);
        }
	}

    //参数：
//      level :玩家等级
//      gravite_percent :0.0~99.99
//      gesture_percent:0.0~99.99
	public static void userControl(int level, string gravite_percent,string gesture_percent){
	 Debug.LogError("showUserControlDialog()");
        if (Application.platform == RuntimePlatform.Android)
        {
			if(mAdClass == null) mAdClass = new AndroidJavaClass(classPath);
			// Both percentages travel as strings, so the caller must format them within the 0.0 to
			// 99.99 range noted above; Java userControl receives (int, String, String).
			if(mAdClass != null) mAdClass.CallStatic("userControl", level, gravite_percent, gesture_percent);
        }
	}
}
