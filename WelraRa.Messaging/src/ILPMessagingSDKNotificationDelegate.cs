namespace WelraRa.Messaging
{
	/// <summary>
	/// Stands for any object conforming to the LPMessagingSDKNotificationDelegate protocol; the
	/// members are on the protocol interface.
	/// </summary>
	interface ILPMessagingSDKNotificationDelegate
	{
	}
}
