using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ProbateAssetsLifeInsurancePolicy
        #if REPEAT // built in CRUD.ProbateAssetsLifeInsurancePolicy.cs
        public static async Task<List<ProbateAssetsLifeInsurancePolicy>> ProbateAssetsLifeInsurancePolicy(string WHERE, int page, int records, string ORDERBY)
        {
            if (!IsFilterCondition(ORDERBY)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.ProbateAssetsLifeInsurancePolicy.ALL(WHERE, page, records) + ORDERBY);
            List<ProbateAssetsLifeInsurancePolicy> probateAssetsLifeInsurancePolicies = DTO.ProbateAssetsLifeInsurancePolicy(rdr);
            return probateAssetsLifeInsurancePolicies;
        }
        #endif
        public static async Task<List<ProbateAssetsLifeInsurancePolicyDistribution>> ProbateAssetsLifeInsurancePolicyDistribution()
        {
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.ProbateAssetsLifeInsurancePolicyDistribution.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<ProbateAssetsLifeInsurancePolicyDistribution> probateAssetsLifeInsurancePolicyDistributions = DTO.ProbateAssetsLifeInsurancePolicyDistribution(rdr);
            return probateAssetsLifeInsurancePolicyDistributions;
        }
        public static async Task<List<ProbateAssetsLifeInsurancePolicyDistribution>> ProbateAssetsLifeInsurancePolicyDistribution(int EntryID)
        {
            SqlDataReader rdr = await Utils.V("SELECT * FROM ProbateAssetsLifeInsurancePolicyDistribution WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            List<ProbateAssetsLifeInsurancePolicyDistribution> probateAssetsLifeInsurancePolicyDistributions = DTO.ProbateAssetsLifeInsurancePolicyDistribution(rdr);
            return probateAssetsLifeInsurancePolicyDistributions;
        }
        public static async Task<List<ProbateAssetsLifeInsurancePolicyDistribution>> ProbateAssetsLifeInsurancePolicyDistribution(ProbateAssetsLifeInsurancePolicyDistribution ProbateAssetsLifeInsurancePolicyDistribution)
        {
            await BusinessLogic.ValidateBeforePost(ProbateAssetsLifeInsurancePolicyDistribution, Utils.CrudAction.Create);

            string Columns = "", Values = "", Value = "", Recycle = "", Output = "";

            Value = Utils.valNull(ProbateAssetsLifeInsurancePolicyDistribution.ProbateAssetsLifeInsurancePolicyFK.ToString(CultureInfo.InvariantCulture), true);
            Output = Output + " AND ProbateAssetsLifeInsurancePolicyFK=" + Value;
            Columns = Columns + ",ProbateAssetsLifeInsurancePolicyFK";
            Values = Values + "," + Value;
            Recycle = Recycle + ",ProbateAssetsLifeInsurancePolicyFK=" + Value;
            Columns += ",ProbateRelativesFK";
            Value = Utils.valNull(ProbateAssetsLifeInsurancePolicyDistribution.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
            Output = Output + " AND ProbateRelativesFK=" + Value;
            Values = Values + "," + Value;
            Recycle = Recycle + ",ProbateRelativesFK=" + Value;
            Value = Utils.valNull(ProbateAssetsLifeInsurancePolicyDistribution.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            Columns = Columns + ",AmountDue";
            Values = Values + "," + Value;
            Recycle = Recycle + ",AmountDue=" + Value;
            Value = Utils.valNull(ProbateAssetsLifeInsurancePolicyDistribution.CreatedBy.ToString(), true);
            Columns = Columns + ",CreatedBy";
            Values = Values + "," + Value;
            Recycle = Recycle + ",CreatedBy=" + Value;
            Value = Utils.valNull(Utils.ToDateString(ProbateAssetsLifeInsurancePolicyDistribution.CreatedOn));
            Columns = Columns + ",CreatedOn";
            Values = Values + "," + Value;
            Recycle = Recycle + ",CreatedOn=" + Value;
            Value = "NULL";
            Columns = Columns + ",UpdatedBy";
            Values = Values + "," + Value;
            Recycle = Recycle + ",UpdatedBy=" + Value;
            Value = "NULL";
            Columns = Columns + ",UpdatedOn";
            Values = Values + "," + Value;
            Recycle = Recycle + ",UpdatedOn=" + Value;
            Columns = Columns + ",IsDeleted";
            Value = "0";
            Values = Values + "," + Value;
            Recycle = Recycle + ",IsDeleted=" + Value;

            SqlDataReader rdr = await Utils.I(Sql.ProbateAssetsLifeInsurancePolicyDistribution, Columns.Substring(1), Values.Substring(1), Recycle.Substring(1), Output.Substring(5).Replace("INSERTED.", ""));
            List<ProbateAssetsLifeInsurancePolicyDistribution> probateAssetsLifeInsurancePolicyDistributions = DTO.ProbateAssetsLifeInsurancePolicyDistribution(rdr);
            return probateAssetsLifeInsurancePolicyDistributions;
        }
        public static async Task<List<ProbateAssetsLifeInsurancePolicyDistribution>> EditProbateAssetsLifeInsurancePolicyDistribution(ProbateAssetsLifeInsurancePolicyDistribution ProbateAssetsLifeInsurancePolicyDistribution)
        {
            await BusinessLogic.ValidateBeforePost(ProbateAssetsLifeInsurancePolicyDistribution, Utils.CrudAction.Edit);

            string Columns = "", Output = "";
            string Value1 = "", Value2 = "";

            ProbateAssetsLifeInsurancePolicyDistribution OldProbateAssetsLifeInsurancePolicyDistribution = await GetOldRecord(ProbateAssetsLifeInsurancePolicyDistribution);

            Value1 = Utils.valNull(ProbateAssetsLifeInsurancePolicyDistribution.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Output = Output + " AND EntryID=" + Value1;
            Value1 = Utils.valNull(ProbateAssetsLifeInsurancePolicyDistribution.ProbateAssetsLifeInsurancePolicyFK.ToString(CultureInfo.InvariantCulture), true);
            Value2 = Utils.valNull(OldProbateAssetsLifeInsurancePolicyDistribution.ProbateAssetsLifeInsurancePolicyFK.ToString(CultureInfo.InvariantCulture), true);
            if (Value1 != Value2) Columns = Columns + ",ProbateAssetsLifeInsurancePolicyFK=" + Value1;
            Value1 = Utils.valNull(ProbateAssetsLifeInsurancePolicyDistribution.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
            Value2 = Utils.valNull(OldProbateAssetsLifeInsurancePolicyDistribution.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
            if (Value1 != Value2) Columns = Columns + ",ProbateRelativesFK=" + Value1;
            Value1 = Utils.valNull(ProbateAssetsLifeInsurancePolicyDistribution.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            Value2 = Utils.valNull(OldProbateAssetsLifeInsurancePolicyDistribution.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            if (Value1 != Value2) Columns = Columns + ",AmountDue=" + Value1;
            Value1 = Utils.valNull(ProbateAssetsLifeInsurancePolicyDistribution.UpdatedBy.ToString(), true);
            Value2 = Utils.valNull(OldProbateAssetsLifeInsurancePolicyDistribution.UpdatedBy.ToString(), true);
            if (Value1 != Value2) Columns = Columns + ",UpdatedBy=" + Value1;
            Value1 = Utils.valNull(Utils.ToDateString(ProbateAssetsLifeInsurancePolicyDistribution.UpdatedOn));
            Value2 = Utils.valNull(Utils.ToDateString(OldProbateAssetsLifeInsurancePolicyDistribution.UpdatedOn));
            if (Value1 != Value2) Columns = Columns + ",UpdatedOn=" + Value1;
            Value1 = Utils.valNull(ProbateAssetsLifeInsurancePolicyDistribution.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Value2 = Utils.valNull(OldProbateAssetsLifeInsurancePolicyDistribution.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value1 != Value2) Columns = Columns + ",IsDeleted=" + Value1;

            if (Columns == "") return null;

            SqlDataReader rdr = await Utils.K(Sql.ProbateAssetsLifeInsurancePolicyDistribution, Columns.Substring(1), Output.Substring(5).Replace("INSERTED.", ""));
            List<ProbateAssetsLifeInsurancePolicyDistribution> probateAssetsLifeInsurancePolicyDistributions = DTO.ProbateAssetsLifeInsurancePolicyDistribution(rdr);
            return probateAssetsLifeInsurancePolicyDistributions;
        }
        public static async Task<int> DeleteProbateAssetsLifeInsurancePolicyDistribution(ProbateAssetsLifeInsurancePolicyDistribution ProbateAssetsLifeInsurancePolicyDistribution)
        {
            await BusinessLogic.ValidateBeforePost(ProbateAssetsLifeInsurancePolicyDistribution, Utils.CrudAction.Delete);

            string Columns = "";
            ProbateAssetsLifeInsurancePolicyDistribution OldProbateAssetsLifeInsurancePolicyDistribution = await GetOldRecord(ProbateAssetsLifeInsurancePolicyDistribution);

            string RecordID = ProbateAssetsLifeInsurancePolicyDistribution.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(RecordID)) RecordID = "NULL";
            Columns = Columns + " AND EntryID=" + RecordID;

            int count = await Utils.M(Sql.ProbateAssetsLifeInsurancePolicyDistribution, Columns.Substring(5).Replace("INSERTED.", ""));
            return count;
        }
        private static async Task<ProbateAssetsLifeInsurancePolicyDistribution> GetOldRecord(ProbateAssetsLifeInsurancePolicyDistribution ProbateAssetsLifeInsurancePolicyDistribution)
        {
            List<ProbateAssetsLifeInsurancePolicyDistribution> probateAssetsLifeInsurancePolicyDistributions = await CRUD.ProbateAssetsLifeInsurancePolicyDistribution(ProbateAssetsLifeInsurancePolicyDistribution.EntryID);
            if (probateAssetsLifeInsurancePolicyDistributions == null || probateAssetsLifeInsurancePolicyDistributions.Count != 1) throw new Exception("Record not found.");
            ProbateAssetsLifeInsurancePolicyDistribution OldProbateAssetsLifeInsurancePolicyDistribution = probateAssetsLifeInsurancePolicyDistributions[0];
            if (!(OldProbateAssetsLifeInsurancePolicyDistribution.SysRowVersion == ProbateAssetsLifeInsurancePolicyDistribution.SysRowVersion)) throw new Exception("Record has been changed by another user.");

            if (ProbateAssetsLifeInsurancePolicyDistribution.UpdatedBy.HasValue && OldProbateAssetsLifeInsurancePolicyDistribution.CreatedBy.HasValue && OldProbateAssetsLifeInsurancePolicyDistribution.CreatedBy.Value != ProbateAssetsLifeInsurancePolicyDistribution.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(" AND C.UserFK=" + ProbateAssetsLifeInsurancePolicyDistribution.UpdatedBy.Value.ToString() + " AND C.IsDeleted=0");
                if (configs != null && configs.Count > 0) return OldProbateAssetsLifeInsurancePolicyDistribution;

                List<UserData> users = await DTO.UserData("EXEC UserData_Get @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "',@EntryID=" + OldProbateAssetsLifeInsurancePolicyDistribution.CreatedBy.Value.ToString() + ",@Page=" + 1.ToString() + ",@Records=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.CanEditUserRecords(" + ProbateAssetsLifeInsurancePolicyDistribution.UpdatedBy.Value.ToString() + "," + OldProbateAssetsLifeInsurancePolicyDistribution.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            return OldProbateAssetsLifeInsurancePolicyDistribution;
        }
        #endregion ProbateAssetsLifeInsurancePolicyDistribution
    }
}
