using ObjCRuntime;

namespace Com.Adobe.Marketing.Mobile
{
	/// <summary>
	/// Read from ACPHttpConnection.Command; passed by number like the other native enums here.
	/// </summary>
	[Native]
	public enum ACPMobileHttpCommand : ulong
	{
	}
}
