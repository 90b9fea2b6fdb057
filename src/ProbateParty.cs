/*
 * Maps one tbProbateParty row and turns it into text: query-string and JSON-like strings for the
 * web layer, and EXEC command text for the Development.pProbateParty procedure. Integer keys below
 * 1, and BillDetailsFK when null, count as absent. They are left out of the strings, and their
 * parent properties return null. Each parent property loads its row on first read through the
 * matching DTO reader and caches it on the instance. Because ToStringUrlParameters with
 * withParents reads those properties, building a string can run database queries.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;

// ReSharper disable once CheckNamespace
namespace ErpWeb.Services.Models
{
    [Table("tbProbateParty", Schema = "dbo")]
    public partial class ProbateParty
    {
        public string _ModelName => "ProbateParty";
        public string _TableName => "tbProbateParty";
        public string _SelectSQL => "EXEC Development.pProbateParty";

        /// <summary>
        /// This is static, so setting it changes the procedure used by ALL and every Row method for
        /// all callers in the process, not just for one instance.
        /// </summary>
        public static string SysDataSP { private get; set; } = "Development.pProbateParty";
       
        public override string ToString()
        {
            // Example: "?EntryID=7&ProbateFK=3&BondAmount=&…" becomes
            // "&EntryID=7&ProbateFK=3&BondAmount=&…", so it can follow an existing query string.
            // Parents are never nested here because withParents defaults to false.
            return ToStringUrlParameters().Replace("?", "&").Replace("%3F", "%26").Replace("=null&", "=&");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The replacements run in order: "?" and "%3F" first become "&" and "%26", then every
            // "&" becomes "?" and every "=" becomes ":". Example: "?EntryID=7&IsDeleted=False&"
            // turns into "?EntryID:7?IsDeleted:False?". withParents defaults to true, so parent
            // rows are embedded.
            return ToStringUrlParameters(withParents).Replace("?", "&").Replace("%3F", "%26").Replace("&", "?").Replace("=", ":").Replace(" ", "%20");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every segment ends with "&", so the result starts with "?" and ends with "&".
            // BondAmount, the audit columns and SysRef are always written, with an empty value
            // when null or empty, and IsDeleted and SysRowVersion are always written. With
            // withParents, the parent's own string, including its leading "?", replaces the id and
            // recurses into that parent's parents. BondAmount and the dates use current-culture
            // formatting through concatenation.
            return
            "?" +
            (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
            (ProbateFK < 1 ? "" :
                withParents ? "ProbateProbateFK=" + ProbateProbateFK.ToStringUrlParameters(withParents) + "&" :
                "ProbateFK=" + ProbateFK + "&") +
            (PartyFK < 1 ? "" :
                withParents ? "CustomerPartyFK=" + CustomerPartyFK.ToStringUrlParameters(withParents) + "&" :
                "PartyFK=" + PartyFK + "&") +
            (ProbateRoleFK < 1 ? "" :
                withParents ? "ProbateRoleProbateRoleFK=" + ProbateRoleProbateRoleFK.ToStringUrlParameters(withParents) + "&" :
                "ProbateRoleFK=" + ProbateRoleFK + "&") +
            (RelationshipToDeceased < 1 ? "" :
                withParents ? "RelationTypeRelationshipToDeceased=" + RelationTypeRelationshipToDeceased.ToStringUrlParameters(withParents) + "&" :
                "RelationshipToDeceased=" + RelationshipToDeceased + "&") +
            (BondAmount == null ? "BondAmount=" + "&" : "BondAmount=" + BondAmount + "&") +
            (BillDetailsFK == null ? "" :
                withParents ? "BillDetailsBillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" :
                "BillDetailsFK=" + BillDetailsFK + "&") +
            (CreatedBy == null ? "CreatedBy=" + "&" : "CreatedBy=" + CreatedBy + "&") +
            (CreatedOn == null ? "CreatedOn=" + "&" : "CreatedOn=" + CreatedOn + "&") +
            (UpdatedBy == null ? "UpdatedBy=" + "&" : "UpdatedBy=" + UpdatedBy + "&") +
            (UpdatedOn == null ? "UpdatedOn=" + "&" : "UpdatedOn=" + UpdatedOn + "&") +
            "IsDeleted=" + IsDeleted + "&" +
            "SysRowVersion=" + SysRowVersion + "&" +
            (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
            "";
        }

        public string ToStringUrl()
        {
            // Strips every "?", "&" and "=null", so the fields run together: EntryID 7 with
            // ProbateFK 3 gives "EntryID=7ProbateFK=3BondAmount=…".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("=null","");
        }
#region conections
 
        /// <summary>
        /// The attributes link this navigation to the ProbateFK column and to the
        /// ProbatePartyProbateFKs collection on Probate for Entity Framework mapping. The getter
        /// does its own loading.
        /// </summary>
        [InverseProperty("ProbatePartyProbateFKs")]
        [ForeignKey("ProbateFK")]
        public virtual Probate ProbateProbateFK
        {
            // A ProbateFK below 1 returns null without running a query.
            get {
                // ReSharper disable once ConvertIfStatementToReturnStatement
                if (ProbateFK < 1) return null;
                // The first read selects the row by EntryID and keeps it in _probateProbateFK.
                // Later reads reuse it even if ProbateFK has since changed. When no row is found
                // the field stays null, so the next read queries again.
                return _probateProbateFK ?? (_probateProbateFK = DTO.Probate_X("SELECT * FROM tbProbate WHERE EntryID=" + ProbateFK ).FirstOrDefault());
            }
        }
        /// <summary>
        /// Cache for ProbateProbateFK; it stays null until a row is found.
        /// </summary>
        private Probate _probateProbateFK;

        [ForeignKey("PartyFK")]
        [InverseProperty("ProbatePartyPartyFKs")]
        public virtual Customer CustomerPartyFK
        {
            // Same pattern as ProbateProbateFK, loading the tbCustomer row keyed by PartyFK.
            get {
                // ReSharper disable once ConvertIfStatementToReturnStatement
                if (PartyFK < 1) return null;
                return _customerPartyFK ?? (_customerPartyFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + PartyFK ).FirstOrDefault());
            }
        }
        private Customer _customerPartyFK;

        [ForeignKey("ProbateRoleFK")]
        [InverseProperty("ProbatePartyProbateRoleFKs")]
        public virtual ProbateRole ProbateRoleProbateRoleFK
        {
            // Same pattern, loading the tbProbateRole row keyed by ProbateRoleFK.
            get {
                // ReSharper disable once ConvertIfStatementToReturnStatement
                if (ProbateRoleFK < 1) return null;
                return _probateRoleProbateRoleFK ?? (_probateRoleProbateRoleFK = DTO.ProbateRole_X("SELECT * FROM tbProbateRole WHERE EntryID=" + ProbateRoleFK ).FirstOrDefault());
            }
        }
        private ProbateRole _probateRoleProbateRoleFK;

        [ForeignKey("RelationshipToDeceased")]
        [InverseProperty("ProbatePartyRelationshipToDeceaseds")]
        public virtual RelationType RelationTypeRelationshipToDeceased
        {
            // Same pattern, loading the tbRelationType row keyed by RelationshipToDeceased.
            get {
                // ReSharper disable once ConvertIfStatementToReturnStatement
                if (RelationshipToDeceased < 1) return null;
                return _relationTypeRelationshipToDeceased ?? (_relationTypeRelationshipToDeceased = DTO.RelationType_X("SELECT * FROM tbRelationType WHERE EntryID=" + RelationshipToDeceased ).FirstOrDefault());
            }
        }
        private RelationType _relationTypeRelationshipToDeceased;

        [ForeignKey("BillDetailsFK")]
        [InverseProperty("ProbatePartyBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            // BillDetailsFK is nullable, so only null counts as absent here, and a value of 0
            // would still be looked up.
            get {
                // ReSharper disable once ConvertIfStatementToReturnStatement
                if (BillDetailsFK == null) return null;
                return _billDetailsBillDetailsFK ?? (_billDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK ).FirstOrDefault());
            }
        }
        private BillDetails _billDetailsBillDetailsFK;

#endregion

#region Web Basics
        /// <summary>
        /// Returns text only, and the caller executes it. The paging numbers are written with the
        /// invariant culture, and search passes through valNull.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + 
                " @SesEntityID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SesSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build identical text for the same id and
        /// search. Nothing in the command tells the procedure which one was called, and no paging
        /// values are sent.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + 
                " @SesEntityID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SesSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same text as RowFirst for the same arguments.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + 
                " @SesEntityID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SesSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same text as RowFirst for the same arguments.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + 
                " @SesEntityID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SesSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same text as RowFirst for the same arguments.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + 
                " @SesEntityID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SesSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ",@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

#endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? BillDetailsFK { get; set; }
        /// <summary>
        /// A null value is still written by ToStringUrlParameters as "BondAmount=".
        /// </summary>
        public decimal? BondAmount { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// A value below 1 is left out of ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// A value below 1 is omitted from the strings and makes CustomerPartyFK return null.
        /// </summary>
        public int PartyFK { get; set; }
        public int ProbateFK { get; set; }
        public int ProbateRoleFK { get; set; }
        public int RelationshipToDeceased { get; set; }
        /// <summary>
        /// Null and empty both produce "SysRef=&amp;".
        /// </summary>
        public string SysRef { get; set; }
        /// <summary>
        /// Always written to the strings, whatever its value.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
