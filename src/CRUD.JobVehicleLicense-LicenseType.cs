/*
 * Static lookups of JobVehicleLicense rows, plus create, edit and delete for LicenseType. The
 * lookups build query text, await MyCode.Utils.V and convert the result through
 * DTO.JobVehicleLicense. Edit and Delete first call LicenseTypeForChange, which loads the stored
 * row, compares SysRowVersion and runs the cross-user checks, so a stale or refused change throws
 * before any write. Create hands its strings to Utils.I, Edit sends only changed fields to
 * Utils.K, and Delete sends the EntryID to Utils.M and returns its int.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Globalization;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<JobVehicleLicense>> JobVehicleLicense(string TypeCode,string GenderCode, string AidCode, string ApprovalDate,
                                                                                  string StateCode, string LaserCode)
        {
            // int32Value and dtValue only receive TryParse output and are never read.
            int int32Value;
            DateTime dtValue;
            // Checks run in order and the first failure throws; a null argument throws at ToLower
            // instead.
            if (TypeCode.ToLower() != "null" && !int.TryParse(TypeCode, out int32Value)) throw new Exception("نوع مجوز نامشخص است");
            if (GenderCode.ToLower() != "null" && !int.TryParse(GenderCode, out int32Value)) throw new Exception("جنسیت نامشخص است");
            if (AidCode.ToLower() != "null" && !int.TryParse(AidCode, out int32Value)) throw new Exception("معین نامشخص است");
            if (ApprovalDate.ToLower() != "null" && !DateTime.TryParse(ApprovalDate, out dtValue)) throw new Exception("تاریخ مجوز نامشخص است");
            if (StateCode.ToLower() != "null" && !int.TryParse(StateCode, out int32Value)) throw new Exception("وضعیت نامشخص است");
            if (LaserCode.ToLower() != "null" && !int.TryParse(LaserCode, out int32Value)) throw new Exception("لیزر نامشخص است");
            // Every code except ApprovalDate maps "null" in any casing to IS NULL and any other
            // value to an equality. For TypeCode "5" and GenderCode "NULL", the text holds
            // "CY_ID_TypeCode=5 AND CY_ID_GenderCode IS NULL".
            SqlDataReader rdr = await MyCode.Utils.V("SELECT * FROM dbo.DV_JobVehicleLicense WHERE CY_ID_TypeCode" + (TypeCode.ToLower() == "null" ? " IS NULL" : "=" + TypeCode) +
                                                               " AND CY_ID_GenderCode" + (GenderCode.ToLower() == "null" ? " IS NULL" : "=" + GenderCode) + " AND CY_ID_Aid" + (AidCode.ToLower() == "null" ? " IS NULL" : "=" + AidCode) +
                                                               " AND JL_ApprovalDate" + ApprovalDate + " AND CY_ID_StateCode" + (StateCode.ToLower() == "null" ? " IS NULL" : "=" + StateCode) +
                                                               " AND CY_ID_LaserCode" + (LaserCode.ToLower() == "null" ? " IS NULL" : "=" + LaserCode));
            return DTO.JobVehicleLicense(rdr);
        }
        public static async Task<List<JobVehicleLicense>> JobVehicleLicense(string OwnerNamePart, int PageNo, int RowsOfPage, string Filter)
        {
            // Filter is appended unchanged after the ALL text, so IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await MyCode.Utils.V(Models.JobVehicleLicense.ALL(OwnerNamePart, PageNo, RowsOfPage) + Filter);
            return DTO.JobVehicleLicense(rdr);
        }
        public static async Task<List<JobVehicleLicense>> JobVehicleLicense(string OwnerNamePart, int PageNo, int RowsOfPage)
        {
            SqlDataReader rdr = await MyCode.Utils.V(Models.JobVehicleLicense.ALL(OwnerNamePart, PageNo, RowsOfPage));
            return DTO.JobVehicleLicense(rdr);
        }
        public static async Task<List<JobVehicleLicense>> JobVehicleLicense(string OwnerNamePart, string FieldName, int FieldValue, int PageNo, int RowsOfPage)
        {
            // A non-empty FieldName must start with a letter or underscore, followed by letters,
            // digits, underscores or dots. So "Owner.Name" passes, while "1x" and "a b" throw. A
            // null or empty name skips the check.
            if (!string.IsNullOrEmpty(FieldName) && !Regex.IsMatch(FieldName, @"^[A-Za-z_][A-Za-z0-9_\.]*$")) throw new Exception("نام فیلد نامعتبر است");
            SqlDataReader rdr = await MyCode.Utils.V(Models.JobVehicleLicense.ALL(OwnerNamePart, PageNo, RowsOfPage) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.JobVehicleLicense(rdr);
        }
        #region LicenseType
        /// <summary>
        /// sFields holds the current field's value and is reused for each field. Only
        /// LicenseTypeName enters the where clause, as a like condition. The update list and the
        /// where clause prefix it with N, the T-SQL marker for a Unicode literal.
        /// </summary>
        public static async Task<List<LicenseType>> LicenseTypeCreate(LicenseType LicenseType)
        {
            await BusinessLogic.ValidateBeforePost(LicenseType, Utils.CrudAction.Create);
            string sTarget; string sValues; string sFields; string sUpdateFields; string sWhereClause;
            sTarget = ""; sValues = ""; sFields = ""; sUpdateFields = ""; sWhereClause = "";
            sFields = Utils.valNull(LicenseType.LicenseTypeName); sValues = sValues + "," + sFields;
            sUpdateFields = sUpdateFields + ",LicenseTypeName=N" + sFields; sTarget = sTarget + ",LicenseTypeName"; sWhereClause = sWhereClause + ",LicenseTypeName like N" + sFields;
            sFields = Utils.valNull(LicenseType.CreatedBy.ToString(), true); sValues = sValues + "," + sFields;
            sUpdateFields = sUpdateFields + ",CreatedBy=" + sFields; sTarget = sTarget + ",CreatedBy";
            sFields = Utils.valNull(Utils.ToDateString(LicenseType.CreatedOn)); sValues = sValues + "," + sFields;
            sUpdateFields = sUpdateFields + ",CreatedOn=" + sFields; sTarget = sTarget + ",CreatedOn";
            // UpdatedBy and UpdatedOn start as null and IsDeleted as 0, without reading the
            // object.
            sFields = "null"; sValues = sValues + "," + sFields;
            sUpdateFields = sUpdateFields + ",UpdatedBy=" + sFields; sTarget = sTarget + ",UpdatedBy";
            sFields = "null"; sValues = sValues + "," + sFields;
            sUpdateFields = sUpdateFields + ",UpdatedOn=" + sFields; sTarget = sTarget + ",UpdatedOn";
            sFields = "0"; sValues = sValues + "," + sFields;
            sUpdateFields = sUpdateFields + ",IsDeleted=" + sFields; sTarget = sTarget + ",IsDeleted";
            // Substring(1) drops the leading comma of each list, and any "__NULL__" in the where
            // clause becomes null.
            SqlDataReader rdr = await MyCode.Utils.I("CY_LicenseType", sTarget.Substring(1), sValues.Substring(1), sUpdateFields.Substring(1), sWhereClause.Substring(1).Replace("__NULL__", "null"));
            return DTO.LicenseType(rdr);

        }
        /// <summary>
        /// Each editable field is compared with the stored row, and only differing ones enter
        /// sTarget. If only UpdatedBy changed to 9, sTarget is ",UpdatedBy=9" and K receives
        /// "UpdatedBy=9". CreatedBy is never compared.
        /// </summary>
        public static async Task<List<LicenseType>> LicenseTypeEdit(LicenseType LicenseType)
        {
            await BusinessLogic.ValidateBeforePost(LicenseType, Utils.CrudAction.Edit);
            string sTarget; string sValues; string sFields; LicenseType NewValue;
            sTarget = ""; sValues = "";
            sFields = Utils.valNull(LicenseType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sValues = sValues + ",EntryID=" + sFields;
            // NewValue is the stored row; LicenseTypeForChange throws here on a missing row, a
            // version mismatch or a refused cross-user edit.
            NewValue = await LicenseTypeForChange(LicenseType);
            sFields = Utils.valNull(LicenseType.LicenseTypeName); 
            if (sFields != Utils.valNull(NewValue.LicenseTypeName)) sTarget = sTarget + ",LicenseTypeName=N" + sFields;
            sFields = Utils.valNull(LicenseType.UpdatedBy.ToString(), true); 
            if (sFields != Utils.valNull(NewValue.UpdatedBy.ToString(), true)) sTarget = sTarget + ",UpdatedBy=" + sFields;
            sFields = Utils.valNull(Utils.ToDateString(LicenseType.UpdatedOn)); 
            if (sFields != Utils.valNull(Utils.ToDateString(NewValue.UpdatedOn))) sTarget = sTarget + ",UpdatedOn=" + sFields;
            sFields = Utils.valNull(LicenseType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sFields != Utils.valNull(NewValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) sTarget = sTarget + ",IsDeleted=" + sFields;
            // Returns null when no field differs, without calling K, so callers must accept a null
            // list.
            if (sTarget == "") return null;
           SqlDataReader rdr = await Utils.K("CY_LicenseType", sTarget.Substring(1), sValues.Substring(1).Replace("__NULL__", "null"));
            return DTO.LicenseType(rdr);
        }
        public static async Task<int> LicenseTypeDelete(LicenseType LicenseType)
        {
            await BusinessLogic.ValidateBeforePost(LicenseType, Utils.CrudAction.Delete);
            string sValues; string sFields; LicenseType OldValue;
            sValues = "";
            // Called for its checks; any throw stops the delete before Utils.M runs.
            OldValue = await LicenseTypeForChange(LicenseType);
            sFields = LicenseType.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(sFields)) sFields = "null";
            sValues = sValues + ",EntryID=" + sFields;
            return await Utils.M("CY_LicenseType",sValues.Substring(1).Replace("__NULL__", "null"));
        }
        /// <summary>
        /// Loads the row by EntryID, requires exactly one match and an equal SysRowVersion, and
        /// throws with an empty message otherwise.
        /// </summary>
        private static async Task<LicenseType> LicenseTypeForChange(LicenseType LicenseType)
        {
            List<LicenseType> lstOldValue = await CRUD.LicenseType(LicenseType.EntryID);
            if (lstOldValue == null || lstOldValue.Count != 1) throw new Exception("");
            LicenseType OldValue = lstOldValue[0];
            if (OldValue.SysRowVersion != LicenseType.SysRowVersion) throw new Exception("");
            // Runs only when the updater differs from the creator. A non-empty config list returns
            // the row at once. Otherwise, for an active, undeleted creator, an empty table or "0"
            // in the first cell throws. An inactive or deleted creator lets the row return.
            if (LicenseType.UpdatedBy.HasValue && OldValue.CreatedBy.HasValue && OldValue.CreatedBy.Value != LicenseType.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config("" + LicenseType.UpdatedBy.Value.ToString() + "");
                if (lstConfig != null && lstConfig.Count > 0) return OldValue;
                List<UserData> lstUserData = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                                                                "" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                                                                "" + OldValue.CreatedBy.Value.ToString() +
                                                                "" + "1" + "" + "1");
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("" + LicenseType.UpdatedBy.Value.ToString() + "," + OldValue.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("");
                }
            }
            return OldValue;
        }
        #endregion
    }
}
