/*
 * Maps one row of tbBankGroupMembers, which links a bank to a bank group, and turns it into text
 * or into EXEC strings for a stored procedure. ToStringUrlParameters builds the name=value text.
 * ToString, ToStringJson and ToStringUrl each take that text and rewrite it with Replace calls.
 * The two parent properties load the related Bank and BankGroup through the DTO readers on first
 * read and cache them in private fields. The EXEC builders all read one static procedure name, so
 * assigning SysDataSP changes every later ALL and Row* call from any instance. Each builder also
 * reads the user and session IDs from the current session at the moment it is called.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Web.SessionState;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbBankGroupMembers", Schema = "dbo")]
    public partial class BankGroupMembers
    {

        /// <summary>Column names of the table that the DTO readers name.</summary>
        public static class Cols
        {
            public const string BankFK = "BankFK";
            public const string BankGroupFK = "BankGroupFK";
        }
        /// <summary>
        /// These caches are never cleared. If BankFK or BankGroupFK changes after a parent has been
        /// read, the property still returns the parent of the old key.
        /// </summary>
        private Bank _BankBankFK;
        private BankGroup _BankGroupBankGroupFK;

        public BankGroupMembers() { }

        /// <summary>
        /// Static, so one value is shared by every instance and every caller. Only the EXEC
        /// builders read it, through SysDataSP.
        /// </summary>
        private static string _SysDataSP = "sysdata_TrxxTableSearch_J";

        public override string ToString()
        {
             // Upper-cases %2b and %2f and deletes %3d outright. For example, SysRef "a%3db" comes
             // out as "SysRef=ab&".
             return ToStringUrlParameters(false).Replace("%2b", "%2B").Replace("%2f", "%2F").Replace("%3d", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so foreign keys become nested parent strings. The
            // Replace calls then turn %3d, %3f and %2d back into "=", "?" and "-", and upper-case
            // %2b and %2f.
            return ToStringUrlParameters(withParents)
                .Replace("%2b", "%2B").Replace("%2f", "%2F").Replace("%3d", "=").Replace("%3f", "?").Replace("%2d", "-");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Writes "?" and then name=value& pairs in a fixed order, ending with an extra "&". A
            // key of 0 is written empty ("EntryID=&"), but a foreign key below 1 is left out
            // entirely. With withParents, each key is replaced by the parent's own string, which
            // begins with its own "?". Example: EntryID 7, BankFK 3, BankGroupFK 0 and withParents
            // false give "?EntryID=7&BankFK=3&CreatedBy=&…". Dates use the current culture's
            // ToString.
            return "?"
                  + (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&")
                  + (BankFK < 1 ? "" : (withParents ? "BankBankFK=" + BankBankFK.ToStringUrlParameters(withParents) + "&" : "BankFK=" + BankFK.ToString() + "&"))
                  + (BankGroupFK < 1 ? "" : (withParents ? "BankGroupBankGroupFK=" + BankGroupBankGroupFK.ToStringUrlParameters(withParents) + "&" : "BankGroupFK=" + BankGroupFK.ToString() + "&"))
                  + (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                  + (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                  + (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                  + (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                  + "IsDeleted=" + "" + IsDeleted + "&"
                  + "SysUserFK=" + "" + SysRowVersion + "&"
                  + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
                  + "&";
        }
        public string ToStringUrl()
        {
            // Strips every "?" and "&", including any inside values, so the pairs run together:
            // "EntryID=7BankFK=3CreatedBy=…".
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }

        [ForeignKey("BankFK")]
        [InverseProperty("BankGroupMembersBankFKs")]
        public virtual Bank BankBankFK
        {
            get
            {
                // A key below 1 means there is no parent, so the property returns null without
                // running a query.
                if (this.BankFK < 1) { return null; }
                // FirstOrDefault gives null when no row matches. A null result is not kept by ??=,
                // so every later read queries again until a row is found.
                return _BankBankFK ?? (_BankBankFK = DTO.Bank_X(@" <EntryID>  = " + this.BankFK).FirstOrDefault());
            }
        }
        [ForeignKey("BankGroupFK")]
        [InverseProperty("BankGroupMembersBankGroupFKs")]
        public virtual BankGroup BankGroupBankGroupFK
        {
            get
            {
                if (this.BankGroupFK < 1) { return null; }
                // Same caching rule as BankBankFK: a found BankGroup is kept, and a missing one is
                // looked up again on the next read.
                return _BankGroupBankGroupFK ?? (_BankGroupBankGroupFK = DTO.BankGroup_X(@"SELECT * FROM tbBankGroup WHERE EntryID = " + this.BankGroupFK).FirstOrDefault());
            }
        }

        #region Audit
        public string _ModelName { get { return "BankGroupMembers"; } }
        public string _TableName { get { return "tbBankGroupMembers"; } }
        /// <summary>
        /// This is a fixed string, so it does not change when SysDataSP is assigned.
        /// </summary>
        public string _SelectSQL { get { return "[sysdata_TrxxTableSearch]"; } }
        #endregion

        #region "SQLs"
        /// <summary>
        /// The getter is private, so only this class reads the name. The setter is public and
        /// static, so one assignment affects all later builders.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @" EXEC " + SysDataSP + @" 
                @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'
                , @sid = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'
                , @search = " + Utils.valNull(search) + @"
                , @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @"
                , @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext differ only in their last named parameter.
        /// Each sends id as that parameter's value, along with the same user, session and search
        /// values that ALL sends.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return @" EXEC " + SysDataSP + @" 
                @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'
                , @sid = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'
                , @search = " + Utils.valNull(search) + @"
                , @rowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @" EXEC " + SysDataSP + @" 
                @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'
                , @sid = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'
                , @search = " + Utils.valNull(search) + @"
                , @rowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }


        public static string RowPrevious(int id, string search = "")
        {
            return @" EXEC " + SysDataSP + @" 
                @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'
                , @sid = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'
                , @search = " + Utils.valNull(search) + @"
                , @rowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @" EXEC " + SysDataSP + @" 
                @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'
                , @sid = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'
                , @search = " + Utils.valNull(search) + @"
                , @rowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion



        public int BankFK { get; set; }
        public int BankGroupFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
