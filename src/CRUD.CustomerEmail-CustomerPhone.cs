/*
 * Checks whether a CustomerEmail record may be edited, reads CustomerEmail rows in filtered and
 * paged forms, and inserts CustomerPhone rows. Most SQL fragments come from AOTWB.B by number and
 * are joined to caller values. The edit check reloads the stored email by EntryID, requires
 * exactly one match and an equal SysRowVersion, and returns the stored record. When the editor is
 * not the creator, it first consults Config, UserData and a direct query. Each read passes its
 * query to Utils.V and maps the reader with DTO.CustomerEmail. CREATE validates through
 * BusinessLogic.ValidateBeforePost, builds column, value, assignment and lookup lists in step, and
 * passes them to Utils.I after trimming.
 */
using System;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Globalization;
using AOTWB = A.OTWB;

namespace ErpWeb.Services.Models {
	public partial class CRUD {
		// We wont use optimized concurrency. We will use last to update wins strategy 
		// after checking if the record hasn't changed.
#pragma warning disable
		public static async Task<CustomerEmail> CustomerEmail(CustomerEmail CustomerEmail) {
			// EntryID is passed to the int overload, so the stored record is fetched with the
			// query that overload builds.
			var oldRecord = await CRUD.CustomerEmail(CustomerEmail.EntryID);
			// Both zero rows and several rows throw. The check continues only when exactly one
			// stored record is found.
			if (oldRecord == null || oldRecord.Count != 1) throw new System.Exception(AOTWB.B(1492669));
			var record = oldRecord[0];
			// A differing SysRowVersion throws, so an edit based on a stale copy of the row is
			// refused.
			if (record.SysRowVersion != CustomerEmail.SysRowVersion) throw new System.Exception(AOTWB.B(1492740));
			// The ownership checks run only when both ids are present and differ. Otherwise the
			// stored record is returned at once.
			if(CustomerEmail.UpdatedBy != null && record.CreatedBy != null) {
				if(record.CreatedBy != CustomerEmail.UpdatedBy) {
					var Config = await DTO.Config(AOTWB.B(14533) + CustomerEmail.UpdatedBy.Value.ToString() + AOTWB.B(14705));
					// Any Config row matching the condition built from UpdatedBy allows the edit,
					// and the user checks below are skipped.
					if (Config != null && Config.Count > 0)
						return record;
					// The UserData lookup combines the session's user id and session id with the
					// creator's id and two literal 1 values. Each session value falls back to
					// AOTWB.B(1525) when it is missing.
					List<UserData> userdata = await DTO.UserData(AOTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, AOTWB.B(1525)) + AOTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, AOTWB.B(1525)) + AOTWB.B(393186) + record.CreatedBy.Value.ToString() + AOTWB.B(16452) + 1.ToString() + AOTWB.B(16477) + 1.ToString());
#pragma warning disable CS0219
					// The final comparison runs only for an active, non-deleted user. If no such
					// user is found, the method falls through and returns the stored record.
					if (userdata != null && userdata.Count > 0 && userdata[0].IsActive && !userdata[0].IsDeleted) {
						var rowsaffected = await Utils.GetDTAsync(AOTWB.B(1492892) + CustomerEmail.UpdatedBy.Value.ToString() + AOTWB.B(2226) + record.CreatedBy.Value.ToString() + AOTWB.B(1492969), false, "", "");
						// An empty table, or a first cell equal to AOTWB.B(1534), throws and
						// blocks the edit.
						if (rowsaffected == null || rowsaffected.Rows.Count == 0 || rowsaffected.Rows[0][0].ToString() == AOTWB.B(1534))
							throw new System.Exception(AOTWB.B(1492988));
					}
#pragma warning restore CS0219
				}
			}
			return record; //no exception, you may update this record.
		}

		public static async Task<List<CustomerEmail>> CustomerEmail() {
			// Uses a fixed filter fragment with page 1 and 25 rows, not the default paging
			// constants.
			var reader = await Utils.V(Models.CustomerEmail.ALL(AOTWB.B(14533), 1, 25));
			return DTO.CustomerEmail(reader);
		}

		public static async Task<List<CustomerEmail>> CustomerEmail(int customerFk) {
			// The argument is formatted with the invariant culture and appended directly after the
			// fixed query text.
			var reader = await Utils.V(AOTWB.B(1629500) + customerFk.ToString(CultureInfo.InvariantCulture));
			return DTO.CustomerEmail(reader);
		}

		public static async Task<List<CustomerEmail>> CustomerEmail(string emailAddress, string verificationCode) {
			// A null argument throws NullReferenceException at ToLower. An address longer than 250
			// characters is rejected unless its lower-case form equals AOTWB.B(1525).
			if (emailAddress.ToLower() != AOTWB.B(1525) && emailAddress.Length > 250)
				throw new Exception(AOTWB.B(1526702));
			// verificationCode must parse as a DateTime unless it matches the same AOTWB.B(1525)
			// value. parsedDate is only needed for the parse.
			if (verificationCode.ToLower() != AOTWB.B(1525) && !DateTime.TryParse(verificationCode, out var parsedDate))
				throw new Exception(AOTWB.B(1629567));
			// The email address is wrapped by Utils.SingleQuotesExceptNull. verificationCode is
			// appended as passed in, after the parse check above.
			var reader = await Utils.V(AOTWB.B(1629664) + Utils.SingleQuotesExceptNull(emailAddress) + AOTWB.B(1628636) + verificationCode);
			return DTO.CustomerEmail(reader);
		}

		public static async Task<List<CustomerEmail>> CustomerEmail(string filter, int pageno, int rows) {
			var reader = await Utils.V(Models.CustomerEmail.ALL(filter, pageno, rows));
			return DTO.CustomerEmail(reader);
		}

		// Paginated
		public static async Task<List<CustomerEmail>> CustomerEmail(string filter, string sortBy, int isDescending, int pageno, int rows) {
			// An empty sortBy is allowed. Otherwise it must start with a letter or underscore and
			// then contain only letters, digits, underscores, dots and brackets. For example,
			// "Customer.[EmailAddress]" passes, while "Email Address" fails because of the space.
			if (!string.IsNullOrEmpty(sortBy) && !System.Text.RegularExpressions.Regex.IsMatch(sortBy, @"^[A-Za-z_][A-Za-z0-9_\.\[\]]*$"))
				throw new ArgumentException("Invalid sort column.", nameof(sortBy));
			// isDescending is appended as a plain integer after the sort column.
			var reader = await Utils.V(Models.CustomerEmail.ALL(filter, pageno, rows) + AOTWB.B(1493668) + sortBy + AOTWB.B(1493675) + isDescending.ToString(CultureInfo.InvariantCulture));
			return DTO.CustomerEmail(reader);
		}

		// Paginated
		public static async Task<List<CustomerEmail>> CustomerEmail(string filter, int pageno, int rows, string sortBy) {

			// sortBy is appended word for word, so it must pass IsFilterCondition first or an
			// exception is thrown.
			if (!IsFilterCondition(sortBy)) throw new Exception("Invalid filter");
			var reader = await Utils.V(Models.CustomerEmail.ALL(filter, pageno, rows) + sortBy);
			return DTO.CustomerEmail(reader);
		}
