// Stand-ins for outside libraries that src/ only names: empty declarations of the Google Play
// services Java binding types, so the binding files in src compile, and empty namespaces for
// DG.Tweening, VoxelBusters.NativePlugins and UnityEngine.Sprites, whose using directives
// the scripts keep but whose members they never call.
namespace Com.Google.Android.Gms.Common.Api
{
	public class Status { }
	public class GoogleApiClient { }
	public class PendingResult<R> { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class Stats_LoadPlayerStatsResultObject { }
}

namespace DG.Tweening { class Unused { } }
namespace VoxelBusters.NativePlugins { class Unused { } }
namespace UnityEngine.Sprites { class Unused { } }
