using Newtonsoft.Json;
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Representation of object defined by its ID.
	/// </summary>
  
  [JsonObject(MemberSerialization.OptOut)]
  [System.Runtime.Serialization.DataContract]
  public class BusinessObjectBase : IBusinessObjectBase
  {
    #region lock object
    
    /// <summary>
    /// Lock object is created lazily under lock(this), so every thread gets the same instance even
    /// when the first accesses race; all property locks go through this.
    /// </summary>
    private object _syncObj;
    protected object syncObj
    {
      get
      {
        lock (this)
        {
          if (_syncObj == null)
          {
            _syncObj = new object();
          };
          return _syncObj;
        }
      }
    }

    #endregion

		#region Private members

    private Guid id = Guid.Empty;


		#endregion

    #region Public constructor

    /// <summary>
    /// Standard empty constructor
    /// </summary>
    public BusinessObjectBase()
    {
    }

    /// <summary>
    /// Standard copy constructor
    /// </summary>
    public BusinessObjectBase(BusinessObjectBase extInstanceForDeepCopy)
    {
    }


    #endregion
    /**********************************************/
    #region Public equality methods

    /// <summary>
    /// Instance of type implementing this interface can be 'of anychild-type'. This methods returns current instance of/casted to specific type/.
    /// </summary>
    public virtual BusinessObjectBase This()
    {
      return this;
    }

    #endregion // Public equality methods
    /**********************************************/

		#region Public properties

		[System.Runtime.Serialization.DataMember]
    public virtual Guid ID
    {
      get
      {
        lock (syncObj)
        {
          return id;
        }
      }//get

      set
      {
        lock (syncObj)
        {
          id = value;
        }
      }
    }

		#region Equality
		/// <summary>
		/// Equality by 'business key' from DB. Type is forced to be also the same.
		/// </summary>
		public virtual bool Equals(BusinessObjectBase extObj)
		{
		  Guid extId = (extObj == null) ? Guid.Empty : extObj.ID;
		  lock (syncObj)
		  {
		    // Objects of different runtime types are never equal, even with the same ID.
		    if (extObj == null || !this.GetType().Equals(extObj.GetType()))
		    {
		      return false;
		    }
		
		    if (!Object.Equals(this.ID, extId))
		    {
		      return false;
		    }
		
		    // An unsaved object (empty ID) has no business key, so equality falls back to
		    // reference identity.
		    if (id.Equals(Guid.Empty))
		    {
		      return base.Equals(extObj);
		    }
		
		    return true;
		  }
		}

		public override bool Equals(object obj)
		{
			BusinessObjectBase extObj;
			extObj = obj as BusinessObjectBase;
			if (extObj == null)
			{
				return false;
			};
			return Equals(extObj);
		}

		public override int GetHashCode()
		{
		  lock (syncObj)
		  {
		    // Hash follows the same rule as Equals: reference hash while ID is empty, ID hash
		    // afterwards. Assigning an ID changes the hash, so an object must not be in a hashed
		    // collection when its ID is set.
		    if (id.Equals(Guid.Empty))
		    {
		      return base.GetHashCode();
		    }
		    return this.id.GetHashCode();
		  }
		}

		/// <summary>
		/// Mirrors Equals(BusinessObjectBase) without taking the lock, so null operands are handled
		/// before any member access.
		/// </summary>
		public static bool operator ==(BusinessObjectBase x, BusinessObjectBase y)
		{
			// If both are null, or both are same instance, return true.
			if (object.ReferenceEquals(x, null))
			{
				if (object.ReferenceEquals(y, null))
				{ return true; };
				return false;
			};
			
			if (object.ReferenceEquals(y, null) || !x.GetType().Equals(y.GetType()))
			{ return false; };
			
			if (!Object.Equals(x.ID, y.ID))
			{ return false; }
			
			// Both IDs are empty here; x.Equals ends in reference comparison.
			if (x.ID.Equals(Guid.Empty))
			{ return x.Equals(y); };
			
			return true;
		}

		public static bool operator !=(BusinessObjectBase x, BusinessObjectBase y)
		{
			return !(x == y);
		}

		#endregion // Equality
		
		#endregion
  }

}
