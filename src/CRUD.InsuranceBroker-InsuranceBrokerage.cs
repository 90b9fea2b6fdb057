using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region InsuranceBroker
        #if REPEAT // built in CRUD.InsuranceBroker.cs
        public static async Task<List<InsuranceBroker>> InsuranceBroker(string tableName, int entryID, int utemplateFK)
        {
            SqlDataReader sqlDataReader = await Utils.V(Models.InsuranceBroker.ALL(tableName, entryID, utemplateFK));
            List<InsuranceBroker> dataTransferObject = DTO.InsuranceBroker(sqlDataReader);
            return dataTransferObject;
        }
        #endif

        public static async Task<List<InsuranceBroker>> InsuranceBroker(string tableName, string condition, int regionFK, int lcode, int utemplateFK)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(Models.InsuranceBroker.ALL(tableName, lcode, utemplateFK) + OTWB.B(1493668) + condition + OTWB.B(1493675) + regionFK.ToString(CultureInfo.InvariantCulture));
            List<InsuranceBroker> dataTransferObject = DTO.InsuranceBroker(sqlDataReader);
            return dataTransferObject;
        }

        public static async Task<List<InsuranceBroker>> InsuranceBroker(string tableName, int lcode, int regionFK, string externalCondition)
        {
            if (!IsFilterCondition(externalCondition)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(Models.InsuranceBroker.ALL(tableName, lcode, regionFK) + externalCondition);
            List<InsuranceBroker> dataTransferObject = DTO.InsuranceBroker(sqlDataReader);
            return dataTransferObject;
        }
        #endregion

        #region InsuranceBrokerage
        public static async Task<List<InsuranceBrokerage>> Insert(InsuranceBrokerage insuranceBrokerage)
        {
            await BusinessLogic.ValidateBeforePost(insuranceBrokerage, Utils.CrudAction.Create);
            string columns = "";
            string values = "";
            string value = "";
            string columnNames = "";
            string valueNames = "";
            value = Utils.valNull(insuranceBrokerage.InsuranceBrokerFK.ToString(CultureInfo.InvariantCulture), true);
            columns = columns + OTWB.B(2468347) + value;
            columnNames = columnNames + OTWB.B(2226) + value;
            values += OTWB.B(2466381);
            valueNames = valueNames + OTWB.B(2466420) + value;
            value = Utils.valNull(insuranceBrokerage.InsurancePlanPremiumFK.ToString(CultureInfo.InvariantCulture), true);
            columns = columns + OTWB.B(2466099) + value;
            columnNames = columnNames + OTWB.B(2226) + value;
            values += OTWB.B(2466160);
            valueNames = valueNames + OTWB.B(2466209) + value;
            value = Utils.valNull(insuranceBrokerage.BrokerageRate.ToString(CultureInfo.InvariantCulture), true);
            columnNames = columnNames + OTWB.B(2226) + value;
            values += OTWB.B(2468398);
            valueNames = valueNames + OTWB.B(2468429) + value;
            value = Utils.valNull(insuranceBrokerage.CreatedBy.ToString(), true);
            columnNames = columnNames + OTWB.B(2226) + value;
            values += OTWB.B(1492285);
            valueNames = valueNames + OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(insuranceBrokerage.CreatedOn));
            columnNames = columnNames + OTWB.B(2226) + value;
            values += OTWB.B(1492337);
            valueNames = valueNames + OTWB.B(1492360) + value;
            value = OTWB.B(1525);
            columnNames = columnNames + OTWB.B(2226) + value;
            values += OTWB.B(1492389);
            valueNames = valueNames + OTWB.B(1492412) + value;
            value = OTWB.B(1525);
            columnNames = columnNames + OTWB.B(2226) + value;
            values += OTWB.B(1492441);
            valueNames = valueNames + OTWB.B(1492464) + value;
            value = OTWB.B(1534);
            columnNames = columnNames + OTWB.B(2226) + value;
            values += OTWB.B(1492493);
            valueNames = valueNames + OTWB.B(1492516) + value;
            SqlDataReader sqlDataReader =
                await Utils.I(OTWB.B(2468466), values.Substring(2),
                    columnNames.Substring(2), valueNames.Substring(2), columns.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            List<InsuranceBrokerage> dataTransferObject = DTO.InsuranceBrokerage(sqlDataReader);
            return dataTransferObject;

        }

        public static async Task<List<InsuranceBrokerage>> Update(InsuranceBrokerage newinsuranceBrokerage)
        {
            await BusinessLogic.ValidateBeforePost(newinsuranceBrokerage, Utils.CrudAction.Edit);
            string columns = "";
            string columnValues = "";
            string actual = "";
            string expected = "";
            InsuranceBrokerage oldinsuranceBrokerage = await ChangedByAnotherUser(newinsuranceBrokerage);
            actual = Utils.valNull(newinsuranceBrokerage.EntryID.ToString(CultureInfo.InvariantCulture), true);
            columns = columns + OTWB.B(1492638) + actual;
            actual = Utils.valNull(newinsuranceBrokerage.InsuranceBrokerFK.ToString(CultureInfo.InvariantCulture), true);
            expected = Utils.valNull(oldinsuranceBrokerage.InsuranceBrokerFK.ToString(CultureInfo.InvariantCulture), true);
            if (actual != expected) columnValues = columnValues + OTWB.B(2466420) + actual;
            actual = Utils.valNull(newinsuranceBrokerage.InsurancePlanPremiumFK.ToString(CultureInfo.InvariantCulture), true);
            expected = Utils.valNull(oldinsuranceBrokerage.InsurancePlanPremiumFK.ToString(CultureInfo.InvariantCulture), true);
            if (actual != expected) columnValues = columnValues + OTWB.B(2466209) + actual;
            actual = Utils.valNull(newinsuranceBrokerage.BrokerageRate.ToString(CultureInfo.InvariantCulture), true);
            expected = Utils.valNull(oldinsuranceBrokerage.BrokerageRate.ToString(CultureInfo.InvariantCulture), true);
            if (actual != expected) columnValues = columnValues + OTWB.B(2468429) + actual;
            actual = Utils.valNull(newinsuranceBrokerage.UpdatedBy.ToString(), true);
            expected = Utils.valNull(oldinsuranceBrokerage.UpdatedBy.ToString(), true);
            if (actual != expected) columnValues = columnValues + OTWB.B(1492412) + actual;
            actual = Utils.valNull(Utils.ToDateString(newinsuranceBrokerage.UpdatedOn));
            expected = Utils.valNull(Utils.ToDateString(oldinsuranceBrokerage.UpdatedOn));
            if (actual != expected) columnValues = columnValues + OTWB.B(1492464) + actual;
            actual = Utils.valNull(newinsuranceBrokerage.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            expected = Utils.valNull(oldinsuranceBrokerage.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (actual != expected) columnValues = columnValues + OTWB.B(1492516) + actual;
            if (columnValues == "") return null;
            SqlDataReader sqlDataReader =
            await Utils.K(OTWB.B(2468466), columnValues.Substring(2),
                    columns.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            List<InsuranceBrokerage> dataTransferObject = DTO.InsuranceBrokerage(sqlDataReader);
            return dataTransferObject;
        }

        public static async Task<int> Delete(InsuranceBrokerage insuranceBrokerage)
        {
            await BusinessLogic.ValidateBeforePost(insuranceBrokerage, Utils.CrudAction.Delete);
            string condition = "";
            string pkValue = "";
            var data = await ChangedByAnotherUser(insuranceBrokerage);
            pkValue = insuranceBrokerage.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(pkValue)) pkValue = OTWB.B(1525);
            condition += OTWB.B(1492638) + pkValue;
            int result = await Utils.M(OTWB.B(2468466), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return result;
        }

        private static async Task<InsuranceBrokerage> ChangedByAnotherUser(InsuranceBrokerage insuranceBrokerage)
        {
            List<InsuranceBrokerage> dtos;
            dtos = await InsuranceBrokerage(insuranceBrokerage.EntryID);
            if (dtos == null || dtos.Count != 1)
                throw new Exception(OTWB.B(1492669));
            var dto = dtos[0];
            if (dto.SysRowVersion != insuranceBrokerage.SysRowVersion)
                throw new Exception(OTWB.B(1492740));

            if (insuranceBrokerage.UpdatedBy.HasValue && dto.CreatedBy.HasValue && dto.CreatedBy.Value != insuranceBrokerage.UpdatedBy.Value)
            {
                List<Config> configrecords = await DTO.Config(OTWB.B(14533) + insuranceBrokerage.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (configrecords != null && configrecords.Count > 0) return dto;

                List<UserData> sessionrecords = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + dto.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                if (!(sessionrecords != null && sessionrecords.Count > 0 && sessionrecords[0].IsActive && !sessionrecords[0].IsDeleted)) return dto;
                DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + insuranceBrokerage.UpdatedBy.Value.ToString() + OTWB.B(2226) + dto.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
            }
            return dto;
        }
        #endregion


        public static async Task<List<InsuranceBrokerage>> InsuranceBrokerage(int EntryID)
        {
            return DTO.InsuranceBrokerage(await Utils.V("SELECT * FROM [dbo].[tbInsuranceBrokerage] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
