using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Informace o čísle identifikace ovladače
	/// </summary>
	public class DriverIDInfo 
	{
		/// <summary>
		/// Konstruktor
		/// </summary>
		public DriverIDInfo()
		{
		}
		
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="extDriverID_Time">Čas příjmu informace z terminálu</param>
		/// <param name="extDriverID">Číslo identifikace ovladače</param>
		/// <param name="extLastLoggedInDriverID">Číslo identifikace ovladače při posledním přihlášení</param>
		public DriverIDInfo(System.Nullable< System.DateTime> extDriverID_Time, System.Nullable< long> extDriverID, System.Nullable< long> extLastLoggedInDriverID)
		{
			DriverID_Time = extDriverID_Time;
			// DriverID and LastLoggedInDriverID are stored independently; nothing here keeps them
			// in step or requires either to be set.
			DriverID = extDriverID;
			LastLoggedInDriverID = extLastLoggedInDriverID;
		}
		
	/// <summary>
	/// Each property takes this per-instance lock on its own, so the three fields are not guarded
	/// together as one unit.
	/// </summary>
	private readonly object syncObj = new object();

		private System.Nullable<System.DateTime>  _driverID_Time;
		
		private System.Nullable<long>  _driverID;
		
		private System.Nullable<long>  _lastLoggedInDriverID;
		
		/// <summary>
		/// Čas příjmu informace z terminálu
		/// </summary>
		public virtual System.Nullable<System.DateTime> DriverID_Time
		{
			get
			{
			lock (syncObj)
				{
					return _driverID_Time;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_driverID_Time = value;
				}
			}
			
		}
		/// <summary>
		/// Číslo identifikace ovladače
		/// </summary>
		public virtual System.Nullable<long> DriverID
		{
			get
			{
			lock (syncObj)
				{
					return _driverID;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_driverID = value;
				}
			}
			
		}
		/// <summary>
		/// Číslo identifikace ovladače při posledním přihlášení
		/// </summary>
		public virtual System.Nullable<long> LastLoggedInDriverID
		{
			get
			{
			lock (syncObj)
				{
					return _lastLoggedInDriverID;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_lastLoggedInDriverID = value;
				}
			}
			
		}
		/// <summary>
		/// Informace o čísle identifikace ovladače
		/// </summary>
		public virtual DriverIDInfo DeepCopy() 
		{
			// All fields are nullable value types, so the copy is fully independent, though values
			// read during concurrent writes may come from different updates.
			return new DriverIDInfo(DriverID_Time, DriverID, LastLoggedInDriverID);
		}
	}
}
