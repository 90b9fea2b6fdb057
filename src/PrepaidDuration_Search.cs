/*
 * Holds optional start and end filters for entry ID, name and duration in months, and turns the
 * filters that are set into the text of a stored-procedure call. Data annotations check each value
 * and require each numeric end to be at least its start. Search starts with the procedure name
 * from SysDataSP and the fixed paging and session arguments. It then adds one named argument for
 * each filter that has a value.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means posted form data cannot change which procedure Search
    /// names.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class PrepaidDuration_Search
    {
        public PrepaidDuration_Search()
        {
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "PrepaidDurationName")]
        [MaxLength(150)]
        public string PrepaidDurationName_1 { get; set; }

        [Display(Name = "DurationInMonths")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DurationInMonths_1 { get; set; }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PrepaidDurationName")]
        [MaxLength(150)]
        public string PrepaidDurationName_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DurationInMonths_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DurationInMonths")]
        public int? DurationInMonths_2 { get; set; }

        private string _SysDataSP = "PrepaidDuration_Search";
        public string SysDataSP
        {
            // The private getter means only Search reads the procedure name, while outside code
            // can still set it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // A filter that is null adds no text at all, so if only DurationInMonths_1 = 6 is set,
            // the call gets just one extra argument, ", @DurationInMonths_1=" followed by what
            // valNull returns for "6".
            return " "
            + this.SysDataSP
            + " @SkipRecordCount = -1"
              + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                       + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                       + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                       + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                       + (PrepaidDurationName_1 == null ? "" : ", @PrepaidDurationName_1=" + Utils.valNull(PrepaidDurationName_1, false))
                       + (PrepaidDurationName_2 == null ? "" : ", @PrepaidDurationName_2=" + Utils.valNull(PrepaidDurationName_2, false))
                       + (!DurationInMonths_1.HasValue ? "" : ", @DurationInMonths_1=" + Utils.valNull(DurationInMonths_1.ToString(), true))
                       + (!DurationInMonths_2.HasValue ? "" : ", @DurationInMonths_2=" + Utils.valNull(DurationInMonths_2.ToString(), true))

;
        }
    }
}
