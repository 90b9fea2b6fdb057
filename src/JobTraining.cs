/*
 * Maps one row of tbJobTraining and renders it as text or as a stored-procedure call.
 * ToStringUrlParameters builds a brace-wrapped "Name: value" string, and ToString, ToStringJson
 * and ToStringUrl each rewrite that string with plain text replacements. The parent properties
 * load their row on first read by passing a SELECT to a DTO method, then cache the result. The
 * static query builders all share the one SysDataSP name and prefix every call with the session's
 * user and session ID.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;


using System.ComponentModel.DataAnnotations.Schema;

using System.Globalization;



namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbJobTraining", Schema = "dbo")]
    public partial class JobTraining
    {
        /// <summary>
        /// This field is static, so assigning SysDataSP changes the procedure used by every
        /// instance and every query builder in the process.
        /// </summary>
        private static string _SysDataSP = "Trn.pJobTraining";
        public string _ModelName { get { return "JobTraining"; } }
        public string _TableName { get { return "tbJobTraining"; } }
        public string _SelectSQL { get { return "select * from [Trn].vJobTraining"; } }

        #region Constructors

        public JobTraining()
        {
        }

        #endregion

        #region Mandatory methods

        // ToString should provide a string to be displayed as the header of a data page and anywhere else the UI displays data.

        public override string ToString()
        {
            // Escapes each ' as \' and each " as \", then removes only the opening "{ ". The
            // closing " }" stays, so "{ EntryID: 5, ... }" becomes "EntryID: 5, ... }".
            return ToStringUrlParameters().Replace("'", @"\'").Replace("\"", @"\""").Replace("{ ", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so parent rows are nested and may be loaded from
            // the database. The last two replacements wrap bare values in quotes: "EntryID: 5, "
            // becomes "EntryID: '5', ".
            return ToStringUrlParameters(withParents).Replace("'", @"\'").Replace("\"", @"\""").Replace(" }", "}").Replace(": ", ": '").Replace(",", "',");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1 prints as ''. A JobFK or NoncorporateFK below 1, or a null
            // nullable key, drops that key entirely. With withParents, each key's parent string is
            // inlined through the lazy properties. Empty strings and null values print as unquoted
            // null. A null ItemCount prints "null" with no trailing comma before " }".
            return "{ "
                 + "EntryID: " + (this.EntryID < 1 ? "'', " : this.EntryID.ToString() + ", ")
                 + (this.JobFK < 1 ? "" : withParents ? "_JobFK: " + JobJobFK.ToStringUrlParameters(withParents) + ", " : "_JobFK: '" + JobFK.ToString() + "', ")
                 + (this.NoncorporateFK < 1 ? "" : withParents ? "_NoncorporateFK: " + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + ", " : "_NoncorporateFK: '" + NoncorporateFK.ToString() + "', ")
                 + "Amount: " + (this.Amount == 0 ? "'0', " : "'" + Amount.ToString() + "', ")
                 + (((!CurrencyFK.HasValue)) ? "" : withParents ? "_CurrencyFK: " + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + ", " : "_CurrencyFK: '" + CurrencyFK.ToString() + "', ")
                 + "TransDate: " + "'" + TransDate.ToString() + "', "
                 + "Reference: " + (string.IsNullOrEmpty(Reference) ? "null, " : "'" + Reference + "', ")
                 + "Notes: " + (string.IsNullOrEmpty(Notes) ? "null, " : "'" + Notes + "', ")
                 + "CreatedBy: " + ((!CreatedBy.HasValue) ? "null, " : "'" + CreatedBy.ToString() + "', ")
                 + "CreatedOn: " + ((!CreatedOn.HasValue) ? "null, " : "'" + CreatedOn.ToString() + "', ")
                 + "UpdatedBy: " + ((!UpdatedBy.HasValue) ? "null, " : "'" + UpdatedBy.ToString() + "', ")
                 + "UpdatedOn: " + ((!UpdatedOn.HasValue) ? "null, " : "'" + UpdatedOn.ToString() + "', ")
                 + "IsDeleted: " + "'" + IsDeleted.ToString() + "', "
                 + "SysRowVersion: " + "'" + SysRowVersion.ToString() + "', "
                 + "SysRef: " + (string.IsNullOrEmpty(SysRef) ? "null, " : "'" + SysRef + "', ")
                 + (((!CostAllocation.HasValue)) ? "" : withParents ? "_CostAllocation: " + JobCostAllocation.ToStringUrlParameters(withParents) + ", " : "_CostAllocation: '" + CostAllocation.ToString() + "', ")
                 + "ItemCount: " + ((!ItemCount.HasValue) ? "null" : "'" + ItemCount.ToString() + "', ")
                 + " }";
        }

        /// <summary>
        /// Strips the braces and every single quote, so "{ EntryID: 5, Amount: '0', ... }" becomes
        /// "EntryID: 5, Amount: 0, ...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{ ", "").Replace(" }", "").Replace("'", "");
        }

        #endregion


        #region Bindings

        [ForeignKey("JobFK")]
        [InverseProperty("JobTrainingJobFKs")]
        public virtual Job JobJobFK
        {
            // A JobFK below 1 returns null without a query. Otherwise ?? keeps the first loaded
            // row. If the query finds no row, the cache stays null and every read queries again.
            get { return (JobFK < 1) ? null : _Job_JobFK ?? (_Job_JobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + JobFK.ToString()).FirstOrDefault()); }
        }
        private Job _Job_JobFK;

        [ForeignKey("NoncorporateFK")]
        [InverseProperty("JobTrainingNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            // The same lazy, cached load as JobJobFK, keyed on NoncorporateFK being at least 1.
            get { return (NoncorporateFK < 1) ? null : _Noncorporate_NoncorporateFK ?? (_Noncorporate_NoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK.ToString()).FirstOrDefault()); }
        }
        private Noncorporate _Noncorporate_NoncorporateFK;

        [ForeignKey("CurrencyFK")]
        [InverseProperty("JobTrainingCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            // The key is nullable, so the only no-query case is a null CurrencyFK. Zero still
            // triggers a lookup.
            get { return (!CurrencyFK.HasValue) ? null : _Currency_CurrencyFK ?? (_Currency_CurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault()); }
        }
        private Currency _Currency_CurrencyFK;

        [ForeignKey("CostAllocation")]
        [InverseProperty("JobTrainingCostAllocations")]
        public virtual Job JobCostAllocation
        {
            // Loads a Job like JobJobFK but keyed on CostAllocation and cached in its own field,
            // so the two Job parents never share a cached row.
            get { return (!CostAllocation.HasValue) ? null : _Job_CostAllocation ?? (_Job_CostAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + CostAllocation.ToString()).FirstOrDefault()); }
        }
        private Job _Job_CostAllocation;

        #endregion

        #region Data access

        /// <summary>
        /// The setter is public but the getter is private, so outside code can redirect the
        /// procedure name while only this class reads it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                 + " @_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ", @_Search = " + Utils.valNull(search)
                 + ", @_PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                 + ", @_PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the same prefix as ALL. They differ
        /// only in the final parameter name, which tells the procedure which row to return relative
        /// to id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                 + " @_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ", @_Search = " + Utils.valNull(search)
                 + ", @_RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                 + " @_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ", @_Search = " + Utils.valNull(search)
                 + ", @_RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                 + " @_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ", @_Search = " + Utils.valNull(search)
                 + ", @_RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                 + " @_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ", @_Search = " + Utils.valNull(search)
                 + ", @_RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
        public decimal Amount { get; set; }
        public int? CostAllocation { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// A null CurrencyFK means no currency, and the key is then left out of the text forms.
        /// </summary>
        public int? CurrencyFK { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int? ItemCount { get; set; }
        /// <summary>
        /// JobFK and NoncorporateFK are not nullable, so the code treats any value below 1 as no
        /// parent.
        /// </summary>
        public int JobFK { get; set; }
        public int NoncorporateFK { get; set; }
        public string Notes { get; set; }
        public string Reference { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Printed as-is in the text forms, so it travels with the row's other values.
        /// </summary>
        public long SysRowVersion { get; set; }
        public DateTime TransDate { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
