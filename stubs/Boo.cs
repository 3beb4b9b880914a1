// Stand-in for Boo.Lang.Runtime, which ACTUseMachineWheel.cs names but does not call: the namespace only.
namespace Boo.Lang.Runtime
{
	public class RuntimeServices
	{
	}
}
