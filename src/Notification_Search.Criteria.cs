using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Range criteria: each _1 property is the lower bound and the matching _2 property is the
    /// upper bound.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Notification_Search
    {
        // PK
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "UserDataFK")]
        public int? UserDataFK_1 { get; set; }

        [Display(Name = "Notice")]
        [MaxLength(200)]
        public string Notice_1 { get; set; }

        [Display(Name = "DateRead")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRead_1 { get; set; }

        [Display(Name = "DateIssued")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateIssued_1 { get; set; }

        /// <summary>
        /// GenericCompare rejects an end value below its start value. The Notice fields carry no
        /// such check.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "UserDataFK")]
        [GenericCompare(CompareToPropertyName = "UserDataFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? UserDataFK_2 { get; set; }

        [Display(Name = "Notice")]
        [MaxLength(200)]
        public string Notice_2 { get; set; }

        [Display(Name = "DateRead")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRead_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRead_2 { get; set; }

        [Display(Name = "DateIssued")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateIssued_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateIssued_2 { get; set; }

        /// <summary>
        /// Unlike the static field on Notification, this is per instance, so setting it affects
        /// only this search object.
        /// </summary>
        string _SysDataSP = "sys_DataSP_Notification";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in Notification_Search.cs
        public string Search()
        {
            // Each bound is appended only when set. Notice_1 is appended whenever it is non-null,
            // even when empty. Dates go through Utils.ToDateString rather than the culture
            // default. A missing session user or session id is sent as "0".
            return "?SP=" + SysDataSP + "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "" + (!EntryID_1.HasValue ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "") + (!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "") + (!UserDataFK_1.HasValue ? "" : "&UserDataFK_1=" + Utils.valNull(UserDataFK_1.ToString(), true) + "") + (!UserDataFK_2.HasValue ? "" : "&UserDataFK_2=" + Utils.valNull(UserDataFK_2.ToString(), true) + "") + (Notice_1 == null ? "" : "&Notice_1=" + System.Uri.EscapeDataString(Utils.valNull(Notice_1)) + "") + (!DateRead_1.HasValue ? "" : "&DateRead_1=" + Utils.valNull(Utils.ToDateString(DateRead_1)) + "") + (!DateRead_2.HasValue ? "" : "&DateRead_2=" + Utils.valNull(Utils.ToDateString(DateRead_2)) + "") + (!DateIssued_1.HasValue ? "" : "&DateIssued_1=" + Utils.valNull(Utils.ToDateString(DateIssued_1)) + "") + (!DateIssued_2.HasValue ? "" : "&DateIssued_2=" + Utils.valNull(Utils.ToDateString(DateIssued_2)) + "");
        }
        #endif
    }
}
