/*
 * Declares a disposable provider of driver names, looked up by long or Guid ID in Wait and NoWait
 * forms. Only the NoWait Guid form accepts null. It also offers a server refresh, a DriversUpdated
 * event and a Ready flag.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
	public interface IDriversConfigProvider : IDisposable
	{
		//----------------------------------------------------------------------
		string GetDriverNameWait(long extDriverID, long? extAssignedDriver);
		string GetDriverNameWait(Guid extDriverDBID, long? extAssignedDriver);

		string GetDriverNameNoWait(long extDriverID, long? extAssignedDriver);
		string GetDriverNameNoWait(Guid? extDriverDBID, long? extAssignedDriver);

		void RefreshDriversFromServer();

		// events
		event Action DriversUpdated;

		// properties
		bool Ready { get; }
	}
}
