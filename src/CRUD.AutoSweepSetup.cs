/*
 * Edits, deletes and reads AutoSweepSetup records kept in AutoSweepSetup_t, passing the assembled
 * text to the Utils helpers. Edit and Delete first run ValidateBeforePost and then the private
 * AutoSweepSetup(AutoSweepSetup) overload. That overload reloads the stored row by EntryID and
 * throws on a missing row, a changed SysRowVersion or a refused cross-owner edit. Edit then
 * compares each field with that stored row and sends only the differences, with the EntryID
 * condition, to Utils.K under the name edUpAutoSweepSetup.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Validate back dated and period lock. Check for concurrency
		/// </summary>
		public static async Task<List<AutoSweepSetup>> Edit(AutoSweepSetup X)
		{
		    //validate
		    await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Edit);

			// For each differing field, validateTxt gets one ", Name was : value" entry, and te
			// gets the ", EntryID=value" condition. f always holds the incoming record's value and
			// f2 the stored one.
			var validateTxt = "";
			var te = "";
			var f = "";
			var f2 = "";
			
			// Throws before any comparison if the checks in the private overload fail; LE is the
			// stored row used as the comparison baseline.
			var LE = await AutoSweepSetup(X);

			f = Utils.valNull(X.EntryID.ToString(CultureInfo.InvariantCulture), true);te += ", " + "EntryID" + "=" + f;

			f = Utils.valNull(X.CustomerFK.ToString(CultureInfo.InvariantCulture), true); f2 = Utils.valNull(LE.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
			if (f != f2) validateTxt += ", CustomerFK was : " + f;

			f = Utils.valNull(X.DebitAccount.ToString(CultureInfo.InvariantCulture), true); f2 = Utils.valNull(LE.DebitAccount.ToString(CultureInfo.InvariantCulture), true);
			if (f != f2) validateTxt += ", DebitAccount was : " + f;

			f = Utils.valNull(X.CreditAccount.ToString(CultureInfo.InvariantCulture), true); f2 = Utils.valNull(LE.CreditAccount.ToString(CultureInfo.InvariantCulture), true);
			if (f != f2) validateTxt += ", CreditAccount was : " + f;

			f = Utils.valNull(Utils.ToDateString(X.StartDate)); f2 = Utils.valNull(Utils.ToDateString(LE.StartDate));
			if (f != f2) validateTxt += ", StartDate was : " + f;

			f = Utils.valNull(Utils.ToDateString(X.EndDate)); f2 = Utils.valNull(Utils.ToDateString(LE.EndDate));
			if (f != f2) validateTxt += ", EndDate was : " + f;

			f = Utils.valNull(X.FrequencyFK.ToString(CultureInfo.InvariantCulture), true); f2 = Utils.valNull(LE.FrequencyFK.ToString(CultureInfo.InvariantCulture), true);
			if (f != f2) validateTxt += ", FrequencyFK was : " + f;

			// The incoming amount is nullable, so a missing value becomes an empty string before
			// valNull. The stored value goes through Nullable ToString, which also yields an empty
			// string when there is no value.
			f = Utils.valNull(X.SweepFixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true); f2 = Utils.valNull(LE.SweepFixedAmount.ToString(), true);
			if (f != f2) validateTxt += ", SweepFixedAmount was : " + f;

			f = Utils.valNull(X.SweepPercentBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true); f2 = Utils.valNull(LE.SweepPercentBalance.ToString(), true);
			if (f != f2) validateTxt += ", SweepPercentBalance was : " + f;

			f = Utils.valNull(X.Narration); f2 = Utils.valNull(LE.Narration);
			if (f != f2) validateTxt += ", Narration was : " + f;

			f = Utils.valNull(X.PaymentGatewayFK.ToString(), true); f2 = Utils.valNull(LE.PaymentGatewayFK.ToString(), true);
			if (f != f2) validateTxt += ", PaymentGatewayFK was : " + f;

			f = Utils.valNull(Utils.ToDateString(X.LastProcessedDate)); f2 = Utils.valNull(Utils.ToDateString(LE.LastProcessedDate));
			if (f != f2) validateTxt += ", LastProcessedDate was : " + f;

			f = Utils.valNull(X.LastProcessedOk.ToString(CultureInfo.InvariantCulture), true); f2 = Utils.valNull(LE.LastProcessedOk.ToString(CultureInfo.InvariantCulture), true);
			if (f != f2) validateTxt += ", LastProcessedOk was : " + f;

			f = Utils.valNull(X.Reference); f2 = Utils.valNull(LE.Reference);
			if (f != f2) validateTxt += ", Reference was : " + f;

            f = Utils.valNull(X.UpdatedBy.ToString(), true); f2 = Utils.valNull(LE.UpdatedBy.ToString(), true);
            if (f != f2) validateTxt += ", UpdatedBy was : " + f;

            f = Utils.valNull(Utils.ToDateString(X.UpdatedOn)); f2 = Utils.valNull(Utils.ToDateString(LE.UpdatedOn));
            if (f != f2) validateTxt += ", UpdatedOn was : " + f;

			f = Utils.valNull(X.IsDeleted.ToString(CultureInfo.InvariantCulture), true); f2 = Utils.valNull(LE.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (f != f2) validateTxt += ", IsDeleted was : " + f;

			// When no field differs, the method returns null without calling Utils.K. Otherwise
			// validateTxt loses its leading ", ", and te becomes "EntryID=<id>" with every ‶
			// turned into a single quote; for EntryID 7, Utils.K receives "EntryID=7".
			if (validateTxt == "") return null;

			var reader = await Utils.K("edUpAutoSweepSetup", validateTxt.Substring(2), te.Substring(2).Replace("‶", "'"));
			return DTO.AutoSweepSetup(reader);
		}
	
		/// <summary>
		/// Validate before post
		/// </summary>
		public static async Task<int> Delete(AutoSweepSetup X)
		{
		    //validate
			await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Delete);

			var validateTxt = "";
			var id = "";
			
			// Called for its checks: a missing row, a changed SysRowVersion or a refused
			// cross-owner edit throws before Utils.M is called.
			var LE = await AutoSweepSetup(X);

			id = X.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(id)) id = "null";
			validateTxt = validateTxt + "EntryID=" + id;

			return await Utils.M("edUpAutoSweepSetup", validateTxt.Substring(0).Replace("‶", "'"));
		}

		/// <summary>
		/// First page of the unfiltered list, using the default page number and size.
		/// </summary>
		public static async Task<List<AutoSweepSetup>> AutoSweepSetup()
		{
			var reader = await Utils.V(ErpWeb.Services.Models.AutoSweepSetup.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.AutoSweepSetup(reader);
		}

		/// <summary>
		/// The int is formatted with the invariant culture, so the condition holds only digits and
		/// an optional minus sign.
		/// </summary>
		private static async Task<List<AutoSweepSetup>> AutoSweepSetup(int I)
		{
			var reader = await Utils.V("select * from AutoSweepSetup_t where EntryID=" + I.ToString(CultureInfo.InvariantCulture));
			return DTO.AutoSweepSetup(reader);
		}

		/// <summary>
		/// Each argument must be the word null in any letter case, or parse as an int for the
		/// accounts or as a DateTime in the current culture for the dates; otherwise the method
		/// throws before any query runs. For debitAccount "12" and creditAccount "NULL", both
		/// account checks pass. A C# null argument throws NullReferenceException from ToLower. The
		/// account values go to spAutoSweepSetupFilter as given, and the dates go through
		/// Utils.SingleQuotesExceptNull.
		/// </summary>
		public static async Task<List<AutoSweepSetup>> AutoSweepSetup(string debitAccount, string creditAccount, string startDate, string endDate)
		{
			int intValue;
			DateTime dateValue;

			if (debitAccount.ToLower() != "null" && !int.TryParse(debitAccount, out intValue)) throw new Exception("Invalid value for DebitAccount.");
			if (creditAccount.ToLower() != "null" && !int.TryParse(creditAccount, out intValue)) throw new Exception("Invalid value for CreditAccount.");
			if (startDate.ToLower() != "null" && !DateTime.TryParse(startDate, out dateValue)) throw new Exception("Invalid value for StartDate.");
			if (endDate.ToLower() != "null" && !DateTime.TryParse(endDate, out dateValue)) throw new Exception("Invalid value for EndDate.");

			var reader = await Utils.V("exec spAutoSweepSetupFilter " + debitAccount + ", " + creditAccount + ", " + Utils.SingleQuotesExceptNull(startDate) + ", " + Utils.SingleQuotesExceptNull(endDate));
			return DTO.AutoSweepSetup(reader);
		}

		public static async Task<List<AutoSweepSetup>> AutoSweepSetup(string filter, int page, int pageSize)
		{
			var reader = await Utils.V(ErpWeb.Services.Models.AutoSweepSetup.ALL(filter, page, pageSize));
			return DTO.AutoSweepSetup(reader);
		}

		/// <summary>
		/// Returns the single stored row for D.EntryID. It throws when there is not exactly one row
		/// or when SysRowVersion differs from the caller's.
		/// </summary>
		private static async Task<AutoSweepSetup> AutoSweepSetup(AutoSweepSetup D)
		{
			List<AutoSweepSetup> X = await AutoSweepSetup(D.EntryID);
			if (X == null || X.Count != 1) throw new Exception("Concurrency Error 27062: Attempt to extract one and only one recorded faileds.");
			AutoSweepSetup RetVal = X[0];
			
			//Concurrency Check
			if (RetVal.SysRowVersion != D.SysRowVersion) throw new Exception("ERR60103. Concurrency Error. This record has been modified since you opened it. This transaction has been cancelled. Please try again.");

			// The role lookups run only when D.UpdatedBy and the stored CreatedBy are both set and
			// differ. A userrole row in Config for the updating user ends the checks. Otherwise
			// only an active, not deleted session-user row leads to the AutoSweepSetup_t lookup,
			// and that lookup throws if it returns no row or an empty value.
			if (D.UpdatedBy != null && RetVal.CreatedBy != null && RetVal.CreatedBy != D.UpdatedBy)
			{
			    //get user role
				var UserConfig = await DTO.Config(" where ConfigType='userrole' and Entryid=" + D.UpdatedBy.Value.ToString() + "");
				if (UserConfig == null || UserConfig.Count == 0)
				{
					var UserData = await DTO.UserData(" where RoleFk>0 and isDeleted=0 and EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' and ValidUntil>=" + RetVal.CreatedBy.Value.ToString() + " and ValidFrom<=" + 1.ToString() + " and LoggedAt<=" + 1.ToString());
					if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
					{
						var dt = await Utils.GetDTAsync("select CONVERT(varchar(100), a.EntryID)"
							+ " from AutoSweepSetup_t as a"
							+ " where a.EntryID=" + D.UpdatedBy.Value.ToString() + " and a.CreatedBy=" + RetVal.CreatedBy.Value.ToString() + "", false, "", "");

						if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "") throw new Exception("ERR66310x: You don't have access rights to edit / delete someone else's record.");
					}
				}
			}

			return RetVal;
		}
	}
}
