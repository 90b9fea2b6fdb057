/*
 * Handles deleting, updating only the changed columns, and reading WsElvedorAccountBalanceAllTrans
 * rows, with every query built as SQL text. Delete and update first run
 * BusinessLogic.ValidateBeforePost. They then call WsElvedorAccountBalanceAllTransPK, which
 * reloads the stored row by EntryID and throws if the row is missing, not unique or has a
 * different SysRowVersion, and which also checks access when the updater is not the creator.
 * Update compares each incoming field with that stored row and sends only the columns that differ.
 * The read overloads build query text from the model's ALL or QS and map the reader through DTO.
 */
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.Controllers;

namespace ErpWeb.Services.Models{
	public partial class CRUD
	{


		#region Get, Insert, Update, and Delete Methods

		/// <summary>
		/// Validation and the stored-row check must both pass before any key text is built, so a
		/// stale or missing row throws and no delete is sent.
		/// </summary>
		public static async Task<int> DeleteWsElvedorAccountBalanceAllTrans(WsElvedorAccountBalanceAllTrans Obj)
		{
			await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Delete);

			WsElvedorAccountBalanceAllTrans LAQ = await WsElvedorAccountBalanceAllTransPK(Obj);

			// QS starts empty, and each condition is appended with a leading " AND ", which
			// Substring(5) strips later. For example, EntryID 42 gives " AND EntryID = 42", which
			// becomes "EntryID = 42".
			string QS = "", EntryID = Obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

			if (string.IsNullOrEmpty(EntryID))
				EntryID = "null";

			QS = QS + " AND EntryID = " + EntryID;

			// Any empty quoted literal '' in the condition becomes NULL before Utils.M receives
			// the name and the condition. The int that Utils.M returns is passed back unchanged.
			return await Utils.M("WsElvedorAccountBalanceAllTrans_KyPrAsDt", QS.Substring(5).Replace("''", "NULL"));
		}

		public static async Task<List<WsElvedorAccountBalanceAllTrans>> UpdateWsElvedorAccountBalanceAllTrans(WsElvedorAccountBalanceAllTrans Obj)
		{
			await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Edit);

			// US collects ", Column = value" pairs for changed columns and QS collects the key
			// condition. NV and OV hold the new and stored text for one column at a time.
			string US = "", QS = "", NV = "", OV = "";

			// The stored row serves both as the concurrency and access check and as the baseline
			// for every NV/OV comparison below.
			WsElvedorAccountBalanceAllTrans LAQ = await WsElvedorAccountBalanceAllTransPK(Obj);

