/*
 * Holds range filters for Priority records, with start values in the _1 properties and end values
 * in the _2 properties, and Search turns them into one comma-separated argument string. MVC model
 * binding fills the filters from the request but skips SysDataSP, and the attributes check format,
 * length and range order.
 */
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
        {
    /// <summary>
    /// Describes the search criteria for the Priority entity.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class Priority_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "PriorityName")]
        public string PriorityName_1 { get; set; }


        /// <summary>
        /// End of the EntryID range; GenericCompare rejects it when it is below EntryID_1, so a
        /// start of 10 and an end of 5 fails.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "EntryID_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual , ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "PriorityName")]
        public string PriorityName_2 { get; set; }

        private string sSysDataSP = "sysSPData";
        public string SysDataSP
        {
            // The getter is private and Bind excludes the property, so only Search reads it and
            // request data cannot set it.
            private get { return sSysDataSP; }
            set { sSysDataSP = value; }
        }
        public string Search()
        {
            // Output is SysDataSP, then on new lines the session user entry ID and the session ID
            // passed through SingleQuotesExceptNull, then EntryID_1, EntryID_2 and PriorityName_1
            // in that order.
            return $@"{SysDataSP}
 {"" + Utils.GetSessionValue(Sessions.UserEntryID)},
 {"" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
                + ", " + Utils.valNull(EntryID_1?.ToString(), true)
                + ", " + Utils.valNull(EntryID_2?.ToString(), true)
                + ", " + Utils.valNull(PriorityName_1, false);
        }

    }
}
