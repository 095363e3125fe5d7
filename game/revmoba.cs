/*
 * Starts RevMob with app IDs keyed by platform when the object awakes, then shows a fullscreen ad
 * on start.
 */
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 0612 
#pragma warning disable 0618 

public class revmoba : MonoBehaviour {
    private static readonly Dictionary<string, string> REVMOB_APP_IDS = new Dictionary<string, string>() {
        { "Android", "YOUR_ANDROID_REVMOB_APP_ID"},
        { "IOS", "copy your iOS RevMob App ID here" }
    };
    private RevMob revmob;
    void Awake() {
        revmob = RevMob.Start(REVMOB_APP_IDS, "Script");
    }
    /// <summary>
    /// This relies on Awake having already assigned revmob, because Unity calls Awake before Start.
    /// </summary>
    void Start() {
        revmob.ShowFullscreen();
    }
}
