/*
 * Describes one requery record linked to a parent upload-file-token-trans row. It renders the
 * record as text, lazily loads the parent row, and builds calls to a shared data stored procedure.
 * ToStringUrlParameters produces the one encoded string, and ToString, ToStringJson and
 * ToStringUrl each reshape it by replacing its marker characters. The view builders read the user
 * and session IDs from the current session and the procedure name from a static shared by every
 * instance.
 */
using System.Linq;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbWsElvedorTransactionRequery", Schema = "dbo")]
    public partial class WsElvedorTransactionRequery
    {
        public string _ModelName { get { return "WsElvedorTransactionRequery"; } }

        public string _TableName { get { return "tbWsElvedorTransactionRequery"; } }

        /// <summary>
        /// Has no WHERE clause, so rows with IsDeleted set are returned too.
        /// </summary>
        public string _SelectSQL { get { return "select * from tbWsElvedorTransactionRequery"; } }

        public override string ToString()
        {
            // Drops every "%" separator, so fields run together: EntryID 5, IsDeleted false and
            // SysRowVersion 0 give "EntryID=5IsDeleted=FalseSysRowVersion=0 & ".
            return ToStringUrlParameters(false).Replace("?", string.Empty).Replace("&", " & ").Replace("%", string.Empty);
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to including the parent, unlike the other renderers. Only the escaped
            // sequences %3D, %26 and %25 are swapped, so the plain "%" field separators remain.
            return ToStringUrlParameters(withParents).Replace("?", string.Empty).Replace("&", " & ")
                    .Replace("%3D", Sets.MyUrlParameterEqualTo).Replace("%26", Sets.MyUrlParameterAnd).Replace("%25", "%");
        }

        /// <summary>
        /// Each present field ends in "%" and the whole string is wrapped in "?" and "&amp;".
        /// EntryID 5 with the other fields empty gives
        /// "?EntryID=5%IsDeleted=False%SysRowVersion=0%&amp;". Ids below 1, null nullables and
        /// empty strings are omitted, while IsDeleted and SysRowVersion are always written.
        /// Password is always replaced by asterisks. With withParents and a foreign key of at least
        /// 1, the parent's own full string is embedded and ends with Sets.MyUrlParameterAnd.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID + "%") +
                (WsElvedorUploadFileTokenTransFK < 1 ? "" : withParents ? "WsElvedorUploadFileTokenTransFK=" + WsElvedorUploadFileTokenTransWsElvedorUploadFileTokenTransFK.ToStringUrlParameters(withParents) + Sets.MyUrlParameterAnd : "WsElvedorUploadFileTokenTransFK=" + WsElvedorUploadFileTokenTransFK + "%") +
                (string.IsNullOrEmpty(TransRef) ? string.Empty : "TransRef=" + TransRef + "%") +
                (string.IsNullOrEmpty(Customer_id) ? string.Empty : "Customer_id=" + Customer_id + "%") +
                (string.IsNullOrEmpty(Username) ? string.Empty : "Username=" + Username + "%") +
                (string.IsNullOrEmpty(Password) ? string.Empty : "Password=******%") +
                (string.IsNullOrEmpty(Hash) ? string.Empty : "Hash=" + Hash + "%") +
                (string.IsNullOrEmpty(Responsecode) ? string.Empty : "Responsecode=" + Responsecode + "%") +
                (string.IsNullOrEmpty(Responsedesc) ? string.Empty : "Responsedesc=" + Responsedesc + "%") +
                (!CreatedBy.HasValue ? string.Empty : "CreatedBy=" + CreatedBy.ToString() + "%") +
                (!CreatedOn.HasValue ? string.Empty : "CreatedOn=" + CreatedOn.ToString() + "%") +
                (!UpdatedBy.HasValue ? string.Empty : "UpdatedBy=" + UpdatedBy.ToString() + "%") +
                (!UpdatedOn.HasValue ? string.Empty : "UpdatedOn=" + UpdatedOn.ToString() + "%") +
                "IsDeleted=" + IsDeleted.ToString() + "%" +
                "SysRowVersion=" + SysRowVersion.ToString() + "%" +
                (string.IsNullOrEmpty(SysRef) ? string.Empty : "SysRef=" + SysRef + "%") +
                "&";
        }

        public string ToStringUrl()
        {
            // Strips all "?", "&" and "%" characters and never includes the parent.
            return ToStringUrlParameters().Replace("?", string.Empty).Replace("&", string.Empty).Replace("%", string.Empty);
        }

        #region FK

        private WsElvedorUploadFileTokenTrans _WsElvedorUploadFileTokenTransWsElvedorUploadFileTokenTransFK;

        [InverseProperty("WsElvedorTransactionRequeryWsElvedorUploadFileTokenTransFKs")]
        [ForeignKey("WsElvedorUploadFileTokenTransFK")]
        public virtual WsElvedorUploadFileTokenTrans WsElvedorUploadFileTokenTransWsElvedorUploadFileTokenTransFK
        {
            // Returns null for a key below 1. Otherwise it runs one query, caches the first row
            // (or null), and later reads reuse the cached value rather than querying again.
            get { return WsElvedorUploadFileTokenTransFK < 1 ? null : _WsElvedorUploadFileTokenTransWsElvedorUploadFileTokenTransFK ?? (_WsElvedorUploadFileTokenTransWsElvedorUploadFileTokenTransFK = DTO.WsElvedorUploadFileTokenTrans_X("SELECT * FROM tbWsElvedorUploadFileTokenTrans WHERE EntryID = " + WsElvedorUploadFileTokenTransFK).FirstOrDefault()); }
        }

        #endregion FK

        #region Views

        private static string SysDataSP_Def = "spWsElvedorTransactionRequeryData";
        /// <summary>
        /// The setter is public and static, so a new name applies to every later ALL and Row* call
        /// from any instance.
        /// </summary>
        public static string SysDataSP { private get {return SysDataSP_Def;} set { SysDataSP_Def = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Produces "dbo.<proc>('<user>','<session>',<search>,<pageNo>,<pageSize>". The search
            // text goes through Utils.valNull, and the numbers use invariant culture so digits
            // never pick up locale formatting.
            return "dbo." + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) +
                   "'," + Utils.valNull(search) + "," +
                   pageNo.ToString(CultureInfo.InvariantCulture) + "," +
                   pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Matches ALL except that the pageNo slot holds a fixed 1 and the pageSize slot holds
            // id. RowLast, RowPrevious and RowNext differ only in that fixed value: -1, -3 and 3.
            return "dbo." + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) +
                   "'," + Utils.valNull(search) + "," +
                   "1, " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "dbo." + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) +
                   "'," + Utils.valNull(search) + "," +
                   "-1, " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "dbo." + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) +
                   "'," + Utils.valNull(search) + "," +
                   "-3, " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "dbo." + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) +
                   "'," + Utils.valNull(search) + "," +
                   "3, " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion Views
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public string Customer_id { get; set; }
        /// <summary>
        /// Values below 1 count as unset and are left out of the rendered string.
        /// </summary>
        public int EntryID { get; set; }
        public string Hash { get; set; }
        public bool IsDeleted { get; set; }
        public string Password { get; set; }
        public string Responsecode { get; set; }
        public string Responsedesc { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always rendered, even when zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string TransRef { get; set; }
        public int? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// A value below 1 means there is no parent, so the navigation property returns null.
        /// </summary>
        public int WsElvedorUploadFileTokenTransFK { get; set; }
    }
}
