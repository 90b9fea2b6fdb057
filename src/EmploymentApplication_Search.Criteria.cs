/*
 * Holds the optional start and end bounds of an employment application search and turns them into
 * the text of a stored procedure call. Form posts fill the bounds and the validation attributes
 * check them. Search then reads them together with the signed-in user's id and the session's id.
 * SysDataSP names the procedure, and the Bind attribute keeps it out of model binding, so a posted
 * form cannot change it. Search only returns the command text and runs nothing itself, and it
 * leaves each null bound out of that text.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Data.SqlClient;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    #region EmploymentApplication_Search Class
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmploymentApplication_Search 
	{

        
        /// <summary>
        /// The digits-only pattern is matched against the number's text, so -3 fails on its minus
        /// sign, while a null passes and leaves this end of the range open.
        /// </summary>
        [Display(Name="EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        [Display(Name="VacancyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VacancyFK_1 { get; set; }
        
        [Display(Name="NoncorporateFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }
        
        /// <summary>
        /// Limits the text to 1000 characters; Search sends it whenever it is not null, so an empty
        /// string still goes out as a parameter.
        /// </summary>
        [Display(Name="CoverLetter"), MaxLength(1000)]
        public string CoverLetter_1 { get; set; }
        
        /// <summary>
        /// Date bounds show and edit as a two-digit day, the short month name and a four-digit
        /// year, and they reach the procedure through ToDateString.
        /// </summary>
        [Display(Name="DateAccepted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateAccepted_1 { get; set; }
        
        [Display(Name="DateRejected"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRejected_1 { get; set; }
        
        [Display(Name="Notes"), MaxLength(500)]
        public string Notes_1 { get; set; }
        
        
        /// <summary>
        /// GenericCompare finds its start bound by the string "EntryID_1", so renaming a _1
        /// property means changing this string too; an end below its start, such as 9 against 10,
        /// is rejected.
        /// </summary>
        [Display(Name="EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        
        [Display(Name="VacancyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "VacancyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VacancyFK_2 { get; set; }
        
        [Display(Name="NoncorporateFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "NoncorporateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NoncorporateFK_2 { get; set; }
        
        [Display(Name="CoverLetter"), MaxLength(1000)]
        public string CoverLetter_2 { get; set; }
        
        [Display(Name="DateAccepted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "DateAccepted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateAccepted_2 { get; set; }
        
        [Display(Name="DateRejected"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "DateRejected_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRejected_2 { get; set; }
        
        [Display(Name="Notes"), MaxLength(500)]
        public string Notes_2 { get; set; }
        

        /// <summary>
        /// The procedure that Search calls unless code sets another name before calling it.
        /// </summary>
        private string _SysDataSP = "hrEmploymentApplicationSearch";
        public string SysDataSP
        {
            // The getter is private, so callers can set the procedure but cannot read back which
            // one is set.
            private get
            {
                return this._SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

	    public string Search()
	    {
	        // The order is fixed: the procedure name, then @UserID and @SessionID, then one
	        // ",@Name = value" piece for each bound that is set. Each parameter name is "@" plus
	        // the property name, so renaming a property changes which procedure parameter receives
	        // its value. For example, with only EntryID_1 = 5, the text is the EXEC and its two
	        // session arguments followed by ",@EntryID_1 = " and valNull's form of "5".
	        return "EXEC "+SysDataSP+" @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "" 
				+ ((!EntryID_1.HasValue) ? "" : ",@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
				+ ((!EntryID_2.HasValue) ? "" : ",@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ ((!VacancyFK_1.HasValue) ? "" : ",@VacancyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(VacancyFK_1.ToString(), true))
				+ ((!VacancyFK_2.HasValue) ? "" : ",@VacancyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(VacancyFK_2.ToString(), true))
				+ ((!NoncorporateFK_1.HasValue) ? "" : ",@NoncorporateFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true))
				+ ((!NoncorporateFK_2.HasValue) ? "" : ",@NoncorporateFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true))
				+ ((CoverLetter_1 == null) ? "" : ",@CoverLetter_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CoverLetter_1, false))
				+ ((!DateAccepted_1.HasValue) ? "" : ",@DateAccepted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAccepted_1)))
				+ ((!DateAccepted_2.HasValue) ? "" : ",@DateAccepted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAccepted_2)))
				+ ((!DateRejected_1.HasValue) ? "" : ",@DateRejected_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRejected_1)))
				+ ((!DateRejected_2.HasValue) ? "" : ",@DateRejected_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRejected_2)))
				+ ((Notes_1 == null) ? "" : ",@Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
				+ "";
	    }

	}
	#endregion
	
}
