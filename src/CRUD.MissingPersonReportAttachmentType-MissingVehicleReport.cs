/*
 * Deletes attachment types, inserts missing vehicle reports and reads attachment types, using the
 * same Utils and DTO helpers. Delete and create call BusinessLogic.ValidateBeforePost first.
 * Delete then calls GetOldData, so a stale or inaccessible row throws before Utils.M runs.
 * GetOldData is also the check Update relies on, and it enforces row version first, then access.
 * Read overloads pass SQL text to Utils.V and map the reader with
 * DTO.MissingPersonReportAttachmentType; any caller-supplied column name or condition is checked
 * by IsColumnName or IsFilterCondition first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the integer that Utils.M reports for the delete built from the instance's
        /// EntryID.
        /// </summary>
        public static async Task<int> DeleteMissingPersonReportAttachmentType(MissingPersonReportAttachmentType instance)
        {
            await BusinessLogic.ValidateBeforePost(instance, CrudAction.Delete);

            string sql = "";
            string EntryID = "";

            // This call is made for its checks: a missing row, a changed SysRowVersion or refused
            // access throws here, and nothing is deleted.
            MissingPersonReportAttachmentType oldData = await GetOldData(instance);

            EntryID = instance.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = OTWB.B(1525);

            // The condition holds only EntryID; Substring(5) strips the prefix token from the
            // first fragment.
            sql += OTWB.B(1492638) + EntryID;

            return await Utils.M(OTWB.B(2755550), sql.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }

        /// <summary>
        /// Builds the same four parallel fragments as the attachment-type Insert. Only VehicleFK,
        /// ReportedBy, MissingDate and RecoveryDate enter the condition; MissingLocation and
        /// PoliceReportDate are written but never matched.
        /// </summary>
        public static async Task<List<MissingVehicleReport>> CreateMissingVehicleReport(MissingVehicleReport instance)
        {
            await BusinessLogic.ValidateBeforePost(instance, CrudAction.Create);

            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            string pairs = "";

            value = valNull(instance.VehicleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            condition += OTWB.B(1577094) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1529957);
            pairs += OTWB.B(1529980) + value;

            value = valNull(instance.ReportedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            condition += OTWB.B(2474729) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(2474766);
            pairs += OTWB.B(2474791) + value;

            value = valNull(ToDateString(instance.MissingDate));
            condition += OTWB.B(2474822) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(2474861);
            pairs += OTWB.B(2474888) + value;

            value = valNull(instance.MissingLocation.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(2474921);
            pairs += OTWB.B(2474956) + value;

            value = valNull(ToDateString(instance.PoliceReportDate));
            values += OTWB.B(2226) + value;
            columns += OTWB.B(2474997);
            pairs += OTWB.B(2475034) + value;

            value = valNull(ToDateString(instance.RecoveryDate));
            condition += OTWB.B(2475077) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(2475118);
            pairs += OTWB.B(2475147) + value;

            value = valNull(instance.CreatedBy.ToString(), true);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            pairs += OTWB.B(1492308) + value;

            value = valNull(ToDateString(instance.CreatedOn));
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            pairs += OTWB.B(1492360) + value;

            // New reports get fixed tokens in the UpdatedBy and UpdatedOn slots and the
            // OTWB.B(1534) token in the IsDeleted slot, whatever the instance holds.
            value = OTWB.B(1525);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            pairs += OTWB.B(1492412) + value;

            value = OTWB.B(1525);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            pairs += OTWB.B(1492464) + value;

            value = OTWB.B(1534);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            pairs += OTWB.B(1492516) + value;

            // The table token, the trimmed columns, values and assignments, and the trimmed,
            // token-replaced condition are passed to Utils.I, and its reader is mapped into
            // reports.
            var rdr = await Utils.I(OTWB.B(2756120), columns.Substring(2), values.Substring(2), pairs.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.MissingVehicleReport(rdr);
        }


        #region Validations
        /// <summary>
        /// Loads the stored row by EntryID and requires exactly one match. It throws on a
        /// SysRowVersion mismatch, then checks access only when both user ids are present and the
        /// editor is not the creator.
        /// </summary>
        private static async Task<MissingPersonReportAttachmentType> GetOldData(MissingPersonReportAttachmentType instance)
        {
            var lst = await MissingPersonReportAttachmentType(instance.EntryID);
            if (lst == null || lst.Count != 1) throw new Exception(OTWB.B(1492669));
            var oldData = lst[0];

            //check rowVersion
            if (oldData.SysRowVersion != instance.SysRowVersion) throw new Exception(OTWB.B(1492740));//changedbyanotheruername

            //--checkAccess only if the record is created by another user and is not a new record in 1st place
            if (instance.UpdatedBy.HasValue && oldData.CreatedBy.HasValue && oldData.CreatedBy.Value != instance.UpdatedBy.Value)
            {
                var x = await DTO.Config(OTWB.B(14533) + instance.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any config row for the editor counts as permission and skips the remaining
                // checks.
                bool isMod = x != null && x.Count > 0;


                if (!isMod)
                {
                    // Looks up the record's creator using the current session's user id and
                    // session id; a missing session value becomes the OTWB.B(1525) token.
                    var userListToCheckRole = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + oldData.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());

                    // The final GetDTAsync check runs only when the creator was found, is active
                    // and is not deleted; otherwise the edit goes ahead.
                    if (userListToCheckRole != null && userListToCheckRole.Count > 0 && userListToCheckRole[0].IsActive && !userListToCheckRole[0].IsDeleted)//added 25 july 2016 //role level check added 16 mar 2017
                    {

                        //check sp_checkAccess
                        DataTable dt = await GetDTAsync(OTWB.B(1492892) + instance.UpdatedBy.Value.ToString() + OTWB.B(2226) + oldData.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");

                        // Access is refused when the table is null, has no rows, or its first cell
                        // equals the OTWB.B(1534) token.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
                        dt = null;
                    }
                }
            }
            return oldData;
        }
        #endregion



        #region get methods
        /// <summary>
        /// Gives the default first page with an empty search.
        /// </summary>
        public static async Task<List<MissingPersonReportAttachmentType>> MissingPersonReportAttachmentType()
        {
            var rdr = await Utils.V(ErpWeb.Services.Models.MissingPersonReportAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.MissingPersonReportAttachmentType(rdr);
        }
        /// <summary>
        /// The id is appended in invariant-culture form after a fixed query prefix.
        /// </summary>
        public static async Task<List<MissingPersonReportAttachmentType>> MissingPersonReportAttachmentType(int entryID)
        {
            var rdr = await Utils.V(OTWB.B(2755629) + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.MissingPersonReportAttachmentType(rdr);
        }
        /// <summary>
        /// Throws when the name is longer than 150 characters, unless it equals the OTWB.B(1525)
        /// token; the name is then quoted through SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<MissingPersonReportAttachmentType>> GetMissingPersonReportAttachmentTypeBySpName(string storedProcName)
        {
            if (storedProcName.ToLower() != OTWB.B(1525) && storedProcName.Length > 150) throw new Exception(OTWB.B(2755736));

            var rdr = await Utils.V(OTWB.B(2755906) + SingleQuotesExceptNull(storedProcName));
            return DTO.MissingPersonReportAttachmentType(rdr);
        }


        public static async Task<List<MissingPersonReportAttachmentType>> MissingPersonReportAttachmentType(string searchTerm, int startRowIndex, int maximumRows)
        {
            var rdr = await Utils.V(ErpWeb.Services.Models.MissingPersonReportAttachmentType.ALL(searchTerm, startRowIndex, maximumRows));
            return DTO.MissingPersonReportAttachmentType(rdr);
        }

        /// <summary>
        /// Adds a filter on one foreign-key column to the paged query; the column name is joined as
        /// raw text, so IsColumnName must accept it first.
        /// </summary>
        public static async Task<List<MissingPersonReportAttachmentType>> MissingPersonReportAttachmentType(string searchTerm, string foreignKeyColumn, int foreignKeyValue, int startRowIndex, int maximumRows)
        {
            if (!IsColumnName(foreignKeyColumn)) throw new ArgumentException("Invalid column name.", nameof(foreignKeyColumn));
            var rdr = await Utils.V(ErpWeb.Services.Models.MissingPersonReportAttachmentType.ALL(searchTerm, startRowIndex, maximumRows) + OTWB.B(1493668) + foreignKeyColumn + OTWB.B(1493675) + foreignKeyValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.MissingPersonReportAttachmentType(rdr);
        }

        /// <summary>
        /// countAndCondition is appended directly after the paged query text, so IsFilterCondition
        /// must accept it first.
        /// </summary>
        public static async Task<List<MissingPersonReportAttachmentType>> MissingPersonReportAttachmentType(string searchTerm, int startRowIndex, int maximumRows, string countAndCondition)
        {
            if (!IsFilterCondition(countAndCondition)) throw new Exception("Invalid filter");
            var rdr = await Utils.V(ErpWeb.Services.Models.MissingPersonReportAttachmentType.ALL(searchTerm, startRowIndex, maximumRows) + countAndCondition);
            return DTO.MissingPersonReportAttachmentType(rdr);
        }
        #endregion
        #region exists and count methods
        #endregion
    }
}
