using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TicketType.Mapped.cs
    [Table("tbTicketType", Schema="dbo")]
    #endif
    public partial class TicketType
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TicketTypeName;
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

        private static string SelectSQL = "SELECT T.ticketTypeENT, T.ticketTypeNam, T.createdBy, T.createdOn, T.updatedBy, T.updatedOn, T.isDeleted, T.sysRowVersion FROM dbo.tbTicketType T WITH (NOLOCK) ";

        #region Properties
        #if REPEAT // built in TicketType.Mapped.cs
        public string _ModelName { get { return "TicketType"; } }
        public string _TableName { get { return "dbo.tbTicketType"; } }
        public string _SelectSQL { get { return "SELECT T.ticketTypeENT, T.ticketTypeNam, T.createdBy, T.createdOn, T.updatedBy, T.updatedOn, T.isDeleted, T.sysRowVersion FROM dbo.tbTicketType T WITH (NOLOCK) "; } }
        #endif
        #endregion Properties

        #if REPEAT // built in TicketType.Mapped.cs
        public override string ToString() { return ToStringUrlParameters().Replace("\r", "<br/>").Replace("\n", "").Replace("\"", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\r", "<br/>").Replace("\n", "").Replace("\\", "<br/>").Replace("'", "&apos; ").Replace("\" ", "&quot "); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                    "&EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "" : "NULL") +
                    "&TicketTypeName=" + (string.IsNullOrEmpty(TicketTypeName) ? "NULL" : "" + TicketTypeName + "") +
                    "&CreatedBy=" + (!CreatedBy.HasValue ? "NULL" : "" + CreatedBy.ToString() + "") +
                    "&CreatedOn=" + (!CreatedOn.HasValue ? "NULL" : "" + CreatedOn.ToString() + "") +
                    "&UpdatedBy=" + (!UpdatedBy.HasValue ? "NULL" : "" + UpdatedBy.ToString() + "") +
                    "&UpdatedOn=" + (!UpdatedOn.HasValue ? "NULL" : "" + UpdatedOn.ToString() + "") +
                    "&IsDeleted=" + IsDeleted.ToString() +
                    "&SysRowVersion=" + SysRowVersion.ToString() + ""
                    ;
        }
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("&", "").Replace("TicketType", "").Replace("\"", ""); }
        #endif

        #region DataFrames
        public virtual async Task<ICollection<EventsFare>> EventsFareTicketTypeFKs(string sqlFilter = "")
        {
            var d = new DataSet();
            using (SqlConnection cn = new SqlConnection(Utils.GetDataSource()))
            {
                await cn.OpenAsync();
                var cmd = new SqlCommand(new EventsFare()._SelectSQL.Trim() + " WHERE T.ticketTypeENT = " + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), cn);
                cmd.Parameters.Add("@WhereClause", SqlDbType.NVarChar).Value = sqlFilter;
                cmd.Parameters.Add("@OffsetNum", SqlDbType.BigInt).Value = 0;
                cmd.Parameters.Add("@LimitNum", SqlDbType.BigInt).Value = 9999;
                cmd.Parameters.Add("@OrderBy", SqlDbType.NVarChar).Value = "";
                SqlDataReader reader = await cmd.ExecuteReaderAsync();
                DataTable dataTable = new DataTable();
                dataTable.Load(reader);
                d = new DataSet();
                d.Tables.Add(dataTable);
            }
            ICollection<EventsFare> rows = new List<EventsFare>();
            if (d.Tables.Count > 0)
            {
                if (d.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow r in d.Tables[0].Rows)
                    {
                        EventsFare x = new EventsFare();
                        x.EntryID = DB.v_int(r["eventFareENT"].ToString());
                        x.EventFareCode = DB.v_string(r["eventFareCod"].ToString());
                        x.EventFareName = DB.v_string(r["eventFareNam"].ToString());
                        x.EventsFareAmt = DB.gcdec(r["eventFareAmt"]);
                        x.EventID_FK = DB.v_int(r["eventENT"].ToString());
                        x.SeatTypeID_FK = DB.v_int(r["seatTypeENT"].ToString());
                        x.TicketTypeID_FK = DB.v_int(r["ticketTypeENT"].ToString());
                        x.CreatedBy = DB.v_int(r["createdBy"].ToString());
                        x.CreatedOn = DB.v_datetime(r["createdOn"].ToString());
                        x.UpdatedBy = DB.v_int(r["updatedBy"].ToString());
                        x.UpdatedOn = DB.v_datetime(r["updatedOn"].ToString());
                        x.IsDeleted = DB.v_bool(r["isDeleted"].ToString());
                        x.SysRowVersion = DB.v_long(r["sysRowVersion"].ToString());
                        rows.Add(x);
                    }
                }
            }

            return rows;
        }
        public virtual async Task<ICollection<EventsTicket>> EventsTicketTicketTypeFKs(string sqlFilter = "")
        {
            var d = new DataSet();
            using (SqlConnection cn = new SqlConnection(Utils.GetDataSource()))
            {
                await cn.OpenAsync();
                var cmd = new SqlCommand(new EventsTicket()._SelectSQL.Trim() + " WHERE T.ticketTypeENT = " + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), cn);
                cmd.Parameters.Add("@WhereClause", SqlDbType.NVarChar).Value = sqlFilter;
                cmd.Parameters.Add("@OffsetNum", SqlDbType.BigInt).Value = 0;
                cmd.Parameters.Add("@LimitNum", SqlDbType.BigInt).Value = 9999;
                cmd.Parameters.Add("@OrderBy", SqlDbType.NVarChar).Value = "";
                SqlDataReader reader = await cmd.ExecuteReaderAsync();
                DataTable dataTable = new DataTable();
                dataTable.Load(reader);
                d = new DataSet();
                d.Tables.Add(dataTable);
            }
            ICollection<EventsTicket> rows = new List<EventsTicket>();
            if (d.Tables.Count > 0)
            {
                if (d.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow r in d.Tables[0].Rows)
                    {
                        EventsTicket x = new EventsTicket();
                        x.EntryID = DB.v_int(r["eventTicketENT"].ToString());
                        x.EventID_FK = DB.v_int(r["eventENT"].ToString());
                        x.SeatID_FK = DB.v_int(r["seatNentityENT"].ToString());
                        x.TicketTypeID_FK = DB.v_int(r["ticketTypeENT"].ToString());
                        x.TripID_FK = DB.v_int(r["tripENT"].ToString());
                        x.UserID_FK = DB.v_int(r["userEntityENT"].ToString());
                        x.EventTicketNo = DB.v_string(r["eventTicketNo"].ToString());
                        x.SeatHoldAmt = DB.gcdec(r["seatHoldAmt"]);
                        x.CreatedBy = DB.v_int(r["createdBy"].ToString());
                        x.CreatedOn = DB.v_datetime(r["createdOn"].ToString());
                        x.UpdatedBy = DB.v_int(r["updatedBy"].ToString());
                        x.UpdatedOn = DB.v_datetime(r["updatedOn"].ToString());
                        x.IsDeleted = DB.v_bool(r["isDeleted"].ToString());
                        x.SysRowVersion = DB.v_long(r["sysRowVersion"].ToString());
                        rows.Add(x);
                    }
                }
            }

            return rows;
        }
        public virtual async Task<ICollection<RouteFare>> RouteFareTicketTypeFKs(string sqlFilter = "")
        {
            var d = new DataSet();
            using (SqlConnection cn = new SqlConnection(Utils.GetDataSource()))
            {
                await cn.OpenAsync();
                var cmd = new SqlCommand(new RouteFare()._SelectSQL.Trim() + " WHERE T.ticketTypeENT = " + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), cn);
                cmd.Parameters.Add("@WhereClause", SqlDbType.NVarChar).Value = sqlFilter;
                cmd.Parameters.Add("@OffsetNum", SqlDbType.BigInt).Value = 0;
                cmd.Parameters.Add("@LimitNum", SqlDbType.BigInt).Value = 9999;
                cmd.Parameters.Add("@OrderBy", SqlDbType.NVarChar).Value = "";
                SqlDataReader reader = await cmd.ExecuteReaderAsync();
                DataTable dataTable = new DataTable();
                dataTable.Load(reader);
                d = new DataSet();
                d.Tables.Add(dataTable);
            }
            ICollection<RouteFare> rows = new List<RouteFare>();
            if (d.Tables.Count > 0)
            {
                if (d.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow r in d.Tables[0].Rows)
                    {
                        RouteFare x = new RouteFare();
                        x.EntryID = DB.v_int(r["RouteFareENT"].ToString());
                        x.RouteFareCode = DB.v_string(r["RouteFareCode"].ToString());
                        x.RouteFareName = DB.v_string(r["RouteFareName"].ToString());
                        x.RouteFareAmt = DB.gcdec(r["RouteFareAmt"]);
                        x.RouteFK = DB.v_int(r["RouteENT"].ToString());
                        x.SeatTypeID_FK = DB.v_int(r["seatTypeENT"].ToString());
                        x.TicketTypeFK = DB.v_int(r["ticketTypeENT"].ToString());
                        x.CreatedBy = DB.v_int(r["createdBy"].ToString());
                        x.CreatedOn = DB.v_datetime(r["createdOn"].ToString());
                        x.UpdatedBy = DB.v_int(r["updatedBy"].ToString());
                        x.UpdatedOn = DB.v_datetime(r["updatedOn"].ToString());
                        x.IsDeleted = DB.v_bool(r["isDeleted"].ToString());
                        x.SysRowVersion = DB.v_long(r["sysRowVersion"].ToString());
                        rows.Add(x);
                    }
                }
            }

            return rows;
        }
        public virtual async Task<ICollection<TripTicket>> TripTicketTicketTypeFKs(string sqlFilter = "")
        {
            var d = new DataSet();
            using (SqlConnection cn = new SqlConnection(Utils.GetDataSource()))
            {
                await cn.OpenAsync();
                var cmd = new SqlCommand(new TripTicket()._SelectSQL.Trim() + " WHERE T.ticketTypeENT = " + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), cn);
                cmd.Parameters.Add("@WhereClause", SqlDbType.NVarChar).Value = sqlFilter;
                cmd.Parameters.Add("@OffsetNum", SqlDbType.BigInt).Value = 0;
                cmd.Parameters.Add("@LimitNum", SqlDbType.BigInt).Value = 9999;
                cmd.Parameters.Add("@OrderBy", SqlDbType.NVarChar).Value = "";
                SqlDataReader reader = await cmd.ExecuteReaderAsync();
                DataTable dataTable = new DataTable();
                dataTable.Load(reader);
                d = new DataSet();
                d.Tables.Add(dataTable);
            }
            ICollection<TripTicket> rows = new List<TripTicket>();
            if (d.Tables.Count > 0)
            {
                if (d.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow r in d.Tables[0].Rows)
                    {
                        TripTicket x = new TripTicket();
                        x.EntryID = DB.v_int(r["tripTicketENT"].ToString());
                        x.EventTicketID_FK = DB.v_int(r["eventTicketENT"].ToString());
                        x.SeatID_FK = DB.v_int(r["seatNentityENT"].ToString());
                        x.TicketTypeFK = DB.v_int(r["ticketTypeENT"].ToString());
                        x.TripFK = DB.v_int(r["tripENT"].ToString());
                        x.TripTicketNo = DB.v_string(r["tripTicketNo"].ToString());
                        x.SeatHoldAmt = DB.gcdec(r["seatHoldAmt"]);
                        x.CreatedBy = DB.v_int(r["createdBy"].ToString());
                        x.CreatedOn = DB.v_datetime(r["createdOn"].ToString());
                        x.UpdatedBy = DB.v_int(r["updatedBy"].ToString());
                        x.UpdatedOn = DB.v_datetime(r["updatedOn"].ToString());
                        x.IsDeleted = DB.v_bool(r["isDeleted"].ToString());
                        x.SysRowVersion = DB.v_long(r["sysRowVersion"].ToString());
                        rows.Add(x);
                    }
                }
            }

            return rows;
        }
        #endregion DataFrames

        #region exec_sp

        #if REPEAT // built in TicketType.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "EXEC " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
        public static string RowFirst (int id, string search = "")
        { return "EXEC " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @FirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
        public static string RowLast(int id, string search = "")
        { return "EXEC " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ",@LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
        public static string RowPrevious(int id, string search = "")
        { return "EXEC " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @PrevID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
        public static string RowNext(int id, string search = "")
        { return "EXEC " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
        #endif
        #endregion exec_sp
    }

    public partial class TicketType_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TicketTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TicketTypeName_2;

        private string SelectSQL = "SELECT T.ticketTypeENT, T.ticketTypeNam, T.createdBy, T.createdOn, T.updatedBy, T.updatedOn, T.isDeleted, T.sysRowVersion FROM dbo.tbTicketType T WITH (NOLOCK) ";

        #if REPEAT // built in TicketType.Mapped.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            + (EntryID_1 != null ? (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) : "")
            + (EntryID_2 != null ? (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) : "")
            + (TicketTypeName_1 != null ? (",@TicketTypeName_1=" + Utils.valNull(TicketTypeName_1, false)) : "");
        }
        #endif
    }
}
