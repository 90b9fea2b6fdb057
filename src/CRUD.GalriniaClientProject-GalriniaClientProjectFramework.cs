/*
 * Reads client-project rows and prepares create, edit and delete requests for
 * client-project-framework links by assembling SQL text, passing it to MyCode.Utils.V, I, K or M,
 * and mapping the returned reader through DTO. Every write first awaits
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and delete then call the
 * single-record GalriniaClientProjectFramework(posted) check. That check reloads the stored row by
 * EntryID and throws if the row is missing or its SysRowVersion no longer matches. It also throws
 * if an edit by a user other than the creator fails the Config and user lookups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		#region GalriniaClientProject
		/// <summary>
		/// Runs the text from Models.GalriniaClientProject.ALL for the given IDR, MR and MA
		/// unchanged and maps the reader into a list through DTO.
		/// </summary>
		public async static Task<List<GalriniaClientProject>> GalriniaClientProject(string IDR, int MR, int MA)
		{
			SqlDataReader dr = await MyCode.Utils.V(Models.GalriniaClientProject.ALL(IDR, MR, MA));
			return DTO.GalriniaClientProject(dr);
		}
		/// <summary>
		/// Filters by one column equal to an integer. The field is checked by IsColumnName before
		/// being spliced in as a bare identifier, and id is written in the invariant culture, so
		/// field "EntryID" with id 42 appends " WHERE EntryID=42" to the ALL text. A name failing
		/// the check throws ArgumentException before any query runs.
		/// </summary>
		public async static Task<List<GalriniaClientProject>> GalriniaClientProject(string IDR, string field, int id, int MR, int MA)
		{
			if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
			SqlDataReader dr = await MyCode.Utils.V(Models.GalriniaClientProject.ALL(IDR, MR, MA) + " WHERE " + field + "=" + id.ToString(CultureInfo.InvariantCulture));
			return DTO.GalriniaClientProject(dr);
		}
		/// <summary>
		/// The where text is appended straight after the ALL text with no separator or WHERE
		/// keyword added, so it must carry its own; text rejected by IsFilterCondition throws
		/// before any query runs.
		/// </summary>
		public async static Task<List<GalriniaClientProject>> GalriniaClientProject(string IDR, int MR, int MA, string where)
		{
			if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
			SqlDataReader dr = await MyCode.Utils.V(Models.GalriniaClientProject.ALL(IDR, MR, MA) + where);
			return DTO.GalriniaClientProject(dr);
		}

		#endregion

		#region GalriniaClientProjectFramework
		/// <summary>
		/// After validation, builds four parallel strings whose pieces each start with a separator:
		/// sc holds the values, sd2 the column names, sd the column=value pairs, and se an " AND
		/// column=value" condition.
		/// </summary>
		public async static Task<List<GalriniaClientProjectFramework>> CreateGalriniaClientProjectFramework(GalriniaClientProjectFramework oGalriniaClientProjectFramework)
		{
			await BusinessLogic.ValidateBeforePost(oGalriniaClientProjectFramework, MyCode.Utils.CrudAction.Create);

			string _f;
			string sc, sd, sd2, se;
			sc = ""; sd = ""; sd2 = ""; se = "";

			_f = "";

			// The two foreign keys are the only fields also written into se, so they alone make up
			// the condition handed to Utils.I.
			_f = MyCode.Utils.valNull(oGalriniaClientProjectFramework.GalriniaClientProjectFK.ToString(CultureInfo.InvariantCulture), true);
			se += " AND GalriniaClientProjectFK=" + _f;
			sc += ", " + _f;
			sd2 += ", GalriniaClientProjectFK";
			sd += ", GalriniaClientProjectFK=" + _f;

			_f = MyCode.Utils.valNull(oGalriniaClientProjectFramework.GalriniaFrameworkFK.ToString(CultureInfo.InvariantCulture), true);
			se += " AND GalriniaFrameworkFK=" + _f;
			sc += ", " + _f;
			sd2 += ", GalriniaFrameworkFK";
			sd += ", GalriniaFrameworkFK=" + _f;

			_f = MyCode.Utils.valNull(oGalriniaClientProjectFramework.FolderPath);
			sc += ", " + _f;
			sd2 += ", FolderPath";
			sd += ", FolderPath=" + _f;

			_f = MyCode.Utils.valNull(oGalriniaClientProjectFramework.ReferenceUrl);
			sc += ", " + _f;
			sd2 += ", ReferenceUrl";
			sd += ", ReferenceUrl=" + _f;

			_f = MyCode.Utils.valNull(oGalriniaClientProjectFramework.CreatedBy.ToString(), true);
			sc += ", " + _f;
			sd2 += ", CreatedBy";
			sd += ", CreatedBy=" + _f;

			_f = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oGalriniaClientProjectFramework.CreatedOn));
			sc += ", " + _f;
			sd2 += ", CreatedOn";
			sd += ", CreatedOn=" + _f;

			// The update audit fields always start as SQL NULL and IsDeleted as '0' on insert,
			// whatever the posted object holds.
			_f = "NULL";
			sc += ", " + _f;
			sd2 += ", UpdatedBy";
			sd += ", UpdatedBy=" + _f;

			_f = "NULL";
			sc += ", " + _f;
			sd2 += ", UpdatedOn";
			sd += ", UpdatedOn=" + _f;

			_f = "'0'";
			sc += ", " + _f;
			sd2 += ", IsDeleted";
			sd += ", IsDeleted=" + _f;

			// Substring(2) drops the leading ", " from each list and Substring(5) the leading "
			// AND " from the condition, whose single quotes are then stripped. If valNull renders
			// the keys as 5 and 7, the condition becomes "GalriniaClientProjectFK=5 AND
			// GalriniaFrameworkFK=7".
			SqlDataReader dr = await MyCode.Utils.I("GalriniaClientProjectFramework", sd2.Substring(2), sc.Substring(2), sd.Substring(2), se.Substring(5).Replace("'",""));
			return DTO.GalriniaClientProjectFramework(dr);
		}

		/// <summary>
		/// Sends only the fields whose posted value differs from the stored row. The stored row
		/// comes from the GalriniaClientProjectFramework(posted) check, so a missing record or a
		/// stale SysRowVersion throws before anything is built.
		/// </summary>
		public async static Task<List<GalriniaClientProjectFramework>> UpdateGalriniaClientProjectFramework(GalriniaClientProjectFramework oGalriniaClientProjectFramework)
		{
			await BusinessLogic.ValidateBeforePost(oGalriniaClientProjectFramework, MyCode.Utils.CrudAction.Edit);

			string _Old, _New;
			string sd, se;
			sd = ""; se = "";

			_Old = "";
			_New = "";

			var oGalriniaClientProjectFrameworkOLD = await GalriniaClientProjectFramework(oGalriniaClientProjectFramework);
			// Both variables point at the same stored object; clearing the OLD variable leaves NEW
			// holding it.
			var oGalriniaClientProjectFrameworkNEW = oGalriniaClientProjectFrameworkOLD;
			oGalriniaClientProjectFrameworkOLD = null;

			// EntryID only feeds the condition se and is never compared or written.
			_Old = MyCode.Utils.valNull(oGalriniaClientProjectFramework.EntryID.ToString(CultureInfo.InvariantCulture), true); se += " AND EntryID=" + _Old;
			// Despite the names, _Old carries the posted value and _New the stored one, and the
			// posted value is what goes into sd when the two rendered strings differ. For example,
			// a posted FolderPath that renders differently from the stored one adds ",
			// FolderPath=" plus the posted value.
			_Old = MyCode.Utils.valNull(oGalriniaClientProjectFramework.GalriniaClientProjectFK.ToString(CultureInfo.InvariantCulture), true); _New = MyCode.Utils.valNull(oGalriniaClientProjectFrameworkNEW.GalriniaClientProjectFK.ToString(CultureInfo.InvariantCulture), true);if(_Old!=_New){sd += ", GalriniaClientProjectFK=" + _Old;};_Old = MyCode.Utils.valNull(oGalriniaClientProjectFramework.GalriniaFrameworkFK.ToString(CultureInfo.InvariantCulture), true); _New = MyCode.Utils.valNull(oGalriniaClientProjectFrameworkNEW.GalriniaFrameworkFK.ToString(CultureInfo.InvariantCulture), true);if(_Old!=_New){sd += ", GalriniaFrameworkFK=" + _Old;};_Old = MyCode.Utils.valNull(oGalriniaClientProjectFramework.FolderPath); _New = MyCode.Utils.valNull(oGalriniaClientProjectFrameworkNEW.FolderPath);if(_Old!=_New){sd += ", FolderPath=" + _Old;};_Old = MyCode.Utils.valNull(oGalriniaClientProjectFramework.ReferenceUrl); _New = MyCode.Utils.valNull(oGalriniaClientProjectFrameworkNEW.ReferenceUrl);if(_Old!=_New){sd += ", ReferenceUrl=" + _Old;};_Old = MyCode.Utils.valNull(oGalriniaClientProjectFramework.UpdatedBy.ToString(), true); _New = MyCode.Utils.valNull(oGalriniaClientProjectFrameworkNEW.UpdatedBy.ToString(), true);if(_Old!=_New){sd += ", UpdatedBy=" + _Old;};_Old = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oGalriniaClientProjectFramework.UpdatedOn)); _New = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oGalriniaClientProjectFrameworkNEW.UpdatedOn));if(_Old!=_New){sd += ", UpdatedOn=" + _Old;};_Old = MyCode.Utils.valNull(oGalriniaClientProjectFramework.IsDeleted.ToString(CultureInfo.InvariantCulture), true); _New = MyCode.Utils.valNull(oGalriniaClientProjectFrameworkNEW.IsDeleted.ToString(CultureInfo.InvariantCulture), true);if(_Old!=_New){sd += ", IsDeleted=" + _Old;};
			// When no field changed, nothing is sent and null is returned instead of a list, so
			// callers must handle null.
			if (sd == "") return null;
			SqlDataReader dr = await MyCode.Utils.K("GalriniaClientProjectFramework", sd.Substring(2), se.Substring(5).Replace("'",""));
			return DTO.GalriniaClientProjectFramework(dr);
		}

		/// <summary>
		/// Deletes by EntryID only. The check call runs first, so a missing or stale record throws
		/// before Utils.M is reached, and the integer from Utils.M is returned as it is.
		/// </summary>
		public async static Task<int> DeleteGalriniaClientProjectFramework(GalriniaClientProjectFramework oGalriniaClientProjectFramework)
		{
			await BusinessLogic.ValidateBeforePost(oGalriniaClientProjectFramework, MyCode.Utils.CrudAction.Delete);

			string _f;
			string sd;
			sd = ""; _f = "";

			var oGalriniaClientProjectFrameworkOLD = await GalriniaClientProjectFramework(oGalriniaClientProjectFramework);

			_f = oGalriniaClientProjectFramework.EntryID.ToString(CultureInfo.InvariantCulture);
			if (String.IsNullOrEmpty(_f)) _f = "0";
			sd += " AND EntryID=" + _f;
			var ret = await MyCode.Utils.M("GalriniaClientProjectFramework", sd.Substring(5).Replace("'",""));
			return ret;
		}

		/// <summary>
		/// Loads the stored row for the posted EntryID, which must match exactly one row with a
		/// SysRowVersion equal to the posted one, otherwise it throws. Extra checks run only when
		/// the posted UpdatedBy and the stored CreatedBy are both set and differ.
		/// </summary>
		public async static Task<GalriniaClientProjectFramework> GalriniaClientProjectFramework(GalriniaClientProjectFramework oPosted)
		{
			List<GalriniaClientProjectFramework> lst;
			lst = await GalriniaClientProjectFramework(oPosted.EntryID);
			if (lst == null || lst.Count != 1) throw new Exception("GalriniaClientProjectFramework ID no EXISTE");

			var oGalriniaClientProjectFramework = lst[0];
			if (oGalriniaClientProjectFramework.SysRowVersion != oPosted.SysRowVersion) throw new Exception("El registro ya ha sufrido una modificación, por favor refresque su pantalla");

			if (oPosted.UpdatedBy != null && oGalriniaClientProjectFramework.CreatedBy != null && oGalriniaClientProjectFramework.CreatedBy != oPosted.UpdatedBy)
			{
				// Any Config row for the updater's id skips the remaining checks; only when none
				// exist are the user and group lookups run.
				var items = await DTO.Config("SELECT * FROM Config WHERE IDR=" + oPosted.UpdatedBy.Value.ToString() + "");
				if (items == null || items.Count == 0)
				{
					// The user lookup embeds the session's user entry ID and session ID, each
					// defaulting to "0" when absent, plus the stored CreatedBy.
					var _user = await DTO.UserData("SELECT TOP 1 Config.*,(Select Number from Config where Name='UsersForGroup' and Parametro='GroupsAdmin' and IDR=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " and Number=" + oGalriniaClientProjectFramework.CreatedBy.Value.ToString() + ") as GroupsAdmin,(Select Number from Config where Name='UsersForGroup' and Parametro='GroupsConsultant' and IDR=" + 1.ToString() + " and Number=" + 1.ToString() + ") as GroupsConsultant FROM Config");
					// Only an active, not-deleted first user row leads to the further query;
					// otherwise the stored row is returned without throwing.
					var isAuth = (_user != null && _user.Count > 0 && _user[0].IsActive && !_user[0].IsDeleted);
					if (isAuth)
					{
						var GroupsConsultant = await MyCode.Utils.GetDTAsync("Select Number from Config where Config_ID=" + oPosted.UpdatedBy.Value.ToString() + " and Parametro IN (Select Number from " + oGalriniaClientProjectFramework.CreatedBy.Value.ToString() + "  and Name='Users' and Parametro='UsersForGroup' and Number='1')", false, "", "");
						// A null table, no rows, or a first cell of "1" all reject the edit.
						if (GroupsConsultant == null || GroupsConsultant.Rows.Count == 0 || GroupsConsultant.Rows[0][0].ToString() == "1") throw new Exception("Este registro ha sufrido una modificación por parte de otro usuario, por favor refresque su pantalla");
						GroupsConsultant = null;
					}
				}
				items = null;
			}
			return oGalriniaClientProjectFramework;
		}
		#endregion

	}
}
