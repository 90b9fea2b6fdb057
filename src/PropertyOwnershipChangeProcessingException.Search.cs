using ErpWeb.Services.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class PropertyOwnershipChangeProcessingException_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "PropertyOwnershipChangeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PropertyOwnershipChangeFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRaised")]
        public DateTime? DateRaised_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateResolved")]
        public DateTime? DateResolved_1 { get; set; }
        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_1
        { get; set; }
        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1
        { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PropertyOwnershipChangeFK")]
        [GenericCompare(CompareToPropertyName = "PropertyOwnershipChangeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PropertyOwnershipChangeFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_2 { get; set; }
        [Display(Name = "DateRaised")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRaised_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [Display(Name = "DateResolved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateResolved_2 { get; set; }
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2
        { get; set; }
        [MaxLength(800)]
        [Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_2
        { get; set; }
        #if REPEAT // built in Models.ErpWeb.Services.cs
        public string SysDataSP { set; private get; } = A.OTWB.B(1031709);
        #endif
        public string Search()
        {
            return A.OTWB.B(5722)
                 + SysDataSP
                 //1 - UserFK
                 + A.OTWB.B(16373)
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                 //2 - SessionID
                 + A.OTWB.B(16392)
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                //3
                + (
                    EntryID_1.HasValue
                    ? A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString())
                    : "")

                + (
                    EntryID_2.HasValue
                    ? A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString())
                    : "")

                + (
                    PropertyOwnershipChangeFK_1.HasValue
                    ? A.OTWB.B(1029387) + ErpWeb.Services.MyCode.Utils.valNull(PropertyOwnershipChangeFK_1.ToString())
                    : "")

                + (
                    PropertyOwnershipChangeFK_2.HasValue
                    ? A.OTWB.B(1029454) + ErpWeb.Services.MyCode.Utils.valNull(PropertyOwnershipChangeFK_2.ToString())
                    : "")

                + (
                    ExceptionTypeFK_1.HasValue
                    ? A.OTWB.B(712014) + ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_1.ToString())
                    : "")

                + (
                    ExceptionTypeFK_2.HasValue
                    ? A.OTWB.B(712061) + ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_2.ToString())
                    : "")

                + (
                    DateRaised_1.HasValue
                    ? A.OTWB.B(712108) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_1))
                    : "")

                + (
                    DateRaised_2.HasValue
                    ? A.OTWB.B(712145) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_2))
                    : "")

                + (
                    DateResolved_1.HasValue
                    ? A.OTWB.B(410641) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_1))
                    : "")

                + (
                    DateResolved_2.HasValue
                    ? A.OTWB.B(410682) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_2))
                    : "")

                + (ExceptionNotes_1 == null ? "" : A.OTWB.B(712182) + ErpWeb.Services.MyCode.Utils.valNull(ExceptionNotes_1, false))

                + (ResolutionNotes_1 == null ? "" : A.OTWB.B(712227) + ErpWeb.Services.MyCode.Utils.valNull(ResolutionNotes_1, false))

            ;
        }
    }
}
