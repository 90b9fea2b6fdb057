using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<FilingType> FilingTypeCheck(FilingType FilingType)
        {
            List<FilingType> APPdata = await CRUD.FilingType(FilingType.EntryID);

            if (APPdata == null || APPdata.Count != 1) throw new Exception("Item Does Not Exist");

            FilingType AppFilingType = APPdata[0];

            if (AppFilingType.SysRowVersion != FilingType.SysRowVersion) throw new Exception("SourceDatabase Modified");

            if (FilingType.UpdatedBy != null && AppFilingType.CreatedBy != null && AppFilingType.CreatedBy != FilingType.UpdatedBy)
            {
                List<Config> TestConfig = await DTO.Config("SELECT * FROM [Config] WHERE IsDeleted = 0 AND EntryID = " + FilingType.UpdatedBy + "");
                
                if (TestConfig == null || TestConfig.Count == 0)
                {
                    List<UserData> UserDataList = await DTO.UserData("EXEC [dbo].[RetrieveUserByIdForEmailSending] " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + AppFilingType.CreatedBy + ", " + 1.ToString() + ", " + 1.ToString());

                    if (UserDataList != null && UserDataList.Count > 0 && UserDataList[0].IsActive && !UserDataList[0].IsDeleted)
                    {
                        DataTable dtUsers = await Utils.GetDTAsync("USERINDIRECTMANAGERSEMAIL " + FilingType.UpdatedBy + "," + AppFilingType.CreatedBy + "", false, "", "");

                        if (dtUsers == null || dtUsers.Rows.Count == 0 || dtUsers.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Violation of authority rules for access to records access denied");
                        }
                    }
                }
            }

            return AppFilingType;
        }

        public static async Task<List<FilingType>> FilingType()
        {
            SqlDataReader SqlDataReader = await Utils.V(ErpWeb.Services.Models.FilingType.ALL("",1, 25));
            return DTO.FilingType(SqlDataReader);
        }

        public static async Task<List<FilingType>> FilingType(int id)
        {
            SqlDataReader SqlDataReader = await Utils.V("SELECT * FROM _FilingType WHERE IsDeleted = 0 AND ISNULL(PossibleCredit,0) != 0 AND ISNULL(PossibleDebit,0) != 0 AND EntryID = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.FilingType(SqlDataReader);
        }

        public static async Task<List<FilingType>> Index(string name)
        {
            if (name.ToLower() != "null" && name.Length > 150) { throw new Exception("Invalid Values"); }

            SqlDataReader SqlDataReader = await Utils.V("SELECT * FROM _FilingType WHERE IsDeleted = 0 AND ISNULL(PossibleCredit,0) != 0 AND ISNULL(PossibleDebit,0) != 0 AND DatasheetName Like " + Utils.SingleQuotesExceptNull(name));
            return DTO.FilingType(SqlDataReader);
        }

        public static async Task<List<FilingType>> FilingType(string filter, int page, int take)
        {
            SqlDataReader SqlDataReader = await Utils.V(ErpWeb.Services.Models.FilingType.ALL(filter, page, take));

            return DTO.FilingType(SqlDataReader);
        }

        public static async Task<List<FilingType>> FilingType(string filter, int page, int take, string name)
        {
            if (!IsFilterCondition(name)) throw new Exception("Invalid filter");
            SqlDataReader SqlDataReader = await Utils.V(ErpWeb.Services.Models.FilingType.ALL(filter, page, take) + name);

            return DTO.FilingType(SqlDataReader);
        }

        public static async Task<List<FilingType>> FilingType(string filter, string IDsToExclude, int entryIdSmallerThan, int page, int take)
        {
            SqlDataReader SqlDataReader = await Utils.V(ErpWeb.Services.Models.FilingType.ALL(filter, page, take) + " AND f.EntryID NOT IN (" + ToIdList(IDsToExclude) + ") AND f.EntryID < " + entryIdSmallerThan.ToString(CultureInfo.InvariantCulture));

            return DTO.FilingType(SqlDataReader);
        }

        #if REPEAT // built in CRUD.HospitalDiagnosis-EquipmentAttachmentType.cs
        private static string ToIdList(string ids)
        {
            if (ids == null) { throw new Exception("Invalid Values"); }

            List<string> parsed = new List<string>();
            foreach (string part in ids.Split(','))
            {
                long id;
                if (!long.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id)) { throw new Exception("Invalid Values"); }
                parsed.Add(id.ToString(CultureInfo.InvariantCulture));
            }

            return string.Join(",", parsed);
        }
        #endif

        public static async Task<List<FinancialItem>> CreateAsync(FinancialItem FinancialItem)
        {
            await BusinessLogic.ValidateBeforePost(FinancialItem, Utils.CrudAction.Create);

            string cols = "";
            string wherecol = "";
            string colsvalues = "";
            string update = "";
            string col = "";

            col = Utils.valNull(FinancialItem.FinancialItemName);
            colsvalues = colsvalues + "," + col;
            update = update + ",[FinancialItemName]=N" + col;
            cols += ",[FinancialItemName]";
            wherecol = wherecol + " AND [FinancialItemName] = N" + col;

            col = Utils.valNull(FinancialItem.CreatedBy.ToString(), true);
            colsvalues = colsvalues + "," + col;
            update = update + ",[CreatedBy]=" + col;
            cols += ",[CreatedBy]";

            col = Utils.valNull(Utils.ToDateString(FinancialItem.CreatedOn));
            colsvalues = colsvalues + "," + col;
            update = update + ",[CreatedOn]=" + col;
            cols += ",[CreatedOn]";

            col = "null";
            colsvalues = colsvalues + "," + col;
            update = update + ",[UpdatedBy]=" + col;
            cols += ",[UpdatedBy]";

            col = "null";
            colsvalues = colsvalues + "," + col;
            update = update + ",[UpdatedOn]=" + col;
            cols += ",[UpdatedOn]";

            col = "0";
            colsvalues = colsvalues + "," + col;
            update = update + ",[IsDeleted]=" + col;
            cols += ",[IsDeleted]";

            SqlDataReader SqlDataReader = await Utils.I("FinancialItem", cols.Substring(1), colsvalues.Substring(1), update.Substring(1), wherecol.Substring(5).Replace("[", "").Replace("]", ""));
            return DTO.FinancialItem(SqlDataReader);
        }

        public static async Task<List<FinancialItem>> UpdateAsync(FinancialItem FinancialItem)
        {

            await BusinessLogic.ValidateBeforePost(FinancialItem, Utils.CrudAction.Edit);

            string update = "";
            string wherecol = "";

            string col = Utils.valNull(FinancialItem.EntryID.ToString(CultureInfo.InvariantCulture), true);

            wherecol = wherecol + " AND EntryID = " + col;

            FinancialItem PreValue = await CRUD.FinancialItem(FinancialItem);

            col = Utils.valNull(FinancialItem.FinancialItemName);
            string PreValueCol = Utils.valNull(PreValue.FinancialItemName);
            if (col != PreValueCol) update = update + ",[FinancialItemName]=N" + col;

            col = Utils.valNull(FinancialItem.UpdatedBy.ToString(), true);
            string PreValueCol_7 = Utils.valNull(PreValue.UpdatedBy.ToString(), true);
            if (col != PreValueCol_7) update = update + ",[UpdatedBy]=" + col;

            col = Utils.valNull(Utils.ToDateString(FinancialItem.UpdatedOn));
            string PreValueCol_68 = Utils.valNull(Utils.ToDateString(PreValue.UpdatedOn));
            if (col != PreValueCol_68) update = update + ",[UpdatedOn]=" + col;

            col = Utils.valNull(FinancialItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string PreValueCol_12 = Utils.valNull(PreValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (col != PreValueCol_12) update = update + ",[IsDeleted]=" + col;

            if (update == "") return null;

            SqlDataReader SqlDataReader = await Utils.K("FinancialItem", update.Substring(1), wherecol.Substring(5).Replace("[", "").Replace("]", ""));
            return DTO.FinancialItem(SqlDataReader);
        }

        public static async Task<int> Delete(FinancialItem FinancialItem)
        {
            await BusinessLogic.ValidateBeforePost(FinancialItem, Utils.CrudAction.Delete);

            string set = "";
            string where = "";

            string col = Utils.valNull(FinancialItem.EntryID.ToString(CultureInfo.InvariantCulture), true);

            set = set + " EntryID = " + col;
            where = where + " AND EntryID = " + col;

            await Utils.K("FinancialItem", set.Substring(1), where.Substring(5).Replace("[", "").Replace("]", ""));

            return 0;
        }

    }
}
