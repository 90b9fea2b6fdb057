/*
 * Turns SQL query results into typed lists of row objects for share types, assessment types,
 * payment checks, payments, and bank account balance, statement and statement transaction records.
 * For most record types there are three methods: an async one that awaits Utils.V on the SQL text,
 * an _X one that calls Utils.W without awaiting, and an overload taking a SqlDataReader that does
 * the column mapping. Both string forms pass their reader straight to that overload, so each
 * type's column mapping sits in one place. Each mapper disposes the reader it is given and reads
 * columns by name, so the SQL must return every column the mapper names.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{

		/// <summary>
		/// Maps each share-type row to a ShareType, copying the name together with the standard
		/// audit columns: creator, updater, their timestamps, the soft-delete flag and the row
		/// version.
		/// </summary>
		public static List<ShareType> ShareType(SqlDataReader rdr) {
			// The using block disposes the reader when the loop ends or when a column read throws.
			// A null reference is allowed in a using statement, so the null check inside it
			// returns null without error. A reader with no rows yields an empty list, not null.
			// Columns are looked up by name, so a query selecting only EntryID and ShareTypeName
			// fails with IndexOutOfRangeException when it reaches CreatedBy. The helpers ending in
			// Null fill nullable properties such as CreatedOn, while GetDBInt32, GetDBBool and
			// GetDBInt64 fill non-nullable ones.
			using (rdr) { if (rdr == null) return null;    List<ShareType> s = new List<ShareType>();    while (rdr.Read()) {         ShareType ba = new ShareType();   ba.EntryID = Utils.GetDBInt32(rdr["EntryID"]);  ba.ShareTypeName = Utils.GetDBString(rdr["ShareTypeName"]);  ba.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);  ba.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);  ba.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);  ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);  ba.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]);  ba.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]);  s.Add(ba); } return s; } }

		/// <summary>
		/// Async entry point: the awaited reader from Utils.V goes straight to the mapping
		/// overload. If V yields null, the caller therefore gets a null list rather than an empty
		/// one.
		/// </summary>
		public static async Task<List<AssessmentType>> AssessmentType(string sql)
		{
			return AssessmentType(await Utils.V(sql));
		}

		/// <summary>
		/// Blocking counterpart of the async method, with the same mapping and the same null
		/// behaviour. The reader comes from Utils.W instead of being awaited.
		/// </summary>
		public static List<AssessmentType> AssessmentType_X(string sql)
		{
			return AssessmentType(Utils.W(sql));
		}
		/// <summary>
		/// Has the same shape as the ShareType mapper, with AssessmentTypeName in place of
		/// ShareTypeName. The caller hands over the reader and must not use it afterwards, because
		/// it is disposed here.
		/// </summary>
		public static List<AssessmentType> AssessmentType(SqlDataReader rdr) {
			// The audit columns CreatedBy, CreatedOn, UpdatedBy and UpdatedOn are read with the
			// nullable helpers. IsDeleted and SysRowVersion use the non-nullable ones, so those
			// two must be present on every row.
			using (rdr) { if (rdr == null) return null;    List<AssessmentType> s = new List<AssessmentType>();    while (rdr.Read()) {         AssessmentType ba = new AssessmentType();   ba.EntryID = Utils.GetDBInt32(rdr["EntryID"]);  ba.AssessmentTypeName = Utils.GetDBString(rdr["AssessmentTypeName"]);  ba.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);  ba.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);  ba.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);  ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);  ba.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]);  ba.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]);  s.Add(ba); } return s; } }

		/// <summary>
		/// Async form for payment-check rows; it returns whatever the reader overload below
		/// produces, including null.
		/// </summary>
		public static async Task<List<IceCheck>> IceCheck(string sql)
		{
			return IceCheck(await Utils.V(sql));
		}

		/// <summary>
		/// Synchronous form for payment checks, using the reader from Utils.W.
		/// </summary>
		public static List<IceCheck> IceCheck_X(string sql)
		{
			return IceCheck(Utils.W(sql));
		}
		/// <summary>
		/// Maps payment-check rows. PaymentModeFK, PaymentDate, AmountPaid, BankPaidIntoFK,
		/// AccountPaidIntoFK, ObjectsFK, Eid and IsWithdrawal use the non-nullable helpers. The
		/// currency and payer keys, the API check and confirmation dates, DateConfirmed and
		/// BalanceFromBank use the Null helpers, so those can be empty on a row.
		/// </summary>
		public static List<IceCheck> IceCheck(SqlDataReader rdr) {
			// Every named column, including Clientname and ipAddress, must exist in the result
			// set. Because lookup is by name, the order of columns in the SELECT does not matter,
			// but a missing one stops the whole list on the first row.
			using (rdr) { if (rdr == null) return null;    List<IceCheck> s = new List<IceCheck>();    while (rdr.Read()) {         IceCheck ba = new IceCheck();   ba.EntryID = Utils.GetDBInt32(rdr["EntryID"]);  ba.PaymentModeFK = Utils.GetDBInt32(rdr["PaymentModeFK"]);  ba.PaymentDate = Utils.GetDBDateTime(rdr["PaymentDate"]);  ba.AmountPaid = Utils.GetDBDecimal(rdr["AmountPaid"]);  ba.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);  ba.BankPaidIntoFK = Utils.GetDBInt32(rdr["BankPaidIntoFK"]);  ba.PaymentReference = Utils.GetDBString(rdr["PaymentReference"]);  ba.PayerAccountFK = Utils.GetDBInt32Null(rdr["PayerAccountFK"]);  ba.PayerFK = Utils.GetDBInt32Null(rdr["PayerFK"]);  ba.ApiCheckDate = Utils.GetDBDateTimeNull(rdr["ApiCheckDate"]);  ba.ApiConfirmedDate = Utils.GetDBDateTimeNull(rdr["ApiConfirmedDate"]);  ba.BankUniqueID = Utils.GetDBString(rdr["BankUniqueID"]);  ba.AccountPaidIntoFK = Utils.GetDBInt32(rdr["AccountPaidIntoFK"]);  ba.ObjectsFK = Utils.GetDBInt32(rdr["ObjectsFK"]);  ba.Eid = Utils.GetDBInt32(rdr["Eid"]);  ba.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);  ba.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);  ba.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);  ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);  ba.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]);  ba.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]);  ba.SysRef = Utils.GetDBString(rdr["SysRef"]);  ba.IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]);  ba.IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]);  ba.DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]);  ba.CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]);  ba.IsWithdrawal = Utils.GetDBBool(rdr["IsWithdrawal"]);  ba.PostedBy = Utils.GetDBInt32Null(rdr["PostedBy"]);  ba.ipAddress = Utils.GetDBString(rdr["ipAddress"]);  ba.BalanceFromBank = Utils.GetDBDecimalNull(rdr["BalanceFromBank"]);  ba.Clientname = Utils.GetDBString(rdr["Clientname"]);  s.Add(ba); } return s; } }

		/// <summary>
		/// Async form for payment rows; a null reader from Utils.V gives a null list.
		/// </summary>
		public static async Task<List<IcePayment>> IcePayment(string sql)
		{
			return IcePayment(await Utils.V(sql));
		}

		public static List<IcePayment> IcePayment_X(string sql)
		{
			return IcePayment(Utils.W(sql));
		}
		/// <summary>
		/// Maps payment rows, each linked to a check through IceCheckFK. Only EntryID, IceCheckFK,
		/// AmountPaid, PaymentBeneficiary, PaymentTo, IsDeleted, SysRowVersion, ApiStatus,
		/// IsReversal and PaymentDate are read with non-nullable helpers.
		/// </summary>
		public static List<IcePayment> IcePayment(SqlDataReader rdr) {
			// ObjectsFK and Eid are read here with GetDBInt32Null, whereas the IceCheck mapper
			// reads columns of the same names with GetDBInt32. The assessment, withholding, sweep
			// and API fields are all optional, so a row can carry just an amount, beneficiary and
			// date.
			using (rdr) { if (rdr == null) return null;    List<IcePayment> s = new List<IcePayment>();    while (rdr.Read()) {         IcePayment ba = new IcePayment();   ba.EntryID = Utils.GetDBInt32(rdr["EntryID"]);  ba.IceCheckFK = Utils.GetDBInt32(rdr["IceCheckFK"]);  ba.AmountPaid = Utils.GetDBDecimal(rdr["AmountPaid"]);  ba.PaymentBeneficiary = Utils.GetDBInt32(rdr["PaymentBeneficiary"]);  ba.PaymentTo = Utils.GetDBInt32(rdr["PaymentTo"]);  ba.PaymentCount = Utils.GetDBInt32Null(rdr["PaymentCount"]);  ba.AssessmentAmount = Utils.GetDBDecimalNull(rdr["AssessmentAmount"]);  ba.AssessmentCurrencyFK = Utils.GetDBInt32Null(rdr["AssessmentCurrencyFK"]);  ba.AssessmentReference = Utils.GetDBString(rdr["AssessmentReference"]);  ba.AssessmentTypeFK = Utils.GetDBInt32Null(rdr["AssessmentTypeFK"]);  ba.AssessmentPeriodStart = Utils.GetDBDateTimeNull(rdr["AssessmentPeriodStart"]);  ba.AssessmentPeriodEnd = Utils.GetDBDateTimeNull(rdr["AssessmentPeriodEnd"]);  ba.BeneficiaryTaxID = Utils.GetDBString(rdr["BeneficiaryTaxID"]);  ba.FirsTin = Utils.GetDBString(rdr["FirsTin"]);  ba.JtbTin = Utils.GetDBString(rdr["JtbTin"]);  ba.AssessmentLocationFK = Utils.GetDBInt32Null(rdr["AssessmentLocationFK"]);  ba.WhtContractTypeFK = Utils.GetDBInt32Null(rdr["WhtContractTypeFK"]);  ba.WhtContractAmount = Utils.GetDBDecimalNull(rdr["WhtContractAmount"]);  ba.WhtRatePercent = Utils.GetDBDecimalNull(rdr["WhtRatePercent"]);  ba.Notes = Utils.GetDBString(rdr["Notes"]);  ba.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);  ba.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);  ba.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);  ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);  ba.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]);  ba.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]);  ba.SysRef = Utils.GetDBString(rdr["SysRef"]);  ba.IceReference = Utils.GetDBString(rdr["IceReference"]);  ba.EmailSentDate = Utils.GetDBDateTimeNull(rdr["EmailSentDate"]);  ba.SweepAccountFK = Utils.GetDBInt32Null(rdr["SweepAccountFK"]);  ba.DateSwept = Utils.GetDBDateTimeNull(rdr["DateSwept"]);  ba.SweepReference = Utils.GetDBString(rdr["SweepReference"]);  ba.ApiMessage = Utils.GetDBString(rdr["ApiMessage"]);  ba.ApiResponse = Utils.GetDBString(rdr["ApiResponse"]);  ba.ApiStatus = Utils.GetDBBool(rdr["ApiStatus"]);  ba.ReceiptUrl = Utils.GetDBString(rdr["ReceiptUrl"]);  ba.EbsEntryID = Utils.GetDBInt32Null(rdr["EbsEntryID"]);  ba.IsReversal = Utils.GetDBBool(rdr["IsReversal"]);  ba.InvoiceItemFK = Utils.GetDBInt32Null(rdr["InvoiceItemFK"]);  ba.PayItemFK = Utils.GetDBInt32Null(rdr["PayItemFK"]);  ba.WsWrittenPaymentTransFK = Utils.GetDBInt32Null(rdr["WsWrittenPaymentTransFK"]);  ba.BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]);  ba.ProcessingFee = Utils.GetDBDecimalNull(rdr["ProcessingFee"]);  ba.PaymentDate = Utils.GetDBDateTime(rdr["PaymentDate"]);  ba.SelectionPurposeFK = Utils.GetDBInt32Null(rdr["SelectionPurposeFK"]);  ba.IceCheckMandateFK = Utils.GetDBInt32Null(rdr["IceCheckMandateFK"]);  ba.IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]);  ba.ObjectsFK = Utils.GetDBInt32Null(rdr["ObjectsFK"]);  ba.Eid = Utils.GetDBInt32Null(rdr["Eid"]);  ba.PostedBy = Utils.GetDBInt32Null(rdr["PostedBy"]);  ba.JobFK = Utils.GetDBInt32Null(rdr["JobFK"]);  ba.PayHistoryRemittanceFK = Utils.GetDBInt32Null(rdr["PayHistoryRemittanceFK"]);  ba.InvoiceFK = Utils.GetDBInt32Null(rdr["InvoiceFK"]);  ba.Clientname = Utils.GetDBString(rdr["Clientname"]);  s.Add(ba); } return s; } }

		/// <summary>
		/// Async form for account balance rows.
		/// </summary>
		public static async Task<List<WsUbnAccountBalance>> WsUbnAccountBalance(string sql)
		{
			return WsUbnAccountBalance(await Utils.V(sql));
		}

		public static List<WsUbnAccountBalance> WsUbnAccountBalance_X(string sql)
		{
			return WsUbnAccountBalance(Utils.W(sql));
		}
		/// <summary>
		/// Maps balance responses stored against a token (WsUbnAuthorizationTokenFK) and a customer
		/// bank account. RequestDate is required, while ResponseDate may be null.
		/// </summary>
		public static List<WsUbnAccountBalance> WsUbnAccountBalance(SqlDataReader rdr) {
			// Debit and credit figures arrive as separate nullable columns: the cleared, opening
			// and closing balance pairs. The mapper copies each value unchanged and computes
			// nothing, so NetBalance, TotalBalance and AvailableBalanceToWithdraw are exactly what
			// the query returned. FlagStaff, FlgEmployeeAccount, HasCot and HasImage use the
			// non-nullable bool helper.
			using (rdr) { if (rdr == null) return null;    List<WsUbnAccountBalance> s = new List<WsUbnAccountBalance>();    while (rdr.Read()) {         WsUbnAccountBalance ba = new WsUbnAccountBalance();   ba.EntryID = Utils.GetDBInt32(rdr["EntryID"]);  ba.WsUbnAuthorizationTokenFK = Utils.GetDBInt32(rdr["WsUbnAuthorizationTokenFK"]);  ba.CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"]);  ba.RequestDate = Utils.GetDBDateTime(rdr["RequestDate"]);  ba.ResponseDate = Utils.GetDBDateTimeNull(rdr["ResponseDate"]);  ba.AccountCurrency = Utils.GetDBString(rdr["AccountCurrency"]);  ba.AccountName = Utils.GetDBString(rdr["AccountName"]);  ba.AccountNo = Utils.GetDBString(rdr["AccountNo"]);  ba.AccountProduct = Utils.GetDBString(rdr["AccountProduct"]);  ba.AccountStatus = Utils.GetDBString(rdr["AccountStatus"]);  ba.AmountHold = Utils.GetDBDecimalNull(rdr["AmountHold"]);  ba.AvailableBalanceToWithdraw = Utils.GetDBDecimalNull(rdr["AvailableBalanceToWithdraw"]);  ba.DrClearedBalance = Utils.GetDBDecimalNull(rdr["DrClearedBalance"]);  ba.CrClearedBalance = Utils.GetDBDecimalNull(rdr["CrClearedBalance"]);  ba.dAUE = Utils.GetDBString(rdr["dAUE"]);  ba.FlagStaff = Utils.GetDBBool(rdr["FlagStaff"]);  ba.FlgEmployeeAccount = Utils.GetDBBool(rdr["FlgEmployeeAccount"]);  ba.HasCot = Utils.GetDBBool(rdr["HasCot"]);  ba.HasImage = Utils.GetDBBool(rdr["HasImage"]);  ba.Lodgements = Utils.GetDBDecimalNull(rdr["Lodgements"]);  ba.NetBalance = Utils.GetDBDecimalNull(rdr["NetBalance"]);  ba.NoOfLodgements = Utils.GetDBInt32Null(rdr["NoOfLodgements"]);  ba.NoOfWithdrawals = Utils.GetDBInt32Null(rdr["NoOfWithdrawals"]);  ba.OdLimit = Utils.GetDBDecimalNull(rdr["OdLimit"]);  ba.TotalBalance = Utils.GetDBDecimalNull(rdr["TotalBalance"]);  ba.UnclearedBalance = Utils.GetDBDecimalNull(rdr["UnclearedBalance"]);  ba.Withdrawals = Utils.GetDBDecimalNull(rdr["Withdrawals"]);  ba.ResponseCode = Utils.GetDBString(rdr["ResponseCode"]);  ba.ErrorMessage = Utils.GetDBString(rdr["ErrorMessage"]);  ba.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);  ba.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);  ba.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);  ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);  ba.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]);  ba.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]);  ba.SysRef = Utils.GetDBString(rdr["SysRef"]);  ba.DrClosingBalance = Utils.GetDBDecimalNull(rdr["DrClosingBalance"]);  ba.CrClosingBalance = Utils.GetDBDecimalNull(rdr["CrClosingBalance"]);  ba.DrOpeningBalance = Utils.GetDBDecimalNull(rdr["DrOpeningBalance"]);  ba.CrOpeningBalance = Utils.GetDBDecimalNull(rdr["CrOpeningBalance"]);  s.Add(ba); } return s; } }

		/// <summary>
		/// Async form for account statement header rows.
		/// </summary>
		public static async Task<List<WsUbnAccountStmt>> WsUbnAccountStmt(string sql)
		{
			return WsUbnAccountStmt(await Utils.V(sql));
		}

		public static List<WsUbnAccountStmt> WsUbnAccountStmt_X(string sql)
		{
			return WsUbnAccountStmt(Utils.W(sql));
		}
		/// <summary>
		/// Maps statement headers: one row per account number and date range, tied to a token and a
		/// customer bank account.
		/// </summary>
		public static List<WsUbnAccountStmt> WsUbnAccountStmt(SqlDataReader rdr) {
			// StartDate, EndDate and RequestDate are required dates, while the opening and closing
			// debit and credit balances may be null. Branchid, Branchname, ResponseCode and
			// ErrorMessage are read as strings.
			using (rdr) { if (rdr == null) return null;    List<WsUbnAccountStmt> s = new List<WsUbnAccountStmt>();    while (rdr.Read()) {         WsUbnAccountStmt ba = new WsUbnAccountStmt();   ba.EntryID = Utils.GetDBInt32(rdr["EntryID"]);  ba.WsUbnAuthorizationTokenFK = Utils.GetDBInt32(rdr["WsUbnAuthorizationTokenFK"]);  ba.CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"]);  ba.AccountNumber = Utils.GetDBString(rdr["AccountNumber"]);  ba.StartDate = Utils.GetDBDateTime(rdr["StartDate"]);  ba.EndDate = Utils.GetDBDateTime(rdr["EndDate"]);  ba.DrOpeningBalance = Utils.GetDBDecimalNull(rdr["DrOpeningBalance"]);  ba.CrOpeningBalance = Utils.GetDBDecimalNull(rdr["CrOpeningBalance"]);  ba.RequestDate = Utils.GetDBDateTime(rdr["RequestDate"]);  ba.Branchid = Utils.GetDBString(rdr["Branchid"]);  ba.Branchname = Utils.GetDBString(rdr["Branchname"]);  ba.ResponseCode = Utils.GetDBString(rdr["ResponseCode"]);  ba.ErrorMessage = Utils.GetDBString(rdr["ErrorMessage"]);  ba.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);  ba.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);  ba.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);  ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);  ba.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]);  ba.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]);  ba.SysRef = Utils.GetDBString(rdr["SysRef"]);  ba.DrClosingBalance = Utils.GetDBDecimalNull(rdr["DrClosingBalance"]);  ba.CrClosingBalance = Utils.GetDBDecimalNull(rdr["CrClosingBalance"]);  s.Add(ba); } return s; } }

		/// <summary>
		/// Async form for statement transaction rows. The awaited reader goes to the
		/// WsUbnAccountStmtTrans overload that takes a SqlDataReader, and that overload decides the
		/// columns and handles disposal.
		/// </summary>
		public static async Task<List<WsUbnAccountStmtTrans>> WsUbnAccountStmtTrans(string sql)
		{
			return WsUbnAccountStmtTrans(await Utils.V(sql));
		}

		/// <summary>
		/// Synchronous form for statement transactions, using the reader returned by Utils.W.
		/// </summary>
		public static List<WsUbnAccountStmtTrans> WsUbnAccountStmtTrans_X(string sql)
		{
			return WsUbnAccountStmtTrans(Utils.W(sql));
		}
	}

}
