/*
 * Creates, edits, deletes and reads DownloadFolder rows. It builds query text from numbered
 * global::A.OTWB.B fragments and passes it to Utils.I, Utils.K, Utils.M or Utils.V, and
 * DTO.DownloadFolder maps each reader to a list. Every write first runs
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. EDIT and DELETE then call
 * VerifyRow, which reloads the stored row by EntryID, rejects a stale SysRowVersion and may check
 * whether the updating user may act on the creator's data.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Fills four accumulators in step, one block per column: Fields gets column fragments,
		/// FieldNames gets value fragments and JSON gets paired fragments. SQLS gets entries only
		/// for FolderName and ParentFK, so the last argument to Utils.I depends on those two
		/// columns alone. The true flag on valNull is passed for keys, flags and ids but not for
		/// FolderName or the date.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<DownloadFolder>> ADD(DownloadFolder _DownloadFolder)
		{
			try
			{
				string SQLS = "";
				string Fields = "";
				string FieldNames = "";
				string Vals = "";
				string JSON = "";

				await BusinessLogic.ValidateBeforePost(_DownloadFolder, Utils.CrudAction.Create);

				Vals = Utils.valNull(_DownloadFolder.FolderName);
				SQLS += global::A.OTWB.B(2635645) + Vals;
				FieldNames += global::A.OTWB.B(2226) + Vals;
				Fields += global::A.OTWB.B(2635682);
				JSON += global::A.OTWB.B(2635707) + Vals;

				Vals = Utils.valNull(_DownloadFolder.ParentFK.ToString(), true);
				SQLS += global::A.OTWB.B(1515402) + Vals;
				FieldNames += global::A.OTWB.B(2226) + Vals;
				Fields += global::A.OTWB.B(1515435);
				JSON += global::A.OTWB.B(1515456) + Vals;

				Vals = Utils.valNull(_DownloadFolder.IsPublic.ToString(CultureInfo.InvariantCulture), true);
				FieldNames += global::A.OTWB.B(2226) + Vals;
				Fields += global::A.OTWB.B(2635738);
				JSON += global::A.OTWB.B(2635759) + Vals;

				Vals = Utils.valNull(_DownloadFolder.IsEmployee.ToString(CultureInfo.InvariantCulture), true);
				FieldNames += global::A.OTWB.B(2226) + Vals;
				Fields += global::A.OTWB.B(2635786);
				JSON += global::A.OTWB.B(2635811) + Vals;

				Vals = Utils.valNull(_DownloadFolder.IsCustomer.ToString(CultureInfo.InvariantCulture), true);
				FieldNames += global::A.OTWB.B(2226) + Vals;
				Fields += global::A.OTWB.B(2635842);
				JSON += global::A.OTWB.B(2635867) + Vals;

				Vals = Utils.valNull(_DownloadFolder.CreatedBy.ToString(), true);
				FieldNames += global::A.OTWB.B(2226) + Vals;
				Fields += global::A.OTWB.B(1492285);
				JSON += global::A.OTWB.B(1492308) + Vals;

				Vals = Utils.valNull(Utils.ToDateString(_DownloadFolder.CreatedOn));
				FieldNames += global::A.OTWB.B(2226) + Vals;
				Fields += global::A.OTWB.B(1492337);
				JSON += global::A.OTWB.B(1492360) + Vals;

				// These three steps fill the columns that EDIT keys as UpdatedBy, UpdatedOn and
				// IsDeleted with fixed table values, so nothing the caller puts in those
				// properties reaches a new row.
				Vals = global::A.OTWB.B(1525);
				FieldNames += global::A.OTWB.B(2226) + Vals;
				Fields += global::A.OTWB.B(1492389);
				JSON += global::A.OTWB.B(1492412) + Vals;

				Vals = global::A.OTWB.B(1525);
				FieldNames += global::A.OTWB.B(2226) + Vals;
				Fields += global::A.OTWB.B(1492441);
				JSON += global::A.OTWB.B(1492464) + Vals;

				Vals = global::A.OTWB.B(1534);
				FieldNames += global::A.OTWB.B(2226) + Vals;
				Fields += global::A.OTWB.B(1492493);
				JSON += global::A.OTWB.B(1492516) + Vals;

				// Substring drops the first five characters of SQLS and the first two of each
				// other accumulator. The Replace on the condition swaps every occurrence of one
				// fixed fragment for another.
				SqlDataReader dr = await Utils.I(global::A.OTWB.B(2635898), Fields.Substring(2), FieldNames.Substring(2), JSON.Substring(2), SQLS.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
				return DTO.DownloadFolder(dr);
			}
			catch (Exception EX)
			{
				throw;
			}
		}

		/// <summary>
		/// Sends only the columns whose valNull rendering differs from the stored row's, so a
		/// string comparison stands in for a value comparison; if only IsPublic goes from False to
		/// True, JSON holds just that one fragment. CreatedBy and CreatedOn are never compared, so
		/// they cannot change through this method. When nothing differs it returns null without a
		/// database call, so callers must handle a null list.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<DownloadFolder>> EDIT(DownloadFolder _DownloadFolder)
		{
			try
			{
				string SQLS = "";
				string JSON = "";
				string VALS = "";
				string tmpVALS = "";

				await BusinessLogic.ValidateBeforePost(_DownloadFolder, Utils.CrudAction.Edit);

				SQLS = "";

				// VerifyRow must run first because it throws on a missing row, a stale
				// SysRowVersion or a refused rights check, and its result is the baseline for
				// every comparison below.
				DownloadFolder ExistingRow = await CRUD.VerifyRow(_DownloadFolder);

				// SQLS holds only the EntryID condition, which is the text the Substring(5) and
				// Replace at the Utils.K call work on.
				VALS = Utils.valNull(_DownloadFolder.EntryID.ToString(CultureInfo.InvariantCulture), true); SQLS += global::A.OTWB.B(1492638) + VALS;

				VALS = Utils.valNull(_DownloadFolder.FolderName);
				tmpVALS = Utils.valNull(ExistingRow.FolderName);
				if (VALS != tmpVALS) JSON += global::A.OTWB.B(2635707) + VALS;
				VALS = Utils.valNull(_DownloadFolder.ParentFK.ToString(), true);
				tmpVALS = Utils.valNull(ExistingRow.ParentFK.ToString(), true);
				if (VALS != tmpVALS) JSON += global::A.OTWB.B(1515456) + VALS;
				VALS = Utils.valNull(_DownloadFolder.IsPublic.ToString(CultureInfo.InvariantCulture), true);
				tmpVALS = Utils.valNull(ExistingRow.IsPublic.ToString(CultureInfo.InvariantCulture), true);
				if (VALS != tmpVALS) JSON += global::A.OTWB.B(2635759) + VALS;
				VALS = Utils.valNull(_DownloadFolder.IsEmployee.ToString(CultureInfo.InvariantCulture), true);
				tmpVALS = Utils.valNull(ExistingRow.IsEmployee.ToString(CultureInfo.InvariantCulture), true);
				if (VALS != tmpVALS) JSON += global::A.OTWB.B(2635811) + VALS;
				VALS = Utils.valNull(_DownloadFolder.IsCustomer.ToString(CultureInfo.InvariantCulture), true);
				tmpVALS = Utils.valNull(ExistingRow.IsCustomer.ToString(CultureInfo.InvariantCulture), true);
				if (VALS != tmpVALS) JSON += global::A.OTWB.B(2635867) + VALS;
				VALS = Utils.valNull(_DownloadFolder.UpdatedBy.ToString(), true);
				tmpVALS = Utils.valNull(ExistingRow.UpdatedBy.ToString(), true);
				if (VALS != tmpVALS) JSON += global::A.OTWB.B(1492412) + VALS;
				VALS = Utils.valNull(Utils.ToDateString(_DownloadFolder.UpdatedOn));
				tmpVALS = Utils.valNull(Utils.ToDateString(ExistingRow.UpdatedOn));
				if (VALS != tmpVALS) JSON += global::A.OTWB.B(1492464) + VALS;
				VALS = Utils.valNull(_DownloadFolder.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
				tmpVALS = Utils.valNull(ExistingRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
				if (VALS != tmpVALS) JSON += global::A.OTWB.B(1492516) + VALS;

				if (JSON == "") return null;

				SqlDataReader dr = await Utils.K(global::A.OTWB.B(2635898), JSON.Substring(2), SQLS.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

				return DTO.DownloadFolder(dr);
			}
			catch (Exception EX)
			{
				throw;
			}
		}

		/// <summary>
		/// Because VerifyRow runs before Utils.M, a missing row or a stale SysRowVersion throws
		/// before anything is removed; the result is the count Utils.M returns.
		/// </summary>
		public static async System.Threading.Tasks.Task<int> DELETE(DownloadFolder _DownloadFolder)
		{
			try
			{
				string SQLS = "";
				string Vals = "";

				await BusinessLogic.ValidateBeforePost(_DownloadFolder, Utils.CrudAction.Delete);

				SQLS = "";

				DownloadFolder ExistingRow = await CRUD.VerifyRow(_DownloadFolder);
				Vals = _DownloadFolder.EntryID.ToString(CultureInfo.InvariantCulture);
				if (string.IsNullOrEmpty(Vals)) Vals = global::A.OTWB.B(1525);
				SQLS += global::A.OTWB.B(1492638) + Vals;

				return await Utils.M(global::A.OTWB.B(2635898), SQLS.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			}
			catch (Exception EX)
			{
				throw;
			}
		}

		/// <summary>
		/// Reloads the row by EntryID and needs exactly one match, so zero or several matches both
		/// throw. A differing SysRowVersion means the row was saved after the caller read it, so
		/// the call throws rather than overwrite. The rights check runs only when the input's
		/// UpdatedBy and the stored CreatedBy are both set and differ.
		/// </summary>
		public static async System.Threading.Tasks.Task<DownloadFolder> VerifyRow(DownloadFolder _DownloadFolder)
		{
			try
			{
				List<DownloadFolder> ExistingRow = await CRUD.DownloadFolder(_DownloadFolder.EntryID);

				if (ExistingRow == null || ExistingRow.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

				DownloadFolder dr = ExistingRow[0];

				if (dr.SysRowVersion != _DownloadFolder.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

				if (_DownloadFolder.UpdatedBy.HasValue && dr.CreatedBy.HasValue && dr.CreatedBy.Value != _DownloadFolder.UpdatedBy.Value)
				{
					// Any row from this DTO.Config lookup on the updater's id ends the check at
					// once and returns the stored row.
					var UpdatedByUserData = await DTO.Config(global::A.OTWB.B(14533) + _DownloadFolder.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
					if (UpdatedByUserData != null && UpdatedByUserData.Count > 0)
					{
						return dr;
					}

					// This lookup is built from the current session's UserEntryID and SessionID
					// and the creator's id, and missing session values fall back to a table value.
					// The rights query runs only when the first user returned is active and not
					// deleted; otherwise the stored row is returned without it.
					var UpdatedByUser = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + dr.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
					if (UpdatedByUser != null && UpdatedByUser.Count > 0 && UpdatedByUser[0].IsActive && !UpdatedByUser[0].IsDeleted)
					{
						// No rows, or a first cell equal to the B(1534) value, means the updater
						// may not act on the creator's data, and the call throws.
						var dtManagers = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + _DownloadFolder.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + dr.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

						if (dtManagers == null || dtManagers.Rows.Count == 0 || dtManagers.Rows[0][0].ToString() == global::A.OTWB.B(1534))
						{
							throw new Exception(global::A.OTWB.B(1492988));
						}
						else
						{
							dtManagers = null;
						}
					}
				}
				return dr;
			}
			catch (Exception EX)
			{
				throw;
			}
		}

		public static async System.Threading.Tasks.Task<List<DownloadFolder>> DownloadFolder()
		{
			try
			{
				SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DownloadFolder.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
				return DTO.DownloadFolder(dr);
			}
			catch (Exception EX)
			{
				throw;
			}
		}

		public static async System.Threading.Tasks.Task<List<DownloadFolder>> DownloadFolder(Int32 EntryID)
		{
			try
			{
				// VerifyRow relies on this returning exactly one element for an existing EntryID.
				SqlDataReader dr = await Utils.V(global::A.OTWB.B(2635939) + EntryID.ToString(CultureInfo.InvariantCulture));
				return DTO.DownloadFolder(dr);
			}
			catch (Exception EX)
			{
				throw;
			}
		}

		/// <summary>
		/// Each argument skips its check when it equals the B(1525) value, ignoring case. Otherwise
		/// Search must be at most 150 characters and ParentFK must parse as an int, so '42' passes
		/// and '4x' throws. A null argument throws at ToLower. ParentFK then goes into the query
		/// text as given, while Search goes through SingleQuotesExceptNull.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<DownloadFolder>> DownloadFolder(string Search, string ParentFK)
		{
			try
			{
				int parsedParentFK;
				if (Search.ToLower() != global::A.OTWB.B(1525) && Search.Length > 150) throw new Exception(global::A.OTWB.B(2636054));
				if (ParentFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ParentFK, out parsedParentFK)) throw new Exception(global::A.OTWB.B(1516294));
				SqlDataReader dr = await Utils.V(global::A.OTWB.B(2636169) + Utils.SingleQuotesExceptNull(Search) + global::A.OTWB.B(1516751) + ParentFK + global::A.OTWB.B(1508159));
				return DTO.DownloadFolder(dr);
			}
			catch (Exception EX)
			{
				throw;
			}
		}
	}
}
