// Stands in for the namespaces the scripts only name in `using`: DOTween (DG.Tweening), UnityEngine.EventSystems, UnityEngine.SocialPlatforms.
namespace DG.Tweening
{
	class Unused { }
}

namespace UnityEngine.EventSystems
{
	class Unused { }
}

namespace UnityEngine.SocialPlatforms
{
	class Unused { }
}
