/*
 * Builds SQL text for ComplianceReport reads and ComplianceReported writes by joining fragments
 * from global::A.OTWB.B with caller values. It passes that text to the Utils helpers and maps the
 * SqlDataReader they return through DTO. Every write first awaits BusinessLogic.ValidateBeforePost
 * with its CrudAction. PUT and DELETE then load the stored row through
 * ComplianceReportedCheckBeforeUpdate, which throws on a missing row, a SysRowVersion mismatch or
 * a failed permission test, so nothing is sent in those cases. PUT sends only the columns whose
 * formatted text differs from the stored row.
 */
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<ComplianceReport>> ComplianceReport(int p)
		{
			SqlDataReader oR = await Utils.V(global::A.OTWB.B(1646471) + p.ToString(CultureInfo.InvariantCulture));
			return DTO.ComplianceReport(oR);
		}
		public static async Task<List<ComplianceReport>> ComplianceReport(string p, string X)
		{
			// p passes when its lowercased text equals B(1525) or when it parses as an int. X
			// passes when its lowercased text equals B(1525) or when it is at most 250 characters.
			// Both checks throw before any query text is built.
			if (p.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(p, out int p_int))
			{
				throw new Exception(global::A.OTWB.B(1646590));
			}
			if (X.ToLower() != global::A.OTWB.B(1525) && X.Length > 250)
			{
				throw new Exception(global::A.OTWB.B(1646689));
			}
			// p goes in as the caller's original text, not as the parsed int, while X goes through
			// SingleQuotesExceptNull.
			SqlDataReader oR = await Utils.V(global::A.OTWB.B(1646825) + p + global::A.OTWB.B(1645713) + SingleQuotesExceptNull(X));
			return DTO.ComplianceReport(oR);
		}
		public static async Task<List<ComplianceReport>> ComplianceReport(string p, int cp, int ci)
		{
			SqlDataReader oR = await Utils.V(Models.ComplianceReport.ALL(p, cp, ci));
			return DTO.ComplianceReport(oR);
		}
		public static async Task<List<ComplianceReport>> ComplianceReport(string p, string X, int id, int cp, int ci)
		{
			SqlDataReader oR = await Utils.V(Models.ComplianceReport.ALL(p, cp, ci) +
				global::A.OTWB.B(1493668) + X +
				global::A.OTWB.B(1493675) + id.ToString(CultureInfo.InvariantCulture));
			return DTO.ComplianceReport(oR);
		}
		public static async Task<List<ComplianceReport>> ComplianceReport(string p, int cp, int ci, string X)
		{
			// X is appended to the ALL text only when IsFilterCondition accepts it; otherwise the
			// method throws "Invalid filter" and Utils.V is never called.
			if (!IsFilterCondition(X)) throw new Exception("Invalid filter");
			SqlDataReader oR = await Utils.V(Models.ComplianceReport.ALL(p, cp, ci) + X);
			return DTO.ComplianceReport(oR);
		}
		/// <summary>
		/// Builds four parallel lists for one new row: columns, values, assignments in updates, and
		/// a condition in call. Each field adds the same value text to both values and updates.
		/// </summary>
		public static async Task<List<ComplianceReported>> POST(ComplianceReported CR)
		{
			await BusinessLogic.ValidateBeforePost(CR, Utils.CrudAction.Create);
			

			string columns = "", call = "", p = "", values = "", updates = "";
			p = Utils.valNull(CR.ComplianceReportingFK.ToString(CultureInfo.InvariantCulture), true);
			call += global::A.OTWB.B(1646969) + p;
			values += global::A.OTWB.B(2226) + p;
			columns += global::A.OTWB.B(1647028);
			updates += global::A.OTWB.B(1647075) + p;
			p = Utils.valNull(CR.ReportSubmittedBy.ToString(CultureInfo.InvariantCulture), true);
			call += global::A.OTWB.B(1647128) + p;
			values += global::A.OTWB.B(2226) + p;
			columns += global::A.OTWB.B(1647179);
			updates += global::A.OTWB.B(1647218) + p;
			// From here on, fields go into values, columns and updates but not into call, so the
			// condition covers only ComplianceReportingFK and ReportSubmittedBy.
			p = Utils.valNull(CR.ReportConfirmedBy.ToString(), true);
			values += global::A.OTWB.B(2226) + p;
			columns += global::A.OTWB.B(1647263);
			updates += global::A.OTWB.B(1647302) + p;
			p = Utils.valNull(Utils.ToDateString(CR.DateSubmitted));
			values += global::A.OTWB.B(2226) + p;
			columns += global::A.OTWB.B(1647347);
			updates += global::A.OTWB.B(1647378) + p;
			p = Utils.valNull(CR.Notes);
			values += global::A.OTWB.B(2226) + p;
			columns += global::A.OTWB.B(1493949);
			updates += global::A.OTWB.B(1493964) + p;
			p = Utils.valNull(CR.CreatedBy.ToString(), true);
			values += global::A.OTWB.B(2226) + p;
			columns += global::A.OTWB.B(1492285);
			updates += global::A.OTWB.B(1492308) + p;
			p = Utils.valNull(Utils.ToDateString(CR.CreatedOn));
			values += global::A.OTWB.B(2226) + p;
			columns += global::A.OTWB.B(1492337);
			updates += global::A.OTWB.B(1492360) + p;
			p = global::A.OTWB.B(1525);
			values += global::A.OTWB.B(2226) + p;
			columns += global::A.OTWB.B(1492389);
			updates += global::A.OTWB.B(1492412) + p;
			p = global::A.OTWB.B(1525);
			values += global::A.OTWB.B(2226) + p;
			columns += global::A.OTWB.B(1492441);
			updates += global::A.OTWB.B(1492464) + p;
			p = global::A.OTWB.B(1534);
			values += global::A.OTWB.B(2226) + p;
			columns += global::A.OTWB.B(1492493);
			updates += global::A.OTWB.B(1492516) + p;
			// Substring drops a fixed count of leading characters: 2 from columns, values and
			// updates, and 5 from call. The fragment each list starts with must therefore keep
			// that length. The Replace on call swaps B(1492606) for B(1492621) throughout the
			// condition.
			SqlDataReader oR = await Utils.I(global::A.OTWB.B(1647415), columns.Substring(2), values.Substring(2), updates.Substring(2), call.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.ComplianceReported(oR);
		}
		public static async Task<List<ComplianceReported>> PUT(ComplianceReported CR)
		{
			// First verify CanEdit conditions
			await BusinessLogic.ValidateBeforePost(CR, Utils.CrudAction.Edit);

			string call = "", where = "";
			string p = "", p2 = "";
			// Loads the stored row and throws before any comparison if it is missing, if its
			// SysRowVersion differs from CR's, or if the permission test fails. Every field below
			// is compared against CROG.
			ComplianceReported CR_original = await CRUD.ComplianceReportedCheckBeforeUpdate(CR), CROG;
			CROG = CR_original; CR_original = null;

			p = Utils.valNull(CR.EntryID.ToString(CultureInfo.InvariantCulture), true);
			where += global::A.OTWB.B(1492638) + p;

			p = Utils.valNull(CR.ComplianceReportingFK.ToString(CultureInfo.InvariantCulture), true);
			p2 = Utils.valNull(CROG.ComplianceReportingFK.ToString(CultureInfo.InvariantCulture), true);
			// Both sides are formatted the same way before comparing, so only a change in the
			// resulting text adds a column. For example, if only Notes differ, call holds just the
			// Notes fragment and its value.
			if (p != p2) call += global::A.OTWB.B(1647075) + p;

			p = Utils.valNull(CR.ReportSubmittedBy.ToString(CultureInfo.InvariantCulture), true);
			p2 = Utils.valNull(CROG.ReportSubmittedBy.ToString(CultureInfo.InvariantCulture), true);
			if (p != p2) call += global::A.OTWB.B(1647218) + p;

			p = Utils.valNull(CR.ReportConfirmedBy.ToString(), true);
			p2 = Utils.valNull(CROG.ReportConfirmedBy.ToString(), true);
			if (p != p2) call += global::A.OTWB.B(1647302) + p;
			p = Utils.valNull(Utils.ToDateString(CR.DateSubmitted));
			p2 = Utils.valNull(Utils.ToDateString(CROG.DateSubmitted));
			if (p != p2) call += global::A.OTWB.B(1647378) + p;

			p = Utils.valNull(CR.Notes);
			p2 = Utils.valNull(CROG.Notes);
			if (p != p2) call += global::A.OTWB.B(1493964) + p;
			p = Utils.valNull(CR.UpdatedBy.ToString(), true);
			p2 = Utils.valNull(CROG.UpdatedBy.ToString(), true);
			if (p != p2) call += global::A.OTWB.B(1492412) + p;
			p = Utils.valNull(Utils.ToDateString(CR.UpdatedOn));
			p2 = Utils.valNull(Utils.ToDateString(CROG.UpdatedOn));
			if (p != p2) call += global::A.OTWB.B(1492464) + p;
			p = Utils.valNull(CR.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			p2 = Utils.valNull(CROG.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (p != p2) call += global::A.OTWB.B(1492516) + p;
			if (call == "")
			{
				// There is nothing to update
				return null;
			}

			// where holds only the EntryID test, so the update targets the row checked above. call
			// loses 2 leading characters and where loses 5 before both reach Utils.K with
			// B(1647415), the same table fragment that POST and DELETE use.
			SqlDataReader oR = await Utils.K(global::A.OTWB.B(1647415), call.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.ComplianceReported(oR);
		}
		public static async Task<int> DELETE(ComplianceReported CR)
		{
			await BusinessLogic.ValidateBeforePost(CR, Utils.CrudAction.Delete);


			string call = "", p = "";
			// The stored row is loaded for its checks, which throw when the row is missing, its
			// SysRowVersion differs or the permission test fails; in any of those cases the delete
			// stops here.
			ComplianceReported CRDB = await CRUD.ComplianceReportedCheckBeforeUpdate(CR);

			p = CR.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(p))
			{
				p = global::A.OTWB.B(1525);
			}
			call += global::A.OTWB.B(1492638) + p;
			return await Utils.M(global::A.OTWB.B(1647415), call.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		}
	}
}
