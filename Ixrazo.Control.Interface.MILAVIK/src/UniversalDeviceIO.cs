/*
 * Holds digital state for an ignition line, ten inputs and ten outputs as nullable booleans, where
 * null means the state was not set. Every getter and setter locks on syncObj from
 * UniversalDeviceOptionalValueBase, which also supplies ValueTime. IsIgnitionOn in
 * IUniversalWatchedDeviceStateUtils reads flags named IgnitionActive and In1Active from a state's
 * IO member, falling back from the first to the second. DeepCopy produces a new instance carrying
 * ValueTime and all twenty-one flags.
 */
using Newtonsoft.Json;

using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	//**********************************************
	//*** CLASS UniversalDeviceIO
	//*** Digital but multi-bit Inputs and Outputs
	//**********************************************
	public class UniversalDeviceIO : UniversalDeviceOptionalValueBase
	{
		//*********************
		//*** PRIVATE
		//*********************
		private bool? _ignitionActive = null;
		/// <summary>
		/// Input flags start null, so an input that was never reported cannot be mistaken for an
		/// inactive one. Inputs 1 to 10 all follow this rule.
		/// </summary>
		private bool? _in1Active = null;
		private bool? _in2Active = null;
		private bool? _in3Active = null;
		private bool? _in4Active = null;
		private bool? _in5Active = null;
		private bool? _in6Active = null;
		private bool? _in7Active = null;
		private bool? _in8Active = null;
		private bool? _in9Active = null;
		private bool? _in10Active = null;
		/// <summary>
		/// Output flags use the same null-for-unset rule as the inputs. This class only records
		/// their state and sends nothing to a device.
		/// </summary>
		private bool? _out1Active = null;
		private bool? _out2Active = null;
		private bool? _out3Active = null;
		private bool? _out4Active = null;
		private bool? _out5Active = null;
		private bool? _out6Active = null;
		private bool? _out7Active = null;
		private bool? _out8Active = null;
		private bool? _out9Active = null;
		private bool? _out10Active = null;


		//*********************
		//*** PUBLIC
		//*********************
		  //******************************************
		  //*** DefaultConstructor()
		  //******************************************
		  public UniversalDeviceIO()
			: base()
		  {
		  }



		//*********************
		//*** PUBLIC
		//********************* 
		#region accessors

		public virtual bool? IgnitionActive
		{
		    get
		    {
				// The lock orders this read against writes to the same instance made under syncObj
				// on other threads.
				lock (syncObj) return _ignitionActive;
		    }
		    set
		    {
				lock (syncObj) _ignitionActive = value;
		    }
		}
		public virtual bool? In1Active
		{
		    get
		    {
				// In1Active is the flag IsIgnitionOn falls back to when IgnitionActive is null. If
				// both are null, that check returns false.
				lock (syncObj) return _in1Active;
		    }
		    set
		    {
				lock (syncObj) _in1Active = value;
		    }
		}
		public virtual bool? In2Active
		{
		    get
		    {
				lock (syncObj) return _in2Active;
		    }
		    set
		    {
				lock (syncObj) _in2Active = value;
		    }
		}
		public virtual bool? In3Active
		{
		    get
		    {
				lock (syncObj) return _in3Active;
		    }
		    set
		    {
				lock (syncObj) _in3Active = value;
		    }
		}
		public virtual bool? In4Active
		{
		    get
		    {
				lock (syncObj) return _in4Active;
		    }
		    set
		    {
				lock (syncObj) _in4Active = value;
		    }
		}
		public virtual bool? In5Active
		{
		    get
		    {
				lock (syncObj) return _in5Active;
		    }
		    set
		    {
				lock (syncObj) _in5Active = value;
		    }
		}
		public virtual bool? In6Active
		{
		    get
		    {
				lock (syncObj) return _in6Active;
		    }
		    set
		    {
				lock (syncObj) _in6Active = value;
		    }
		}
		public virtual bool? In7Active
		{
		    get
		    {
				lock (syncObj) return _in7Active;
		    }
		    set
		    {
				lock (syncObj) _in7Active = value;
		    }
		}
		public virtual bool? In8Active
		{
		    get
		    {
				lock (syncObj) return _in8Active;
		    }
		    set
		    {
				lock (syncObj) _in8Active = value;
		    }
		}
		public virtual bool? In9Active
		{
		    get
		    {
				lock (syncObj) return _in9Active;
		    }
		    set
		    {
				lock (syncObj) _in9Active = value;
		    }
		}
		public virtual bool? In10Active
		{
		    get
		    {
				lock (syncObj) return _in10Active;
		    }
		    set
		    {
				lock (syncObj) _in10Active = value;
		    }
		}
		public virtual bool? Out1Active
		{
		    get
		    {
				lock (syncObj) return _out1Active;
		    }
		    set
		    {
				lock (syncObj) _out1Active = value;
		    }
		}
		public virtual bool? Out2Active
		{
		    get
		    {
				lock (syncObj) return _out2Active;
		    }
		    set
		    {
				lock (syncObj) _out2Active = value;
		    }
		}
		public virtual bool? Out3Active
		{
		    get
		    {
				lock (syncObj) return _out3Active;
		    }
		    set
		    {
				lock (syncObj) _out3Active = value;
		    }
		}
		public virtual bool? Out4Active
		{
		    get
		    {
				lock (syncObj) return _out4Active;
		    }
		    set
		    {
				lock (syncObj) _out4Active = value;
		    }
		}
		public virtual bool? Out5Active
		{
		    get
		    {
				lock (syncObj) return _out5Active;
		    }
		    set
		    {
				lock (syncObj) _out5Active = value;
		    }
		}
		public virtual bool? Out6Active
		{
		    get
		    {
				lock (syncObj) return _out6Active;
		    }
		    set
		    {
				lock (syncObj) _out6Active = value;
		    }
		}
		public virtual bool? Out7Active
		{
		    get
		    {
				lock (syncObj) return _out7Active;
		    }
		    set
		    {
				lock (syncObj) _out7Active = value;
		    }
		}
		public virtual bool? Out8Active
		{
		    get
		    {
				lock (syncObj) return _out8Active;
		    }
		    set
		    {
				lock (syncObj) _out8Active = value;
		    }
		}
		public virtual bool? Out9Active
		{
		    get
		    {
				lock (syncObj) return _out9Active;
		    }
		    set
		    {
				lock (syncObj) _out9Active = value;
		    }
		}
		public virtual bool? Out10Active
		{
		    get
		    {
				lock (syncObj) return _out10Active;
		    }
		    set
		    {
				lock (syncObj) _out10Active = value;
		    }
		}
		#endregion accessors




	
		//**************************
		//*** DeepCopy()
		//**************************
		public virtual UniversalDeviceIO DeepCopy()
		{
			// Every flag is copied through its getter and setter, so each value is read under the
			// source's lock and written under the copy's lock. A flag added to the fields must
			// also be listed here, or the copy leaves it null. For example, a source with
			// IgnitionActive true, Out3Active false and nothing else set gives a copy with those
			// two values and null for the other nineteen flags.
			UniversalDeviceIO extUniversalDeviceIO = new UniversalDeviceIO
			{
				ValueTime = this.ValueTime,
				IgnitionActive = this.IgnitionActive,
				In1Active = this.In1Active,
				In2Active = this.In2Active,
				In3Active = this.In3Active,
				In4Active = this.In4Active,
				In5Active = this.In5Active,
				In6Active = this.In6Active,
				In7Active = this.In7Active,
				In8Active = this.In8Active,
				In9Active = this.In9Active,
				In10Active = this.In10Active,
				Out1Active = this.Out1Active,
				Out2Active = this.Out2Active,
				Out3Active = this.Out3Active,
				Out4Active = this.Out4Active,
				Out5Active = this.Out5Active,
				Out6Active = this.Out6Active,
				Out7Active = this.Out7Active,
				Out8Active = this.Out8Active,
				Out9Active = this.Out9Active,
				Out10Active = this.Out10Active
			};
			// The flags are bool? values and are copied by value, so later changes to either
			// instance do not reach the other's flags.
			return extUniversalDeviceIO;
		}
	}
			
}
