// Stand-in for Unity's UI namespace: the game imports it and uses none of its types.
namespace UnityEngine.UI
{
	static class UiNamespace { }
}