#pragma warning restore

/* BEGIN-NOSCAN */	
#pragma warning disable
		public static async Task<List<CustomerPhone>> CREATE(CustomerPhone CustomerPhone) {
			// Create validation must pass before any column or value text is built.
			await BusinessLogic.ValidateBeforePost(CustomerPhone, Utils.CrudAction.Create);
			// sqlColumns and sqlValues are matched by position, so each block must add to both in
			// the same order. sqlSelectClause collects assignment pairs. sqlSelectWhere collects
			// the lookup condition.
			string sqlColumns = ""; string sqlValues = "";
			string sqlSelectWhere = "";
			string sqlSelectClause = "";
			String s = "";
			// CustomerFK goes into the columns, values and assignments, but not into the lookup
			// condition. That condition is built only from PhoneCountryCodeFK, PhoneNumber,
			// Extension and DateUsageStarted.
			s = Utils.valNull(CustomerPhone.CustomerFK.ToString(), true);
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1498183);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1498208) + s;

			s = Utils.valNull(CustomerPhone.PhoneCountryCodeFK.ToString(CultureInfo.InvariantCulture), true);
			sqlSelectWhere = sqlSelectWhere + AOTWB.B(1629787) + s;
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1629840);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1629881) + s;

			s = Utils.valNull(CustomerPhone.PhoneNumber.ToString(CultureInfo.InvariantCulture), true);
			sqlSelectWhere = sqlSelectWhere + AOTWB.B(1629928) + s;
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1498123);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1498150) + s;

			s = Utils.valNull(CustomerPhone.Extension.ToString(), true);
			sqlSelectWhere = sqlSelectWhere + AOTWB.B(1629967) + s;
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1630002);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1630025) + s;

			s = Utils.valNull(Utils.ToDateString(CustomerPhone.DateUsageStarted));
			sqlSelectWhere = sqlSelectWhere + AOTWB.B(1628636) + s;
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1628685);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1628722) + s;

			s = Utils.valNull(Utils.ToDateString(CustomerPhone.DateUsageStopped));
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1628765);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1628802) + s;

			s = Utils.valNull(CustomerPhone.IsSuspended.ToString(CultureInfo.InvariantCulture), true);
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1628845);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1628872) + s;

			s = Utils.valNull(CustomerPhone.IsMobileLine.ToString(CultureInfo.InvariantCulture), true);
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1630054);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1630083) + s;

			s = Utils.valNull(CustomerPhone.IsFaxLine.ToString(CultureInfo.InvariantCulture), true);
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1630118);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1630141) + s;

			s = Utils.valNull(CustomerPhone.IsLandLine.ToString(CultureInfo.InvariantCulture), true);
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1630170);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1630195) + s;

			s = Utils.valNull(CustomerPhone.VerificationCode);
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1629049);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1629086) + s;

			s = Utils.valNull(Utils.ToDateString(CustomerPhone.DateVerificationCodeSent));
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1629129);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1629182) + s;

			s = Utils.valNull(Utils.ToDateString(CustomerPhone.DateCodeVerified));
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1629241);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1629278) + s;

			s = Utils.valNull(CustomerPhone.CodeVerifiedBy.ToString(), true);
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1629321);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1629354) + s;

			s = Utils.valNull(CustomerPhone.Notes);
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1493949);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1493964) + s;

			s = Utils.valNull(CustomerPhone.CreatedBy.ToString(), true);
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1492285);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1492308) + s;

			s = Utils.valNull(Utils.ToDateString(CustomerPhone.CreatedOn));
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1492337);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1492360) + s;

			// These three columns get fixed AOTWB.B values instead of model properties, so the
			// caller cannot set them on create.
			s = AOTWB.B(1525);
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1492389);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1492412) + s;

			s = AOTWB.B(1525);
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1492441);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1492464) + s;

			s = AOTWB.B(1534);
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1492493);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1492516) + s;

			// IsWhatsApp, LoginEmail and VerificationCount are added after the fixed columns,
			// still in step across all three lists.
			s = Utils.valNull(CustomerPhone.IsWhatsApp.ToString(CultureInfo.InvariantCulture), true);
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1630226);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1630251) + s;

			s = Utils.valNull(CustomerPhone.LoginEmail);
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1630282);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1630307) + s;

			s = Utils.valNull(CustomerPhone.VerificationCount.ToString(), true);
			sqlValues += AOTWB.B(2226) + s;
			sqlColumns += AOTWB.B(1630338);
			sqlSelectClause = sqlSelectClause + AOTWB.B(1630377) + s;


			var reader = await Utils.I(AOTWB.B(1630422),
							sqlColumns.Substring(2), //remove first comma and space
							sqlValues.Substring(2),  //remove first comma and space
							sqlSelectClause.Substring(2), //remove first comma and space
							sqlSelectWhere.Substring(5).Replace(AOTWB.B(1492606), AOTWB.B(1492621))   //remove first blank space and 'and' literal
						);
			// The reader returned by Utils.I is mapped through DTO.CustomerPhone into the result
			// list.
			return DTO.CustomerPhone(reader);
		}  //CREATE method
#pragma warning restore
/* END-NOSCAN */	
	}  //class CRUD
}  //namespace
