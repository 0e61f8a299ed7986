// Stand-in for the maker's shared deep-linking interface: a part of the game that a link such as
// "shop/item" opens, found by the link's first part.
namespace Shared
{
	public interface IDeepLinkingTarget
	{
		string GetDeepLinkTargetName();
		bool OpenDeepLink(string[] parts);
	}
}
