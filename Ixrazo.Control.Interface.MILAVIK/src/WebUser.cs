/*
 * Holds a web user's account settings on top of the User base: parent link, time validity window,
 * account flags, notice and reminder timestamps, newsletter and sender addresses, SMS limits,
 * failure-notification addresses and a security stamp. Every property reads and writes its backing
 * field inside a lock on the inherited syncObj, so a single get or set never overlaps another on
 * the same instance. Sequences of several property calls are not grouped under one lock. String
 * properties never return null and cut values to a column-length limit. GUI settings are created
 * lazily on first read.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
	public class WebUser : User
	{
		/// <summary>
		/// Only stored and returned here; nothing in this class checks or resolves it against
		/// another user.
		/// </summary>
		private System.Guid _parentUserID ;

		/// <summary>
		/// The flag and the two bounds below are independent fields, stored as given with no
		/// ordering or consistency check between them.
		/// </summary>
		private bool _timeValidityLimitation ;
		private System.DateTime _timeValidityLimitationBegin ;
		private System.DateTime _timeValidityLimitationEnd ;

		private WebGUISettings _guiSettings ;

		private bool _isBadPayer;
		private bool _isDemo;

		private bool _cantChangeRidesBookColumnsSettings ;

		/// <summary>
		/// Notice and reminder times named GMT are the ones the constructor seeds with a UTC value;
		/// values set later are stored without converting their Kind.
		/// </summary>
		private System.DateTime _reportedAppointmentUserNoticeDateGMT ;

		private System.DateTime _slGuiNewFunctionUserNoticeTimeGMT ;
		private System.DateTime _slGuiHelpViewedLastTimeGMT ;

		/// <summary>
		/// Nullable, unlike the other notice times, and the constructor does not set it, so it
		/// stays null until a caller assigns it.
		/// </summary>
		private System.DateTime? _slNewWebNotificationNoticeConfirmationTimeGMT ;

		private bool _newsletterActive ;
		private string _newsletterEmail ;

		private System.DateTime _newsletterActivationReminderTimeGMT ;
		private System.DateTime _slGuiDoYouKnowAllFunctionsNoticeTimeGMT ;
		private System.DateTime _newAutoExportedDataForDownloadReminderTimeGMT ;

		private string _emailFrom;

		/// <summary>
		/// Plain stored limit and price; nothing in this class counts, enforces or multiplies them.
		/// </summary>
		private int _externalSystemIntegrationBatchSendSMSmonthlyLimit;
		private double _externalSystemIntegrationOneSmsPrice;

		private bool _longTermCommunicationFailureNotificationEnabled ;
		private string _longTermCommunicationFailureNotificationEmail1 ;
		private string _longTermCommunicationFailureNotificationEmail2 ;

		private bool _isControlRoomOperator ;
		private string _securityStamp ;

		/// <summary>
		/// Seeds six notice and reminder timestamps with the same fixed early UTC date, so they
		/// start as a known UTC value rather than default(DateTime) with Kind Unspecified. The time
		/// validity bounds are not seeded and keep default(DateTime).
		/// </summary>
		public WebUser()
		{
			// Assigns through the virtual property setter rather than the field, so a subclass
			// override of the setter runs during construction.
			this.ReportedAppointmentUserNoticeDateGMT = new System.DateTime(
				1901, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);

			this.NewAutoExportedDataForDownloadReminderTimeGMT = new System.DateTime(
				1901, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);

			this.NewsletterActivationReminderTimeGMT = new System.DateTime(
				1901, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);

			this.SlGuiDoYouKnowAllFunctionsNoticeTimeGMT = new System.DateTime(
				1901, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);

			this.SlGuiNewFunctionUserNoticeTimeGMT = new System.DateTime(
				1901, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);

			this.SlGuiHelpViewedLastTimeGMT = new System.DateTime(
				1901, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
		}

		public virtual System.Guid ParentUserID
		{
			get { lock(this.syncObj) { return _parentUserID; } }
			set { lock(this.syncObj) { _parentUserID = value; } }
		}

		public virtual bool TimeValidityLimitation
		{
			get { lock(this.syncObj) { return _timeValidityLimitation; } }
			set { lock(this.syncObj) { _timeValidityLimitation = value; } }
		}

		public virtual System.DateTime TimeValidityLimitationBegin
		{
			get { lock(this.syncObj) { return _timeValidityLimitationBegin; } }
			set { lock(this.syncObj) { _timeValidityLimitationBegin = value; } }
		}

		public virtual System.DateTime TimeValidityLimitationEnd
		{
			get { lock(this.syncObj) { return _timeValidityLimitationEnd; } }
			set { lock(this.syncObj) { _timeValidityLimitationEnd = value; } }
		}

		/// <summary>
		/// Reading never returns null: the first read, or the first read after null was assigned,
		/// creates a new WebGUISettings and keeps it.
		/// </summary>
		public virtual WebGUISettings GUISettings
		{
			get { lock(this.syncObj)
				  {
					  // The null check and the creation happen inside the same lock, so two
					  // threads reading at once get the same instance, not two different ones.
					  if(_guiSettings == null)
					  {
						  _guiSettings = new WebGUISettings();
					  }

					  return _guiSettings;
				  }
			}

			// Null is accepted here; the next get replaces it with a fresh default instance.
			set { lock(this.syncObj) { _guiSettings = value; } }
		}

		public virtual bool IsBadPayer
		{
			get { lock(this.syncObj) { return _isBadPayer; } }
			set { lock(this.syncObj) { _isBadPayer = value; } }
		}

		public virtual bool IsDemo
		{
			get { lock(this.syncObj) { return _isDemo; } }
			set { lock(this.syncObj) { _isDemo = value; } }
		}

		public virtual bool CantChangeRidesBookColumnsSettings
		{
			get { lock(this.syncObj) { return _cantChangeRidesBookColumnsSettings; } }
			set { lock(this.syncObj) { _cantChangeRidesBookColumnsSettings = value; } }
		}

        public virtual System.DateTime ReportedAppointmentUserNoticeDateGMT
		{
			get { lock(this.syncObj) { return _reportedAppointmentUserNoticeDateGMT; } }	
			set { lock(this.syncObj) { _reportedAppointmentUserNoticeDateGMT = value; } }	
		}

		public virtual System.DateTime SlGuiNewFunctionUserNoticeTimeGMT
		{
			get { lock(this.syncObj) { return _slGuiNewFunctionUserNoticeTimeGMT; } }
			set { lock(this.syncObj) { _slGuiNewFunctionUserNoticeTimeGMT = value; } }
		}

		public virtual System.DateTime SlGuiHelpViewedLastTimeGMT
		{
			get { lock(this.syncObj) { return _slGuiHelpViewedLastTimeGMT; } }
			set { lock(this.syncObj) { _slGuiHelpViewedLastTimeGMT = value; } }
		}

		public virtual System.DateTime? SlNewWebNotificationNoticeConfirmationTimeGMT
		{
			get { lock(this.syncObj) { return _slNewWebNotificationNoticeConfirmationTimeGMT; } }
			set { lock(this.syncObj) { _slNewWebNotificationNoticeConfirmationTimeGMT = value; } }
		}

		public virtual bool NewsletterActive
		{
			get { lock(this.syncObj) { return _newsletterActive; } }
			set { lock(this.syncObj) { _newsletterActive = value; } }
		}

		public virtual string NewsletterEmail
		{
			// The field is null only before the first set, because the setter turns null into
			// string.Empty.
			get { lock(this.syncObj) { 			
					return (_newsletterEmail == null) ?
						string.Empty :
						_newsletterEmail;
				  }
			}

			// Long input is cut, not rejected: a value one character over EMailAddressColumnLength
			// loses its last character and is stored without error. Null is stored as
			// string.Empty.
			set { lock(this.syncObj) { 			
						if(value != null)
						{
							// The comparison is strict, so a value exactly at the limit is kept
							// whole.
							if(value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength)
							{
								_newsletterEmail = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength);
							}
							else
							{
								_newsletterEmail = value;
							}
						}
						else
						{
							_newsletterEmail = string.Empty;
						}
				  }
			}
		}

		public virtual System.DateTime NewsletterActivationReminderTimeGMT
		{
			get { lock(this.syncObj) { return _newsletterActivationReminderTimeGMT; } }
			set { lock(this.syncObj) { _newsletterActivationReminderTimeGMT = value; } }
		}

		public virtual System.DateTime SlGuiDoYouKnowAllFunctionsNoticeTimeGMT
		{
			get { lock(this.syncObj) { return _slGuiDoYouKnowAllFunctionsNoticeTimeGMT; } }
			set { lock(this.syncObj) { _slGuiDoYouKnowAllFunctionsNoticeTimeGMT = value; } }
		}

		public virtual System.DateTime NewAutoExportedDataForDownloadReminderTimeGMT
		{
			get { lock(this.syncObj) { return _newAutoExportedDataForDownloadReminderTimeGMT; } }
			set { lock(this.syncObj) { _newAutoExportedDataForDownloadReminderTimeGMT = value; } }
		}

        /// <summary>
        /// Backed by _emailFrom; it follows the same null-to-empty and
        /// truncate-to-EMailAddressColumnLength rules as NewsletterEmail.
        /// </summary>
        public virtual string EmailSenderAddress
        {
            get
            {
                lock (this.syncObj)
                {
                    return (_emailFrom == null) ? string.Empty : _emailFrom;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    if (value != null)
                    {
                        if (value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength)
                        {
                            _emailFrom = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength);
                        }
                        else
                        {
                            _emailFrom = value;
                        }
                    }
                    else
                    {
                        _emailFrom = string.Empty;
                    }
                }
            }
        }

		/// <summary>
		/// Returned as stored; the setter accepts any int, including zero or negative values.
		/// </summary>
		public virtual int ExternalSystemIntegrationBatchSendSMSmonthlyLimit
		{
			get { lock(this.syncObj) { return _externalSystemIntegrationBatchSendSMSmonthlyLimit; } }
			set { lock(this.syncObj) { _externalSystemIntegrationBatchSendSMSmonthlyLimit = value; } }
		}

		public virtual double ExternalSystemIntegrationOneSmsPrice
		{
			get { lock (this.syncObj) { return _externalSystemIntegrationOneSmsPrice; } }
			set { lock (this.syncObj) { _externalSystemIntegrationOneSmsPrice = value; } }
		}

		public virtual bool LongTermCommunicationFailureNotificationEnabled
		{
			get { lock(this.syncObj) { return _longTermCommunicationFailureNotificationEnabled; } }
			set { lock(this.syncObj) { _longTermCommunicationFailureNotificationEnabled = value; } }
		}

		/// <summary>
		/// This address and Email2 below apply the same null-to-empty and truncation rules as
		/// NewsletterEmail. The Enabled flag above is kept separately, so either address may be
		/// empty while notification is enabled.
		/// </summary>
		public virtual string LongTermCommunicationFailureNotificationEmail1
		{
			get { lock(this.syncObj) { 			
					return (_longTermCommunicationFailureNotificationEmail1 == null) ?
						string.Empty :
						_longTermCommunicationFailureNotificationEmail1;
				  }
			}

			set { lock(this.syncObj) { 			
						if(value != null)
						{
							if(value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength)
							{
								_longTermCommunicationFailureNotificationEmail1 = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength);
							}
							else
							{
								_longTermCommunicationFailureNotificationEmail1 = value;
							}
						}
						else
						{
							_longTermCommunicationFailureNotificationEmail1 = string.Empty;
						}
				  }
			}
		}

		public virtual string LongTermCommunicationFailureNotificationEmail2
		{
			get { lock(this.syncObj) { 			
					return (_longTermCommunicationFailureNotificationEmail2 == null) ?
						string.Empty :
						_longTermCommunicationFailureNotificationEmail2;
				  }
			}

			set { lock(this.syncObj) { 			
						if(value != null)
						{
							if(value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength)
							{
								_longTermCommunicationFailureNotificationEmail2 = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength);
							}
							else
							{
								_longTermCommunicationFailureNotificationEmail2 = value;
							}
						}
						else
						{
							_longTermCommunicationFailureNotificationEmail2 = string.Empty;
						}
				  }
			}
		}

		public virtual bool IsControlRoomOperator
		{
			get { lock(this.syncObj) { return _isControlRoomOperator; } }
			set { lock(this.syncObj) { _isControlRoomOperator = value; } }
		}

		/// <summary>
		/// Follows the same pattern as the email properties, but cuts to
		/// StringPropertiesLengthLimits.UserSecurityStamp instead of the email column length.
		/// </summary>
		public virtual string SecurityStamp
		{
			get { lock(this.syncObj) { 			
					return (_securityStamp == null) ?
						string.Empty :
						_securityStamp;
				  }
			}

			set { lock(this.syncObj) { 			
						if(value != null)
						{
							// A stamp longer than UserSecurityStamp is silently shortened to its
							// first UserSecurityStamp characters. Stamps that differ only after
							// that point are therefore stored as the same value.
							if(value.Length > StringPropertiesLengthLimits.UserSecurityStamp)
							{
								_securityStamp = value.Substring(0, StringPropertiesLengthLimits.UserSecurityStamp);
							}
							else
							{
								_securityStamp = value;
							}
						}
						else
						{
							_securityStamp = string.Empty;
						}
				  }
			}
		}
	}
}
