/*
 * Holds the medical profile search form's criteria as start and end pairs, and Search turns the
 * filled ones into the text of one EXEC call on the stored procedure named by SysDataSP. Data
 * annotations check each pair before Search runs. The Bind exclusion on the class keeps a posted
 * field from setting SysDataSP.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MedicalProfile_Search
    {
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		/// <summary>
		/// GenericCompare rejects an end below its start, so 5 then 3 fails validation. Either end
		/// may be left empty on its own.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "NoncorporateFK")]
		public int? NoncorporateFK_1 { get; set; }
		[GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "NoncorporateFK")]
		public int? NoncorporateFK_2 { get; set; }

		[Display(Name = "MedicalItemFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? MedicalItemFK_1 { get; set; }
		[Display(Name = "MedicalItemFK")]
		[GenericCompare(CompareToPropertyName = "MedicalItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? MedicalItemFK_2 { get; set; }
		/// <summary>
		/// EntryDate bounds go through ToDateString and then valNull without the second argument,
		/// unlike the numeric bounds, which pass true.
		/// </summary>
		[Display(Name = "EntryDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? EntryDate_1 { get; set; }
		[Display(Name = "EntryDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "EntryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? EntryDate_2 { get; set; }

		[MaxLength(800)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }
		[MaxLength(800)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }

        /// <summary>
        /// The private getter means only Search reads the procedure name. Server code may still
        /// replace the default through the setter.
        /// </summary>
        public string SysDataSP { private get; set; } = "MedicalProfileLMTAX";

        public string Search()
        {
            // A null criterion adds nothing. Each filled one adds its own leading ", @Name = "
            // clause, in the order the lines are written.
            return
                "EXEC " + SysDataSP + " '_Search'" +
                ", @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
                (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                (NoncorporateFK_1 == null ? "" : ", @NoncorporateFK_1 = " + Utils.valNull(NoncorporateFK_1.ToString(), true)) +
                (NoncorporateFK_2 == null ? "" : ", @NoncorporateFK_2 = " + Utils.valNull(NoncorporateFK_2.ToString(), true)) +
                (MedicalItemFK_1 == null ? "" : ", @MedicalItemFK_1 = " + Utils.valNull(MedicalItemFK_1.ToString(), true)) +
                (MedicalItemFK_2 == null ? "" : ", @MedicalItemFK_2 = " + Utils.valNull(MedicalItemFK_2.ToString(), true)) +
                (EntryDate_1 == null ? "" : ", @EntryDate_1 = " + Utils.valNull(Utils.ToDateString(EntryDate_1))) +
                (EntryDate_2 == null ? "" : ", @EntryDate_2 = " + Utils.valNull(Utils.ToDateString(EntryDate_2))) +
                (Notes_1 == null ? "" : ", @Notes = " + Utils.valNull(Notes_1, false));
        }
    }
}
