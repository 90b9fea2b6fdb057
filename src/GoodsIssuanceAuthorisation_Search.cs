/*
 * Holds the criteria for a range search over goods issuance authorisation records and turns them
 * into one SQL execute command string. Each searchable column has a start property ending in _1
 * and an end property ending in _2. Most end properties carry a rule comparing them with their
 * start. MVC model binding fills the properties from the request and the data annotations validate
 * them. Search then builds the command text for the stored procedure named in SysDataSP. Criteria
 * left empty are omitted from the command rather than passed, while the caller's user entry ID and
 * session ID from the session are always included.
 */
using System;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
/// <summary>
/// Excludes SysDataSP from MVC model binding, so a posted form or query-string field with that name
/// cannot replace the procedure name that Search places after exec; it can only be assigned from
/// code.
/// </summary>
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public class GoodsIssuanceAuthorisation_Search {
/// <summary>
/// Backing fields are hidden from debugger variable windows so only the public property of each
/// pair shows there; the properties add no logic, so field and property always hold the same value.
/// </summary>
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private Nullable<int> _EntryID_1;

/// <summary>
/// The pattern is checked against the value's string form and a null value passes, so an empty
/// start is allowed; a negative number such as -5 fails because the minus sign is not a digit.
/// </summary>
[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
public Nullable<int> EntryID_1 {
get { return _EntryID_1; }
// Setters store the value unchanged; range and format rules apply only when the attributes are run
// during validation, so code that assigns a property directly bypasses them.
set {
_EntryID_1 = value;
}
}

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private Nullable<int> _GoodsReceivedNotesFK_1;

[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[System.ComponentModel.DataAnnotations.Display(Name = "GoodsReceivedNotesFK")]
public Nullable<int> GoodsReceivedNotesFK_1 {
get { return _GoodsReceivedNotesFK_1; }
set {
_GoodsReceivedNotesFK_1 = value;
}
}

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private Nullable<DateTime> _AuthorisationDate_1;

/// <summary>
/// Shows and edits the date as a two-digit day, abbreviated month name and four-digit year;
/// ApplyFormatInEditMode makes editor fields use the same format, so the posted text must parse
/// back into a DateTime under the current culture.
/// </summary>
[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
[System.ComponentModel.DataAnnotations.Display(Name = "AuthorisationDate")]
public Nullable<DateTime> AuthorisationDate_1 {
get { return _AuthorisationDate_1; }
set {
_AuthorisationDate_1 = value;
}
}

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private Nullable<DateTime> _ExpectedReturnDate_1;

[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
[System.ComponentModel.DataAnnotations.Display(Name = "ExpectedReturnDate")]
public Nullable<DateTime> ExpectedReturnDate_1 {
get { return _ExpectedReturnDate_1; }
set {
_ExpectedReturnDate_1 = value;
}
}

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private Nullable<int> _QuantityAuthorised_1;

[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[System.ComponentModel.DataAnnotations.Display(Name = "QuantityAuthorised")]
public Nullable<int> QuantityAuthorised_1 {
get { return _QuantityAuthorised_1; }
set {
_QuantityAuthorised_1 = value;
}
}

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private Nullable<int> _AuthorisedTo_1;

[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[System.ComponentModel.DataAnnotations.Display(Name = "AuthorisedTo")]
public Nullable<int> AuthorisedTo_1 {
get { return _AuthorisedTo_1; }
set {
_AuthorisedTo_1 = value;
}
}

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private Nullable<int> _AuthorisedBy_1;

[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[System.ComponentModel.DataAnnotations.Display(Name = "AuthorisedBy")]
public Nullable<int> AuthorisedBy_1 {
get { return _AuthorisedBy_1; }
set {
_AuthorisedBy_1 = value;
}
}

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private Nullable<int> _ApprovedBy_1;

[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[System.ComponentModel.DataAnnotations.Display(Name = "ApprovedBy")]
public Nullable<int> ApprovedBy_1 {
get { return _ApprovedBy_1; }
set {
_ApprovedBy_1 = value;
}
}

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private string _Notes_1;

/// <summary>
/// Validation rejects notes longer than 150 characters; there is no minimum, and an empty string is
/// a valid value that Search still sends.
/// </summary>
[System.ComponentModel.DataAnnotations.MaxLength(150)]
[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
public string Notes_1 {
get { return _Notes_1; }
set {
_Notes_1 = value;
}
}

/// <summary>
/// From here on, each _2 property holds the upper end of a range whose lower end is the _1 property
/// with the same name.
/// </summary>
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private Nullable<int> _EntryID_2;

/// <summary>
/// Declares, through CompareToPropertyName and the operator, that the end value must be greater
/// than or equal to EntryID_1; for example, a start of 10 with an end of 4 breaks this declared
/// rule.
/// </summary>
[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
public Nullable<int> EntryID_2 {
get { return _EntryID_2; }
set {
_EntryID_2 = value;
}
}

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private Nullable<int> _GoodsReceivedNotesFK_2;

[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "GoodsReceivedNotesFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
[System.ComponentModel.DataAnnotations.Display(Name = "GoodsReceivedNotesFK")]
public Nullable<int> GoodsReceivedNotesFK_2 {
get { return _GoodsReceivedNotesFK_2; }
set {
_GoodsReceivedNotesFK_2 = value;
}
}

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private Nullable<DateTime> _AuthorisationDate_2;

/// <summary>
/// Applies the same start-to-end rule to dates, so a range whose end date is earlier than its start
/// date breaks it.
/// </summary>
[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
[GenericCompare(CompareToPropertyName = "AuthorisationDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
[System.ComponentModel.DataAnnotations.Display(Name = "AuthorisationDate")]
public Nullable<DateTime> AuthorisationDate_2 {
get { return _AuthorisationDate_2; }
set {
_AuthorisationDate_2 = value;
}
}

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private Nullable<DateTime> _ExpectedReturnDate_2;

[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
[GenericCompare(CompareToPropertyName = "ExpectedReturnDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
[System.ComponentModel.DataAnnotations.Display(Name = "ExpectedReturnDate")]
public Nullable<DateTime> ExpectedReturnDate_2 {
get { return _ExpectedReturnDate_2; }
set {
_ExpectedReturnDate_2 = value;
}
}

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private Nullable<int> _QuantityAuthorised_2;

[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "QuantityAuthorised_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
[System.ComponentModel.DataAnnotations.Display(Name = "QuantityAuthorised")]
public Nullable<int> QuantityAuthorised_2 {
get { return _QuantityAuthorised_2; }
set {
_QuantityAuthorised_2 = value;
}
}

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private Nullable<int> _AuthorisedTo_2;

[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "AuthorisedTo_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
[System.ComponentModel.DataAnnotations.Display(Name = "AuthorisedTo")]
public Nullable<int> AuthorisedTo_2 {
get { return _AuthorisedTo_2; }
set {
_AuthorisedTo_2 = value;
}
}

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private Nullable<int> _AuthorisedBy_2;

[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "AuthorisedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
[System.ComponentModel.DataAnnotations.Display(Name = "AuthorisedBy")]
public Nullable<int> AuthorisedBy_2 {
get { return _AuthorisedBy_2; }
set {
_AuthorisedBy_2 = value;
}
}

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private Nullable<int> _ApprovedBy_2;

[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "ApprovedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
[System.ComponentModel.DataAnnotations.Display(Name = "ApprovedBy")]
public Nullable<int> ApprovedBy_2 {
get { return _ApprovedBy_2; }
set {
_ApprovedBy_2 = value;
}
}

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private string _Notes_2;

/// <summary>
/// Has the same 150-character limit as Notes_1 but no GenericCompare rule, unlike every other _2
/// property.
/// </summary>
[System.ComponentModel.DataAnnotations.MaxLength(150)]
[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
public string Notes_2 {
get { return _Notes_2; }
set {
_Notes_2 = value;
}
}

/// <summary>
/// Default stored procedure name that Search uses until code assigns SysDataSP.
/// </summary>
private string _SysDataSP = "GoodsIssuanceAuthorisation_Search_StringSearch";


/// <summary>
/// The getter is private, so other classes can point Search at a different procedure but cannot
/// read the current name back.
/// </summary>
public string SysDataSP {
private get { return _SysDataSP; }
set {
_SysDataSP = value;
}
}
public string Search() {
// Nullable criteria are appended only when HasValue is true, and Notes_1 only when it is not null,
// so an empty string still adds @Notes_1. Numbers go through valNull with true, and notes through
// valNull with false. Dates go through ToDateString and then the one-argument valNull. For
// example, with only EntryID_1 set to 5, the text is exec, the procedure name, the two session
// parameters, then " ,@EntryID_1=" followed by the result of valNull("5", true). No other @
// parameter appears.
return
"exec " + 
SysDataSP +
" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
" ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
(!EntryID_1.HasValue ? "" : " ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
(!EntryID_2.HasValue ? "" : " ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
(!GoodsReceivedNotesFK_1.HasValue ? "" : " ,@GoodsReceivedNotesFK_1=" + Utils.valNull(GoodsReceivedNotesFK_1.ToString(), true)) +
(!GoodsReceivedNotesFK_2.HasValue ? "" : " ,@GoodsReceivedNotesFK_2=" + Utils.valNull(GoodsReceivedNotesFK_2.ToString(), true)) +
(!AuthorisationDate_1.HasValue ? "" : " ,@AuthorisationDate_1=" + Utils.valNull(Utils.ToDateString(AuthorisationDate_1))) +
(!AuthorisationDate_2.HasValue ? "" : " ,@AuthorisationDate_2=" + Utils.valNull(Utils.ToDateString(AuthorisationDate_2))) +
(!ExpectedReturnDate_1.HasValue ? "" : " ,@ExpectedReturnDate_1=" + Utils.valNull(Utils.ToDateString(ExpectedReturnDate_1))) +
(!ExpectedReturnDate_2.HasValue ? "" : " ,@ExpectedReturnDate_2=" + Utils.valNull(Utils.ToDateString(ExpectedReturnDate_2))) +
(!QuantityAuthorised_1.HasValue ? "" : " ,@QuantityAuthorised_1=" + Utils.valNull(QuantityAuthorised_1.ToString(), true)) +
(!QuantityAuthorised_2.HasValue ? "" : " ,@QuantityAuthorised_2=" + Utils.valNull(QuantityAuthorised_2.ToString(), true)) +
(!AuthorisedTo_1.HasValue ? "" : " ,@AuthorisedTo_1=" + Utils.valNull(AuthorisedTo_1.ToString(), true)) +
(!AuthorisedTo_2.HasValue ? "" : " ,@AuthorisedTo_2=" + Utils.valNull(AuthorisedTo_2.ToString(), true)) +
(!AuthorisedBy_1.HasValue ? "" : " ,@AuthorisedBy_1=" + Utils.valNull(AuthorisedBy_1.ToString(), true)) +
(!AuthorisedBy_2.HasValue ? "" : " ,@AuthorisedBy_2=" + Utils.valNull(AuthorisedBy_2.ToString(), true)) +
(!ApprovedBy_1.HasValue ? "" : " ,@ApprovedBy_1=" + Utils.valNull(ApprovedBy_1.ToString(), true)) +
(!ApprovedBy_2.HasValue ? "" : " ,@ApprovedBy_2=" + Utils.valNull(ApprovedBy_2.ToString(), true)) +
(Notes_1==null ? "" : " ,@Notes_1=" + Utils.valNull(Notes_1, false)); 
}
}// end of GoodsIssuanceAuthorisation_Search
}
