// Stand-in for the Soomla core namespace: the game imports it but calls nothing in it.
namespace Soomla
{
	static class SoomlaCore { }
}
