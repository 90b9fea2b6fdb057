using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Controllers;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class SqlChangeDelete_Search
    {

        #region Properties

        [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "RequestedBy"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RequestedBy_1 { get; set; }

        [Display(Name = "DateRequested")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRequested_1 { get; set; }

        [Display(Name = "RequestNotes"), MaxLength(800)]
        public string RequestNotes_1 { get; set; }

        [Display(Name = "ReviewedBy"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReviewedBy_1 { get; set; }

        [Display(Name = "ApprovedBy"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApprovedBy_1 { get; set; }

        [Display(Name = "SupportFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SupportFK_1 { get; set; }

        [Display(Name = "EntryID"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "RequestedBy"), GenericCompare(CompareToPropertyName = "RequestedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RequestedBy_2 { get; set; }

        [Display(Name = "DateRequested")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRequested_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateRequested_2 { get; set; }

        [Display(Name = "RequestNotes"), MaxLength(800)]
        public string RequestNotes_2 { get; set; }

        [Display(Name = "ReviewedBy"), GenericCompare(CompareToPropertyName = "ReviewedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReviewedBy_2 { get; set; }

        [Display(Name = "ApprovedBy"), GenericCompare(CompareToPropertyName = "ApprovedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApprovedBy_2 { get; set; }

        [Display(Name = "SupportFK"), GenericCompare(CompareToPropertyName = "SupportFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SupportFK_2 { get; set; }

        #if REPEAT // built in SqlChangeDelete.cs
        public string SysDataSP { private get; set; } = DataGlobal.GlobalDataSP;
        #endif

        #endregion Properties
        public string Search()
        {
            return "EXEC " + SysDataSP
                + " @cmd='SqlChangeDelete_Search'"
                + ",@User_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, Utils.GetDBNullForNumbers())
    + ",@iSession=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, Utils.GetDBNullForNumbers())
                +(EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                +(EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                +(RequestedBy_1 == null ? "" : ",@RequestedBy_1=" + Utils.valNull(RequestedBy_1.ToString(), true))
                +(RequestedBy_2 == null ? "" : ",@RequestedBy_2=" + Utils.valNull(RequestedBy_2.ToString(), true))
                +(DateRequested_1 == null ? "" : ",@DateRequested_1=" + Utils.valNull(DateRequested_1.ToDateString()))
                +(DateRequested_2 == null ? "" : ",@DateRequested_2=" + Utils.valNull(DateRequested_2.ToDateString()))
                +(RequestNotes_1 == null ? "" : ",@RequestNotes_1=" + Utils.valNull(RequestNotes_1))
                +(ReviewedBy_1 == null ? "" : ",@ReviewedBy_1=" + Utils.valNull(ReviewedBy_1.ToString(), true))
                +(ReviewedBy_2 == null ? "" : ",@ReviewedBy_2=" + Utils.valNull(ReviewedBy_2.ToString(), true))
                +(ApprovedBy_1 == null ? "" : ",@ApprovedBy_1=" + Utils.valNull(ApprovedBy_1.ToString(), true))
                +(ApprovedBy_2 == null ? "" : ",@ApprovedBy_2=" + Utils.valNull(ApprovedBy_2.ToString(), true))
                +(SupportFK_1 == null ? "" : ",@SupportFK_1=" + Utils.valNull(SupportFK_1.ToString(), true))
                +(SupportFK_2 == null ? "" : ",@SupportFK_2=" + Utils.valNull(SupportFK_2.ToString(), true))
        ;
        }

    }
}
