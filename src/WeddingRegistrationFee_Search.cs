/*
 * Holds the criteria for a range search over wedding registration fees and turns them into one SQL
 * command string. Each column has a start property (_1) and an end property (_2). Attributes check
 * the format, length and order of each pair before Search runs. Search joins the stored procedure
 * name, the current user and session values, and each criterion into one EXEC string, which it
 * returns without running it.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so form or query values cannot replace the procedure
    /// name; only code that sets the property can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class WeddingRegistrationFee_Search
    {
        /// <summary>
        /// The attribute tests the value's text for digits only, so a negative number such as -5
        /// fails even though int? can hold it.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "WeddingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WeddingFK_1 { get; set; }

        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        public decimal? Amount_1 { get; set; }

        [Display(Name = "DueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DueDate_1 { get; set; }

        [Display(Name = "WebGUID")]
        [MaxLength(50)]
        public string WebGUID_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Compared with EntryID_1 using GreaterThanOrEqual, so a range such as 10 to 5 fails with
        /// the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "WeddingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WeddingFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WeddingFK_2 { get; set; }

        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage= "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get; set; }

        [Display(Name = "DueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage= "End value must be greater than or equal to start value")]
        public DateTime? DueDate_2 { get; set; }

        [Display(Name = "WebGUID")]
        [MaxLength(50)]
        public string WebGUID_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Procedure name used when nothing assigns SysDataSP.
        /// </summary>
        string _SysDataSP = "[dbo].[sysData]";
        /// <summary>
        /// The getter is private, so only this class can read the name; callers can set it but not
        /// read it back.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            // sysDataMode is always 1 for this search. A nullable value with nothing set gives an
            // empty string from ToString, so an unset EntryID_1 reaches valNull as "". Amounts use
            // the invariant culture, so 12.5 is always written with a period, even where the
            // server culture would write 12,5.
            string s = "EXEC " + SysDataSP + " @sysDataMode=1"
                       + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                       + ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)
                       + ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)
                       + ",@WeddingFK_1=" + Utils.valNull(WeddingFK_1.ToString(), true)
                       + ",@WeddingFK_2=" + Utils.valNull(WeddingFK_2.ToString(), true)
                       + ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                       + ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                       + ",@DueDate_1=" + Utils.valNull(Utils.ToDateString(DueDate_1))
                       + ",@DueDate_2=" + Utils.valNull(Utils.ToDateString(DueDate_2))
                       + ",@WebGUID_1=" + Utils.valNull(WebGUID_1, false)
                       + ",@Notes_1=" + Utils.valNull(Notes_1, false)
                       ;

            // The string is only built here; the caller must run it.
            return s;
        }
    }
}
