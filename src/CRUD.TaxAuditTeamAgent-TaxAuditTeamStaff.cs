/*
 * Reads, inserts, updates and deletes TaxAuditTeamStaff rows, and lists TaxAuditTeamAgent rows in
 * pages. Each method builds SQL text, passes it to a Utils helper and lets DTO turn the returned
 * reader into a typed list. Create, Edit and Delete first await BusinessLogic.ValidateBeforePost,
 * so a rejected object throws before any SQL is built. Edit and Delete then call
 * Edit_CheckExistingPrimaryKey, which reloads the row by EntryID, compares SysRowVersion and, when
 * the updater is not the creator, runs permission lookups that can throw. Create and Edit add a
 * separator in front of every fragment they build and strip the first separator at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD //gets one, few or all records + has business code
    {
        /// <summary>
        /// The order text is appended verbatim with no space or keyword added, so any spacing or
        /// ORDER BY it needs must be inside orderBy; crit, fr and to go to TaxAuditTeamAgent.ALL
        /// unchanged.
        /// </summary>
        public static async Task<List<TaxAuditTeamAgent>> TaxAuditTeamAgent(string crit, int fr, int to, string orderBy)
        {
            //No calling business logic (security validation)
            string SQL = ErpWeb.Services.Models.TaxAuditTeamAgent.ALL(crit, fr, to) + orderBy;
            SqlDataReader drSR = await Utils.V(SQL);
            return DTO.TaxAuditTeamAgent(drSR);
        }//TaxAuditTeamAgent

        /// <summary>
        /// Takes no filter. It passes an empty criterion and the Utils default page number and page
        /// size to TaxAuditTeamStaff.ALL, so it returns only what that default page holds, not
        /// every row.
        /// </summary>
        public static async Task<List<TaxAuditTeamStaff>> TaxAuditTeamStaff()
        {
            //No calling business logic (security validation)
            string SQL = ErpWeb.Services.Models.TaxAuditTeamStaff.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader drSR = await Utils.V(SQL);
            return DTO.TaxAuditTeamStaff(drSR);
        }//TaxAuditTeamStaff

        public static async Task<List<TaxAuditTeamStaff>> Create(TaxAuditTeamStaff toCreate) //CREATE
        {
            // Runs before any string is built, so a rejected record throws and nothing is written.
            await BusinessLogic.ValidateBeforePost(toCreate, Utils.CrudAction.Create); //CALL CUSTOM SECURITY //throws error

            // Four accumulators grow in step. tmpFlds holds column names, values holds the
            // matching literals in the same order, tmpVal holds 'column = value' pairs, and fields
            // holds an AND-joined match over only TaxAuditFK, EmployeeFK and DateStarted.
            string value, fields = "", tmpFlds = "", values = "", tmpVal = "";

            value = "";
            fields = "";
            tmpFlds = "";
            values = "";
            tmpVal = "";

            //TaxAuditFK
            value = Utils.valNull(toCreate.TaxAuditFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // The same literal goes into all four lists, so column i in tmpFlds stays aligned with
            // value i in values. Numeric fields call valNull with the true flag and date strings
            // call it without.
            fields += " AND TaxAuditFK = " + value;
            values += ", " + value;
            tmpFlds += ", TaxAuditFK";
            tmpVal += ", TaxAuditFK = " + value;

            //EmployeeFK
            value = Utils.valNull(toCreate.EmployeeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            fields += " AND EmployeeFK = " + value;
            values += ", " + value;
            tmpFlds += ", EmployeeFK";
            tmpVal += ", EmployeeFK = " + value;

            //DateStarted
            value = Utils.valNull(Utils.ToDateString(toCreate.DateStarted));
            // DateStarted is the last column added to fields. DateEnded and every later column go
            // only into the insert and update lists and take no part in the match criterion.
            fields += " AND DateStarted = " + value;
            values += ", " + value;
            tmpFlds += ", DateStarted";
            tmpVal += ", DateStarted = " + value;

            //DateEnded
            value = Utils.valNull(Utils.ToDateString(toCreate.DateEnded));
            values += ", " + value;
            tmpFlds += ", DateEnded";
            tmpVal += ", DateEnded = " + value;

            //IsTeamLeader
            value = Utils.valNull(toCreate.IsTeamLeader.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            values += ", " + value;
            tmpFlds += ", IsTeamLeader";
            tmpVal += ", IsTeamLeader = " + value;

            //CreatedBy
            value = Utils.valNull(toCreate.CreatedBy.ToString(), true);
            values += ", " + value;
            tmpFlds += ", CreatedBy";
            tmpVal += ", CreatedBy = " + value;

            //CreatedOn
            value = Utils.valNull(Utils.ToDateString(toCreate.CreatedOn));
            values += ", " + value;
            tmpFlds += ", CreatedOn";
            tmpVal += ", CreatedOn = " + value;

            //UpdatedBy
            value = "NULL";
            // On insert the audit columns ignore the object: UpdatedBy and UpdatedOn are always
            // written as NULL, and IsDeleted below is always written as 0.
            values += ", " + value;
            tmpFlds += ", UpdatedBy";
            tmpVal += ", UpdatedBy = " + value;

            //UpdatedOn
            value = "NULL";
            values += ", " + value;
            tmpFlds += ", UpdatedOn";
            tmpVal += ", UpdatedOn = " + value;

            //IsDeleted
            value = "0";
            values += ", " + value;
            tmpFlds += ", IsDeleted";
            tmpVal += ", IsDeleted = " + value;

            // Substring(2) drops the leading ', ' from the three comma lists, and Substring(5)
            // drops the leading ' AND ' from fields. For example, ' AND TaxAuditFK = 7 AND
            // EmployeeFK = 3' becomes 'TaxAuditFK = 7 AND EmployeeFK = 3'. Commas in that
            // criterion are turned into '&' before it is passed.
            SqlDataReader odr = await Utils.I("TaxAuditTeamStaff", tmpFlds.Substring(2), values.Substring(2), tmpVal.Substring(2), fields.Substring(5).Replace(",", "&")); //insert
            return DTO.TaxAuditTeamStaff(odr);

        }//Create         

        /// <summary>
        /// Writes only changed columns. Each new value from toEdit and the stored value from the
        /// reloaded row go through the same formatting, and a SET fragment is added only when the
        /// two strings differ.
        /// </summary>
        public static async Task<List<TaxAuditTeamStaff>> Edit(TaxAuditTeamStaff toEdit) //EDIT
        {

            await BusinessLogic.ValidateBeforePost(toEdit, Utils.CrudAction.Edit); //CALL CUSTOM SECURITY //throws error

            string key, value, crit, sets;

            key = ""; value = ""; crit = ""; sets = "";

            // Must run before the comparison. It throws on a missing row, a SysRowVersion mismatch
            // or a failed permission check, and it returns the stored values that act as the
            // baseline below.
            TaxAuditTeamStaff toEdit_ORIG = await CRUD.Edit_CheckExistingPrimaryKey(toEdit);

            //EntryID
            value = toEdit.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            key = Utils.valNull(value, true);
            // EntryID is used only as the WHERE key and is never added to sets, so this method
            // cannot change the primary key.
            crit += " AND EntryID = " + key;

            //TaxAuditFK
            value = toEdit.TaxAuditFK.ToString(System.Globalization.CultureInfo.InvariantCulture);
            key = Utils.valNull(value, true);
            value = Utils.valNull(toEdit_ORIG.TaxAuditFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Both sides are formatted identically, so only a real change differs. For example, a
            // new TaxAuditFK of 12 against a stored 12 yields equal strings and no fragment.
            if ((key != value)) sets += ", TaxAuditFK = " + key;

            //EmployeeFK
            value = toEdit.EmployeeFK.ToString(System.Globalization.CultureInfo.InvariantCulture);
            key = Utils.valNull(value, true);
            value = Utils.valNull(toEdit_ORIG.EmployeeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if ((key != value)) sets += ", EmployeeFK = " + key;

            //DateStarted
            value = Utils.ToDateString(toEdit.DateStarted);
            key = Utils.valNull(value);
            value = Utils.valNull(Utils.ToDateString(toEdit_ORIG.DateStarted));
            if ((key != value)) sets += ", DateStarted = " + key;

            //DateEnded
            value = Utils.ToDateString(toEdit.DateEnded);
            key = Utils.valNull(value);
            value = Utils.valNull(Utils.ToDateString(toEdit_ORIG.DateEnded));
            if ((key != value)) sets += ", DateEnded = " + key;

            //IsTeamLeader
            value = toEdit.IsTeamLeader.ToString(System.Globalization.CultureInfo.InvariantCulture);
            key = Utils.valNull(value, true);
            value = Utils.valNull(toEdit_ORIG.IsTeamLeader.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if ((key != value)) sets += ", IsTeamLeader = " + key;

            //UpdatedBy
            value = toEdit.UpdatedBy.ToString();
            // CreatedBy and CreatedOn are never compared here, so an edit never rewrites them.
            // UpdatedBy and UpdatedOn are written only when they differ from the stored values.
            key = Utils.valNull(value, true);
            value = Utils.valNull(toEdit_ORIG.UpdatedBy.ToString(), true);
            if ((key != value)) sets += ", UpdatedBy = " + key;

            //UpdatedOn
            value = Utils.ToDateString(toEdit.UpdatedOn);
            key = Utils.valNull(value);
            value = Utils.valNull(Utils.ToDateString(toEdit_ORIG.UpdatedOn));
            if ((key != value)) sets += ", UpdatedOn = " + key;

            //IsDeleted
            value = toEdit.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture);
            key = Utils.valNull(value, true);
            value = Utils.valNull(toEdit_ORIG.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if ((key != value)) sets += ", IsDeleted = " + key;

            // When nothing differs, the method makes no update call and returns null rather than
            // an empty list, so callers must handle null.
            if ((sets == "")) return null;

            // Substring(2) turns ', IsTeamLeader = 1, IsDeleted = 0' into 'IsTeamLeader = 1,
            // IsDeleted = 0'. Substring(5) strips ' AND ' to leave 'EntryID = n'.
            SqlDataReader odr = await Utils.K("TaxAuditTeamStaff", sets.Substring(2), crit.Substring(5).Replace(",", "&")); //update
            return DTO.TaxAuditTeamStaff(odr);
        }//Edit    

        /// <summary>
        /// Returns the int from Utils.M for the row matching EntryID. Validation runs first, then
        /// the same existence, version and permission checks that Edit uses.
        /// </summary>
        public static async Task<int> Delete(TaxAuditTeamStaff toDelete)
        {

            await BusinessLogic.ValidateBeforePost(toDelete, Utils.CrudAction.Delete); //CALL CUSTOM SECURITY //throws error

            string crit, value;
            value = "";
            crit = "";


            TaxAuditTeamStaff toDelete_ORIG = await CRUD.Edit_CheckExistingPrimaryKey(toDelete);

            value = toDelete.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = "NULL";
            crit += " AND EntryID = " + value;

            // Substring(5) removes the leading ' AND ', so the criterion passed is, for example,
            // 'EntryID = 17'.
            return await Utils.M("TaxAuditTeamStaff", crit.Substring(5).Replace(",", "&"));
        }//Delete

        /// <summary>
        /// Reloads the stored row by EntryID and throws 'Record not found' unless exactly one row
        /// comes back, so a duplicate fails as well as a missing row.
        /// </summary>
        private static async Task<TaxAuditTeamStaff> Edit_CheckExistingPrimaryKey(TaxAuditTeamStaff toEdit)
        {

            List<TaxAuditTeamStaff> FKRes = await CRUD.TaxAuditTeamStaff(toEdit.EntryID);
            if (FKRes == null || FKRes.Count != 1) throw new Exception("Record not found");
            // Next, the edit is rejected when the caller's SysRowVersion differs from the stored
            // one, so a client must reload and resubmit. The permission branch after that runs
            // only when UpdatedBy and CreatedBy are both set and differ.
            TaxAuditTeamStaff MostRecentData = FKRes[0];

            //1. CHECK ROBUST VERSION CONTROL FIRST
            if (MostRecentData.SysRowVersion != toEdit.SysRowVersion) throw new Exception("Your data is not up to date. SourceRyclert object and Database data didnt match (SysRowVersion)");

            //2. CHECK SECURITY FOR DIFFERENT USER ASSIGNED
            if (toEdit.UpdatedBy != null && MostRecentData.CreatedBy != null && MostRecentData.CreatedBy.Value != toEdit.UpdatedBy.Value)
            {
                // THIS RECORD WAS NOT CREATED BY CURRENT USER, CHECK IF POWERED USER OR HIGHER AUTHORITY
                List<Config> configChecker = await DTO.Config(
                    "DeptFK = (SELECT DeptFK FROM KPEmployee WHERE EntryID = " + toEdit.UpdatedBy.Value.ToString() + ") AND " +
                    "IsActive = 1 AND IsDeleted = 0 AND ListFK = (SELECT TOP(1) EntryID FROM KPListHeading WHERE ListHeading = 'UserPermission')");
                // A non-empty config result means none of the checks below run and the row is
                // returned. A null or empty result goes on to the user and hierarchy lookups.
                if (configChecker == null || configChecker.Count == 0) //check as regular user (non power user)
                {
                    List<UserData> drChecker = await DTO.UserData(
                          "SELECT * FROM KPEmployee " +
                          "WHERE IsActive = 1 AND IsDeleted = 0 AND UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " " +
                          "AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' " +
                          "AND KPEmployee.DeptFK = " + MostRecentData.CreatedBy.Value.ToString() + " " +
                          "AND KPEmployee.Page = " + 1.ToString() + " " +
                          "AND KPEmployee.Rows = " + 1.ToString()
                          );

                    // Throwing needs a matching user row that is active and not deleted, and then
                    // a hierarchy result that is null, empty, or has '0' in its first cell. With
                    // no matching user row, nothing throws.
                    if (drChecker != null && drChecker.Count > 0 && drChecker[0].IsActive == true && drChecker[0].IsDeleted == false)
                    {
                        //check htmlautho
                        DataTable drChecker_Hierarchy = await Utils.GetDTAsync(
                            "SELECT KPEmployee.HtmlauthoFK FROM KPEmployee " +
                            "WHERE KPEmployee.IsActive = 1 AND KPEmployee.IsDeleted = 0 AND KPEmployee.UserEntryID IN (" + toEdit.UpdatedBy.Value.ToString() + ", " +
                            MostRecentData.CreatedBy.Value.ToString() + ") ",
                            false, "", "");
                        // Only the first cell of the first row is tested, although the query can
                        // return rows for both the updater and the creator, so row order decides
                        // which value is checked.
                        if (drChecker_Hierarchy == null || drChecker_Hierarchy.Rows.Count == 0 || drChecker_Hierarchy.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Updating records not created by user will require admin power");
                        }
                    }
                }
            }
            // Reached when every check passed or none applied. Callers use these stored values as
            // their comparison baseline.
            return MostRecentData;
        }//Edit_CheckExistingPrimaryKey
    }
}
