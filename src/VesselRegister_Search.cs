using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// SysDataSP is excluded from model binding, so a posted form can't replace the procedure name.
    /// It keeps its default unless code sets it.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public partial class VesselRegister_Search
    {
       
        /// <summary>
        /// The _1 fields are range starts and the _2 fields are range ends. All are nullable, so
        /// any bound can be left blank.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "VesselFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselFK_1 { get; set; }

        [Display(Name = "VesselRegistryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselRegistryFK_1 { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes edit boxes show dates in the same dd-MMM-yyyy form as
        /// read-only displays.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        public DateTime? DateStarted_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStopped")]
        public DateTime? DateStopped_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselRegisterAppnFK")]
        public int? VesselRegisterAppnFK_1 { get; set; }

        /// <summary>
        /// Each range is checked only on its end field, against the matching _1 start field. The
        /// check is inclusive, so an EntryID range of 7 to 7 passes.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselFK")]
        [GenericCompare(CompareToPropertyName = "VesselFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VesselFK_2 { get; set; }

        [Display(Name = "VesselRegistryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VesselRegistryFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VesselRegistryFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted")]
        public DateTime? DateStarted_2 { get; set; }

        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStopped")]
        public DateTime? DateStopped_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VesselRegisterAppnFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "VesselRegisterAppnFK")]
        public int? VesselRegisterAppnFK_2 { get; set; }

        /// <summary>
        /// The getter is private, so only Search reads this value. The setter stays public so code
        /// can point the search at another procedure.
        /// </summary>
        #if REPEAT // built in VesselRegister_Model.cs
        public string SysDataSP { private get; set; } = "HMS.dbo.Sel_VesselRegister";
        #endif

        public string Search()
        {

            // Only UserEntryID and SessionID are always sent. Each filter is appended only when it
            // has a value, so a blank field leaves that parameter out of the call. Every argument
            // is named, so the order they are appended in doesn't matter to the procedure.
            return   "  "+ SysDataSP
                + " @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (VesselFK_1 == null ? "" : ", @VesselFK_1=" + Utils.valNull(VesselFK_1.ToString(), true))
                + (VesselFK_2 == null ? "" : ", @VesselFK_2=" + Utils.valNull(VesselFK_2.ToString(), true))
                + (VesselRegistryFK_1 == null ? "" : ", @VesselRegistryFK_1=" + Utils.valNull(VesselRegistryFK_1.ToString(), true))
                + (VesselRegistryFK_2 == null ? "" : ", @VesselRegistryFK_2=" + Utils.valNull(VesselRegistryFK_2.ToString(), true))
                + (DateStarted_1 == null ? "" : ", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))
                + (DateStarted_2 == null ? "" : ", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))
                + (DateStopped_1 == null ? "" : ", @DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)))
                + (DateStopped_2 == null ? "" : ", @DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)))
                + (VesselRegisterAppnFK_1 == null ? "" : ", @VesselRegisterAppnFK_1=" + Utils.valNull(VesselRegisterAppnFK_1.ToString(), true))
                + (VesselRegisterAppnFK_2 == null ? "" : ", @VesselRegisterAppnFK_2=" + Utils.valNull(VesselRegisterAppnFK_2.ToString(), true));

        }
    }

}
