// file: 
//  ViewModel/EditDriverViewModel.cs 
// summary:	Implements the edit driver view model class

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using DanielVaughan.Logging;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.View;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;

using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SilverlightMap;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	/// <summary>
	/// Class wrapping <see cref="IEditDriverView"/>.
	/// </summary>
	public class EditDriverViewModel:ViewModelBase, IEditDriverViewModel
	{
		public static event Action<IEditDriverViewModel, MessageBoxResult> EditDriverFinishedEvent;
		#region Common Fields

		/// <summary>
		/// An object used for synchronization fields access in multithreaded environment.
		/// </summary>
		private Object syncObj = new Object();

		/// <summary>
		/// Associated application DanielVaughan.Logging.ILog instance.
		/// </summary>
		private ILog log;

		#endregion

		#region Relationships to View
		#region Events

		
		private MessageBoxResult dialogResult;
		
		private EventHandler<EventArgs> viewClosedCallbackReference;
		
		
		private WeakReferenceEventHandler<EventArgs> viewClosedCallbackWeakEventHandler;
		
		
		private bool alreadyDisposed = false;
		
		/// <summary>
		/// Occurs after <see cref="IEditDriverView"/> has been closed.
		/// </summary>
		public event Action<IEditDriverViewModel, MessageBoxResult> OnViewClosed;

		#endregion
		#region IViewModel Members

		
		private string _viewCaption;
		
		/// <summary>
		/// Gets or sets the caption of the view.
		/// </summary>
		public string ViewCaption
		{
			get { lock(syncObj) { if(_viewCaption == null) _viewCaption = string.Empty; return _viewCaption; } }
			
			set { lock(syncObj) if(value != _viewCaption) { _viewCaption = value; CallPropertyChanged("ViewCaption"); } }
		}		
		
		/// <summary>
		/// Gets the <see cref="IEditDriverView"/> instance associated with current View model.
		/// </summary>
		public new IEditDriverView View
		{
			get { return (IEditDriverView)base.View; }
		}

		/// <summary>
		/// Event handler the process view closed callback.
		/// It raises <see cref="OnViewClosed" /> event, passing the dialog result as input parameter.
		/// It is typically used from another View model.
		/// </summary>
		private void viewClosedCallback(object sender, EventArgs extArgs)
		{
			// Driver is written back only on OK; on Cancel the edited values are dropped and
			// Driver keeps whatever it held when the dialog opened.
			if(dialogResult == MessageBoxResult.OK)
			{
				RidesBookDriver driver = this.Driver;
				// A null Driver means a new entry, so the card ID is copied only here; an existing
				// driver keeps its original card ID.
				if(driver == null)
				{
					driver = new RidesBookDriver();
					driver.DriverCardID = this._driverCardID;
				}
				else
				{
					// Editing an existing driver turns auto-assignment off, which also re-raises
					// DriverCardIDEditEnabled.
					this.AutoAssignFictiousDriverCardID = false;
				}
				driver.DriverName = this.DriverName;
				// The raw byte field is copied, not the hex text, so a null field (empty dump)
				// stays null on the driver.
				driver.DriverCardData = this._driverCardData;
				driver.Company = this.Company;
				driver.Address = this.Address;
				driver.CompanyIDNo = this.CompanyIDNo;
				driver.CompanyTaxIDNo = this.CompanyTaxIDNo;
				driver.Comment = this.Comment;

				// Assigning through the setter reloads every display property from the driver and
				// raises their change notifications.
				this.Driver = driver;
			}

			// Raised on both OK and Cancel; subscribers tell them apart by the result argument.
			if(this.OnViewClosed != null)
			{
				this.OnViewClosed(this, dialogResult);
			}
		}

		/// <summary>
		/// Unsubscribes from the Closed event of the <see cref="IEditDriverView">View</see> this instance is referencing.
		/// </summary>
		protected override void OnDispose(bool extDisposing)
		{
			base.OnDispose(extDisposing);

			// Guards against unsubscribing twice when dispose runs more than once.
			if(!this.alreadyDisposed)
			{
				this.alreadyDisposed = true;
				if(this.View != null)
				{
					this.View.Closed -= this.viewClosedCallbackWeakEventHandler.EventHandler;
				}
			}
		}

		#endregion
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes properties and fields to default values.
		/// </summary>
		///
		/// <param name="extView">View instance associated with this object instance.</param>
		/// <param name="extUIDispatcher">Mandatory. Implementation of <see cref="IUIDispatcher"/> interface.</param>
		/// <param name="extInactivityDetector">Mandatory. Implementation of <see cref="IUserInactivityDetector"/> interface.</param>
		/// <param name="extUserInactivityConfig">Mandatory. Implementation of <see cref="IUserInactivityConfigurationProvider"/> interface.</param>
		/// <param name="extUserInactivityTOProcessor">Mandatory. Implementation of <see cref="IUserInactivityTimeoutProcessor"/> interface.</param>
		/// <param name="extLog">Mandatory. <see cref="ILog"/> instance for UI messages logging.</param>
		///
		/// <exception cref="ArgumentNullException">Any of received mandatory parameters are <see langword="null" />.</exception>
		public EditDriverViewModel(IEditDriverView extView, IUIDispatcher extUIDispatcher,
		                                           IUserInactivityDetector extInactivityDetector,
		                                           IUserInactivityConfigurationProvider extUserInactivityConfig,
		                                           IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
		                                           ILog extLog)
			:base(extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
		{
			if(extLog == null)
			{
				throw new ArgumentNullException("extLog");
			}
			this.log = extLog;

			// Cancel is the default result, so closing the view by any path other than CloseOk
			// reports Cancel.
			this.dialogResult = MessageBoxResult.Cancel;
			this.viewClosedCallbackReference = new EventHandler<EventArgs>(this.viewClosedCallback);
			// The view holds only a weak wrapper, so it does not keep this model alive; the strong
			// delegate is kept in a field so it is not collected while this instance lives.
			this.viewClosedCallbackWeakEventHandler = new WeakReferenceEventHandler<EventArgs>(this.viewClosedCallbackReference);

			// Unsubscribed in OnDispose using the same wrapper handler.
			this.View.Closed += this.viewClosedCallbackWeakEventHandler.EventHandler;
		}

		#endregion



		#region Ride BookDriver


		/// <summary>
		/// Gets or sets the Driver property.
		/// </summary>
		public RidesBookDriver Driver
		{
			get { lock(syncObj) return this._driver; }
			
			set 
			{ 
				lock(syncObj)
				{
					this._driver = value;
					if(this._driver != null)
					{
						this.DriverName = this._driver.DriverName;
						// "X16" pads to sixteen hex digits; for example, card ID 255 shows as
						// "00000000000000FF".
						this.DriverCardID = this._driver.DriverCardID.ToString("X16");
						// BitConverter writes bytes as dash-separated hex pairs, e.g. {0x41, 0x0A}
						// becomes "41-0A", the same form the DriverCardData setter parses.
						this.DriverCardData = (this._driver.DriverCardData != null) ? BitConverter.ToString(this._driver.DriverCardData) : string.Empty;
						this.Company = this._driver.Company;
						this.Address = this._driver.Address;
						this.CompanyIDNo = this._driver.CompanyIDNo;
						this.CompanyTaxIDNo = this._driver.CompanyTaxIDNo;
						this.Comment = this._driver.Comment;
					}
					else
					{
						this.DriverName = string.Empty;
						// A new driver starts with card ID zero, shown as sixteen zeros.
						this.DriverCardID = (0).ToString("X16");
						this.DriverCardData = string.Empty;
						this.Company = string.Empty;
						this.Address = string.Empty;
						this.CompanyIDNo = string.Empty;
						this.CompanyTaxIDNo = string.Empty;
						this.Comment = string.Empty;
					}
				}

				// These are raised outside the lock; DriverCardID and DriverCardData do not raise
				// their own change notifications, so they are raised here.
				this.CallPropertyChanged("EditNewDriverMode");
				this.CallPropertyChanged("DriverCardID");
				this.CallPropertyChanged("DriverCardData");


				this.CallPropertyChanged("DriverCardIDEditEnabled");
			}
		}

		#endregion

		/// <summary>
		/// Gets or sets a boolean value whether driver card id should be assigned automatically.
		/// </summary>
		public bool AutoAssignFictiousDriverCardID
		{
			get { lock (this.syncObj) return this._autoAssignFictiousDriverCardID; }

			set
			{
				lock (this.syncObj)
				{
					if (value != this._autoAssignFictiousDriverCardID)
					{
						this._autoAssignFictiousDriverCardID = value;
						this.CallPropertyChanged("AutoAssignFictiousDriverCardID");
						this.CallPropertyChanged("DriverCardIDEditEnabled");
					}
				}
			}
		}



		#region ViewCloseButtonCommand

		public RelayCommand CloseOkCommand
		{
			get
			{
				lock(syncObj)
					if(_closeOkCommand == null) _closeOkCommand = new RelayCommand(this.CloseOk, this.CanCloseOk);
				return _closeOkCommand;
			}
		}

		/// <summary>
		/// Raises <see cref="IEditDriverView.Close" />.
		/// </summary>
		/// <param name="extParam"> Additional parameter. Not used yet.</param>
		private void CloseOk(Object extParam)
		{
			if(this.CanCloseOk(extParam))
			{
				this.dialogResult = MessageBoxResult.OK;
				this.View.Close();
			}
		}
		/// <summary>
		/// Used by <see cref="CloseOkCommand" /> for checks like, what should happen when <see cref="CloseOk" /> command is invoked.
		/// </summary>
		/// <param name="extParam"> Additional parameter. Not used yet.</param>
		/// <returns>
		/// Returns <see langword="true" /> if <see cref="CloseOk" /> command can be invoked, <see langword="false" /> otherwise.
		/// </returns>
		private bool CanCloseOk(Object extParam)
		{
			// OK needs a non-empty name and no pending validation errors.
			if(this.DriverName.Length == 0)
			{
				return false;
			}
			if(this.ValidationErrors.Count > 0)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Created lazily on first read so the command binds to this instance's handlers.
		/// </summary>
		private RelayCommand _closeOkCommand;
		

		#endregion

		#region CloseCancelCommand

		public RelayCommand CloseCancelCommand
		{
			get
			{
				lock(syncObj)
					if(_closeCancelCommand == null) _closeCancelCommand = new RelayCommand(this.CloseCancel, this.CanCloseCancel);
				return _closeCancelCommand;
			}
		}

		/// <summary>
		/// Raises <see cref="IEditDriverView.Close" />.
		/// </summary>
		/// <param name="extParam"> Additional parameter. Not used yet.</param>
		private void CloseCancel(Object extParam)
		{
			if(this.CanCloseCancel(extParam))
			{
				this.dialogResult = MessageBoxResult.Cancel;
				this.View.Close();
			}
		}
		/// <summary>
		/// Used by <see cref="CloseCancelCommand" /> for checks like, what should happen when <see cref="CloseCancel" /> command is invoked.
		/// </summary>
		/// <param name="extParam"> Additional parameter. Not used yet.</param>
		/// <returns>
		/// Returns <see langword="true" /> if <see cref="CloseCancel" /> command can be invoked, <see langword="false" /> otherwise.
		/// </returns>
		private bool CanCloseCancel(Object extParam)
		{
			return true;
		}

		private RelayCommand _closeCancelCommand;
		

		#endregion


		#region DriverName

		public string DriverName
		{
			get { lock(syncObj) { if(_driverName == null) _driverName = string.Empty; return _driverName; } }
			
			// Null is stored as empty string so Length checks in CanCloseOk never see null.
			set { lock(syncObj) if(value != _driverName) { _driverName = value!=null?value:string.Empty; CallPropertyChanged("DriverName"); } }
		}
	
		public virtual Int32 DriverNameMaxLength
		{
			get { return 50; }
		}
		
		private string _driverName;

		#endregion

		#region DriverCardID

		/// <summary>
		/// Represents driver card ID's formatted string according to format "X16" (that is without any formatting so far).
		/// </summary>
		public string DriverCardID
		{
			get
			{
				lock (syncObj)
				{
					// The ID is kept as a number, so the text always reads back normalised to
					// sixteen uppercase digits, whatever was typed.
					return this._driverCardID.ToString("X16");
				}
			}

			set
			{
				Int64 newValue;

				lock (syncObj)
				{
					if (value != null)
					{
						try
						{
							// Accepts hex digits only, with surrounding whitespace; a "0x" prefix
							// or more than sixteen digits makes Parse throw.
							newValue = Int64.Parse(value, System.Globalization.NumberStyles.HexNumber | System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite);
						}
						catch
						{
							// With auto-assignment on, bad input is ignored and the previous ID is
							// kept; otherwise the exception text reaches the binding as a
							// validation message.
							if (!this.AutoAssignFictiousDriverCardID)
							{
								throw new ArgumentException(Catalog.Exception_InvalidDriverCardIdFormatHint);
							}
							return;
						}

						if (newValue != this._driverCardID)
						{
							this._driverCardID = newValue;
						}
					}
					else
					{
						new ArgumentException(Catalog.Exception_InvalidDriverCardIdFormatHint);
					}
				}
			}
		}

		

		public Boolean EditNewDriverMode
		{
			get
			{
				return this.Driver == null;
			}
		}

		#endregion

		#region DriverCardData

		/// <summary>
		/// A hex dump representation of DriverCardData property.
		/// </summary>
		public virtual string DriverCardData
		{
			get
			{
				lock (syncObj)
				{
					// A null byte field reads back as an empty string.
					return BitConverter.ToString(this._driverCardData ?? new Byte[0]);
				}
			}

			set
			{
				Byte[] newValue;
				lock (syncObj)
				{
					if (value != null)
					{
						if (value.Length > 0)
						{
							try
							{
								// Each dash-separated piece must be one hex byte; for example,
								// "48-69" gives {0x48, 0x69}, and "4869" or a trailing dash
								// throws.
								newValue = value.Split('-').Select(b => Convert.ToByte(b, 16)).ToArray();
							}
							catch
							{
								if (!this.AutoAssignFictiousDriverCardID)
								{
									throw new ArgumentException(Catalog.Exception_InvalidDriverCardDataFormatHint);
								}
								return;
							}
							// The readable text is rebuilt only when the bytes actually change.
							if (!(this._driverCardData ?? new Byte[0]).SequenceEqual(newValue))
							{
								this._driverCardData = newValue;
								var utf8 =
									Encoding.UTF8.GetString(this._driverCardData, 0, this._driverCardData.Length);
								// Bytes are decoded as UTF-8 and control characters replaced by
								// '?', so {0x48, 0x69, 0x0A} shows as "Hi?".
								this.DriverCardDataText = new string(utf8.Select(b => Char.IsControl(b) ? '?' : b).ToArray());
							}
						}
						else
						{
							// An empty dump clears the data to null rather than to an empty array.
							this._driverCardData = null;
							this.DriverCardDataText = string.Empty;
						}
					}
					else
					{
						new ArgumentException(Catalog.Exception_InvalidDriverCardDataFormatHint);
					}
				}
			}
		}

		/// <summary>
		/// A human-readable representation of DriverCardData property.
		/// </summary>
		public virtual string DriverCardDataText
		{
			get { lock(syncObj) { if(_driverCardDataText == null) _driverCardDataText = string.Empty; return _driverCardDataText; } }
			
			// Private because this text is always derived from the bytes set through
			// DriverCardData.
			private set { lock(syncObj) if(value != _driverCardDataText) { _driverCardDataText = value; CallPropertyChanged("DriverCardDataText"); } }
		}
		
		#endregion

		#region Company

		public virtual string Company
		{
			get { lock(syncObj) { if(_company == null) _company = string.Empty; return _company; } }
			
			set { lock(syncObj) if(value != _company) { _company = value; CallPropertyChanged("Company"); } }
		}
	
		public virtual Int32 CompanyMaxLength
		{
			get { return 50; }
		}
		
		#endregion

		#region Address

		public virtual string Address
		{
			get { lock(syncObj) { if(_address == null) _address = string.Empty; return _address; } }
			
			set { lock(syncObj) if(value != _address) { _address = value; CallPropertyChanged("Address"); } }
		}
	
		public virtual Int32 AddressMaxLength
		{
			get { return StringPropertiesLengthLimits.AddressColumnLength; }
		}
		
		#endregion

		#region CompanyIDNo

		public virtual string CompanyIDNo
		{
			get { lock(syncObj) { if(_companyIDNo == null) _companyIDNo = string.Empty; return _companyIDNo; } }
			
			set { lock(syncObj) if(value != _companyIDNo) { _companyIDNo = value; CallPropertyChanged("CompanyIDNo"); } }
		}
	
		public virtual Int32 CompanyIDNoMaxLength
		{
			get { return StringPropertiesLengthLimits.CompanyIDNoColumnLength; }
		}
		
		#endregion

		#region CompanyTaxIDNo

		public virtual string CompanyTaxIDNo
		{
			get { lock(syncObj) { if(_companyTaxIDNo == null) _companyTaxIDNo = string.Empty; return _companyTaxIDNo; } }
			
			set { lock(syncObj) if(value != _companyTaxIDNo) { _companyTaxIDNo = value; CallPropertyChanged("CompanyTaxIDNo"); } }
		}
	
		public virtual Int32 CompanyTaxIDNoMaxLength
		{
			get { return 20; }
		}
		
		#endregion

		#region Comment

		public virtual string Comment
		{
			get { lock(syncObj) { if(_comment == null) _comment = string.Empty; return _comment; } }
			
			set { lock(syncObj) if(value != _comment) { _comment = value; CallPropertyChanged("Comment"); } }
		}
	
		public virtual Int32 CommentMaxLength
		{
			get { return StringPropertiesLengthLimits.RidesBookDriverCommentColumnLength; }
		}
		
		#endregion

		#region ValidationErrors

		public ObservableCollection<ValidationError> ValidationErrors
		{
			get 
			{ 
				// Created on first read, so CanCloseOk can count errors even if no collection was
				// ever assigned.
				if(this._errorsStep == null) this._errorsStep = new ObservableCollection<ValidationError>(); 
				return this._errorsStep; 
			}
			set 
			{
				this._errorsStep = value;
			}
		}

		#endregion

		#region Currently hardcoded logic, do not touch!

		public Boolean DriverCardIDEditEnabled
		{
			get
			{
				// The card ID can be typed only for a new driver with auto-assignment off.
				return EditNewDriverMode && (!this.AutoAssignFictiousDriverCardID);
			}
		}

		#endregion

		#region Common Fields

		private RidesBookDriver _driver;
		private Boolean _autoAssignFictiousDriverCardID;
		private Int64 _driverCardID;
		private Byte[] _driverCardData;
		#endregion

		private string _driverCardDataText;
		private string _company;
		private string _address;
		private string _companyIDNo;
		private string _companyTaxIDNo;
		private string _comment;
		private ObservableCollection<ValidationError> _errorsStep;
	}
}
