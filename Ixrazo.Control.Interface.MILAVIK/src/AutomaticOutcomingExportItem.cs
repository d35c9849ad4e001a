/*
 * Describes a scheduled export job and the files such jobs produce. AutomaticallyExportedFileInfo
 * is a plain pair of file name and export time. AutomaticExportItem is a versioned business object
 * holding the job's devices, owner, interval settings, data type, format, culture and two report
 * e-mail addresses. Its setters normalize their input: null strings become empty, over-long
 * strings are cut, an unusable culture name falls back to the default, and DeviceIDs is never
 * null. The DayOfMonth and DayOfWeek getters clamp the stored value and write the result back.
 * Every AutomaticExportItem member locks the inherited syncObj.
 */
using System;
using System.Collections.Generic;
using System.Globalization;


namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Unlike the business objects, this class uses auto-properties and takes no lock.
    /// </summary>
    public class AutomaticallyExportedFileInfo
    {
        public AutomaticallyExportedFileInfo()
        {
        }

        public AutomaticallyExportedFileInfo(string extFileName, DateTime extExportTime)
        {
            FileName   = extFileName;
            ExportTime = extExportTime;
        }

        public virtual DateTime ExportTime { get; set; }
        public virtual string FileName { get; set; }
    }

    public class AutomaticExportItem : VersionedBusinessObjectBase
	{
		#region DEFAULTS

		/// <summary>
		/// The constructor applies this culture, and the ExportCultureName setter falls back to it
		/// whenever a name cannot be used.
		/// </summary>
		public const string DEFAULT_AUTO_EXPORT_CULTURE_NAME = "cs-CZ";
		#endregion

		#region LENGTH LIMITS


		/// <summary>
		/// This is the maximum number of characters ItemDescription keeps. For example, a
		/// 60-character text is stored as its first 50 characters.
		/// </summary>
		public const int LengthLimit_ItemDescription = 50;

		#endregion


        ICollection<Guid> _deviceIDs;
		Guid _userID;
		string _itemDescription;
		string _exportCultureName;
		PeriodicActionIntervalKind _intervalKind;
		DateTime _exportTime;
        DateTime _lastExportedData_EndTime;
		int _dayOfMonth;
		DayOfWeek _dayOfWeek;
		AutomaticExportItem_ExportDataType _dataType;
	    int _engineCounterInput;

		string _reportEmail;
		string _reportEmail2;
		ExportFormat _exportFormat;
		#region CONSTRUCTORS

		public AutomaticExportItem()
		{
			// The assignment goes through the property setter, so the same culture check runs here
			// as for any later assignment.
			ExportCultureName = DEFAULT_AUTO_EXPORT_CULTURE_NAME;
		}
		#endregion

		#region PROPERTIES

        public virtual ICollection<Guid> DeviceIDs
        {
            // The getter lazily creates an empty list. Callers may add to the returned collection
            // directly, and those changes go straight into this item.
            get
            {
                lock (syncObj)
                {
                    if (_deviceIDs == null)
                    {
                        _deviceIDs = new List<Guid>();
                    }

                    return _deviceIDs;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (null != value)
                    {
                        // A read-only collection, such as a Guid[] passed as ICollection<Guid>, is
                        // copied into a new List. This keeps later Add calls through the getter
                        // working.
                        if (value.IsReadOnly)
                        {
                            _deviceIDs = new List<Guid>(value);
                        }
                        else
                        {
                            // A writable collection is kept by reference. Changes the caller makes
                            // to it afterwards show up in this item, and the reverse is also true.
                            _deviceIDs = value;
                        }
                    }
                    else
                    {
                        _deviceIDs = new List<Guid>();
                    }
                }
            }
        }

		public virtual Guid UserID
		{
			get { lock (syncObj) { return _userID; } }
			set { lock (syncObj) { this._userID = value; } }
		}

		public virtual string ItemDescription
		{
			get 
            { 
                lock (syncObj) 
                { 
                    // The field is null only until the first assignment; until then, readers get
                    // an empty string.
                    if (_itemDescription != null)
                    {
                        return _itemDescription;
                    }
                    else
                    { 
                        return string.Empty; 
                    }
                } 
            }
            set
            {
                lock (syncObj)
                {
                    if( value != null )
                    {
                        if( value.Length > LengthLimit_ItemDescription )
                        {
                            _itemDescription = value.Substring(0, LengthLimit_ItemDescription);
                        }
                        else
                        {
                            _itemDescription = value;
                        }
                    }
                    else
                    {
                        _itemDescription = string.Empty;
                    }
                }
            }
		}

		public virtual string ExportCultureName
		{
            get { lock (syncObj) { return _exportCultureName; } }
            set 
            { 
                lock (syncObj) 
                { 
				    // test za pouzitia value, kvoli nastaveniu default
				    try
				    {
                        // The CultureInfo constructor throws for null or for a name it does not
                        // know. Any such exception lands in the catch block, so for example
                        // "xx-YY" is stored as the default culture instead.
                        var cult = new CultureInfo(value); // kvoli testu valid, nutny test
						_exportCultureName = value; 
				    }
                    catch
				    {
					    _exportCultureName = DEFAULT_AUTO_EXPORT_CULTURE_NAME;
				    } 
                } 
            }
		}

		public virtual PeriodicActionIntervalKind IntervalKind
		{
			get { lock (syncObj) { return _intervalKind; } }
			set { lock (syncObj) { this._intervalKind = value; } }
		}

		public virtual DateTime ExportTime
		{
			get { lock (syncObj) { return _exportTime; } }
            set { lock (syncObj) { this._exportTime = value; } }
		}

        public virtual DateTime LastExportedData_EndTime
        {
            get { lock (syncObj) { return _lastExportedData_EndTime; } }
            set { lock (syncObj) { this._lastExportedData_EndTime = value; } }
        }

		public virtual int DayOfMonth
		{
            get 
            {
                lock (syncObj)
                {
                    // The setter stores any int, and the getter clamps it on read and writes the
                    // clamped value back. For example, 0 reads as 1 and 40 reads as 31.
                    if (_dayOfMonth < 1)
                    {
                        _dayOfMonth = 1;
                    }

                    if (_dayOfMonth > 31)
                    {
                        _dayOfMonth = 31;
                    }
                    return _dayOfMonth;
                }
            }
            set { lock (syncObj) { this._dayOfMonth = value; } }
		}

		public virtual DayOfWeek DayOfWeek
		{
            get 
            {
                lock (syncObj)
                {
                    // DayOfWeek runs from Sunday (0) to Saturday (6). A cast value such as
                    // (DayOfWeek)9 reads back as Saturday, and (DayOfWeek)(-1) reads back as
                    // Sunday.
                    if (_dayOfWeek < DayOfWeek.Sunday)
                    {
                        _dayOfWeek = DayOfWeek.Sunday;
                    }
                    if (_dayOfWeek > DayOfWeek.Saturday)
                    {
                        _dayOfWeek = DayOfWeek.Saturday;
                    }
                    return _dayOfWeek; 
                } 
            }
            set { lock (syncObj) { this._dayOfWeek = value; } }
		}

		public virtual AutomaticExportItem_ExportDataType DataType
		{
			get { lock (syncObj) { return _dataType; } }
			set { lock (syncObj) { this._dataType = value; } }
		}

        public virtual int EngineCounterInput
        {
            get { lock (syncObj) { return _engineCounterInput; } }
            set { lock (syncObj) { this._engineCounterInput = value; } }
        }

		public virtual string ReportEmail 
		{ 
			get 
			{ 
				lock (syncObj) 
				{ 
					if (_reportEmail != null)
					{
						return _reportEmail;
					}
					else
					{
						return string.Empty;
					}
				} 
			} 
            set
            {
                lock (syncObj)
                {
                    if( value != null )
                    {
                        // An address longer than
                        // StringPropertiesLengthLimits.EMailAddressColumnLength is cut to that
                        // length rather than rejected. Null is stored as an empty string.
                        if( value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength )
                        {
                            _reportEmail = value.Substring(0,StringPropertiesLengthLimits.EMailAddressColumnLength);
                        }
                        else
                        {
                            _reportEmail = value;
                        }
                    }
                    else
                    {
                        _reportEmail = string.Empty;
                    }
                }
            }
		}

		/// <summary>
		/// This property follows the same null and length rules as ReportEmail, independently of
		/// it.
		/// </summary>
		public virtual string ReportEmail2 
		{ 
			get 
			{ 
				lock (syncObj) 
				{ 
					if (_reportEmail2 != null)
					{
						return _reportEmail2;
					}
					else
					{
						return string.Empty;
					}
				} 
			} 
            set
            {
                lock (syncObj)
                {
                    if( value != null )
                    {
                        if( value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength )
                        {
                            _reportEmail2 = value.Substring(0,StringPropertiesLengthLimits.EMailAddressColumnLength);
                        }
                        else
                        {
                            _reportEmail2 = value;
                        }
                    }
                    else
                    {
                        _reportEmail2 = string.Empty;
                    }
                }
            }
		}

		public virtual ExportFormat ExportFormat
		{
			get { lock (syncObj) { return _exportFormat; } }
			set { lock (syncObj) { this._exportFormat = value; } }
		}
		#endregion
	}
}
