/*
 * Represents one row of tbGalriniaSettings, renders itself as text and builds EXEC strings for its
 * list procedure. All of its text forms come from ToStringUrlParameters.
 * GalriniaClientProjectSettingsGalriniaSettingsFKs is the only member here that queries the
 * database: it fetches the child rows for this EntryID on every call and caches nothing. The
 * procedure name sits in a static that every caller shares.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbGalriniaSettings", Schema = "dbo")]
    public partial class GalriniaSettings
    {
		#region Properties
		public string _ModelName { get { return "GalriniaSettings"; } }
		public string _TableName { get { return "tbGalriniaSettings"; } }
        /// <summary>
        /// There is no join, so the rows carry only the table's own columns.
        /// </summary>
        public string _SelectSQL { get { return "SELECT c.* FROM [tbGalriniaSettings] c"; } }
        #endregion Properties

        #region Methods
        public override string ToString()
        {
            // Escapes CR and LF to keep the text on one line, and removes "EntryID=," so an
            // EntryID of 0 leaves text that begins " SettingsName=...".
            return ToStringUrlParameters().Replace("\r", "\\r").Replace("\n", "\\n").Replace("EntryID=,", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The table has no foreign keys, so withParents changes nothing here; only line
            // breaks, spaces and angle brackets are rewritten.
            return ToStringUrlParameters(withParents).Replace("\r", "\\r").Replace("\n", "\\n")
                .Replace(" ", "&nbsp;")
                .Replace("<", "&lt;").Replace(">", "&gt;");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // A null or empty SettingsName and null audit fields keep their name with an empty
            // value. Example: EntryID 4, SettingsName "Main" and the rest null give "EntryID=4,
            // SettingsName=Main, CreatedBy=, ...".
            return
                   "EntryID=" + (this.EntryID < 1 ? "" : this.EntryID.ToString() + "")
                +  ", SettingsName=" + (string.IsNullOrEmpty(this.SettingsName) ? "" : this.SettingsName + "")
                +  ", CreatedBy=" + (this.CreatedBy == null ? "" : this.CreatedBy.ToString() + "")
                +  ", CreatedOn=" + (this.CreatedOn == null ? "" : this.CreatedOn.ToString() + "")
                +  ", UpdatedBy=" + (this.UpdatedBy == null ? "" : this.UpdatedBy.ToString() + "")
                +  ", UpdatedOn=" + (this.UpdatedOn == null ? "" : this.UpdatedOn.ToString() + "")
                +  ", IsDeleted=" + this.IsDeleted
                +  ", SysRowVersion=" + this.SysRowVersion
                +  ""
			;
        }

        public string ToStringUrl()
        {
            // EntryID 4 gives "4, SettingsName=...", and EntryID 0 gives text that starts ",
            // SettingsName=...".
            return ToStringUrlParameters().Replace("EntryID=", "").Replace("EntryID=,", "").Replace("EntryID=,", "");
        }

        public virtual async Task<ICollection<GalriniaClientProjectSettings>> GalriniaClientProjectSettingsGalriniaSettingsFKs(string sqlFilter = "")
        {
            // EntryID is bound as the @id parameter. sqlFilter is appended verbatim after that
            // condition, so it must be empty or continue the WHERE clause, for example by starting
            // with AND.
            return DTO.GalriniaClientProjectSettings(await MyCode.Utils.V(new GalriniaClientProjectSettings()._SelectSQL + " WHERE GalriniaSettingsFK = @id " + sqlFilter, new System.Data.SqlClient.SqlParameter("@id", EntryID)));
        }

        /// <summary>
        /// This is static, so assigning SysDataSP switches the procedure for all later ALL and Row
        /// calls across the process.
        /// </summary>
        static string _SysDataSP = "GalriniaSettingsList";

        public static string SysDataSP
        {
            // Only code inside the class can read the name.
            private get { return GalriniaSettings._SysDataSP; }
            set { GalriniaSettings._SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
                + " @sysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@sysSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",@search=" + MyCode.Utils.valNull(search)
                + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
            ;
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @sysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@sysSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",@search=" + MyCode.Utils.valNull(search)
                + ",@rowID=" + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @sysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@sysSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",@search=" + MyCode.Utils.valNull(search)
                + ",@rowID=" + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @sysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@sysSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",@search=" + MyCode.Utils.valNull(search)
                + ",@rowID=" + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @sysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@sysSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",@search=" + MyCode.Utils.valNull(search)
                + ",@rowID=" + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        #endregion Methods

        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SettingsName { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }//class
}//namespace
