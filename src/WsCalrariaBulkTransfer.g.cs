using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// All CALRARIA direct debit requests from IPP
	/// </summary>
	[Table("tbWsCalrariaBulkTransfer", Schema = "dbo")]
	public partial class WsCalrariaBulkTransfer
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _WsCalrariaApiFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ScheduleReference;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ScheduleDescription;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _EffectiveDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _DebitAccountNumber;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Username;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Password;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _SenderFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BulkPaymentDebitType;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MatrixId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ResponseCode;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ResponseMessage;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsSuccessful;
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
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _IcePaymentFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateConfirmed;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerMandateFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _IppFundingAccountFK;
		private WsCalrariaApi _WsCalrariaApiWsCalrariaApiFK;
		private CustomerBankAccount _CustomerBankAccountSenderFK;
		private IcePayment _IcePaymentIcePaymentFK;
		private CustomerMandate _CustomerMandateCustomerMandateFK;
		private IppFundingAccount _IppFundingAccountIppFundingAccountFK;

		public WsCalrariaBulkTransfer() {}
		private static string _SysDataSP = "";
		public string _ModelName {
			get {
				return "WsCalrariaBulkTransfer";
			}
		}
		public string _TableName {
			get {
				return "tbWsCalrariaBulkTransfer";
			}
		}
		public string _SelectSQL {
			get {
				return "dbo.WsCalrariaBulkTransfer_X";
			}
		}
		public override string ToString() {
			return ToStringUrlParameters(false).Replace("?", ",").Replace("&", ",").Replace("&", "");
		}

		/// <summary>
		/// Same as ToString but with parent tables and in JSON format
		/// </summary>
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("?", ",").Replace("&", ",").Replace("'", @"""").Replace(",", ",\n  ").Replace("{", "{\n  ");
		}

		public string ToStringUrlParameters(bool withParents = false) {
			return "?" + 
				((EntryID >= 1) ? $"EntryID={EntryID}&" : "") +
				((WsCalrariaApiFK >= 1) ? ( withParents ? ("WsCalrariaApiWsCalrariaApiFK="+WsCalrariaApiWsCalrariaApiFK.ToStringUrlParameters(withParents)+"&") : "WsCalrariaApiFK="+WsCalrariaApiFK+"&") : "") +
				( string.IsNullOrEmpty(ScheduleReference) ? $"ScheduleReference=&" : $"ScheduleReference={ScheduleReference}&" ) +
				( string.IsNullOrEmpty(ScheduleDescription) ? $"ScheduleDescription=&" : $"ScheduleDescription={ScheduleDescription}&" ) +
				$"EffectiveDate={EffectiveDate}&" +
				( string.IsNullOrEmpty(DebitAccountNumber) ? $"DebitAccountNumber=&" : $"DebitAccountNumber={DebitAccountNumber}&" ) +
				( string.IsNullOrEmpty(Username) ? $"Username=&" : $"Username={Username}&" ) +
				( string.IsNullOrEmpty(Password) ? $"Password=&" : $"Password=******&" ) +
				((SenderFK >= 1) ? ( withParents ? ("CustomerBankAccountSenderFK="+CustomerBankAccountSenderFK.ToStringUrlParameters(withParents)+"&") : "SenderFK="+SenderFK+"&") : "") +
				( string.IsNullOrEmpty(BulkPaymentDebitType) ? $"BulkPaymentDebitType=&" : $"BulkPaymentDebitType={BulkPaymentDebitType}&" ) +
				( string.IsNullOrEmpty(MatrixId) ? $"MatrixId=&" : $"MatrixId={MatrixId}&" ) +
				( string.IsNullOrEmpty(ResponseCode) ? $"ResponseCode=&" : $"ResponseCode={ResponseCode}&" ) +
				( string.IsNullOrEmpty(ResponseMessage) ? $"ResponseMessage=&" : $"ResponseMessage={ResponseMessage}&" ) +
				$"IsSuccessful={IsSuccessful}&" +
				( (CreatedBy == null) ? $"CreatedBy=&" : $"CreatedBy={CreatedBy}&" ) +
				( (CreatedOn == null) ? $"CreatedOn=&" : $"CreatedOn={CreatedOn}&" ) +
				( (UpdatedBy == null) ? $"UpdatedBy=&" : $"UpdatedBy={UpdatedBy}&" ) +
				( (UpdatedOn == null) ? $"UpdatedOn=&" : $"UpdatedOn={UpdatedOn}&" ) +
				$"IsDeleted={IsDeleted}&" +
				$"SysRowVersion={SysRowVersion}&" +
				( string.IsNullOrEmpty(SysRef) ? $"SysRef=&" : $"SysRef={SysRef}&" ) +
				(!IcePaymentFK.HasValue ? "" : withParents ? ("IcePaymentIcePaymentFK="+IcePaymentIcePaymentFK.ToStringUrlParameters(withParents)+"&") : "IcePaymentFK="+IcePaymentFK+"&") +
				( (DateConfirmed == null) ? $"DateConfirmed=&" : $"DateConfirmed={DateConfirmed}&" ) +
				(!CustomerMandateFK.HasValue ? "" : withParents ? ("CustomerMandateCustomerMandateFK="+CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents)+"&") : "CustomerMandateFK="+CustomerMandateFK+"&") +
				(!IppFundingAccountFK.HasValue ? "" : withParents ? ("IppFundingAccountIppFundingAccountFK="+IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents)+"&") : "IppFundingAccountFK="+IppFundingAccountFK+"&") +
				"";
		}

		public string ToStringUrl() {
			return ToStringUrlParameters(false).Replace("?","").Replace("&","");
		}

		[InverseProperty("WsCalrariaBulkTransferWsCalrariaApiFKs")]
		[ForeignKey("WsCalrariaApiFK")]
		public virtual WsCalrariaApi WsCalrariaApiWsCalrariaApiFK {
			get {
				if(WsCalrariaApiFK >= 1) {
					if (_WsCalrariaApiWsCalrariaApiFK == null) {
						_WsCalrariaApiWsCalrariaApiFK = DTO.WsCalrariaApi_X("SELECT * FROM tbWsCalrariaApi WHERE EntryID = " + WsCalrariaApiFK).FirstOrDefault();
					}
				}
				else return null;
				return _WsCalrariaApiWsCalrariaApiFK;
			}
		}

		[InverseProperty("WsCalrariaBulkTransferSenderFKs")]
		[ForeignKey("SenderFK")]
		public virtual CustomerBankAccount CustomerBankAccountSenderFK {
			get {
				if(SenderFK >= 1) {
					if (_CustomerBankAccountSenderFK == null) {
						_CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + SenderFK).FirstOrDefault();
					}
				}
				else return null;
				return _CustomerBankAccountSenderFK;
			}
		}

	    [ForeignKey("IcePaymentFK")]
	    [InverseProperty("WsCalrariaBulkTransferIcePaymentFKs")]
		public virtual IcePayment IcePaymentIcePaymentFK {
			get {
				if(IcePaymentFK.HasValue) {
					if (_IcePaymentIcePaymentFK == null) {
						_IcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + IcePaymentFK).FirstOrDefault();
					}
				}
				else return null;
				return _IcePaymentIcePaymentFK;
			}
		}

	    [ForeignKey("CustomerMandateFK")]
	    [InverseProperty("WsCalrariaBulkTransferCustomerMandateFKs")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK {
			get {
				if(CustomerMandateFK.HasValue) {
					if (_CustomerMandateCustomerMandateFK == null) {
					_CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + CustomerMandateFK).FirstOrDefault();
					}
				}
				else return null;
				return _CustomerMandateCustomerMandateFK;
			}
		}

	    [ForeignKey("IppFundingAccountFK")]
	    [InverseProperty("WsCalrariaBulkTransferIppFundingAccountFKs")]
		public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK {
			get {
				if(IppFundingAccountFK.HasValue) {
					if (_IppFundingAccountIppFundingAccountFK == null) {
					_IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM tbIppFundingAccount WHERE EntryID = " + IppFundingAccountFK).FirstOrDefault();
					}
				}
				else return null;
				return _IppFundingAccountIppFundingAccountFK;
			}
		}

		/// <summary>
		/// Get master rows using this Model. Child-Masters = all, otherwise to show parents on pages
		/// </summary>
		public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalWsCalrariaBulkTransferFKs(string sqlFilter = "") {
			var items = DTO.CustomerMandateApproval(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCustomerMandateApproval] WHERE WsCalrariaBulkTransferFK=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
			return await Task.FromResult(items);
		}

		/// <summary>
		/// Get masters using this Model. Child-Masters = all, otherwise to show parents on pages
		/// </summary>
		public virtual async Task<ICollection<WsCalrariaBulkTransferTrans>> WsCalrariaBulkTransferTransWsCalrariaBulkTransferFKs(string sqlFilter = "") {
			var items = DTO.WsCalrariaBulkTransferTrans(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsCalrariaBulkTransferTrans] WHERE WsCalrariaBulkTransferFK=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
			return await Task.FromResult(items);
		}

		public static string SysDataSP { private get { return _SysDataSP;} set { _SysDataSP = value; } }
		public static string ALL(string search = "", int pageNo=1, int pageSize=25) {
			return $"EXEC dbo.{SysDataSP}_X @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @sqlWhere={Utils.valNull(search)}, @PageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowFirst(int id, string search = "") {
			return $"EXEC dbo.{SysDataSP}_X @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @sqlWhere={Utils.valNull(search)}, @FirstRecordBeforeThisID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowLast(int id, string search = "") {
			return $"EXEC dbo.{SysDataSP}_X @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @sqlWhere={Utils.valNull(search)}, @LastRecordAfterThisID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowPrevious(int id, string search = "") {
			return $"EXEC dbo.{SysDataSP}_X @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @sqlWhere={Utils.valNull(search)}, @GoToPreviousIDfrom={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowNext(int id, string search = "") {
			return $"EXEC dbo.{SysDataSP}_X @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @sqlWhere={Utils.valNull(search)}, @GoToNextIDfrom={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string BulkPaymentDebitType { get { return _BulkPaymentDebitType; } set { _BulkPaymentDebitType = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int? CustomerMandateFK { get { return _CustomerMandateFK; } set { _CustomerMandateFK = value; } }
		public DateTime? DateConfirmed { get { return _DateConfirmed; } set { _DateConfirmed = value; } }
		public string DebitAccountNumber { get { return _DebitAccountNumber; } set { _DebitAccountNumber = value; } }
		public DateTime EffectiveDate { get { return _EffectiveDate; } set { _EffectiveDate = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public int? IcePaymentFK { get { return _IcePaymentFK; } set { _IcePaymentFK = value; } }
		public int? IppFundingAccountFK { get { return _IppFundingAccountFK; } set { _IppFundingAccountFK = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsSuccessful { get { return _IsSuccessful; } set { _IsSuccessful = value; } }
		public string MatrixId { get { return _MatrixId; } set { _MatrixId = value; } }
		public string Password { get { return _Password; } set { _Password = value; } }
		public string ResponseCode { get { return _ResponseCode; } set { _ResponseCode = value; } }
		public string ResponseMessage { get { return _ResponseMessage; } set { _ResponseMessage = value; } }
		public string ScheduleDescription { get { return _ScheduleDescription; } set { _ScheduleDescription = value; } }
		public string ScheduleReference { get { return _ScheduleReference; } set { _ScheduleReference = value; } }
		public int SenderFK { get { return _SenderFK; } set { _SenderFK = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public string Username { get { return _Username; } set { _Username = value; } }
		public int WsCalrariaApiFK { get { return _WsCalrariaApiFK; } set { _WsCalrariaApiFK = value; } }
	}
}
