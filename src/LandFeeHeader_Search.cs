/*
 * Holds the optional from/to bounds for filtering land fee header records and turns them into a
 * JSON-style request string. Each field has a pair of properties: the "_1" one is the start of the
 * range and the "_2" one is the end. On most pairs, a GenericCompare attribute on the end property
 * rejects an end that is lower than the start. The Bind attribute excludes SysDataSP from model
 * binding, so request data cannot change the procedure name that Search() writes out. Search()
 * reads two session values and emits only the bounds that are set.
 */
using System;
using System.Linq;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LandFeeHeader_Search
    {

        /// <summary>
        /// Start of the EntryID range. Both EntryID properties share the same Display name, so
        /// validation messages show one label for either bound.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
        public int? EntryID_1
        {
            get;
            set;
        }

        /// <summary>
        /// Start of the LandFeeRef range, at most 50 characters. LandFeeRef_2 has no
        /// GenericCompare, so the order of the two text bounds is not validated.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name="LandFeeRef")]
        public string LandFeeRef_1
        {
            get;
            set;
        }

        /// <summary>
        /// Start of the BillDate range. It is edited as a date only and shown as day, abbreviated
        /// month and four-digit year, in edit mode too.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name="BillDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? BillDate_1
        {
            get;
            set;
        }

        /// <summary>
        /// Start of the PlotFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="PlotFK")]
        public int? PlotFK_1
        {
            get;
            set;
        }

        /// <summary>
        /// Start of the CustomerFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="CustomerFK")]
        public int? CustomerFK_1
        {
            get;
            set;
        }

        /// <summary>
        /// Start of the BillDetailsFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="BillDetailsFK")]
        public int? BillDetailsFK_1
        {
            get;
            set;
        }

        /// <summary>
        /// End of the EntryID range. GreaterThanOrEqual against EntryID_1 means from 10 to 5 fails
        /// with the message, while from 10 to 10 passes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
        public int? EntryID_2
        {
            get;
            set;
        }
    
        /// <summary>
        /// End of the LandFeeRef range, with the same 50-character limit as the start.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name="LandFeeRef")]
        public string LandFeeRef_2
        {
            get;
            set;
        }

        /// <summary>
        /// End of the BillDate range. It must be on or after BillDate_1, so a single-day search
        /// uses the same date for both bounds.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [GenericCompare(CompareToPropertyName ="BillDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name="BillDate")]
        public DateTime? BillDate_2
        {
            get;
            set;
        }

        /// <summary>
        /// End of the PlotFK range, checked against PlotFK_1 in the same way as the other end
        /// bounds.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="PlotFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name="PlotFK")]
        public int? PlotFK_2
        {
            get;
            set;
        }

        /// <summary>
        /// End of the CustomerFK range, which must be greater than or equal to CustomerFK_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name="CustomerFK")]
        public int? CustomerFK_2
        {
            get;
            set;
        }

        /// <summary>
        /// End of the BillDetailsFK range, which must be greater than or equal to BillDetailsFK_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name="BillDetailsFK")]
        public int? BillDetailsFK_2
        {
            get;
            set;
        }

        /// <summary>
        /// Default procedure name that Search() writes as "sysdatasp" when no other code assigns
        /// SysDataSP.
        /// </summary>
        private string mySysDataSP = "sysdatasp_LandFeeHeader";
        public string SysDataSP
        {
            // The getter is private, so only this class can read the value, and Search() is the
            // one place that does.
            private get { return mySysDataSP; }
            set { mySysDataSP = value; }
        }
               
        /// <summary>
        /// Builds the search request from the session and the range bounds that are set.
        /// </summary>
        public string Search()
        {
            // The three fixed keys always come first. "entryid" is written unquoted and "session"
            // quoted. Each optional piece starts with its own comma, so it can be skipped without
            // breaking the separators. Numeric and date bounds are checked with HasValue, and
            // LandFeeRef bounds with a null check, so an empty LandFeeRef_1 is still sent. Numbers
            // are unquoted, while text and dates are wrapped in quotes. For example, with only
            // EntryID_1 = 3, the output is the three fixed keys, then ,"search-entryid-from":
            // followed by what valNull returns for "3", then the closing brace.
            return @"{"
                   + "\"sysdatasp\":\"" + SysDataSP + "\""
                   + ",\"entryid\": " +
                        ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) //user current entryid
                   + ",\"session\": \"" +
                        ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "\"" //user current session
                   +
                    (!this.EntryID_1.HasValue ? "" : ",\"search-entryid-from\": "
                        + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), isNumeric: true)) +
                    (!this.EntryID_2.HasValue ? "" : ",\"search-entryid-to\": "
                        + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), isNumeric: true)) +
                    (this.LandFeeRef_1 == null ? "" : ",\"search-landfeeref-from\": \""
                        + ErpWeb.Services.MyCode.Utils.valNull(this.LandFeeRef_1.ToString(), false) + "\"") +
                    (this.LandFeeRef_2 == null ? "" : ",\"search-landfeeref-to\": \""
                        + ErpWeb.Services.MyCode.Utils.valNull(this.LandFeeRef_2.ToString(), false) + "\"") +
                    (!this.BillDate_1.HasValue ? "" : ",\"search-billdate-from\": \""
                        + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.BillDate_1)) + "\"") +
                    (!this.BillDate_2.HasValue ? "" : ",\"search-billdate-to\": \""
                        + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.BillDate_2)) + "\"") +
                    (!this.PlotFK_1.HasValue ? "" : ",\"search-plotfk-from\": "
                        + ErpWeb.Services.MyCode.Utils.valNull(this.PlotFK_1.ToString(), isNumeric: true)) +
                    (!this.PlotFK_2.HasValue ? "" : ",\"search-plotfk-to\": "
                        + ErpWeb.Services.MyCode.Utils.valNull(this.PlotFK_2.ToString(), isNumeric: true)) +
                    (!this.CustomerFK_1.HasValue ? "" : ",\"search-customerfk-from\": "
                        + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerFK_1.ToString(), isNumeric: true)) +
                    (!this.CustomerFK_2.HasValue ? "" : ",\"search-customerfk-to\": "
                        + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerFK_2.ToString(), isNumeric: true)) +
                    (!this.BillDetailsFK_1.HasValue ? "" : ",\"search-billdetailsfk-from\": "
                        + ErpWeb.Services.MyCode.Utils.valNull(this.BillDetailsFK_1.ToString(), isNumeric: true)) +
                    (!this.BillDetailsFK_2.HasValue ? "" : ",\"search-billdetailsfk-to\": "
                        + ErpWeb.Services.MyCode.Utils.valNull(this.BillDetailsFK_2.ToString(), isNumeric: true)) + "}";
        }
    }
}
