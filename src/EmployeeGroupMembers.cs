using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in EmployeeGroupMembers.Mapped.cs
	[Table("tbEmployeeGroupMembers", Schema = "dbo")]
	#endif
    public partial class EmployeeGroupMembers
    {
        public EmployeeGroupMembers()
        {
        }

        #region [Private Variables]

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EmployeeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EmployeeGroupFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        private Employee _EmployeeEmployeeFK;
        private EmployeeGroup _EmployeeGroupEmployeeGroupFK;
        #endregion

        #region [Public Properties]

        public string _ModelName
        {
            get { return "EmployeeGroupMembers"; }
        }

        public string _TableName
        {
            get { return "tbEmployeeGroupMembers"; }
        }

        public string _SelectSQL
        {
            get { return "SELECT * FROM [dbo].[vwEmployeeGroupMembers] "; }
        }

        #if REPEAT // built in EmployeeGroupMembers.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "&#38;").Replace("?", "&#63;").Replace("'", "");
        }
        #endif

        #if REPEAT // built in EmployeeGroupMembers.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "&#38;").Replace("?", "&#63;").Replace("\"", "&#34;").Replace("\'", "&#39;").Replace("\\", "&#92;");
        }
        #endif

        #if REPEAT // built in EmployeeGroupMembers.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                 + (EntryID < 1 ? "" : "&EntryID=" + EntryID + "'")
                 + (EmployeeFK < 1 ? "" : (withParents ? "&Employee=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "'" : "&EmployeeFK=" + EmployeeFK + "'"))
                 + (EmployeeGroupFK < 1 ? "" : (withParents ? "&EmployeeGroup=" + EmployeeGroupEmployeeGroupFK.ToStringUrlParameters(withParents) + "'" : "&EmployeeGroupFK=" + EmployeeGroupFK + "'"))
                 + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "'")
                 + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "'")
                 + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "'")
                 + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "'")
                 + "&IsDeleted=" + IsDeleted + "'"
                 + "&SysRowVersion=" + SysRowVersion + "'"
                 + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "'")
                 + "'";
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("'", "").Replace("'", "");

        }

        #endregion


        #region [Navigation Properties]
        #if REPEAT // built in EmployeeGroupMembers.Navigation.cs
        [ForeignKey("EmployeeFK")]
        [InverseProperty("EmployeeGroupMembersEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get { return EmployeeFK < 1 ? null : _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + EmployeeFK).FirstOrDefault()); }
        }
        #endif

        /// <summary>
        /// Parent table: tbEmployeeGroup
        /// </summary>
        #if REPEAT // built in EmployeeGroupMembers.Navigation.cs
        [ForeignKey("EmployeeGroupFK")]
        [InverseProperty("EmployeeGroupMembersEmployeeGroupFKs")]
        public virtual EmployeeGroup EmployeeGroupEmployeeGroupFK
        {
            get { return EmployeeGroupFK < 1 ? null : _EmployeeGroupEmployeeGroupFK ?? (_EmployeeGroupEmployeeGroupFK = DTO.EmployeeGroup_X("SELECT * FROM tbEmployeeGroup WHERE EntryID=" + EmployeeGroupFK).FirstOrDefault()); }
        }
        #endif
        #endregion

        #region [Stored SP Name]
        #if REPEAT // built in EmployeeGroupMembers.Mapped.cs
        static string _SysDataSP = "vwEmployeeGroupMembers";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif
        #endregion
        #region [Methods]

        #region [Sql Methods]

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + ", @Search=" + Utils.valNull(search)
                + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + ", @Search=" + Utils.valNull(search)
                + ", @LastEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + ", @Search=" + Utils.valNull(search)
                + ", @PreviousEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + ", @Search=" + Utils.valNull(search)
                + ", @NextEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        #endregion

    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeeGroupMembers_Search
    {
        public EmployeeGroupMembers_Search()
        {
        }

        #region [Private Variables]

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeGroupFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeGroupFK_2;

        #endregion

        #region [Stored SP Name]
        private string _SysDataSP = "vwEmployeeGroupMembers";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endregion

        #region [Methods]
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID)
                 + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                 + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                 + (!EmployeeFK_1.HasValue ? "" : ", @EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true))
                 + (!EmployeeFK_2.HasValue ? "" : ", @EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true))
                 + (!EmployeeGroupFK_1.HasValue ? "" : ", @EmployeeGroupFK_1=" + Utils.valNull(EmployeeGroupFK_1.ToString(), true))
                 + (!EmployeeGroupFK_2.HasValue ? "" : ", @EmployeeGroupFK_2=" + Utils.valNull(EmployeeGroupFK_2.ToString(), true))
                 ;
        }
        #endregion

        public int? EmployeeFK_1 { get { return _EmployeeFK_1; } set { _EmployeeFK_1 = value; } }
        public int? EmployeeFK_2 { get { return _EmployeeFK_2; } set { _EmployeeFK_2 = value; } }
        public int? EmployeeGroupFK_1 { get { return _EmployeeGroupFK_1; } set { _EmployeeGroupFK_1 = value; } }
        public int? EmployeeGroupFK_2 { get { return _EmployeeGroupFK_2; } set { _EmployeeGroupFK_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
    }
}
