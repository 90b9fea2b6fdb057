/*
 * Maps one row of dbo.tbAgentBankingTransactions and also builds text from it and command strings
 * for it. ToStringUrlParameters writes every column as "Name=value&" pairs ending in "#", and
 * ToString, ToStringJson and ToStringUrl reshape that one string by text replacement. The static
 * ALL and Row* methods only return "exec" command text for the procedure named in the static
 * SysDataSP, passing the current user and session read from session state. Each parent row is
 * fetched on first access through a DTO query and cached in a private field.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
#pragma warning disable CS0168
#pragma warning disable IDE1006

namespace ErpWeb.Services.Models
{
    [Table("tbAgentBankingTransactions", Schema = "dbo")]
    public partial class AgentBankingTransactions
    {
        /// <summary>
        /// Caches for the navigation getters below; once filled, the cached object stays even if
        /// its key property later changes.
        /// </summary>
        private AgentBanking _AgentBankingAgentBankingFK;
        private IceCheck _IceCheckIceCheckFK;
        private IcePayment _IcePaymentIcePaymentFK;
        private IcePayment _IcePaymentCommissionPaymentFK;

        public AgentBankingTransactions() { }
        public string _ModelName { get { return "Agent Banking Transactions"; } }
        public string _TableName { get { return "tbAgentBankingTransactions"; } }
        public string _SelectSQL { get { return "select * from tbAgentBankingTransactions"; } }
        /// <summary>
        /// Drops the unsaved-row placeholder, then every "&amp;" and every "=0", but keeps the
        /// trailing "#"; for example EntryID 0 with only IsDeleted false set starts "Is
        /// Deleted=False".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("Entry ID=0&", "").Replace("&", "").Replace("=0", ""); }
        /// <summary>
        /// Defaults to withParents true, so reading parent rows here can run database queries. All
        /// "#" are removed, including those of nested parents; "Entry ID=5&amp;Is
        /// Deleted=False&amp;#" becomes "Entry ID':'5','Is Deleted':'False','".
        /// </summary>
        public string ToStringJson(bool withParents = true) 
		{
			return ToStringUrlParameters(withParents).Replace("Entry ID=0&", "").Replace("=","':'").Replace("&","','").Replace("#","");
		}
        /// <summary>
        /// Null or zero columns are written as "Name=0" so the callers can strip them with "=0".
        /// Key columns below 1 are left out entirely. With withParents, a key is replaced by the
        /// parent's own parameter string, which recurses through that parent's parents.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            var str = ""
                + (EntryID >= 1 ? "Entry ID=" + EntryID.ToString() + "&" : "Entry ID=0&")
                + (AgentBankingFK < 1 ? "" : withParents ? "Agent Banking FK=" + AgentBankingAgentBankingFK.ToStringUrlParameters(withParents) + "&" : "Agent Banking FK=" + AgentBankingFK.ToString() + "&")
                + (IceCheckFK < 1 ? "" : withParents ? "Ice Check FK=" + IceCheckIceCheckFK.ToStringUrlParameters(withParents) + "&" : "Ice Check FK=" + IceCheckFK.ToString() + "&")
                + (IcePaymentFK < 1 ? "" : withParents ? "Ice Payment FK=" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "&" : "Ice Payment FK=" + IcePaymentFK.ToString() + "&")
                + (!CommissionDue.HasValue ? "Commission Due=0&" : "Commission Due=" + CommissionDue.ToString() + "&")
                + (!CommissionPaymentFK.HasValue ? "" : withParents ? "Commission Payment FK=" + IcePaymentCommissionPaymentFK.ToStringUrlParameters(withParents) + "&" : "Commission Payment FK=" + CommissionPaymentFK.ToString() + "&")
                + (!CreatedBy.HasValue ? "Created By=0&" : "Created By=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "Created On=0&" : "Created On=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "Updated By=0&" : "Updated By=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "Updated On=0&" : "Updated On=" + UpdatedOn.ToString() + "&")
                + "Is Deleted=" + IsDeleted.ToString() + "&"
                + "Row Version=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "Ref N0=0&" : "Ref N0=" + SysRef + "&")
                + "#";
            return str;
        }
        /// <summary>
        /// Unlike ToString, this keeps the "Entry ID" label when EntryID is 0 (only "=0" is
        /// removed) and also strips "#".
        /// </summary>
        public string ToStringUrl()
        {
            var str = ToStringUrlParameters()
                .Replace("&", "")
                .Replace("#", "")
                .Replace("=0", "");
            return str;
        }

        /// <summary>
        /// Static, so one value is shared by every instance and every request in the process.
        /// </summary>
        private static string _SysDataSP = "spSysData";
        /// <summary>
        /// Write-only from outside; a new name changes the command text of every later ALL, Row*
        /// call.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// Argument order is entity name, user id, session id (quoted unless null), search, page
        /// number, page size; numbers use the invariant culture so the text does not depend on
        /// thread culture. ALL("", 2, 25) ends in ",2,25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                 + " 'AgentBankingTransactions',"
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                 + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ","
                 + MyCode.Utils.valNull(search) + ","
                 + Convert.ToString(pageNo, System.Globalization.CultureInfo.InvariantCulture) + ","
                 + Convert.ToString(pageSize, System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same leading arguments as ALL; after search it passes 1 then id, where RowLast,
        /// RowPrevious and RowNext pass -1, -2 and 2.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                 + " 'AgentBankingTransactions',"
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                 + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ","
                 + MyCode.Utils.valNull(search) + ",1," + Convert.ToString(id, System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                 + " 'AgentBankingTransactions',"
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                 + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ","
                 + MyCode.Utils.valNull(search) + ",-1," + Convert.ToString(id, System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                 + " 'AgentBankingTransactions',"
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                 + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ","
                 + MyCode.Utils.valNull(search) + ",-2," + Convert.ToString(id, System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                 + " 'AgentBankingTransactions',"
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                 + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ","
                 + MyCode.Utils.valNull(search) + ",2," + Convert.ToString(id, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Queries tbAgentBanking only when AgentBankingFK is 1 or more; a lookup that finds
        /// nothing leaves the cache null, so the query repeats on each access.
        /// </summary>
        [ForeignKey(nameof(AgentBankingFK))]
        [InverseProperty(nameof(AgentBanking.AgentBankingTransactionsAgentBankingFKs))]
        public virtual AgentBanking AgentBankingAgentBankingFK { get { return (AgentBankingFK >= 1 ? _AgentBankingAgentBankingFK ?? (_AgentBankingAgentBankingFK = DTO.AgentBanking_X("SELECT * FROM tbAgentBanking WHERE EntryID = " + AgentBankingFK.ToString()).FirstOrDefault()) : null); } }
        [ForeignKey(nameof(IceCheckFK))]
        [InverseProperty(nameof(IceCheck.AgentBankingTransactionsIceCheckFKs))]
        public virtual IceCheck IceCheckIceCheckFK { get { return (IceCheckFK >= 1 ? _IceCheckIceCheckFK ?? (_IceCheckIceCheckFK = DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE EntryID = " + IceCheckFK.ToString()).FirstOrDefault()) : null); } }
        [ForeignKey(nameof(IcePaymentFK))]
        [InverseProperty(nameof(IcePayment.AgentBankingTransactionsIcePaymentFKs))]
        public virtual IcePayment IcePaymentIcePaymentFK { get { return (IcePaymentFK >= 1 ? _IcePaymentIcePaymentFK ?? (_IcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + IcePaymentFK.ToString()).FirstOrDefault()) : null); } }
        /// <summary>
        /// Uses HasValue instead of a lower bound, so a CommissionPaymentFK of 0 still runs the
        /// query.
        /// </summary>
        [ForeignKey(nameof(CommissionPaymentFK))]
        [InverseProperty(nameof(IcePayment.AgentBankingTransactionsCommissionPaymentFKs))]
        public virtual IcePayment IcePaymentCommissionPaymentFK { get { return (CommissionPaymentFK.HasValue ? _IcePaymentCommissionPaymentFK ?? (_IcePaymentCommissionPaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + CommissionPaymentFK.ToString()).FirstOrDefault()) : null); } }
        /// <summary>
        /// Not nullable, unlike the other keys; 0 is what ToStringUrlParameters treats as no
        /// parent.
        /// </summary>
        public int AgentBankingFK { get; set; }
        public int? CommissionPaymentFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public int? IceCheckFK { get; set; }
        public int? IcePaymentFK { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// A null or empty value is written as "Ref N0=0" and so vanishes in ToString and
        /// ToStringUrl.
        /// </summary>
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Written with its default ToString, so the decimal text follows the current culture,
        /// unlike the search criteria, which use the invariant culture.
        /// </summary>
        public decimal? CommissionDue { get; set; }
    }
}
