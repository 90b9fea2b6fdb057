/*
 * Serves ApplicantCounsel index reads and CaseApplicant create, edit, delete and lookups, building
 * statement text from OTWB.B strings and values and passing it to V, I, K or M from Utils. Writes
 * start with BusinessLogic.ValidateBeforePost. Edit and delete then call the private
 * CaseApplicant(CaseApplicant), which reloads the row, checks its version and the updater's
 * permission, and throws on failure. Create fills parallel column, value, assignment and key
 * strings; edit sends only columns that differ from the reloaded copy; delete keys on EntryID.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.Configuration;
using System.IO;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Data;
using OTWB = global::A.OTWB;
#pragma warning disable

namespace ErpWeb.Services.Models
{
 public partial class CRUD
  {

		public static async Task<List<ApplicantCounsel>> ApplicantCounselForIndex(string q, int page, int count, string b)
		{

			// The ALL text for the keyword and page comes first, and b is appended unchanged after
			// it.
			string a = ErpWeb.Services.Models.ApplicantCounsel.ALL(q, page, count);

			SqlDataReader x = await V(a + b);
			return DTO.ApplicantCounsel(x);

		}

		public static async Task<List<CaseApplicant>> CreateCaseApplicant(CaseApplicant x)
		{

			await BusinessLogic.ValidateBeforePost(x, CrudAction.Create);

			string v = "", f = "", w = "", a = "", ss = "";

			// f collects key fragments, w values, v column names, and ss assignments.
			// JudicialCaseFK, ApplicantFK and DateStarted all go into f, so these three together
			// form the key passed to I.
			a = Utils.valNull(x.JudicialCaseFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			f += OTWB.B(1654399) + a;
			w += OTWB.B(2226) + a;
			v += OTWB.B(1654444);
			ss += OTWB.B(1654477) + a;

			a = Utils.valNull(x.ApplicantFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			f += OTWB.B(1654516) + a;
			w += OTWB.B(2226) + a;
			v += OTWB.B(1654555);
			ss += OTWB.B(1654582) + a;

			a = Utils.valNull(Utils.ToDateString(x.DateStarted));
			f += OTWB.B(1494544) + a;
			w += OTWB.B(2226) + a;
			v += OTWB.B(1494583);
			ss += OTWB.B(1494610) + a;
			// From DateStopped on, fields feed the values, columns and assignments but not the
			// key.
			a = Utils.valNull(Utils.ToDateString(x.DateStopped));
			w += OTWB.B(2226) + a;
			v += OTWB.B(1494682);
			ss += OTWB.B(1494709) + a;

			a = Utils.valNull(x.IsLeadApplicant.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			w += OTWB.B(2226) + a;
			v += OTWB.B(1654615);
			ss += OTWB.B(1654650) + a;

			a = Utils.valNull(x.CreatedBy.ToString(), true);
			w += OTWB.B(2226) + a;
			v += OTWB.B(1492285);
			ss += OTWB.B(1492308) + a;

			a = Utils.valNull(Utils.ToDateString(x.CreatedOn));
			w += OTWB.B(2226) + a;
			v += OTWB.B(1492337);
			ss += OTWB.B(1492360) + a;
			// The last three columns take fixed OTWB.B strings instead of anything on x.
			a = OTWB.B(1525);
			w += OTWB.B(2226) + a;
			v += OTWB.B(1492389);
			ss += OTWB.B(1492412) + a;
			a = OTWB.B(1525);
			w += OTWB.B(2226) + a;
			v += OTWB.B(1492441);
			ss += OTWB.B(1492464) + a;
			a = OTWB.B(1534);
			w += OTWB.B(2226) + a;
			v += OTWB.B(1492493);
			ss += OTWB.B(1492516) + a;

			SqlDataReader y = await I(OTWB.B(1654691), v.Substring(2), w.Substring(2), ss.Substring(2),
				 f.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

			List<CaseApplicant> xx = DTO.CaseApplicant(y);
			return xx;

		}


		public static async Task<List<CaseApplicant>> EditCaseApplicant(CaseApplicant x)
		{

			await BusinessLogic.ValidateBeforePost(x, CrudAction.Edit);

			string r = "", df = "", q = "", as1 = "";
			// y is the reloaded, version-checked record used as the comparison baseline; if any
			// check fails, the edit stops here with an exception.
			CaseApplicant y = await CaseApplicant(x);

			// EntryID only builds the key and is never compared.
			df = Utils.valNull(x.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			as1 += OTWB.B(1492638) + df;

			#region JUDICIAL CASE

			int z = x.JudicialCaseFK;
			df = Utils.valNull(z.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			z = y.JudicialCaseFK;
			q = Utils.valNull(z.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (df != q) r += OTWB.B(1654477) + df;

			#endregion JUDICIAL CASE

			#region CONTACTS

			z = x.ApplicantFK;
			df = Utils.valNull(z.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			z = y.ApplicantFK;
			q = Utils.valNull(z.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (df != q) r += OTWB.B(1654582) + df;

			#endregion CONTACTS

			df = Utils.valNull(Utils.ToDateString(x.DateStarted));
			q = Utils.valNull(Utils.ToDateString(y.DateStarted));
			if (df != q) r += OTWB.B(1494610) + df;

			df = Utils.valNull(Utils.ToDateString(x.DateStopped));
			q = Utils.valNull(Utils.ToDateString(y.DateStopped));
			if (df != q) r += OTWB.B(1494709) + df;

			// Booleans are compared through their ToString text, so a posted True over a stored
			// False counts as a change and appends the IsLeadApplicant fragment.
			bool h = x.IsLeadApplicant;
			df = Utils.valNull(h.ToString(), true);
			h = y.IsLeadApplicant;
			q = Utils.valNull(h.ToString(), true);
			if (df != q) r += OTWB.B(1654650) + df;

			#region AUDIT INFORMATION

			df = Utils.valNull(x.UpdatedBy.ToString(), true);
			q = Utils.valNull(y.UpdatedBy.ToString(), true);
			if (df != q) r += OTWB.B(1492412) + df;

			df = Utils.valNull(Utils.ToDateString(x.UpdatedOn));
			q = Utils.valNull(Utils.ToDateString(y.UpdatedOn));
			if (df != q) r += OTWB.B(1492464) + df;

			h = x.IsDeleted;
			df = Utils.valNull(h.ToString(), true);
			h = y.IsDeleted;
			q = Utils.valNull(h.ToString(), true);
			if (df != q) r += OTWB.B(1492516) + df;

			#endregion AUDIT INFORMATION

			// When nothing differs, K is never called and null is returned.
			if (r == "") return null;

			SqlDataReader ssr = await K(OTWB.B(1654691), r.Substring(2), as1.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

			return DTO.CaseApplicant(ssr);

		}


		public static async Task<int> DeleteCaseApplicant(CaseApplicant x)
    {

			await BusinessLogic.ValidateBeforePost(x, CrudAction.Delete);

			string r = "", as1 = "";
      // Reloading here makes a missing row, a stale SysRowVersion or a denied updater throw before
      // anything is deleted.
      CaseApplicant y = await CaseApplicant(x);

			as1 = x.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(as1)) { as1 = OTWB.B(1525); }
			r += OTWB.B(1492638) + as1;

			// The key loses its first five characters before M is awaited, and M's int is returned
			// unchanged.
			int qq7 = await M(OTWB.B(1654691), r.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

			return qq7;

		}



		private static async Task<CaseApplicant> CaseApplicant(CaseApplicant x)
    {

      // x.EntryID is passed to the int overload below, which builds its text from OTWB.B(1654730)
      // followed by that number.
      List<CaseApplicant> _v = await CaseApplicant(x.EntryID);

      CaseApplicant _ = null;
			// Anything other than exactly one row leaves _ null and causes the throw.
			if (_v != null) if (_v.Count == 1) _ = _v[0];

			if (_ == null) throw new System.Exception(OTWB.B(1492669));
			if (_.SysRowVersion != x.SysRowVersion) throw new System.Exception(OTWB.B(1492740));

			// co is true only when UpdatedBy and the stored CreatedBy are both set and differ. In
			// that case a config lookup, a user lookup and an assignment lookup decide whether the
			// change may go on. ss is 1 and fills both flag slots of the user condition.
			bool co = (x.UpdatedBy != null && (_.CreatedBy != null && _.CreatedBy.Value != x.UpdatedBy.Value));
			int ss = 1;

			if (co)
			{

				List<Config> args = await DTO.Config(OTWB.B(14533) + x.UpdatedBy.Value.ToString() + OTWB.B(14705));

				if (args == null || args.Count == 0)
				{

					List<UserData> submittedUsers = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) +
						Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + _.CreatedBy.Value.ToString() + OTWB.B(16452) + ss.ToString() + OTWB.B(16477) + ss.ToString());

					bool submittor = (submittedUsers != null && submittedUsers.Count > 0 && submittedUsers[0].IsActive && !submittedUsers[0].IsDeleted);

					if (submittor)
					{
						DataTable id = await GetDTAsync(OTWB.B(1492892) + x.UpdatedBy.Value.ToString() + OTWB.B(2226) + _.CreatedBy.Value.ToString() + OTWB.B(1492969));

						// No row, or a first cell equal to the OTWB.B(1534) string, denies the
						// change; a missing or inactive user skips this test entirely.
						if (id == null || id.Rows.Count == 0 || id.Rows[0][0].ToString() == OTWB.B(1534))
						{ throw new System.Exception(OTWB.B(1492988)); }
					}
				}
			}

			return _;

		}

    public static async Task<List<CaseApplicant>> CaseApplicant()
    {

      SqlDataReader _ = await V(ErpWeb.Services.Models.CaseApplicant.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
      return DTO.CaseApplicant(_);

    }

    public static async Task<List<CaseApplicant>> CaseApplicant(int JudicialCaseFK)
    {

      // The number is written in invariant digits after the prefix string.
      SqlDataReader _ = await V(OTWB.B(1654730) + JudicialCaseFK.ToString(System.Globalization.CultureInfo.InvariantCulture));
      return DTO.CaseApplicant(_);

    }

  }
}
