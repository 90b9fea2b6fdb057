using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.Models;
    using System.ComponentModel.DataAnnotations.Schema;

    #region Table

    #if REPEAT // built in CourierTeam.Mapped.cs
    [Table("tbCourierTeam", Schema = "dbo")]
    #endif
    public partial class CourierTeam
    {

        #region Declarations
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TeamName = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CorporateFK = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef = null;
        #endregion

        #region Foreign Key Declarations


        #if REPEAT // built in CourierTeam.Mapped.cs
        private Corporate _CorporateCorporateFK = null;
        #endif



        #endregion

        #region Primary Key

        #if REPEAT // built in CourierTeam.Mapped.cs
        public string _ModelName { get { return "CourierTeam"; } }
        public string _TableName { get { return "tbCourierTeam"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbCourierTeam "; } }
        #endif


        #if REPEAT // built in CourierTeam.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"\", @"\\").Replace(@"""", @"\""").Replace("&", "");
        }
        #endif

        #if REPEAT // built in CourierTeam.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"\", @"\\").Replace(@"""", @"\""").Replace("?", "").Replace("=", ":").Replace("CourierTeam", "");
        }
        #endif

        #if REPEAT // built in CourierTeam.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&EntryID=" + (EntryID >= 1 ? "" + EntryID + "&" : "") +
                    "&TeamName=" + (string.IsNullOrEmpty(TeamName) == true ? "" : "" + TeamName + "&") +
                    "&CorporateFK=" + (CorporateFK.HasValue == false ? "" : withParents == true ? "" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "" : "" + CorporateFK.ToString() + "&") +
                    "&CreatedBy=" + (CreatedBy.HasValue == false ? "" : "" + CreatedBy.ToString() + "&") +
                    "&CreatedOn=" + (CreatedOn.HasValue == false ? "" : "" + CreatedOn.ToString() + "&") +
                    "&UpdatedBy=" + (UpdatedBy.HasValue == false ? "" : "" + UpdatedBy.ToString() + "&") +
                    "&UpdatedOn=" + (UpdatedOn.HasValue == false ? "" : "" + UpdatedOn.ToString() + "&") +
                    "&IsDeleted=" + IsDeleted.ToString() +
                    "&SysRowVersion=" + SysRowVersion.ToString() + "&" +
                    "&SysRef=" + (string.IsNullOrEmpty(SysRef) == true ? "" : "" + SysRef + "&") +
                    "";
        }
        #endif

        #if REPEAT // built in CourierTeam.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("&", "");
        }
        #endif

        #endregion

        #region Parents

        [ForeignKey("CorporateFK")]
        [InverseProperty("CourierTeamCorporateFKs")]

        public virtual Corporate CorporateCorporateFK
        {
            get
            {
                if (CorporateFK == null)
                {
                    return null;
                }
                else
                {
                    if (_CorporateCorporateFK == null)
                    {
                        _CorporateCorporateFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + CorporateFK).FirstOrDefault();
                    }

                    return _CorporateCorporateFK;
                }
            }
        }




        #endregion

        #region Proc Calls

        #if REPEAT // built in CourierTeam.Mapped.cs
        private static string _SysDataSP = Properties.Settings.Default.ErpDb;
        #endif

        public static string SysDataSP
        {
            private get { return (_SysDataSP); }
            set { _SysDataSP = value; }
        }


        #if REPEAT // built in CourierTeam.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "select * from " + SysDataSP + "('{\"SessionUserID\":" + GetSessionValue(Sessions.UserEntryID, "0") + ", \"SessionID\":" + GetSessionValue(Sessions.SessionID, "0") + ",\"SearchString\":" + "\"" + ReplaceQuote(search) + "\"" + ",\"PageNo\":" + pageNo.ToString(CultureInfo.InvariantCulture) + ",\"PageSize\":" + pageSize.ToString(CultureInfo.InvariantCulture) + "}')";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "select * from " + SysDataSP + "('{\"SessionUserID\":" + GetSessionValue(Sessions.UserEntryID, "0") + ", \"SessionID\":" + GetSessionValue(Sessions.SessionID, "0") + ",\"SearchString\":" + "\"" + ReplaceQuote(search) + "\"" + ",\"RowFirst\":1,\"RowID\":" + id.ToString(CultureInfo.InvariantCulture) + "}')";
        }
        public static string RowLast(int id, string search = "")
        {
            return "select * from " + SysDataSP + "('{\"SessionUserID\":" + GetSessionValue(Sessions.UserEntryID, "0") + ", \"SessionID\":" + GetSessionValue(Sessions.SessionID, "0") + ",\"SearchString\":" + "\"" + ReplaceQuote(search) + "\"" + ",\"RowLast\":1" + ",\"RowID\":" + id.ToString(CultureInfo.InvariantCulture) + "}')";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "select * from " + SysDataSP + "('{\"SessionUserID\":" + GetSessionValue(Sessions.UserEntryID, "0") + ", \"SessionID\":" + GetSessionValue(Sessions.SessionID, "0") + ",\"SearchString\":" + "\"" + ReplaceQuote(search) + "\"" + ",\"RowPrevious\":1" + ",\"RowID\":" + id.ToString(CultureInfo.InvariantCulture) + "}')";
        }
        public static string RowNext(int id, string search = "")
        {
            return "select * from " + SysDataSP + "('{\"SessionUserID\":" + GetSessionValue(Sessions.UserEntryID, "0") + ", \"SessionID\":" + GetSessionValue(Sessions.SessionID, "0") + ",\"SearchString\":" + "\"" + ReplaceQuote(search) + "\"" + ",\"RowNext\":1" + ",\"RowID\":" + id.ToString(CultureInfo.InvariantCulture) + "}')";
        }
        #endif

        #endregion

        public int Id { get; set; }
    }

    #endregion

    #region Search 

    public partial class CourierTeam_Search
    {

        #region Declarations


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TeamName_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CorporateFK_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CorporateFK_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef_1 = null;
        private string _SysDataSP = Properties.Settings.Default.ErpDb;


        #endregion


        #region Proc Calls

        public string SysDataSP
        {
            private get { return (_SysDataSP); }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in CourierTeam_Search.cs
        public string Search()
        {
            return "select * from " + SysDataSP + "('{\"SessionUserID\":" + GetSessionValue(Sessions.UserEntryID, "0") + ", \"SessionID\":" + GetSessionValue(Sessions.SessionID, "0") + "" + (EntryID_1.HasValue ? ",\"EntryID_1\":" + valNull(EntryID_1.ToString(), true) + "" : "") + "" + (EntryID_2.HasValue ? ",\"EntryID_2\":" + valNull(EntryID_2.ToString(), true) + "" : "") + "" + (TeamName_1 == null ? "" : ",\"TeamName_1\":" + valNull(TeamName_1, false) + "") + "" + (CorporateFK_1.HasValue ? ",\"CorporateFK_1\":" + valNull(CorporateFK_1.ToString(), true) + "" : "") + "" + (CorporateFK_2.HasValue ? ",\"CorporateFK_2\":" + valNull(CorporateFK_2.ToString(), true) + "" : "") + "}')";
        }
        #endif

        #endregion
    }

    #endregion
}
