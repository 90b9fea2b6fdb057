using ErpWeb.Services.Models;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// Maps every row of the reader to a Queue. The reader is disposed on return, so callers
		/// must not reuse it. A null reader gives null, and a reader with no rows gives an empty
		/// list, so callers should check for both. Every column named here must be present in the
		/// result set, or the string indexer throws IndexOutOfRangeException. Missing values map to
		/// 0, "" or false, so a zero OwnerFK cannot be told apart from a database null. SortOrder
		/// is read as a string, so ordering by it is textual: "10" sorts before "9".
		/// </summary>
		public static List<Queue> Queue (SqlDataReader rdr) { using ( rdr ) { if (rdr == null) return null; var l = new List< Queue>(); while (rdr.Read()) { var o = new Queue(); o.EntryID = Utils.GetDBInt32(rdr["EntryID"] ,0);o.QueueName = Utils.GetDBString(rdr["QueueName"] ,"");o.OwnerFK = Utils.GetDBInt32(rdr["OwnerFK"] ,0);o.SortOrder = Utils.GetDBString(rdr["SortOrder"] ,"");o.IsInternal = Utils.GetDBBool(rdr["IsInternal"] ,false);o.QueueRequirements = Utils.GetDBString(rdr["QueueRequirements"] ,"");o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] ,false);o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] ,0);o.SysRef = Utils.GetDBString(rdr["SysRef"] ,"");  l.Add(o); } ; return l; } }
	
		/// <summary>
		/// Runs the query and maps its rows. The sql text is passed through as given, so any values
		/// in it must already be safe for the database.
		/// </summary>
		public static async Task<List<QueueLocation> >QueueLocation( string sql )
		{
			// The mapper disposes the reader too. The outer using only matters if mapping throws
			// before the inner using is reached. Disposing a SqlDataReader twice does no harm.
			using ( var rdr = await Utils.V(sql) ) return QueueLocation(rdr);
		}
	
		/// <summary>
		/// Runs without awaiting and hands the result of Utils.W straight to the mapper. The mapper
		/// disposes that result.
		/// </summary>
		public static List<QueueLocation> QueueLocation_X( string sql )
		{
			return QueueLocation(Utils.W(sql));
		}
	
		/// <summary>
		/// Address and queue keys default to 0 when null. A row with QueueFK 0 therefore means the
		/// column held no value, not a real queue.
		/// </summary>
		public static List<QueueLocation> QueueLocation (SqlDataReader rdr) { using ( rdr ) { if (rdr == null) return null; var l = new List< QueueLocation>(); while (rdr.Read()) { var o = new QueueLocation(); o.EntryID = Utils.GetDBInt32(rdr["EntryID"] ,0);o.QueueFK = Utils.GetDBInt32(rdr["QueueFK"] ,0);o.AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"] ,0);o.Notes = Utils.GetDBString(rdr["Notes"] ,"");o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] ,false);o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] ,0);o.SysRef = Utils.GetDBString(rdr["SysRef"] ,"");  l.Add(o); } ; return l; } }
	
		public static async Task<List<Requestq> >Requestq( string sql )
		{
			using ( var rdr = await Utils.V(sql) ) return Requestq(rdr);
		}
	
		public static List<Requestq> Requestq_X( string sql )
		{
			return Requestq(Utils.W(sql));
		}
	
		/// <summary>
		/// StartTime and EndTime use the non-nullable getter, unlike the audit dates. The query
		/// must return a value for both of them.
		/// </summary>
		public static List<Requestq> Requestq (SqlDataReader rdr) { using ( rdr ) { if (rdr == null) return null; var l = new List< Requestq>(); while (rdr.Read()) { var o = new Requestq(); o.EntryID = Utils.GetDBInt32(rdr["EntryID"] ,0);o.WeekDayqFK = Utils.GetDBInt32(rdr["WeekDayqFK"] ,0);o.StartTime = Utils.GetDBDateTime(rdr["StartTime"]);o.EndTime = Utils.GetDBDateTime(rdr["EndTime"]);o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] ,false);o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] ,0);o.SysRef = Utils.GetDBString(rdr["SysRef"] ,"");  l.Add(o); } ; return l; } }
	
		public static async Task<List<WeekDayq> >WeekDayq( string sql )
		{
			using ( var rdr = await Utils.V(sql) ) return WeekDayq(rdr);
		}
	
		public static List<WeekDayq> WeekDayq_X( string sql )
		{
			return WeekDayq(Utils.W(sql));
		}
	
		/// <summary>
		/// Unlike the other mappers, this one reads no SysRef column. A query for week days does
		/// not need to return SysRef, but it must return every column read here.
		/// </summary>
		public static List<WeekDayq> WeekDayq (SqlDataReader rdr) { using ( rdr ) { if (rdr == null) return null; var l = new List< WeekDayq>(); while (rdr.Read()) { var o = new WeekDayq(); o.EntryID = Utils.GetDBInt32(rdr["EntryID"] ,0);o.WeekDayName = Utils.GetDBString(rdr["WeekDayName"] ,"");o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] ,false);o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] ,0);  l.Add(o); } ; return l; } }
	
		#if REPEAT // built in DTO.PgProcessing-BillProvider.cs
		public static async Task<List<WsPmtGateWayApi> >WsPmtGateWayApi( string sql )
		{
			using ( var rdr = await Utils.V(sql) ) return WsPmtGateWayApi(rdr);
		}
		#endif
	
		public static List<WsPmtGateWayApi> WsPmtGateWayApi_X( string sql )
		{
			return WsPmtGateWayApi(Utils.W(sql));
		}
	
		/// <summary>
		/// Gateway settings are read as plain strings. An empty HttpEndPoint or HttpMethod can mean
		/// a database null as well as a stored empty value.
		/// </summary>
		public static List<WsPmtGateWayApi> WsPmtGateWayApi (SqlDataReader rdr) { using ( rdr ) { if (rdr == null) return null; var l = new List< WsPmtGateWayApi>(); while (rdr.Read()) { var o = new WsPmtGateWayApi(); o.EntryID = Utils.GetDBInt32(rdr["EntryID"] ,0);o.ProviderNameFK = Utils.GetDBInt32(rdr["ProviderNameFK"] ,0);o.FunctionName = Utils.GetDBString(rdr["FunctionName"] ,"");o.HttpEndPoint = 
		Utils.GetDBString(rdr["HttpEndPoint"] ,"");o.HttpMethod = Utils.GetDBString(rdr["HttpMethod"] ,"");o.XmlRoot = Utils.GetDBString(rdr["XmlRoot"] ,"");o.XmlRootUser = Utils.GetDBString(rdr["XmlRootUser"] ,"");o.XmlRootTrans = Utils.GetDBString(rdr["XmlRootTrans"] ,"");o.XmlRootHdr = Utils.GetDBString(rdr["XmlRootHdr"] ,"");o.XmlRootIn = Utils.GetDBString(rdr["XmlRootIn"] ,"");o.XmlRootOut = Utils.GetDBString(rdr["XmlRootOut"] ,"");o.Notes = Utils.GetDBString(rdr["Notes"] ,"");o.HttpResponseEndPoint = Utils.GetDBString(rdr["HttpResponseEndPoint"] ,"");o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);o.CreatedOn = 
		Utils.GetDBDateTimeNull(rdr["CreatedOn"]);o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] ,false);o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] ,0);o.SysRef = Utils.GetDBString(rdr["SysRef"] ,"");  l.Add(o); } ; return l; } }
	
		public static async Task<List<WsPmtGateWayRequest> >WsPmtGateWayRequest( string sql )
		{
			using ( var rdr = await Utils.V(sql) ) return WsPmtGateWayRequest(rdr);
		}
	
		public static List<WsPmtGateWayRequest> WsPmtGateWayRequest_X( string sql )
		{
			return WsPmtGateWayRequest(Utils.W(sql));
		}
	
		/// <summary>
		/// Amount defaults to 0 when null, so a zero amount does not prove a zero payment was
		/// stored. IceCheckFK, ObjectsFK and Eid stay nullable and keep a null as null.
		/// TransactionDate must not be null in the result set.
		/// </summary>
		public static List<WsPmtGateWayRequest> WsPmtGateWayRequest (SqlDataReader rdr) { using ( rdr ) { if (rdr == null) return null; var l = new List< WsPmtGateWayRequest>(); while (rdr.Read()) { var o = new WsPmtGateWayRequest(); o.EntryID = Utils.GetDBInt32(rdr["EntryID"] ,0);o.WsPmtGateWayApiFK = Utils.GetDBInt32(rdr["WsPmtGateWayApiFK"] ,0);o.PayerFK = 
		Utils.GetDBInt32(rdr["PayerFK"] ,0);o.Amount = Utils.GetDBDecimal(rdr["Amount"] ,0);o.TransactionDate = Utils.GetDBDateTime(rdr["TransactionDate"]);o.TransactionRef = Utils.GetDBString(rdr["TransactionRef"] ,"");o.BillerAccountFK = Utils.GetDBInt32(rdr["BillerAccountFK"] ,0);o.IceCheckFK = Utils.GetDBInt32Null(rdr["IceCheckFK"]);o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] ,false);o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] ,0);o.SysRef = 
		Utils.GetDBString(rdr["SysRef"] ,"");o.ObjectsFK = Utils.GetDBInt32Null(rdr["ObjectsFK"]);o.Eid = Utils.GetDBInt32Null(rdr["Eid"]);o.ClientName = Utils.GetDBString(rdr["ClientName"] ,"");  l.Add(o); } ; return l; } }
	
		public static async Task<List<WsPmtGateWayResponse> >WsPmtGateWayResponse( string sql )
		{
			using ( var rdr = await Utils.V(sql) ) return WsPmtGateWayResponse(rdr);
		}
	
		public static List<WsPmtGateWayResponse> WsPmtGateWayResponse_X( string sql )
		{
			return WsPmtGateWayResponse(Utils.W(sql));
		}
	
		/// <summary>
		/// IsPending is a bool that defaults to false. Pending is a separate text column, and the
		/// two are read independently of each other.
		/// </summary>
		public static List<WsPmtGateWayResponse> WsPmtGateWayResponse (SqlDataReader rdr) { using ( rdr ) { if (rdr == null) return null; var l = new List< WsPmtGateWayResponse>(); while (rdr.Read()) { var o = new WsPmtGateWayResponse(); o.EntryID = Utils.GetDBInt32(rdr["EntryID"] ,0);o.WsPmtGateWayRequestFK = 
		Utils.GetDBInt32(rdr["WsPmtGateWayRequestFK"] ,0);o.PgPaymentFK = Utils.GetDBInt32(rdr["PgPaymentFK"] ,0);o.Pending = Utils.GetDBString(rdr["Pending"] ,"");o.IsPending = Utils.GetDBBool(rdr["IsPending"] ,false);o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] ,false);o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] ,0);o.SysRef = Utils.GetDBString(rdr["SysRef"] ,"");  l.Add(o); } ; return l; } }
	
		public static async Task<List<GarvaliaContact> >GarvaliaContact( string sql )
		{
			using ( var rdr = await Utils.V(sql) ) return GarvaliaContact(rdr);
		}
	
		public static List<GarvaliaContact> GarvaliaContact_X( string sql )
		{
			return GarvaliaContact(Utils.W(sql));
		}
	
		/// <summary>
		/// Phone is read as a decimal, so leading zeros and any formatting in the stored number do
		/// not survive. A null phone becomes 0.
		/// </summary>
		public static List<GarvaliaContact> GarvaliaContact (SqlDataReader rdr) { using ( rdr ) { if (rdr == null) return null; var l = new List< GarvaliaContact>(); while (rdr.Read()) { var o = new GarvaliaContact(); o.EntryID = Utils.GetDBInt32(rdr["EntryID"] ,0);o.GarvaliaDeviceFK = Utils.GetDBInt32(rdr["GarvaliaDeviceFK"] ,0);o.ContactName = 
		Utils.GetDBString(rdr["ContactName"] ,"");o.EmailAddress = Utils.GetDBString(rdr["EmailAddress"] ,"");o.Phone = Utils.GetDBDecimal(rdr["Phone"] ,0);o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] ,false);o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] ,0);o.SysRef = Utils.GetDBString(rdr["SysRef"] ,"");  l.Add(o); } ; return l; } }
	
		public static async Task<List<BillAccount> >BillAccount( string sql )
		{
			using ( var rdr = await Utils.V(sql) ) return BillAccount(rdr);
		}
	
		public static List<BillAccount> BillAccount_X( string sql )
		{
			return BillAccount(Utils.W(sql));
		}
	
		/// <summary>
		/// DateStopped is nullable: null means the account is still running. DateStarted must be
		/// present in every row. CourierAddressFK may be null.
		/// </summary>
		public static List<BillAccount> BillAccount (SqlDataReader rdr) { using ( rdr ) { if (rdr == null) return null; var l = new List< BillAccount>(); while (rdr.Read()) { var o = new BillAccount(); o.EntryID = 
		Utils.GetDBInt32(rdr["EntryID"] ,0);o.ChatUserFK = Utils.GetDBInt32(rdr["ChatUserFK"] ,0);o.BillServiceFK = Utils.GetDBInt32(rdr["BillServiceFK"] ,0);o.AccountNumber = Utils.GetDBString(rdr["AccountNumber"] ,"");o.DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]);o.DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]);o.FriendlyName = Utils.GetDBString(rdr["FriendlyName"] ,"");o.CourierAddressFK = Utils.GetDBInt32Null(rdr["CourierAddressFK"]);o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);o.IsDeleted = 
		Utils.GetDBBool(rdr["IsDeleted"] ,false);o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] ,0);o.SysRef = Utils.GetDBString(rdr["SysRef"] ,"");  l.Add(o); } ; return l; } }
	
		public static async Task<List<BillPayment> >BillPayment( string sql )
		{
			using ( var rdr = await Utils.V(sql) ) return BillPayment(rdr);
		}
	
		public static List<BillPayment> BillPayment_X( string sql )
		{
			return BillPayment(Utils.W(sql));
		}
	
		/// <summary>
		/// PaidBy defaults to 0 when null, and PmtCount stays nullable. AmountPaid becomes 0 for a
		/// null value, so totals that sum this list count such rows as zero.
		/// </summary>
		public static List<BillPayment> BillPayment (SqlDataReader rdr) { using ( rdr ) { if (rdr == null) return null; var l = new List< BillPayment>(); while (rdr.Read()) { var o = new BillPayment(); o.EntryID = 
		Utils.GetDBInt32(rdr["EntryID"] ,0);o.BillTrackerFK = Utils.GetDBInt32(rdr["BillTrackerFK"] ,0);o.AmountPaid = Utils.GetDBDecimal(rdr["AmountPaid"] ,0);o.DatePaid = Utils.GetDBDateTime(rdr["DatePaid"]);o.PaidBy = Utils.GetDBInt32(rdr["PaidBy"] ,0);o.PmtCount = Utils.GetDBInt32Null(rdr["PmtCount"]);o.PmtRef = Utils.GetDBString(rdr["PmtRef"] ,"");o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] ,false);o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] ,0);o.SysRef = Utils.GetDBString(rdr["SysRef"] ,"");  l.Add(o); } ; return l; } }
	
		/// <summary>
		/// Relies on a BillPeriod mapper that takes a SqlDataReader, like the mappers above. The
		/// null and empty rules depend on that mapper.
		/// </summary>
		public static async Task<List<BillPeriod> >BillPeriod( string sql )
		{
			using ( var rdr = await Utils.V(sql) ) return BillPeriod(rdr);
		}
	
		/// <summary>
		/// Synchronous form. The mapper it calls receives the result of Utils.W directly.
		/// </summary>
		public static List<BillPeriod> BillPeriod_X( string sql )
		{
			return BillPeriod(Utils.W(sql));
		}
	}
}
