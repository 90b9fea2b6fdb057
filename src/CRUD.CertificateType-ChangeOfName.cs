/*
 * Loads certificate-type rows through several query overloads, guards certificate-type changes
 * against stale and foreign edits, and inserts change-of-name rows. Each read builds query text,
 * runs it through Utils.V and maps the reader with DTO.CertificateType. The paging overloads start
 * from CertificateType.ALL and append a checked column filter or a checked suffix.
 * UpdateCertificateType is the shared gate for edit and delete: it reloads the row by EntryID and
 * returns it as the baseline, and it throws before any write when a check fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	public partial class CRUD {
		/// <summary>
		/// The checks run in this order: exactly one stored row, then a matching SysRowVersion,
		/// then an ownership check that runs only when the updater differs from the creator.
		/// </summary>
		public async static Task<CertificateType> UpdateCertificateType(CertificateType CertificateType) {
			var Existing = await CRUD.CertificateType(CertificateType.EntryID);
			if (Existing == null || Existing.Count != 1)
				throw new Exception(global::A.OTWB.B(1492669));
			var Current = Existing[0];
			if (Current.SysRowVersion != CertificateType.SysRowVersion)
				throw new Exception(global::A.OTWB.B(1492740));
			// Skipped unless UpdatedBy and CreatedBy are both set and differ, so a creator editing
			// their own row, or a row with no creator, passes straight through.
			if (CertificateType.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != CertificateType.UpdatedBy.Value) {
				var Configs = await DTO.Config(global::A.OTWB.B(14533) + CertificateType.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				// Any config row for the updater returns the stored row at once and skips the user
				// and permission lookups.
				if (Configs != null && Configs.Count > 0) {
					return Current;
				}
				// The user query combines the session's user id and session id with the creator's
				// id and two constant 1 values.
				var Users = await DTO.UserData(global::A.OTWB.B(393123)
							 + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392)
							 + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186)
							 + Current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString()
							 + global::A.OTWB.B(16477) + 1.ToString()
				);
				// The permission query runs only when the first returned user is active and not
				// deleted; when no user matches, the method falls through and returns the stored
				// row.
				if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted) {
					var DT = await Utils.GetDTAsync(global::A.OTWB.B(1492892)
						 + CertificateType.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + Current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969)
						 , false, "", "");
					// No row, or a first cell equal to a fixed text, throws and blocks the change.
					if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == global::A.OTWB.B(1534))
						throw new Exception(global::A.OTWB.B(1492988));
				}
			}
			return Current;
		}
		public async static Task<List<CertificateType>> CertificateType(string Filter) {
			// A filter that equals a fixed marker text after lowering skips the 150-character
			// limit.
			if (Filter.ToLower() != global::A.OTWB.B(1525) && Filter.Length > 150)
				throw new Exception(global::A.OTWB.B(2581891));
			var Result = DTO.CertificateType(await Utils.V(global::A.OTWB.B(2582025) + Utils.SingleQuotesExceptNull(Filter)));
			return Result;
		}
		public async static Task<List<CertificateType>> CertificateType(int ID) {
			var Result = DTO.CertificateType(await Utils.V(global::A.OTWB.B(2581820) + ID.ToString(CultureInfo.InvariantCulture)));
			return Result;
		}
		public async static Task<List<CertificateType>> CertificateType(string Filter, int pagenumber, int pagerecords) {
			var Result = DTO.CertificateType(await Utils.V(ErpWeb.Services.Models.CertificateType.ALL(Filter, pagenumber, pagerecords)));
			return Result;
		}
		public async static Task<List<CertificateType>> CertificateType(string Filter, string Column, int Value, int pagenumber, int pagerecords) {
			// Column is spliced in as a name, so IsColumnName must accept it; Value is an integer
			// written with invariant culture.
			if (!IsColumnName(Column)) throw new ArgumentException("Invalid column name.", nameof(Column));
			var Result = DTO.CertificateType(await Utils.V(ErpWeb.Services.Models.CertificateType.ALL(Filter, pagenumber, pagerecords) + global::A.OTWB.B(1493668) + Column + global::A.OTWB.B(1493675) + Value.ToString(CultureInfo.InvariantCulture)));
			return Result;
		}
		public async static Task<List<CertificateType>> CertificateType(string Filter, int pagenumber, int pagerecords, string Orderby) {
			// Orderby is appended verbatim after the paged base query, so it must pass
			// IsFilterCondition.
			if (!IsFilterCondition(Orderby)) throw new Exception("Invalid filter");
			var Result = DTO.CertificateType(await Utils.V(ErpWeb.Services.Models.CertificateType.ALL(Filter, pagenumber, pagerecords) + Orderby));
			return Result;
		}
		public async static Task<List<CertificateType>> CertificateType() {
			// Uses an empty filter with the default page number and page size.
			var Result = DTO.CertificateType(await Utils.V(ErpWeb.Services.Models.CertificateType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
			return Result;
		}
		public async static Task<List<ChangeOfName>> CreateChangeOfName(ChangeOfName ChangeOfName) {
			await BusinessLogic.ValidateBeforePost(ChangeOfName, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
			var Columns = "";
			var Conditions = "";
			var Values = "";
			var Assignments = "";
			// Four lists grow in step: column names, values, assignments and conditions. Only
			// DateOfChange and OldNoncorporateFullName feed the conditions.
			string Value = Utils.valNull(Utils.ToDateString(ChangeOfName.DateOfChange));
			Conditions = Conditions + global::A.OTWB.B(2582167) + Value;
			Values = Values + global::A.OTWB.B(2226) + Value;
			Columns = Columns + global::A.OTWB.B(2582208);
			Assignments = Assignments + global::A.OTWB.B(2582237) + Value;
			Value = Utils.valNull(ChangeOfName.Notes);
			Values = Values + global::A.OTWB.B(2226) + Value;
			Columns = Columns + global::A.OTWB.B(1493949);
			Assignments = Assignments + global::A.OTWB.B(1493964) + Value;
			Value = Utils.valNull(ChangeOfName.BillDetailsFK.ToString(), true);
			Values = Values + global::A.OTWB.B(2226) + Value;
			Columns = Columns + global::A.OTWB.B(1547161);
			Assignments = Assignments + global::A.OTWB.B(1547192) + Value;
			Value = Utils.valNull(ChangeOfName.Applicant.ToString(CultureInfo.InvariantCulture), true);
			Values = Values + global::A.OTWB.B(2226) + Value;
			Columns = Columns + global::A.OTWB.B(1973148);
			Assignments = Assignments + global::A.OTWB.B(1973171) + Value;
			Value = Utils.valNull(ChangeOfName.IsExpired.ToString(CultureInfo.InvariantCulture), true);
			Values = Values + global::A.OTWB.B(2226) + Value;
			Columns = Columns + global::A.OTWB.B(2582272);
			Assignments = Assignments + global::A.OTWB.B(2582295) + Value;
			Value = Utils.valNull(ChangeOfName.NewNoncorporateFullName);
			Values = Values + global::A.OTWB.B(2226) + Value;
			Columns = Columns + global::A.OTWB.B(2408459);
			Assignments = Assignments + global::A.OTWB.B(2408510) + Value;
			Value = Utils.valNull(ChangeOfName.OldNoncorporateFullName);
			Conditions = Conditions + global::A.OTWB.B(2582324) + Value;
			Values = Values + global::A.OTWB.B(2226) + Value;
			Columns = Columns + global::A.OTWB.B(2408351);
			Assignments = Assignments + global::A.OTWB.B(2408402) + Value;
			Value = Utils.valNull(ChangeOfName.CreatedBy.ToString(), true);
			Values = Values + global::A.OTWB.B(2226) + Value;
			Columns = Columns + global::A.OTWB.B(1492285);
			Assignments = Assignments + global::A.OTWB.B(1492308) + Value;
			Value = Utils.valNull(Utils.ToDateString(ChangeOfName.CreatedOn));
			Values = Values + global::A.OTWB.B(2226) + Value;
			Columns = Columns + global::A.OTWB.B(1492337);
			Assignments = Assignments + global::A.OTWB.B(1492360) + Value;
			// The last three columns take fixed values rather than fields of ChangeOfName.
			Value = global::A.OTWB.B(1525);
			Values = Values + global::A.OTWB.B(2226) + Value;
			Columns = Columns + global::A.OTWB.B(1492389);
			Assignments = Assignments + global::A.OTWB.B(1492412) + Value;
			Value = global::A.OTWB.B(1525);
			Values = Values + global::A.OTWB.B(2226) + Value;
			Columns = Columns + global::A.OTWB.B(1492441);
			Assignments = Assignments + global::A.OTWB.B(1492464) + Value;
			Value = global::A.OTWB.B(1534);
			Values = Values + global::A.OTWB.B(2226) + Value;
			Columns = Columns + global::A.OTWB.B(1492493);
			Assignments = Assignments + global::A.OTWB.B(1492516) + Value;
			// Substring(2) drops the first two characters of each list and Substring(5) drops the
			// first five of the conditions; these are the joiners in front of the first entry.
			var Result = DTO.ChangeOfName(await Utils.I(global::A.OTWB.B(2582387), Columns.Substring(2), Values.Substring(2), Assignments.Substring(2), Conditions.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
			return Result;
		}
	}
}
