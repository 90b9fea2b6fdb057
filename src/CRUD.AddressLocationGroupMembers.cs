/*
 * Reads AddressLocationGroupMembers rows in several filtered forms and creates, updates and
 * soft-removes AddressLocationGroupMembersManagement rows. Reads build text from the model's ALL
 * query plus conditions, pass it to Utils.V and convert the reader through DTO. C, U and
 * soft_remove all validate through BusinessLogic.ValidateBeforePost. U and soft_remove then load
 * the stored row through the AddressLocationGroupMembersManagement overload that checks
 * SysRowVersion and permissions. Finally they call Utils.I, Utils.K or Utils.M with the string
 * tbAddressLocationGroupMembersManagement. Each try block rethrows whatever it catches unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<AddressLocationGroupMembers>> AddressLocationGroupMembers()
        {
            try
            {
                // Passes an empty filter with the default page number and size from Utils.
                SqlDataReader dr = await Utils.V(Models.AddressLocationGroupMembers.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.AddressLocationGroupMembers(dr);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<AddressLocationGroupMembers>> AddressLocationGroupMembers(int filterEntryId)
        {
            try
            {
                // ALL is given page number and size 0, and an EntryID condition is appended.
                // GetByKeyValues calls this overload and requires exactly one row from it.
                SqlDataReader dr = await Utils.V(Models.AddressLocationGroupMembers.ALL("", 0, 0) + " WHERE " +
                Models.AddressLocationGroupMembers._EntryID + "=" + filterEntryId.ToString(CultureInfo.InvariantCulture));
                return DTO.AddressLocationGroupMembers(dr);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<AddressLocationGroupMembers>> AddressLocationGroupMembers(string where, string filterEntryId)
        {
            try
            {
                int id;
                // Each argument must be the word null in any letter case, or text that
                // int.TryParse accepts, so only integers or null reach the query text. The parsed
                // value itself is discarded.
                if (where.ToLower() != "null" && !int.TryParse(where, out id))
                {
                    throw new Exception("The where parameter is not a valid integer.");
                }
                if (filterEntryId.ToLower() != "null" && !int.TryParse(filterEntryId, out id))
                {
                    throw new Exception("The entry parameter is not a valid integer.");
                }

                // null becomes IS NULL and anything else becomes =value. For example, where 12
                // with filterEntryId NULL appends _EntryID=12 AND _AddressLocationGroupMembersFK
                // IS NULL, using the column names those constants hold.
                SqlDataReader dr = await Utils.V(Models.AddressLocationGroupMembers.ALL("", 0, 0) + " WHERE " +
                Models.AddressLocationGroupMembers._EntryID + (where.ToLower() == "null" ? " IS NULL" : "=" + where) + " AND " + Models.AddressLocationGroupMembers._AddressLocationGroupMembersFK + (filterEntryId.ToLower() == "null" ? " IS NULL" : "=" + filterEntryId));
                return DTO.AddressLocationGroupMembers(dr);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<AddressLocationGroupMembers>> AddressLocationGroupMembers(string filter, int pageNumber, int pageSize)
        {
            try
            {
                // filter, pageNumber and pageSize go to ALL unchanged, and nothing is appended.
                SqlDataReader dr = await Utils.V(Models.AddressLocationGroupMembers.ALL(filter, pageNumber, pageSize));
                return DTO.AddressLocationGroupMembers(dr);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<AddressLocationGroupMembers>> AddressLocationGroupMembers(string filter, string filterField, int filterValue, int pageNumber, int pageSize)
        {
            try
            {
                // filterField is placed before = as given, and filterValue is formatted with the
                // invariant culture.
                SqlDataReader dr = await Utils.V(Models.AddressLocationGroupMembers.ALL(filter, pageNumber, pageSize) + " WHERE " +
                filterField + "=" + filterValue.ToString(CultureInfo.InvariantCulture));
                return DTO.AddressLocationGroupMembers(dr);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<AddressLocationGroupMembers>> AddressLocationGroupMembers(string filter, int pageNumber, int pageSize, string orderBy)
        {
            // orderBy is appended verbatim after the ALL text, so it must pass IsFilterCondition
            // first or the call throws.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader dr = await Utils.V(Models.AddressLocationGroupMembers.ALL(filter, pageNumber, pageSize) + orderBy);
                return DTO.AddressLocationGroupMembers(dr);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// To insert a new item into the AddressLocationGroupMembersManagement table
        /// and return a list of AddressLocationGroupMembersManagement object that represent the
        /// newly inserted DTO.
        /// </summary>
        /// <param name="toCreate">AddressLocationGroupMembersManagement object conatins record information for the object you need
        /// to insert</param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static async Task<List<AddressLocationGroupMembersManagement>> C(AddressLocationGroupMembersManagement toCreate)
        {

            try
            {
                // Validation comes before any text is built, so an exception here ends the create
                // before Utils.I.
                await BusinessLogic.ValidateBeforePost(toCreate, Utils.CrudAction.Create);

                // For each column, cols collects names, values the formatted values, set the name=
                // value pairs and where the AND-joined match condition. fv holds the current
                // formatted value.
                string cols = "", where = "", fv, values = "", set = "";

                string sqlProc = "tbAddressLocationGroupMembersManagement";

                // The match condition uses only AddressLocationGroupMembersFK, DepartmentFK and
                // DateStarted; the other columns go into cols, values and set alone.
                fv = toCreate.AddressLocationGroupMembersFK.ToString(CultureInfo.InvariantCulture).valNull(true);
                where += " AND " + Models.AddressLocationGroupMembersManagement._AddressLocationGroupMembersFK + "=" + fv;
                values += ", " + fv;
                cols += ", " + Models.AddressLocationGroupMembersManagement._AddressLocationGroupMembersFK;
                set += ", " + Models.AddressLocationGroupMembersManagement._AddressLocationGroupMembersFK + "= " + fv;

                fv = toCreate.DepartmentFK.ToString(CultureInfo.InvariantCulture).valNull(true);
                where += " AND " + Models.AddressLocationGroupMembersManagement._DepartmentFK + "=" + fv;
                values += ", " + fv;
                cols += ", " + Models.AddressLocationGroupMembersManagement._DepartmentFK;
                set += ", " + Models.AddressLocationGroupMembersManagement._DepartmentFK + "= " + fv;

                // Dates pass through ToDateString and then valNull, without the true argument used
                // for the numeric fields.
                fv = toCreate.DateStarted.ToDateString().valNull();
                where += " AND " + Models.AddressLocationGroupMembersManagement._DateStarted + "=" + fv;
                values += ", " + fv;
                cols += ", " + Models.AddressLocationGroupMembersManagement._DateStarted;
                set += ", " + Models.AddressLocationGroupMembersManagement._DateStarted + "= " + fv;

                fv = toCreate.DateStopped.ToDateString().valNull();
                values += ", " + fv;
                cols += ", " + Models.AddressLocationGroupMembersManagement._DateStopped;
                set += ", " + Models.AddressLocationGroupMembersManagement._DateStopped + "= " + fv;

                fv = toCreate.CreatedBy.ToString().valNull(true);
                values += ", " + fv;
                cols += ", " + Models.AddressLocationGroupMembersManagement._CreatedBy;
                set += ", " + Models.AddressLocationGroupMembersManagement._CreatedBy + "= " + fv;

                fv = toCreate.CreatedOn.ToDateString().valNull();
                values += ", " + fv;
                cols += ", " + Models.AddressLocationGroupMembersManagement._CreatedOn;
                set += ", " + Models.AddressLocationGroupMembersManagement._CreatedOn + "= " + fv;

                // UpdatedBy and UpdatedOn are written as the literal null and IsDeleted as 0,
                // instead of values from toCreate.
                fv = "null";
                values += ", " + fv;
                cols += ", " + Models.AddressLocationGroupMembersManagement._UpdatedBy;
                set += ", " + Models.AddressLocationGroupMembersManagement._UpdatedBy + "= " + fv;

                fv = "null";
                values += ", " + fv;
                cols += ", " + Models.AddressLocationGroupMembersManagement._UpdatedOn;
                set += ", " + Models.AddressLocationGroupMembersManagement._UpdatedOn + "= " + fv;

                fv = "0";
                values += ", " + fv;
                cols += ", " + Models.AddressLocationGroupMembersManagement._IsDeleted;
                set += ", " + Models.AddressLocationGroupMembersManagement._IsDeleted + "= " + fv;

                // Substring(2) drops the leading ", " of each list, and Substring(5) drops the
                // leading " AND " of where. With formatted key values 3 and 2, where becomes
                // _AddressLocationGroupMembersFK=3 AND _DepartmentFK=2 AND _DateStarted= followed
                // by the date text. Replace then removes any "WHERE " left in it.
                SqlDataReader dr = await Utils.I(sqlProc, cols.Substring(2), values.Substring(2), set.Substring(2), where.Substring(5).Replace("WHERE ", ""));
                return DTO.AddressLocationGroupMembersManagement(dr);

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// To update an item from the AddressLocationGroupMembersManagement table 
        /// and return a list of AddressLocationGroupMembersManagement object that represent the 
        /// newly updated DTO.
        /// </summary>
        /// <param name="toUpdate">AddressLocationGroupMembersManagement object conatins record information for the object you need 
        /// to update, including primary key</param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static async Task<List<AddressLocationGroupMembersManagement>> U(AddressLocationGroupMembersManagement toUpdate)
        {

            try
            {
                // Runs before the stored row is loaded, so a validation failure also skips the
                // concurrency and permission checks.
                await BusinessLogic.ValidateBeforePost(toUpdate, Utils.CrudAction.Edit);

                string set = "", fv, fv2;

                AddressLocationGroupMembersManagement currentRecord;
                // Loads the stored row through the overload that throws when the row is missing,
                // its SysRowVersion differs or the user may not edit it. The comparisons below use
                // this row.
                currentRecord = await AddressLocationGroupMembersManagement(toUpdate);

                fv = toUpdate.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);

                // where starts with WHERE so that Substring(5) at the call removes exactly those
                // five letters.
                string where = "WHERE " +
                Models.AddressLocationGroupMembersManagement._EntryID + "=" + fv;

                string sqlProc = "tbAddressLocationGroupMembersManagement";


                // A column enters set only when its formatted new value differs from the stored
                // one. CreatedBy and CreatedOn are not compared, so U never rewrites them.
                fv = toUpdate.AddressLocationGroupMembersFK.ToString(CultureInfo.InvariantCulture).valNull(true);
                fv2 = currentRecord.AddressLocationGroupMembersFK.ToString(CultureInfo.InvariantCulture).valNull(true);
                if (fv != fv2) set += ", " + Models.AddressLocationGroupMembersManagement._AddressLocationGroupMembersFK + "= " + fv;

                fv = toUpdate.DepartmentFK.ToString(CultureInfo.InvariantCulture).valNull(true);
                fv2 = currentRecord.DepartmentFK.ToString(CultureInfo.InvariantCulture).valNull(true);
                if (fv != fv2) set += ", " + Models.AddressLocationGroupMembersManagement._DepartmentFK + "= " + fv;

                fv = toUpdate.DateStarted.ToDateString().valNull();
                fv2 = currentRecord.DateStarted.ToDateString().valNull();
                if (fv != fv2) set += ", " + Models.AddressLocationGroupMembersManagement._DateStarted + "= " + fv;

                fv = toUpdate.DateStopped.ToDateString().valNull();
                fv2 = currentRecord.DateStopped.ToDateString().valNull();
                if (fv != fv2) set += ", " + Models.AddressLocationGroupMembersManagement._DateStopped + "= " + fv;

                fv = toUpdate.UpdatedBy.ToString().valNull(true);
                fv2 = currentRecord.UpdatedBy.ToString().valNull(true);
                if (fv != fv2) set += ", " + Models.AddressLocationGroupMembersManagement._UpdatedBy + "= " + fv;

                fv = toUpdate.UpdatedOn.ToDateString().valNull();
                fv2 = currentRecord.UpdatedOn.ToDateString().valNull();
                if (fv != fv2) set += ", " + Models.AddressLocationGroupMembersManagement._UpdatedOn + "= " + fv;

                fv = toUpdate.IsDeleted.ToString().valNull(true);
                fv2 = currentRecord.IsDeleted.ToString().valNull(true);
                if (fv != fv2) set += ", " + Models.AddressLocationGroupMembersManagement._IsDeleted + "= " + fv;


                // When no column changed, the method returns null without calling Utils.K.
                if (set == "")
                {
                    return null;
                }

                // Substring(5) turns "WHERE _EntryID=42" into " _EntryID=42", keeping a leading
                // space, and set loses its first ", ".
                SqlDataReader dr = await Utils.K(sqlProc, set.Substring(2), where.Substring(5).Replace("WHERE ", ""));
                return DTO.AddressLocationGroupMembersManagement(dr);

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// To soft delete an existing item from the AddressLocationGroupMembersManagement table
        /// </summary>
        /// <param name="toRemove">AddressLocationGroupMembersManagement object conatins record information for the object you need 
        /// to remove, including primary key</param>
        /// <returns>Int of number of affected rows </returns>
        /// <exception cref="Exception"></exception>
        public static async Task<int> soft_remove(AddressLocationGroupMembersManagement toRemove)
        {

            try
            {
                await BusinessLogic.ValidateBeforePost(toRemove, Utils.CrudAction.Delete);

                string where = "";
                string sqlProc = "tbAddressLocationGroupMembersManagement";

                AddressLocationGroupMembersManagement currentRecord;
                // Loaded only for its checks: a missing row, a changed SysRowVersion or a refused
                // permission throws before Utils.M.
                currentRecord = await AddressLocationGroupMembersManagement(toRemove);

                // The EntryID condition is the only text passed, and Substring(5) removes WHERE as
                // it does in U.
                string eId = toRemove.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(eId))
                {
                    eId = "null";
                }

                where += "WHERE " + Models.AddressLocationGroupMembersManagement._EntryID + "=" + eId;
                // Returns the int result from Utils.M unchanged.
                return await Utils.M(sqlProc, where.Substring(5).Replace("WHERE ", ""));

            }
            catch
            {
                throw;
            }
        }

    }
}
