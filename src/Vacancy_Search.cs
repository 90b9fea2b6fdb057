/*
 * Holds the filter values of a vacancy search form and turns them into the text of a SQL EXEC
 * statement for a stored procedure. Each searchable column has a _1 and a _2 property; for numeric
 * and date columns the pair forms a lower and an upper bound, and the _2 property carries a
 * GenericCompare attribute that ties it to its _1 partner. Search reads the procedure name from
 * SysDataSP, checks it through ProcedureName, adds the user and session IDs from
 * Utils.GetSessionValue, then appends a named parameter for each filter that is not null. Range
 * fields send both bounds, while the title, notes, preferred-sex and approval filters send only
 * their _1 value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using System.Xml.Serialization;
using Newtonsoft.Json.Converters;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Vacancy_Search
    {
        #region Private Properties

        /// <summary>
        /// Backing fields for the first value of each filter pair. They are nullable so that an
        /// unset filter stays null and Search leaves it out of the statement.
        /// </summary>
        private int? _innerVariableEntryID1;
        private int? _innerVariableCorporateOfficer1;
        private DateTime? _innerVariableRequiredBy1;
        private Int16? _innerVariableNumberRequired1;
        private string _innerVariableTitleOfPosition1;
        private string _innerVariableNotes1;
        private string _innerVariablePreferredSex1;
        private byte? _innerVariableMinAge1;
        private byte? _innerVariableMaxAge1;
        private bool? _innerVariableIsApprovalComplete1;
        private DateTime? _innerVariableExpiryDate1;
        /// <summary>
        /// Backing fields for the second value of each pair, which act as the upper bound of a
        /// range for numeric and date columns.
        /// </summary>
        private int? _innerVariableEntryID2;
        private int? _innerVariableCorporateOfficer2;
        private DateTime? _innerVariableRequiredBy2;
        private Int16? _innerVariableNumberRequired2;
        private string _innerVariableTitleOfPosition2;
        private string _innerVariableNotes2;
        private string _innerVariablePreferredSex2;
        private byte? _innerVariableMinAge2;
        private byte? _innerVariableMaxAge2;
        private bool? _innerVariableIsApprovalComplete2;
        private DateTime? _innerVariableExpiryDate2;
        /// <summary>
        /// Default procedure name that Search uses when nothing assigns SysDataSP. It already
        /// matches the ProcedureName pattern as a single bracketed part.
        /// </summary>
        private string _innerVariableSysDatasp = "[sp_Vacancy_Search]";
        #endregion

        #region Public Properties
        /// <summary>
        /// The digits-only pattern is checked against the value's text form, so a negative number
        /// such as -3 fails with this message. A null value passes because the filter is optional.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _innerVariableEntryID1; }
            set { _innerVariableEntryID1 = value; }
        }
        [Display(Name = "CorporateOfficer")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CorporateOfficer_1
        {
            get { return _innerVariableCorporateOfficer1; }
            set { _innerVariableCorporateOfficer1 = value; }
        }
        /// <summary>
        /// Rendered and edited with a two-digit day, an abbreviated month name and a four-digit
        /// year. Search later formats the value through Utils.ToDateString, not through this
        /// format.
        /// </summary>
        [Display(Name = "RequiredBy")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? RequiredBy_1
        {
            get { return _innerVariableRequiredBy1; }
            set { _innerVariableRequiredBy1 = value; }
        }
        /// <summary>
        /// Int16 limits the requested count to at most 32767, so larger input cannot bind to this
        /// property.
        /// </summary>
        [Display(Name = "NumberRequired")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int16? NumberRequired_1
        {
            get { return _innerVariableNumberRequired1; }
            set { _innerVariableNumberRequired1 = value; }
        }
        [Display(Name = "TitleOfPosition")]
        [MaxLength(150)]
        public string TitleOfPosition_1
        {
            get { return _innerVariableTitleOfPosition1; }
            set { _innerVariableTitleOfPosition1 = value; }
        }
        [Display(Name = "Notes")]
        [MaxLength(8000)]
        public string Notes_1
        {
            get { return _innerVariableNotes1; }
            set { _innerVariableNotes1 = value; }
        }
        /// <summary>
        /// MaxLength(1) allows at most one character, which Search passes on as text.
        /// </summary>
        [Display(Name = "PreferredSex")]
        [MaxLength(1)]
        public string PreferredSex_1
        {
            get { return _innerVariablePreferredSex1; }
            set { _innerVariablePreferredSex1 = value; }
        }
        /// <summary>
        /// Stored as a byte, so an age filter is limited to 0 through 255 and larger input cannot
        /// bind to this property.
        /// </summary>
        [Display(Name = "MinAge")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? MinAge_1
        {
            get { return _innerVariableMinAge1; }
            set { _innerVariableMinAge1 = value; }
        }
        [Display(Name = "MaxAge")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? MaxAge_1
        {
            get { return _innerVariableMaxAge1; }
            set { _innerVariableMaxAge1 = value; }
        }
        /// <summary>
        /// A nullable flag where null means the approval state is not filtered. When it is true or
        /// false, its ToString text is sent.
        /// </summary>
        [Display(Name = "IsApprovalComplete")]
        public bool? IsApprovalComplete_1
        {
            get { return _innerVariableIsApprovalComplete1; }
            set { _innerVariableIsApprovalComplete1 = value; }
        }
        [Display(Name = "ExpiryDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpiryDate_1
        {
            get { return _innerVariableExpiryDate1; }
            set { _innerVariableExpiryDate1 = value; }
        }
        /// <summary>
        /// The comparison attribute ties this upper bound to EntryID_1 with GreaterThanOrEqual, so
        /// a pair such as 10 and 4 is rejected. The same _1 to _2 pattern repeats for the other
        /// range properties below.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return _innerVariableEntryID2; }
            set { _innerVariableEntryID2 = value; }
        }
        [Display(Name = "CorporateOfficer")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CorporateOfficer_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CorporateOfficer_2
        {
            get { return _innerVariableCorporateOfficer2; }
            set { _innerVariableCorporateOfficer2 = value; }
        }
        [Display(Name = "RequiredBy")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "RequiredBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? RequiredBy_2
        {
            get { return _innerVariableRequiredBy2; }
            set { _innerVariableRequiredBy2 = value; }
        }
        [Display(Name = "NumberRequired")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "NumberRequired_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Int16? NumberRequired_2
        {
            get { return _innerVariableNumberRequired2; }
            set { _innerVariableNumberRequired2 = value; }
        }
        /// <summary>
        /// Unlike the range fields, this second text value carries no comparison attribute.
        /// </summary>
        [Display(Name = "TitleOfPosition")]
        [MaxLength(150)]
        public string TitleOfPosition_2
        {
            get { return _innerVariableTitleOfPosition2; }
            set { _innerVariableTitleOfPosition2 = value; }
        }
        [Display(Name = "Notes")]
        [MaxLength(8000)]
        public string Notes_2
        {
            get { return _innerVariableNotes2; }
            set { _innerVariableNotes2 = value; }
        }
        [Display(Name = "PreferredSex")]
        [MaxLength(1)]
        public string PreferredSex_2
        {
            get { return _innerVariablePreferredSex2; }
            set { _innerVariablePreferredSex2 = value; }
        }
        /// <summary>
        /// Compares only against MinAge_1; nothing here checks the age bounds against MaxAge.
        /// </summary>
        [Display(Name = "MinAge")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "MinAge_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public byte? MinAge_2
        {
            get { return _innerVariableMinAge2; }
            set { _innerVariableMinAge2 = value; }
        }
        [Display(Name = "MaxAge")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "MaxAge_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public byte? MaxAge_2
        {
            get { return _innerVariableMaxAge2; }
            set { _innerVariableMaxAge2 = value; }
        }
        [Display(Name = "IsApprovalComplete")]
        public bool? IsApprovalComplete_2
        {
            get { return _innerVariableIsApprovalComplete2; }
            set { _innerVariableIsApprovalComplete2 = value; }
        }
        [Display(Name = "ExpiryDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ExpiryDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ExpiryDate_2
        {
            get { return _innerVariableExpiryDate2; }
            set { _innerVariableExpiryDate2 = value; }
        }
        /// <summary>
        /// Write-only from outside: the getter is private so only Search reads it. The MVC Bind
        /// attribute on the class also keeps request data from setting it during model binding.
        /// </summary>
        public string SysDataSP
        {
            set { _innerVariableSysDatasp = value; }    
            private get { return _innerVariableSysDatasp; }
        }
        #endregion
        
        #region Methods

        private static string ProcedureName(string name)
        {
            // Accepts one to four name parts separated by dots, with optional spaces around them.
            // Each part is either a bracketed name with no closing bracket inside or a run of word
            // characters. For example, [dbo].[sp_Vacancy_Search] passes, while a name containing a
            // semicolon or five dotted parts throws ArgumentException naming SysDataSP. A null
            // name throws the same exception, and an accepted name is returned unchanged.
            if (name == null || !Regex.IsMatch(name, @"^\s*(\[[^\]]+\]|\w+)(\s*\.\s*(\[[^\]]+\]|\w+)){0,3}\s*$"))
                throw new ArgumentException("Invalid stored procedure name.", "SysDataSP");
            return name;
        }

        public string Search()
        {
            // The employee and session IDs are placed inside single quotes exactly as read from
            // the session, while every filter goes through Utils.valNull. Date filters are first
            // turned to text by Utils.ToDateString, and text filters use the overload with false.
            // Each filter adds its comma and parameter name only when its value is not null, so
            // with only EntryID_1 set to 5 the text ends with the session parameters followed by ,
            // @EntryID_1 = and the valNull result for "5". Because the parameters are named, their
            // order here does not have to match the procedure.
            return " EXEC " + ProcedureName(SysDataSP)
                + " @EmployeeID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' "
                + " , @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "' "
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString()))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString()))
                + (CorporateOfficer_1 == null ? "" : ", @CorporateOfficer_1 = " + Utils.valNull(CorporateOfficer_1.ToString()))
                + (CorporateOfficer_2 == null ? "" : ", @CorporateOfficer_2 = " + Utils.valNull(CorporateOfficer_2.ToString()))
                + (RequiredBy_1 == null ? "" : ", @RequiredBy_1 = " + Utils.valNull(Utils.ToDateString(RequiredBy_1)))
                + (RequiredBy_2 == null ? "" : ", @RequiredBy_2 = " + Utils.valNull(Utils.ToDateString(RequiredBy_2)))
                + (NumberRequired_1 == null ? "" : ", @NumberRequired_1 = " + Utils.valNull(NumberRequired_1.ToString()))
                + (NumberRequired_2 == null ? "" : ", @NumberRequired_2 = " + Utils.valNull(NumberRequired_2.ToString()))
                + (TitleOfPosition_1 == null ? "" : ", @TitleOfPosition_1 = " + Utils.valNull(TitleOfPosition_1, false))
                + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false))
                + (PreferredSex_1 == null ? "" : ", @PreferredSex_1 = " + Utils.valNull(PreferredSex_1, false))
                + (MinAge_1 == null ? "" : ", @MinAge_1 = " + Utils.valNull(MinAge_1.ToString()))
                + (MinAge_2 == null ? "" : ", @MinAge_2 = " + Utils.valNull(MinAge_2.ToString()))
                + (MaxAge_1 == null ? "" : ", @MaxAge_1 = " + Utils.valNull(MaxAge_1.ToString()))
                + (MaxAge_2 == null ? "" : ", @MaxAge_2 = " + Utils.valNull(MaxAge_2.ToString()))
                + (IsApprovalComplete_1 == null ? "" : ", @IsApprovalComplete_1 = " + Utils.valNull(IsApprovalComplete_1.ToString()))
                + (ExpiryDate_1 == null ? "" : ", @ExpiryDate_1 = " + Utils.valNull(Utils.ToDateString(ExpiryDate_1)))
                + (ExpiryDate_2 == null ? "" : ", @ExpiryDate_2 = " + Utils.valNull(Utils.ToDateString(ExpiryDate_2)))
                ;
        }
        #endregion
    }
}
