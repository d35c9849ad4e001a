/*
 * Receives the call made once a user inactivity timeout has passed.
 */
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Utils.Silverlight.Interface
{
	public interface IUserInactivityTimeoutProcessor
	{
		void UserInactivityTimeoutPassed();
	}
}
