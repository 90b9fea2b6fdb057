 /*
  * Maps the dbo.tbContractAwardType table to a row model and builds SQL command text for one read
  * stored procedure. ContractAwardType holds a row's columns, formats them as text, and fetches
  * related ContractAward rows through DataHelper. The static ALL and Row* methods return EXEC
  * strings for the caller to run, carrying the session's user and session IDs.
  * ContractAwardType_Search converts its set filter values into a DataAction_Search call.
  */
 using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ErpWeb.Services.MyCode;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models   
{
    [Table("tbContractAwardType", Schema = "dbo")]
    public partial class ContractAwardType
    {
        #region Inner Variables
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string contractAwardTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long sysRowVersion;
        #endregion
        /// <summary>
        /// One static procedure name shared by all instances and static queries; setting SysDataSP
        /// changes it for every later call in the process, and the private getter hides the current
        /// value from outside code.
        /// </summary>
        private static string _sysDataSP = "sp_ContractAwardType_RW";

        #region Constructors

        public ContractAwardType()   { }

        #endregion Constructors

        #region Custom Properties

        public string _ModelName { get => "ContractAwardType"; }

        public string _TableName { get => "tbContractAwardType"; }

        
        /// <summary>
        /// Unfiltered select of all columns; the trailing space separates the table name from any
        /// clause a caller appends.
        /// </summary>
        public string _SelectSQL { get => "select * from tbContractAwardType " ; }

        #endregion Custom Properties

        //Public methods

        #region ToString Methods

        public override string ToString()
        {

            // After id and name replace the longer keys, all ampersands are removed, so with
            // EntryID 3, name Fixed, IsDeleted true and SysRowVersion 9 the text is
            // ?id=3name=FixedisDeleted=TruesysRowVersion=9.
            return ToStringUrlParameters().Replace("entryID=", "id=").Replace("contractAwardTypeName=", "name=").Replace("&", "");

        }

        public string ToStringJson(bool withParents = true)
        {

            // Ampersands become &; before equals signs turn into colons, and isDeleted is
            // rewritten last on the colon form. The values above give
            // ?id:3&;name:Fixed&;isDeleted:null,True&;sysRowVersion:9. Any = or & in the name is
            // rewritten as well.
            return ToStringUrlParameters(withParents).Replace("entryID=", "id=").Replace("contractAwardTypeName=", "name=").Replace("&", "&;").Replace("=", ":").Replace("isDeleted:", "isDeleted:null,");

        }

        public string ToStringUrlParameters(bool withParents = false)
        {

            // Begins with ? and appends key=value& for each set member: EntryID only when at least
            // 1, the name only when non-empty, audit fields only with a value. isDeleted and
            // sysRowVersion always close the string, the last without an ampersand. Dates follow
            // the current culture.
            return "?" + (this.EntryID < 1 ? "" : "entryID=" + this.EntryID.ToString() +"&") + (string.IsNullOrEmpty(this.ContractAwardTypeName) ? "" : "contractAwardTypeName=" + this.ContractAwardTypeName +"&") + (!this.CreatedBy.HasValue ? "" :   "createdBy=" + this.CreatedBy.ToString() +"&") + (!this.CreatedOn.HasValue ? "" :   "createdOn=" + this.CreatedOn.ToString() +"&") + (!this.UpdatedBy.HasValue ? "" :   "updatedBy=" + this.UpdatedBy.ToString() +"&") + (!this.UpdatedOn.HasValue ? "" :   "updatedOn=" + this.UpdatedOn.ToString() +"&") + "isDeleted=" + this.IsDeleted.ToString() + "&" + "sysRowVersion=" + this.SysRowVersion.ToString() + "";

        }

        public string ToStringUrl()
        {

            // Removes the ?, changes any &; to a semicolon and space, then removes remaining
            // ampersands; keys keep their full names.
            return ToStringUrlParameters().Replace("?", "").Replace("&;", "; ").Replace("&", "");

        }
        #endregion ToString Methods

        #region Navigation Methods

        /// <summary>
        /// Hands the ContractAwardTypeFK column name, this row's EntryID and the optional filter to
        /// DataHelper.ObjectListAsync to get the ContractAward rows of this type.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<ContractAward>> ContractAwardContractAwardTypeFKs(string sqlFilter = "")
                    {

                            return await DataHelper.ObjectListAsync<ContractAward>(null, "ContractAwardTypeFK", EntryID, sqlFilter);

                    }
        #endregion Navigation Methods

        #region Static Methods

        public static string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {

            // Arguments in order: action, user ID, quoted session ID, search, page number, page
            // size; "0" is the fallback passed to both session reads. ALL("", 3, 10) ends in ", 3,
            // 10", written in invariant culture.
            return "EXEC dbo." + SysDataSP + " [DataAction_ReadAll], " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "  , " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);

        }

        /// <summary>
        /// Shares ALL's first four arguments but ends with the current row id; RowFirst, RowLast,
        /// RowPrevious and RowNext change only the action name.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "EXEC dbo." + SysDataSP + " [DataAction_RowFirst], " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "  , " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture); }

        public static string RowLast(int id, string search = "") { return "EXEC dbo." + SysDataSP + " [DataAction_RowLast], " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "  , " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture); }

        public static string RowPrevious(int id, string search = "") { return "EXEC dbo." + SysDataSP + " [DataAction_RowPrevious], " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "  , " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture); }

        public static string RowNext(int id, string search = "") { return "EXEC dbo." + SysDataSP + " [DataAction_RowNext], " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "  , " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture); }

        #endregion Static Methods



        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string ContractAwardTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns BusinessLogic.ContractAwardee-PhaseType.cs reads on ContractAwardType.
        public int Iid { get; set; }
        public bool IsPopup { get; set; }
        public string MailerBaseUrl { get; set; }
        public string RequestUrl { get; set; }
        public string TestAppReplAt { get; set; }
        public string TestAppUrl { get; set; }
    }

    

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ContractAwardType_Search
    {
        #region Inner Variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string contractAwardTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string createdOn_1;

        #endregion

        /// <summary>
        /// An instance field here, so only this search object is affected by a change; the class's
        /// Bind attribute keeps MVC binding from filling SysDataSP from the request.
        /// </summary>
        private string _sysDataSP = "sp_ContractAwardType_RW";


        #region Constructor

        public ContractAwardType_Search() { }

        #endregion Constructor


        #region Custom Properties


        public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }

        #endregion Custom Properties

        #region Search Methods


        public string Search() {

            // Non-null criteria each add ", default" and their valNull form in the order
            // EntryID_1, EntryID_2, ContractAwardTypeName_1; a null criterion is omitted, so the
            // ones after it shift up a position. With only the name set, one default clause
            // follows the session ID.
            return "EXEC dbo." + SysDataSP + " [DataAction_Search], " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (this.EntryID_1 == null ? "" : ", default " + Utils.valNull(this.EntryID_1.ToString(),true)) + (this.EntryID_2 == null ? "" : ", default " + Utils.valNull(this.EntryID_2.ToString(),true)) + (this.ContractAwardTypeName_1 == null ? "" : ", default " + Utils.valNull(this.ContractAwardTypeName_1,false)) + "";

        }


        #endregion Search Methods



        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string ContractAwardTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
    }
}
