using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validates the occupation for deletion and removes it by its EntryID.
        /// </summary>
        /// <param name="request">Requested Data</param>
        /// <returns>According to Condition Will pass Integer</returns>
        public static async Task<int> Add(Occupation request)
        {
            // To Check Validation Are Good Before Setting Data to Database
            await BusinessLogic.ValidateBeforePost(request, Utils.CrudAction.Delete);

            string query = "";
            string id = "";
            Occupation existing = await Update(request);

            id = request.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(id))
            {
                id = OTWB.B(1525);
            }

            query += OTWB.B(1492638) + id;
            int i = await Utils.M(OTWB.B(2007125), query.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return i;
        }


        /// <summary>
        /// To Update Occupation.
        /// Checks the row version and the user's rights before the data is accepted.
        /// </summary>
        /// <param name="request">Requested Data</param>
        /// <returns>According to Condition Will pass Occupation Modle class</returns>
        public static async Task<Occupation> Update(Occupation request)
        {
            List<Occupation> existingList = await Occupation(request.EntryID);

            if (existingList == null || existingList.Count != 1)
            {
                throw new Exception(OTWB.B(1492669));
            }

            Occupation existing = existingList[0];

            if (existing.SysRowVersion != request.SysRowVersion)
            {
                throw new Exception(OTWB.B(1492740));
            }

            if (request.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != request.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(OTWB.B(14533) + request.UpdatedBy.Value.ToString() + OTWB.B(14705));

                if (configs == null || configs.Count == 0)
                {
                    List<UserData> users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + existing.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());

                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + request.UpdatedBy.Value.ToString() + OTWB.B(2226) + existing.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");

                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }
                    }
                }
            }

            return existing;
        }


        /// <summary>
        /// To Get All Occupation Master Details (first page).
        /// </summary>
        /// <returns></returns>
        public static async Task<List<Occupation>> Occupation()
        {
            SqlDataReader reader = await Utils.V(Models.Occupation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Occupation(reader);
        }


        /// <summary>
        /// To Get Occupation With Relative Records Of id Passed.
        /// </summary>
        /// <param name="id">for Occupation Id passing By Passing Id.</param>
        /// <returns>According to Condition Will pass Occupation Details Class</returns>
        public static async Task<List<Occupation>> Occupation(string id)
        {
            if (id.ToLower() != OTWB.B(1525) && id.Length > 250)
            {
                throw new Exception(OTWB.B(2007219));
            }

            SqlDataReader reader = await Utils.V(OTWB.B(2007342) + Utils.SingleQuotesExceptNull(id));
            return DTO.Occupation(reader);
        }


        /// <summary>
        /// To Get Occupation By EntryID.
        /// </summary>
        /// <param name="EntryID">Will Pass the EntryID</param>
        public static async Task<List<Occupation>> Occupation(int EntryID)
        {
            SqlDataReader reader = await Utils.V(OTWB.B(2007158) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.Occupation(reader);
        }


        /// <summary>
        /// to get Occupation data By Code, page wise
        /// </summary>
        /// <param name="EntryCode">Will Pass the EntryCode</param>
        /// <param name="page">Will Pass the number of Pages</param>
        /// <param name="pageSize">this will pass the number of Pages Size Wise</param>
        public static async Task<List<Occupation>> Occupation(string EntryCode, int page, int pageSize)
        {
            SqlDataReader reader = await Utils.V(Models.Occupation.ALL(EntryCode, page, pageSize));
            return DTO.Occupation(reader);
        }


        /// <summary>
        /// to get Occupation data By IsActive
        /// </summary>
        /// <param name="EntryID">Will Pass the EntryID</param>
        /// <param name="field">Will Pass the filtered field</param>
        /// <param name="IsActive">Will Pass the Active or InActive</param>
        /// <param name="page">Will Pass the number of Pages</param>
        /// <param name="pageSize">this will pass the number of Pages Size Wise</param>
        public static async Task<List<Occupation>> Occupation(string EntryID, string field, int IsActive, int page, int pageSize)
        {
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            SqlDataReader reader = await Utils.V(Models.Occupation.ALL(EntryID, page, pageSize) + OTWB.B(1493668) + field + OTWB.B(1493675) + IsActive.ToString(CultureInfo.InvariantCulture));
            return DTO.Occupation(reader);
        }


        /// <summary>
        /// to get Occupation data By Code with an extra condition
        /// </summary>
        public static async Task<List<Occupation>> Occupation(string EntryCode, int page, int pageSize, string IsActive)
        {
            if (!IsFilterCondition(IsActive)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.Occupation.ALL(EntryCode, page, pageSize) + IsActive);
            return DTO.Occupation(reader);
        }


        /// <summary>
        /// Validates and saves the plot encumbrance details.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static async Task<List<PlotEncumberanceDetails>> ADDRDO(PlotEncumberanceDetails request)
        {
            await BusinessLogic.ValidateBeforePost(request, Utils.CrudAction.Create);

            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            string updates = "";

            value = Utils.valNull(request.PlotEncumberanceFK.ToString(CultureInfo.InvariantCulture), true);
            condition += OTWB.B(1599724) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1599777);
            updates += OTWB.B(1599818) + value;

            value = Utils.valNull(request.ChargedByFK.ToString(CultureInfo.InvariantCulture), true);
            condition += OTWB.B(2007463) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(2007502);
            updates += OTWB.B(2007529) + value;

            value = Utils.valNull(request.OwnershipInterestPercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(2007562);
            updates += OTWB.B(2007615) + value;

            value = Utils.valNull(request.CreatedBy.ToString(), true);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            updates += OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(request.CreatedOn));
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            updates += OTWB.B(1492360) + value;

            value = OTWB.B(1525);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            updates += OTWB.B(1492412) + value;

            value = OTWB.B(1525);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            updates += OTWB.B(1492464) + value;

            value = OTWB.B(1534);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            updates += OTWB.B(1492516) + value;

            SqlDataReader reader = await Utils.I(OTWB.B(2007674), columns.Substring(2), values.Substring(2), updates.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.PlotEncumberanceDetails(reader);
        }
    }
}
