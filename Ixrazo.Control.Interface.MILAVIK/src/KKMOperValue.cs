using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// One operational reading: a kind and its value. Each instance has its own lock, separate from
	/// the message that holds it.
	/// </summary>
	public class KKMOperValue : BusinessObjectBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="KKMOperValue"/> class.
		/// </summary>
		public KKMOperValue()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="KKMOperValue"/> class.
		/// </summary>
		/// <param name="extValueType">Type of the ext value.</param>
		/// <param name="extValue">The ext value.</param>
		public KKMOperValue( KKMicroOperValueType extValueType, Double extValue )
		{
			// Set through the properties, so the values are written under the lock and any
			// override in a subclass applies.
			ValueType = extValueType;
			Value = extValue;
		}
		/// <summary>
		/// Gets or sets the type of the value.
		/// </summary>
		/// <value>The type of the value.</value>
		public virtual KKMicroOperValueType ValueType
		{
			get
			{
				lock (syncObj)
					return _valueType;
			}
			set
			{
				lock (syncObj)
					_valueType = value;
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
				lock (syncObj)
					return _value;
			}
			set
			{
				lock (syncObj)
					_value = value;
			}
		}

		private KKMicroOperValueType _valueType;
		private Double _value;
		private Object syncObj = new Object();
	}
}
