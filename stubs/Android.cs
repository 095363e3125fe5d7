// Stand-in for the Unity engine's bridge to Android's Java classes. No Java runs on these
// machines, so each call only logs its class, method and arguments.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected string className;

		protected AndroidJavaObject()
		{
		}

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			Debug.Log("new " + className + "(" + string.Join(", ", args) + ")");
		}

		public void Call(string methodName, params object[] args)
		{
			Debug.Log(className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public T GetStatic<T>(string fieldName)
		{
			Debug.Log(className + "." + fieldName);
			return default(T);
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
			this.className = className;
		}
	}
}
