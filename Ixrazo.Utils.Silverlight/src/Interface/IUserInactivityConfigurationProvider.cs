/*
 * Supplies whether user inactivity should be detected and its timeout.
 */
namespace Ixrazo.Utils.Silverlight.Interface
{
	public interface IUserInactivityConfigurationProvider
	{
		bool DetectuserInactivity { get; }
		int UserInactivityTimeoutS { get; }
	}
}
