/*
 * When the component starts, it passes the current Android activity to a Java wrapper and tells
 * the wrapper to initialize its SDK.
 */
using UnityEngine;

public class StartAppPlugin : MonoBehaviour {

	// Use this for initialization
	void Start () {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // The using block disposes of the wrapper's Java reference once initSDK returns.
        using (AndroidJavaObject StartAppPluginObject = new AndroidJavaObject("com.apperhand.unity.wrapper.StartAppWrapper", currentActivity))
        {
            StartAppPluginObject.Call("initSDK");
        }
    }
}
