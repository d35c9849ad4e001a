/*
 * Holds the state of eight boolean inputs and the time they were read, each behind one private
 * lock. The full constructor assigns through the setters, and DeepCopy rebuilds a new instance
 * through that constructor. Locking covers single properties, so reading all eight flags takes
 * eight separate lock acquisitions.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
	using System;

	public class LevelInputs
	{
		#region Needed for thread safety

		/// <summary>
		/// Serialises every accessor of this instance; it is never held across more than one field.
		/// </summary>
		private object syncObj = new object();

		#endregion

		#region Members

		#region Fields

		/// <summary>
		/// Nullable so an input set can exist before a read time is known.
		/// </summary>
		private System.Nullable<System.DateTime> _ioTime;

		private bool _in1Active;

		private bool _in2Active;

		private bool _in3Active;

		private bool _in4Active;

		private bool _in5Active;

		private bool _in6Active;

		private bool _in7Active;

		private bool _in8Active;
		#endregion

		#endregion

		#region Construction

		#region Standard constructor needed by serializer
		/// <summary>
		/// Leaves IOTime null and all eight inputs inactive.
		/// </summary>
		public LevelInputs()
		{
		}
		#endregion

		/// <summary>
		/// Eight bool parameters are bound by position only, so swapping two in a call compiles and
		/// silently swaps those inputs.
		/// </summary>
		public LevelInputs(
			System.Nullable<System.DateTime> extIOTime, 
			bool extIn1Active, 
			bool extIn2Active, 
			bool extIn3Active, 
			bool extIn4Active, 
			bool extIn5Active, 
			bool extIn6Active, 
			bool extIn7Active, 
			bool extIn8Active)
		{
			IOTime = extIOTime;
			In1Active = extIn1Active;
			In2Active = extIn2Active;
			In3Active = extIn3Active;
			In4Active = extIn4Active;
			In5Active = extIn5Active;
			In6Active = extIn6Active;
			In7Active = extIn7Active;
			In8Active = extIn8Active;
		}
		#endregion

		#region Properties

		public virtual System.Nullable<System.DateTime> IOTime
		{
			get
			{
				lock (syncObj)
				{
					return _ioTime;
				}
			}
			set
			{
				lock (syncObj)
				{
					_ioTime = value;
				}
			}
		}

		public virtual bool In1Active
		{
			get
			{
				lock (syncObj)
				{
					return _in1Active;
				}
			}
			set
			{
				lock (syncObj)
				{
					_in1Active = value;
				}
			}
		}

		public virtual bool In2Active
		{
			get
			{
				lock (syncObj)
				{
					return _in2Active;
				}
			}
			set
			{
				lock (syncObj)
				{
					_in2Active = value;
				}
			}
		}

		public virtual bool In3Active
		{
			get
			{
				lock (syncObj)
				{
					return _in3Active;
				}
			}
			set
			{
				lock (syncObj)
				{
					_in3Active = value;
				}
			}
		}

		public virtual bool In4Active
		{
			get
			{
				lock (syncObj)
				{
					return _in4Active;
				}
			}
			set
			{
				lock (syncObj)
				{
					_in4Active = value;
				}
			}
		}

		public virtual bool In5Active
		{
			get
			{
				lock (syncObj)
				{
					return _in5Active;
				}
			}
			set
			{
				lock (syncObj)
				{
					_in5Active = value;
				}
			}
		}

		public virtual bool In6Active
		{
			get
			{
				lock (syncObj)
				{
					return _in6Active;
				}
			}
			set
			{
				lock (syncObj)
				{
					_in6Active = value;
				}
			}
		}

		public virtual bool In7Active
		{
			get
			{
				lock (syncObj)
				{
					return _in7Active;
				}
			}
			set
			{
				lock (syncObj)
				{
					_in7Active = value;
				}
			}
		}

		public virtual bool In8Active
		{
			get
			{
				lock (syncObj)
				{
					return _in8Active;
				}
			}
			set
			{
				lock (syncObj)
				{
					_in8Active = value;
				}
			}
		}

		#endregion

		/// <summary>
		/// Passes IOTime and the flags in the constructor's parameter order; each read locks
		/// separately, so concurrent changes can mix older and newer flags in the copy.
		/// </summary>
		public virtual LevelInputs DeepCopy()
		{			
			return new LevelInputs(
				IOTime,
				In1Active,
				In2Active,
				In3Active,
				In4Active,
				In5Active,
				In6Active,
				In7Active,
				In8Active);
		}	
	}

}
