using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>GET enitity of type ComplianceReportedAttachmentType </summary>
        #if REPEAT // built in CRUD.ComplianceReportedAttachmentType.cs
        public static async Task<List<ComplianceReportedAttachmentType>> ComplianceReportedAttachmentType(string whereCondition, int customerID, int userID)
        {
            return DTO.ComplianceReportedAttachmentType(await MyCode.Utils.V(ErpWeb.Services.Models.ComplianceReportedAttachmentType.ALL(whereCondition, customerID, userID)));
        }
        #endif

        /// <summary>GET enitity of type ComplianceReportedAttachmentType </summary>
        public static async Task<List<ComplianceReportedAttachmentType>> ComplianceReportedAttachmentType(string complianceReportTitle, string notes, int entryID, int customerID, int userID)
        {
            return DTO.ComplianceReportedAttachmentType(await MyCode.Utils.V(ErpWeb.Services.Models.ComplianceReportedAttachmentType.ALL(complianceReportTitle, customerID, userID) + ENT.IL.cmds + notes + ENT.IL.cmdp + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>GET enitity of type ComplianceReportedAttachmentType for the given database </summary>
        public static async Task<List<ComplianceReportedAttachmentType>> ComplianceReportedAttachmentType(string whereCondition, int customerID, int userID, string databaseID)
        {
            if (!IsFilterCondition(databaseID)) throw new Exception("Invalid filter");
            return DTO.ComplianceReportedAttachmentType(await MyCode.Utils.V(ErpWeb.Services.Models.ComplianceReportedAttachmentType.ALL(whereCondition, customerID, userID) + databaseID));
        }

        /// <summary>[PUT] enitity of type ComplianceReporting </summary>
        public static async Task<List<ComplianceReporting>> CRUDComplianceReporting(ComplianceReporting contextValue)
        {
            await BusinessLogic.ValidateBeforePost(contextValue, MyCode.Utils.CrudAction.Create);
            string cols = "", vals = "";
            string keys = "", sets = "";

            string val;
            val = MyCode.Utils.valNull((contextValue.ComplianceReportFK).ToString(System.Globalization.CultureInfo.InvariantCulture), true); keys += " AND [ComplianceReportFK] = " + val; vals += ", " + val; cols += ", [ComplianceReportFK]"; sets += ", [ComplianceReportFK] = " + val;
            val = MyCode.Utils.valNull((contextValue.RequestedFrom).ToString(System.Globalization.CultureInfo.InvariantCulture), true); keys += " AND [RequestedFrom] = " + val; vals += ", " + val; cols += ", [RequestedFrom]"; sets += ", [RequestedFrom] = " + val;
            val = MyCode.Utils.valNull(contextValue.Notes); vals += ", " + val; cols += ", [Notes]"; sets += ", [Notes] = " + val;
            val = MyCode.Utils.valNull(contextValue.CreatedBy.ToString(), true); vals += ", " + val; cols += ", [CreatedBy]"; sets += ", [CreatedBy] = " + val;
            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(contextValue.CreatedOn)); vals += ", " + val; cols += ", [CreatedOn]"; sets += ", [CreatedOn] = " + val;
            val = "-"; vals += ", " + val; cols += ", [UpdatedBy]"; sets += ", [UpdatedBy] = " + val;
            val = "-"; vals += ", " + val; cols += ", [UpdatedOn]"; sets += ", [UpdatedOn] = " + val;
            val = "0"; vals += ", " + val; cols += ", [IsDeleted]"; sets += ", [IsDeleted] = " + val;

            return DTO.ComplianceReporting(await MyCode.Utils.I("ComplianceReporting", cols.Substring(2), vals.Substring(2), sets.Substring(2), keys.Substring(5).Replace("-", "NULL")));
        }

        /// <summary> [PUT] enitity of type ComplianceReporting </summary>
        public static async Task<List<ComplianceReporting>> UpdateComplianceReporting(ComplianceReporting contextValue)
        {
            await BusinessLogic.ValidateBeforePost(contextValue, MyCode.Utils.CrudAction.Edit);
            string cols = "", vals = "";

            var current = await GetCurrentComplianceReporting(contextValue);

            string curVal, newVal;

            newVal = MyCode.Utils.valNull(contextValue.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true); vals += " AND [EntryID] = " + newVal;
            newVal = MyCode.Utils.valNull(contextValue.ComplianceReportFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); curVal = MyCode.Utils.valNull(current.ComplianceReportFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (curVal != newVal) cols += ", [ComplianceReportFK] = " + newVal;
            newVal = MyCode.Utils.valNull(contextValue.RequestedFrom.ToString(System.Globalization.CultureInfo.InvariantCulture), true); curVal = MyCode.Utils.valNull(current.RequestedFrom.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (curVal != newVal) cols += ", [RequestedFrom] = " + newVal;
            newVal = MyCode.Utils.valNull(contextValue.Notes); curVal = MyCode.Utils.valNull(current.Notes); if (curVal != newVal) cols += ", [Notes] = " + newVal;
            newVal = MyCode.Utils.valNull(contextValue.UpdatedBy.ToString(), true); curVal = MyCode.Utils.valNull(current.UpdatedBy.ToString(), true); if (curVal != newVal) cols += ", [UpdatedBy] = " + newVal;
            newVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(contextValue.UpdatedOn)); curVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(current.UpdatedOn)); if (curVal != newVal) cols += ", [UpdatedOn] = " + newVal;
            newVal = MyCode.Utils.valNull(contextValue.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); curVal = MyCode.Utils.valNull(current.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (curVal != newVal) cols += ", [IsDeleted] = " + newVal;
            if (cols == "") return null; return DTO.ComplianceReporting(await MyCode.Utils.K("ComplianceReporting", cols.Substring(2), vals.Substring(5).Replace("-", "NULL")));
        }

        /// <summary> [DELETE] enitity of type ComplianceReporting </summary>
        public static async Task<int> DeleteComplianceReporting(ComplianceReporting contextValue)
        {
            await BusinessLogic.ValidateBeforePost(contextValue, MyCode.Utils.CrudAction.Delete);
            string cols = "", vals = "";
            var current = await GetCurrentComplianceReporting(contextValue);
            vals = contextValue.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(vals)) vals = "-"; cols += " AND [EntryID] = " + vals;
            return await MyCode.Utils.M("ComplianceReporting", cols.Substring(5).Replace("-", "NULL"));
        }

        /// <summary> Loads the stored ComplianceReporting and checks its row version and the right of the updating user to change it </summary>
        private static async Task<ComplianceReporting> GetCurrentComplianceReporting(ComplianceReporting contextValue)
        {
            var records = await CRUD.ComplianceReporting(contextValue.EntryID);
            if (records == null || records.Count != 1) throw new Exception("The ComplianceReporting record could not be found.");
            var current = records[0];
            if (!(current.SysRowVersion == contextValue.SysRowVersion)) throw new Exception("The ComplianceReporting record has been changed by another user.");

            if (contextValue.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != contextValue.UpdatedBy.Value)
            {
                var configs = await DTO.Config(" [UserFK] = " + contextValue.UpdatedBy.Value.ToString() + " AND [IsDeleted] = 0");
                if (configs != null && configs.Count > 0) return current;

                var users = await DTO.UserData("@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-") + ", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-") + ", @EntryID=" + current.CreatedBy.Value.ToString() + ", @PageNo=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var rights = await MyCode.Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + contextValue.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == "N")
                    {
                        throw new Exception("You are not allowed to change a ComplianceReporting record of another user.");
                    }
                }
            }
            return current;
        }
    }
}
