// Stand-in for the Android vibration plug-in's namespace: the game imports it and calls nothing in it;
// vibration reaches the device through the JNI classes of the engine stand-in (AndroidJavaClass/Object).
namespace AndroidVibrationPlugin
{
	static class PluginInfo { }
}
