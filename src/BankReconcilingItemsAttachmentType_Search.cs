/*
 * Holds the range filters for searching attachment types and turns those that are set into an exec
 * command for the sp_SysData procedure, along with the session user and session ids. Model binding
 * skips SysDataSP, so request data cannot change the procedure name, and each search object keeps
 * its own copy of that name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BankReconcilingItemsAttachmentType_Search
    {
        #region Generated Filters

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "BankReconcilingItemsAttachmentTypeName")]
        [MaxLength(150)]
        public string BankReconcilingItemsAttachmentTypeName_1 { get; set; }

        [Display(Name = "IsRequired")]
        public Nullable<bool> IsRequired_1 { get; set; }

        /// <summary>
        /// GenericCompare validation requires this upper bound to be greater than or equal to
        /// EntryID_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "BankReconcilingItemsAttachmentTypeName")]
        public string BankReconcilingItemsAttachmentTypeName_2 { get; set; }

        [Display(Name = "IsRequired")]
        public Nullable<bool> IsRequired_2 { get; set; }

        #endregion Generated Filters

        #region Generated Services
        private string sysDataSP = "sp_SysData";
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        /// <summary>
        /// The entry-id bounds, the first name filter and the first required flag are each added
        /// only when set. The name is checked against null rather than empty, so an empty string
        /// still adds its parameter.
        /// </summary>
        public string Search()
        {
            return "exec " + sysDataSP +
            " @sqlQueryObject='" + "BankReconcilingItemsAttachmentType" +
                "', @UserId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
            (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
            (BankReconcilingItemsAttachmentTypeName_1 == null ? "" : ", @BankReconcilingItemsAttachmentTypeName_1=" + MyCode.Utils.valNull(BankReconcilingItemsAttachmentTypeName_1, false)) +
            (!IsRequired_1.HasValue ? "" : ", @IsRequired_1=" + MyCode.Utils.valNull(IsRequired_1.ToString(), true)) +
                "";
        }
#endregion Generated Services
    }
}
