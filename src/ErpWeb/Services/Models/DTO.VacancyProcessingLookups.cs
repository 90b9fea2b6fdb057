using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary> the VacancyProcessing rows of one VacancyProcessingAction (sqlFilter is appended to the WHERE clause) </summary>
        public static async Task<List<VacancyProcessing>> VacancyProcessing_ByVacancyProcessingActionFK(int vacancyProcessingActionFK, string sqlFilter = "")
        {
            return DTO.VacancyProcessing(await Utils.V("SELECT * FROM [dbo].[tbVacancyProcessing] WHERE [VacancyProcessingActionFK] = @FK" + sqlFilter, new SqlParameter("@FK", vacancyProcessingActionFK)));
        }

        /// <summary> the VacancyProcessingAction rows whose ParentFK is the given action (sqlFilter is appended to the WHERE clause) </summary>
        public static async Task<List<VacancyProcessingAction>> VacancyProcessingAction_ByParentFK(int parentFK, string sqlFilter = "")
        {
            return DTO.VacancyProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbVacancyProcessingAction] WHERE [ParentFK] = @FK" + sqlFilter, new SqlParameter("@FK", parentFK)));
        }

        /// <summary> the rows that query gives, as the first table of a DataSet (VesselCrew_Search-VesselCrewCertification.cs: the attachments of a VesselCrewCertification) </summary>
        public static async Task<DataSet> VesselCrewCertificationAttachment_VesselCrewCertification(string query)
        {
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(await Utils.GetDTAsync(query));
            return dataSet;
        }
    }
}
