/*
 * Keeps static handles to a named Java activity class and to Unity's current Android activity,
 * created once when this class is first used.
 */
using UnityEngine;

public static class VibrationActivity {
    public static AndroidJavaClass activityClass = new AndroidJavaClass("com.izaron.androideffects.vibration.MyMainActivity");
    public static AndroidJavaClass unityActivityClass = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
    public static AndroidJavaObject activityObj = unityActivityClass.GetStatic<AndroidJavaObject> ("currentActivity");
}
