/*
 * Collects the maximum lengths of string columns and properties as compile-time constants so every
 * user reads the same limits. The class is sealed and has only const members, so it is never
 * extended and needs no instance.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
	public sealed class StringPropertiesLengthLimits
	{
		/// <summary>
		/// Const values are copied into referencing assemblies at compile time, so changing one
		/// takes effect only after recompiling every assembly that uses it.
		/// </summary>
		public const int EventDataColumnLength = 1000;
		public const int SystemPartColumnLength = 50;
		public const int PlaceNameColumnLength = 100;
		public const int UserNameLength = 50;
		public const int UserPasswordHashLength = 100;
		public const int TlfNumColumnLength = 30;
		public const int IPAddressColumnLength = 20;
		public const int CultureNameColumnLength = 10;
		public const int EMailAddressColumnLength = 100;
		/// <summary>
		/// This limit applies to country code strings such as
		/// RidesBookRideThroughState_ExternalSystem.CountryCode.
		/// </summary>
		public const int CountryCodeColumnLength = 40;
		public const int RidesBookRideReasonDescriptionColumnLength = 50; 
		public const int AddressColumnLength = 100;
		public const int CompanyIDNoColumnLength = 20;
		public const int RidesBookDriverCommentColumnLength = 300;
		public const int PaymentCardNumberColumnLength = 30;
		public const int PaymentCardIdentifierColumnLength = 30;
		public const int PaymentCardDescriptionColumnLength = 50;
		public const int TimeZoneIdColumnLength = 100;
		public const int RegNoColumnLength = 30;
		public const int DeviceDescriptionColumnLength = 100;
		public const int PathColumnLength = 500;
		public const int HuGoIdColumnLength = 100;
		public const int HuGoSecurityKeyColumnLength = 100;
		public const int IODescriptionColumnLength = 50;
		public const int DevicePasswordColumnLength = 50;
		public const int GeneralConfigValue_ValueName_ColumnLength = 500;
		/// <summary>
		/// At 10000, this is the largest limit here, ten times EventDataColumnLength.
		/// </summary>
		public const int GeneralConfigValue_ActualValue_ColumnLength = 10000;
		public const int SortMemberColumnLength = 70;
		public const int BoschHiLocateUserNameColumnLength = 50;
		public const int BoschHiLocateUserPasswordColumnLength = 50;
		public const int BoschHiLocateDeviceIDColumnLength = 100;
		public const int SmsTemplateColumnLength = 200;
		public const int EmailSubjectTemplateColumnLength = 300;
		public const int EmailBodyTemplateColumnLength = 1000;
		/// <summary>
		/// Unlike the other names, this one has no ColumnLength suffix, but it is a length limit in
		/// characters like the rest.
		/// </summary>
		public const int UserSecurityStamp = 50;
	}
}
