using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CpDestination>> CpDestination(string CriteriaClause)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CpDestination.ALL(CriteriaClause, Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CpDestination(dr);
        }

        public static async Task<List<CpDestination>> CpDestination(int EntryID)
        {
            SqlDataReader dr = await Utils.V(A.OTWB.B(1836217) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CpDestination(dr);

        }

        public static async Task<List<CpDestination>> CpDestination(string username, string ObjectName)
        {
            if (username.ToLower() != A.OTWB.B(1525) && username.Length > 150) throw new Exception(A.OTWB.B(1836330));

            SqlDataReader dr = await Utils.V(A.OTWB.B(1836455) + Utils.SingleQuotesExceptNull(username));
            return DTO.CpDestination(dr);
        }

        public static async Task<List<CpDestination>> CpDestination(string criteriaColumn, int startRowIndex, int maximumRows)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CpDestination.ALL(criteriaColumn, startRowIndex, maximumRows));
            return DTO.CpDestination(dr);
        }

        public static async Task<List<CpDestination>> CpDestination(string criteriaColumn, string criteriaValue, int ascDesc, int startRowIndex, int maximumRows)
        {
            if (!IsFilterCondition(criteriaValue)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CpDestination.ALL(criteriaColumn, startRowIndex, maximumRows) + A.OTWB.B(1493668) + criteriaValue + A.OTWB.B(1493675) + ascDesc.ToString(CultureInfo.InvariantCulture));
            return DTO.CpDestination(dr);
        }

        public static async Task<List<CpDestination>> CpDestination(string criteriaColumn, string criteriaValue, int startRowIndex, int maximumRows, string SearchTextColumns)
        {
            if (!IsFilterCondition(SearchTextColumns)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CpDestination.ALL(criteriaColumn, startRowIndex, maximumRows) + SearchTextColumns);
            return DTO.CpDestination(dr);
        }

        #if REPEAT // built in CRUD.ChatBotSession-CpDestination.cs
        public static async Task<int> Delete(CpDestination ObjectParam)
        {
            await BusinessLogic.ValidateBeforePost(ObjectParam, Utils.CrudAction.Delete);
            string UpdateClause = "";
            string WhereClause = "";

            CpDestination SavedObject = await Read(ObjectParam);
            WhereClause = ObjectParam.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(WhereClause)) WhereClause = A.OTWB.B(1525);
            UpdateClause += A.OTWB.B(1492638) + WhereClause;
            return await Utils.M(A.OTWB.B(1836178), (UpdateClause.Substring(5)).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
        }
        #endif

        private static async Task<CpDestination> Read(CpDestination ObjectParam)
        {
            List<CpDestination> lstObjectParam = await CRUD.CpDestination(ObjectParam.EntryID);
            CpDestination DbObj;
            if (!(lstObjectParam != null && lstObjectParam.Count == 1)) throw new Exception(A.OTWB.B(1492669));
            DbObj = lstObjectParam[0];
            if (!(DbObj.SysRowVersion == ObjectParam.SysRowVersion)) throw new Exception(A.OTWB.B(1492740));


            if (ObjectParam.UpdatedBy.HasValue && DbObj.CreatedBy != null && DbObj.CreatedBy.Value != ObjectParam.UpdatedBy.Value)
            {
                List<Config> lstSalist = await DTO.Config(A.OTWB.B(14533) + ObjectParam.UpdatedBy.Value.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(14705));
                if (lstSalist == null || lstSalist.Count == 0)
                {
                    List<UserData> lstuser = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + DbObj.CreatedBy.Value.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());

                    if (lstuser != null && lstuser.Count > 0 && lstuser[0].IsActive && !lstuser[0].IsDeleted)
                    {

                        DataTable dt = await Utils.GetDTAsync(A.OTWB.B(1492892) + ObjectParam.UpdatedBy.Value.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(2226) + DbObj.CreatedBy.Value.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(1492969), false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534)) throw new Exception(A.OTWB.B(1492988));
                    }
                }
            }

            return DbObj;
        }

        public static async Task<List<CpDestinationSchedule>> Create(CpDestinationSchedule ObjectParam, bool IsReturnNewRow)
        {
            await BusinessLogic.ValidateBeforePost(ObjectParam, Utils.CrudAction.Create);
            string ValuesClause = "";
            string ColumnsClause = "";
            string ColumnsClauseInsertedData = "";
            string ColumnsClauseDeletedData = "";
            string value = "";
            value = Utils.valNull((ObjectParam.DestinationFK).ToString(CultureInfo.InvariantCulture), true); ValuesClause += A.OTWB.B(1836585) + value;
            ColumnsClauseInsertedData += A.OTWB.B(2226) + value; ColumnsClauseDeletedData += A.OTWB.B(1836628);
            ColumnsClause += A.OTWB.B(1836659) + value;
            value = Utils.valNull((ObjectParam.ResumptionTime).ToString(CultureInfo.InvariantCulture), true); ColumnsClauseInsertedData += A.OTWB.B(2226) + value; ColumnsClauseDeletedData += A.OTWB.B(1836696);
            ColumnsClause += A.OTWB.B(1836729) + value;
            value = Utils.valNull((ObjectParam.ClosingTime).ToString(CultureInfo.InvariantCulture), true); ColumnsClauseInsertedData += A.OTWB.B(2226) + value; ColumnsClauseDeletedData += A.OTWB.B(1836768);
            ColumnsClause += A.OTWB.B(1836795) + value;
            value = Utils.valNull((ObjectParam.DaysOfWeekFK).ToString(CultureInfo.InvariantCulture), true); ColumnsClauseInsertedData += A.OTWB.B(2226) + value; ColumnsClauseDeletedData += A.OTWB.B(1578039);
            ColumnsClause += A.OTWB.B(1578068) + value;
            value = Utils.valNull((ObjectParam.CreatedBy).ToString(), true); ColumnsClauseInsertedData += A.OTWB.B(2226) + value; ColumnsClauseDeletedData += A.OTWB.B(1492285);
            ColumnsClause += A.OTWB.B(1492308) + value;
            value = Utils.valNull((Utils.ToDateString(ObjectParam.CreatedOn))); ColumnsClauseInsertedData += A.OTWB.B(2226) + value; ColumnsClauseDeletedData += A.OTWB.B(1492337);
            ColumnsClause += A.OTWB.B(1492360) + value;
            value = A.OTWB.B(1525); ColumnsClauseInsertedData += A.OTWB.B(2226) + value; ColumnsClauseDeletedData += A.OTWB.B(1492389);
            ColumnsClause += A.OTWB.B(1492412) + value;
            value = A.OTWB.B(1525); ColumnsClauseInsertedData += A.OTWB.B(2226) + value; ColumnsClauseDeletedData += A.OTWB.B(1492441);
            ColumnsClause += A.OTWB.B(1492464) + value;
            value = A.OTWB.B(1534); ColumnsClauseInsertedData += A.OTWB.B(2226) + value; ColumnsClauseDeletedData += A.OTWB.B(1492493);
            ColumnsClause += A.OTWB.B(1492516) + value;
            SqlDataReader dr = await Utils.I(A.OTWB.B(1836828), ColumnsClauseDeletedData.Substring(2), ColumnsClauseInsertedData.Substring(2), ColumnsClause.Substring(2), ValuesClause.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.CpDestinationSchedule(dr);
        }
    }
}
