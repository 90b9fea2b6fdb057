/*
 * Maps one row of the attachment-type table for billed customers onto an object and builds the SQL
 * text used to read such rows. Every string form of the object comes from ToStringUrlParameters,
 * which writes the mapped properties as a query string. The static methods ALL and Row* all call
 * the one table function named in SysDataSP, passing the current user and session read from the
 * session store, a search term, a mode value and a page or id.
 * BilledCustomerAttachmentAttachmentTypes loads the attachments whose AttachmentType points at
 * this entry.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models {
    [Table("tbBilledCustomerAttachmentType", Schema = "dbo")]
    public class BilledCustomerAttachmentType {

        public string _ModelName { get { return "BilledCustomerAttachmentType"; } }
        public string _TableName { get { return "tbBilledCustomerAttachmentType"; } }
        /// <summary>
        /// Holds only the column list, with no FROM clause, so a caller must supply the table under
        /// the alias _Entry. The aliases match the Column names below, for example ID comes back as
        /// EntryID and _RowVersion as SysRowVersion.
        /// </summary>
        public string _SelectSQL {
            get {
                return "SELECT [_Entry].[ID] AS [EntryID]," + 
                    "[_Entry].[BilledCustomerAttachmentTypeName]," + 
                    "[_Entry].[IsRequired]," + 
                    "[_Entry].[_CreatedBy] AS [CreatedBy]," + 
                    "[_Entry].[_CreatedOn] AS [CreatedOn]," + 
                    "[_Entry].[_UpdatedBy] AS [UpdatedBy]," + 
                    "[_Entry].[_UpdatedOn] AS [UpdatedOn]," + 
                    "[_Entry].[_IsDeleted] AS [IsDeleted]," + 
                    "[_Entry].[_RowVersion] AS [SysRowVersion]";
            }
        }

        /// <summary>
        /// The backing fields are hidden from the debugger so only the properties show when
        /// inspecting an instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int _entryID;
        [Column("EntryID")]
        public int EntryID {
            set { _entryID = value; }
            get { return _entryID; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _billedCustomerAttachmentTypeName;
        [Column("BilledCustomerAttachmentTypeName")]
        public string BilledCustomerAttachmentTypeName {
            set { _billedCustomerAttachmentTypeName = value; }
            get { return _billedCustomerAttachmentTypeName; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private bool _isRequired;
        [Column("IsRequired")]
        public bool IsRequired {
            set { _isRequired = value; }
            get { return _isRequired; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _createdBy;
        [Column("CreatedBy")]
        public int? CreatedBy {
            set { _createdBy = value; }
            get { return _createdBy; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _createdOn;
        [Column("CreatedOn")]
        public DateTime? CreatedOn {
            set { _createdOn = value; }
            get { return _createdOn; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _updatedBy;
        [Column("UpdatedBy")]
        public int? UpdatedBy {
            set { _updatedBy = value; }
            get { return _updatedBy; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _updatedOn;
        [Column("UpdatedOn")]
        public DateTime? UpdatedOn {
            set { _updatedOn = value; }
            get { return _updatedOn; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private bool _isDeleted;
        [Column("IsDeleted")]
        public bool IsDeleted {
            set { _isDeleted = value; }
            get { return _isDeleted; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private long _sysRowVersion;
        [Column("SysRowVersion")]
        public long SysRowVersion {
            set { _sysRowVersion = value; }
            get { return _sysRowVersion; }
        }
        /// <summary>
        /// Shared by ALL and every Row* method, so renaming the database function needs only this
        /// one change.
        /// </summary>
        static string SysDataSP = "cmm_BilledCustomerAttachmentTypeSysData";

        public override string ToString() {
            // Marks empty values after building the query string. For example, with EntryID 0, no
            // name, false flags and SysRowVersion 5, the base string
            // "?___=&IsRequired=False&IsDeleted=False&SysRowVersion=5&" becomes
            // "?___=N__&IsRequired=False&IsDeleted=False&SysRowVersion=5&".
            return ToStringUrlParameters().Replace("=&", "=N__&").Replace("=?", "=N_?").Replace("=\"\"", "=");
        }

        public string ToStringJson(bool withParents = true) {
            // Makes the same marker replacements as ToString, then drops the quotes around
            // brace-wrapped values and turns \" into plain quotes, so embedded objects appear
            // unquoted. The result keeps the ?___= prefix and the & separators.
            return ToStringUrlParameters(withParents).Replace("=&", "=N__&").Replace("=?", "=N_?").Replace("\"{", "{").Replace("}\"", "}").Replace("\\\"", "\"");
        }

        /// <summary>
        /// Leaves out a pair when its value is unset: EntryID below 1, an empty name, or a nullable
        /// with no value. IsRequired, IsDeleted and SysRowVersion are always written. The dates are
        /// formatted in the current culture, and the values are added without escaping.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return "?___="
                + ((EntryID < 1) ? "" : "&EntryID=" + EntryID + "")
                + ((string.IsNullOrEmpty(BilledCustomerAttachmentTypeName)) ? "" : "&BilledCustomerAttachmentTypeName=" + BilledCustomerAttachmentTypeName + "")
                + "&IsRequired=" + IsRequired + ""
                + ((!CreatedBy.HasValue) ? "" : "&CreatedBy=" + CreatedBy + "")
                + ((!CreatedOn.HasValue) ? "" : "&CreatedOn=" + CreatedOn + "")
                + ((!UpdatedBy.HasValue) ? "" : "&UpdatedBy=" + UpdatedBy + "")
                + ((!UpdatedOn.HasValue) ? "" : "&UpdatedOn=" + UpdatedOn + "")
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion + ""
                + "&";
        }

        public string ToStringUrl() {
            // Removes the prefix and every ampersand, so the pairs run together, for example
            // "IsRequired=FalseIsDeleted=FalseSysRowVersion=5".
            return ToStringUrlParameters().Replace("?___=", "").Replace("&", "");
        }


    
        /// <summary>
        /// Throws before any query when CRUD.IsFilterCondition rejects sqlFilter. Otherwise it
        /// selects the attachments whose AttachmentType equals this EntryID and, when a filter is
        /// given, joins it with AND, as in "AttachmentType=7 AND &lt;filter&gt;".
        /// </summary>
        public virtual async Task<ICollection<BilledCustomerAttachment>> BilledCustomerAttachmentAttachmentTypes (string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            return (await DTO.BilledCustomerAttachment("SELECT * FROM BilledCustomerAttachments WHERE AttachmentType=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter) + "" ));

        }

 
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            // The user id falls back to "0" and the session id is quoted. NULL fills the mode
            // slot, and the page number and size are written in invariant culture, so pageNo 2
            // with pageSize 25 ends the call with ",NULL,2,25)".
            return "SELECT * FROM [dbo].[" + SysDataSP + "] (" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ",NULL," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Passes 0 in the mode slot and the id in place of paging, so this call has five arguments
        /// against the six that ALL passes.
        /// </summary>
        public static string RowFirst(int id, string search = "") {
            return "SELECT * FROM [dbo].[" + SysDataSP + "] (" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ",0," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Passes 2 in the mode slot, followed by the id.
        /// </summary>
        public static string RowLast(int id, string search = "") {
            return "SELECT * FROM [dbo].[" + SysDataSP + "] (" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ",2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Passes -1 in the mode slot, followed by the id.
        /// </summary>
        public static string RowPrevious(int id, string search = "") {
            return "SELECT * FROM [dbo].[" + SysDataSP + "] (" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ",-1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Passes 1 in the mode slot, followed by the id.
        /// </summary>
        public static string RowNext(int id, string search = "") {
            return "SELECT * FROM [dbo].[" + SysDataSP + "] (" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ",1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
    }
}
