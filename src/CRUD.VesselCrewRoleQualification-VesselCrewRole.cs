/*
 * Loads a VesselCrewRoleQualification row by EntryID, checks that it is unchanged and that the
 * caller may edit it, and builds SQL text fragments for create, edit and delete from the entity's
 * fields. It also offers list queries for VesselCrewRole. Update and Delete both await
 * ValidateBeforePost and then Read. A validation failure, a missing row, a row-version mismatch or
 * a refused permission therefore throws before any fragment reaches Utils.K or Utils.M. Update
 * sends only columns whose formatted text differs from the stored row, and Create fills the audit
 * and delete-flag columns with fixed values.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Succeeds only when the EntryID query returns exactly one row whose SysRowVersion equals
		/// the caller's. The stored row, not the caller's instance, is returned, so callers can
		/// compare old values with new ones.
		/// </summary>
		public static async Task<VesselCrewRoleQualification> Read(VesselCrewRoleQualification instance)
		{
			List<VesselCrewRoleQualification> _list;
			VesselCrewRoleQualification _db;

			_list = await VesselCrewRoleQualification(instance.EntryID);
			if (_list == null || _list.Count != 1)
				throw new Exception("Record not found.");

			_db = _list[0];
			if (_db.SysRowVersion != instance.SysRowVersion)
				throw new Exception("Record has been changed by another user.");

			//check whether the editing user may change a record created by someone else
			if (instance.UpdatedBy.HasValue && _db.CreatedBy.HasValue && _db.CreatedBy.Value != instance.UpdatedBy.Value)
			{
				// A Config row with key SuperUser whose value is the editor's id ends the check at
				// once and returns the stored row.
				var config = await DTO.Config(" WHERE ConfigKey='SuperUser' AND ConfigValue='" + instance.UpdatedBy.Value.ToString() + "'");
				if (config != null && config.Count > 0)
				{
					return _db;
				}

				// Looks up the record's creator through ps_UserData_Get with the session user and
				// session id, using the NULL text when either is unset, and asks for page 1 of
				// size 1.
				var users = await DTO.UserData("exec ps_UserData_Get @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
					+ ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "NULL")
					+ "', @EntryID=" + _db.CreatedBy.Value.ToString()
					+ ", @page=" + 1.ToString()
					+ ", @size=" + 1.ToString());
				// The edit-rights function is consulted only when the creator comes back active
				// and not deleted; in every other case the stored row is returned without it.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					var dt = await Utils.GetDTAsync("SELECT dbo.fn_CanEditRecord(" + instance.UpdatedBy.Value.ToString() + ", " + _db.CreatedBy.Value.ToString() + ")", false, "", "");
					// A missing table, no rows or a first cell of "0" refuses the edit; any other
					// value lets it through.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
					{
						throw new Exception("You are not allowed to change this record.");
					}
				}
			}
			return _db;
		}
		public static async Task<List<VesselCrewRoleQualification>> Update(VesselCrewRoleQualification instance)
		{

			//validate.
			await BusinessLogic.ValidateBeforePost(instance, Utils.CrudAction.Edit);

			string set = "";
			string whr = "";
			string stby = "";
			VesselCrewRoleQualification _db;

			VesselCrewRoleQualification _o;
			// Read is awaited for its row-version and permission checks, and its result is the
			// baseline each column below is compared against.
			_o = await Read(instance);
			_db = _o;
			_o = null;

			///build SQL
			{
				///process columns/field

				//EntryID
				{
					// EntryID feeds only the WHERE clause, never the SET list, so the key itself
					// is not changed.
					stby = Utils.valNull(instance.EntryID.ToString(CultureInfo.InvariantCulture), true);
					whr += " AND EntryID=" + stby;
				}
				//VesselCrewRoleFK
				{
					stby = Utils.valNull(instance.VesselCrewRoleFK.ToString(CultureInfo.InvariantCulture), true);

					//compare old with new
					if (Utils.valNull(_db.VesselCrewRoleFK.ToString(CultureInfo.InvariantCulture), true) != stby)
					{
						set += ($", VesselCrewRoleFK={stby}");
					}
				}
				//VesselCrewQualificationFK
				{
					stby = Utils.valNull(instance.VesselCrewQualificationFK.ToString(CultureInfo.InvariantCulture), true);

					//compare old with new
					if (Utils.valNull(_db.VesselCrewQualificationFK.ToString(CultureInfo.InvariantCulture), true) != stby)
					{
						set += ($", VesselCrewQualificationFK={stby}");
					}
				}
				//UpdatedBy
				{
					// CreatedBy and CreatedOn are not compared, so edits never rewrite the
					// creation audit columns.
					stby = Utils.valNull(instance.UpdatedBy.ToString(), true);

					//compare old with new
					if (Utils.valNull(_db.UpdatedBy.ToString(), true) != stby)
					{
						set += ($", UpdatedBy={stby}");
					}
				}
				//UpdatedOn
				{
					stby = Utils.valNull(Utils.ToDateString(instance.UpdatedOn));

					//compare old with new
					if (Utils.valNull(Utils.ToDateString(_db.UpdatedOn)) != stby)
					{
						set += ($", UpdatedOn={stby}");
					}
				}
				//IsDeleted
				{
					stby = Utils.valNull(instance.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

					//compare old with new
					if (Utils.valNull(_db.IsDeleted.ToString(CultureInfo.InvariantCulture), true) != stby)
					{
						set += ($", IsDeleted={stby}");
					}

				}
				// When nothing changed, the method returns null rather than an empty list, and no
				// statement is sent.
				if (set == "")
				{
					return null;
				}
				// Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ".
				// For example, ", IsDeleted=1" becomes "IsDeleted=1" and " AND EntryID=7" becomes
				// "EntryID=7".
				var dr = await Utils.K("M_VesselCrewRoleQualification"
									, set.Substring(2)
									, whr.Substring(5).Replace(",", ", ")
					);
				return DTO.VesselCrewRoleQualification(dr);

			}
		}
		public static async Task<int> Delete(VesselCrewRoleQualification instance)
		{
			//validate.
			await BusinessLogic.ValidateBeforePost(instance, Utils.CrudAction.Delete);

			string whr = "";
			string value = "";
			VesselCrewRoleQualification _db;

			VesselCrewRoleQualification _o;
			// The read is kept only for its checks; its exceptions stop the delete before Utils.M
			// runs.
			_o = await Read(instance);
			_db = _o;
			_o = null;

			///build SQL
			{
				///process columns/field

				//EntryID
				{
					value = instance.EntryID.ToString(CultureInfo.InvariantCulture);
					if (String.IsNullOrEmpty(value))
						value = "NULL";
					whr += " AND EntryID=" + value;
				}
			}

			// The integer Utils.M yields is passed back unchanged.
			var dr = await Utils.M("M_VesselCrewRoleQualification"
								, whr.Substring(5).Replace(",", ", ")
				);
			return dr;
		}

		public static async Task<List<VesselCrewRole>> VesselCrewRole(string cols, string fk, int fkValue, int page, int size)
		{
			// fk is spliced into the SQL as a column name, so it must pass IsColumnName first;
			// fkValue is an int written with invariant culture.
			if (!IsColumnName(fk)) throw new ArgumentException("Invalid column name.", nameof(fk));
			string sql = Models.VesselCrewRole.ALL(cols, page, size) + " WHERE " + fk + " = " + fkValue.ToString(CultureInfo.InvariantCulture);
			var dr = await Utils.V(sql);
			return DTO.VesselCrewRole(dr);
		}
		public static async Task<List<VesselCrewRole>> VesselCrewRole(string cols, int page, int size, string whr)
		{
			// whr is appended right after the ALL text with nothing added, so it must carry its
			// own leading space and WHERE keyword.
			string sql = Models.VesselCrewRole.ALL(cols, page, size) + whr;
			var dr = await Utils.V(sql);
			return DTO.VesselCrewRole(dr);
		}
		public static async Task<List<VesselCrewRoleQualification>> VesselCrewRoleQualification()
		{
			// Uses an empty column argument and the default page number and page size.
			var sql = Models.VesselCrewRoleQualification.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
			var dr = await Utils.V(sql);
			return DTO.VesselCrewRoleQualification(dr);
		}
		public static async Task<List<VesselCrewRoleQualification>> VesselCrewRoleQualification(int Id)
		{
			// The id is bound as @EntryID, and Read depends on this returning exactly one row.
			var sql = "SELECT * FROM [dbo].[tbVesselCrewRoleQualification] WHERE EntryID = @EntryID";
			var dr = await Utils.V(sql, new System.Data.SqlClient.SqlParameter("@EntryID", Id));
			return DTO.VesselCrewRoleQualification(dr);
		}


		public static async Task<List<VesselCrewRoleQualification>> Create(VesselCrewRoleQualification instance)
		{

			//validate.
			await BusinessLogic.ValidateBeforePost(instance, Utils.CrudAction.Create);




			string cols = "";
			string whr = "";
			string val = "";
			string vals = "";
			string bvals;
			{
				bvals = "";
				///process columns/field

				//VesselCrewRoleFK
				val = Utils.valNull(instance.VesselCrewRoleFK.ToString(CultureInfo.InvariantCulture), true);
				// The two foreign keys are the only columns placed in whr. They form the match
				// condition handed to Utils.I along with the column list, the value list and the
				// column=value list.
				whr += " AND VesselCrewRoleFK=" + val;
				vals += ", " + val;
				cols += ", VesselCrewRoleFK";
				bvals += ", VesselCrewRoleFK=" + val;

				//VesselCrewQualificationFK
				val = Utils.valNull(instance.VesselCrewQualificationFK.ToString(CultureInfo.InvariantCulture), true);
				whr += " AND VesselCrewQualificationFK=" + val;
				vals += ", " + val;
				cols += ", VesselCrewQualificationFK";
				bvals += ", VesselCrewQualificationFK=" + val;

				//CreatedBy
				val = Utils.valNull(instance.CreatedBy.ToString(), true);
				vals += ", " + val;
				cols += ", CreatedBy";
				bvals += ", CreatedBy=" + val;

				//CreatedOn
				val = Utils.valNull(Utils.ToDateString(instance.CreatedOn));
				vals += ", " + val;
				cols += ", CreatedOn";
				bvals += ", CreatedOn=" + val;

				//UpdatedBy
				val = "NULL";
				// UpdatedBy, UpdatedOn and IsDeleted ignore the instance and are always sent as
				// NULL, NULL and 0 on create.
				vals += ", " + val;
				cols += ", UpdatedBy";
				bvals += ", UpdatedBy=" + val;

				//UpdatedOn
				val = "NULL";
				vals += ", " + val;
				cols += ", UpdatedOn";
				bvals += ", UpdatedOn=" + val;

				//IsDeleted
				val = "0";
				vals += ", " + val;
				cols += ", IsDeleted";
				bvals += ", IsDeleted=" + val;

				// Each list is trimmed of its leading ", " and the match condition of its leading
				// " AND ". With foreign keys 3 and 9, the condition becomes "VesselCrewRoleFK=3
				// AND VesselCrewQualificationFK=9".
				var dr = await Utils.I("M_VesselCrewRoleQualification"
					, cols.Substring(2)
					, vals.Substring(2)
					, bvals.Substring(2)
					, whr.Substring(5).Replace(",", ", ")
				);
				return DTO.VesselCrewRoleQualification(dr);

			}
		}
	}

}
