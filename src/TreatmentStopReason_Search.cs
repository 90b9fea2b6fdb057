/*
 * Holds the filter values for a treatment stop reason search, with a start and end EntryID and
 * ReasonName, and turns them into the text of a stored procedure call. Search combines the
 * procedure name with session values and the filters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace  ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding never fills SysDataSP from request values, so the procedure name is set only
    /// in code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TreatmentStopReason_Search
    {

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "ReasonName")]
        public string ReasonName_1 { get; set; }

        /// <summary>
        /// EntryID_2 must be greater than or equal to EntryID_1, so a range of 5 to 3 fails
        /// validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "ReasonName")]
        [MaxLength(250)]
        public string ReasonName_2 { get; set; }
        /// <summary>
        /// Create object
        /// </summary>
        public TreatmentStopReason_Search() {}

        private string SP = "sp_TreatmentStopReason";


        /// <summary>
        /// The getter is private, so only Search reads the procedure name.
        /// </summary>
        public string SysDataSP {private get { return SP;}
            set { SP = value; }
        }

        public  string   Search ()
        {
            // A null EntryID gives an empty string from ToString before it goes to valNull.
            return SysDataSP +
                            " @p0=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                            ",@p1=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) +
                            ",@p2=7" +
                            ",@p5=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) +
                            ",@p6=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) +
                            ",@p3=" + MyCode.Utils.valNull(ReasonName_1, false);
         }
    }
}
