using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using static ErpWeb.Services.Models.Common;

using A;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Keeps model binding from setting SysDataSP from posted form or query data, so the procedure
    /// name can only be changed by code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class RequestTemplateProvider_Search
    {
        /// <summary>
        /// The pattern allows digits only, so negative numbers fail validation. Each _1 field is
        /// the lower bound and its _2 partner the upper bound of an inclusive range.
        /// </summary>
        #if REPEAT // built in RequestTemplateProvider_Search.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; } = null;
        #endif

        #if REPEAT // built in RequestTemplateProvider_Search.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RequestedBy")]
        public int? RequestedBy_1 { get; set; } = null;
        #endif

        #if REPEAT // built in RequestTemplateProvider_Search.cs
        [Display(Name = "RequestTemplateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RequestTemplateFK_1 { get; set; } = null;
        #endif

        #if REPEAT // built in RequestTemplateProvider_Search.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProviderFK")]
        public int? ProviderFK_1 { get; set; } = null;
        #endif

        /// <summary>
        /// Dates show and edit as a two-digit day, abbreviated month name and four-digit year, and
        /// editing uses the same format as display.
        /// </summary>
        #if REPEAT // built in RequestTemplateProvider_Search.cs
        [Display(Name = "SentToProvider")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? SentToProvider_1 { get; set; } = null;
        #endif

        #if REPEAT // built in RequestTemplateProvider_Search.cs
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "AcceptedByProvider")]
        public DateTime? AcceptedByProvider_1 { get; set; } = null;
        #endif

        #if REPEAT // built in RequestTemplateProvider_Search.cs
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "RequestCompleted")]
        public DateTime? RequestCompleted_1 { get; set; } = null;
        #endif

        /// <summary>
        /// Rejects an upper bound that is below its lower bound. Equal bounds pass, so a single
        /// value can be searched for.
        /// </summary>
        #if REPEAT // built in RequestTemplateProvider_Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; } = null;
        #endif

        #if REPEAT // built in RequestTemplateProvider_Search.cs
        [Display(Name = "RequestedBy")]
        [GenericCompare(CompareToPropertyName = "RequestedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RequestedBy_2 { get; set; } = null;
        #endif

        #if REPEAT // built in RequestTemplateProvider_Search.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RequestTemplateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "RequestTemplateFK")]
        public int? RequestTemplateFK_2 { get; set; } = null;
        #endif

        #if REPEAT // built in RequestTemplateProvider_Search.cs
        [GenericCompare(CompareToPropertyName = "ProviderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProviderFK")]
        public int? ProviderFK_2 { get; set; } = null;
        #endif

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "SentToProvider_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SentToProvider")]
        public DateTime? SentToProvider_2 { get; set; } = null;

        [GenericCompare(CompareToPropertyName = "AcceptedByProvider_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "AcceptedByProvider")]
        public DateTime? AcceptedByProvider_2 { get; set; } = null;

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "RequestCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "RequestCompleted")]
        public DateTime? RequestCompleted_2 { get; set; } = null;

        /// <summary>
        /// Default procedure text, used unless a caller assigns SysDataSP.
        /// </summary>
        private string sysDataSP = OTWB.B(1327726);
        public string SysDataSP
        {
            // The getter is private, so callers may replace the procedure text but only Search
            // reads it.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Builds the call text: the procedure, then the user's entry ID and session ID, then one
        /// fragment for each bound that has a value. Unset bounds add nothing, so the procedure
        /// gets only the criteria the user gave.
        /// </summary>
        public string Search()
        {
            // Each value follows the fixed fragment that belongs to it. A fragment and its value
            // must stay together if the order is changed. Numbers pass through valNull with true,
            // while dates are first turned into text by ToDateString.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373)
                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392)
                + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + (this.EntryID_1.HasValue ? OTWB.B(16669) + MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "")
                + (this.EntryID_2.HasValue ? OTWB.B(16700) + MyCode.Utils.valNull(this.EntryID_2.ToString(), true) : "")
                + (this.RequestedBy_1.HasValue ? OTWB.B(264296) + MyCode.Utils.valNull(this.RequestedBy_1.ToString(), true) : "")
                + (this.RequestedBy_2.HasValue ? OTWB.B(264335) + MyCode.Utils.valNull(this.RequestedBy_2.ToString(), true) : "")
                + (this.RequestTemplateFK_1.HasValue ? OTWB.B(1326875) + MyCode.Utils.valNull(this.RequestTemplateFK_1.ToString(), true) : "")
                + (this.RequestTemplateFK_2.HasValue ? OTWB.B(1326926) + MyCode.Utils.valNull(this.RequestTemplateFK_2.ToString(), true) : "")
                + (this.ProviderFK_1.HasValue ? OTWB.B(1326977) + MyCode.Utils.valNull(this.ProviderFK_1.ToString(), true) : "")
                + (this.ProviderFK_2.HasValue ? OTWB.B(1327014) + MyCode.Utils.valNull(this.ProviderFK_2.ToString(), true) : "")
                + (this.SentToProvider_1.HasValue ? OTWB.B(1327785) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.SentToProvider_1)) : "")
                + (this.SentToProvider_2.HasValue ? OTWB.B(1327830) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.SentToProvider_2)) : "")
                + (this.AcceptedByProvider_1.HasValue ? OTWB.B(1327875) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.AcceptedByProvider_1)) : "")
                + (this.AcceptedByProvider_2.HasValue ? OTWB.B(1327928) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.AcceptedByProvider_2)) : "")
                + (this.RequestCompleted_1.HasValue ? OTWB.B(1327981) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.RequestCompleted_1)) : "")
                + (this.RequestCompleted_2.HasValue ? OTWB.B(1328030) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.RequestCompleted_2)) : "");
        }
    }
}
