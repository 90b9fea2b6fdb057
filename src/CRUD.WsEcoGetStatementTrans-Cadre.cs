/*
 * Covers paged WsEcoGetStatementTrans reads and Cadre create, update, delete and reads. Each
 * method builds query text from OTWB.B fragments and entity values for Utils.V, Utils.I, Utils.K
 * or Utils.M, then maps readers through DTO. Create, update and delete first await
 * BusinessLogic.ValidateBeforePost. Update and delete then call CheckCadre, which reloads the row
 * through the Cadre(int) overload and applies the existence, row-version and cross-user checks
 * before anything is written.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region WsEcoGetStatementTrans

        /// <summary>
        /// code must pass IsFilterCondition before it is spliced after the paged ALL text; id
        /// follows as invariant digits.
        /// </summary>
        public static async Task<List<WsEcoGetStatementTrans>> WsEcoGetStatementTrans(string filter, string code, int id, int pageNo, int pageSize)
        {
            if (!IsFilterCondition(code)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsEcoGetStatementTrans.ALL(filter, pageNo, pageSize) + global::A.OTWB.B(1493668) + code + global::A.OTWB.B(1493675) + id.ToString(CultureInfo.InvariantCulture));
            return DTO.WsEcoGetStatementTrans(reader);
        }

        /// <summary>
        /// condition is validated the same way, then appended directly with no separator added
        /// here.
        /// </summary>
        public static async Task<List<WsEcoGetStatementTrans>> WsEcoGetStatementTrans(string filter, int pageNo, int pageSize, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsEcoGetStatementTrans.ALL(filter, pageNo, pageSize) + condition);
            return DTO.WsEcoGetStatementTrans(reader);
        }

        #endregion

        #region CadreCreate

        /// <summary>
        /// Only CadreName feeds the where text passed to Utils.I. Audit columns are added from the
        /// entity (CreatedBy, CreatedOn) or from fixed fragments (the last three), so caller values
        /// for those three are ignored.
        /// </summary>
        public static async Task<List<Cadre>> CadreCreate(Cadre cadre)
        {
            await BusinessLogic.ValidateBeforePost(cadre, Utils.CrudAction.Create);

            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string updates = "";

            // The same valNull result feeds the where, values and updates texts, so all three see
            // identical CadreName text.
            value = Utils.valNull(cadre.CadreName);
            where = where + global::A.OTWB.B(2208444) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2208479);
            updates = updates + global::A.OTWB.B(2208502) + value;

            value = Utils.valNull(cadre.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            updates = updates + global::A.OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(cadre.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            updates = updates + global::A.OTWB.B(1492360) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            updates = updates + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            updates = updates + global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            updates = updates + global::A.OTWB.B(1492516) + value;

            // Substring(2) strips the lead of the first OTWB.B(2226) fragment, the first column
            // fragment and the first update fragment. Substring(5) and Replace adjust the where
            // text, so each depends on the exact fragment texts.
            SqlDataReader reader = await Utils.I(global::A.OTWB.B(2208531), columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.Cadre(reader);
        }

        #endregion

        #region CadreUpdate

        /// <summary>
        /// Compares only CadreName, UpdatedBy, UpdatedOn and IsDeleted against the stored row. It
        /// returns null without calling Utils.K when none differ after Utils.valNull, so null means
        /// nothing changed.
        /// </summary>
        public static async Task<List<Cadre>> CadreUpdate(Cadre cadre)
        {
            await BusinessLogic.ValidateBeforePost(cadre, Utils.CrudAction.Edit);

            string updates = "";
            string where = "";
            string newValue = "";
            string oldValue = "";

            Cadre oldCadre = await CheckCadre(cadre);

            // EntryID is only used as the key and is never compared, so it cannot be changed
            // through this method.
            newValue = Utils.valNull(cadre.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1492638) + newValue;

            newValue = Utils.valNull(cadre.CadreName);
            oldValue = Utils.valNull(oldCadre.CadreName);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(2208502) + newValue;

            newValue = Utils.valNull(cadre.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(oldCadre.UpdatedBy.ToString(), true);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492412) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(cadre.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(oldCadre.UpdatedOn));
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492464) + newValue;

            newValue = Utils.valNull(cadre.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldCadre.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492516) + newValue;

            if (updates == "")
                return null;

            SqlDataReader reader = await Utils.K(global::A.OTWB.B(2208531), updates.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.Cadre(reader);
        }

        #endregion

        #region CadreDelete

        /// <summary>
        /// CheckCadre's result is not read; the call gates the delete, since a missing row, stale
        /// SysRowVersion or failed owner check throws before Utils.M runs.
        /// </summary>
        public static async Task<int> CadreDelete(Cadre cadre)
        {
            await BusinessLogic.ValidateBeforePost(cadre, Utils.CrudAction.Delete);

            string where = "";
            string id = "";

            Cadre oldCadre = await CheckCadre(cadre);

            id = cadre.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id))
                id = global::A.OTWB.B(1525);
            where = where + global::A.OTWB.B(1492638) + id;

            return await Utils.M(global::A.OTWB.B(2208531), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        #endregion

        #region CheckCadre

        /// <summary>
        /// Throws unless exactly one row matches cadre.EntryID and its SysRowVersion equals the
        /// caller's. When UpdatedBy and the stored CreatedBy are set and differ, any Config row for
        /// the editor returns early. Otherwise an active, undeleted first UserData match leads to a
        /// GetDTAsync query whose empty result or first cell equal to the OTWB.B(1534) fragment
        /// throws.
        /// </summary>
        private static async Task<Cadre> CheckCadre(Cadre cadre)
        {
            List<Cadre> list = await Cadre(cadre.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            Cadre current = list[0];
            if (!(current.SysRowVersion == cadre.SysRowVersion))
                throw new Exception(global::A.OTWB.B(1492740));

            // Example: UpdatedBy 5 against CreatedBy 5 skips this block; UpdatedBy 5 against
            // CreatedBy 9 enters it.
            if (cadre.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != cadre.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + cadre.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (config != null && config.Count > 0)
                    return current;

                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable table = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + cadre.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return current;
        }

        #endregion

        #region Cadre

        public static async Task<List<Cadre>> Cadre()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.Cadre.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Cadre(reader);
        }

        public static async Task<List<Cadre>> Cadre(int entryID)
        {
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2208554) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.Cadre(reader);
        }

        public static async Task<List<Cadre>> Cadre(string cadreName)
        {
            // Names over 150 characters throw unless their lower-cased form equals the
            // OTWB.B(1525) fragment.
            if (cadreName.ToLower() != global::A.OTWB.B(1525) && cadreName.Length > 150)
                throw new Exception(global::A.OTWB.B(2208651));

            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2208764) + Utils.SingleQuotesExceptNull(cadreName));
            return DTO.Cadre(reader);
        }

        #endregion
    }
}
