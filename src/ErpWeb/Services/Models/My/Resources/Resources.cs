// Hidden strings of the program: resource texts taken as My.Resources.Services.X and My.Resources.Resources.X
// (CRUD.PrepaidParking-PrepaidParkingAttachment.cs, BusinessLogic.CustomsDutyRate-AddressLocationLease.cs). They are declared only so that their callers compile; the strings are not
// decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models.My.Resources
{
	/// <summary>
	/// A type may share the name of the last segment of its namespace. Inside
	/// ErpWeb.Services.Models.My.Resources the simple name Resources finds this class first.
	/// </summary>
	internal static class @Resources
	{
		/// <summary>
		/// Every getter body in both classes here is the same throw. Which member a caller picks
		/// changes only the getter named in the stack trace, not the outcome.
		/// </summary>
		internal static string @AddressBuilding { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AddressBuildingLease { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The Added, DeletedBy and EditedBy members are separate properties with no shared backing
		/// value, and each read constructs its own exception.
		/// </summary>
		internal static string @AddressBuildingLeaseAdded { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AddressBuildingLeaseDeletedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AddressBuildingLeaseEditedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AddressLocation { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The AddressLocation members match the AddressBuilding ones name for name but share
		/// nothing with them at run time.
		/// </summary>
		internal static string @AddressLocationLease { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AddressLocationLeaseAdded { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AddressLocationLeaseDeletedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AddressLocationLeaseEditedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BillDetails { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The CustomsDutyRate members follow the same pattern of a base name plus Added, DeletedBy
		/// and EditedBy. Each is still an independent getter with the throwing body.
		/// </summary>
		internal static string @CustomsDutyRate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CustomsDutyRateAdded { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CustomsDutyRateDeletedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CustomsDutyRateEditedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// DateRegistered and the date-named members are typed string, not DateTime. They throw
		/// before any value exists that could be parsed or formatted.
		/// </summary>
		internal static string @DateRegistered { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DutyRateEndDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DutyRatePercent { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DutyRateStartDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// ERP, Notes and Notification are short names, but they behave like the rest: the read
		/// ends in NotSupportedException and returns nothing.
		/// </summary>
		internal static string @ERP { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @GoodsClassification { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Landlord { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Notes { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Notification { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Reading an Sms member inside a larger expression stops that expression at the read, so
		/// no part of the combined text is produced.
		/// </summary>
		internal static string @SmsAddressBuildingLeaseSaved { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SmsAddressLocationLeaseSaved { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SmsCustomsDutyRateSaved { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// StampDuty is typed string like every other member, so no amount can be obtained from it,
		/// and a numeric parse of it is never reached.
		/// </summary>
		internal static string @StampDuty { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SysRef { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TenancyEndDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TenancyStartDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Tenant { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// TotalRentalAmount is the last member of Resources. Like the others it is get-only, so
		/// callers cannot assign it either.
		/// </summary>
		internal static string @TotalRentalAmount { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
	/// <summary>
	/// Inside this namespace the simple name Services finds this class before the ErpWeb.Services
	/// namespace. Code here that means that namespace must qualify it with global::.
	/// </summary>
	internal static class @Services
	{
		/// <summary>
		/// The _name and _valuecolon members come in pairs per column name, and the two members of
		/// a pair have identical bodies.
		/// </summary>
		internal static string @AttachmentType_name { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AttachmentType_valuecolon { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Config_UserFilter and Config_UserFilterEnd are separate getters. Reading one succeeds no
		/// more than reading the other.
		/// </summary>
		internal static string @Config_UserFilter { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Config_UserFilterEnd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CreatedBy_name { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CreatedBy_valuecolon { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CreatedOn_name { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CreatedOn_valuecolon { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The _and and _fk members are ordinary properties despite their short suffixes, and they
		/// raise the same exception.
		/// </summary>
		internal static string @EntryID_and { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EntryID_fk { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// FALSE and NULL are upper case and therefore not the keywords false and null. They name
		/// ordinary properties whose reads throw rather than giving a bool or a null reference.
		/// </summary>
		internal static string @FALSE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FileSize_name { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FileSize_valuecolon { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Filename_and { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Filename_name { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Filename_valuecolon { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @IsDeleted_name { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @IsDeleted_valuecolon { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MimeType_name { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MimeType_valuecolon { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NULL { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Notes_name { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Notes_valuecolon { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The Permission_ members throw NotSupportedException, not an access or security
		/// exception. A caller catching only a permission-related exception type does not catch
		/// this one.
		/// </summary>
		internal static string @Permission_Check { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Permission_CheckEnd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Permission_Denied { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The PrepaidParkingAttachment_ members are four independent getters, and no member builds
		/// its result from another.
		/// </summary>
		internal static string @PrepaidParkingAttachment_Changed { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PrepaidParkingAttachment_NotFound { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PrepaidParkingAttachment_sp { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PrepaidParkingAttachment_spSelect { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PrepaidParkingFK_and { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PrepaidParkingFK_name { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PrepaidParkingFK_valuecolon { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UpdatedBy_name { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UpdatedBy_valuecolon { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UpdatedOn_name { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UpdatedOn_valuecolon { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The UserData_ members are typed string, so even where a number is meant, no parse or
		/// conversion is reached: the read stops first.
		/// </summary>
		internal static string @UserData_EntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserData_PageNumber { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserData_PageSize { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserData_SessionID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// UserData_UserEntryID is the last member of Services. Like every other member it has no
		/// setter and raises NotSupportedException from its getter.
		/// </summary>
		internal static string @UserData_UserEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
