namespace WelraRa.Messaging
{
	/// <summary>
	/// Stands for any object conforming to the EntityInterface protocol, which EntityInterface
	/// registers.
	/// </summary>
	public interface IEntityInterface
	{
	}
}
