/*
 * Holds range criteria for attachment types posted from a search form and turns the set ones into
 * a 'SEARCH' EXEC statement for dbo.spSys_Data_BailRequestAttachmentType. Fields ending in _1 and
 * _2 form start/end pairs, and validation is configured to reject an EntryID end below its start.
 * Search appends a parameter only for a criterion that has a value, so unset fields are left out
 * of the EXEC text.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from model binding keeps form or query data from choosing which
    /// procedure Search names.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BailRequestAttachmentType_Search
    {
        // --- properties ---
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }
        [Display(Name = "BailRequestAttachmentTypeName")]
        [MaxLength(150)]
        public string BailRequestAttachmentTypeName_1 { get; set; }
        [Display(Name = "IsRequired")]
        public Nullable<bool> IsRequired_1 { get; set; }
        /// <summary>
        /// GenericCompare is set to compare this value with EntryID_1 using GreaterThanOrEqual.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }
        [Display(Name = "BailRequestAttachmentTypeName")]
        [MaxLength(150)]
        public string BailRequestAttachmentTypeName_2 { get; set; }
        [Display(Name = "IsRequired")]
        public Nullable<bool> IsRequired_2 { get; set; }

        private string _SysDataSP = @"dbo.spSys_Data_BailRequestAttachmentType";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            // Example: with EntryID_1 set to 10 and everything else unset, the text ends with the
            // session id followed by ", @pEntryID_1 = " and the result of valNull("10", true).
            string sql = @"EXEC " + this.SysDataSP + @" @pActionType = 'SEARCH'"
                + @", @pUserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + @", @pSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"));
            sql = sql + (EntryID_1.HasValue ? @", @pEntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "");
            sql = sql + (EntryID_2.HasValue ? @", @pEntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "");
            // Tests for null rather than empty, so an empty name string is still sent as a
            // parameter.
            sql = sql + (BailRequestAttachmentTypeName_1 != null ? @", @pBailRequestAttachmentTypeName_1 = " + Utils.valNull(BailRequestAttachmentTypeName_1) : "");
            sql = sql + (IsRequired_1.HasValue ? @", @pIsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true) : "");

            return sql;
        }
    }
}
