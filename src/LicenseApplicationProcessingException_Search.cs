/*
 * Holds the filter values of a search form over license application processing exceptions and
 * turns them into one SQL `exec` command string. Fields ending in _1 and _2 pair up as the lower
 * and upper ends of a range, and attributes validate that pairing during MVC model validation.
 * Search reads the filled fields and the current session values and builds the command text,
 * naming the procedure held in SysDataSP. The caller runs the returned string; this class executes
 * nothing.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding never sets SysDataSP from request data, so a posted form cannot change which
    /// procedure Search names.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class LicenseApplicationProcessingException_Search
    {
        /// <summary>
        /// The pattern allows digits only, so a value such as "-3" or "1.5" fails validation before
        /// it reaches Search.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        [Display(Name = "LicenseApplicationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LicenseApplicationFK_1 { get; set; }
        
        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExceptionTypeFK_1 { get; set; }
        
        /// <summary>
        /// The dd-MMM-yyyy format applies when editing as well as displaying, so the form shows and
        /// posts dates in that one shape.
        /// </summary>
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        public DateTime? DateRaised_1 { get; set; }
        
        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateResolved_1 { get; set; }
        
        /// <summary>
        /// Each notes field is limited to 800 characters by validation.
        /// </summary>
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1 { get; set; }
        
        [MaxLength(800)]
        [Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_1 { get; set; }
        
        /// <summary>
        /// Each _2 value is checked against its _1 partner with GreaterThanOrEqual, so EntryID_1 =
        /// 10 with EntryID_2 = 4 fails with the given message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        
        [Display(Name = "LicenseApplicationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LicenseApplicationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? LicenseApplicationFK_2 { get; set; }
        
        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ExceptionTypeFK_2 { get; set; }
        
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRaised_2 { get; set; }
        
        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateResolved_2 { get; set; }
        
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2 { get; set; }
        
        [MaxLength(800)]
        [Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_2 { get; set; }
        
        /// <summary>
        /// Defaults to the procedure name, so Search works without the setter ever being called.
        /// </summary>
        string sysDataSP = "LicenseApplicationProcessingException_Search";
        public string SysDataSP
        {
            // Only code inside this class can read the name; outside code can only replace it.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        
        /// <summary>
        /// Builds the command by concatenation in a fixed order: procedure name, then the two
        /// session parameters, then each filter that holds a value.
        /// </summary>
        public string Search()
        {
            string s = "exec " + SysDataSP;

            // @UserAccount is written with no leading comma, so it must stay the first parameter;
            // every later parameter begins with " ,".
            s += " @UserAccount = " + Utils.GetSessionValue(Sessions.UserEntryID, DefaultValues.Int);
            s += " ,@SessionID = " + Utils.GetSessionValue(Sessions.SessionID, DefaultValues.Int);
            
            // A null filter adds nothing, so SQL Server falls back to the procedure's own
            // parameter defaults. With only EntryID_1 = 5, the text gains " ,@EntryID_1 = "
            // followed by valNull("5", true).
            s += !EntryID_1.HasValue ? ""
                : " ,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true);
            s += !EntryID_2.HasValue ? ""
                : " ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true);
                
            s += !LicenseApplicationFK_1.HasValue ? ""
                : " ,@LicenseApplicationFK_1 = " + Utils.valNull(LicenseApplicationFK_1.ToString(), true);
                
            s += !LicenseApplicationFK_2.HasValue ? ""
                : " ,@LicenseApplicationFK_2 = " + Utils.valNull(LicenseApplicationFK_2.ToString(), true);
                
            s += !ExceptionTypeFK_1.HasValue ? ""
                : " ,@ExceptionTypeFK_1 = " + Utils.valNull(ExceptionTypeFK_1.ToString(), true);
                
            s += !ExceptionTypeFK_2.HasValue ? ""
                : " ,@ExceptionTypeFK_2 = " + Utils.valNull(ExceptionTypeFK_2.ToString(), true);
                
            // Dates go through Utils.ToDateString before valNull and are passed without the
            // boolean flag that the numeric filters use.
            s += !DateRaised_1.HasValue ? ""
                : " ,@DateRaised_1 = " + Utils.valNull(Utils.ToDateString(DateRaised_1));
                
            s += !DateRaised_2.HasValue ? ""
                : " ,@DateRaised_2 = " + Utils.valNull(Utils.ToDateString(DateRaised_2));
                
            s += !DateResolved_1.HasValue ? ""
                : " ,@DateResolved_1 = " + Utils.valNull(Utils.ToDateString(DateResolved_1));
                
            s += !DateResolved_2.HasValue ? ""
                : " ,@DateResolved_2 = " + Utils.valNull(Utils.ToDateString(DateResolved_2));
                
            // Notes are tested for null rather than HasValue, so an empty but non-null string
            // still adds its parameter.
            s += ExceptionNotes_1 == null ? ""
                : " ,@ExceptionNotes_1 = " + Utils.valNull(ExceptionNotes_1, false);
                
            s += ResolutionNotes_1 == null ? ""
                : " ,@ResolutionNotes_1 = " + Utils.valNull(ResolutionNotes_1, false);
                
            // Returns the full command text, for example "exec
            // LicenseApplicationProcessingException_Search @UserAccount = … ,@SessionID = …" when
            // no filters are set.
            return s;
        }
    }
}
