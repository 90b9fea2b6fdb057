using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Web.UI;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbWsTsaRcMdaList", Schema = "dbo")]
    public partial class WsTsaRcMdaList
    {
        #region Public_Properties

        public string _ModelName
        { get { return "WsTsaRcMdaList"; } }

        public string _TableName
        { get { return "tbWsTsaRcMdaList"; } }

        public string _SelectSQL
        { get { return "SELECT * FROM [dbo].[tbWsTsaRcMdaList] t"; } }

        #endregion
        
        #region Overriden_Methods

        /// <summary>
        /// Returns entity data ("all columns") in a string of URL parameters.
        /// </summary>
        #if REPEAT // built in WsTsaRcMdaList.Mapped.cs
        public override string ToString()
        {
            string res = ToStringUrlParameters();
                   res = res.Replace("new ", "").Replace("WsTsaRcMdaList { ", "?").Replace(", ", "");
            return res;
        }
        #endif
        
        /// <summary>
        /// Returns entity data ("all columns") in a Json format string.
        /// </summary>
        #if REPEAT // built in WsTsaRcMdaList.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            string res = ToStringUrlParameters(withParents);
                res = res.Replace("new ", "").Replace("WsTsaRcMdaList { ", "?")
                         .Replace(": ", @""":").Replace(" = ", @":""").Replace("?", @"{""");
            return res;
        }
        #endif
        
        /// <summary>
        /// Returns the entity data as a parameter string; with withParents the parent entity is embedded instead of its foreign key value.
        /// </summary>
        #if REPEAT // built in WsTsaRcMdaList.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            string s = "";
            s += "new WsTsaRcMdaList { ";
            s += (EntryID < 1) ? "" : ("EntryID = " + EntryID.ToString() + ", ");
            s += (string.IsNullOrEmpty(MdaName)) ? "" :          ("MdaName = " + MdaName + ", ");
            s += (string.IsNullOrEmpty(MdaCode)) ? "" :          ("MdaCode = " + MdaCode + ", ");
            s += (string.IsNullOrEmpty(ZoneId)) ? "" :           ("ZoneId = " + ZoneId + ", ");
            s +=                                                 ("Status = " + Status.ToString() + ", ");
            s += (string.IsNullOrEmpty(ResponseCode)) ? "" :     ("ResponseCode = " + ResponseCode + ", ");
            s += (string.IsNullOrEmpty(ResponseDesp)) ? "" :     ("ResponseDesp = " + ResponseDesp + ", ");
            s += !CorporateFK.HasValue ? "" : (!withParents ? ("CorporateFK = " + CorporateFK.ToString() + ", ") : (@"CorporateCorporateFK = " + CorporateCorporateFK.ToStringUrlParameters(withParents) + ""));
            s += (CreatedBy == null ) ? "CreatedBy = null, " :   ("CreatedBy = " + CreatedBy.ToString() + ", ");
            s += (CreatedOn == null ) ? "CreatedOn = null, " :   ("CreatedOn = " + CreatedOn.ToString() + ", ");
            s += (UpdatedBy == null ) ? "UpdatedBy = null, " :   ("UpdatedBy = " + UpdatedBy.ToString() + ", ");
            s += (UpdatedOn == null ) ? "UpdatedOn = null, " :   ("UpdatedOn = " + UpdatedOn.ToString() + ", ");
            s +=                                                 ("IsDeleted = " + IsDeleted.ToString() + ", ");
            s +=                                                 ("SysRowVersion = " + SysRowVersion.ToString() + ", ");
            s += (string.IsNullOrEmpty(SysRef)) ? "" :           ("SysRef = " + SysRef + ", ");
            s += " }";
            return s;
        }
        #endif

        public string ToStringUrl()
        {
            // Remove the wrapper and the separators
            string res = ToStringUrlParameters(false).Replace("new WsTsaRcMdaList { ", "").Replace(" }", "").Replace(", ", "");
            return res;
        }

        /// <summary>
        /// *Entity Key Params*<br />
        /// Returns a collection of WsTsaRcMdaCollection paged data, where (tbWsTsaRcMdaList.EntryID = EntryID). 
        /// </summary>
        #if REPEAT // built in WsTsaRcMdaList.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<WsTsaRcMdaCollection>> WsTsaRcMdaCollectionWsTsaRcMdaListFKs(string sqlFilter = "")
        {
            return await global::ErpWeb.Services.DAL.DTO.WsTsaRcMdaCollection_WsTsaRcMdaListFKs((int)EntryID, sqlFilter);
        }
        #endif

        /// <summary>
        /// *Entity Key Params*<br />
        /// Returns a collection of WsTsaRcNotifications paged data, where (tbWsTsaRcNotifications.MdaRecipient = MdaRecipient). 
        /// </summary>
        #if REPEAT // built in WsTsaRcMdaList.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<WsTsaRcNotifications>> WsTsaRcNotificationsMdaRecipientFKs(string sqlFilter = "")
        {
            return await global::ErpWeb.Services.DAL.DTO.WsTsaRcNotifications_MdaRecipientFKs((int?)EntryID, sqlFilter);
        }
        #endif

        #endregion

        #region Navigational_Properties

        [ForeignKey(nameof(CorporateFK))]
        [InverseProperty(nameof(Corporate.WsTsaRcMdaListCorporateFKs))]
        public virtual global::ErpWeb.Services.Models.Corporate CorporateCorporateFK
        {
            get
            {
                if (CorporateFK == null)
                { return null; }

                if (_corporateCorporateFK == null) // Lazy-Load if null but has Foreign Key value
                { _corporateCorporateFK = ErpWeb.Services.Models.DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + CorporateFK.ToString()).FirstOrDefault(); }
                return _corporateCorporateFK;
            }
        }
        
        #endregion
        
        #region Declarations

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _mdaName = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _mdaCode = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _zoneId = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _status;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _responseCode = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _responseDesp = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _corporateFK = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _createdBy = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _createdOn = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _updatedBy = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _updatedOn = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _isDeleted = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _sysRowVersion = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _sysRef = null;

        static string _sysDataSP = "spWsTsaRcMdaList";
        /// <summary>
        /// Data stored procedure (SP) or function (SF) name. This is a SP by default, but can be set to SF to utilise a SQL function.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #if REPEAT // built in WsTsaRcMdaList.Mapped.cs
        Corporate _corporateCorporateFK = null;
        #endif

        #endregion
        
        #region SP_Executor

        /// <summary>
        /// Calls the set data SP with the get-all option -1 followed by user ID, session ID, search, page number, and page size parameters.
        /// </summary>
        #if REPEAT // built in WsTsaRcMdaList.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "EXEC " + SysDataSP + " @Option = -1, @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        /// <summary>
        /// Calls the set data SP with the get-first option -2 followed by user ID, session ID, search, and ID parameters.
        /// </summary>
        #if REPEAT // built in WsTsaRcMdaList.Mapped.cs
        public static string RowFirst(int id, string search = "")
        { return "EXEC " + SysDataSP + " @Option = -2, @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        /// <summary>
        /// Calls the set data SP with the get-last option -3 followed by user ID, session ID, search, and ID parameters.
        /// </summary>
        #if REPEAT // built in WsTsaRcMdaList.Mapped.cs
        public static string RowLast(int id, string search = "")
        { return "EXEC " + SysDataSP + " @Option = -3, @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        /// <summary>
        /// Calls the set data SP with the get-previous option -4 followed by user ID, session ID, search, and ID parameters.
        /// </summary>
        #if REPEAT // built in WsTsaRcMdaList.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        { return "EXEC " + SysDataSP + " @Option = -4, @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        /// <summary>
        /// Calls the set data SP with the get-next option -5 followed by user ID, session ID, search, and ID parameters.
        /// </summary>
        #if REPEAT // built in WsTsaRcMdaList.Mapped.cs
        public static string RowNext(int id, string search = "")
        { return "EXEC " + SysDataSP + " @Option = -5, @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        #endregion
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsTsaRcMdaList_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _entryID_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _mdaName_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _mdaCode_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _zoneId_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool? _status_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _responseCode_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _responseDesp_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _corporateFK_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _corporateFK_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _createdOn_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _createdOn_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _updatedOn_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool? _isDeleted_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _updatedOn_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _sysRef_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _entryID_2 = null;

        string _sysDataSP = "spWsTsaRcMdaList";

        /// <summary>
        /// Data stored procedure (SP) or function (SF) name. This is a SP by default, but can be set to SF to utilise a SQL function.
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysDataSP; }
			 set { _sysDataSP = value; }
        }

        /// <summary>
        /// Calls the set data SP with the find option 2 followed by user ID, session ID, then the set columns as search terms.
        /// </summary>
        #if REPEAT // built in WsTsaRcMdaList_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @Option = 2, @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (MdaName_1 == null ? "" : ", @MdaName_1 = " + MyCode.Utils.valNull(MdaName_1)) + (MdaCode_1 == null ? "" : ", @MdaCode_1 = " + MyCode.Utils.valNull(MdaCode_1)) + (ZoneId_1 == null ? "" : ", @ZoneId_1 = " + MyCode.Utils.valNull(ZoneId_1)) + (Status_1 == null ? "" : ", @Status_1 = " + MyCode.Utils.valNull(Status_1.ToString(), true)) + (ResponseCode_1 == null ? "" : ", @ResponseCode_1 = " + MyCode.Utils.valNull(ResponseCode_1)) + (ResponseDesp_1 == null ? "" : ", @ResponseDesp_1 = " + MyCode.Utils.valNull(ResponseDesp_1)) + (CorporateFK_1 == null ? "" : ", @CorporateFK_1 = " + MyCode.Utils.valNull(CorporateFK_1.ToString(), true)) + (CorporateFK_2 == null ? "" : ", @CorporateFK_2 = " + MyCode.Utils.valNull(CorporateFK_2.ToString(), true));
        }
        #endif
    }
}
