using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Plain kind and value pair for external systems, with no locking, so concurrent writes to one
	/// instance need outside synchronisation.
	/// </summary>
	public class OperationalValue_ExternalSystem
	{
		/// <summary>
		/// Gets or sets the kind of the value.
		/// </summary>
		/// <value>The kind of the value.</value>
		public virtual KKMicroOperValueType Kind
		{
			get
			{
				return _kind;
			}
			set
			{
				_kind = value;
			}
		}
		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		public virtual Double Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}

		private KKMicroOperValueType _kind;
		private Double _value;
	}
}
