/*
 * Looks up BuildingType rows through overloads that build query text for MyCode.Utils.V and map
 * the result through DTO.BuildingType, and inserts DataPlan rows. The overload that takes a
 * BuildingType entity reloads the stored row by EntryID and rejects missing rows and stale
 * SysRowVersion values. When another user is the updater, it runs Config, user-data and salesman
 * queries before returning the stored row. QuoteColumnName brackets a possibly dotted column name
 * before it is used in a filter. Save validates a DataPlan and then builds the column, value,
 * assignment and condition strings it passes to MyCode.Utils.I for tbDataPlan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Serialization;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.Mvc;
using System.Security.Cryptography;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Concurrent;
using System.Net.Http.Headers;
using System.Web.UI;
using System.Web.UI.WebControls;
using ErpWeb.Services.Controllers;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Takes the caller's entity and returns the stored copy after the existence, version and
        /// access checks.
        /// </summary>
        public static async Task<BuildingType> BuildingType(BuildingType BT)
        {
            List<BuildingType> EL = null;
            BuildingType Entity = null;

            // The stored row is loaded by primary key through the int overload.
            EL = await BuildingType(BT.EntryID);

            // Anything other than exactly one row throws.
            if (EL == null || EL.Count != 1)
            {
                throw new Exception("هذا السجل غير موجود او تم حذفه");
            }

            Entity = EL[0];

            // Differing SysRowVersion values mean the row changed since the caller read it.
            if (Entity.SysRowVersion != BT.SysRowVersion)
            {
                throw new Exception("This record was edited by another user");
            }

            // The access checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (BT.UpdatedBy != null && Entity.CreatedBy != null && Entity.CreatedBy != BT.UpdatedBy)
            {
                List<Config> NetAccounts = null;
                NetAccounts = await DTO.Config("and NetAccount.EntryID=" + BT.UpdatedBy + "");

                // Any Config row for the updater returns the stored entity at once, skipping the
                // remaining checks.
                if (NetAccounts != null && NetAccounts.Count > 0)
                {
                    return Entity;
                }

                List<UserData> AccessCheck = null;
                // Session values and the creator ID are placed in the filter passed to
                // DTO.UserData.
                AccessCheck = await DTO.UserData(@" And Users.EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @" and Users.CompanyFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @" and Users.EntryID=" + Entity.CreatedBy
                                       + @" And NetAccount.ViewOthersRecords=" + 1 + " And NetAccountScreen.ViewOthersRecords=" + 1);

                // The salesman query runs only for an active, non-deleted access row; with none,
                // the method falls through and returns the entity.
                if (AccessCheck != null && AccessCheck.Count > 0 && AccessCheck[0].IsActive && !AccessCheck[0].IsDeleted)
                {
                    DataTable SalesManGroup = null;

                    SalesManGroup = await MyCode.Utils.GetDTAsync(@" select distinct Usr1.salesmanfk from users as Usr
        left outer join users as Usr1 on  Usr1.SalesmanFK=" + BT.UpdatedBy + @"
        where usr.EntryID=" + Entity.CreatedBy);

                    // An empty result or a first cell of "1" throws.
                    if (SalesManGroup == null || SalesManGroup.Rows.Count == 0 || SalesManGroup.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("This record is entered by another user which you are not authorized for to view it");
                    }


                    SalesManGroup = null;

                }
                NetAccounts = null;
                AccessCheck = null;
            }

            return Entity;

        }

        public static async Task<List<BuildingType>> BuildingType()
        {
            return DTO.BuildingType(await
                MyCode.Utils.V(Models.BuildingType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<BuildingType>> BuildingType(int EntryID)
        {
            return DTO.BuildingType(await
                MyCode.Utils.V(@"select BuildingType.* from BuildingType where BuildingType.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<BuildingType>> BuildingType(string BuildingTypeName)
        {
            // The 150-character limit is skipped when the name is exactly two single quotes.
            if (BuildingTypeName.ToLower() != "''" && BuildingTypeName.Length > 150)
            {
                throw new Exception("BuildingTypeName is too long");
            }

            return DTO.BuildingType(await
                MyCode.Utils.V("select BuildingType.* from BuildingType where BuildingType.BuildingTypeName = " + MyCode.Utils.SingleQuotesExceptNull(BuildingTypeName)));
        }

        public static async Task<List<BuildingType>> BuildingType(string Search, int CurrentPage, int PageSize)
        {
            return DTO.BuildingType(await
                MyCode.Utils.V(Models.BuildingType.ALL(Search, CurrentPage, PageSize)));
        }

        public static async Task<List<BuildingType>> BuildingType(string Search, string Column, int Value, int CurrentPage, int PageSize)
        {
            // The column is bracket-quoted and the value formatted with the invariant culture, so
            // "BuildingType.EntryID" with 5 appends " and [BuildingType].[EntryID]=5".
            return DTO.BuildingType(await
                MyCode.Utils.V(Models.BuildingType.ALL(Search, CurrentPage, PageSize) + " and " + QuoteColumnName(Column) + "=" + Value.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Splits on '.', trims each part and wraps it with SqlCommandBuilder.QuoteIdentifier,
        /// which by default uses brackets and doubles any ']'. For example, " dbo . Name" becomes
        /// "[dbo].[Name]".
        /// </summary>
        private static string QuoteColumnName(string Column)
        {
            using (SqlCommandBuilder Builder = new SqlCommandBuilder())
            {
                return string.Join(".", Column.Split('.').Select(Part => Builder.QuoteIdentifier(Part.Trim())));
            }
        }

        public static async Task<List<BuildingType>> BuildingType(string Search, int CurrentPage, int PageSize, string Condition)
        {
            // Condition must pass IsFilterCondition before it is appended.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.BuildingType(await
                MyCode.Utils.V(Models.BuildingType.ALL(Search, CurrentPage, PageSize) + Condition));
        }

        public static async Task<List<DataPlan>> Save(DataPlan Entity)
        {
            // Validation runs with the Create action before any text is built.
            await BusinessLogic.ValidateBeforePost(Entity, MyCode.Utils.CrudAction.Create);

            string Columns = "";
            string Condition = "";
            string DefaultValue = "";
            string ColumnsValues = "";
            string ColumnsAction = "";

            DefaultValue = MyCode.Utils.valNull(Entity.MobileNetworkFK.ToString(CultureInfo.InvariantCulture), true);
            // Only MobileNetworkFK and DataPlanName go into the condition. Each piece starts with
            // " and ", which is five characters and is removed later by Substring(5).
            Condition = Condition + " and MobileNetworkFK=" + DefaultValue;
            ColumnsValues = ColumnsValues + ", " + DefaultValue;
            Columns = Columns + ", MobileNetworkFK";
            ColumnsAction = ColumnsAction + ", MobileNetworkFK=" + DefaultValue;

            DefaultValue = MyCode.Utils.valNull(Entity.DataPlanName);
            Condition = Condition + " and DataPlanName=" + DefaultValue;
            ColumnsValues = ColumnsValues + ", " + DefaultValue;
            Columns = Columns + ", DataPlanName";
            ColumnsAction = ColumnsAction + ", DataPlanName=" + DefaultValue;

            // Invariant formatting keeps a '.' decimal point, so 12.5 is written as "12.5" under
            // any server culture.
            DefaultValue = MyCode.Utils.valNull(Entity.Price.ToString(CultureInfo.InvariantCulture), true);
            ColumnsValues = ColumnsValues + ", " + DefaultValue;
            Columns = Columns + ", Price";
            ColumnsAction = ColumnsAction + ", Price=" + DefaultValue;

            DefaultValue = MyCode.Utils.valNull(Entity.Notes);
            ColumnsValues = ColumnsValues + ", " + DefaultValue;
            Columns = Columns + ", Notes";
            ColumnsAction = ColumnsAction + ", Notes=" + DefaultValue;

            DefaultValue = MyCode.Utils.valNull(Entity.CreatedBy.ToString(), true);
            ColumnsValues = ColumnsValues + ", " + DefaultValue;
            Columns = Columns + ", CreatedBy";
            ColumnsAction = ColumnsAction + ", CreatedBy=" + DefaultValue;

            DefaultValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Entity.CreatedOn));
            ColumnsValues = ColumnsValues + ", " + DefaultValue;
            Columns = Columns + ", CreatedOn";
            ColumnsAction = ColumnsAction + ", CreatedOn=" + DefaultValue;

            // CreatedFrom and UpdatedFrom are written as empty string literals, and IsActive as 1.
            DefaultValue = "''";
            ColumnsValues = ColumnsValues + ", " + DefaultValue;
            Columns = Columns + ", CreatedFrom";
            ColumnsAction = ColumnsAction + ", CreatedFrom=" + DefaultValue;

            DefaultValue = "''";
            ColumnsValues = ColumnsValues + ", " + DefaultValue;
            Columns = Columns + ", UpdatedFrom";
            ColumnsAction = ColumnsAction + ", UpdatedFrom=" + DefaultValue;

            DefaultValue = "1";
            ColumnsValues = ColumnsValues + ", " + DefaultValue;
            Columns = Columns + ", IsActive";
            ColumnsAction = ColumnsAction + ", IsActive=" + DefaultValue;

            // Each "=null" in the condition becomes " is null", so a column whose value was
            // rendered as null is matched with IS NULL, since "= null" never matches in SQL.
            SqlDataReader DRTable = await MyCode.Utils.I("tbDataPlan",
                Columns.Substring(2), ColumnsValues.Substring(2), ColumnsAction.Substring(2), Condition.Substring(5).Replace("=null", " is null"));

            // The reader from MyCode.Utils.I is mapped to DataPlan objects.
            return DTO.DataPlan(DRTable);
        }
    }
}
