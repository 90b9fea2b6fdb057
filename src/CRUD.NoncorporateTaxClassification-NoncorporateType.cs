/*
 * Reads NoncorporateTaxClassification rows in several shapes and writes NoncorporateType rows.
 * GetForUpdate loads a row by EntryID and requires its SysRowVersion to match the caller's copy.
 * When the updater is not the creator, it goes through a chain of Config, UserData and GDRV
 * lookups that can reject the edit. The read overloads differ in how the SQL text is assembled and
 * in what they validate before appending caller text. Create and Update for NoncorporateType
 * follow the accumulate-then-strip-prefix pattern. Update relies on NoncorporateTypeUpdateAsync
 * for the stored row and its checks, and returns null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row when the version matches and the ownership rules allow the
        /// update, and throws otherwise. The ownership chain only runs when both UpdatedBy and the
        /// stored CreatedBy have values and they differ.
        /// </summary>
        public static async Task<NoncorporateTaxClassification> GetForUpdate(NoncorporateTaxClassification oData)
        {
            List<NoncorporateTaxClassification> ol1;
            NoncorporateTaxClassification o1;

            //--Records that already deleted or old will not allowed to Update
            //--however, this is not guaranteed if the same user use multi-tab or multi-windows
            //--so it is recommended to Flag Old Records previously instead or block concurrent login

            ol1 = await (NoncorporateTaxClassification(oData.EntryID));
            // The by-EntryID read uses TOP 1, so this check fails only when no row is found.
            if (ol1 == null || ol1.Count != 1) throw new Exception("Record with the same Entry ID is missing. Please contact the support.");
            o1 = ol1[0];
            // A version mismatch means the row changed since the caller loaded it, and the update
            // is refused.
            if (o1.SysRowVersion != oData.SysRowVersion) throw new Exception("Record with the same Entry ID and version does not found. Data may be updated by other users. Please contact the support.");

            if (oData.UpdatedBy.HasValue && o1.CreatedBy.HasValue) {
                if (o1.CreatedBy.Value != oData.UpdatedBy.Value) {
                    // Looks for a Config row named AdministratorUserName followed by the updater
                    // id, for example AdministratorUserName7 for updater 7. If any such row
                    // exists, all further checks are skipped.
                    var oConfigs = await (DTO.Config($"WHERE Name = (N'AdministratorUserName{oData.UpdatedBy.Value.ToString()}')"));

                    if (oConfigs == null || oConfigs.Count == 0) {
                        // Session values fall back to the text null when absent. The query matches
                        // logins on ModuleFK against the session UserEntryID and SectionStart
                        // against the session SessionID. It also requires the creator to be active
                        // and not deleted.
                        List<UserData> oUserDatas = await (DTO.UserData($"INNER JOIN UserLogin AS LOGINS ON LOGINS.UserFK = UserData.EntryID WHERE LOGINS.ModuleFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")} AND LOGINS.SectionStart = {MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")}" + $" AND UserData.EntryID = {o1.CreatedBy.Value.ToString()} AND UserData.IsActive = {1.ToString()} AND UserData.IsDeleted = {0.ToString()}"));
                        // Only when the first returned user is active and not deleted does the
                        // GDRV check run; otherwise the method returns the stored row without
                        // throwing.
                        if (oUserDatas != null && oUserDatas.Count > 0 && oUserDatas[0].IsActive && !oUserDatas[0].IsDeleted) {
                            // Looks up the GDRV row for the pair, with the updater in txt0 and the
                            // creator in txt1. For updater 7 and creator 3 that is txt0 = N'7' and
                            // txt1 = N'3'.
                            DataTable oDT = await (MyCode.Utils.GetDTAsync("SELECT NameF FROM GDRV WHERE (txt0 = N'" + oData.UpdatedBy.Value.ToString() + "' AND txt1 = N'" + o1.CreatedBy.Value.ToString() + "')", false, "", ""));
                            // The update is refused when no row exists or the first column reads
                            // "0"; any other value lets it through.
                            if (oDT == null || oDT.Rows.Count == 0 || oDT.Rows[0][0].ToString() == "0") {
                                throw new Exception("The data to be updated was created by another User. You are only authorized to update the data if the another User revoked your authorization.");
                            }
                            else oDT = null;
                        }
                        oUserDatas = null;
                    }
                    oConfigs = null;
                }
            }
            return o1;
        }

        public static async Task<List<NoncorporateTaxClassification>> NoncorporateTaxClassification()
        {
            // Uses an empty filter and the default page number and size constants.
            return DTO.NoncorporateTaxClassification(await (MyCode.Utils.V(Models.NoncorporateTaxClassification.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault))));
        }

        public static async Task<List<NoncorporateTaxClassification>> NoncorporateTaxClassification(int xEntryID)
        {
            // Reads from the V_NoncorporateTaxClassification view, with the id formatted in the
            // invariant culture.
            return DTO.NoncorporateTaxClassification(await (MyCode.Utils.V("SELECT TOP 1 * FROM V_NoncorporateTaxClassification WHERE EntryID = " + xEntryID.ToString(CultureInfo.InvariantCulture))));
        }

        public static async Task<List<NoncorporateTaxClassification>> NoncorporateTaxClassification(string sWHERE, int iROW_NUMBER, int iROW_NUMBER_to)
        {
            return DTO.NoncorporateTaxClassification(await (MyCode.Utils.V(Models.NoncorporateTaxClassification.ALL(sWHERE, iROW_NUMBER, iROW_NUMBER_to))));
        }

        public static async Task<List<NoncorporateTaxClassification>> NoncorporateTaxClassification(string cWHERE, string xEntryID, string UserTimezoneOffset)
        {
            // Each argument must be the literal "null" (any case) or an integer, and is placed
            // unquoted into the EXEC text. For cWHERE "5", xEntryID "null" and offset "480" this
            // gives "@cWHERE = 5, @xEntryID = null, @UserTimezoneOffset = 480".
            if (cWHERE.ToLower() != "null" && !int.TryParse(cWHERE, out _)) {
                throw new Exception("Invalid Parameter cWHERE; Range >=1 || eg WHERE NoncorporateTaxClassification >= 1");
            }
            if (xEntryID.ToLower() != "null" && !int.TryParse(xEntryID, out _)) {
                throw new Exception("Invalid Parameter cWHERE; Range >=1 || eg 0 for See <code>Query</code> Tests [CAUTION] Lower Number <code>0,1,2...</code>Consume Lower Memory and is Recommended for Self Join & Nested Select Queries, or when Using Cursor/AUto Generate Key");
            }
            if (UserTimezoneOffset.ToLower() != "null" && !int.TryParse(UserTimezoneOffset, out _)) {
                throw new Exception("Invalid Parameter UserTimezoneOffset; Range >=1 || eg 0 for See <code>Query</code> Tests");
            }
            return DTO.NoncorporateTaxClassification(await (MyCode.Utils.V("EXEC [dbo].[sp_NoncorporateTaxClassification] @cWHERE = " + cWHERE + ", @xEntryID = " + xEntryID + ", @UserTimezoneOffset = " + UserTimezoneOffset)));
        }

        public static async Task<List<NoncorporateTaxClassification>> NoncorporateTaxClassification(string sWHERE, string OrderByFields, int iOffset, int iROW_NUMBER, int iROW_NUMBER_to)
        {
            // A null or whitespace-only value passes. Otherwise the value must be an optional
            // "order by" followed by a comma list of names made of word characters, dots and
            // brackets, each with an optional asc/desc, ignoring case. "Name desc, [EntryID]"
            // passes, "Name + 1" is rejected.
            if (OrderByFields != null && !Regex.IsMatch(OrderByFields, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) {
                throw new ArgumentException("Invalid order by fields.");
            }
            // SQL Server requires ORDER BY before OFFSET, so an empty ordering falls back to ORDER
            // BY (SELECT NULL). An offset of 20 appends " OFFSET 20 ROWS".
            return DTO.NoncorporateTaxClassification(await (MyCode.Utils.V(Models.NoncorporateTaxClassification.ALL(sWHERE, iROW_NUMBER, iROW_NUMBER_to) + " ORDER BY " + (string.IsNullOrWhiteSpace(OrderByFields) ? "(SELECT NULL)" : OrderByFields) + " OFFSET " + iOffset.ToString(CultureInfo.InvariantCulture) + " ROWS")));
        }

        public static async Task<List<NoncorporateTaxClassification>> NoncorporateTaxClassification(string sWHERE, int iROW_NUMBER, int iROW_NUMBER_to, string sSuffix)
        {
            // sSuffix must pass IsFilterCondition and is appended with no separator.
            if (!IsFilterCondition(sSuffix)) throw new Exception("Invalid filter");
            return DTO.NoncorporateTaxClassification(await (MyCode.Utils.V(Models.NoncorporateTaxClassification.ALL(sWHERE, iROW_NUMBER, iROW_NUMBER_to) + sSuffix)));
        }

        /// <summary>
        /// Runs Create validation and builds the same four lists as the insert pattern, but with ",
        /// " before each value. Only the name and ParentFK go into the match clause. The table name
        /// is handed to Utils.I instead of a procedure name.
        /// </summary>
        public static async Task<List<NoncorporateType>> Create(NoncorporateType oData)
        {
            await (BusinessLogic.ValidateBeforePost(oData, MyCode.Utils.CrudAction.Create));
            var cColumns = "";
            var cEntryData = "";
            var cValue = "";
            var cValueData = "";
            var cSetData = "";

            // The name is rendered without the flag passed for the numeric fields.
            cValue = valNull(oData.NoncorporateTypeName);
            cEntryData += " AND [noncorporatetypename] = " + cValue;
            cValueData += ", " + cValue;
            cColumns += ", [noncorporatetypename]";
            cSetData += ", [noncorporatetypename] = " + cValue;

            cValue = valNull(oData.ParentFK.ToString(), true);
            cEntryData += " AND [parentfk] = " + cValue;
            cValueData += ", " + cValue;
            cColumns += ", [parentfk]";
            cSetData += ", [parentfk] = " + cValue;

            cValue = valNull(oData.AcctOfficer.ToString(), true);
            cValueData += ", " + cValue;
            cColumns += ", [acctofficer]";
            cSetData += ", [acctofficer] = " + cValue;

            cValue = valNull(oData.CreatedBy.ToString(), true);
            cValueData += ", " + cValue;
            cColumns += ", [createdby]";
            cSetData += ", [createdby] = " + cValue;

            cValue = valNull(ToDateString(oData.CreatedOn));
            cValueData += ", " + cValue;
            cColumns += ", [createdon]";
            cSetData += ", [createdon] = " + cValue;

            // New rows start with updatedby and updatedon null and isdeleted 0.
            cValue = "null";
            cValueData += ", " + cValue;
            cColumns += ", [updatedby]";
            cSetData += ", [updatedby] = " + cValue;

            cValue = "null";
            cValueData += ", " + cValue;
            cColumns += ", [updatedon]";
            cSetData += ", [updatedon] = " + cValue;

            cValue = "0";
            cValueData += ", " + cValue;
            cColumns += ", [isdeleted]";
            cSetData += ", [isdeleted] = " + cValue;

            // All three lists lose two characters and the match clause loses " AND ". "= null"
            // becomes "IS NULL" so a null name or parent can still match a row.
            return DTO.NoncorporateType(await (MyCode.Utils.I("NoncorporateType", cColumns.Substring(2), cValueData.Substring(2), cSetData.Substring(2), cEntryData.Substring(5).Replace("= null", "IS NULL"))));
        }

        /// <summary>
        /// Compares each field's rendered string with the stored row and puts only the differing
        /// ones into the SET list. entryid is only used for matching, and createdby/createdon are
        /// never changed.
        /// </summary>
        public static async Task<List<NoncorporateType>> Update(NoncorporateType oData)
        {
            await (BusinessLogic.ValidateBeforePost(oData, MyCode.Utils.CrudAction.Edit));
            var cValueData = "";
            var cEntryData = "";
            var cValue = "";
            var cOldValue = "";
            // NoncorporateTypeUpdateAsync throws on a missing row, a version mismatch or a refused
            // cross-user edit, so nothing below runs in those cases.
            NoncorporateType oChanges = await (NoncorporateTypeUpdateAsync(oData));

            cValue = valNull(oData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            cEntryData += " AND [entryid] = " + cValue;

            cValue = valNull(oData.NoncorporateTypeName);
            cOldValue = valNull(oChanges.NoncorporateTypeName);
            if (cValue != cOldValue) cValueData += ", [noncorporatetypename] = " + cValue;

            cValue = valNull(oData.ParentFK.ToString(), true);
            cOldValue = valNull(oChanges.ParentFK.ToString(), true);
            if (cValue != cOldValue) cValueData += ", [parentfk] = " + cValue;

            cValue = valNull(oData.AcctOfficer.ToString(), true);
            cOldValue = valNull(oChanges.AcctOfficer.ToString(), true);
            if (cValue != cOldValue) cValueData += ", [acctofficer] = " + cValue;

            cValue = valNull(oData.UpdatedBy.ToString(), true);
            cOldValue = valNull(oChanges.UpdatedBy.ToString(), true);
            if (cValue != cOldValue) cValueData += ", [updatedby] = " + cValue;

            cValue = valNull(ToDateString(oData.UpdatedOn));
            cOldValue = valNull(ToDateString(oChanges.UpdatedOn));
            if (cValue != cOldValue) cValueData += ", [updatedon] = " + cValue;

            cValue = valNull(oData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            cOldValue = valNull(oChanges.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (cValue != cOldValue) cValueData += ", [isdeleted] = " + cValue;

            // No differing field means no database call and a null result.
            if (cValueData == "") return null;

            // For a changed acctofficer of 4 on entryid 12 this sends "[acctofficer] = 4" and
            // "[entryid] = 12".
            return DTO.NoncorporateType(await (MyCode.Utils.K("NoncorporateType", cValueData.Substring(2), cEntryData.Substring(5).Replace("= null", "IS NULL"))));
        }
    }
}
