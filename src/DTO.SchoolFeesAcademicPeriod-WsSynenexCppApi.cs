using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		#region SchoolFeesAcademicPeriod
		
		/// <summary>
		/// This entity has only the reader overload. To map from a SQL string, a caller has to
		/// obtain the reader itself and pass it in.
		/// </summary>
		public static List<SchoolFeesAcademicPeriod> SchoolFeesAcademicPeriod(SqlDataReader rdr)
		{
			// A using block accepts a null reference and simply skips Dispose, so the null check
			// can sit inside it. A non-null reader is always disposed when this method returns or
			// throws. The caller must not read from it afterwards.
			using (rdr)
			{
				// A null reader gives null, while a reader with no rows gives an empty list.
				// Callers have to tell these two results apart.
				if (rdr == null) return null;
				var ret = new List<SchoolFeesAcademicPeriod>();
				// Only the current result set is read, because NextResult is never called. If the
				// SQL returns several result sets, every set after the first is ignored.
				while (rdr.Read())
				{
					// Every column is looked up by name. The query must return all of the names
					// listed here, or the indexer throws before any row is added. Column order in
					// the SELECT does not matter.
					var item = new SchoolFeesAcademicPeriod(){
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						SchoolYearFK = Utils.GetDBInt32(rdr["SchoolYearFK"], 0),
						AcademicPeriodFK = Utils.GetDBInt32(rdr["AcademicPeriodFK"], 0),
						BillItemFK = Utils.GetDBInt32(rdr["BillItemFK"], 0),
						Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
						DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
						DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					// Rows are added in the order the reader returns them, with no sorting or
					// removal of duplicates. Any ordering must come from the query.
					ret.Add(item);
				}
				return ret;
			}
		}
		#endregion
		
		#region BackupCall
		
		public static async Task<List<BackupCall>> BackupCall(string sql)
		{
			// Only getting the reader is awaited. The rows are then read synchronously on the
			// continuation by the reader overload.
			var rdr = await Utils.V(sql);
			// The reader is handed off here and closed by the overload through its using block. A
			// null reader from GetReader comes back to the caller as null.
			return BackupCall(rdr);
		}
		
		/// <summary>
		/// This is the synchronous counterpart of BackupCall(string). It goes through Utils.W
		/// instead of the awaited GetReader and uses the same row mapping.
		/// </summary>
		public static List<BackupCall> BackupCall_X(string sql)
		{
			return BackupCall(Utils.W(sql));
		}
		
		/// <summary>
		/// Rows become BackupCall records. A query that leaves out CallDurationSeconds fails even
		/// if every other column is present.
		/// </summary>
		public static List<BackupCall> BackupCall(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var ret = new List<BackupCall>();
				while (rdr.Read())
				{
					// CalledNumber and CalledContactFK are both mapped, so a call can carry a
					// number, a contact reference, or both.
					var item = new BackupCall(){
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						GarvaliaDeviceFK = Utils.GetDBInt32(rdr["GarvaliaDeviceFK"], 0),
						CallerName = Utils.GetDBString(rdr["CallerName"], ""),
						CalledNumber = Utils.GetDBDecimalNull(rdr["CalledNumber"], 0),
						CalledContactFK = Utils.GetDBInt32Null(rdr["CalledContactFK"]),
						CallTypeFK = Utils.GetDBInt32Null(rdr["CallTypeFK"]),
						CallTime = Utils.GetDBDateTime(rdr["CallTime"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
						CallDurationSeconds = Utils.GetDBInt32Null(rdr["CallDurationSeconds"]),
					};
					ret.Add(item);
				}
				return ret;
			}
		}
		#endregion
		
		#region BackupContact
		
		public static async Task<List<BackupContact>> BackupContact(string sql)
		{
			var rdr = await Utils.V(sql);
			return BackupContact(rdr);
		}
		
		public static List<BackupContact> BackupContact_X(string sql)
		{
			return BackupContact(Utils.W(sql));
		}
		
		/// <summary>
		/// Rows become BackupContact records. The null and empty rules match BackupCall, and the
		/// reader is closed on return.
		/// </summary>
		public static List<BackupContact> BackupContact(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var ret = new List<BackupContact>();
				while (rdr.Read())
				{
					var item = new BackupContact(){
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						GarvaliaDeviceFK = Utils.GetDBInt32(rdr["GarvaliaDeviceFK"], 0),
						ContactName = Utils.GetDBString(rdr["ContactName"], ""),
						ContactNumber = Utils.GetDBInt32(rdr["ContactNumber"], 0),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					ret.Add(item);
				}
				return ret;
			}
		}
		#endregion
		
		#region CallType
		
		#if REPEAT // built in DTO.CallType-WsNqrAPI.cs
		public static async Task<List<CallType>> CallType(string sql)
		{
			var rdr = await Utils.V(sql);
			return CallType(rdr);
		}
		#endif
		
		public static List<CallType> CallType_X(string sql)
		{
			return CallType(Utils.W(sql));
		}
		
		/// <summary>
		/// Rows become CallType records. This query needs no SysRef column, because none is read
		/// here.
		/// </summary>
		public static List<CallType> CallType(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var ret = new List<CallType>();
				while (rdr.Read())
				{
					// The column set is shorter than in the other regions: no SysRef. SQL shared
					// with other regions must still match these names.
					var item = new CallType(){
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						CallTypeName = Utils.GetDBString(rdr["CallTypeName"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
					};
					ret.Add(item);
				}
				return ret;
			}
		}
		#endregion
		
		#region WsBraberexApi
		
		public static async Task<List<WsBraberexApi>> WsBraberexApi(string sql)
		{
			var rdr = await Utils.V(sql);
			return WsBraberexApi(rdr);
		}
		
		public static List<WsBraberexApi> WsBraberexApi_X(string sql)
		{
			return WsBraberexApi(Utils.W(sql));
		}
		
		/// <summary>
		/// Rows become WsBraberexApi records. Each row holds the endpoint, HTTP method and XML
		/// root names for one FunctionName.
		/// </summary>
		public static List<WsBraberexApi> WsBraberexApi(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var ret = new List<WsBraberexApi>();
				while (rdr.Read())
				{
					// The XmlRoot, XmlRootHdr, XmlRootIn and XmlRootOut columns are all required
					// names in the result, even when their values are empty.
					var item = new WsBraberexApi(){
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						FunctionName = Utils.GetDBString(rdr["FunctionName"], ""),
						HttpEndPoint = Utils.GetDBString(rdr["HttpEndPoint"], ""),
						HttpMethod = Utils.GetDBString(rdr["HttpMethod"], ""),
						XmlRoot = Utils.GetDBString(rdr["XmlRoot"], ""),
						XmlRootHdr = Utils.GetDBString(rdr["XmlRootHdr"], ""),
						XmlRootIn = Utils.GetDBString(rdr["XmlRootIn"], ""),
						XmlRootOut = Utils.GetDBString(rdr["XmlRootOut"], ""),
						Notes = Utils.GetDBString(rdr["Notes"], ""),
						HttpResponseEndPoint = Utils.GetDBString(rdr["HttpResponseEndPoint"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
					};
					ret.Add(item);
				}
				return ret;
			}
		}
		#endregion
		
		#region WsBraberexPmtRequest
		
		public static async Task<List<WsBraberexPmtRequest>> WsBraberexPmtRequest(string sql)
		{
			var rdr = await Utils.V(sql);
			return WsBraberexPmtRequest(rdr);
		}
		
		public static List<WsBraberexPmtRequest> WsBraberexPmtRequest_X(string sql)
		{
			return WsBraberexPmtRequest(Utils.W(sql));
		}
		
		/// <summary>
		/// Rows become WsBraberexPmtRequest records. The result must include every one of the 35
		/// columns read below.
		/// </summary>
		public static List<WsBraberexPmtRequest> WsBraberexPmtRequest(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var ret = new List<WsBraberexPmtRequest>();
				while (rdr.Read())
				{
					// EncryptedPin is copied as it is read, with no decoding in this method.
					var item = new WsBraberexPmtRequest(){
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						WsBraberexApiFK = Utils.GetDBInt32(rdr["WsBraberexApiFK"], 0),
						ReqDirection = Utils.GetDBString(rdr["ReqDirection"], ""),
						ReqAction = Utils.GetDBString(rdr["ReqAction"], ""),
						ReqId = Utils.GetDBString(rdr["ReqId"], ""),
						terminalId = Utils.GetDBString(rdr["terminalId"], ""),
						transactionID = Utils.GetDBString(rdr["transactionID"], ""),
						companyName = Utils.GetDBString(rdr["companyName"], ""),
						EncryptedPin = Utils.GetDBString(rdr["EncryptedPin"], ""),
						Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
						ReferenceId = Utils.GetDBString(rdr["ReferenceId"], ""),
						SenderName = Utils.GetDBString(rdr["SenderName"], ""),
						EndPoint = Utils.GetDBString(rdr["EndPoint"], ""),
						Terminalcard = Utils.GetDBString(rdr["Terminalcard"], ""),
						SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0),
						totalFailed = Utils.GetDBDecimalNull(rdr["totalFailed"], 0),
						totalSuccess = Utils.GetDBDecimalNull(rdr["totalSuccess"], 0),
						error = Utils.GetDBString(rdr["error"], ""),
						message = Utils.GetDBString(rdr["message"], ""),
						DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
						CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),
						ProcessingCharge = Utils.GetDBDecimalNull(rdr["ProcessingCharge"], 0),
						ProcessingBankAccountFK = Utils.GetDBInt32Null(rdr["ProcessingBankAccountFK"]),
						AggregatorCharge = Utils.GetDBDecimalNull(rdr["AggregatorCharge"], 0),
						AggregatorBankAccountFK = Utils.GetDBInt32Null(rdr["AggregatorBankAccountFK"]),
						IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]),
						IceCheckFK = Utils.GetDBInt32Null(rdr["IceCheckFK"]),
						IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					ret.Add(item);
				}
				return ret;
			}
		}
		#endregion
		
		#region WsBraberexPmtRequestTrans
		
		public static async Task<List<WsBraberexPmtRequestTrans>> WsBraberexPmtRequestTrans(string sql)
		{
			var rdr = await Utils.V(sql);
			return WsBraberexPmtRequestTrans(rdr);
		}
		
		public static List<WsBraberexPmtRequestTrans> WsBraberexPmtRequestTrans_X(string sql)
		{
			return WsBraberexPmtRequestTrans(Utils.W(sql));
		}
		
		/// <summary>
		/// Rows become WsBraberexPmtRequestTrans records. WsBraberexPmtRequestFK links each
		/// transaction row to its request row.
		/// </summary>
		public static List<WsBraberexPmtRequestTrans> WsBraberexPmtRequestTrans(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var ret = new List<WsBraberexPmtRequestTrans>();
				while (rdr.Read())
				{
					// IcePaymentFK and EmployeeNetPayFK are nullable references. Either may be
					// absent on a row.
					var item = new WsBraberexPmtRequestTrans(){
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						WsBraberexPmtRequestFK = Utils.GetDBInt32(rdr["WsBraberexPmtRequestFK"], 0),
						uniqueId = Utils.GetDBInt32(rdr["uniqueId"], 0),
						BankCode = Utils.GetDBString(rdr["BankCode"], ""),
						AccountID = Utils.GetDBString(rdr["AccountID"], ""),
						BeneficiaryName = Utils.GetDBString(rdr["BeneficiaryName"], ""),
						Narration = Utils.GetDBString(rdr["Narration"], ""),
						Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
						BeneficiaryFK = Utils.GetDBInt32(rdr["BeneficiaryFK"], 0),
						status = Utils.GetDBString(rdr["status"], ""),
						message = Utils.GetDBString(rdr["message"], ""),
						IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
						EmployeeNetPayFK = Utils.GetDBInt32Null(rdr["EmployeeNetPayFK"]),
						BraberexPostedDate = Utils.GetDBDateTimeNull(rdr["BraberexPostedDate"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					ret.Add(item);
				}
				return ret;
			}
		}
		#endregion
		
		#region BilledPreviousYearsArrears
		
		public static async Task<List<BilledPreviousYearsArrears>> BilledPreviousYearsArrears(string sql)
		{
			var rdr = await Utils.V(sql);
			return BilledPreviousYearsArrears(rdr);
		}
		
		public static List<BilledPreviousYearsArrears> BilledPreviousYearsArrears_X(string sql)
		{
			return BilledPreviousYearsArrears(Utils.W(sql));
		}
		
		/// <summary>
		/// Rows become BilledPreviousYearsArrears records. Period values are read as pYear (Int16)
		/// and pMonth (Byte).
		/// </summary>
		public static List<BilledPreviousYearsArrears> BilledPreviousYearsArrears(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var ret = new List<BilledPreviousYearsArrears>();
				while (rdr.Read())
				{
					// Each billed target (property, meter, vehicle, customer) has its own nullable
					// FK. The mapper sets whichever ones the row holds and does not check that
					// only one is set.
					var item = new BilledPreviousYearsArrears(){
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"], 0),
						BillItemFK = Utils.GetDBInt32(rdr["BillItemFK"], 0),
						pYear = Utils.GetDBInt16(rdr["pYear"], 0),
						pMonth = Utils.GetDBByte(rdr["pMonth"], 0),
						Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
						CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
						BilledPropertyFK = Utils.GetDBInt32Null(rdr["BilledPropertyFK"]),
						BilledMeterFK = Utils.GetDBInt32Null(rdr["BilledMeterFK"]),
						BilledVehicleFK = Utils.GetDBInt32Null(rdr["BilledVehicleFK"]),
						BilledCustomerFK = Utils.GetDBInt32Null(rdr["BilledCustomerFK"]),
						WebGUID = Utils.GetDBString(rdr["WebGUID"], ""),
						IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
						BillHeaderFK = Utils.GetDBInt32Null(rdr["BillHeaderFK"]),
					};
					ret.Add(item);
				}
				return ret;
			}
		}
		#endregion
		
		#region WsSynenexCppApi
		
		public static async Task<List<WsSynenexCppApi>> WsSynenexCppApi(string sql)
		{
			var rdr = await Utils.V(sql);
			return WsSynenexCppApi(rdr);
		}
		
		public static List<WsSynenexCppApi> WsSynenexCppApi_X(string sql)
		{
			return WsSynenexCppApi(Utils.W(sql));
		}
		
		/// <summary>
		/// Rows become WsSynenexCppApi records. The layout matches WsBraberexApi, except that
		/// XmlRootUser and XmlRootTrans replace the Hdr, In and Out roots.
		/// </summary>
		public static List<WsSynenexCppApi> WsSynenexCppApi(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var ret = new List<WsSynenexCppApi>();
				while (rdr.Read())
				{
					// This region reads no SysRef column, so SQL written for the Braberex API
					// table cannot be reused here as it stands.
					var item = new WsSynenexCppApi(){
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						FunctionName = Utils.GetDBString(rdr["FunctionName"], ""),
						HttpEndPoint = Utils.GetDBString(rdr["HttpEndPoint"], ""),
						HttpMethod = Utils.GetDBString(rdr["HttpMethod"], ""),
						XmlRoot = Utils.GetDBString(rdr["XmlRoot"], ""),
						XmlRootUser = Utils.GetDBString(rdr["XmlRootUser"], ""),
						XmlRootTrans = Utils.GetDBString(rdr["XmlRootTrans"], ""),
						Notes = Utils.GetDBString(rdr["Notes"], ""),
						HttpResponseEndPoint = Utils.GetDBString(rdr["HttpResponseEndPoint"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
					};
					ret.Add(item);
				}
				return ret;
			}
		}
		#endregion
	}
}
