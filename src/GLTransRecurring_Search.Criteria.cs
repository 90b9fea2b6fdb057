/*
 * Holds range criteria for searching recurring GL transaction entries and turns them into a
 * parameter string for a stored procedure. Each criterion comes as a pair, where the _1 member is
 * the lower bound and the _2 member is the upper bound, and each _2 member is validated to be
 * greater than or equal to its _1 partner. Search starts with the procedure name and the current
 * session's user and session IDs, then appends only the criteria that hold a value. An empty form
 * therefore yields just those three parameters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class GLTransRecurring_Search
    {

        /// <summary>
        /// Lower bound of the EntryID range. The pattern accepts only digit strings, so a negative
        /// value fails validation.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "GLTransFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? GLTransFK_1 { get; set; }

        [Display(Name = "FrequencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FrequencyFK_1 { get; set; }

        /// <summary>
        /// Lower bound of the StartDate range. It is shown and edited in dd-MMM-yyyy form, the same
        /// format used by every date bound in this class.
        /// </summary>
        [Display(Name = "StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StartDate_1 { get; set; }

        [Display(Name = "StopDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StopDate_1 { get; set; }

        [Display(Name = "LastPostedDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? LastPostedDate_1 { get; set; }






        /// <summary>
        /// Upper bound paired with EntryID_1. GenericCompare rejects it when it is smaller than
        /// EntryID_1: a range of 10 to 5 fails, while 5 to 5 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "GLTransFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "GLTransFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? GLTransFK_2 { get; set; }
        [Display(Name = "FrequencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FrequencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FrequencyFK_2 { get; set; }
        /// <summary>
        /// The date bounds follow the same pairing, compared against StartDate_1, so a range that
        /// ends before it starts is rejected.
        /// </summary>
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? StartDate_2 { get; set; }
        [Display(Name = "StopDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StopDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? StopDate_2 { get; set; }
        [Display(Name = "LastPostedDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "LastPostedDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? LastPostedDate_2 { get; set; }


        /// <summary>
        /// Name of the stored procedure written into the SP parameter. The class-level Bind
        /// attribute excludes it from model binding, so posted form data cannot replace it, and the
        /// private getter makes it readable only inside this class.
        /// </summary>
        public string SysDataSP { private get; set; } = "[acGLTransRecurringSysData_Get]";







        
        /// <summary>
        /// Builds the parameter string from whatever criteria are set. It reads the user and
        /// session IDs from the current session at call time, so the same criteria give different
        /// strings for different sessions.
        /// </summary>
        public string Search()
        {
            // Each criterion is appended as &Name_n=value only when HasValue is true. Numbers pass
            // through valNull with the extra flag true, while dates are first formatted by
            // ToDateString. For example, EntryID_1 = 5 with every other field empty adds only
            // "&EntryID_1=" followed by valNull of "5".
            string search = 
            "SP=" + SysDataSP + 
            "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
            "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + 
                        (!EntryID_1.HasValue ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                        (!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                        (!GLTransFK_1.HasValue ? "" : "&GLTransFK_1=" + Utils.valNull(GLTransFK_1.ToString(), true)) +
                        (!GLTransFK_2.HasValue ? "" : "&GLTransFK_2=" + Utils.valNull(GLTransFK_2.ToString(), true)) +
                        (!FrequencyFK_1.HasValue ? "" : "&FrequencyFK_1=" + Utils.valNull(FrequencyFK_1.ToString(), true)) +
                        (!FrequencyFK_2.HasValue ? "" : "&FrequencyFK_2=" + Utils.valNull(FrequencyFK_2.ToString(), true)) +
                        (!StartDate_1.HasValue ? "" : "&StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1))) +
                        (!StartDate_2.HasValue ? "" : "&StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2))) +
                        (!StopDate_1.HasValue ? "" : "&StopDate_1=" + Utils.valNull(Utils.ToDateString(StopDate_1))) +
                        (!StopDate_2.HasValue ? "" : "&StopDate_2=" + Utils.valNull(Utils.ToDateString(StopDate_2))) +
                        (!LastPostedDate_1.HasValue ? "" : "&LastPostedDate_1=" + Utils.valNull(Utils.ToDateString(LastPostedDate_1))) +
                        (!LastPostedDate_2.HasValue ? "" : "&LastPostedDate_2=" + Utils.valNull(Utils.ToDateString(LastPostedDate_2))) +
            "";

            


            

            return search;
        }


        
        
        
        

    }

}
