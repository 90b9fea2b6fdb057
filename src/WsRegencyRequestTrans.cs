using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
	// WsRegencyRequestTrans
	#if REPEAT // built in WsRegencyRequestTrans.Mapped.cs
	[System.ComponentModel.DataAnnotations.Schema.Table("tbWsRegencyRequestTrans", Schema = "dbo")]
	#endif
	public partial class WsRegencyRequestTrans  
	{
		/// <summary>
		/// Row model for table dbo.tbWsRegencyRequestTrans. The parent records behind the three
		/// foreign keys are fetched only when first read.
		/// </summary>
		public WsRegencyRequestTrans() { }

		
        /// <summary>
        /// These names let shared code find the table and its single-row stored procedure without
        /// hard-coding them per model.
        /// </summary>
        #if REPEAT // built in WsRegencyRequestTrans.Mapped.cs
        public string _ModelName { get { return "WsRegencyRequestTrans";  } }
        public string _TableName { get { return "tbWsRegencyRequestTrans"; } }
        public string _SelectSQL { get { return "SP_tbWsRegencyRequestTrans_S1"; } }
        #endif


        /// <summary>
        /// Removes every brace and comma, including any inside values. Parents are never expanded
        /// here because the default flag is false.
        /// </summary>
        #if REPEAT // built in WsRegencyRequestTrans.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
        }
        #endif
        /// <summary>
        /// withParents defaults to true here, unlike the other writers, so calling this can query
        /// the database for all three parents. Every colon and comma is rewritten, including ones
        /// inside values. Only double quotes are escaped.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "")
                .Replace("\"", "\\\"")
                .Replace(":", "\":\"").Replace(",", "\",\"");
        }
        /// <summary>
        /// Builds brace-wrapped "name":value text. A foreign key below 1, a null value or an empty
        /// string is left out entirely. IsDeleted and SysRowVersion are always written, even when
        /// false or 0. With withParents set, each key is replaced by its parent's own text, built
        /// with the same flag. Reading the parent this way runs its database query if it is not
        /// cached yet, and can go on through the parent's own parents.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Dates use DateTime.ToString with no format, so their text follows the current thread
            // culture.
            return ""
                + "{" //Begin
                + (EntryID < 1 ? "" : ("\"EntryID\":" + EntryID.ToString() + ","))
                + (WsRegencyRequestFK < 1 ? "" : (withParents ? ("\"WsRegencyRequestWsRegencyRequestFK\":" + WsRegencyRequestWsRegencyRequestFK.ToStringUrlParameters(withParents) + ",") : ("\"WsRegencyRequestFK\":" + WsRegencyRequestFK.ToString() + ",")))
                + (CustomerFK < 1 ? "" : (withParents ? ("\"CustomerCustomerFK\":" + CustomerCustomerFK.ToStringUrlParameters(withParents) + ",") : ("\"CustomerFK\":" + CustomerFK.ToString() + ",")))
                + (VehicleFK < 1 ? "" : (withParents ? ("\"VehicleVehicleFK\":" + VehicleVehicleFK.ToStringUrlParameters(withParents) + ",") : ("\"VehicleFK\":" + VehicleFK.ToString() + ",")))
                + (string.IsNullOrEmpty(Status) ? "" : ("\"Status\":\"" + Status + "\","))
                + (string.IsNullOrEmpty(StatusCode) ? "" : ("\"StatusCode\":\"" + StatusCode + "\","))
                + (string.IsNullOrEmpty(Message) ? "" : ("\"Message\":\"" + Message + "\","))
                + (string.IsNullOrEmpty(FirstName) ? "" : ("\"FirstName\":\"" + FirstName + "\","))
                + (string.IsNullOrEmpty(LastName) ? "" : ("\"LastName\":\"" + LastName + "\","))
                + (string.IsNullOrEmpty(Mobile) ? "" : ("\"Mobile\":\"" + Mobile + "\","))
                + (string.IsNullOrEmpty(StreetAddress) ? "" : ("\"StreetAddress\":\"" + StreetAddress + "\","))
                + (string.IsNullOrEmpty(Lga) ? "" : ("\"Lga\":\"" + Lga + "\","))
                + (string.IsNullOrEmpty(AddressState) ? "" : ("\"AddressState\":\"" + AddressState + "\","))
                + (string.IsNullOrEmpty(Occupation) ? "" : ("\"Occupation\":\"" + Occupation + "\","))
                + (string.IsNullOrEmpty(VehicleRegNo) ? "" : ("\"VehicleRegNo\":\"" + VehicleRegNo + "\","))
                + (string.IsNullOrEmpty(ChassisNo) ? "" : ("\"ChassisNo\":\"" + ChassisNo + "\","))
                + (string.IsNullOrEmpty(EngineNo) ? "" : ("\"EngineNo\":\"" + EngineNo + "\","))
                + (string.IsNullOrEmpty(MeansOfId) ? "" : ("\"MeansOfId\":\"" + MeansOfId + "\","))
                + (string.IsNullOrEmpty(MeansOfIdNo) ? "" : ("\"MeansOfIdNo\":\"" + MeansOfIdNo + "\","))
                + (string.IsNullOrEmpty(Utility) ? "" : ("\"Utility\":\"" + Utility + "\","))
                + (string.IsNullOrEmpty(VehicleManufacturer) ? "" : ("\"VehicleManufacturer\":\"" + VehicleManufacturer + "\","))
                + (string.IsNullOrEmpty(VehicleModel) ? "" : ("\"VehicleModel\":\"" + VehicleModel + "\","))
                + (string.IsNullOrEmpty(VehicleBodyType) ? "" : ("\"VehicleBodyType\":\"" + VehicleBodyType + "\","))
                + (string.IsNullOrEmpty(Email) ? "" : ("\"Email\":\"" + Email + "\","))
                + (DOB == null ? "" : ("\"DOB\":\"" + DOB.ToString() + "\","))
                + (string.IsNullOrEmpty(Gender) ? "" : ("\"Gender\":\"" + Gender + "\","))
                + (EngineCapacity == null ? "" : ("\"EngineCapacity\":" + EngineCapacity.ToString() + ","))
                + (VehicleYear == null ? "" : ("\"VehicleYear\":" + VehicleYear.ToString() + ","))
                + (string.IsNullOrEmpty(VehicleUsage) ? "" : ("\"VehicleUsage\":\"" + VehicleUsage + "\","))
                + (string.IsNullOrEmpty(VehicleColour) ? "" : ("\"VehicleColour\":\"" + VehicleColour + "\","))
                + (string.IsNullOrEmpty(InsuredName) ? "" : ("\"InsuredName\":\"" + InsuredName + "\","))
                + (string.IsNullOrEmpty(AccountType) ? "" : ("\"AccountType\":\"" + AccountType + "\","))
                + (string.IsNullOrEmpty(CompanyName) ? "" : ("\"CompanyName\":\"" + CompanyName + "\","))
                + (string.IsNullOrEmpty(PolicyType) ? "" : ("\"PolicyType\":\"" + PolicyType + "\","))
                + (PolicyStartDate == null ? "" : ("\"PolicyStartDate\":\"" + PolicyStartDate.ToString() + "\","))
                + (string.IsNullOrEmpty(PolicyCover) ? "" : ("\"PolicyCover\":\"" + PolicyCover + "\","))
                + (CreatedBy == null ? "" : ("\"CreatedBy\":" + CreatedBy.ToString() + ","))
                + (CreatedOn == null ? "" : ("\"CreatedOn\":\"" + CreatedOn.ToString() + "\","))
                + (UpdatedBy == null ? "" : ("\"UpdatedBy\":" + UpdatedBy.ToString() + ","))
                + (UpdatedOn == null ? "" : ("\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\","))
                + ",\"IsDeleted\":" + IsDeleted.ToString().ToLower()
                + ",\"SysRowVersion\":" + SysRowVersion.ToString() + ","
                + (string.IsNullOrEmpty(SysRef) ? "" : ("\"SysRef\":\"" + SysRef + "\","))
                + "}"; //End
        }
        /// <summary>
        /// Gives the same text as ToString(); the false flag is only stated explicitly.
        /// </summary>
        #if REPEAT // built in WsRegencyRequestTrans.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(",", "");
        }
        #endif

		
				
		/// <summary>
		/// Returns null without a query when the key is below 1. Otherwise the first row from
		/// SP_tbWsRegencyRequest_S1 is cached and returned on every later read. The cache is not
		/// tied to the key's value at load time.
		/// </summary>
		[ForeignKey("WsRegencyRequestFK")]
		[InverseProperty("WsRegencyRequestTransWsRegencyRequestFKs")]
		public virtual WsRegencyRequest WsRegencyRequestWsRegencyRequestFK
		{
			get
			{
				return 
				 
				(WsRegencyRequestFK < 1 ? null :
				 
					__WsRegencyRequestWsRegencyRequestFK ?? (__WsRegencyRequestWsRegencyRequestFK = DTO.WsRegencyRequest_X("SP_tbWsRegencyRequest_S1 " + WsRegencyRequestFK.ToString()).FirstOrDefault())
				);
			}
		}
		
		/// <summary>
		/// Same load-once rule as the request parent, using SP_tbCustomer_S1. Only the first
		/// returned row is kept.
		/// </summary>
		[InverseProperty("WsRegencyRequestTransCustomerFKs")]
		[ForeignKey("CustomerFK")]
		public virtual Customer CustomerCustomerFK
		{
			get
			{
				return 
				 
				(CustomerFK < 1 ? null :
				 
					__CustomerCustomerFK ?? (__CustomerCustomerFK = DTO.Customer_X("SP_tbCustomer_S1 " + CustomerFK.ToString()).FirstOrDefault())
				);
			}
		}
		
		/// <summary>
		/// Same load-once rule, using SP_tblVehicle_S1. Only the first returned row is kept.
		/// </summary>
		[InverseProperty("WsRegencyRequestTransVehicleFKs")]
		[ForeignKey("VehicleFK")]
		public virtual Vehicle VehicleVehicleFK
		{
			get
			{
				return 
				 
				(VehicleFK < 1 ? null :
				 
					__VehicleVehicleFK ?? (__VehicleVehicleFK = DTO.Vehicle_X("SP_tblVehicle_S1 " + VehicleFK.ToString()).FirstOrDefault())
				);
			}
		}
		

		//SysData
		private static string _spSysData = "SP_WsRegencyRequestTrans_SysData1";
        /// <summary>
        /// The procedure name is static, so setting it changes the query for every instance and
        /// every request in the process. The getter is private, so only this class reads it.
        /// </summary>
        #if REPEAT // built in WsRegencyRequestTrans.Mapped.cs
        public static string SysDataSP { private get { return WsRegencyRequestTrans._spSysData; } set { WsRegencyRequestTrans._spSysData = value; } }
        #endif

		/// <summary>
		/// Doubles each single quote so the search fits inside the quoted SQL literal below. For
		/// example, O'Neil becomes O''Neil. The leading "" + keeps the concatenation from producing
		/// null.
		/// </summary>
		private static string SqlText(string search)
		{
			return ("" + search).Replace("'", "''");
		}
		
		/// <summary>
		/// Builds the paged browse call. The user and session ids fall back to "0" when missing
		/// from the session. Page numbers use the invariant culture so no locale digit grouping
		/// ends up in the SQL text.
		/// </summary>
		#if REPEAT // built in WsRegencyRequestTrans.Mapped.cs
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
            return "call " + SysDataSP + " ( " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", '" + SqlText(search) + "'"
                + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + " )";
        }
		#endif
		/// <summary>
		/// Navigation calls pass a mode after the search: 1 first, 2 last, 3 previous, 4 next. The
		/// id is the row to move from. All four must keep the same argument order as ALL, because
		/// they share one procedure.
		/// </summary>
		#if REPEAT // built in WsRegencyRequestTrans.Mapped.cs
		public static string RowFirst(int id, string search="")
        {
            return "call " + SysDataSP + " ( " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", '" + SqlText(search) + "'"
                + ", '" + 1 + "', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "' )";
        }
		public static string RowLast(int id, string search="")
        {
            return "call " + SysDataSP + " ( " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", '" + SqlText(search) + "'"
                + ", '" + 2 + "', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "' )";
        }
		public static string RowPrevious(int id, string search="")
        {
            return "call " + SysDataSP + " ( " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", '" + SqlText(search) + "'"
                + ", '" + 3 + "', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "' )";
        }
        public static string RowNext(int id, string search="")
        {
            return "call " + SysDataSP + " ( " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", '" + SqlText(search) + "'"
                + ", '" + 4 + "', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "' )";
        }
		#endif
		

		/// <summary>
		/// Backing fields are hidden from the debugger so that only the public properties show when
		/// inspecting a row.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int __EntryID;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int __WsRegencyRequestFK ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int __CustomerFK ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int __VehicleFK ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __Status ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __StatusCode ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __Message ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __FirstName ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __LastName ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __Mobile ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __StreetAddress ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __Lga ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __AddressState ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __Occupation ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __VehicleRegNo ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __ChassisNo ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __EngineNo ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __MeansOfId ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __MeansOfIdNo ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __Utility ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __VehicleManufacturer ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __VehicleModel ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __VehicleBodyType ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __Email ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? __DOB ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __Gender ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private short? __EngineCapacity ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private short? __VehicleYear ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __VehicleUsage ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __VehicleColour ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __InsuredName ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __AccountType ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __CompanyName ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __PolicyType ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? __PolicyStartDate ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __PolicyCover ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? __CreatedBy ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? __CreatedOn ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? __UpdatedBy ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? __UpdatedOn ;

		/// <summary>
		/// Non-nullable, so the writer always emits it. False is written out rather than skipped.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool __IsDeleted ;

		/// <summary>
		/// Always written by the writer, including 0.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long __SysRowVersion ;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string __SysRef ;

		/// <summary>
		/// Caches for the lazily loaded parents. A null value means the parent has not been loaded
		/// yet or its key is below 1. Once set, a cache is never cleared by this class.
		/// </summary>
		private WsRegencyRequest __WsRegencyRequestWsRegencyRequestFK ;

		private Customer __CustomerCustomerFK ;

		private Vehicle __VehicleVehicleFK ;
	}
}
