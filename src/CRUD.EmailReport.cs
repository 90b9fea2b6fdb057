/*
 * Partial CRUD members for e-mail reports: listing, single-row and filtered reads, an add-new
 * call, an edit that sends only changed columns, and a delete. Query text is assembled from
 * strings returned by global::A.OTWB.B for numeric keys, joined with the caller's values, and run
 * by Utils.V, Utils.K or Utils.M. Edit and delete both call BusinessLogic.ValidateBeforePost and
 * then EmailReportConcurrencyCheck, which throws on missing or stale rows and checks the editor
 * against the creator.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using A;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<EmailReport>> EmailReport()
		{
			return DTO.EmailReport(await Utils.V(Models.EmailReport.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}

		public static async Task<List<EmailReport>> EmailReport(int entryID)
		{
			// The single-row query is an OTWB.B text followed by the id in invariant format.
			// EmailReportConcurrencyCheck relies on this overload.
			return DTO.EmailReport(await Utils.V(global::A.OTWB.B(2444667) + entryID.ToString(CultureInfo.InvariantCulture)));
		}

		public static async Task<List<EmailReport>> EmailReport(string strSrch, int intPageNum, int intRPP)
		{
			return DTO.EmailReport(await Utils.V(Models.EmailReport.ALL(strSrch, intPageNum, intRPP)));
		}

		public static async Task<List<EmailReport>> EmailReport(string strSrch, string strFilterField, int intFilterValue, int intPageNum, int intRPP)
		{
			if (!IsColumnName(strFilterField)) throw new ArgumentException("Invalid column name.", nameof(strFilterField));
			// strFilterField must pass IsColumnName before it is placed between two OTWB.B texts
			// and followed by the int value.
			return DTO.EmailReport(await Utils.V(Models.EmailReport.ALL(strSrch, intPageNum, intRPP) + global::A.OTWB.B(1493668) + strFilterField + global::A.OTWB.B(1493675) + intFilterValue.ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Each argument skips its length limit when its lower-case form equals the OTWB.B(1525)
		/// text. The limit is 550 characters for name and 150 for description. Both values are
		/// quoted by SingleQuotesExceptNull and placed between OTWB.B texts.
		/// </summary>
		public static async Task<List<EmailReport>> EmailReportAddNew(string name, string description)
		{
			if (name.ToLower() != global::A.OTWB.B(1525) && name.Length > 550)
			{
				throw new Exception(global::A.OTWB.B(2444776));
			}
			if (description.ToLower() != global::A.OTWB.B(1525) && description.Length > 150)
			{
				throw new Exception(global::A.OTWB.B(2444891));
			}
			return DTO.EmailReport(await Utils.V(global::A.OTWB.B(2445016) + Utils.SingleQuotesExceptNull(name) + global::A.OTWB.B(2314183) + Utils.SingleQuotesExceptNull(description) + global::A.OTWB.B(1504343)));
		}

		/// <summary>
		/// Runs the ALL listing with name as its first argument. strEntryIDs must pass
		/// IsFilterCondition and is appended word for word.
		/// </summary>
		public static async Task<List<EmailReport>> EmailReportAddNew(string name, int intPageNum, int intRPP, string strEntryIDs)
		{
			if (!IsFilterCondition(strEntryIDs)) throw new Exception("Invalid filter");
			return DTO.EmailReport(await Utils.V(Models.EmailReport.ALL(name, intPageNum, intRPP) + strEntryIDs));
		}

		/// <summary>
		/// Validates as Edit and reloads the row through the concurrency check. It then compares
		/// ReportName, UpdatedBy, UpdatedOn, IsDeleted, ClientName, SolutionProjectName,
		/// ProjectNamespace, ProjectClassName and ClassMethod, adding only the differing ones to
		/// changes.
		/// </summary>
		public static async Task<List<EmailReport>> EmailReportEdit(EmailReport emailReport)
		{
			await BusinessLogic.ValidateBeforePost(emailReport, Utils.CrudAction.Edit);
			string changes = "";
			string text2 = "";
			string text = "";
			string str = "";
			EmailReport current = await CRUD.EmailReportConcurrencyCheck(emailReport);
			text = Utils.valNull(emailReport.EntryID.ToString(CultureInfo.InvariantCulture), true);
			// text2 holds the key condition built from EntryID; Substring(5) later trims its
			// prefix.
			text2 = text2 + global::A.OTWB.B(1492638) + text;
			text = Utils.valNull(emailReport.ReportName);
			str = Utils.valNull(current.ReportName);
			if (text != str)
			{
				changes = changes + global::A.OTWB.B(2444289) + text;
			}
			text = Utils.valNull(emailReport.UpdatedBy.ToString(), true);
			str = Utils.valNull(current.UpdatedBy.ToString(), true);
			if (text != str)
			{
				changes = changes + global::A.OTWB.B(1492412) + text;
			}
			text = Utils.valNull(Utils.ToDateString(emailReport.UpdatedOn));
			str = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
			if (text != str)
			{
				changes = changes + global::A.OTWB.B(1492464) + text;
			}
			text = Utils.valNull(emailReport.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			str = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (text != str)
			{
				changes = changes + global::A.OTWB.B(1492516) + text;
			}
			text = Utils.valNull(emailReport.ClientName);
			str = Utils.valNull(current.ClientName);
			if (text != str)
			{
				changes = changes + global::A.OTWB.B(1546974) + text;
			}
			text = Utils.valNull(emailReport.SolutionProjectName);
			str = Utils.valNull(current.SolutionProjectName);
			if (text != str)
			{
				changes = changes + global::A.OTWB.B(2444363) + text;
			}
			text = Utils.valNull(emailReport.ProjectNamespace);
			str = Utils.valNull(current.ProjectNamespace);
			if (text != str)
			{
				changes = changes + global::A.OTWB.B(2444449) + text;
			}
			text = Utils.valNull(emailReport.ProjectClassName);
			str = Utils.valNull(current.ProjectClassName);
			if (text != str)
			{
				changes = changes + global::A.OTWB.B(2444529) + text;
			}
			text = Utils.valNull(emailReport.ClassMethod);
			str = Utils.valNull(current.ClassMethod);
			if (text != str)
			{
				changes = changes + global::A.OTWB.B(2444599) + text;
			}
			// With nothing changed, the method returns null and sends no update.
			if (changes == "")
			{
				return null;
			}
			// changes.Substring(2) drops the first two characters of the change list before
			// Utils.K applies it to the row matched by the key condition.
			return DTO.EmailReport(await Utils.K(global::A.OTWB.B(2444632), changes.Substring(2), text2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
		}

		/// <summary>
		/// Delete validates as Delete and must pass the concurrency check. It then hands Utils.M
		/// the same key condition that edit builds.
		/// </summary>
		public static async Task<int> EmailReportDel(EmailReport emailReport)
		{
			await BusinessLogic.ValidateBeforePost(emailReport, Utils.CrudAction.Delete);
			string text = "";
			string value = "";
			await CRUD.EmailReportConcurrencyCheck(emailReport);
			value = emailReport.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(value))
			{
				value = global::A.OTWB.B(1525);
			}
			text = text + global::A.OTWB.B(1492638) + value;
			return await Utils.M(global::A.OTWB.B(2444632), text.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		}

		/// <summary>
		/// Reloads the report by EntryID and throws unless exactly one row matches with the same
		/// SysRowVersion. If the editor differs from the creator, a matching config row allows the
		/// change. Otherwise, for an active, non-deleted creator, a hierarchy-style query must
		/// return a first cell different from the OTWB.B(1534) text. If the user lookup returns
		/// nothing or an inactive user, the row is returned without that query.
		/// </summary>
		private static async Task<EmailReport> EmailReportConcurrencyCheck(EmailReport emailReport)
		{
			List<EmailReport> list = await CRUD.EmailReport(emailReport.EntryID);
			if (list == null || list.Count != 1)
			{
				throw new Exception(global::A.OTWB.B(1492669));
			}
			EmailReport current = list[0];
			if (!(current.SysRowVersion == emailReport.SysRowVersion))
			{
				throw new Exception(global::A.OTWB.B(1492740));
			}
			if (emailReport.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != emailReport.UpdatedBy.Value)
			{
				List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + emailReport.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				if (config != null && config.Count > 0)
				{
					return current;
				}
				List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable dataTable = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + emailReport.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
					// No rows, or a first cell equal to the OTWB.B(1534) text, refuses the change.
					if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == global::A.OTWB.B(1534))
					{
						throw new Exception(global::A.OTWB.B(1492988));
					}
				}
			}
			return current;
		}
	}
}
