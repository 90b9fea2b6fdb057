/*
 * Holds range-search criteria for job allowance records and turns them into a JSON request string
 * that names a stored procedure. Most fields come in pairs: the _1 property is the lower bound and
 * the _2 property is the upper bound. Where an upper bound carries a GenericCompare attribute, it
 * is checked to be greater than or equal to its lower bound. Search builds the string by
 * concatenation. It writes the function name and two session values first, then only the criteria
 * that are not null, prefixed X_ for _1 and Y_ for _2.
 */
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Security;

using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobAllowance_Search
    {
        #region properties

        /// <summary>
        /// Lower bound of the EntryID range. The other _1 properties follow the same pattern, and
        /// Search sends each one under an X_ key.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1 { get; set; }
        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }
        /// <summary>
        /// Currency data type and the 0.00 format affect only display and editing. Search sends
        /// Amount_1 through ToString, not through this format.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get; set; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }
        /// <summary>
        /// The dd-MMM-yyyy format applies to display and edit fields. Search converts the date
        /// separately through Utils.ToDateString.
        /// </summary>
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }
        /// <summary>
        /// MaxLength 50 limits the text the validator accepts. Search sends this value as
        /// X_Reference after JavaScript string encoding.
        /// </summary>
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }
        /// <summary>
        /// CostAllocation and ItemCount are treated like the foreign-key fields, as whole-number
        /// ranges.
        /// </summary>
        [Display(Name = "CostAllocation")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_1 { get; set; }
        [Display(Name = "ItemCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_1 { get; set; }
        /// <summary>
        /// Upper bound of the EntryID range. GenericCompare ties it to EntryID_1 with
        /// GreaterThanOrEqual, so EntryID_1 = 10 and EntryID_2 = 5 gets the end-value error
        /// message. Each numeric and date _2 below repeats this pairing, and Search sends them
        /// under Y_ keys.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "JobFK")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_2 { get; set; }
        [Display(Name = "NoncorporateFK")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_2 { get; set; }
        [Display(Name = "Amount")]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_2 { get; set; }
        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_2 { get; set; }
        [Display(Name = "TransDate")]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_2 { get; set; }
        /// <summary>
        /// Unlike the numeric and date upper bounds, the text _2 properties carry no GenericCompare
        /// attribute, only the same length limit as their _1 partners.
        /// </summary>
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }
        [Display(Name = "CostAllocation")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_2 { get; set; }
        [Display(Name = "ItemCount")]
        [GenericCompare(CompareToPropertyName = "ItemCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_2 { get; set; }


        /// <summary>
        /// Default procedure name, sent as the Function value at the start of the search string.
        /// </summary>
        private string _SysDataSP = "SP_DAS_JobAllowance";
        /// <summary>
        /// The class-level Bind attribute excludes SysDataSP, so MVC model binding does not fill it
        /// from request data. Code can still replace it through the public setter. The private
        /// getter means only this class reads it back.
        /// </summary>
        public string SysDataSP 
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #endregion
        #region methods

        /// <summary>
        /// Produces the request text for a search. Each criterion must be set before the call,
        /// because Search reads the properties and current session values at that moment.
        /// </summary>
        public string Search()
        {
            // Every value is written as a quoted JSON string, numbers and dates included. Null
            // properties add nothing, so with only EntryID_1 = 10 set the tail is
            // ,"X_EntryID":"10"}. Numbers go through Utils.valNull with true and dates through
            // Utils.ToDateString. Reference and Notes are passed through
            // HttpUtility.JavaScriptStringEncode first, so a quote or backslash in the text is
            // escaped and cannot end the JSON string early. The two session values are appended as
            // they come from Utils.GetSessionValue.
            string searchString =
                                  "{\"Function\":\"" + SysDataSP + "\"" +
                                "" + ",\"UserEntryID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID) + "\"" +
                                "" + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + "\"" +
                                    (EntryID_1 == null ? "" : ",\"X_EntryID\":\"" + Utils.valNull(EntryID_1.ToString(), true) + "\"") +
                                    (EntryID_2 == null ? "" : ",\"Y_EntryID\":\"" + Utils.valNull(EntryID_2.ToString(), true) + "\"") +
                                    (JobFK_1 == null ? "" : ",\"X_JobFK\":\"" + Utils.valNull(JobFK_1.ToString(), true) + "\"") +
                                    (JobFK_2 == null ? "" : ",\"Y_JobFK\":\"" + Utils.valNull(JobFK_2.ToString(), true) + "\"") +
                                    (NoncorporateFK_1 == null ? "" : ",\"X_NoncorporateFK\":\"" + Utils.valNull(NoncorporateFK_1.ToString(), true) + "\"") +
                                    (NoncorporateFK_2 == null ? "" : ",\"Y_NoncorporateFK\":\"" + Utils.valNull(NoncorporateFK_2.ToString(), true) + "\"") +
                                    (Amount_1 == null ? "" : ",\"X_Amount\":\"" + Utils.valNull(Amount_1.ToString(), true) + "\"") +
                                    (Amount_2 == null ? "" : ",\"Y_Amount\":\"" + Utils.valNull(Amount_2.ToString(), true) + "\"") +
                                    (CurrencyFK_1 == null ? "" : ",\"X_CurrencyFK\":\"" + Utils.valNull(CurrencyFK_1.ToString(), true) + "\"") +
                                    (CurrencyFK_2 == null ? "" : ",\"Y_CurrencyFK\":\"" + Utils.valNull(CurrencyFK_2.ToString(), true) + "\"") +
                                    (TransDate_1 == null ? "" : ",\"X_TransDate\":\"" + Utils.valNull(Utils.ToDateString(TransDate_1)) + "\"") +
                                    (TransDate_2 == null ? "" : ",\"Y_TransDate\":\"" + Utils.valNull(Utils.ToDateString(TransDate_2)) + "\"") +
                                    (Reference_1 == null ? "" : ",\"X_Reference\":\"" + Utils.valNull(HttpUtility.JavaScriptStringEncode(Reference_1), false) + "\"") +
                                    (Notes_1 == null ? "" : ",\"X_Notes\":\"" + Utils.valNull(HttpUtility.JavaScriptStringEncode(Notes_1), false) + "\"") +
                                    (CostAllocation_1 == null ? "" : ",\"X_CostAllocation\":\"" + Utils.valNull(CostAllocation_1.ToString(), true) + "\"") +
                                    (CostAllocation_2 == null ? "" : ",\"Y_CostAllocation\":\"" + Utils.valNull(CostAllocation_2.ToString(), true) + "\"") +
                                    (ItemCount_1 == null ? "" : ",\"X_ItemCount\":\"" + Utils.valNull(ItemCount_1.ToString(), true) + "\"") +
                                    (ItemCount_2 == null ? "" : ",\"Y_ItemCount\":\"" + Utils.valNull(ItemCount_2.ToString(), true) + "\"") + "}";

            // The string is only returned; nothing in this method runs the procedure or parses the
            // result.
            return searchString;
        }

        #endregion
    }

}
