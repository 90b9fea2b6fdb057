using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class TaxAuditComplaints_Search
    {
        public TaxAuditComplaints_Search()
        {
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "TaxAuditFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> TaxAuditFK_1 { get; set; }

        [Display(Name = "TaxAuditComplaintTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> TaxAuditComplaintTypeFK_1 { get; set; }

        [Display(Name = "ComplaintDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> ComplaintDate_1 { get; set; }

        [Display(Name = "ComplaintTitle")]
        [MaxLength(150)]
        public string ComplaintTitle_1 { get; set; }

        [Display(Name = "ComplaintDetails")]
        [MaxLength(800)]
        public string ComplaintDetails_1 { get; set; }

        [Display(Name = "ResolvedDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> ResolvedDate_1 { get; set; }

        [Display(Name = "AssignedToStaffFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AssignedToStaffFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "TaxAuditFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TaxAuditFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> TaxAuditFK_2 { get; set; }

        [Display(Name = "TaxAuditComplaintTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TaxAuditComplaintTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> TaxAuditComplaintTypeFK_2 { get; set; }

        [Display(Name = "ComplaintDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ComplaintDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> ComplaintDate_2 { get; set; }

        [Display(Name = "ComplaintTitle")]
        [MaxLength(150)]
        public string ComplaintTitle_2 { get; set; }

        [Display(Name = "ComplaintDetails")]
        [MaxLength(800)]
        public string ComplaintDetails_2 { get; set; }

        [Display(Name = "ResolvedDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ResolvedDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> ResolvedDate_2 { get; set; }

        [Display(Name = "AssignedToStaffFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AssignedToStaffFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> AssignedToStaffFK_2 { get; set; }

        private string _SysDataSP = "TaxAuditComplaints_Search"; public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in TaxAuditComplaints_Search.cs
        public string Search()
        {
            return global::A.OTWB.B(5722) + SysDataSP + " " + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (!(EntryID_1.HasValue) ? "" : global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (!(EntryID_2.HasValue) ? "" : global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (!(TaxAuditFK_1.HasValue) ? "" : global::A.OTWB.B(618997) + Utils.valNull(TaxAuditFK_1.ToString(), true)) + (!(TaxAuditFK_2.HasValue) ? "" : global::A.OTWB.B(619034) + Utils.valNull(TaxAuditFK_2.ToString(), true)) + (!(TaxAuditComplaintTypeFK_1.HasValue) ? "" : global::A.OTWB.B(621782) + Utils.valNull(TaxAuditComplaintTypeFK_1.ToString(), true)) + (!(TaxAuditComplaintTypeFK_2.HasValue) ? "" : global::A.OTWB.B(621845) + Utils.valNull(TaxAuditComplaintTypeFK_2.ToString(), true)) + (!(ComplaintDate_1.HasValue) ? "" : global::A.OTWB.B(296324) + Utils.valNull(Utils.ToDateString(ComplaintDate_1))) + (!(ComplaintDate_2.HasValue) ? "" : global::A.OTWB.B(296367) + Utils.valNull(Utils.ToDateString(ComplaintDate_2))) + (ComplaintTitle_1 == null ? "" : global::A.OTWB.B(294310) + Utils.valNull(ComplaintTitle_1, false)) + (ComplaintDetails_1 == null ? "" : global::A.OTWB.B(294355) + Utils.valNull(ComplaintDetails_1, false)) + (!(ResolvedDate_1.HasValue) ? "" : global::A.OTWB.B(296496) + Utils.valNull(Utils.ToDateString(ResolvedDate_1))) + (!(ResolvedDate_2.HasValue) ? "" : global::A.OTWB.B(296537) + Utils.valNull(Utils.ToDateString(ResolvedDate_2))) + (!(AssignedToStaffFK_1.HasValue) ? "" : global::A.OTWB.B(296578) + Utils.valNull(AssignedToStaffFK_1.ToString(), true)) + (!(AssignedToStaffFK_2.HasValue) ? "" : global::A.OTWB.B(296629) + Utils.valNull(AssignedToStaffFK_2.ToString(), true));
        }
        #endif
    }
}
