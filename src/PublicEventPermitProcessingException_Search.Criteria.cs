using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Dynamic;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    public partial class PublicEventPermitProcessingException_Search
    {

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PublicEventPermitFK")]
        public int? PublicEventPermitFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_1 { get; set; }
        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRaised_1 { get; set; }
        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateResolved_1 { get; set; }
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1 { get; set; }
        [MaxLength(800)]
        [Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_1 { get; set; }
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "PublicEventPermitFK")]
        [GenericCompare(CompareToPropertyName = "PublicEventPermitFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PublicEventPermitFK_2 { get; set; }
        [Display(Name = "ExceptionTypeFK")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExceptionTypeFK_2 { get; set; }
        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRaised_2 { get; set; }
        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateResolved_2 { get; set; }
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2 { get; set; }
        [MaxLength(800)]
        [Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_2 { get; set; }
        #if REPEAT // built in PublicEventPermitProcessingException_Search.cs
        public string SysDataSP { private get; set; } = DtConst.DefaultSP;
        #endif
        public string Search()
        {
            string findStr = "exec " +
                SysDataSP +
                " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1.HasValue?",@EntryID_1 = " + valNull(EntryID_1.ToString(), true):"") +
                (EntryID_2 == null ? "" : ",@EntryID_2 = " + valNull(EntryID_2.ToString(), true)) +
                (PublicEventPermitFK_1 == null ? "" : ",@PublicEventPermitFK_1 = " + valNull(PublicEventPermitFK_1.ToString(), true)) +
                (PublicEventPermitFK_2 == null ? "" : ",@PublicEventPermitFK_2 = " + valNull(PublicEventPermitFK_2.ToString(), true)) +
                (ExceptionTypeFK_1 == null ? "" : ",@ExceptionTypeFK_1 = " + valNull(ExceptionTypeFK_1.ToString(), true)) +
                (ExceptionTypeFK_2 == null ? "" : ",@ExceptionTypeFK_2 = " + valNull(ExceptionTypeFK_2.ToString(), true)) +
                (DateRaised_1 == null ? "" : ",@DateRaised_1 = " + valNull(Utils.ToDateString(DateRaised_1))) +
                (DateRaised_2 == null ? "" : ",@DateRaised_2 = " + valNull(Utils.ToDateString(DateRaised_2))) +
                (DateResolved_1 == null ? "" : ",@DateResolved_1 = " + valNull(Utils.ToDateString(DateResolved_1))) +
                (DateResolved_2 == null ? "" : ",@DateResolved_2 = " + valNull(Utils.ToDateString(DateResolved_2))) +
                (ExceptionNotes_1 == null ? "" : ",@ExceptionNotes_1 = " + valNull(ExceptionNotes_1)) +
                (ResolutionNotes_1 == null ? "" : ",@ResolutionNotes_1 = " + valNull(ResolutionNotes_1));
            return findStr;
        }
    }
}
