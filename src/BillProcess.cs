namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Diagnostics;
    using System.Web;
    using System.Globalization;
    using System.Net.Http;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using System.Web.Mvc;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;
    using System.Web.SessionState;
    using Newtonsoft.Json;

    #if REPEAT // built in BillProcess.Mapped.cs
    [Table("tbBillProcess", Schema = "dbo")]
    #endif
    public partial class BillProcess
    // Create partial class of BillProcess and override virutal methods.
    {
        #region constructors and destructors

        public BillProcess() //constructor
        {
        }


        #endregion constructors and destructors

        #region Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _BillProcessName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BillGroupFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _BillYear;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte _BillMonth;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsClosed;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _ClosedDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        private BillGroup _BillGroupBillGroupFK;

        private static string _SysDataSP = "BillProcess_X"; // this is the default select SP

        #endregion //Properties

        #region Overrides

        public string _ModelName
        {
            get { return "BillProcess"; }
        }

        public string _TableName
        {
            get { return "tbBillProcess"; }
        }

        public string _SelectSQL
        {
            get { return "SELECT * FROM [dbo].[vwBillProcess]"; }
        }

        #if REPEAT // built in BillProcess.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", ": ");
        }
        #endif

        #if REPEAT // built in BillProcess.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("=", ": ")
                .Replace(@" ""\/Date", @":""\/Date")
                .Replace(@"\/""]", @"\/""");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "EntryID=-&" : "EntryID=" + EntryID.ToString() + "&") +
                (string.IsNullOrEmpty(BillProcessName) ? "BillProcessName=null&" : "BillProcessName=" + BillProcessName + "&") +
                (BillGroupFK < 1 ? "" : withParents ? "BillGroupBillGroupFK=" + BillGroupBillGroupFK.ToStringUrlParameters(withParents) + "&" : "BillGroupFK=" + BillGroupFK.ToString() + "&") +
                (BillYear < 1 ? "BillYear=null&" : "BillYear=" + BillYear.ToString() + "&") +
                (BillMonth < 1 ? "BillMonth=null&" : "BillMonth=" + BillMonth.ToString() + "&") +
                "IsClosed=" + IsClosed + "&" +
                (ClosedDate == null ? "ClosedDate=null&" : "ClosedDate=" + ClosedDate.ToString() + "&") +
                (CreatedBy == null ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (CreatedOn == null ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (UpdatedBy == null ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (UpdatedOn == null ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted + "&" +
                "SysRowVersion=" + SysRowVersion + "&" +
                (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&") +
                "&" // need the &, in case there are no parent objects to bind
            ;
        }


        #if REPEAT // built in BillProcess.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("EntryID=-&", "").Replace("&", "").Replace("&", "");
        }
        #endif

        #endregion Overrides

        #region Parent Objects

        [InverseProperty("BillProcessBillGroupFKs")]
        [ForeignKey("BillGroupFK")]
        public virtual BillGroup BillGroupBillGroupFK
        {
            get
            {
                if (this.BillGroupFK < 1) return null;
                return _BillGroupBillGroupFK ?? (_BillGroupBillGroupFK = DTO.BillGroup_X("SELECT * FROM tbBillGroup WHERE EntryID = " + BillGroupFK.ToString()).FirstOrDefault());
            }
        }

        #endregion //Parent Objects

        #region Child Objects

        #if REPEAT // built in BillProcess.Mapped.cs
        public virtual async Task<ICollection<BillProcessDetails>> BillProcessDetailsBillProcessFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.BillProcessDetails_X("SELECT * FROM tbBillProcessDetails WHERE BillProcessFK = " + EntryID + (sqlFilter == "" ? "" : " and " + sqlFilter));
        }
        #endif

        #endregion //Child Objects

        #region Static Methods

        #if REPEAT // built in BillProcess.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", Select=1, Search=" + MyCode.Utils.valNull(search) + ", PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BillProcess.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", Select=1, Search=" + MyCode.Utils.valNull(search) + ", First=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BillProcess.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", Select=1, Search=" + MyCode.Utils.valNull(search) + ", Last=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BillProcess.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", Select=1, Search=" + MyCode.Utils.valNull(search) + ", Previous=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BillProcess.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", Select=1, Search=" + MyCode.Utils.valNull(search) + ", Next=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #endregion //Static Methods

    } // class
} // namespace
