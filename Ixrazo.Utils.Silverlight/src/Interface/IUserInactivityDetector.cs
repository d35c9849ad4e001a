/*
 * Starts and stops watching a given view for user inactivity.
 */
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Utils.Silverlight.Interface
{
	public interface IUserInactivityDetector
	{
		void StartInactivityDetection(ISilverlightView extView);
		void StopInactivityDetection(ISilverlightView extView);
	}
}
