// Stand-in for the Unity engine, which is the host of SwiftSDK and is not rebuilt here. Through
// AndroidJavaClass it also stands in for the Java classes that SwiftSDK calls on Android
// (com.sdkUnity.UnityApiAbsorb, pay.unity.UnityPayAbsorb, com.unity3d.player.UnityPlayer):
// no call reaches Java, each is recorded as one line and printed to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public static class Application
	{
		// Set by the host: the example from its first argument, or a test.
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
	}

	public static class Debug
	{
		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		// Every static call made through any Java class, as "className.method(arg1,arg2,...)".
		public static readonly List<string> RecordedCalls = new List<string>();

		readonly string name;

		internal AndroidJavaObject(string name)
		{
			this.name = name;
		}

		public void CallStatic(string methodName, params object[] args)
		{
			string call = name + "." + methodName + "(" + string.Join(",", args) + ")";
			RecordedCalls.Add(call);
			Console.WriteLine(call);
		}

		// The returned object stands for the Java field and prints as "className.fieldName".
		public T GetStatic<T>(string fieldName)
		{
			return (T)(object)new AndroidJavaObject(name + "." + fieldName);
		}

		public override string ToString()
		{
			return name;
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
