/*
 * Reads SparepartModel rows, checks whether a SparepartModel row may be updated, and creates
 * SparepartPrice rows. Reads go through Models.SparepartModel.ALL or a direct SELECT on
 * dbo.tbSparepartModel, then Utils.V and DTO.SparepartModel. SparepartModelBeforeUpdate follows
 * the same steps as Read in the SparepartCombo code: it requires exactly one row and a matching
 * SysRowVersion, then checks permission through a Config lookup, a user lookup and
 * dbo.IsSupervisorOf. SparepartPriceCreate builds its fragments the same way as the other Create
 * methods and calls Utils.I on "SparepartPrice".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.UI;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public CRUD() { }
        #region NotNeedAuthen

        /// <summary>
        /// Uses an empty filter and the default page number and size.
        /// </summary>
        public static async Task<List<SparepartModel>> SparepartModel()
        {
            SqlDataReader row = await Utils.V(Models.SparepartModel.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SparepartModel(row);
        }

        public static async Task<List<SparepartModel>>
            SparepartModel(int EntryID)
        {
            // "WHERE 1=1" lets each condition start with AND; EntryID 7 gives "… AND E.EntryID =
            // 7".
            SqlDataReader row = await Utils.V("SELECT * FROM dbo.tbSparepartModel E WHERE 1=1 AND E.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture) + "");
            return DTO.SparepartModel(row);
        }

        public static async Task<List<SparepartModel>>
            SparepartModel(string Filter, int Page, int RowsPerPage)
        {
            SqlDataReader row = await Utils.V(Models.SparepartModel.ALL(Filter, Page, RowsPerPage));
            return DTO.SparepartModel(row);
        }

        public static async Task<List<SparepartModel>>
           SparepartModel(string Filter, int Page, int RowsPerPage, string Clause)
        {
            if (!IsFilterCondition(Clause)) throw new Exception("Invalid filter");
            SqlDataReader row = await Utils.V(Models.SparepartModel.ALL(Filter, Page, RowsPerPage) + Clause);
            return DTO.SparepartModel(row);
        }

        /// <summary>
        /// MachineFK and Page must each be the literal "null" in any letter case or an integer;
        /// otherwise the method throws with a coded message. A MachineFK of "NULL" becomes " IS
        /// NULL" and "12" becomes " = 12".
        /// </summary>
        public static async Task<List<SparepartModel>>
        SparepartModel(string MachineFK, string Page)
        {
            int n;
            if (MachineFK.ToLower() != "null" && !int.TryParse(MachineFK, out n))
            {
                throw new Exception("Error ERR_STFR0K6IK6");
            }
            if (Page.ToLower() != "null" && !int.TryParse(Page, out n))
            {
                throw new Exception("Error ERR_B7HOJF7BZU");
            }
            SqlDataReader row = await Utils.V("SELECT * FROM dbo.tbSparepartModel M WHERE 1=1 AND M.MachineFK" + (MachineFK.ToLower() == "null" ? " IS NULL" : " = " + MachineFK) + " ORDER BY E.EntryID DESC OFFSET (" + Page);
            return DTO.SparepartModel(row);
        }

        #endregion

        /// <summary>
        /// MachineFK is validated and mapped the same way as in the two-string overload. SortName
        /// is an integer, so "ORDER BY 2" sorts by the second column of the result.
        /// </summary>
        public static async Task<List<SparepartModel>>
            SparepartModel(string Filter, string MachineFK, int SortName, int Page, int RowsPerPage)
        {
            int n;
            if (MachineFK.ToLower() != "null" && !int.TryParse(MachineFK, out n))
            {
                throw new Exception("Error ERR_STFR0K6IK6");
            }
            SqlDataReader row = await Utils.V(Models.SparepartModel.ALL(Filter, Page, RowsPerPage) + " AND M.MachineFK" + (MachineFK.ToLower() == "null" ? " IS NULL" : " = " + MachineFK) + " ORDER BY " + SortName.ToString(CultureInfo.InvariantCulture) + "");
            return DTO.SparepartModel(row);
        }

        /// <summary>
        /// Returns the stored row when the caller may update it. It throws if the row is missing or
        /// duplicated, or if its SysRowVersion differs from obj's. When obj.UpdatedBy is set and
        /// differs from the row's CreatedBy, the updater passes if it owns any non-deleted Config
        /// row. Otherwise, if the creator is found active and not deleted, dbo.IsSupervisorOf must
        /// return something other than "0".
        /// </summary>
        public static async Task<SparepartModel> SparepartModelBeforeUpdate(SparepartModel obj)
        {
            List<SparepartModel> rows = await CRUD.SparepartModel(obj.EntryID);
            if (rows == null || rows.Count != 1)
            {
                throw new Exception("Record not found.");
            }
            SparepartModel current = rows[0];
            if (!(current.SysRowVersion == obj.SysRowVersion))
            {
                throw new Exception("Record has been changed by another user.");
            }
            if (obj.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // Finding any non-deleted Config row for the updater is enough to allow the
                // change.
                List<Config> config = await DTO.Config(" AND C.UserFK = " + obj.UpdatedBy.Value.ToString() + " AND C.IsDeleted = 0");
                if (config != null && config.Count > 0)
                {
                    return current;
                }
                // Loads the creator through UserData_Select, passing the session user and session
                // ID and asking for one row on page 1. A missing session value is sent as null.
                List<UserData> users = await DTO.UserData("EXEC UserData_Select @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                    + ", @EntryID = " + current.CreatedBy.Value.ToString()
                    + ", @Page = " + 1.ToString()
                    + ", @RowsPerPage = " + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.IsSupervisorOf(" + obj.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, an empty table or a "0" result all throw; if the creator was
                    // not found, no supervisor check is made.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }
            return current;
        }

        /// <summary>
        /// Only SparepartFK, DateStarted, PromoCode and SellerFK enter the where clause. UpdatedBy
        /// and UpdatedOn are always written as null and IsDeleted as 0.
        /// </summary>
        public static async Task<List<SparepartPrice>> SparepartPriceCreate(SparepartPrice obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            string columns = "";
            string where = "";
            string val = "";
            string values = "";
            string sets = "";

            val = Utils.valNull(obj.SparepartFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND SparepartFK = " + val;
            values = values + ", " + val;
            columns += ", SparepartFK";
            sets = sets + ", SparepartFK = " + val;

            val = Utils.valNull(obj.Price.ToString(CultureInfo.InvariantCulture), true);
            values = values + ", " + val;
            columns += ", Price";
            sets = sets + ", Price = " + val;

            val = Utils.valNull(Utils.ToDateString(obj.DateStarted));
            where = where + " AND DateStarted = " + val;
            values = values + ", " + val;
            columns += ", DateStarted";
            sets = sets + ", DateStarted = " + val;

            val = Utils.valNull(Utils.ToDateString(obj.DateStopped));
            values = values + ", " + val;
            columns += ", DateStopped";
            sets = sets + ", DateStopped = " + val;

            val = Utils.valNull(obj.CreatedBy.ToString(), true);
            values = values + ", " + val;
            columns += ", CreatedBy";
            sets = sets + ", CreatedBy = " + val;

            val = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            values = values + ", " + val;
            columns += ", CreatedOn";
            sets = sets + ", CreatedOn = " + val;

            val = "null";
            values = values + ", " + val;
            columns += ", UpdatedBy";
            sets = sets + ", UpdatedBy = " + val;

            val = "null";
            values = values + ", " + val;
            columns += ", UpdatedOn";
            sets = sets + ", UpdatedOn = " + val;

            val = "0";
            values = values + ", " + val;
            columns += ", IsDeleted";
            sets = sets + ", IsDeleted = " + val;

            // A null DiscountedPrice becomes the empty string before it reaches valNull.
            val = Utils.valNull(obj.DiscountedPrice?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values = values + ", " + val;
            columns += ", DiscountedPrice";
            sets = sets + ", DiscountedPrice = " + val;

            val = Utils.valNull(obj.PromoCode);
            where = where + " AND PromoCode = " + val;
            values = values + ", " + val;
            columns += ", PromoCode";
            sets = sets + ", PromoCode = " + val;

            val = Utils.valNull(obj.SellerFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND SellerFK = " + val;
            values = values + ", " + val;
            columns += ", SellerFK";
            sets = sets + ", SellerFK = " + val;

            // Replacing "= null" with "IS NULL" lets a null match value compare correctly, so
            // "PromoCode = null" becomes "PromoCode IS NULL". Substring(5) first drops the leading
            // " AND ".
            SqlDataReader row = await Utils.I("SparepartPrice", columns.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace("= null", "IS NULL"));
            return DTO.SparepartPrice(row);
        }

    }
}
