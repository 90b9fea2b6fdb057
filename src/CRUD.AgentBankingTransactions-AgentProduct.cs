using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Data;
using Newtonsoft.Json.Linq;
using System.Globalization;
using System.Threading.Tasks;
using System.Security;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region AgentProduct

        #if REPEAT // built in CRUD.AgentBankingTransactions.cs
        public static async Task<List<AgentBankingTransactions>> AgentBankingTransactions(string SearchText, int CurrentPageNumber, int NoOfRows, string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AgentBankingTransactions.ALL(SearchText, CurrentPageNumber, NoOfRows) + Condition);
            return DTO.AgentBankingTransactions(dr);
        }
        #endif

        #region CRUD
        public static async Task<int> DELETEAgentProduct(AgentProduct input)
        {
            await BusinessLogic.ValidateBeforePost(input, Utils.CrudAction.Delete);
            string Condition = "";
            string EntryID = "";

            AgentProduct OldRecord = await GetAgentProduct(input);

            EntryID = input.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
                EntryID = "NULL";
            Condition += " AND EntryID = " + EntryID;

            return await Utils.M("AgentProduct", Condition.Substring(5).Replace("WHERE", ""));
        }

        public static async Task<List<AgentProduct>> UPDATEAgentProduct(AgentProduct input)
        {
            await BusinessLogic.ValidateBeforePost(input, Utils.CrudAction.Edit);

            string Columns = "";
            string Condition = "";
            string ColumnValue = "";

            AgentProduct OldRecord = await GetAgentProduct(input);

            ColumnValue = Utils.valNull(input.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Condition = Condition + " AND EntryID = " + ColumnValue;

            ColumnValue = Utils.valNull(input.AgentProductName);
            if (ColumnValue != Utils.valNull(OldRecord.AgentProductName))
                Columns = Columns + ",AgentProductName = " + ColumnValue;

            ColumnValue = Utils.valNull(input.CommissionDuePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (ColumnValue != Utils.valNull(OldRecord.CommissionDuePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                Columns = Columns + ",CommissionDuePercent = " + ColumnValue;

            ColumnValue = Utils.valNull(input.UpdatedBy.ToString(), true);
            if (ColumnValue != Utils.valNull(OldRecord.UpdatedBy.ToString(), true))
                Columns = Columns + ",UpdatedBy = " + ColumnValue;

            ColumnValue = Utils.valNull(Utils.ToDateString(input.UpdatedOn));
            if (ColumnValue != Utils.valNull(Utils.ToDateString(OldRecord.UpdatedOn)))
                Columns = Columns + ",UpdatedOn = " + ColumnValue;

            ColumnValue = Utils.valNull(input.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string Old = Utils.valNull(OldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ColumnValue != Old)
                Columns = Columns + ",IsDeleted = " + ColumnValue;

            if (Columns == "")
                return null;

            SqlDataReader dr = await Utils.K("AgentProduct", Columns.Substring(1), Condition.Substring(5).Replace("WHERE", ""));
            return DTO.AgentProduct(dr);
        }

        public static async Task<List<AgentProduct>> INSERTAgentProduct(AgentProduct input)
        {
            await BusinessLogic.ValidateBeforePost(input, Utils.CrudAction.Create);

            string Columns = "";
            string ColumnNames = "";
            string ColumnValues = "";
            string ColumnValue = "";
            string Condition = "";

            ColumnNames = ColumnNames + ",AgentProductName";
            ColumnValue = Utils.valNull(input.AgentProductName);
            Condition = Condition + " AND AgentProductName = " + ColumnValue;
            ColumnValues = ColumnValues + "," + ColumnValue;
            Columns = Columns + ",AgentProductName = " + ColumnValue;

            ColumnNames = ColumnNames + ",CommissionDuePercent";
            ColumnValue = Utils.valNull(input.CommissionDuePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            ColumnValues = ColumnValues + "," + ColumnValue;
            Columns = Columns + ",CommissionDuePercent = " + ColumnValue;

            ColumnNames = ColumnNames + ",CreatedBy";
            ColumnValue = Utils.valNull(input.CreatedBy.ToString(), true);
            ColumnValues = ColumnValues + "," + ColumnValue;
            Columns = Columns + ",CreatedBy = " + ColumnValue;

            ColumnNames = ColumnNames + ",CreatedOn";
            ColumnValue = Utils.valNull(Utils.ToDateString(input.CreatedOn));
            ColumnValues = ColumnValues + "," + ColumnValue;
            Columns = Columns + ",CreatedOn = " + ColumnValue;

            ColumnNames = ColumnNames + ",UpdatedBy";
            ColumnValue = "NULL";
            ColumnValues += "," + ColumnValue;
            Columns += ",UpdatedBy = " + ColumnValue;

            ColumnNames = ColumnNames + ",UpdatedOn";
            ColumnValue = "NULL";
            ColumnValues += "," + ColumnValue;
            Columns += ",UpdatedOn = " + ColumnValue;

            ColumnNames = ColumnNames + ",IsDeleted";
            ColumnValue = "0";
            ColumnValues = ColumnValues + "," + ColumnValue;
            Columns = Columns + ",IsDeleted = " + ColumnValue;

            SqlDataReader dr = await Utils.I("AgentProduct", ColumnNames.Substring(1), ColumnValues.Substring(1), Columns.Substring(1), Condition.Substring(5).Replace("WHERE", ""));
            return DTO.AgentProduct(dr);
        }
        #endregion

        public static async Task<List<AgentProduct>> AgentProduct()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AgentProduct.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AgentProduct(dr);
        }
        public static async Task<List<AgentProduct>> AgentProduct(int EntryID)
        {
            SqlDataReader dr = await Utils.V("SELECT TOP 1 * FROM AgentProduct WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.AgentProduct(dr);
        }
        public static async Task<List<AgentProduct>> AgentProduct(string Condition)
        {
            if (Condition.ToLower() != "null" && Condition.Length > 150)
                throw new Exception("CRUD_AgentProduct ERROR: Condition length exceeding 150 chars!");
            SqlDataReader dr = await Utils.V("SELECT TOP 1 * FROM AgentProduct WHERE " + (string.IsNullOrEmpty(Condition) || Condition.ToLower() == "null" ? "1=1" : Condition));
            return DTO.AgentProduct(dr);
        }
        #if REPEAT // built in CRUD.AgentRole-AgentProduct.cs
        public static async Task<List<AgentProduct>> AgentProduct(string SearchText, int CurrentPageNumber, int NoOfRows)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AgentProduct.ALL(SearchText, CurrentPageNumber, NoOfRows));
            return DTO.AgentProduct(dr);
        }
        #endif
        #endregion

        public static async Task<AgentProduct> GetAgentProduct(AgentProduct PreviousRecord)
        {
            List<AgentProduct> output = await AgentProduct(PreviousRecord.EntryID);
            if (output == null || output.Count != 1)
                throw new Exception("InvalidAgentProductData");
            AgentProduct CurrentRecord = output[0];
            if (CurrentRecord.SysRowVersion != PreviousRecord.SysRowVersion)
                throw new Exception("AgentProductChangesFound");

            if (PreviousRecord.UpdatedBy.HasValue && CurrentRecord.CreatedBy != null && CurrentRecord.CreatedBy.Value != PreviousRecord.UpdatedBy.Value)
            {
                List<Config> cfg = await DTO.Config("IsSelfApprovalRequired" + PreviousRecord.UpdatedBy.Value.ToString() + "");
                if (cfg != null && cfg.Count > 0)
                    return CurrentRecord;
                List<UserData> CreateUser = await DTO.UserData(" WHERE EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "") + " AND EntryID = " + CurrentRecord.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsDeleted=" + 0.ToString());
                if (CreateUser != null && CreateUser.Count > 0 && CreateUser[0].IsActive && !CreateUser[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT CASE WHEN COUNT(0) = 1 THEN 'true' ELSE 'false' END As OK FROM UserRole UR " +
                                        "INNER JOIN [Role] R ON R.EntryID = UR.RoleID " +
                                        "WHERE UR.UserID = " + PreviousRecord.UpdatedBy.Value.ToString() + " AND R.EntryID = " + CurrentRecord.CreatedBy.Value.ToString() +
                                        "	AND UR.IsActive = 1 AND UR.IsDeleted = 0 AND R.IsActive = 1 AND R.IsDeleted = 0", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "true")
                        throw new Exception("SelfApprovalNotAllowed");
                    dt = null;
                }
                cfg = null;
                CreateUser = null;
            }
            return CurrentRecord;
        }
    }
}
