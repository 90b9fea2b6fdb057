using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD

    {
        /// <summary>
        /// Checks old record to see if record is already updated. 
        /// </summary>
        /// <param name="new_NewsCategory">new_NewsCategory</param>
        /// <returns>new_NewsCategory</returns>
        public static async System.Threading.Tasks.Task<NewsCategory> UpdatedOrNot(NewsCategory new_NewsCategory)
        {
            List<NewsCategory> old_NewsCategories = await CRUD.NewsCategory(new_NewsCategory.EntryID);

            if (old_NewsCategories == null || old_NewsCategories.Count != 1)
                throw new Exception("Record deleted by another user");

            NewsCategory old_NewsCategory = old_NewsCategories[0];

            if (old_NewsCategory.SysRowVersion != new_NewsCategory.SysRowVersion)
                throw new Exception("Record edited by another user");

            if (new_NewsCategory.UpdatedBy.HasValue && old_NewsCategory.CreatedBy.HasValue &&
                old_NewsCategory.CreatedBy.Value != new_NewsCategory.UpdatedBy.Value)
            {
                List<Config> entityConfig =
                    await DTO.Config("UserAllowRecordOwnerConfig" +
                                     new_NewsCategory.UpdatedBy.Value.ToString() +
                                     "'), '|'), CONVERT(VARCHAR(50), GETDATE(), 127), CONVERT(xml, '')))");

                if (entityConfig == null || entityConfig.Count == 0)
                {
                    List<UserData> createdBy =
                        await DTO.UserData("select * from Framework.UserData where EntryID = " +
                                           Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                                           " and SessionID = '" +
                                           Utils.GetSessionValue(Sessions.SessionID, "-1") + "' and '|" +
                                           old_NewsCategory.CreatedBy.Value.ToString() +
                                           "|' not in (select MappedData from Framework.UserMapping where MapFK = " +
                                           1.ToString() + " and SourceFK = " + 1.ToString() + ")");

                    if (createdBy != null && createdBy.Count > 0 && createdBy[0].IsActive &&
                        !createdBy[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(
                            "select count(1) from Framework.RoleView where RoleFk in (select RoleFK from Framework.UserRoles where UserFK = " +
                            new_NewsCategory.UpdatedBy.Value.ToString() + " and IsActive=1 and IsDeleted=0) and ViewFK = " +
                            old_NewsCategory.CreatedBy.Value.ToString() + @" and IsActive=1 and IsDeleted=0",
                            false, "", "");

                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception(
                                "Not authorized to edit. This user is not mapped to record's owner.");
                        }
                    }
                }
            }

            return old_NewsCategory;
        }

        public static async System.Threading.Tasks.Task<List<NewsCategory>> NewsCategory()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NewsCategory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NewsCategory(dr);
        }

        public static async System.Threading.Tasks.Task<List<NewsCategory>> NewsCategory(int NewsCategoryID)
        {
            SqlDataReader dr =
                await Utils.V("select * from News.NewsCategory where EntryID = " +
                              NewsCategoryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.NewsCategory(dr);
        }

        public static async System.Threading.Tasks.Task<List<NewsCategory>> NewsCategory(string name)
        {
            if (name.ToLower() != "null" && name.Length > 50)
            {
                throw new Exception("Store url must be shorter than 50 characters.");
            }

            SqlDataReader dr =
                await Utils.V("select * from News.NewsCategory where EntryID" + (name.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(name)));
            return DTO.NewsCategory(dr);
        }

        public static async System.Threading.Tasks.Task<List<NewsCategory>> NewsCategory(string searchValue, int pageNumber,
            int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NewsCategory.ALL(searchValue, pageNumber, pageSize));
            return DTO.NewsCategory(dr);
        }

        public static async System.Threading.Tasks.Task<List<NewsCategory>> NewsCategory(string searchValue, string filter, int filterValue, int pageNumber,
           int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NewsCategory.ALL(searchValue, pageNumber, pageSize) + @" and " + QuoteIdentifier(filter) + " = " + filterValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.NewsCategory(dr);
        }

        #if REPEAT // built in CRUD.HealthInsurancePlan-HealthInsurancePremium.cs
        private static string QuoteIdentifier(string name)
        {
            return string.Join(".", name.Split('.').Select(p =>
                "[" + p.Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]"));
        }
        #endif

        public static async System.Threading.Tasks.Task<List<NewsCategory>> NewsCategory(string searchValue, int pageNumber,
            int pageSize, string filter)
        {
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NewsCategory.ALL(searchValue, pageNumber, pageSize) + filter);
            return DTO.NewsCategory(dr);
        }

        public static async System.Threading.Tasks.Task<List<NewsGroup>> Post(NewsGroup C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string columns = "", keys = "", s = "", values = "", q = "";

            s = Utils.valNull(C.NewsCategoryFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            keys = keys + " and NewsCategoryFK=" + s;
            values = values + ", " + s;
            columns += ", NewsCategoryFK";
            q = q + ", NewsCategoryFK=" + s;
            s = Utils.valNull(C.NewsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            keys = keys + " and NewsFK=" + s;
            values = values + ", " + s;
            columns += ", NewsFK";
            q = q + ", NewsFK=" + s;
            s = Utils.valNull(C.CreatedBy.ToString(), true);
            values = values + ", " + s;
            columns += ", CreatedBy";
            q = q + ", CreatedBy=" + s;
            s = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            values = values + ", " + s;
            columns += ", CreatedOn";
            q = q + ", CreatedOn=" + s;
            s = "null";
            values = values + ", " + s;
            columns += ", UpdatedBy";
            q = q + ", UpdatedBy=" + s;
            s = "null";
            values = values + ", " + s;
            columns += ", UpdatedOn";
            q = q + ", UpdatedOn=" + s;
            s = "0";
            values = values + ", " + s;
            columns += ", IsDeleted";
            q = q + ", IsDeleted=" + s;

            SqlDataReader dr = await Utils.I("News.NewsGroup", columns.Substring(2), values.Substring(2), q.Substring(2), keys.Substring(5).Replace("'", "''"));
            return DTO.NewsGroup(dr);
        }



        public static async System.Threading.Tasks.Task<List<NewsGroup>> Put(NewsGroup C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
            string X = "", Y = "", Z = "", t = "";
            NewsGroup oldOBJ = await NewsGroup(C);
            Z = Utils.valNull(C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Y = Y + " and EntryID=" + Z;
            Z = Utils.valNull(C.NewsCategoryFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            t = Utils.valNull(oldOBJ.NewsCategoryFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Z != t) X = X + ", NewsCategoryFK=" + Z;
            Z = Utils.valNull(C.NewsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            t = Utils.valNull(oldOBJ.NewsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Z != t) X = X + ", NewsFK=" + Z;
            Z = Utils.valNull(C.UpdatedBy.ToString(), true);
            t = Utils.valNull(oldOBJ.UpdatedBy.ToString(), true);
            if (Z != t) X = X + ", UpdatedBy=" + Z;
            Z = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            t = Utils.valNull(Utils.ToDateString(oldOBJ.UpdatedOn));
            if (Z != t) X = X + ", UpdatedOn=" + Z;
            Z = Utils.valNull(C.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            t = Utils.valNull(oldOBJ.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Z != t) X = X + ", IsDeleted=" + Z;
            if (X == "") return null;
            SqlDataReader dr = await Utils.K("News.NewsGroup", X.Substring(2), Y.Substring(5).Replace("'", "''"));
            return DTO.NewsGroup(dr);
        }

    }
}
