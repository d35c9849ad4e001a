using Newtonsoft.Json;
using System;
 
namespace Ixrazo.Control.Interface.MILAVIK
{
 
	/// <summary>
	/// All persistent objects shoud be derived from this type
	/// </summary>
	[System.Runtime.Serialization.DataContract]

  public class VersionedBusinessObjectBase : BusinessObjectBase, IVersionedBusinessObjectBase
  {
    #region Private members

    /// <summary>
    /// MinValue marks an object that has no stored version yet.
    /// </summary>
    private System.DateTime objectVersion = System.DateTime.MinValue;
    
    #endregion
    
    #region Public constructor
    /// <summary>
    /// Standard empty constructor
    /// </summary>
    public VersionedBusinessObjectBase()
    {
    }

    /// <summary>
    /// Standard copy constructor
    /// </summary>
    public VersionedBusinessObjectBase(VersionedBusinessObjectBase extInstanceForDeepCopy)
      : base(extInstanceForDeepCopy)
    {
      // Only the version is copied; the base copy constructor copies nothing, so ID stays empty.
      ObjectVersion = extInstanceForDeepCopy.ObjectVersion;
    }
    
    #endregion

    #region Public properties

    /// <summary>
    /// Version of object used for comparing against actual DB version. Optimistic locking scenario.
    /// </summary>    

    [System.Runtime.Serialization.DataMember]
    [JsonConverter(typeof(DateTimeToHexStringJsonConverter))]
    public virtual DateTime ObjectVersion
    {
      get
      {
        lock (syncObj)
        {
          return objectVersion;
        }
      }//get

      set
      {
        lock (syncObj)
        {
          objectVersion = value;
        }
      }
    }
    #endregion

    #region Equality
    /// <summary>
    /// The base check also rejects null and different types, so extObj is non-null at the version
    /// comparison.
    /// </summary>
    public virtual bool Equals(VersionedBusinessObjectBase extObj)
    {
      if (!base.Equals(extObj))
      {
        return false;
      }
      
      
      // Same ID but different version means a stale copy in the optimistic-locking scenario, so
      // it is not equal.
      if (this.ObjectVersion != extObj.ObjectVersion)
      {
        return false;
      }
      
      return true;
    }
    #endregion
  }
}
