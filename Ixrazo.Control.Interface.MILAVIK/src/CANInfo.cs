using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Informace o příjmu dat z CAN. Informace je v modulu ŘeÚ typu ext
	/// </summary>
	public class CANInfo 
	{
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CANInfo()
		{
		}
		
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="extCAN_Time">Čas příjmu hodnot v argumentech této zprávy</param>
		/// <param name="extCAN_TachoM">Přesnost otáčkoměru v metrech</param>
		/// <param name="extCAN_FuelConsumptionTotalMl">Stav spotřeby pohonných hmot v mililitrech</param>
		/// <param name="extCAN_FuelTankLevel">Hladina paliva v procentech v rozsahu od 0 do 100 % (-1, pokud je</param>
		public CANInfo(System.Nullable< System.DateTime> extCAN_Time, System.Nullable< long> extCAN_TachoM, System.Nullable< long> extCAN_FuelConsumptionTotalMl, System.Nullable< short> extCAN_FuelTankLevel)
		{
			CAN_Time = extCAN_Time;
			CAN_TachoM = extCAN_TachoM;
			CAN_FuelConsumptionTotalMl = extCAN_FuelConsumptionTotalMl;
			// The time and the three readings are set in separate locked steps, so another thread
			// can see CAN_Time already updated while older readings remain.
			CAN_FuelTankLevel = extCAN_FuelTankLevel;
		}
		
	/// <summary>
	/// This per-instance lock makes each accessor atomic; a reader of several values at once gets
	/// no guarantee they come from the same CAN message.
	/// </summary>
	private readonly object syncObj = new object();

		private System.Nullable<System.DateTime>  _can_Time;
		
		private System.Nullable<long>  _can_TachoM;
		
		private System.Nullable<long>  _can_FuelConsumptionTotalMl;
		
		private System.Nullable<short>  _can_FuelTankLevel;
		
		/// <summary>
		/// Čas příjmu hodnot v argumentech této zprávy
		/// </summary>
		public virtual System.Nullable<System.DateTime> CAN_Time
		{
			get
			{
			lock (syncObj)
				{
					return _can_Time;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_can_Time = value;
				}
			}
			
		}
		/// <summary>
		/// Přesnost otáčkoměru v metrech
		/// </summary>
		public virtual System.Nullable<long> CAN_TachoM
		{
			get
			{
			lock (syncObj)
				{
					return _can_TachoM;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_can_TachoM = value;
				}
			}
			
		}
		/// <summary>
		/// Stav spotřeby pohonných hmot v mililitrech
		/// </summary>
		public virtual System.Nullable<long> CAN_FuelConsumptionTotalMl
		{
			get
			{
			lock (syncObj)
				{
					return _can_FuelConsumptionTotalMl;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_can_FuelConsumptionTotalMl = value;
				}
			}
			
		}
		/// <summary>
		/// Hladina paliva v procentech v rozsahu od 0 do 100 % (-1, pokud je hodnota invalidní, nezpracována)
		/// </summary>
		public virtual System.Nullable<short> CAN_FuelTankLevel
		{
			get
			{
			lock (syncObj)
				{
					return _can_FuelTankLevel;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					// The setter stores any short unchecked, so values outside 0 to 100 other than
					// -1 are accepted; null and -1 are separate states, with null meaning no value
					// was set.
					_can_FuelTankLevel = value;
				}
			}
			
		}
		/// <summary>
		/// Informace o příjmu dat z CAN. Informace je v modulu ŘeÚ typu ext
		/// </summary>
		public virtual CANInfo DeepCopy() 
		{
			// Every field is a nullable value type, so the copy shares nothing with the original.
			return new CANInfo(CAN_Time, CAN_TachoM, CAN_FuelConsumptionTotalMl, CAN_FuelTankLevel);
		}
	}
}
