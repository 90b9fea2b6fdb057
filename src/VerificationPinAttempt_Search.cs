using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	#region class: VerificationPinAttempt_Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VerificationPinAttempt_Search {

        #region PropertiesSearch

        /// <summary>
        /// Get or set the ranged search property for EntryID
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }

        /// <summary>
        /// Get or set the ranged search property for CustomerFK
        /// </summary>
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CustomerFK_1 { get; set; }

        /// <summary>
        /// Get or set the ranged search property for PinCount
        /// </summary>
        [Display(Name = "PinCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Byte? PinCount_1 { get; set; }

        /// <summary>
        /// Get or set the ranged search property for ipAddress
        /// </summary>
        [Display(Name = "ipAddress")]
        [MaxLength(50)]
        public String ipAddress_1 { get; set; }

        /// <summary>
        /// Get or set the ranged search property for EntryID
        /// </summary>
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_2 { get; set; }

        /// <summary>
		/// Get or set the ranged search property for CustomerFK
		/// </summary>
		[GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CustomerFK_2 { get; set; }

        /// <summary>
		/// Get or set the ranged search property for PinCount
		/// </summary>
		[GenericCompare(CompareToPropertyName = "PinCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PinCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Byte? PinCount_2 { get; set; }

        /// <summary>
        /// Get or set the ranged search property for ipAddress
        /// </summary>
        [Display(Name = "ipAddress")]
        [MaxLength(50)]
        public String ipAddress_2 { get; set; }

        /// <summary>
        /// Stored procedure name
        /// </summary>
        public string SysDataSP { private get; set; } = @"usp_VerificationPinAttempt_Cols_Sys";
        #endregion

        #region OutputSearch
        /// <summary>
        /// SQL for "Search"
        /// </summary>
        public string Search() {
            return "EXEC " + SysDataSP + " "
                + "@pWhoSEL = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@pApp = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + (this.EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "")
                + (this.EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "")
                + (this.CustomerFK_1.HasValue ? ",@CustomerFK_1=" + Utils.valNull(this.CustomerFK_1.ToString(), true) : "")
                + (this.CustomerFK_2.HasValue ? ",@CustomerFK_2=" + Utils.valNull(this.CustomerFK_2.ToString(), true) : "")
                + (this.PinCount_1.HasValue ? ",@PinCount_1=" + Utils.valNull(this.PinCount_1.ToString(), true) : "")
                + (this.PinCount_2.HasValue ? ",@PinCount_2=" + Utils.valNull(this.PinCount_2.ToString(), true) : "")
                + (this.ipAddress_1 == null ? "" : ",@ipAddress_1=" + Utils.valNull(this.ipAddress_1, false))
            ;
        }
        #endregion
	}
	#endregion
}
