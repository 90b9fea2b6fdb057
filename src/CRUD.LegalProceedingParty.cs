/*
 * Creates, edits, deletes and reads LegalProceedingParty rows, and maps every reader through
 * DTO.LegalProceedingParty. Create, Edit and Delete call BusinessLogic.ValidateBeforePost first.
 * Edit and Delete then call PreAudit, which reloads the stored row through the EntryID lookup,
 * compares SysRowVersion, and checks whether the updater may change a record another user created.
 * Create builds its column, value, set and criterion lists in one pass, while Edit sends only the
 * fields that changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{


    public partial class CRUD
    {
        #region Legal Proceeding Parties
        public async static Task<List<LegalProceedingParty>> LegalProceedingParty()
        {
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.LegalProceedingParty.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LegalProceedingParty(DR);
        }
        public static async Task<List<LegalProceedingParty>> LegalProceedingParty(Int32 EID)
		{
			// Because of the inner join, a party whose LegalProceedingRoleFK has no matching role
			// row is not returned, so PreAudit reports such a record as not found.
			var DR = await ErpWeb.Services.MyCode.Utils.V(@"
				SELECT * FROM legalproceedingparty inner join legalproceedingrole on legalproceedingrole.EntryID = legalproceedingparty.LegalProceedingRoleFK
                WHERE legalproceedingparty.EntryID =" + EID.ToString(CultureInfo.InvariantCulture));
            return DTO.LegalProceedingParty(DR);
        }
        /// <summary>
        /// Columns and values are appended in the same order because position pairs them. Only
        /// LegalProceedingFK and Party feed the criterion. UpdatedBy, UpdatedOn and IsDeleted
        /// always get null, null and 0, whatever the model holds.
        /// </summary>
        public async static Task<List<LegalProceedingParty>> Create(LegalProceedingParty model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);
            string cmdText = "";
            string sValue = "";
            string T1 = "";
            string sVal2 = "";
            string sUpres = "";

            T1 = Utils.valNull(model.LegalProceedingFK.ToString(CultureInfo.InvariantCulture), true);
            sUpres += " , LegalProceedingFK =" + T1;
            sValue += " and LegalProceedingFK=" + T1;
            cmdText += ", LegalProceedingFK";
            sVal2 += ", " + T1;
            T1 = Utils.valNull(model.Party.ToString(CultureInfo.InvariantCulture), true);
            sUpres += " , Party =" + T1;
            sValue += " and Party=" + T1;
            cmdText += ", Party";
            sVal2 += ", " + T1;
            T1 = Utils.valNull(model.LegalProceedingRoleFK.ToString(CultureInfo.InvariantCulture), true);
            sUpres += " , LegalProceedingRoleFK =" + T1;
            cmdText += ", LegalProceedingRoleFK";
            sVal2 += ", " + T1;
            T1 = Utils.valNull(model.SendNotification.ToString(CultureInfo.InvariantCulture), true);
            sUpres += " , SendNotification =" + T1;
            cmdText += ", SendNotification";
            sVal2 += ", " + T1;
            T1 = Utils.valNull(model.CreatedBy.ToString(), true);
            sUpres += " , CreatedBy =" + T1;
            cmdText += ", CreatedBy";
            sVal2 += ", " + T1;
            T1 = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            sUpres += " , CreatedOn =" + T1;
            cmdText += ", CreatedOn";
            sVal2 += ", " + T1;
            T1 = "null";
            sUpres += " , UpdatedBy =" + T1;
            cmdText += ", UpdatedBy";
            sVal2 += ", " + T1;
            T1 = "null";
            sUpres += " , UpdatedOn =" + T1;
            cmdText += ", UpdatedOn";
            sVal2 += ", " + T1;
            T1 = "0";
            sUpres += " , IsDeleted =" + T1;
            cmdText += ", IsDeleted";
            sVal2 += ", " + T1;

            // Substring(2) removes the two leading separator characters from each list, and
            // Substring(5) removes the leading " and " from the criterion. Replace then rewrites
            // "=null", so "LegalProceedingFK=5 and Party=null" becomes "LegalProceedingFK=5 and
            // Party is null".
            var DR = await Utils.I("LegalProceedingParty", cmdText.Substring(2), sVal2.Substring(2), sUpres.Substring(2), sValue.Substring(5).Replace("=null", " is null"));
            return DTO.LegalProceedingParty(DR);
        }
        public async static Task<List<LegalProceedingParty>> Edit(LegalProceedingParty model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);
            string updateSql = "";
            string where = "";
            string T1 = "";
            string T2 = "";

            // Must come before the comparisons because it supplies the stored values. It throws on
            // a missing row, a changed SysRowVersion or a failed permission check. CreatedBy and
            // CreatedOn are not compared, so Edit never changes them.
            LegalProceedingParty dbModel = await PreAudit(model);
            T1 = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where += " and EntryID=" + T1;
			
            T1 = Utils.valNull(model.LegalProceedingFK.ToString(CultureInfo.InvariantCulture), true);
            T2 = Utils.valNull(dbModel.LegalProceedingFK.ToString(CultureInfo.InvariantCulture), true);
            if (T1 != T2) updateSql += " , LegalProceedingFK =" + T1;
			
            T1 = Utils.valNull(model.Party.ToString(CultureInfo.InvariantCulture), true);
            T2 = Utils.valNull(dbModel.Party.ToString(CultureInfo.InvariantCulture), true);
            if (T1 != T2) updateSql += " , Party =" + T1;
			
            T1 = Utils.valNull(model.LegalProceedingRoleFK.ToString(CultureInfo.InvariantCulture), true);
            T2 = Utils.valNull(dbModel.LegalProceedingRoleFK.ToString(CultureInfo.InvariantCulture), true);
            if (T1 != T2) updateSql += " , LegalProceedingRoleFK =" + T1;
			
            T1 = Utils.valNull(model.SendNotification.ToString(CultureInfo.InvariantCulture), true);
            T2 = Utils.valNull(dbModel.SendNotification.ToString(CultureInfo.InvariantCulture), true);
            if (T1 != T2) updateSql += " , SendNotification =" + T1;
			
            T1 = Utils.valNull(model.UpdatedBy.ToString(), true);
            T2 = Utils.valNull(dbModel.UpdatedBy.ToString(), true);
            if (T1 != T2) updateSql += " , UpdatedBy =" + T1;
			
            T1 = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            T2 = Utils.valNull(Utils.ToDateString(dbModel.UpdatedOn));
            if (T1 != T2) updateSql += " , UpdatedOn =" + T1;
			
            T1 = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            T2 = Utils.valNull(dbModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (T1 != T2) updateSql += " , IsDeleted =" + T1;
            // null, not an empty list, signals that nothing differed and that K was not called.
            if (updateSql == "")
            return null;
            var DR = await Utils.K("LegalProceedingParty", updateSql.Substring(2), where.Substring(5).Replace("=null", " is null"));
            return DTO.LegalProceedingParty(DR);
        }
        public async static Task<int> Delete(LegalProceedingParty model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);
            string cmdText = "";
            string Id = "";

            // Awaited so that PreAudit's row-version and permission checks can stop the delete
            // before M is reached.
            LegalProceedingParty dbModel = await PreAudit(model);

            Id= model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Id)) Id = "null";
            cmdText += " and EntryID=" + Id;
            return await Utils.M("LegalProceedingParty", cmdText.Substring(5).Replace("=null", " is null"));
        }
        #endregion

        #region General
        /// <summary>
        /// Requires exactly one stored row and then an equal SysRowVersion, in that order. The
        /// permission branch runs only when both model.UpdatedBy and the stored CreatedBy are set
        /// and differ.
        /// </summary>
        private async static Task<LegalProceedingParty> PreAudit(LegalProceedingParty model)
        {
            List<LegalProceedingParty> dbList = await CRUD.LegalProceedingParty(model.EntryID);
            if (dbList == null || dbList.Count != 1) throw new Exception("LegalProceedingParty record was not found.");
            LegalProceedingParty dbModel = dbList[0];
            if (dbModel.SysRowVersion != model.SysRowVersion) throw new Exception("LegalProceedingParty record has been changed by another user.");
            if (model.UpdatedBy.HasValue && dbModel.CreatedBy.HasValue && dbModel.CreatedBy.Value != model.UpdatedBy.Value)
            {
                // Any active, non-deleted config row whose ConfigEntryID is the updater's id ends
                // the checks and returns the stored row.
                var active = await DTO.Config("Select * from config where IsActive=1 and IsDeleted=0 and ConfigEntryID IN(" + model.UpdatedBy.Value.ToString() + ")");
                if (active != null && active.Count > 0)
                    return dbModel;
                // Single quotes in the session id are doubled so the value stays inside its SQL
                // string literal. When this returns no row, or a row that is inactive or deleted,
                // the count check below is skipped and the stored row is returned.
                List<UserData> uData = await DTO.UserData("Select Role,[User] from Users where IsActive=1 and IsDeleted=0 and UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null").Replace("'", "''") + "' and EntryId=" + dbModel.CreatedBy.Value.ToString() + " AND (SELECT count(*) from UserRolls where RoleFK=" + 1.ToString() + " and SecurityGroupFK=" + 1.ToString() + ") > 0");
                if (uData != null && uData.Count > 0 && uData[0].IsActive && !uData[0].IsDeleted)
                {
                    // Counts matching rows for both users together. For updater 7 and creator 3
                    // the filter reads "UserEntryId IN(7, 3)", and any count above zero lets the
                    // change through.
                    DataTable DT = await Utils.GetDTAsync(@"SELECT  count(*) FROM USERS INNER JOIN SECURITYGROUP ON USERS.SECURITYGROUPFK=SECURITYGROUP.ID 
        inner join userrolls on userrolls.SecurityGroupFK=SECURITYGROUP.ID where IsActive=1 and IsDeleted=0
        and UserEntryId IN(" + model.UpdatedBy.Value.ToString() + ", " + dbModel.CreatedBy.Value.ToString() + ") and userrolls.roleFK=8 and LAW=1; ", false, "", "");
                    // The count is compared as text, so only a missing row or the exact string "0"
                    // is refused.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") { throw new Exception("You do not have permission"); }
                    DT = null;
                }
                active = null;
                uData = null;
            }
            return dbModel;
        }
        #endregion
    }


}
