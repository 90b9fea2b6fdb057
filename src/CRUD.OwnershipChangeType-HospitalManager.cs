/*
 * Handles ownership change types and hospital managers. For ownership change types, it reads rows
 * in several ways (by id, by raw condition, or paged through ALL) and deletes a row after VOCT
 * reloads and checks it. For hospital managers, it creates rows. VOCT is the shared guard that
 * enforces a single stored row, a matching SysRowVersion and, when another user is editing, a
 * permission check. Every write first runs BusinessLogic.ValidateBeforePost, then assembles its
 * column and condition strings with leading separators that are trimmed just before the Utils
 * call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Runtime;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD - Ownership Change Type
        /// <summary>
        /// Validates for delete, runs VOCT so a missing, stale or forbidden row throws first, then
        /// sends an EntryID condition to Utils.M and returns its count.
        /// </summary>
        public static async Task<int> DOCT(OwnershipChangeType T1)
        {
            await BusinessLogic.ValidateBeforePost(T1, Utils.CrudAction.Delete);

            string ERR = "";
            string ID = "";

            OwnershipChangeType _OCTdata = await VOCT(T1);
            ID = T1.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(ID))
            {
                ID = "null";
            }


            // ERR starts with a leading space that Substring(1) drops, and single quotes are then
            // doubled. For example, EntryID 12 gives " EntryID = 12", which becomes "EntryID =
            // 12".
            ERR += " EntryID = " + ID;

            return await Utils.M("Web_ERP_DELETE_OwnershipChangeType", ERR.Substring(1).Replace("'", "''"));
        }

        /// <summary>
        /// Validate OCT
        /// </summary>
        /// <param name="_IQOCT"></param>
        /// <returns></returns>
        public static async Task<OwnershipChangeType> VOCT(OwnershipChangeType _IQOCT)
        {
            // get current db changetype
            List<OwnershipChangeType> _DBOCTs = await OwnershipChangeType(_IQOCT.EntryID);
            // Throws when no row is found or more than one row matches the EntryID.
            if (_DBOCTs == null || !(_DBOCTs.Count == 1)) throw new Exception("System cannot find ownership change type! ");
            OwnershipChangeType _DBOCT;
            _DBOCT = _DBOCTs[0];
            // A SysRowVersion that differs from the stored one means the row changed since it was
            // read, so the call throws.
            if (_DBOCT.SysRowVersion != _IQOCT.SysRowVersion) throw new Exception("Another user updated the data! Please refresh data and try again. ");

            // The access checks apply only when both user ids are present and the editor is not
            // the creator.
            if (_IQOCT.UpdatedBy != null && _DBOCT.CreatedBy != null && _DBOCT.CreatedBy.Value != _IQOCT.UpdatedBy.Value)
            {
                // If the Config lookup for the editing user returns anything, the stored row is
                // returned at once, with no further checks.
                List<Config> _Session = await DTO.Config("{ \"Column\":\"entryID\",\"Data\":\"" + _IQOCT.UpdatedBy.Value.ToString() + "\"}");
                if (_Session != null && _Session.Count > 0)
                {
                    return _DBOCT;
                }

                List<UserData> _LUserData;
                _LUserData = await DTO.UserData("{\"Column\": \"EntryID\"" +
                    " ,\"Data\":\"" + Utils.GetSessionValue(Sessions.UserEntryID) + "\"}" +
                    ",{\"Column\": \"SessionID\"" +
                    " ,\"Data\":\"" + Utils.GetSessionValue(Sessions.SessionID) + "\"}" +
                    ",{\"Column\": \"UserID\"" +
                    " ,\"Data\":\"" + _DBOCT.CreatedBy.Value.ToString() + "\"}" +
                    "," +
                    "{\"Column\": \"IsActive\"" +
                    " ,\"Data\":\"" + 1.ToString() + "\"}" +
                    "," +
                    "{\"Column\": \"IsDeleted\"" +
                    " ,\"Data\":\"" + 1.ToString()
                    );
                // The permission procedure is called only for an active, not-deleted first user;
                // otherwise execution falls through and the stored row is returned.
                if (_LUserData != null && _LUserData.Count > 0 && _LUserData[0].IsActive && !(_LUserData[0].IsDeleted == true))
                {

                    // The editor id is passed as @provider and the creator id as @operator.
                    DataTable _DTCC = await Utils.GetDTAsync("EXECUTE [spWeb_ERP_Validate_ChangeAccess_OwnershipChangeType]" +
                        "@provider = " + _IQOCT.UpdatedBy.Value.ToString() +
                        ",@operator = " + _DBOCT.CreatedBy.Value.ToString() +
                        "", false, "", "");

                    // No table, no rows, or "0" in the first cell denies the change.
                    if (_DTCC == null || _DTCC.Rows.Count == 0 || _DTCC.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You do not have permission to update this type");
                    }
                    _DTCC = null;
                }
                _Session = null;
                _LUserData = null;
            }
            return _DBOCT;
        }

        /// <summary>
        /// Reads with an empty filter and the default paging from Utils.
        /// </summary>
        public static async Task<List<OwnershipChangeType>> OwnershipChangeType()
        {
            SqlDataReader _SqlData = await Utils.V(ErpWeb.Services.Models.OwnershipChangeType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.OwnershipChangeType(_SqlData);
        }

        public static async Task<List<OwnershipChangeType>> OwnershipChangeType(int entryID)
        {
            // entryID is inlined as invariant-culture integer text. VOCT uses this overload and
            // expects exactly one row.
            SqlDataReader _SqlData = await Utils.V("SELECT * from Data_OwnershipChangeType where entryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.OwnershipChangeType(_SqlData);
        }

        public static async Task<List<OwnershipChangeType>> OwnershipChangeType(string whereCondition)
        {
            // Any condition other than "null" must be at most 150 characters; for example, a
            // 151-character string throws before querying.
            if (whereCondition.ToLower() != "null" && whereCondition.Length > 150)
            {
                throw new Exception("faild to proceed - too big of data to read in one time!");
            }
            // A null, empty or "null" condition becomes "1=1", which selects every row.
            SqlDataReader _SqlData = await Utils.V("SELECT * from Data_OwnershipChangeType where " + (string.IsNullOrEmpty(whereCondition) || whereCondition.ToLower() == "null" ? "1=1" : whereCondition));
            return DTO.OwnershipChangeType(_SqlData);
        }

        public static async Task<List<OwnershipChangeType>> OwnershipChangeType(string whereCondition, int pageNumber, int rowspPage)
        {
            SqlDataReader _SqlData = await Utils.V(ErpWeb.Services.Models.OwnershipChangeType.ALL(whereCondition, pageNumber, rowspPage));
            return DTO.OwnershipChangeType(_SqlData);
        }

        /// <summary>
        /// orderbyExpression is checked by IsFilterCondition, then appended after " order by "
        /// together with the integer orderbyValue.
        /// </summary>
        public static async Task<List<OwnershipChangeType>> OwnershipChangeType(string whereCondition, string orderbyExpression, int orderbyValue, int pageNumber, int rowspPage)
        {
            if (!IsFilterCondition(orderbyExpression)) throw new Exception("Invalid filter");
            SqlDataReader _SqlData = await Utils.V(ErpWeb.Services.Models.OwnershipChangeType.ALL(whereCondition, pageNumber, rowspPage) + " order by " + orderbyExpression + " " + orderbyValue.ToString(CultureInfo.InvariantCulture));
            return DTO.OwnershipChangeType(_SqlData);
        }

        /// <summary>
        /// Here the expression is appended with no " order by " prefix, so the string itself must
        /// carry whatever text the query needs.
        /// </summary>
        public static async Task<List<OwnershipChangeType>> OwnershipChangeType(string whereCondition, int pageNumber, int rowspPage, string orderbyExpression)
        {
            if (!IsFilterCondition(orderbyExpression)) throw new Exception("Invalid filter");
            SqlDataReader _SqlData = await Utils.V(ErpWeb.Services.Models.OwnershipChangeType.ALL(whereCondition, pageNumber, rowspPage) + orderbyExpression);
            return DTO.OwnershipChangeType(_SqlData);
        }

        #endregion

        #region CRUD - Hospital Manager
        /// <summary>
        /// Validates for create, then builds the insert strings and maps the result of Utils.I with
        /// DTO.HospitalManager.
        /// </summary>
        public static async Task<List<HospitalManager>> CHM(HospitalManager T1)
        {
            await BusinessLogic.ValidateBeforePost(T1, Utils.CrudAction.Create);


            // Fields becomes an AND condition over MedicalHospitalFK and NoncorporateFK only.
            // VALUES collects "@Name Name" pairs, and INSERTVALUES collects the formatted values
            // in the same order.
            string Fields = "";
            string VALUES = "";
            string INSERTFields = "";
            string INSERTVALUES = "";
            string FLD = "";


            FLD = Utils.valNull(T1.MedicalHospitalFK.ToString(CultureInfo.InvariantCulture), true);
            Fields = Fields + " AND MedicalHospitalFK = " + FLD;
            INSERTVALUES = INSERTVALUES + "," + FLD;
            VALUES += ",@MedicalHospitalFK MedicalHospitalFK";
            INSERTFields = INSERTFields + ",MedicalHospitalFK" + FLD;


            FLD = Utils.valNull(T1.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            Fields = Fields + " AND NoncorporateFK = " + FLD;
            INSERTVALUES = INSERTVALUES + "," + FLD;
            VALUES += ",@NoncorporateFK NoncorporateFK";
            INSERTFields = INSERTFields + ",NoncorporateFK" + FLD;


            FLD = Utils.valNull(T1.CreatedBy.ToString(), true);
            INSERTVALUES = INSERTVALUES + "," + FLD;
            VALUES += ",@CreatedBy CreatedBy";
            INSERTFields = INSERTFields + ",CreatedBy" + FLD;


            FLD = Utils.valNull(Utils.ToDateString(T1.CreatedOn));
            INSERTVALUES = INSERTVALUES + "," + FLD;
            VALUES += ",@CreatedOn CreatedOn";
            INSERTFields = INSERTFields + ",CreatedOn" + FLD;


            // UpdatedBy and UpdatedOn are always null and RowVersion always 0 on create, whatever
            // the model holds.
            FLD = "null";
            INSERTVALUES = INSERTVALUES + "," + FLD;
            VALUES += ",@UpdatedBy UpdatedBy";
            INSERTFields = INSERTFields + ",UpdatedBy" + FLD;


            FLD = "null";
            INSERTVALUES = INSERTVALUES + "," + FLD;
            VALUES += ",@UpdatedOn UpdatedOn";
            INSERTFields = INSERTFields + ",UpdatedOn" + FLD;


            FLD = "0";
            INSERTVALUES = INSERTVALUES + "," + FLD;
            VALUES += ",@RowVersion RowVersion";
            INSERTFields = INSERTFields + ",RowVersion" + FLD;

            // Substring(1) strips each leading comma and Substring(5) strips the leading " AND "
            // from Fields.
            return DTO.HospitalManager(await Utils.I("Web_ERP_INSERT_HospitalManager",
                VALUES.Substring(1),
                INSERTVALUES.Substring(1),
                INSERTFields.Substring(1),
                Fields.Substring(5)));
        }
        #endregion

    }
}
