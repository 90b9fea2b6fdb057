/*
 * Models one row of the attachment-type lookup table and a search-criteria object for it. Values
 * live in private backing fields behind public properties. ToStringUrlParameters renders them as
 * query-string text, and ToString, ToStringJson and ToStringUrl produce their output only by
 * replacing characters in that text. The static ALL and Row methods build EXEC command text for
 * the procedure named by the static SysDataSP, so setting SysDataSP once changes every later
 * command built by the class. WhtDeductionAttachmentType_Search folds whichever criteria are set
 * into a "1=1 AND ..." filter and passes it as the search argument of the same kind of EXEC.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
    [Table("tbWhtDeductionAttachmentType", Schema = "dbo")]
    public partial class WhtDeductionAttachmentType
    {
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        /// <summary>
        /// Row key; ToStringUrlParameters omits it while it is below 1, as it is for a new object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
                
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string              _WhtDeductionAttachmentTypeName;

        /// <summary>
        /// Non-nullable, so ToStringUrlParameters always writes it, as "True" or "False".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool               _IsRequired;

        /// <summary>
        /// The nullable audit fields here and below are left out of ToStringUrlParameters while
        /// null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?              _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime?            _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?              _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime?            _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool               _IsDeleted;

        /// <summary>
        /// Always written by ToStringUrlParameters, even when zero.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long               _SysRowVersion;


        #region FK Relationships


        #endregion


        #region METHODS ... 

        #region SysData CONFIG...

        public string _ModelName { get { return "WhtDeductionAttachmentType"; } }
        public string _TableName { get { return "tbWhtDeductionAttachmentType"; } }
        /// <summary>
        /// The procedure name comes back with its leading and trailing spaces as part of the
        /// string.
        /// </summary>
        public string _SelectSQL { get { return "  sp_Aa_WhtDeductionAttachmentType  "; } }
        
        #endregion

        #region ToString() and ToStringUrl()

        public override String ToString()
        {
            // Example: "?EntryID=5&IsRequired=True&" becomes "EntryID=5☻IsRequired=True☻".
            // Backslashes turn into "☺" before the other replacements run.
            return ToStringUrlParameters(false).Replace("\\", "☺").Replace("&", "☻").Replace("?", "");
        }

        

        public string ToStringJson(Boolean withParents = true)
        {
            // Adds replacements for "/", ":" and "#" to those ToString makes. A "/" becomes two
            // "☺" characters, the same as two backslashes.
            return ToStringUrlParameters(withParents).Replace("\\", "☺").Replace("&", "☻").Replace("?", "").Replace("/", "☺☺")
                .Replace(":", "Ǣ").Replace("#", "═");
        }



        /// <summary>
        /// withParents has no effect here, because this class references no parent rows.
        /// </summary>
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            // Example: EntryID 5, name "Receipt", IsRequired true, nulls elsewhere, IsDeleted
            // false, SysRowVersion 3 gives
            // "?EntryID=5&WhtDeductionAttachmentTypeName=Receipt&IsRequired=True&IsDeleted=False&SysRowVersion=3&".
            // Dates are formatted in the current culture.
            return ""
                + "?"
                 + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                 + (String.IsNullOrEmpty(WhtDeductionAttachmentTypeName) ? "" : "WhtDeductionAttachmentTypeName=" + WhtDeductionAttachmentTypeName + "&")
                 + "IsRequired=" + IsRequired.ToString() + "&"
                 + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                 + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                 + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                 + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                 + "IsDeleted=" + IsDeleted.ToString() + "&"
                 + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                ;
        }
        

        /// <summary>
        /// Creates a parameters for opening the edit page with a selected row
        /// </summary>
        public string ToStringUrl()
        {
            // Removes every "?" and "&", including any inside the name. The example above would
            // read "EntryID=5WhtDeductionAttachmentTypeName=ReceiptIsRequired=True...".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        
        #endregion

        #region Static SysData SP Operations...
        
        /// <summary>
        /// Static, so one value is shared by all instances and all requests in the process.
        /// </summary>
        private static string _SysDataSP = "tbWhtDeductionAttachmentType";
        public static string SysDataSP
        {
            // Only this class can read the name; outside code can only replace it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }        

        #endregion

        #region Querying - WhtDeductionAttachmentType Rows via SP

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Arguments are the session user id, the session id passed through
            // SingleQuotesExceptNull, the search text passed through valNull, then the page number
            // and page size. Example: ALL("", 2, 25) ends with ", 2, 25".
            return ("EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+ ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture));
        }


        public static string RowFirst(int id, string search = "")
        {
                // The id takes the place of the paging pair used by ALL. For equal arguments this
                // text is the same as the one built by RowLast, RowPrevious and RowNext.
                return ("EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture));
        }

        public static string RowLast(int id, string search = "")
        {
                return ("EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture));
        }

        public static string RowPrevious(int id, string search = "")
        {
                return ("EXEC " + SysDataSP+ " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture));
        }

        public static string RowNext(int id, string search = "")
        {
                return ("EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture));
        }

        #endregion


        #endregion 
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// ToStringUrlParameters reads this to decide whether the key is written.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        /// <summary>
        /// Always written by ToStringUrlParameters, alongside IsRequired and SysRowVersion.
        /// </summary>
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string WhtDeductionAttachmentTypeName { get { return _WhtDeductionAttachmentTypeName; } set { _WhtDeductionAttachmentTypeName = value; } }
    }



    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WhtDeductionAttachmentType_Search
    {
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
        /// <summary>
        /// Lower bound, used as "EntryID &gt;=" in Search.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?     _EntryID_1;

        /// <summary>
        /// Upper bound, used as "EntryID &lt;=" in Search.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?     _EntryID_2;

        /// <summary>
        /// When not null, Search uses it as the operand of a LIKE on the name column.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string     _WhtDeductionAttachmentTypeName_1;

        /// <summary>
        /// Search renders this nullable bool as "True" or "False" and compares it with "&gt;=".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool?     _IsRequired_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string     _WhtDeductionAttachmentTypeName_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool?     _IsRequired_2;


        /// <summary>
        /// Separate from the entity's static SysDataSP: each search object carries its own
        /// procedure name.
        /// </summary>
        private string _SysDataSP = "tbWhtDeductionAttachmentType";
        public string SysDataSP
        {
            // The Bind attribute on the class excludes this property from MVC model binding, so
            // posted form data cannot set it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        #region METHODS ... 

        /// <summary>
        /// Creates SQL Where syntax based on the nullable fields of this model.
        /// </summary>
        public string Search()
        {
            // Unset criteria add nothing, and set ones are appended in a fixed order. Example:
            // with only EntryID_1 = 10, the filter is "1=1 AND EntryID >=" followed by
            // valNull("10", true). With nothing set, only "1=1" goes through valNull.
            return "EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull("1=1"
                        + (EntryID_1.HasValue ?                      " AND EntryID >="                                     + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                        + (EntryID_2.HasValue ?                      " AND EntryID <= "                                    + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                        + (WhtDeductionAttachmentTypeName_1 != null ?" AND WhtDeductionAttachmentTypeName LIKE "                   + ErpWeb.Services.MyCode.Utils.valNull(WhtDeductionAttachmentTypeName_1) : "")
                        + (IsRequired_1.HasValue ?                   " AND IsRequired >= "                                 + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true) : ""))
            ;
        }

        #endregion 

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        /// <summary>
        /// Together with EntryID_1 this forms an inclusive range. Either bound may be left null.
        /// </summary>
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public string WhtDeductionAttachmentTypeName_1 { get { return _WhtDeductionAttachmentTypeName_1; } set { _WhtDeductionAttachmentTypeName_1 = value; } }
    }
}
