/*
 * Holds optional start and end bounds for five bill-item tax columns and turns them into a
 * stored-procedure call string. Model binding fills the _1 (start) and _2 (end) properties, and
 * the data annotations check them. GenericCompare then checks each end value against its start
 * value. Search reads the procedure name from SysDataSP and the current user and session from
 * session state. It then appends one filter segment for each bound that has a value. It returns
 * the text without running it.
 */
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means request fields cannot set the procedure name; it
    /// stays at its default unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BillItemTax_Search
    {
        public BillItemTax_Search() { }

        //System.ComponentModel.DataAnnotations contains attributes that are useful for performing validation
               
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Each _1 property is a lower bound; leaving it null drops that bound from the Search
        /// string entirely.
        /// </summary>
        [Display(Name = "BillItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillItemFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxTypeFK")]
        public int? TaxTypeFK_1 { get; set; }

        /// <summary>
        /// TaxRate carries no digits-only pattern, so decimal input is allowed; the format shows
        /// four places, e.g. 0.075 displays as 0.0750.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [Display(Name = "TaxRate")]
        public decimal? TaxRate_1 { get; set; }

        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1 { get; set; }

        //System.ComponentModel.DataAnnotations contains attributes that are useful for performing validation

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Each _2 property is an upper bound validated against its _1 partner with the
        /// GreaterThanOrEqual operator named in the attribute.
        /// </summary>
        [Display(Name = "BillItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillItemFK_2 { get; set; }

        [Display(Name = "TaxTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TaxTypeFK_2 { get; set; }

        [Display(Name = "TaxRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TaxRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? TaxRate_2 { get; set; }

        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PostingChartFK_2 { get; set; }

        //---- Properties only

        private string sysDataSP = "SysDataSP";
        /// <summary>
        /// The getter is private, so outside code can assign the procedure name but only members of
        /// this class can read it.
        /// </summary>
        public string SysDataSP //used for session based sp call
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        //---- Search only
        public string Search()
        {
            // Segments are added in a fixed column order, start before end. For example, take the
            // default name, a session user 5, session id abc, EntryID_1 = 10 and everything else
            // null. The text is EXEC SysDataSP '_@@_EntryID_==_' 5 _==_abc_@@_EntryID_>=_ followed
            // by what valNull returns for "10". TaxRate uses the invariant culture, so 0.075 is
            // written with a dot under any server culture.
            string sql = "EXEC " + SysDataSP + " '_@@_EntryID_==_' " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + " _==_" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                    + (EntryID_1 == null ? "" : "_@@_EntryID_>=_" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                    + (EntryID_2 == null ? "" : "_@@_EntryID_<=_" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                    + (BillItemFK_1 == null ? "" : "_@@_BillItemFK_>=_" + ErpWeb.Services.MyCode.Utils.valNull(BillItemFK_1.ToString(), true))
                    + (BillItemFK_2 == null ? "" : "_@@_BillItemFK_<=_" + ErpWeb.Services.MyCode.Utils.valNull(BillItemFK_2.ToString(), true))
                    + (TaxTypeFK_1 == null ? "" : "_@@_TaxTypeFK_>=_" + ErpWeb.Services.MyCode.Utils.valNull(TaxTypeFK_1.ToString(), true))
                    + (TaxTypeFK_2 == null ? "" : "_@@_TaxTypeFK_<=_" + ErpWeb.Services.MyCode.Utils.valNull(TaxTypeFK_2.ToString(), true))
                    + (TaxRate_1 == null ? "" : "_@@_TaxRate_>=_" + ErpWeb.Services.MyCode.Utils.valNull(TaxRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (TaxRate_2 == null ? "" : "_@@_TaxRate_<=_" + ErpWeb.Services.MyCode.Utils.valNull(TaxRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (PostingChartFK_1 == null ? "" : "_@@_PostingChartFK_>=_" + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_1.ToString(), true))
                    + (PostingChartFK_2 == null ? "" : "_@@_PostingChartFK_<=_" + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_2.ToString(), true))
                    + "";
            // Only the command text is returned; running it is left to the caller.
            return sql;
        }

    }

}
