/*
 * Creates, updates, deletes and reads AllegedCriminalsAttachmentType rows. Each write runs
 * BusinessLogic.ValidateBeforePost first. Update and Delete then call ValidateVersion, which reads
 * the stored row by EntryID, enforces a matching SysRowVersion and runs permission checks when the
 * editor is not the creator. Create builds parallel column, value, set and match strings for
 * Utils.I, Update sends only changed columns to Utils.K, and Delete gives Utils.M a match on
 * EntryID. The try/catch blocks rethrow unchanged, so every exception reaches the caller.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<AllegedCriminalsAttachmentType>> Create(AllegedCriminalsAttachmentType obj)
        {
            try
            {
                // rowIDs collects column names, colNames collects values, columnVals holds name =
                // value pairs and tableComp holds the match condition. Each starts with a
                // separator that is stripped at the end.
                string rowIDs = "", colNames = "", columnVals = "", tableComp = "";

                await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

                rowIDs += ", " + "AllegedCriminalsAttachmentTypeName";
                colNames += ", " + Utils.valNull(obj.AllegedCriminalsAttachmentTypeName);
                // Only the type name is part of the match condition; the other columns are written
                // but not matched.
                tableComp += " AND AllegedCriminalsAttachmentTypeName = " + Utils.valNull(obj.AllegedCriminalsAttachmentTypeName);
                columnVals += ", " + "AllegedCriminalsAttachmentTypeName = " + Utils.valNull(obj.AllegedCriminalsAttachmentTypeName);

                rowIDs += ", " + "IsRequired";
                // IsRequired is formatted with the invariant culture and passed with true to
                // Utils.valNull, like the other non-text columns.
                colNames += ", " + Utils.valNull(obj.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                columnVals += ", " + "IsRequired = " + Utils.valNull(obj.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);


                rowIDs += ", " + "CreatedBy";
                colNames += ", " + Utils.valNull(obj.CreatedBy.ToString(), true);
                columnVals += ", " + "CreatedBy = " + Utils.valNull(obj.CreatedBy.ToString(), true);

                rowIDs += ", " + "CreatedOn";
                colNames += ", " + Utils.valNull(Utils.ToDateString(obj.CreatedOn));
                columnVals += ", " + "CreatedOn = " + Utils.valNull(Utils.ToDateString(obj.CreatedOn));

                // UpdatedBy and UpdatedOn are always NULL, and IsDeleted always 0, on a new row.
                rowIDs += ", " + "UpdatedBy";
                colNames += ", " + "NULL";
                columnVals += ", " + "UpdatedBy = " + "NULL";

                rowIDs += ", " + "UpdatedOn";
                colNames += ", " + "NULL";
                columnVals += ", " + "UpdatedOn = " + "NULL";

                rowIDs += ", " + "IsDeleted";
                colNames += ", " + "0";
                columnVals += ", " + "IsDeleted = " + "0";

                // Substring(2) removes each leading ", " and Substring(5) removes the leading "
                // AND " of tableComp before the strings go to Utils.I.
                var dr = await Utils.I("AllegedCriminalsAttachmentType", rowIDs.Substring(2), colNames.Substring(2), columnVals.Substring(2), tableComp.Substring(5).Replace("''", "NULL"));
                return DTO.AllegedCriminalsAttachmentType(dr);
            }
            catch (Exception) { throw; }
        }

        public static async Task<List<AllegedCriminalsAttachmentType>> Update(AllegedCriminalsAttachmentType obj)
        {
            try
            {
                string rowIDs = "", logVals = "";

                await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

                AllegedCriminalsAttachmentType objCurrValues;
                // Throws on a missing row, a version mismatch or a refused permission, so no
                // comparison runs in those cases; objCurrValues is the stored baseline.
                objCurrValues = await ValidateVersion(obj);
                string currVal, newVal;
                logVals = "";

                // logVals starts with " AND EntryID = ", so the later Substring(5) leaves "EntryID
                // = " followed by the id text.
                logVals = logVals + " AND EntryID = " + Utils.valNull(obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                // Here currVal holds the incoming value and newVal the stored one. A column is
                // added only when they differ after Utils.valNull, so IsRequired changing from
                // false to true adds ", IsRequired = " with the incoming text.
                currVal = Utils.valNull(obj.AllegedCriminalsAttachmentTypeName);
                newVal = Utils.valNull(objCurrValues.AllegedCriminalsAttachmentTypeName);
                if (currVal != newVal) rowIDs = rowIDs + ", " + "AllegedCriminalsAttachmentTypeName = " + currVal;
                currVal = Utils.valNull(obj.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                newVal = Utils.valNull(objCurrValues.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (currVal != newVal) rowIDs = rowIDs + ", " + "IsRequired = " + currVal;
                // UpdatedBy and UpdatedOn count as changes too, so a new editor or timestamp alone
                // produces a write.
                currVal = Utils.valNull(obj.UpdatedBy.ToString(), true);
                newVal = Utils.valNull(objCurrValues.UpdatedBy.ToString(), true);
                if (currVal != newVal) rowIDs = rowIDs + ", " + "UpdatedBy = " + currVal;
                currVal = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
                newVal = Utils.valNull(Utils.ToDateString(objCurrValues.UpdatedOn));
                if (currVal != newVal) rowIDs = rowIDs + ", " + "UpdatedOn = " + currVal;
                currVal = Utils.valNull(obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                newVal = Utils.valNull(objCurrValues.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (currVal != newVal) rowIDs = rowIDs + ", " + "IsDeleted = " + currVal;

                // With no differences, null is returned and Utils.K is not called.
                if (rowIDs == "") return null;
                else
                {
                    var dr = await Utils.K("AllegedCriminalsAttachmentType", rowIDs.Substring(2), logVals.Substring(5).Replace("''", "NULL"));
                    return DTO.AllegedCriminalsAttachmentType(dr);
                }
            }
            catch (Exception) { throw; }
        }

        public static async Task<int> Delete(AllegedCriminalsAttachmentType obj)
        {
            try
            {
                string refValue = "", logVals = "";

                await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

                AllegedCriminalsAttachmentType objCurrValues;
                // fetch obj using Enrty ID & Version NO.                
                objCurrValues = await ValidateVersion(obj);

                // ValidateVersion has already thrown if the row is stale or the user may not
                // change it. An EntryID of 17 builds " AND EntryID = 17", which Substring(5) trims
                // to "EntryID = 17".
                refValue = obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(refValue)) refValue = "NULL";

                logVals = logVals + " AND EntryID = " + refValue;

                // The int from Utils.M is returned unchanged.
                var result = await Utils.M("AllegedCriminalsAttachmentType", logVals.Substring(5).Replace("''", "NULL"));
                return result;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Shared by Update and Delete; returns the stored row only after every check passes.
        /// </summary>
        private static async Task<AllegedCriminalsAttachmentType> ValidateVersion(AllegedCriminalsAttachmentType obj)
        {
            try
            {
                AllegedCriminalsAttachmentType objCurrValues;

                var lst = await AllegedCriminalsAttachmentType(obj.EntryID);
                // Anything but exactly one stored row for EntryID throws.
                if (lst == null || lst.Count != 1) throw new Exception("Error In fetch Current Data");
                objCurrValues = lst[0];

                // The caller's SysRowVersion must equal the stored one.
                if (objCurrValues.SysRowVersion != obj.SysRowVersion)
                    throw new Exception("Outdated Set of Data Cannot be Found");

                // Permission checks run only when both ids are set and the editor is not the
                // creator.
                if (obj.UpdatedBy != null && objCurrValues.CreatedBy != null)
                {
                    if (objCurrValues.CreatedBy.Value != obj.UpdatedBy.Value)
                    {
                        // A Config row with ConfigGroupName 'IS_ADVANCED_TECH_USER' for the
                        // editor's id allows the change without further checks.
                        List<Config> lstConfig = await DTO.Config("EntryID = " + obj.UpdatedBy.Value.ToString() + " AND ConfigGroupName = 'IS_ADVANCED_TECH_USER'");

                        if (lstConfig == null || lstConfig.Count == 0)
                        {
                            // Looks up the creator as a user in the current session, using
                            // Utils.ReportType.Edit and Utils.HierarchyLevel.Self, with session
                            // values falling back to NULL text. Without an active, non-deleted
                            // match, the method returns without the hierarchy check.
                            List<UserData> lstUser = await DTO.UserData("UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "NULL") + " AND UserEntryID = " + objCurrValues.CreatedBy.Value.ToString() + " AND ReportType = " + Utils.ReportType.Edit + " AND HierarchyLevel = " + Utils.HierarchyLevel.Self.ToString());
                            if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive == true && lstUser[0].IsDeleted == false)
                            {
                                // Returns a row only when dbo.GetReportsToHierarchyUsers gives a
                                // non-empty result for the editor and creator; no row throws.
                                DataTable dt = await Utils.GetDTAsync("Select 1 Where IsNull(Dbo.GetReportsToHierarchyUsers(" + obj.UpdatedBy.Value.ToString() + ", " + objCurrValues.CreatedBy.Value.ToString() + ", 'Users'), '') <> '' ", false, "", "");
                                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                                    throw new Exception("You Don't Have Access to Edit.");
                                else
                                    dt = null;
                            }
                            lstUser = null;
                        }
                        lstConfig = null;
                    }
                }
                return objCurrValues;
            }
            catch (Exception) { throw; }
        }

        public static async Task<List<AllegedCriminalsAttachmentType>> AllegedCriminalsAttachmentType()
        {
            try
            {
                // Empty filter with the default page number and size.
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AllegedCriminalsAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.AllegedCriminalsAttachmentType(dr);
            }
            catch (Exception) { throw; }
        }

        public static async Task<List<AllegedCriminalsAttachmentType>> AllegedCriminalsAttachmentType(int EntryID)
        {
            try
            {
                // Appends the id in invariant digits to AllegedCriminalsAttachmentType.ByEntryID;
                // ValidateVersion reads the stored row through this overload.
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AllegedCriminalsAttachmentType.ByEntryID + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
                return DTO.AllegedCriminalsAttachmentType(dr);
            }
            catch (Exception) { throw; }
        }

        public static async Task<List<AllegedCriminalsAttachmentType>> AllegedCriminalsAttachmentType(string AllegedCriminalsAttachmentTypeName)
        {
            try
            {
                // The word null in any case skips the 150-character limit; longer names throw
                // before a query is built. A null reference throws from ToLower.
                if (AllegedCriminalsAttachmentTypeName.ToLower() != "null" && AllegedCriminalsAttachmentTypeName.Length > 150) throw new Exception("A Search Parameter is too long");

                // The name passes through Utils.SingleQuotesExceptNull before being appended to
                // ByAllegedCriminalsAttachmentTypeName.
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AllegedCriminalsAttachmentType.ByAllegedCriminalsAttachmentTypeName + Utils.SingleQuotesExceptNull(AllegedCriminalsAttachmentTypeName));
                return DTO.AllegedCriminalsAttachmentType(dr);
            }
            catch (Exception) { throw; }
        }

    }
}