			// EntryID goes only into QS and never into US, so an update cannot change the key.
			NV = Utils.valNull(Obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			QS = QS + " AND EntryID = " + NV;

			NV = Utils.valNull(Obj.WsElvedorAccountBalanceAllFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			OV = Utils.valNull(LAQ.WsElvedorAccountBalanceAllFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (NV != OV) US = US + ", WsElvedorAccountBalanceAllFK = " + NV;

			// A null balance becomes an empty string before Utils.valNull. Both sides are
			// formatted the same way, so two nulls or two equal amounts give equal text and the
			// column is left out.
			NV = Utils.valNull(Obj.DrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			OV = Utils.valNull(LAQ.DrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (NV != OV) US = US + ", DrLedgerBal = " + NV;

			NV = Utils.valNull(Obj.CrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			OV = Utils.valNull(LAQ.CrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (NV != OV) US = US + ", CrLedgerBal = " + NV;

			NV = Utils.valNull(Obj.Ccy);
			OV = Utils.valNull(LAQ.Ccy);
			if (NV != OV) US = US + ", Ccy = " + NV;

			NV = Utils.valNull(Obj.AccountNumber);
			OV = Utils.valNull(LAQ.AccountNumber);
			if (NV != OV) US = US + ", AccountNumber = " + NV;

			// Both dates go through Utils.ToDateString, so a change only counts if it shows up in
			// that string form.
			NV = Utils.valNull(Utils.ToDateString(Obj.BalDate));
			OV = Utils.valNull(Utils.ToDateString(LAQ.BalDate));
			if (NV != OV) US = US + ", BalDate = " + NV;

			// Nullable ToString gives an empty string when UpdatedBy has no value, so a missing
			// updater is compared as empty text.
			NV = Utils.valNull(Obj.UpdatedBy.ToString(), true);
			OV = Utils.valNull(LAQ.UpdatedBy.ToString(), true);
			if (NV != OV) US = US + ", UpdatedBy = " + NV;

			NV = Utils.valNull(Utils.ToDateString(Obj.UpdatedOn));
			OV = Utils.valNull(Utils.ToDateString(LAQ.UpdatedOn));
			if (NV != OV) US = US + ", UpdatedOn = " + NV;

			NV = Utils.valNull(Obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			OV = Utils.valNull(LAQ.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (NV != OV) US = US + ", IsDeleted = " + NV;

			NV = Utils.valNull(Obj.DrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			OV = Utils.valNull(LAQ.DrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (NV != OV) US = US + ", DrAvailBal = " + NV;

			NV = Utils.valNull(Obj.CrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			OV = Utils.valNull(LAQ.CrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (NV != OV) US = US + ", CrAvailBal = " + NV;

			// When no column differs, the method returns null rather than an empty list, and
			// nothing is written.
			if (US == "")
				return null;

			// Substring(2) drops the first ", ". For example, if only Ccy changed, US ", Ccy = X"
			// becomes "Ccy = X", where X is whatever valNull returned.
			return DTO.WsElvedorAccountBalanceAllTrans(await Utils.K("WsElvedorAccountBalanceAllTrans_KyPrAsDt", US.Substring(2), QS.Substring(5).Replace("''", "NULL")));
		}

		/// <summary>
		/// Loads the row by EntryID and requires exactly one match. The SysRowVersion must equal
		/// the caller's, so an edit based on an older read is rejected. When UpdatedBy and
		/// CreatedBy are both set and differ, further lookups decide whether the stored row is
		/// returned or an exception is thrown.
		/// </summary>
		private static async Task<WsElvedorAccountBalanceAllTrans> WsElvedorAccountBalanceAllTransPK(WsElvedorAccountBalanceAllTrans Obj)
		{
			var Objs = await CRUD.WsElvedorAccountBalanceAllTrans(Obj.EntryID);

			if (Objs == null || Objs.Count != 1)
				throw new Exception("Details not found in database");

			WsElvedorAccountBalanceAllTrans LAQ = Objs[0];

			if (LAQ.SysRowVersion != Obj.SysRowVersion)
				throw new Exception("You are trying to edit stale data, please refresh the page.");

			if (Obj.UpdatedBy.HasValue && LAQ.CreatedBy.HasValue && LAQ.CreatedBy.Value != Obj.UpdatedBy.Value)
			{
				// If V_Config has a non-deleted row for the fixed SeqNo and ModuleID whose
				// BranchCode equals the updater, the stored row is returned at once and the
				// remaining checks are skipped.
				List<Config> _Config = await DTO.Config("SELECT * FROM V_Config WHERE SeqNo = 101 AND ModuleID = 66 AND BranchCode = " + Obj.UpdatedBy.Value.ToString() + " AND IsDeleted = 'False'");
				if (_Config != null && _Config.Count > 0)
					return LAQ;
				// This looks up the session user against the creator with both MFA and OTP flags
				// at 1. If no active, non-deleted match is found, the block ends and the stored
				// row is returned.
				List<UserData> _UserData = await DTO.UserData("SELECT SessionID, UserName, UserLoginName, UserPassword, IsActive, IsDeleted from V_UserInformation WHERE UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " AND WSUserEntryID = " + LAQ.CreatedBy.Value.ToString() + " AND IsMFAEnabled = " + 1.ToString() + " AND IsOTPVerified = " + 1.ToString());
				if (_UserData != null && _UserData.Count > 0 && _UserData[0].IsActive && !_UserData[0].IsDeleted)
				{
					// The CASE labels the first V_Config row SELF, AUTH or OTHER. For example,
					// with updater 7 and creator 9, a BranchCode of 9 yields AUTH and throws,
					// while 7 yields SELF and passes. An empty result also throws.
					DataTable Dt = await Utils.GetDTAsync("SELECT BranchCode = CASE WHEN V_Config.BranchCode = " + Obj.UpdatedBy.Value.ToString() + " THEN 'SELF' ELSE CASE WHEN V_Config.BranchCode = " + LAQ.CreatedBy.Value.ToString() + " THEN 'AUTH' ELSE 'OTHER' END END FROM V_Config WHERE ModuleID = 66 AND SeqNo = 101", false, "", "");
					if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == "AUTH")
						throw new Exception("If you want to edit, please enable MFA with OTP verification");
				}
			}

			return LAQ;
		}

		/// <summary>
		/// Uses no order clause and the default page number and size from Utils.
		/// </summary>
		public static async Task<List<WsElvedorAccountBalanceAllTrans>> WsElvedorAccountBalanceAllTrans()
		{
			return DTO.WsElvedorAccountBalanceAllTrans(await Utils.V(ErpWeb.Services.Models.WsElvedorAccountBalanceAllTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}

		/// <summary>
		/// Returns a list even though it is a key lookup; WsElvedorAccountBalanceAllTransPK treats
		/// any count other than one as not found.
		/// </summary>
		public static async Task<List<WsElvedorAccountBalanceAllTrans>> WsElvedorAccountBalanceAllTrans(int EntryID)
		{
			return DTO.WsElvedorAccountBalanceAllTrans(await Utils.V(ErpWeb.Services.Models.WsElvedorAccountBalanceAllTrans.QS + " EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
		}

        /// <summary>
        /// Each argument may be the literal "null", in any case, to mean no value. A null string
        /// reference throws at ToLower before any query is run.
        /// </summary>
        public static async Task<List<WsElvedorAccountBalanceAllTrans>> WsElvedorAccountBalanceAllTrans(string PIDs, string PNames, string PDates)
        {
            int dPIDs;
            if (PIDs.ToLower() != "null")
            {
                // Any text other than "null" must parse as an int, otherwise the filter is
                // rejected.
                if (!int.TryParse(PIDs, out dPIDs))
                    throw new System.Exception("Invalid value given for filter criteria"); 
            }
            // PNames decides the Ccy condition: "null" produces IS NULL, and any other value, up
            // to 50 characters, produces a quoted match.
            if (PNames.ToLower() != "null" && PNames.Length > 50)
                throw new System.Exception("Filter criteria length exceeds limit");
            // PDates must parse as a DateTime unless it is "null". It is then placed in the
            // AccountNumber condition through SingleQuotesExceptNull.
            if (PDates.ToLower() != "null" && !DateTime.TryParse(PDates, out DateTime dPDates))
                throw new System.Exception("Invalid date value given for filter criteria");

            return DTO.WsElvedorAccountBalanceAllTrans(await Utils.V(ErpWeb.Services.Models.WsElvedorAccountBalanceAllTrans.QS + " WsElvedorAccountBalanceAllFK = " + PIDs + " AND Ccy" + (PNames.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(PNames)) + " AND AccountNumber = " + Utils.SingleQuotesExceptNull(PDates)));
        }

        public static async Task<List<WsElvedorAccountBalanceAllTrans>> WsElvedorAccountBalanceAllTrans(int PageNo, int PageSize, string OrderClause)
		{
			// OrderClause goes into ALL's first argument, together with the caller's page number
			// and size.
			return DTO.WsElvedorAccountBalanceAllTrans(await Utils.V(ErpWeb.Services.Models.WsElvedorAccountBalanceAllTrans.ALL(OrderClause, PageNo, PageSize)));
		}

        public static async Task<List<WsElvedorAccountBalanceAllTrans>> WsElvedorAccountBalanceAllTrans(int PageNo, int PageSize, string OrderClause, int ProductEntryID, string filterClause)
        {
            // filterClause is appended verbatim after the ALL text, and the HAVING condition on
            // WsElvedorAccountBalanceAllFK is then appended to it.
            return DTO.WsElvedorAccountBalanceAllTrans(await Utils.V(ErpWeb.Services.Models.WsElvedorAccountBalanceAllTrans.ALL(OrderClause, PageNo, PageSize) + "" + filterClause + " HAVING WsElvedorAccountBalanceAllFK = " + ProductEntryID.ToString((System.Globalization.CultureInfo.InvariantCulture))));
        }

        #endregion

    }

}
