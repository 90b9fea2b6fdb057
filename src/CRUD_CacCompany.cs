/*
 * Reads and writes company and company-lien records by building SQL text and passing it to Utils.V
 * or Utils.I, then turning each returned SqlDataReader into a list through the matching DTO
 * method. The read methods share one pattern: CacCompany.ALL supplies the paged base query, and a
 * caller may append a checked column filter or a checked condition. The lien insert and update
 * first call BusinessLogic.ValidateBeforePost, then join field fragments in a fixed order. The
 * lien update and GetCacCompanyForUpdate compare SysRowVersion against the stored row and throw
 * when they differ, so callers must pass the version they last read.
 */
using A;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Returns the first page of companies with an empty filter, using Utils.PageNumberDefault
		/// and Utils.PageSizeDefault.
		/// </summary>
		public static async Task<List<CacCompany>> GetCacCompanies()
		{
			SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.CacCompany.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.CacCompany(sdr);
		}
		/// <summary>
		/// The id is appended to a fixed query prefix, and InvariantCulture keeps its text the same
		/// whatever the thread culture. The result is a list, which GetCacCompanyForUpdate expects
		/// to hold exactly one item.
		/// </summary>
		public static async Task<List<CacCompany>> CacCompany(int entryId)
		{
			SqlDataReader sdr = await Utils.V(OTWB.B(2082821) + entryId.ToString(CultureInfo.InvariantCulture));
			return DTO.CacCompany(sdr);
		}
		public static async Task<List<CacCompany>> GetCacCompaniesByValue(string value)
		{
			// The 850-character cap is skipped only when the lowercased value equals OTWB.B(1525);
			// any other value longer than 850 throws before a query is built, so an 851-character
			// string fails here.
			if (value.ToLower() != OTWB.B(1525))
				if (value.Length > 850)
					throw new Exception(OTWB.B(2082882));
			SqlDataReader sdr = await Utils.V(OTWB.B(2082999) + Utils.SingleQuotesExceptNull(value));
			return DTO.CacCompany(sdr);
		}
		public static async Task<List<CacCompany>> GetCacCompaniesPage(string filter, int pageNumber, int pageSize)
		{
			// Passes the caller's filter and page values straight to CacCompany.ALL; the two
			// methods below append their extra text to this same base query.
			SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.CacCompany.ALL(filter, pageNumber, pageSize));
			return DTO.CacCompany(sdr);
		}
		public static async Task<List<CacCompany>> GetCacCompaniesPageBy(string filter, string column, int value, int pageNumber, int pageSize)
		{
			// The column name is concatenated into the query text, so it must pass IsColumnName
			// first. The column and the InvariantCulture-formatted integer are appended after the
			// base page query, each after its own fixed fragment.
			if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
			SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.CacCompany.ALL(filter, pageNumber, pageSize) + OTWB.B(1493668) + column + OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
			return DTO.CacCompany(sdr);
		}
		public static async Task<List<CacCompany>> GetCacCompaniesPageWhere(string filter, int pageNumber, int pageSize, string condition)
		{
			// The whole condition string is appended as given after the page query, so
			// IsFilterCondition is the only check on it; a failing condition throws a plain
			// Exception rather than ArgumentException.
			if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
			SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.CacCompany.ALL(filter, pageNumber, pageSize) + condition);
			return DTO.CacCompany(sdr);
		}
		public static async Task<List<CacCompanyLien>> InsertCacCompanyLien(CacCompanyLien lien)
		{
			// Validation runs before any text is built, so a rejected lien never reaches the
			// database call.
			await BusinessLogic.ValidateBeforePost(lien, Utils.CrudAction.Create);
			// Four lists are built side by side: columns and values stay in matching order,
			// assignments pairs each column with its value, and keyFilter collects only the first
			// three fields (company, lien type and start date).
			string columns = OTWB.B(1525);
			string keyFilter = OTWB.B(1525);
			string values = OTWB.B(1525);
			string assignments = OTWB.B(1525);
			string value;
			// Each field follows the same steps: format, pass through Utils.valNull, then append
			// to every list it belongs to. The numeric keys use InvariantCulture so their text
			// does not depend on the thread culture.
			value = lien.CacCompanyFK.ToString(CultureInfo.InvariantCulture);
			value = Utils.valNull(value, true);
			keyFilter = keyFilter + OTWB.B(2075848) + value;
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(2075889);
			assignments = assignments + OTWB.B(2075918) + value;
			value = lien.LienTypeFK.ToString(CultureInfo.InvariantCulture);
			value = Utils.valNull(value, true);
			keyFilter = keyFilter + OTWB.B(2083114) + value;
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(2083151);
			assignments = assignments + OTWB.B(2083176) + value;
			value = Utils.valNull(Utils.ToDateString(lien.LienStartDate));
			keyFilter = keyFilter + OTWB.B(2083207) + value;
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(2083250);
			assignments = assignments + OTWB.B(2083281) + value;
			value = Utils.valNull(Utils.ToDateString(lien.LienEndDate));
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(2083318);
			assignments = assignments + OTWB.B(2083345) + value;
			value = Utils.valNull(lien.ShareholdersApprovalFK.ToString(), true);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(2083378);
			assignments = assignments + OTWB.B(2083427) + value;
			value = Utils.valNull(lien.BodApproval.ToString(), true);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(2083482);
			assignments = assignments + OTWB.B(2083509) + value;
			value = Utils.valNull(Utils.ToDateString(lien.FilingDate));
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(2076102);
			assignments = assignments + OTWB.B(2076127) + value;
			value = Utils.valNull(lien.FiledBy.ToString(CultureInfo.InvariantCulture), true);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(2076158);
			assignments = assignments + OTWB.B(2076177) + value;
			value = Utils.valNull(Utils.ToDateString(lien.DateConfirmed));
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1507285);
			assignments = assignments + OTWB.B(1507316) + value;
			value = Utils.valNull(lien.ConfirmedBy.ToString(), true);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1786110);
			assignments = assignments + OTWB.B(1786137) + value;
			value = Utils.valNull(lien.BillDetailsFK.ToString(), true);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1547161);
			assignments = assignments + OTWB.B(1547192) + value;
			value = Utils.valNull(lien.CreatedBy.ToString(), true);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492285);
			assignments = assignments + OTWB.B(1492308) + value;
			value = Utils.valNull(Utils.ToDateString(lien.CreatedOn));
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492337);
			assignments = assignments + OTWB.B(1492360) + value;
			// These three columns get fixed OTWB values rather than values from the lien, so no
			// lien property feeds them.
			value = OTWB.B(1525);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492389);
			assignments = assignments + OTWB.B(1492412) + value;
			value = OTWB.B(1525);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492441);
			assignments = assignments + OTWB.B(1492464) + value;
			value = OTWB.B(1534);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1492493);
			assignments = assignments + OTWB.B(1492516) + value;
			value = Utils.valNull(lien.Notes);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(1493949);
			assignments = assignments + OTWB.B(1493964) + value;
			// A null TotalIssuingExpensesAndCommission becomes an empty string before valNull
			// instead of throwing on ToString.
			value = Utils.valNull(lien.TotalIssuingExpensesAndCommission?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			values = values + OTWB.B(2226) + value;
			columns += OTWB.B(2081871);
			assignments = assignments + OTWB.B(2081942) + value;
			// Substring drops a fixed number of leading characters from each list: two from
			// columns, values and assignments, and five from keyFilter. One OTWB fragment in
			// keyFilter is also replaced by another before Utils.I receives the lists.
			SqlDataReader sdr = await Utils.I(OTWB.B(2083542), columns.Substring(2), values.Substring(2), assignments.Substring(2), keyFilter.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return DTO.CacCompanyLien(sdr);
		}
		public static async Task<List<CacCompanyLien>> UpdateCacCompanyLien(CacCompanyLien lien)
		{
			// After validation with the Update action, the stored lien is read by EntryID;
			// indexing [0] throws if that lookup returns an empty list.
			await BusinessLogic.ValidateBeforePost(lien, Utils.CrudAction.Update);
			long rowVersion = lien.SysRowVersion;
			CacCompanyLien existing = (await CacCompanyLien(lien.EntryID))[0];
			// Optimistic concurrency: if the caller's row version differs from the stored one, the
			// update stops before any text is built.
			if (existing.SysRowVersion != rowVersion)
				throw new Exception(OTWB.B(1492740));
			// setList and valueList carry the data fields, while auditSet and statement carry the
			// audit fields (creator, creation date, updater, update date, deleted flag). All four
			// are later joined into one statement.
			string setList = OTWB.B(1525);
			string auditSet = OTWB.B(1525);
			string statement = OTWB.B(1525);
			string valueList = OTWB.B(1525);
			string value;
			value = lien.CacCompanyFK.ToString(CultureInfo.InvariantCulture);
			value = Utils.valNull(value, true);
			setList = setList + OTWB.B(1492777) + value;
			valueList = valueList + OTWB.B(242284) + value;
			value = lien.LienTypeFK.ToString(CultureInfo.InvariantCulture);
			value = Utils.valNull(value, true);
			setList = setList + OTWB.B(1492800) + value;
			valueList = valueList + OTWB.B(256121) + value;
			value = Utils.valNull(Utils.ToDateString(lien.LienStartDate));
			setList = setList + OTWB.B(1492819) + value;
			valueList = valueList + OTWB.B(265886) + value;
			value = Utils.valNull(Utils.ToDateString(lien.LienEndDate));
			setList = setList + OTWB.B(1492846) + value;
			valueList = valueList + OTWB.B(274225) + value;
			value = Utils.valNull(lien.ShareholdersApprovalFK.ToString(), true);
			setList = setList + OTWB.B(1492889);
			valueList = valueList + OTWB.B(263787) + value;
			value = Utils.valNull(lien.BodApproval.ToString(), true);
			setList = setList + OTWB.B(1492915);
			valueList = valueList + OTWB.B(281194) + value;
			value = Utils.valNull(Utils.ToDateString(lien.FilingDate));
			setList = setList + OTWB.B(1492939);
			valueList = valueList + OTWB.B(231841) + value;
			value = Utils.valNull(lien.FiledBy.ToString(CultureInfo.InvariantCulture), true);
			setList = setList + OTWB.B(1492964);
			valueList = valueList + OTWB.B(240806) + value;
			value = Utils.valNull(Utils.ToDateString(lien.DateConfirmed));
			setList = setList + OTWB.B(1492987);
			valueList = valueList + OTWB.B(291103) + value;
			value = Utils.valNull(lien.ConfirmedBy.ToString(), true);
			setList = setList + OTWB.B(1493009);
			valueList = valueList + OTWB.B(293632) + value;
			value = Utils.valNull(lien.BillDetailsFK.ToString(), true);
			setList = setList + OTWB.B(1493032);
			valueList = valueList + OTWB.B(288030) + value;
			value = Utils.valNull(lien.CreatedBy.ToString(), true);
			auditSet = auditSet + OTWB.B(1493054) + value;
			statement = statement + OTWB.B(1493079) + value;
			value = Utils.valNull(Utils.ToDateString(lien.CreatedOn));
			auditSet = auditSet + OTWB.B(1493101) + value;
			statement = statement + OTWB.B(1493126) + value;
			// A null updater or update date takes the fixed OTWB.B(1525) text directly instead of
			// going through valNull.
			if (lien.UpdatedBy == null)
				value = OTWB.B(1525);
			else
				value = lien.UpdatedBy.ToString();
			auditSet = auditSet + OTWB.B(1493154) + value;
			statement = statement + OTWB.B(1493179) + value;
			if (lien.UpdatedOn == null)
				value = OTWB.B(1525);
			else
				value = Utils.ToDateString(lien.UpdatedOn);
			auditSet = auditSet + OTWB.B(1493207) + value;
			statement = statement + OTWB.B(1493232) + value;
			// Only an IsDeleted equal to true maps to OTWB.B(1534); any other value maps to
			// OTWB.B(1532).
			value = lien.IsDeleted == true ? OTWB.B(1534) : OTWB.B(1532);
			auditSet = auditSet + OTWB.B(1493260) + value;
			statement = statement + OTWB.B(1493285) + value;
			value = Utils.valNull(lien.Notes);
			valueList = valueList + OTWB.B(296935) + value;
			setList = setList + OTWB.B(1493325);
			value = Utils.valNull(lien.TotalIssuingExpensesAndCommission?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			valueList = valueList + OTWB.B(1817437) + value;
			setList = setList + OTWB.B(1493350);
			// Both reads of statement on the right side see the audit fragment built above,
			// because the assignment happens only after the whole expression is evaluated. The
			// second copy is cut to at most 500 characters: a 730-character fragment contributes
			// its first 500, and a 120-character one contributes all of it. The caller's
			// rowVersion is embedded in the text, and setList, valueList and auditSet each lose
			// their first three characters.
			statement = OTWB.B(1493401) + lien.LienID.ToString(CultureInfo.InvariantCulture) + OTWB.B(1493420) + statement + OTWB.B(1493451) + setList.Substring(3) + OTWB.B(1493484) + OTWB.B(1493491) + rowVersion + OTWB.B(1493494) + OTWB.B(1492285) + valueList.Substring(3) + OTWB.B(1493503) + OTWB.B(1493532) + auditSet.Substring(3) + OTWB.B(1493541) + OTWB.B(1493592) + OTWB.B(1493623) + OTWB.B(1493644) + statement.Substring(0, Math.Min(statement.Length, 500)) + OTWB.B(1493819) + OTWB.B(1493873) + OTWB.B(1493878);
			// The joined statement runs through Utils.V, and the returned reader is mapped to lien
			// objects.
			SqlDataReader sdr = await Utils.V(statement);
			return DTO.CacCompanyLien(sdr);
		}
		public static async Task<CacCompany> GetCacCompanyForUpdate(CacCompany company)
		{
			// Requires exactly one stored company for the EntryID; a null list or any other count
			// throws before the version check.
			List<CacCompany> existingList = await CacCompany(company.EntryID);
			if (existingList == null || existingList.Count != 1)
				throw new Exception(OTWB.B(1492669));
			CacCompany existing = existingList[0];
			if (existing.SysRowVersion != company.SysRowVersion)
				throw new Exception(OTWB.B(1492740));
			// The extra check runs only when UpdatedBy and the stored CreatedBy are both set and
			// differ. When the updater is the creator, or either id is missing, the method goes
			// straight to the return.
			if (company.UpdatedBy.HasValue && existing.CreatedBy.HasValue)
				if (existing.CreatedBy.Value != company.UpdatedBy.Value)
				{
					// A non-empty config result for the updater skips the remaining checks.
					List<Config> configs = await DTO.Config(OTWB.B(14533) + company.UpdatedBy.Value.ToString() + OTWB.B(14705));
					if (configs == null || configs.Count == 0)
					{
						// The creator's user record is fetched along with the current session's
						// user and session ids.
						List<UserData> users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + existing.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
						if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
						{
							// This query runs only for an active, not-deleted creator and uses the
							// updater and creator ids. An empty result, or a first cell equal to
							// OTWB.B(1534), throws and blocks the edit.
							System.Data.DataTable table = await Utils.GetDTAsync(OTWB.B(1492892) + company.UpdatedBy.Value.ToString() + OTWB.B(2226) + existing.CreatedBy.Value.ToString() + OTWB.B(1492969), false, OTWB.B(1525), OTWB.B(1525));
							if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == OTWB.B(1534))
								throw new Exception(OTWB.B(1492988));
						}
					}
				}
			// Returns the stored record, not the one passed in, so callers receive the database
			// values with the current SysRowVersion.
			return existing;
		}
	}
}
