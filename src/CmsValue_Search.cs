using System;
using System.ComponentModel.DataAnnotations;

using System.Web.Mvc;
using System.Web.Mvc.Ajax;

using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Web;

using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Form model for the content search. Each filter comes as a _1 (from) and _2 (to) pair, and
    /// Search turns the filled ones into one pipe-delimited query text.
    /// </summary>
    public partial class CmsValue_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int?   EntryID_1 { get; set; }
        [MaxLength(800)]
        [Display(Name = "ValueName")]
        public string ValueName_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CmsFileFK")]
        public int? CmsFileFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CmsSiteFK")]
        public int?   CmsSiteFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CmsClientFK")]
        public int?   CmsClientFK_1 { get; set; }
        [Display(Name = "ValueContent")]
        public string ValueContent_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// The dd-MMM-yyyy format applies to display and editing only. Search builds its date text
        /// through Utils.ToDateString instead.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "StartDisplay")]
        public DateTime? StartDisplay_1 { get; set; }
         
        [Display(Name = "StopDisplay")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StopDisplay_1 { get; set; }
         
        /// <summary>
        /// GenericCompare checks this end value against EntryID_1 using GreaterThanOrEqual. The
        /// other _2 ranges follow the same rule.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int?   EntryID_2 { get; set; }
        [MaxLength(800)]
        [Display(Name = "ValueName")]
        public string ValueName_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CmsFileFK")]
        [GenericCompare(CompareToPropertyName = "CmsFileFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int?   CmsFileFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CmsSiteFK")]
        [GenericCompare(CompareToPropertyName = "CmsSiteFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CmsSiteFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CmsClientFK")]
        [GenericCompare(CompareToPropertyName = "CmsClientFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CmsClientFK_2 { get; set; }
        [Display(Name = "ValueContent")]
        public string ValueContent_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Date ranges are compared the same way as the numeric ones, end against start.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "StartDisplay_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StartDisplay")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StartDisplay_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "StopDisplay_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StopDisplay")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StopDisplay_2 { get; set; }

        /// <summary>
        /// Leads the query text. Its getter is private, so outside code can set the procedure name
        /// but only Search reads it.
        /// </summary>
        #if REPEAT // built in CmsValue.CmsValue_Search.cs
        public string SysDataSP { private get; set; } = Resources.Resource.CMS;
        #endif

        public string Search()
        {
            // The header always comes first: the procedure name, then the current user under the
            // EntryID key, then the session id under the PageIndex key. Either session value falls
            // back to Resources.Resource.zero when it is absent.
            return  SysDataSP + "|EntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, Resources.Resource.zero) +
                "|PageIndex:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, Resources.Resource.zero) +

          (EntryID_1 == null ? "" :        "|EntryID_1:" + Utils.valNull(EntryID_1 .ToString(),true)) +
          (EntryID_2 == null ? "" :        "|EntryID_2:" + Utils.valNull(EntryID_2 .ToString(),true)) +
          (ValueName_1 == null ? "" :      "|ValueName_1:"+ Utils.valNull(ValueName_1,false)) +
          (CmsFileFK_1 == null ? "" :      "|CmsFileFK_1:" + Utils.valNull(CmsFileFK_1.ToString(), true)) +
          (CmsFileFK_2 == null ? "" :      "|CmsFileFK_2:" + Utils.valNull(CmsFileFK_2.ToString(), true)) +
          (CmsSiteFK_1== null ? "" :       "|CmsSiteFK_1:"+ Utils.valNull(CmsSiteFK_1.ToString(),true)) +
          (CmsSiteFK_2 == null ? "" :      "|CmsSiteFK_2:" + Utils.valNull(CmsSiteFK_2.ToString(), true)) +

          (CmsClientFK_1 == null ? "" :    "|CmsClientFK_1:"+ Utils.valNull(CmsClientFK_1 .ToString(),true)) +
          (CmsClientFK_2 == null ? "" :    "|CmsClientFK_2:" + Utils.valNull(CmsClientFK_2.ToString(), true)) + 
          (Notes_1 == null ? "" :          "|Notes_1:" + Utils.valNull(this.Notes_1,false)) + 
          (StartDisplay_1 == null ? "" :   "|StartDisplay_1:" + Utils.valNull(Utils.ToDateString(StartDisplay_1))) +
          (StartDisplay_2 == null ? "" :   "|StartDisplay_2:" + Utils.valNull(Utils.ToDateString(StartDisplay_2))) +
          (StopDisplay_1 == null ? "" :    "|StopDisplay_1:" + Utils.valNull(Utils.ToDateString(StopDisplay_1))) +
          (StopDisplay_2 == null ? "" :    "|StopDisplay_2:" + Utils.valNull(Utils.ToDateString(StopDisplay_2)));
        }
    }
}
