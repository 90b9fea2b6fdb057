/*
 * Reads ObjectsLinks and DepartmentKpiActual rows and creates, updates and deletes
 * DepartmentKpiActual rows by building SQL text and passing it to Utils helpers. Update and Delete
 * first call GetOriginal, which loads the stored row, requires a matching SysRowVersion and checks
 * whether the editor may change another user's record; any failure throws before a write is
 * attempted. Create and Update build parallel comma-prefixed column and value lists, and each
 * where clause starts with " and ", which Substring(5) removes.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		
		# region ObjectsLinks
		#region SELECT

        public static async Task<List<ObjectsLinks>> ObjectsLinks(string Filter_, string column_, int value_, int PageNumber = 0, int RowspPage = 0)
        {
            // column_ goes into the SQL as written, so IsColumnName must accept it; the default
            // page values of 0 are passed unchanged to ALL.
            if (!IsColumnName(column_)) throw new ArgumentException("Invalid column name.", nameof(column_));
            SqlDataReader dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.ObjectsLinks.ALL(Filter_, PageNumber, RowspPage) + " and " + column_ + " = " + value_.ToString(CultureInfo.InvariantCulture));

            return DTO.ObjectsLinks(dr);
        }

		public static async Task<List<ObjectsLinks>> ObjectsLinks(string ObjLinkTypeFK, int PageNumber = 0, int RowspPage = 0, string id_ = "")
        {
            // id_ is appended verbatim after the paged query and must pass IsFilterCondition.
            if (!IsFilterCondition(id_)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.ObjectsLinks.ALL(ObjLinkTypeFK, PageNumber, RowspPage) + id_);

            return DTO.ObjectsLinks(dr);
        }
		#endregion

		#endregion
		#region DepartmentKpiActual
		#region SELECT

        public static async Task<List<DepartmentKpiActual>> DepartmentKpiActual()
        {
            SqlDataReader dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.DepartmentKpiActual.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.DepartmentKpiActual(dr);
        }

		public static async Task<List<DepartmentKpiActual>> DepartmentKpiActual(int id)
        {
            // ALL() without arguments is followed directly by a WHERE on EntryID.
            SqlDataReader dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.DepartmentKpiActual.ALL() + " WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture));

            return DTO.DepartmentKpiActual(dr);
        }

		#endregion

		#region CREATE

		public static async Task<List<DepartmentKpiActual>> Create(DepartmentKpiActual rec)
        {
            await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Create);
            
            string columns = "", where = "", value = "", values = "", columnsUpdate = "";

            value = Utils.valNull(rec.DepartmentKpiFK.ToString(CultureInfo.InvariantCulture), true);
            where += " and DepartmentKpiFK = " + value;
            values += ", " + value;
            columns += ", DepartmentKpiFK";
            columnsUpdate += ", DepartmentKpiFK = " + value;

            value = Utils.valNull(rec.ActualQuantity.ToString(), true);
            values += ", " + value;
            columns += ", ActualQuantity";
            columnsUpdate += ", ActualQuantity = " + value;

            value = Utils.valNull(Utils.ToDateString(rec.ActualDate));
            where += " and ActualDate = " + value;
            values += ", " + value;
            columns += ", ActualDate";
            columnsUpdate += ", ActualDate = " + value;

            value = Utils.valNull(rec.Notes);
            values += ", " + value;
            columns += ", Notes";
            columnsUpdate += ", Notes = " + value;

            value = Utils.valNull(rec.CreatedBy.ToString(), true);
            values += ", " + value;
            columns += ", CreatedBy";
            columnsUpdate += ", CreatedBy = " + value;

            value = Utils.valNull(Utils.ToDateString(rec.CreatedOn));
            values += ", " + value;
            columns += ", CreatedOn";
            columnsUpdate += ", CreatedOn = " + value;

            // UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0 on create.
            value = "null";
            values += ", " + value;
            columns += ", UpdatedBy";
            columnsUpdate += ", UpdatedBy = " + value;

            value = "null";
            values += ", " + value;
            columns += ", UpdatedOn";
            columnsUpdate += ", UpdatedOn = " + value;

            value = "0";
            values += ", " + value;
            columns += ", IsDeleted";
            columnsUpdate += ", IsDeleted = " + value;

            SqlDataReader dr = await Utils.I("[dbo].[DepartmentKpiActual]", columns.Substring(2), values.Substring(2), columnsUpdate.Substring(2), where.Substring(5).Replace("EntryID =", "[dbo].[DepartmentKpiActual].[EntryID] ="));

            return DTO.DepartmentKpiActual(dr);
        }
        #endregion

        #region UPDATE

		public static async Task<List<DepartmentKpiActual>> Update(DepartmentKpiActual rec)
        {
            await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Edit);
            string where = "", columns = "", value = "", value_orig = "";
            DepartmentKpiActual orig;
            {
                // GetOriginal throws for a missing row, a stale SysRowVersion or a refused edit of
                // another user's record, so nothing is compared or written in those cases.
                orig = await GetOriginal(rec);
            }
            
            where += " and EntryID = " + (value = Utils.valNull(rec.EntryID.ToString(CultureInfo.InvariantCulture), true));
            
            // Each field is compared in rendered text form against the stored row and added to
            // columns only when it differs; EntryID goes into where, never into columns.
            if ((value = Utils.valNull(rec.DepartmentKpiFK.ToString(CultureInfo.InvariantCulture), true)) != (value_orig = Utils.valNull(orig.DepartmentKpiFK.ToString(CultureInfo.InvariantCulture), true)))
                columns += ", DepartmentKpiFK = " + value;

            if ((value = Utils.valNull(rec.ActualQuantity.ToString(), true)) != (value_orig = Utils.valNull(orig.ActualQuantity.ToString(), true)))
                columns += ", ActualQuantity = " + value;

            if ((value = Utils.valNull(Utils.ToDateString(rec.ActualDate))) != (value_orig = Utils.valNull(Utils.ToDateString(orig.ActualDate))))
                columns += ", ActualDate = " + value;

            if ((value = Utils.valNull(rec.Notes)) != (value_orig = Utils.valNull(orig.Notes)))
                columns += ", Notes = " + value;

            if ((value = Utils.valNull(rec.UpdatedBy.ToString(), true)) != (value_orig = Utils.valNull(orig.UpdatedBy.ToString(), true)))
                columns += ", UpdatedBy = " + value;

            if ((value = Utils.valNull(Utils.ToDateString(rec.UpdatedOn))) != (value_orig = Utils.valNull(Utils.ToDateString(orig.UpdatedOn))))
                columns += ", UpdatedOn = " + value;

            if ((value = Utils.valNull(rec.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) != (value_orig = Utils.valNull(orig.IsDeleted.ToString(CultureInfo.InvariantCulture), true)))
                columns += ", IsDeleted = " + value;

            // With no differences the method returns null, not an empty list.
            if (columns == "")     //No Changes
                return null;

            SqlDataReader dr = await Utils.K("[dbo].[DepartmentKpiActual]", columns.Substring(2), where.Substring(5).Replace("EntryID =", "[dbo].[DepartmentKpiActual].[EntryID] ="));

            return DTO.DepartmentKpiActual(dr);
        }
        #endregion

        #region DELETE

        public static async Task<int> Delete(DepartmentKpiActual rec)
        {
            await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Delete);
            string where = "";
            DepartmentKpiActual orig;
            {
                // GetOriginal is called for its checks, which throw before the delete when the row
                // is missing, stale or not editable by the caller.
                orig = await GetOriginal(rec);
            }
            
            string value = rec.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
                value = "null";
            where += " and EntryID = " + value;

            // "EntryID = 12" becomes "[dbo].[DepartmentKpiActual].[EntryID] = 12" once
            // Substring(5) drops " and " and the Replace qualifies the column; M's int result is
            // returned.
            return await Utils.M("[dbo].[DepartmentKpiActual]", where.Substring(5).Replace("EntryID =", "[dbo].[DepartmentKpiActual].[EntryID] ="));
        }
        #endregion

        #region ORIGINAL

        /// <summary>
        /// Shared by Update and Delete: requires exactly one stored row and an equal SysRowVersion,
        /// then, when UpdatedBy and the stored CreatedBy are both set and differ, decides whether
        /// the editor may change the creator's record.
        /// </summary>
        private static async Task<DepartmentKpiActual> GetOriginal(DepartmentKpiActual rec)
        {
            List<DepartmentKpiActual> list = await CRUD.DepartmentKpiActual(rec.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("Record not found.");

            DepartmentKpiActual orig = list[0];
            if (orig.SysRowVersion != rec.SysRowVersion)
                throw new Exception("The record has been modified by another user.");

            if (rec.UpdatedBy.HasValue && orig.CreatedBy.HasValue && orig.CreatedBy.Value != rec.UpdatedBy.Value)
            {
                // Any config row for the editor with ConfigKey 'EditOthersRecords' returns the
                // stored row at once, skipping the remaining checks.
                List<Config> config = await DTO.Config("UserFK = " + rec.UpdatedBy.Value.ToString() + " and ConfigKey = 'EditOthersRecords'");
                if (config != null && config.Count > 0)
                    return orig;

                // Asks UserDataList for one row filtered to the creator's EntryID, passing the
                // session user and session id, which default to the text null when absent.
                List<UserData> users = await DTO.UserData("EXEC [dbo].[UserDataList] @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + "', @Filter = 'EntryID = " + orig.CreatedBy.Value.ToString()
                    + "', @PageNumber = " + 1.ToString()
                    + ", @RowspPage = " + 1.ToString());

                // fnCanEditUserRecords is consulted only when the creator's user row is active and
                // not deleted; otherwise the stored row is returned without it.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT [dbo].[fnCanEditUserRecords](" + rec.UpdatedBy.Value.ToString() + ", " + orig.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No rows, or a result of "0", refuses the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to modify records created by another user.");
                }
            }

            return orig;
        }
        #endregion

		#endregion

	}
}
