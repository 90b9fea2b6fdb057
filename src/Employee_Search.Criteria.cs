/*
 * Holds the criteria for an employee search and turns them into one command string. Each
 * searchable column has a start property ending in _1 and an end property ending in _2. Data
 * annotations validate these values when MVC binds the posted form, and each numeric, date or
 * decimal end value is checked to be greater than or equal to its start. Search begins with the
 * procedure name in SysDataSP, adds the user's entry ID and session key from session state, and
 * appends a named parameter for each criterion that holds a value. Search checks no ranges itself,
 * so validation has to run before it.
 */
using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using MyCode=ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class Employee_Search{	
	/// <summary>
	/// The Bind attribute on the class excludes this property, so a posted form field of this name
	/// cannot replace the procedure name. The getter is private, so only Search reads it, but other
	/// code may still assign a different name before calling Search.
	/// </summary>
	public string SysDataSP{private get{return _SysDataSP;}set{_SysDataSP=value;}}
	/// <summary>
	/// This is the default procedure name. Search places it first in the returned text, and every
	/// parameter follows it.
	/// </summary>
	private string _SysDataSP="spSearchEx";

		
	/// <summary>
	/// This is the start of the EntryID range. The regex accepts digits only, so a negative number
	/// fails validation. A null value sets no bound.
	/// </summary>
	[Display(Name="EntryID")]		
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?EntryID_1{get{return _EntryID_1;}set{_EntryID_1=value;}}private int?_EntryID_1;

	/// <summary>
	/// Text criteria carry only a length cap: MaxLength(50) rejects a 51-character entry when the
	/// model is validated.
	/// </summary>
	[Display(Name="FirstName")]		
	[MaxLength(50)]
	public string FirstName_1{get{return _FirstName_1;}set{_FirstName_1=value;}}private string _FirstName_1;

	[Display(Name="MiddleName")]		
	[MaxLength(50)]
	public string MiddleName_1{get{return _MiddleName_1;}set{_MiddleName_1=value;}}private string _MiddleName_1;

	[Display(Name="LastName")]		
	[MaxLength(50)]
	public string LastName_1{get{return _LastName_1;}set{_LastName_1=value;}}private string _LastName_1;

	[Display(Name="TitleFK")]		
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?TitleFK_1{get{return _TitleFK_1;}set{_TitleFK_1=value;}}private int?_TitleFK_1;

	[Display(Name="StaffID")]		
	[MaxLength(50)]
	public string StaffID_1{get{return _StaffID_1;}set{_StaffID_1=value;}}private string _StaffID_1;

	/// <summary>
	/// MaxLength(1) limits this field to a single character, so a two-character entry fails
	/// validation.
	/// </summary>
	[Display(Name="Gender")]		
	[MaxLength(1)]
	public string Gender_1{get{return _Gender_1;}set{_Gender_1=value;}}private string _Gender_1;

	/// <summary>
	/// Because ApplyFormatInEditMode is set, edit boxes show this date as a two-digit day, an
	/// abbreviated month name and a four-digit year. The month name comes from the current culture.
	/// </summary>
	[Display(Name="BirthDate")]
	[DataType(DataType.Date)]        
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		
	public DateTime?BirthDate_1{get{return _BirthDate_1;}set{_BirthDate_1=value;}}private DateTime?_BirthDate_1;

	[Display(Name="DateEmployed")]
	[DataType(DataType.Date)]        
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		
	public DateTime?DateEmployed_1{get{return _DateEmployed_1;}set{_DateEmployed_1=value;}}private DateTime?_DateEmployed_1;

	[Display(Name="DateTerminated")]
	[DataType(DataType.Date)]        
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		
	public DateTime?DateTerminated_1{get{return _DateTerminated_1;}set{_DateTerminated_1=value;}}private DateTime?_DateTerminated_1;

	[Display(Name="RankFK")]		
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?RankFK_1{get{return _RankFK_1;}set{_RankFK_1=value;}}private int?_RankFK_1;

	/// <summary>
	/// Notes allows up to 200 characters, four times the 50-character cap of the other text fields.
	/// </summary>
	[Display(Name="Notes")]		
	[MaxLength(200)]
	public string Notes_1{get{return _Notes_1;}set{_Notes_1=value;}}private string _Notes_1;

	/// <summary>
	/// This value is held as a byte, so it can only range from 0 to 255.
	/// </summary>
	[Display(Name="secLevel")]		
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public byte?secLevel_1{get{return _secLevel_1;}set{_secLevel_1=value;}}private byte?_secLevel_1;

	[Display(Name="Religion")]		
	[MaxLength(50)]
	public string Religion_1{get{return _Religion_1;}set{_Religion_1=value;}}private string _Religion_1;

	[Display(Name="BirthTownFK")]		
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?BirthTownFK_1{get{return _BirthTownFK_1;}set{_BirthTownFK_1=value;}}private int?_BirthTownFK_1;

	[Display(Name="StateOfResidenceFK")]		
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?StateOfResidenceFK_1{get{return _StateOfResidenceFK_1;}set{_StateOfResidenceFK_1=value;}}private int?_StateOfResidenceFK_1;

	[Display(Name="UserDataFK")]		
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?UserDataFK_1{get{return _UserDataFK_1;}set{_UserDataFK_1=value;}}private int?_UserDataFK_1;

	[Display(Name="PencomID")]		
	[MaxLength(50)]
	public string PencomID_1{get{return _PencomID_1;}set{_PencomID_1=value;}}private string _PencomID_1;

	/// <summary>
	/// This value displays with two decimal places, so 1234.5 shows as 1234.50. The Currency data
	/// type marks it as a money amount for display.
	/// </summary>
	[Display(Name="ProcessingLimit")]
	[DataType(DataType.Currency)]       
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]		
	public decimal?ProcessingLimit_1{get{return _ProcessingLimit_1;}set{_ProcessingLimit_1=value;}}private decimal?_ProcessingLimit_1;

	[Display(Name="NoncorporateFK")]		
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?NoncorporateFK_1{get{return _NoncorporateFK_1;}set{_NoncorporateFK_1=value;}}private int?_NoncorporateFK_1;

	[Display(Name="EmployerFK")]		
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?EmployerFK_1{get{return _EmployerFK_1;}set{_EmployerFK_1=value;}}private int?_EmployerFK_1;

	[Display(Name="ReligionFK")]		
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?ReligionFK_1{get{return _ReligionFK_1;}set{_ReligionFK_1=value;}}private int?_ReligionFK_1;

	[Display(Name="ExpectedRetirementDate")]
	[DataType(DataType.Date)]        
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		
	public DateTime?ExpectedRetirementDate_1{get{return _ExpectedRetirementDate_1;}set{_ExpectedRetirementDate_1=value;}}private DateTime?_ExpectedRetirementDate_1;

	[Display(Name="RefID")]		
	[MaxLength(50)]
	public string RefID_1{get{return _RefID_1;}set{_RefID_1=value;}}private string _RefID_1;

	[Display(Name="DateResumed")]
	[DataType(DataType.Date)]        
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		
	public DateTime?DateResumed_1{get{return _DateResumed_1;}set{_DateResumed_1=value;}}private DateTime?_DateResumed_1;

	[Display(Name="DateConfirmed")]
	[DataType(DataType.Date)]        
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		
	public DateTime?DateConfirmed_1{get{return _DateConfirmed_1;}set{_DateConfirmed_1=value;}}private DateTime?_DateConfirmed_1;

	[Display(Name="FileNo")]		
	[MaxLength(50)]
	public string FileNo_1{get{return _FileNo_1;}set{_FileNo_1=value;}}private string _FileNo_1;

	[Display(Name="EmploymentTypeFK")]		
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?EmploymentTypeFK_1{get{return _EmploymentTypeFK_1;}set{_EmploymentTypeFK_1=value;}}private int?_EmploymentTypeFK_1;

	[Display(Name="ParentFK")]		
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?ParentFK_1{get{return _ParentFK_1;}set{_ParentFK_1=value;}}private int?_ParentFK_1;

	/// <summary>
	/// This is the end of the EntryID range. GenericCompare names EntryID_1 as the property to
	/// compare with and GreaterThanOrEqual as the operator, so a start of 10 with an end of 5 is
	/// reported with the given message, while 10 and 10 pass.
	/// </summary>
	[Display(Name="EntryID")]		
	[GenericCompare(CompareToPropertyName="EntryID_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?EntryID_2{get{return _EntryID_2;}set{_EntryID_2=value;}}private int?_EntryID_2;

	/// <summary>
	/// Text end values carry the same length cap as their start values but no comparison attribute,
	/// so no order between the two is validated.
	/// </summary>
	[Display(Name="FirstName")]		
	[MaxLength(50)]
	public string FirstName_2{get{return _FirstName_2;}set{_FirstName_2=value;}}private string _FirstName_2;

	[Display(Name="MiddleName")]		
	[MaxLength(50)]
	public string MiddleName_2{get{return _MiddleName_2;}set{_MiddleName_2=value;}}private string _MiddleName_2;

	[Display(Name="LastName")]		
	[MaxLength(50)]
	public string LastName_2{get{return _LastName_2;}set{_LastName_2=value;}}private string _LastName_2;

	[Display(Name="TitleFK")]		
	[GenericCompare(CompareToPropertyName="TitleFK_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?TitleFK_2{get{return _TitleFK_2;}set{_TitleFK_2=value;}}private int?_TitleFK_2;

	[Display(Name="StaffID")]		
	[MaxLength(50)]
	public string StaffID_2{get{return _StaffID_2;}set{_StaffID_2=value;}}private string _StaffID_2;

	[Display(Name="Gender")]		
	[MaxLength(1)]
	public string Gender_2{get{return _Gender_2;}set{_Gender_2=value;}}private string _Gender_2;

	/// <summary>
	/// Date end values get the same display format as their starts and also the comparison against
	/// the matching start date. The end date must therefore fall on or after the start date.
	/// </summary>
	[Display(Name="BirthDate")]
	[DataType(DataType.Date)]        
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		
	[GenericCompare(CompareToPropertyName="BirthDate_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	public DateTime?BirthDate_2{get{return _BirthDate_2;}set{_BirthDate_2=value;}}private DateTime?_BirthDate_2;

	[Display(Name="DateEmployed")]
	[DataType(DataType.Date)]        
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		
	[GenericCompare(CompareToPropertyName="DateEmployed_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	public DateTime?DateEmployed_2{get{return _DateEmployed_2;}set{_DateEmployed_2=value;}}private DateTime?_DateEmployed_2;

	[Display(Name="DateTerminated")]
	[DataType(DataType.Date)]        
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		
	[GenericCompare(CompareToPropertyName="DateTerminated_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	public DateTime?DateTerminated_2{get{return _DateTerminated_2;}set{_DateTerminated_2=value;}}private DateTime?_DateTerminated_2;

	[Display(Name="RankFK")]		
	[GenericCompare(CompareToPropertyName="RankFK_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?RankFK_2{get{return _RankFK_2;}set{_RankFK_2=value;}}private int?_RankFK_2;

	[Display(Name="Notes")]		
	[MaxLength(200)]
	public string Notes_2{get{return _Notes_2;}set{_Notes_2=value;}}private string _Notes_2;

	/// <summary>
	/// This byte end value is compared with secLevel_1, and both stay within 0 to 255.
	/// </summary>
	[Display(Name="secLevel")]		
	[GenericCompare(CompareToPropertyName="secLevel_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public byte?secLevel_2{get{return _secLevel_2;}set{_secLevel_2=value;}}private byte?_secLevel_2;

	[Display(Name="Religion")]		
	[MaxLength(50)]
	public string Religion_2{get{return _Religion_2;}set{_Religion_2=value;}}private string _Religion_2;

	[Display(Name="BirthTownFK")]		
	[GenericCompare(CompareToPropertyName="BirthTownFK_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?BirthTownFK_2{get{return _BirthTownFK_2;}set{_BirthTownFK_2=value;}}private int?_BirthTownFK_2;

	[Display(Name="StateOfResidenceFK")]		
	[GenericCompare(CompareToPropertyName="StateOfResidenceFK_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?StateOfResidenceFK_2{get{return _StateOfResidenceFK_2;}set{_StateOfResidenceFK_2=value;}}private int?_StateOfResidenceFK_2;

	[Display(Name="UserDataFK")]		
	[GenericCompare(CompareToPropertyName="UserDataFK_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?UserDataFK_2{get{return _UserDataFK_2;}set{_UserDataFK_2=value;}}private int?_UserDataFK_2;

	[Display(Name="PencomID")]		
	[MaxLength(50)]
	public string PencomID_2{get{return _PencomID_2;}set{_PencomID_2=value;}}private string _PencomID_2;

	/// <summary>
	/// This decimal end value is compared with ProcessingLimit_1, so for a start of 100.00 an end
	/// of 99.99 is rejected.
	/// </summary>
	[Display(Name="ProcessingLimit")]
	[DataType(DataType.Currency)]        
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]		
	[GenericCompare(CompareToPropertyName="ProcessingLimit_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	public decimal?ProcessingLimit_2{get{return _ProcessingLimit_2;}set{_ProcessingLimit_2=value;}}private decimal?_ProcessingLimit_2;

	[Display(Name="NoncorporateFK")]		
	[GenericCompare(CompareToPropertyName="NoncorporateFK_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?NoncorporateFK_2{get{return _NoncorporateFK_2;}set{_NoncorporateFK_2=value;}}private int?_NoncorporateFK_2;

	[Display(Name="EmployerFK")]		
	[GenericCompare(CompareToPropertyName="EmployerFK_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?EmployerFK_2{get{return _EmployerFK_2;}set{_EmployerFK_2=value;}}private int?_EmployerFK_2;

	[Display(Name="ReligionFK")]		
	[GenericCompare(CompareToPropertyName="ReligionFK_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?ReligionFK_2{get{return _ReligionFK_2;}set{_ReligionFK_2=value;}}private int?_ReligionFK_2;

	[Display(Name="ExpectedRetirementDate")]
	[DataType(DataType.Date)]        
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		
	[GenericCompare(CompareToPropertyName="ExpectedRetirementDate_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	public DateTime?ExpectedRetirementDate_2{get{return _ExpectedRetirementDate_2;}set{_ExpectedRetirementDate_2=value;}}private DateTime?_ExpectedRetirementDate_2;

	[Display(Name="RefID")]		
	[MaxLength(50)]
	public string RefID_2{get{return _RefID_2;}set{_RefID_2=value;}}private string _RefID_2;

	[Display(Name="DateResumed")]
	[DataType(DataType.Date)]        
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		
	[GenericCompare(CompareToPropertyName="DateResumed_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	public DateTime?DateResumed_2{get{return _DateResumed_2;}set{_DateResumed_2=value;}}private DateTime?_DateResumed_2;

	[Display(Name="DateConfirmed")]
	[DataType(DataType.Date)]        
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		
	[GenericCompare(CompareToPropertyName="DateConfirmed_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	public DateTime?DateConfirmed_2{get{return _DateConfirmed_2;}set{_DateConfirmed_2=value;}}private DateTime?_DateConfirmed_2;

	[Display(Name="FileNo")]		
	[MaxLength(50)]
	public string FileNo_2{get{return _FileNo_2;}set{_FileNo_2=value;}}private string _FileNo_2;

	[Display(Name="EmploymentTypeFK")]		
	[GenericCompare(CompareToPropertyName="EmploymentTypeFK_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?EmploymentTypeFK_2{get{return _EmploymentTypeFK_2;}set{_EmploymentTypeFK_2=value;}}private int?_EmploymentTypeFK_2;

	/// <summary>
	/// This is the last range end. Like the other key ranges, it must be at least its start,
	/// ParentFK_1.
	/// </summary>
	[Display(Name="ParentFK")]		
	[GenericCompare(CompareToPropertyName="ParentFK_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int?ParentFK_2{get{return _ParentFK_2;}set{_ParentFK_2=value;}}private int?_ParentFK_2;

/// <summary>
/// Builds the search command text from the current property values and returns it to the caller.
/// The two header parameters come first, then the optional criteria in the same order as the
/// properties, each added only when set. The letter after each criterion name marks its kind: N for
/// numbers passed to valNull with true, T for text passed with false, and D for dates first
/// converted by ToDateString.
/// </summary>
public string Search(){
// The text starts with the procedure name and the two parameters that are always present. @EntryID
// takes the user entry ID from session state, not from the EntryID_1 or EntryID_2 criteria. The
// session ID goes through SingleQuotesExceptNull before it is added as @SessionKey.
string t=SysDataSP+" @EntryID="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+", @SessionKey="+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID));
// Nullable criteria are appended only when HasValue is true, each prefixed by a comma and a space
// so the list stays comma separated after the header. With EntryID_1 set to 5 and every other
// criterion null, the text gains exactly one item: @EntryID_1N followed by valNull's result for
// the text "5".
t+=(EntryID_1.HasValue)?", @EntryID_1N="+MyCode.Utils.valNull(EntryID_1.ToString(),true):"";
// End values are appended independently of start values. Setting only EntryID_2 sends an end bound
// with no start bound, so the text carries whichever sides are set.
t+=(EntryID_2.HasValue)?", @EntryID_2N="+MyCode.Utils.valNull(EntryID_2.ToString(),true):"";
// Text criteria are tested against null, not emptiness, so a string set to empty in code still
// produces an item. Under MVC's default binding, a blank text box arrives as null and is skipped.
t+=(FirstName_1 != null)?", @FirstName_1T="+MyCode.Utils.valNull(FirstName_1,false):"";
t+=(MiddleName_1 != null)?", @MiddleName_1T="+MyCode.Utils.valNull(MiddleName_1,false):"";
t+=(LastName_1 != null)?", @LastName_1T="+MyCode.Utils.valNull(LastName_1,false):"";
t+=(TitleFK_1.HasValue)?", @TitleFK_1N="+MyCode.Utils.valNull(TitleFK_1.ToString(),true):"";
t+=(TitleFK_2.HasValue)?", @TitleFK_2N="+MyCode.Utils.valNull(TitleFK_2.ToString(),true):"";
t+=(StaffID_1 != null)?", @StaffID_1T="+MyCode.Utils.valNull(StaffID_1,false):"";
t+=(Gender_1 != null)?", @Gender_1T="+MyCode.Utils.valNull(Gender_1,false):"";
// Dates go through ToDateString before valNull, and this call uses valNull's one-argument form
// instead of the numeric or text flag.
t+=(BirthDate_1.HasValue)?", @BirthDate_1D="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(BirthDate_1)):"";
t+=(BirthDate_2.HasValue)?", @BirthDate_2D="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(BirthDate_2)):"";
t+=(DateEmployed_1.HasValue)?", @DateEmployed_1D="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateEmployed_1)):"";
t+=(DateEmployed_2.HasValue)?", @DateEmployed_2D="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateEmployed_2)):"";
t+=(DateTerminated_1.HasValue)?", @DateTerminated_1D="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateTerminated_1)):"";
t+=(DateTerminated_2.HasValue)?", @DateTerminated_2D="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateTerminated_2)):"";
t+=(RankFK_1.HasValue)?", @RankFK_1N="+MyCode.Utils.valNull(RankFK_1.ToString(),true):"";
t+=(RankFK_2.HasValue)?", @RankFK_2N="+MyCode.Utils.valNull(RankFK_2.ToString(),true):"";
t+=(Notes_1 != null)?", @Notes_1T="+MyCode.Utils.valNull(Notes_1,false):"";
// The byte value's ToString yields digits from 0 to 255, which are sent as a numeric parameter
// like the int criteria.
t+=(secLevel_1.HasValue)?", @secLevel_1N="+MyCode.Utils.valNull(secLevel_1.ToString(),true):"";
t+=(secLevel_2.HasValue)?", @secLevel_2N="+MyCode.Utils.valNull(secLevel_2.ToString(),true):"";
t+=(Religion_1 != null)?", @Religion_1T="+MyCode.Utils.valNull(Religion_1,false):"";
t+=(BirthTownFK_1.HasValue)?", @BirthTownFK_1N="+MyCode.Utils.valNull(BirthTownFK_1.ToString(),true):"";
t+=(BirthTownFK_2.HasValue)?", @BirthTownFK_2N="+MyCode.Utils.valNull(BirthTownFK_2.ToString(),true):"";
t+=(StateOfResidenceFK_1.HasValue)?", @StateOfResidenceFK_1N="+MyCode.Utils.valNull(StateOfResidenceFK_1.ToString(),true):"";
t+=(StateOfResidenceFK_2.HasValue)?", @StateOfResidenceFK_2N="+MyCode.Utils.valNull(StateOfResidenceFK_2.ToString(),true):"";
t+=(UserDataFK_1.HasValue)?", @UserDataFK_1N="+MyCode.Utils.valNull(UserDataFK_1.ToString(),true):"";
t+=(UserDataFK_2.HasValue)?", @UserDataFK_2N="+MyCode.Utils.valNull(UserDataFK_2.ToString(),true):"";
t+=(PencomID_1 != null)?", @PencomID_1T="+MyCode.Utils.valNull(PencomID_1,false):"";
// Decimals are formatted with the invariant culture, so the decimal separator is always a period
// whatever the request culture. 1234.5 becomes the text 1234.5 even under a culture that writes
// 1234,5.
t+=(ProcessingLimit_1.HasValue)?", @ProcessingLimit_1N="+MyCode.Utils.valNull(ProcessingLimit_1?.ToString(CultureInfo.InvariantCulture) ?? "",true):"";
t+=(ProcessingLimit_2.HasValue)?", @ProcessingLimit_2N="+MyCode.Utils.valNull(ProcessingLimit_2?.ToString(CultureInfo.InvariantCulture) ?? "",true):"";
t+=(NoncorporateFK_1.HasValue)?", @NoncorporateFK_1N="+MyCode.Utils.valNull(NoncorporateFK_1.ToString(),true):"";
t+=(NoncorporateFK_2.HasValue)?", @NoncorporateFK_2N="+MyCode.Utils.valNull(NoncorporateFK_2.ToString(),true):"";
t+=(EmployerFK_1.HasValue)?", @EmployerFK_1N="+MyCode.Utils.valNull(EmployerFK_1.ToString(),true):"";
t+=(EmployerFK_2.HasValue)?", @EmployerFK_2N="+MyCode.Utils.valNull(EmployerFK_2.ToString(),true):"";
t+=(ReligionFK_1.HasValue)?", @ReligionFK_1N="+MyCode.Utils.valNull(ReligionFK_1.ToString(),true):"";
t+=(ReligionFK_2.HasValue)?", @ReligionFK_2N="+MyCode.Utils.valNull(ReligionFK_2.ToString(),true):"";
// The retirement, resumption and confirmation date ranges follow the same D-suffix pattern, and
// each end is appended on its own check.
t+=(ExpectedRetirementDate_1.HasValue)?", @ExpectedRetirementDate_1D="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpectedRetirementDate_1)):"";
t+=(ExpectedRetirementDate_2.HasValue)?", @ExpectedRetirementDate_2D="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpectedRetirementDate_2)):"";
t+=(RefID_1 != null)?", @RefID_1T="+MyCode.Utils.valNull(RefID_1,false):"";
t+=(DateResumed_1.HasValue)?", @DateResumed_1D="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResumed_1)):"";
t+=(DateResumed_2.HasValue)?", @DateResumed_2D="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResumed_2)):"";
t+=(DateConfirmed_1.HasValue)?", @DateConfirmed_1D="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_1)):"";
t+=(DateConfirmed_2.HasValue)?", @DateConfirmed_2D="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_2)):"";
t+=(FileNo_1 != null)?", @FileNo_1T="+MyCode.Utils.valNull(FileNo_1,false):"";
t+=(EmploymentTypeFK_1.HasValue)?", @EmploymentTypeFK_1N="+MyCode.Utils.valNull(EmploymentTypeFK_1.ToString(),true):"";
t+=(EmploymentTypeFK_2.HasValue)?", @EmploymentTypeFK_2N="+MyCode.Utils.valNull(EmploymentTypeFK_2.ToString(),true):"";
t+=(ParentFK_1.HasValue)?", @ParentFK_1N="+MyCode.Utils.valNull(ParentFK_1.ToString(),true):"";
t+=(ParentFK_2.HasValue)?", @ParentFK_2N="+MyCode.Utils.valNull(ParentFK_2.ToString(),true):"";
// Returns the assembled text. When no criteria are set, it holds only the procedure name and the
// two session parameters.
return t;
}
}
}
