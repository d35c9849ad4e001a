/*
 * Holds one reading from an external environment sensor: temperature as a double, humidity as a
 * byte and a low-battery flag. Every access is locked on syncObj from the base class. These fields
 * are not nullable, so an unset reading shows as 0, 0 and false. DeepCopy returns a new instance
 * with the same ValueTime and values.
 */
using Newtonsoft.Json;

using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	//*********************************************
	//*** CLASS UniversalDeviceExternalSensor
	//*** Environmental external sensors
	//*********************************************
	public class UniversalDeviceExternalSensor : UniversalDeviceOptionalValueBase
	{
		//*********************
		//*** PRIVATE
		//*********************
		private double _temperatureStC = default(double);
		/// <summary>
		/// A byte holds 0 to 255, and nothing in this class limits humidity to 100.
		/// </summary>
		private byte _humidityPercent = default(byte);
		private bool _lowBattery = default(bool);


		//*********************
		//*** PUBLIC
		//*********************
		  //******************************************
		  //*** DefaultConstructor()
		  //******************************************
		  public UniversalDeviceExternalSensor()
			: base()
		  {
		  }



		//*********************
		//*** PUBLIC
		//********************* 
		#region accessors

		public virtual double TemperatureStC
		{
		    get
		    {
				lock (syncObj) return _temperatureStC;
		    }
		    set
		    {
				lock (syncObj) _temperatureStC = value;
		    }
		}
		public virtual byte HumidityPercent
		{
		    get
		    {
				lock (syncObj) return _humidityPercent;
		    }
		    set
		    {
				lock (syncObj) _humidityPercent = value;
		    }
		}
		public virtual bool LowBattery
		{
		    get
		    {
				lock (syncObj) return _lowBattery;
		    }
		    set
		    {
				lock (syncObj) _lowBattery = value;
		    }
		}
		#endregion accessors

	
		//**************************
		//*** DeepCopy()
		//**************************
		public virtual UniversalDeviceExternalSensor DeepCopy()
		{
			// ValueTime belongs to the base class and is copied here explicitly, because the
			// initializer only sets the members it lists.
			UniversalDeviceExternalSensor extUniversalDeviceExternalSensor = new UniversalDeviceExternalSensor
			{
				ValueTime = this.ValueTime,
				HumidityPercent = this.HumidityPercent,
				LowBattery = this.LowBattery,
				TemperatureStC = this.TemperatureStC
			};
			return extUniversalDeviceExternalSensor;
		}
	}
			
}
