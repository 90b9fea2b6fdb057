/*
 * Edits and deletes PayerPayeeTrans rows and offers several read helpers for them. Edit and Delete
 * validate through BusinessLogic, then call PayerPayeeTrans_Current, which reloads the stored row,
 * enforces SysRowVersion and may run a permission lookup. Edit compares each column of the
 * incoming object with that stored row and sends only the differing ones to Utils.K, keyed by
 * EntryID. Delete sends the EntryID condition to Utils.M. The read helpers build query or EXECUTE
 * text, run it through Utils.V and map rows with DTO.PayerPayeeTrans; PayerPayeeTrans_Paginated
 * checks its filter texts before using them.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
                /// <summary>
                /// Returns null when no column differs, otherwise the rows mapped from Utils.K's
                /// reader.
                /// </summary>
                public static async Task<List<PayerPayeeTrans>> Edit(PayerPayeeTrans PayerPayeeTrans)
		{
                    await BusinessLogic.ValidateBeforePost(PayerPayeeTrans, Utils.CrudAction.Edit);

                    // FETCH THE CURRENT VERSION
                    string AuditMessage    = "";
                    // AuditSQL gathers the WHERE condition and AuditMessage the changed
                    // assignments. In every region below, strOldValue holds the incoming value and
                    // strNewValue the stored one, so the value written is strOldValue.
                    string AuditSQL        = "";
                    string strOldValue     = "";
                    string strNewValue     = "";

                    // This call throws on a missing row, a version mismatch or a failed permission
                    // check, which ends the edit before any comparison.
                    PayerPayeeTrans PayerPayeeTrans_OLD = await PayerPayeeTrans_Current(PayerPayeeTrans);

		    #region EntryID ******************************************************
		   	strOldValue = Utils.valNull(PayerPayeeTrans.EntryID.ToString(CultureInfo.InvariantCulture), true);
		   	// The leading " ; " is three characters, which Substring(3) removes at the Utils.K
		   	// call. For example, " ; EntryID = 42" becomes "EntryID = 42".
		   	AuditSQL = AuditSQL + " ; EntryID = " + strOldValue;
		    #endregion

		    #region DebitAccount ******************************************************
		   	// Both sides are formatted identically, so only a real difference adds ", DebitAccount
		   	// = value". Invariant formatting keeps numbers such as 100.5 as "100.5" on any server
		   	// culture.
		   	strOldValue = Utils.valNull(PayerPayeeTrans.DebitAccount.ToString(CultureInfo.InvariantCulture), true);
		   	strNewValue = Utils.valNull(PayerPayeeTrans_OLD.DebitAccount.ToString(CultureInfo.InvariantCulture), true);
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", DebitAccount = " + strOldValue;
		    #endregion

		    #region CreditAccount ******************************************************
		   	strOldValue = Utils.valNull(PayerPayeeTrans.CreditAccount.ToString(CultureInfo.InvariantCulture), true);
		   	strNewValue = Utils.valNull(PayerPayeeTrans_OLD.CreditAccount.ToString(CultureInfo.InvariantCulture), true);
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", CreditAccount = " + strOldValue;
		    #endregion

		    #region Amount ******************************************************
		   	// For example, an incoming Amount of 100.5 against a stored 90 adds ", Amount = "
		   	// followed by valNull's text for 100.5.
		   	strOldValue = Utils.valNull(PayerPayeeTrans.Amount.ToString(CultureInfo.InvariantCulture), true);
		   	strNewValue = Utils.valNull(PayerPayeeTrans_OLD.Amount.ToString(CultureInfo.InvariantCulture), true);
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", Amount = " + strOldValue;
		    #endregion

		    #region PaymentReference ******************************************************
		   	// Text columns use the one-argument valNull, matching what the PaymentGateway methods
		   	// do for names.
		   	strOldValue = Utils.valNull(PayerPayeeTrans.PaymentReference);
		   	strNewValue = Utils.valNull(PayerPayeeTrans_OLD.PaymentReference);
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", PaymentReference = " + strOldValue;
		    #endregion

		    #region Narration ******************************************************
		   	strOldValue = Utils.valNull(PayerPayeeTrans.Narration);
		   	strNewValue = Utils.valNull(PayerPayeeTrans_OLD.Narration);
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", Narration = " + strOldValue;
		    #endregion

		    #region VerificationCode ******************************************************
		   	strOldValue = Utils.valNull(PayerPayeeTrans.VerificationCode);
		   	strNewValue = Utils.valNull(PayerPayeeTrans_OLD.VerificationCode);
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", VerificationCode = " + strOldValue;
		    #endregion

		    #region DateVerificationCodeSent ******************************************************
		   	// Dates are compared as ToDateString output, so both sides must pass through the same
		   	// conversion before valNull.
		   	strOldValue = Utils.valNull(Utils.ToDateString(PayerPayeeTrans.DateVerificationCodeSent));
		   	strNewValue = Utils.valNull(Utils.ToDateString(PayerPayeeTrans_OLD.DateVerificationCodeSent));
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", DateVerificationCodeSent = " + strOldValue;
		    #endregion

		    #region DateCodeVerified ******************************************************
		   	strOldValue = Utils.valNull(Utils.ToDateString(PayerPayeeTrans.DateCodeVerified));
		   	strNewValue = Utils.valNull(Utils.ToDateString(PayerPayeeTrans_OLD.DateCodeVerified));
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", DateCodeVerified = " + strOldValue;
		    #endregion

		    #region CodeVerifiedBy ******************************************************
		   	// For a nullable with no value, ToString() returns an empty string, so null reaches
		   	// valNull as "" on both sides and two nulls compare equal.
		   	strOldValue = Utils.valNull(PayerPayeeTrans.CodeVerifiedBy.ToString(), true);
		   	strNewValue = Utils.valNull(PayerPayeeTrans_OLD.CodeVerifiedBy.ToString(), true);
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", CodeVerifiedBy = " + strOldValue;
		    #endregion

		    #region VerificationCount ******************************************************
		   	strOldValue = Utils.valNull(PayerPayeeTrans.VerificationCount.ToString(), true);
		   	strNewValue = Utils.valNull(PayerPayeeTrans_OLD.VerificationCount.ToString(), true);
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", VerificationCount = " + strOldValue;
		    #endregion

		    #region PaymentGatewayFK ******************************************************
		   	strOldValue = Utils.valNull(PayerPayeeTrans.PaymentGatewayFK.ToString(), true);
		   	strNewValue = Utils.valNull(PayerPayeeTrans_OLD.PaymentGatewayFK.ToString(), true);
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", PaymentGatewayFK = " + strOldValue;
		    #endregion

		    #region GatewayReference ******************************************************
		   	strOldValue = Utils.valNull(PayerPayeeTrans.GatewayReference);
		   	strNewValue = Utils.valNull(PayerPayeeTrans_OLD.GatewayReference);
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", GatewayReference = " + strOldValue;
		    #endregion

		    #region DateRequested ******************************************************
		   	strOldValue = Utils.valNull(Utils.ToDateString(PayerPayeeTrans.DateRequested));
		   	strNewValue = Utils.valNull(Utils.ToDateString(PayerPayeeTrans_OLD.DateRequested));
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", DateRequested = " + strOldValue;
		    #endregion

		    #region DateCompleted ******************************************************
		   	strOldValue = Utils.valNull(Utils.ToDateString(PayerPayeeTrans.DateCompleted));
		   	strNewValue = Utils.valNull(Utils.ToDateString(PayerPayeeTrans_OLD.DateCompleted));
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", DateCompleted = " + strOldValue;
		    #endregion

		    #region CompletedOk ******************************************************
		   	strOldValue = Utils.valNull(PayerPayeeTrans.CompletedOk.ToString(CultureInfo.InvariantCulture), true);
		   	strNewValue = Utils.valNull(PayerPayeeTrans_OLD.CompletedOk.ToString(CultureInfo.InvariantCulture), true);
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", CompletedOk = " + strOldValue;
		    #endregion

		    #region UpdatedBy ******************************************************
		   	// UpdatedBy and UpdatedOn are written only if the caller changed them, like any other
		   	// column.
		   	strOldValue = Utils.valNull(PayerPayeeTrans.UpdatedBy.ToString(), true);
		   	strNewValue = Utils.valNull(PayerPayeeTrans_OLD.UpdatedBy.ToString(), true);
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", UpdatedBy = " + strOldValue;
		    #endregion

		    #region UpdatedOn ******************************************************
		   	strOldValue = Utils.valNull(Utils.ToDateString(PayerPayeeTrans.UpdatedOn));
		   	strNewValue = Utils.valNull(Utils.ToDateString(PayerPayeeTrans_OLD.UpdatedOn));
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", UpdatedOn = " + strOldValue;
		    #endregion

		    #region IsDeleted ******************************************************
		   	strOldValue = Utils.valNull(PayerPayeeTrans.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
		   	strNewValue = Utils.valNull(PayerPayeeTrans_OLD.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", IsDeleted = " + strOldValue;
		    #endregion

		    #region IcePaymentFK ******************************************************
		   	strOldValue = Utils.valNull(PayerPayeeTrans.IcePaymentFK.ToString(), true);
		   	strNewValue = Utils.valNull(PayerPayeeTrans_OLD.IcePaymentFK.ToString(), true);
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", IcePaymentFK = " + strOldValue;
		    #endregion

		    #region Clientname ******************************************************
		   	strOldValue = Utils.valNull(PayerPayeeTrans.Clientname);
		   	strNewValue = Utils.valNull(PayerPayeeTrans_OLD.Clientname);
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", Clientname = " + strOldValue;
		    #endregion

		    #region IppFundingAccountFK ******************************************************
		   	strOldValue = Utils.valNull(PayerPayeeTrans.IppFundingAccountFK.ToString(), true);
		   	strNewValue = Utils.valNull(PayerPayeeTrans_OLD.IppFundingAccountFK.ToString(), true);
		   	if (strOldValue != strNewValue) AuditMessage = AuditMessage + ", IppFundingAccountFK = " + strOldValue;
		    #endregion

		    // Returning here skips Utils.K entirely, and callers must handle a null result.
		    if (AuditMessage == "") // DON'T PERFORM ACTION
		    {
		        return null;
                    }
                    else
                    {
                        // Substring(2) removes the leading ", ". For example, ", Amount = 100.5,
                        // Narration = x" becomes "Amount = 100.5, Narration = x". Delete uses the
                        // same table name.
                        SqlDataReader SqlReader = await Utils.K("Payerpayeetransaction", AuditMessage.Substring(2), AuditSQL.Substring(3).Replace("Latitude =", "Cordinates ="));
                        return DTO.PayerPayeeTrans(SqlReader);
                    }

		}

                /// <summary>
                /// Returns the row count from Utils.M.
                /// </summary>
                public static async Task<int> Delete(PayerPayeeTrans PayerPayeeTrans)
		{
                   await BusinessLogic.ValidateBeforePost(PayerPayeeTrans, Utils.CrudAction.Delete);

                   // FETCH THE CURRENT VERSION
                    string AuditMessage    = "";
                    string strOldValue     = "";

                    // Awaited for its exceptions: a missing row, a changed SysRowVersion or a
                    // failed permission check stops the delete.
                    PayerPayeeTrans PayerPayeeTrans_OLD = await PayerPayeeTrans_Current(PayerPayeeTrans);

                    strOldValue = PayerPayeeTrans.EntryID.ToString(CultureInfo.InvariantCulture);
                    if (string.IsNullOrEmpty(strOldValue)) strOldValue = "null";
                    // int formatting never yields an empty string, so the condition is always " ;
                    // EntryID = " plus digits, for example " ; EntryID = 42", which Substring(3)
                    // turns into "EntryID = 42".
                    AuditMessage += " ; EntryID = " + strOldValue;

                  int rowsaffected = await Utils.M("Payerpayeetransaction", AuditMessage.Substring(3).Replace("Latitude =", "Cordinates ="));
		  return rowsaffected;
		}


		/// <summary>
		/// Returns the stored row for the incoming EntryID. It throws when there is not exactly one
		/// such row or its SysRowVersion differs, and it may throw after the permission lookup.
		/// </summary>
		public static async Task<PayerPayeeTrans> PayerPayeeTrans_Current(PayerPayeeTrans PayerPayeeTrans)
		{
        		List<PayerPayeeTrans> Payerpayeetransactions = await CRUD.PayerPayeeTrans(PayerPayeeTrans.EntryID);
                        // Both a null list and a count other than one are treated as not found.
                        if (Payerpayeetransactions == null || Payerpayeetransactions.Count != 1)  throw  new System.Exception("Not found ");

                        var PayerPayeeTrans_CURRENT = Payerpayeetransactions[0];

       			// A row saved by someone else since the caller read it fails here, and the caller
       			// must re-read before retrying.
       			if (PayerPayeeTrans_CURRENT.SysRowVersion != PayerPayeeTrans.SysRowVersion)  throw new System.Exception("PayerPayeeTrans Fetch. The data has been updated by another user. Please refresh. You need to repeat your operation.");

                        // The permission lookup is entered only when both ids have values and
                        // differ. Same-user edits, and requests with no UpdatedBy, return the row
                        // directly.
                        if (PayerPayeeTrans.UpdatedBy.HasValue && PayerPayeeTrans_CURRENT.CreatedBy.HasValue && PayerPayeeTrans_CURRENT.CreatedBy.Value != PayerPayeeTrans.UpdatedBy.Value)
                        {
                            List<Config> Configs = await DTO.Config("" + PayerPayeeTrans.UpdatedBy.Value.ToString() + "");
                            // Any Config result returns the row early, without the user or access
                            // checks.
                            if (Configs != null && Configs.Count > 0) return PayerPayeeTrans_CURRENT;

                            // Missing session values are replaced by the text "null" before they
                            // are joined into the query.
                            List<UserData> Users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + Utils.GetSessionValue(Sessions.SessionID, "null") + "" + PayerPayeeTrans_CURRENT.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                            // The access query runs only for an active, non-deleted first user
                            // row; otherwise the row is returned without throwing.
                            if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                            {
                                DataTable dt = await Utils.GetDTAsync("" + PayerPayeeTrans.UpdatedBy.Value.ToString() + "" + PayerPayeeTrans_CURRENT.CreatedBy.Value.ToString() + "", false, "", "");
                                // Throws when the access query gives no rows or its first cell is
                                // the empty string.
                                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "") throw new System.Exception("");
                            }
                        }

		    return  PayerPayeeTrans_CURRENT;
		}

		/// <summary>
		/// Passes an empty criteria text and the default page values as ALL's two int arguments.
		/// </summary>
		public static async Task<List<PayerPayeeTrans>> PayerPayeeTrans_All()
		{
        		SqlDataReader SqlReader1 = await Utils.V(ErpWeb.Services.Models.PayerPayeeTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                        return DTO.PayerPayeeTrans(SqlReader1);
		}

		public static async Task<List<PayerPayeeTrans>> PayerPayeeTrans(int EntryID)
		{
        		// EntryID is sent as the @EntryID parameter, and the table name comes from a new
        		// model instance's _TableName.
        		SqlDataReader SqlReader1 = await Utils.V("SELECT * FROM " + new ErpWeb.Services.Models.PayerPayeeTrans()._TableName + " WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID));
                        return DTO.PayerPayeeTrans(SqlReader1);
		}

		public static async Task<List<PayerPayeeTrans>> PayerPayeeTrans_Search(int CreditAccount)
		{
        		// The id is put into the EXECUTE text with invariant formatting; for example, -5
        		// gives "EXECUTE PayerPayeeTrans_Search -5".
        		SqlDataReader SqlReader1 = await Utils.V("EXECUTE PayerPayeeTrans_Search " + CreditAccount.ToString(CultureInfo.InvariantCulture));
                        return DTO.PayerPayeeTrans(SqlReader1);
		}

		/// <summary>
		/// Each filter is either the literal text "null" in any letter case or a value that passes
		/// its check. A null reference throws at ToLower, so callers must pass the text "null"
		/// rather than null.
		/// </summary>
		public static async Task<List<PayerPayeeTrans>> PayerPayeeTrans_Paginated(string TextToFind, string CreditAccount, string Narration, string VerificationCount)
		{
                       // For example, "NULL" and "12" pass, while "12a" throws. The out variable i
                       // is only a scratch target for the checks below.
                       if (TextToFind.ToLower() != "null" && !int.TryParse(TextToFind, out int i)) throw new System.Exception("TextToFind Filter must be numeric"); 
 
                       if (CreditAccount.ToLower() != "null" && !int.TryParse(CreditAccount, out i)) throw new System.Exception("CreditAccount Filter must be numeric"); 
 
                       // Narration is checked only for length: 50 characters pass and 51 throw.
                       if (Narration.ToLower() != "null" && Narration.Length > 50) throw new System.Exception("Narration Filter must not exceed 50 characters"); 
 
                       if (VerificationCount.ToLower() != "null" && !int.TryParse(VerificationCount, out i)) throw new System.Exception("VerificationCount Filter must be numeric"); 
 
        		// Numeric filters are placed unquoted, so "null" reaches the procedure as SQL
        		// NULL. Narration goes in as SingleQuotesExceptNull returns it, so for example
        		// "5","null","rent","null" puts 5, null, the processed rent and null in that
        		// order.
        		SqlDataReader SqlReader1 = await Utils.V("EXECUTE PayerPayeeTrans_Paginated " + TextToFind + "," + CreditAccount + "," + Utils.SingleQuotesExceptNull(Narration) + "," + VerificationCount + "");
                        return DTO.PayerPayeeTrans(SqlReader1);
		}

	}
}
