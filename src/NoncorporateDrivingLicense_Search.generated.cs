/*
 * Collects optional filter values for driving-licence records from an MVC form and turns them into
 * the text of a stored-procedure call. Most filters come in pairs: the _1 property holds the start
 * or single value and the _2 property holds the end of a range. Data annotations check each value
 * during model binding, and GenericCompare rejects a pair whose end is below its start. Search
 * then reads the current user entry ID and session ID from session state and appends the filters
 * as positional arguments after the procedure name held in SysDataSP.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models {
	 [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	 public partial class NoncorporateDrivingLicense_Search {

		  #region Form Properties

		  /// <summary>
		  /// MVC model binding builds the search model through this parameterless constructor and
		  /// then fills the properties from the request, so any filter the form leaves blank stays
		  /// null.
		  /// </summary>
		  public NoncorporateDrivingLicense_Search() {}

		  #region Search fields

		  /// <summary>
		  /// RegularExpressionAttribute checks the string form of the value. A negative number such
		  /// as -5 therefore fails with "Please enter only numbers", while a null value passes.
		  /// </summary>
		  private int? entryID1;
		  [Display(Name = "EntryID")]
		  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		  public int? EntryID_1 {
				get { return entryID1; }
				set { entryID1 = value; }
			}

		  private int? noncorporateFK1;
		  [Display(Name = "NoncorporateFK")]
		  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		  public int? NoncorporateFK_1 {
				get { return noncorporateFK1; }
				set { noncorporateFK1 = value; }
			}

		  private int? addressCountryFK1;
		  [Display(Name = "AddressCountryFK")]
		  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		  public int? AddressCountryFK_1 {
				get { return addressCountryFK1; }
				set { addressCountryFK1 = value; }
			}

		  /// <summary>
		  /// MaxLength(50) makes validation fail for any entry longer than 50 characters; a null
		  /// value passes.
		  /// </summary>
		  private string drivingLicenseNumber1;
		  [Display(Name = "DrivingLicenseNumber")]
		  [MaxLength(50)]
		  public string DrivingLicenseNumber_1 {
				get { return drivingLicenseNumber1; }
				set { drivingLicenseNumber1 = value; }
			}

		  private DateTime? dateIssued1;
		  /// <summary>
		  /// With ApplyFormatInEditMode, edit fields show the date as day, abbreviated month name
		  /// and four-digit year, the same as display fields.
		  /// </summary>
		  [DataType(DataType.Date)]
		  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		  [Display(Name = "DateIssued")]
		  public DateTime? DateIssued_1 {
				get { return dateIssued1; }
				set { dateIssued1 = value; }
			}

		  private DateTime? expiryDate1;
		  [DataType(DataType.Date)]
		  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		  [Display(Name = "ExpiryDate")]
		  public DateTime? ExpiryDate_1 {
				get { return expiryDate1; }
				set { expiryDate1 = value; }
			}

		  private DateTime? dateCancelled1;
		  [DataType(DataType.Date)]
		  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		  [Display(Name = "DateCancelled")]
		  public DateTime? DateCancelled_1 {
				get { return dateCancelled1; }
				set { dateCancelled1 = value; }
			}

		  private DateTime? dateVerified1;
		  [DataType(DataType.Date)]
		  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		  [Display(Name = "DateVerified")]
		  public DateTime? DateVerified_1 {
				get { return dateVerified1; }
				set { dateVerified1 = value; }
			}

		  private int? verifiedBy1;
		  [Display(Name = "VerifiedBy")]
		  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		  public int? VerifiedBy_1 {
				get { return verifiedBy1; }
				set { verifiedBy1 = value; }
			}

		  private string notes1;
		  [Display(Name = "Notes")]
		  [MaxLength(250)]
		  public string Notes_1 {
				get { return notes1; }
				set { notes1 = value; }
			}

		  /// <summary>
		  /// GenericCompare ties this end value to EntryID_1. For example, EntryID_1 = 10 with
		  /// EntryID_2 = 5 fails with "End value must be greater than or equal to start value",
		  /// while 10 and 10 passes.
		  /// </summary>
		  private int? entryID2;
		  [Display(Name = "EntryID")]
		  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		  [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		  public int? EntryID_2 {
				get { return entryID2; }
				set { entryID2 = value; }
			}

		  private int? noncorporateFK2;
		  [Display(Name = "NoncorporateFK")]
		  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		  [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		  public int? NoncorporateFK_2 {
				get { return noncorporateFK2; }
				set { noncorporateFK2 = value; }
			}

		  private int? addressCountryFK2;
		  [Display(Name = "AddressCountryFK")]
		  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		  [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressCountryFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		  public int? AddressCountryFK_2 {
				get { return addressCountryFK2; }
				set { addressCountryFK2 = value; }
			}

		  private string drivingLicenseNumber2;
		  [Display(Name = "DrivingLicenseNumber")]
		  [MaxLength(50)]
		  public string DrivingLicenseNumber_2 {
				get { return drivingLicenseNumber2; }
				set { drivingLicenseNumber2 = value; }
			}

		  private DateTime? dateIssued2;
		  [DataType(DataType.Date)]
		  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		  [Display(Name = "DateIssued")]
		  [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateIssued_1", ErrorMessage = "End value must be greater than or equal to start value")]
		  public DateTime? DateIssued_2 {
				get { return dateIssued2; }
				set { dateIssued2 = value; }
			}

		  private DateTime? expiryDate2;
		  [DataType(DataType.Date)]
		  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		  [Display(Name = "ExpiryDate")]
		  [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ExpiryDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
		  public DateTime? ExpiryDate_2 {
				get { return expiryDate2; }
				set { expiryDate2 = value; }
			}

		  private DateTime? dateCancelled2;
		  [DataType(DataType.Date)]
		  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		  [Display(Name = "DateCancelled")]
		  [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateCancelled_1", ErrorMessage = "End value must be greater than or equal to start value")]
		  public DateTime? DateCancelled_2 {
				get { return dateCancelled2; }
				set { dateCancelled2 = value; }
			}

		  private DateTime? dateVerified2;
		  [DataType(DataType.Date)]
		  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		  [Display(Name = "DateVerified")]
		  [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateVerified_1", ErrorMessage = "End value must be greater than or equal to start value")]
		  public DateTime? DateVerified_2 {
				get { return dateVerified2; }
				set { dateVerified2 = value; }
			}

		  private int? verifiedBy2;
		  [Display(Name = "VerifiedBy")]
		  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		  [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "VerifiedBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
		  public int? VerifiedBy_2 {
				get { return verifiedBy2; }
				set { verifiedBy2 = value; }
			}

		  private string notes2;
		  [Display(Name = "Notes")]
		  [MaxLength(250)]
		  public string Notes_2 {
				get { return notes2; }
				set { notes2 = value; }
			}

		  #endregion

		  #endregion

		  #region Other Properties

		  /// <summary>
		  /// The class-level Bind attribute excludes SysDataSP from model binding, so a posted form
		  /// cannot set it. It keeps this initial procedure name unless code assigns another.
		  /// </summary>
		  private string usp = "Rp_NoncorporateDrivingLicense_Search_JSON";
		  public string SysDataSP {
				// The private getter means only Search can read the procedure name; outside code
				// can only replace it.
				private get { return usp; }
				set { usp = value; }
			}

		  #endregion

		  /// <summary>
		  /// Builds the command text from the current property values and session state. Model
		  /// validation should run first, since Search itself checks no ranges.
		  /// </summary>
		  public string Search() {
				// The procedure receives 20 arguments by position. They are the user entry ID, the
				// session ID, and then 18 filter values in a fixed order, so adding or reordering
				// a filter means changing the procedure's parameter list to match. Nullable
				// numbers use ?.ToString(), which hands valNull null for a blank field: EntryID_1
				// = 10 with EntryID_2 empty passes "10" and null. Dates go through
				// Utils.ToDateString before valNull. The user entry ID is wrapped in single quotes
				// written inline, whereas the session ID goes through SingleQuotesExceptNull.
				string qryStr =
					 "exec " + SysDataSP +
					 " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
					 "', " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
					 "" + "," + Utils.valNull(EntryID_1?.ToString(), true) +
					 "" + "," + Utils.valNull(EntryID_2?.ToString(), true) +
					 "" + "," + Utils.valNull(NoncorporateFK_1?.ToString(), true) +
					 "" + "," + Utils.valNull(NoncorporateFK_2?.ToString(), true) +
					 "" + "," + Utils.valNull(AddressCountryFK_1?.ToString(), true) +
					 "" + "," + Utils.valNull(AddressCountryFK_2?.ToString(), true) +
					 "" + "," + Utils.valNull(DrivingLicenseNumber_1, false) +
					 "" + "," + Utils.valNull(Utils.ToDateString(DateIssued_1)) +
					 "" + "," + Utils.valNull(Utils.ToDateString(DateIssued_2)) +
					 "" + "," + Utils.valNull(Utils.ToDateString(ExpiryDate_1)) +
					 "" + "," + Utils.valNull(Utils.ToDateString(ExpiryDate_2)) +
					 "" + "," + Utils.valNull(Utils.ToDateString(DateCancelled_1)) +
					 "" + "," + Utils.valNull(Utils.ToDateString(DateCancelled_2)) +
					 "" + "," + Utils.valNull(Utils.ToDateString(DateVerified_1)) +
					 "" + "," + Utils.valNull(Utils.ToDateString(DateVerified_2)) +
					 "" + "," + Utils.valNull(VerifiedBy_1?.ToString(), true) +
					 "" + "," + Utils.valNull(VerifiedBy_2?.ToString(), true) +
					 "" + "," + Utils.valNull(Notes_1, false);
				// The method only returns the text of the call; running it and reading the result
				// is up to the caller.
				return qryStr;
		  }
	 }
}
