/*
 * Holds up to ten analog input voltages, in millivolts by their names, as nullable integers where
 * null means no reading was set. UniversalDeviceOptionalValueBase supplies the syncObj lock that
 * guards every getter and setter, and the ValueTime that DeepCopy carries over. DeepCopy builds a
 * new instance holding the same ValueTime and voltages. The voltages are value types, so changing
 * one on the copy leaves the source unchanged.
 */
using Newtonsoft.Json;

using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	//*********************************************
	//*** CLASS UniversalDeviceAnalogInputs
	//*** Analog Inputs
	//*********************************************
	public class UniversalDeviceAnalogInputs : UniversalDeviceOptionalValueBase
	{
		//*********************
		//*** PRIVATE
		//*********************
		private int? _in1VoltageMV = null;
		/// <summary>
		/// Every voltage field starts null, so an input that was never set reads as null rather
		/// than as 0 mV.
		/// </summary>
		private int? _in2VoltageMV = null;
		private int? _in3VoltageMV = null;
		private int? _in4VoltageMV = null;
		private int? _in5VoltageMV = null;
		private int? _in6VoltageMV = null;
		private int? _in7VoltageMV = null;
		private int? _in8VoltageMV = null;
		private int? _in9VoltageMV = null;
		private int? _in10VoltageMV = null;


		//*********************
		//*** PUBLIC
		//*********************
		  //******************************************
		  //*** DefaultConstructor()
		  //******************************************
		  public UniversalDeviceAnalogInputs()
			: base()
		  {
		  }



		//*********************
		//*** PUBLIC
		//********************* 
		#region accessors

		public virtual int? In1VoltageMV
		{
		    get
		    {
				// Taking syncObj for a single field keeps this read from overlapping a locked
				// write to the same instance.
				lock (syncObj) return _in1VoltageMV;
		    }
		    set
		    {
				lock (syncObj) _in1VoltageMV = value;
		    }
		}
		public virtual int? In2VoltageMV
		{
		    get
		    {
				lock (syncObj) return _in2VoltageMV;
		    }
		    set
		    {
				lock (syncObj) _in2VoltageMV = value;
		    }
		}
		public virtual int? In3VoltageMV
		{
		    get
		    {
				lock (syncObj) return _in3VoltageMV;
		    }
		    set
		    {
				lock (syncObj) _in3VoltageMV = value;
		    }
		}
		public virtual int? In4VoltageMV
		{
		    get
		    {
				lock (syncObj) return _in4VoltageMV;
		    }
		    set
		    {
				lock (syncObj) _in4VoltageMV = value;
		    }
		}
		public virtual int? In5VoltageMV
		{
		    get
		    {
				lock (syncObj) return _in5VoltageMV;
		    }
		    set
		    {
				lock (syncObj) _in5VoltageMV = value;
		    }
		}
		public virtual int? In6VoltageMV
		{
		    get
		    {
				lock (syncObj) return _in6VoltageMV;
		    }
		    set
		    {
				lock (syncObj) _in6VoltageMV = value;
		    }
		}
		public virtual int? In7VoltageMV
		{
		    get
		    {
				lock (syncObj) return _in7VoltageMV;
		    }
		    set
		    {
				lock (syncObj) _in7VoltageMV = value;
		    }
		}
		public virtual int? In8VoltageMV
		{
		    get
		    {
				lock (syncObj) return _in8VoltageMV;
		    }
		    set
		    {
				lock (syncObj) _in8VoltageMV = value;
		    }
		}
		public virtual int? In9VoltageMV
		{
		    get
		    {
				lock (syncObj) return _in9VoltageMV;
		    }
		    set
		    {
				lock (syncObj) _in9VoltageMV = value;
		    }
		}
		/// <summary>
		/// In10VoltageMV is the last input. Any input added after it must also be listed in
		/// DeepCopy, or the copy will leave that input null.
		/// </summary>
		public virtual int? In10VoltageMV
		{
		    get
		    {
				lock (syncObj) return _in10VoltageMV;
		    }
		    set
		    {
				lock (syncObj) _in10VoltageMV = value;
		    }
		}
		#endregion accessors

	
		//**************************
		//*** DeepCopy()
		//**************************
		public virtual UniversalDeviceAnalogInputs DeepCopy()
		{
			// The object initializer runs the parameterless constructor first, then assigns each
			// property in the listed order. Each read and each write takes its own lock, on the
			// source and the copy respectively. An input that is null in the source stays null in
			// the copy; for example, In1VoltageMV 12000 with all other inputs null copies as 12000
			// and nine nulls.
			UniversalDeviceAnalogInputs extUniversalDeviceAnalogInputs = new UniversalDeviceAnalogInputs
			{
				ValueTime = this.ValueTime,
				In1VoltageMV = this.In1VoltageMV,
				In2VoltageMV = this.In2VoltageMV,
				In3VoltageMV = this.In3VoltageMV,
				In4VoltageMV = this.In4VoltageMV,
				In5VoltageMV = this.In5VoltageMV,
				In6VoltageMV = this.In6VoltageMV,
				In7VoltageMV = this.In7VoltageMV,
				In8VoltageMV = this.In8VoltageMV,
				In9VoltageMV = this.In9VoltageMV,
				In10VoltageMV = this.In10VoltageMV
			};
			return extUniversalDeviceAnalogInputs;
		}
	}
			
}
