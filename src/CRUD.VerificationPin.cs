namespace ErpWeb.Services.Models
{
    using A;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Threading.Tasks;
    using static ErpWeb.Services.MyCode.Utils;

    /// <summary>
    /// Create, Read, Update and Delete operations for the <see cref="VerificationPin"/> and <see cref="VerificationPinAttempt"/> classes.
    /// </summary>
    public partial class CRUD
    {
        /* READ FUNCTIONS */

        /// <summary>
        /// Gets the <see cref="VerificationPin"/> classes that match optional criteria.
        /// </summary>
        /// <param name="nEmpId">Employee ID.
        /// <para>This and the empAdminRights parameter are required for security and/or data privacy reasons.</para></param>
        /// <param name="nEmpAdminRights"></param>
        /// <returns></returns>
        public async Task<List<VerificationPin>> GetVerificationPins(int nEmpId, byte nEmpAdminRights)
        {            
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1807844) + nEmpId.ToString(CultureInfo.InvariantCulture));
            
            List<VerificationPin> t = DTO.VerificationPin(dr);

            return t;
        }


        /// <summary>
        /// Gets the <see cref="VerificationPin"/> classes that match optional criteria.
        /// </summary>
        /// <param name="nCustomerFKstart">Where clause argument</param>
        /// <param name="nCustomerFKend">Where clause argument</param>
        /// <param name="nEmpId">Employee ID.
        /// <para>This and the empAdminRights parameter are required for security and/or data privacy reasons.</para></param>
        /// <param name="nEmpAdminRights"></param>
        /// <returns></returns>
        public async Task<List<VerificationPin>> GetVerificationPins(string nCustomerFKstart, string nCustomerFKend, int nEmpId, byte nEmpAdminRights)
        {
            if (nCustomerFKstart.ToLower() != OTWB.B(1525) && !int.TryParse(nCustomerFKstart, out int n))
                throw new Exception(OTWB.B(1562533));

            if (nCustomerFKend.ToLower() != OTWB.B(1525) && !int.TryParse(nCustomerFKend, out n))
                throw new Exception(OTWB.B(1806281));

            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1807915) + nCustomerFKstart + OTWB.B(1805852) + nCustomerFKend);

            List<VerificationPin> t = DTO.VerificationPin(dr);

            return t;
        }


        /// <summary>
        /// Gets records based on where clause argument supplied.
        /// </summary>
        /// <param name="nWhere">Where clause argument</param>
        /// <param name="nEmpId">Employee ID.
        /// <para>This and the empAdminRights parameter are required for security and/or data privacy reasons.</para></param>
        /// <param name="nEmpAdminRights"></param>
        /// <returns></returns>
        public async Task<List<VerificationPin>> GetVerificationPins(string nWhere, int nEmpId, int nEmpAdminRights)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(Models.VerificationPin.ALL(nWhere, nEmpId, nEmpAdminRights));
            
            List<VerificationPin> t = DTO.VerificationPin(dr);

            return t;
        }


        /// <summary>
        /// Gets records based on where clause argument supplied, narrowed by an additional clause.
        /// </summary>
        /// <param name="nWhere">Where clause argument</param>
        /// <param name="nEmpId">Employee ID.
        /// <para>This and the empAdminRights parameter are required for security and/or data privacy reasons.</para></param>
        /// <param name="nEmpAdminRights"></param>
        /// <param name="nExtraWhere">Clause appended to the query</param>
        /// <returns></returns>
        public async Task<List<VerificationPin>> GetVerificationPins(string nWhere, int nEmpId, int nEmpAdminRights, string nExtraWhere)
        {
            if (!IsFilterCondition(nExtraWhere)) throw new System.Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(Models.VerificationPin.ALL(nWhere, nEmpId, nEmpAdminRights) + nExtraWhere);
            
            List<VerificationPin> t = DTO.VerificationPin(dr);

            return t;
        }


        /// <summary>
        /// Gets a <see cref="VerificationPin"/> class.
        /// </summary>
        /// <param name="nWhere">Where clause argument</param>
        /// <param name="nPinCount">Where clause argument</param>
        /// <param name="nCustomerFK">Where clause argument</param>
        /// <param name="nEmpId">Employee ID.
        /// <para>This and the empAdminRights parameter are required for security and/or data privacy reasons.</para></param>
        /// <param name="nEmpAdminRights"></param>
        /// <returns></returns>
        public async Task<List<VerificationPin>> GetVerificationPins(string nWhere, string nPinCount, int nCustomerFK, int nEmpId, int nEmpAdminRights)
        {
            if (nPinCount == null || (nPinCount.ToLower() != OTWB.B(1525) && !long.TryParse(nPinCount, NumberStyles.Integer, CultureInfo.InvariantCulture, out _)))
                throw new ArgumentOutOfRangeException(nameof(nPinCount));
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(Models.VerificationPin.ALL(nWhere, nEmpId, nEmpAdminRights) + OTWB.B(1493668) + nPinCount + OTWB.B(1493675) + nCustomerFK.ToString(CultureInfo.InvariantCulture));
            
            List<VerificationPin> t = DTO.VerificationPin(dr);

            return t;
        }

        /* CREATE FUNCTIONS */

        /// <summary>
        /// Creates a <see cref="VerificationPinAttempt"/> record and returns it.
        /// </summary>
        /// <param name="nParam">The class to create.</param>
        /// <param name="nEmpId">Employee ID. Required for security and/or data privacy reasons.</param>
        /// <param name="nEmpAdminRights"></param>
        /// <returns></returns>
        public async Task<List<VerificationPinAttempt>> GetAttemptVerificationPins(VerificationPinAttempt nParam, int nEmpId, byte nEmpAdminRights)
        {
            await BusinessLogic.ValidateBeforePost(nParam, CrudAction.Create);

            string wc = "", what = "", val, wcNULL = "", sets = "";

            val = valNull(nParam.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            what += OTWB.B(1540242) + val;
            wcNULL += OTWB.B(2226) + val;
            wc += OTWB.B(1498183);
            sets += OTWB.B(1498208) + val;

            val = valNull(nParam.PinCount.ToString(CultureInfo.InvariantCulture), true);
            wcNULL += OTWB.B(2226) + val;
            wc += OTWB.B(1808038);
            sets += OTWB.B(1808059) + val;

            val = valNull(nParam.ipAddress);
            wcNULL += OTWB.B(2226) + val;
            wc += OTWB.B(1492065);
            sets += OTWB.B(1492088) + val;

            val = valNull(nParam.CreatedBy.ToString(), true);
            wcNULL += OTWB.B(2226) + val;
            wc += OTWB.B(1492285);
            sets += OTWB.B(1492308) + val;

            val = valNull(ToDateString(nParam.CreatedOn));
            wcNULL += OTWB.B(2226) + val;
            wc += OTWB.B(1492337);
            sets += OTWB.B(1492360) + val;

            val = OTWB.B(1525);
            wcNULL += OTWB.B(2226) + val;
            wc += OTWB.B(1492389);
            sets += OTWB.B(1492412) + val;

            val = OTWB.B(1525);
            wcNULL += OTWB.B(2226) + val;
            wc += OTWB.B(1492441);
            sets += OTWB.B(1492464) + val;

            val = OTWB.B(1534);
            wcNULL += OTWB.B(2226) + val;
            wc += OTWB.B(1492493);
            sets += OTWB.B(1492516) + val;

            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I(OTWB.B(1808086)
                    , wc  .Substring(2)
                    , wcNULL.Substring(2)
                    , sets.Substring(2)
                    , what.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))
                    );

            List<VerificationPinAttempt> t = DTO.VerificationPinAttempt(dr);

            return t;
        }
        
        /* UPDATE FUNCTIONS */

        /// <summary>
        /// Updates a <see cref="VerificationPinAttempt"/> class.
        /// </summary>
        /// <param name="nParam">The class to update.</param>
        /// <returns></returns>
        public async Task<List<VerificationPinAttempt>> UpdateVerificationPin(VerificationPinAttempt nParam)
        {
            await BusinessLogic.ValidateBeforePost(nParam, CrudAction.Edit);

            string wc = "", what = "", val, valNULL;

            VerificationPinAttempt oVerificationPinAttempt = await Update(nParam);

            val = valNull(nParam.EntryID.ToString(CultureInfo.InvariantCulture), true);
            what += OTWB.B(1492638) + val;

            val   = valNull(nParam.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            valNULL = valNull(oVerificationPinAttempt.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != valNULL)
                wc += OTWB.B(1498208) + val;

            val   = valNull(nParam.PinCount.ToString(CultureInfo.InvariantCulture), true);
            valNULL = valNull(oVerificationPinAttempt.PinCount.ToString(CultureInfo.InvariantCulture), true);
            if (val != valNULL)
                wc += OTWB.B(1808059) + val;

            val = valNull(nParam.ipAddress);
            valNULL = valNull(oVerificationPinAttempt.ipAddress);
            if (val != valNULL)
                wc += OTWB.B(1492088) + val;

            val = valNull(nParam.UpdatedBy.ToString(), true);
            valNULL = valNull(oVerificationPinAttempt.UpdatedBy.ToString(), true);
            if (val != valNULL)
                wc += OTWB.B(1492412) + val;

            val = valNull(ToDateString(nParam.UpdatedOn));
            valNULL = valNull(ToDateString(oVerificationPinAttempt.UpdatedOn));
            if (val != valNULL)
                wc += OTWB.B(1492464) + val;

            val   = valNull(nParam.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valNULL = valNull(oVerificationPinAttempt.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != valNULL)
                wc += OTWB.B(1492516) + val;

            if (wc == "")
                return default;

            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K(OTWB.B(1808086)
                    , wc  .Substring(2)
                    , what.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))
                    );

            List<VerificationPinAttempt> t = DTO.VerificationPinAttempt(dr);

            return t;
        }

        /* DELETE FUNCTIONS */

        /// <summary>
        /// Deletes a <see cref="VerificationPinAttempt"/> class.
        /// </summary>
        /// <param name="nParam">The class to delete. Only the Id is required.</param>
        /// <returns></returns>
        public async Task<int> DeleteVerificationPin(VerificationPinAttempt nParam)
        {
            await BusinessLogic.ValidateBeforePost(nParam, CrudAction.Delete);

            string wc = "";
            
            VerificationPinAttempt oVerificationPinAttempt = await Update(nParam);

            string val = nParam.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val))
                val = OTWB.B(1525);
            wc += OTWB.B(1492638) + val;

            int ret = await ErpWeb.Services.MyCode.Utils.M(OTWB.B(1808086)
                    , wc.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))
                    );
            return ret;
        }
    }
}
