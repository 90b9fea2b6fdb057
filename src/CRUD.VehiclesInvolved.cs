/*
 * Creates, edits and deletes VehiclesInvolved rows, and reads them by EntryID, as a default page,
 * or by crime report and vehicle. Create, Edit and Delete each start with
 * BusinessLogic.ValidateBeforePost. Edit and Delete then call GetOriginal, which reloads the
 * stored row, compares SysRowVersion and runs the cross-user checks, throwing to stop the write.
 * Edit and Delete take table and column names from EntityData, while Create and the private
 * readers write lower-case names inline. Each clause loses its leading separator just before the
 * call to I, K or M, and results are mapped by DTO.VehiclesInvolved.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
#endregion


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Public Functions
        public static async Task<List<VehiclesInvolved>> Create(VehiclesInvolved O_VehiclesInvolved)
        {
            #region *** Business Rules ***
            await BusinessLogic.ValidateBeforePost(O_VehiclesInvolved , Utils.CrudAction.Create); 
            #endregion

            // Despite the names, sPGInsertClause collects the column list and sPGValuesClause the
            // values. sLiteInsertClause collects backtick-quoted column=value pairs, and
            // sLiteValuesClause the match on crimereportingfk and vehiclefk.
            string sLiteInsertClause, sPGInsertClause, sLiteValuesClause, sPGValuesClause, sValue;

            //Provide values for constructing the insert, update and match clauses
            sLiteInsertClause = "";
            sPGInsertClause = "";
            sLiteValuesClause = "";
            sPGValuesClause = "";

            sValue = valNull(O_VehiclesInvolved.CrimeReportingFK.ToString(CultureInfo.InvariantCulture), true);
            sPGInsertClause += ", crimereportingfk";
            sLiteInsertClause += ", `crimereportingfk`=" + sValue;
            sPGValuesClause += ", " + sValue;
            // Only the two foreign keys go into the match clause passed as I's last argument;
            // notes and the audit columns do not.
            sLiteValuesClause += " AND crimereportingfk = " + sValue;

            sValue = valNull(O_VehiclesInvolved.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            sPGInsertClause += ", vehiclefk";
            sLiteInsertClause += ", `vehiclefk`=" + sValue;
            sPGValuesClause += ", " + sValue;
            sLiteValuesClause += " AND vehiclefk = " + sValue;

            sValue = valNull(O_VehiclesInvolved.Notes);
            sPGInsertClause += ", notes";
            sLiteInsertClause += ", `notes`=" + sValue;
            sPGValuesClause += ", " + sValue;

            sValue = valNull(O_VehiclesInvolved.CreatedBy.ToString(), true);
            sPGInsertClause += ", createdby";
            sLiteInsertClause += ", `createdby`=" + sValue;
            sPGValuesClause += ", " + sValue;

            sValue = valNull(ToDateString(O_VehiclesInvolved.CreatedOn));
            sPGInsertClause += ", createdon";
            sLiteInsertClause += ", `createdon`=" + sValue;
            sPGValuesClause += ", " + sValue;

            // updatedby and updatedon are always written as null and isdeleted as False,
            // regardless of the caller's values.
            sValue = "null";
            sPGInsertClause += ", updatedby";
            sLiteInsertClause += ", `updatedby`=" + sValue;
            sPGValuesClause += ", " + sValue;

            sValue = "null";
            sPGInsertClause += ", updatedon";
            sLiteInsertClause += ", `updatedon`=" + sValue;
            sPGValuesClause += ", " + sValue;

            sValue = "False";
            sPGInsertClause += ", isdeleted";
            sLiteInsertClause += ", `isdeleted`=" + sValue;
            sPGValuesClause += ", " + sValue;
            
            // Arguments go in order: table, column list, values, column=value pairs, match clause.
            // Substring(2) cuts each leading ", " and Substring(5) the leading " AND ". The
            // Replace turns any occurrence of the current DateTime.Now.Ticks text in the match
            // clause into "@SysRowVersion".
            SqlDataReader reader = await I(
               EntityData.TableName(EntityData.TableNames.VehiclesInvolved),
               sPGInsertClause.Substring(2),
               sPGValuesClause.Substring(2),
               sLiteInsertClause.Substring(2),
                sLiteValuesClause.Substring(5).Replace(DateTime.Now.Ticks.ToString(), "@SysRowVersion")
                );

            //Return the resulting list.
            return DTO.VehiclesInvolved(reader);
        }

        /// <summary>
        /// Returns a list of model objects with data filled from the original row in 
        /// the database. Careful! A summary record may have had its associated details 
        /// changed by another user/process. The point is you should query for master-detail
        /// records after updates, deletes, or complex inserts. For simple inserts you don't
        /// need to re-query to get the values you just inserted.
        /// </summary>
        public static async Task<List<VehiclesInvolved>> Edit(VehiclesInvolved O_VehiclesInvolved)
        {
            string sFieldName, sLeftValue, sRightValue;

            #region *** Business Rules ***
            // Validation runs before the stored row is loaded, so a rejected record causes no
            // read.
            await BusinessLogic.ValidateBeforePost(O_VehiclesInvolved , Utils.CrudAction.Edit); 
            #endregion

            //Get original record for comparison.
            VehiclesInvolved L_Original = await GetOriginal(O_VehiclesInvolved);

            //Provide values for constructing the update and match clauses
            string sPGSetClause = "", sLiteSetClause = "";

            // Despite its name, sLiteSetClause holds the match on EntryID, while sPGSetClause
            // gathers the changed column=value pairs. EntryID is never compared and never set.
            sFieldName = EntityData.FieldName(EntityData.FieldNames.EntryID);
            sLeftValue = valNull(O_VehiclesInvolved.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sLiteSetClause += " AND " + sFieldName + "=" + sLeftValue;

            sFieldName = EntityData.FieldName(EntityData.FieldNames.CrimeReportingFK);
            sLeftValue = valNull(O_VehiclesInvolved.CrimeReportingFK.ToString(CultureInfo.InvariantCulture), true);
            sRightValue = valNull(L_Original.CrimeReportingFK.ToString(CultureInfo.InvariantCulture), true);
           
            // A column is added only when its new valNull text differs from the stored text. If
            // only Notes changed, sPGSetClause ends with a single pair for the Notes field name.
            if(sLeftValue != sRightValue) sPGSetClause += ", " + sFieldName + "=" + sLeftValue;
            sFieldName = EntityData.FieldName(EntityData.FieldNames.VehicleFK);
            sLeftValue = valNull(O_VehiclesInvolved.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            sRightValue = valNull(L_Original.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
           
            if(sLeftValue != sRightValue) sPGSetClause += ", " + sFieldName + "=" + sLeftValue;
            sFieldName = EntityData.FieldName(EntityData.FieldNames.Notes);
            sLeftValue = valNull(O_VehiclesInvolved.Notes);
            sRightValue = valNull(L_Original.Notes);
           
            if(sLeftValue != sRightValue) sPGSetClause += ", " + sFieldName + "=" + sLeftValue;
            
            sFieldName = EntityData.FieldName(EntityData.FieldNames.UpdatedBy);
            sLeftValue = valNull(O_VehiclesInvolved.UpdatedBy.ToString(), true);
            sRightValue = valNull(L_Original.UpdatedBy.ToString(), true);
          
            if (sLeftValue != sRightValue) sPGSetClause += ", " + sFieldName + "=" + sLeftValue;
            sFieldName = EntityData.FieldName(EntityData.FieldNames.UpdatedOn);
            sLeftValue = valNull(ToDateString(O_VehiclesInvolved.UpdatedOn));
            sRightValue = valNull(ToDateString(L_Original.UpdatedOn));
           
            if(sLeftValue != sRightValue) sPGSetClause += ", " + sFieldName + "=" + sLeftValue;

            sFieldName = EntityData.FieldName(EntityData.FieldNames.IsDeleted);
            sLeftValue = valNull(O_VehiclesInvolved.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sRightValue = valNull(L_Original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            
            if(sLeftValue != sRightValue) sPGSetClause += ", " + sFieldName + "=" + sLeftValue;

            //If changes are detected...
            if (sPGSetClause != "")
            {
                // K receives the table, the set pairs without the leading ", ", and the EntryID
                // match without the leading " AND ".
                SqlDataReader reader = await K(
                    EntityData.TableName(EntityData.TableNames.VehiclesInvolved), 
                    sPGSetClause.Substring(2), 
                    sLiteSetClause.Substring(5).Replace(DateTime.Now.Ticks.ToString(), "@SysRowVersion")
                );

                //Return the resulting list.
                return DTO.VehiclesInvolved(reader);
            }

            //If no changes are detected...
            return null;
        }

        public static async Task<int> Delete(VehiclesInvolved O_VehiclesInvolved)
        {
            #region *** Business Rules ***
            // Validation precedes GetOriginal, whose checks must pass before the delete is built.
            await BusinessLogic.ValidateBeforePost(O_VehiclesInvolved , Utils.CrudAction.Delete); 
            #endregion

            string sSQL, sValue;

            //Get original record for comparison.
            VehiclesInvolved L_Original = await GetOriginal(O_VehiclesInvolved);

            //Construct a match clause on the entry ID.
            sSQL = "";
            // EntryID is an int, so this is its invariant-culture digits. For id 12 the clause
            // after Substring(5) is the EntryID field name followed by "=12".
            sValue = O_VehiclesInvolved.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sValue)) sValue = "null";
            sSQL += " AND " + EntityData.FieldName(EntityData.FieldNames.EntryID) + "=" + sValue;

            //Strip the leading AND before passing the clause on.
            return await M(
                EntityData.TableName(EntityData.TableNames.VehiclesInvolved),
                sSQL.Substring(5).Replace(DateTime.Now.Ticks.ToString(), "@SysRowVersion")
            );
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Loads the stored record and checks that it may be changed.
        /// </summary>
        /// <param name="O_VehiclesInvolved"></param>
        /// <returns>The stored record.</returns>
        private static async Task<VehiclesInvolved> GetOriginal(VehiclesInvolved O_VehiclesInvolved)
        {
            List<VehiclesInvolved> L_Entity;
            VehiclesInvolved O_Entity;

            List<Config> L_Config;
            List<UserData> L_UserData;
            DataTable dt;

            L_Entity = await CRUD.VehiclesInvolved(O_VehiclesInvolved.EntryID);
            // Zero or several stored rows both throw; exactly one must match the id.
            if (L_Entity == null || L_Entity.Count != 1) throw new Exception("*** CONCURRENCY EXCEPTION *** - Reload.");
            O_Entity = L_Entity[0];

            //Confirm time-version matches
                if (O_VehiclesInvolved.SysRowVersion != O_Entity.SysRowVersion)
            {
                throw new Exception("*** DATA INTEGRITY ERROR *** - This record has been updated since you loaded it.");
            }

            //If createdby was a different user then determine if that user was is an archived account
            if (O_VehiclesInvolved.UpdatedBy != null && O_Entity.CreatedBy != null && O_Entity.CreatedBy != O_VehiclesInvolved.UpdatedBy)
            {
                // A config row whose valvalid equals the updater's id ends the checks and lets the
                // edit go ahead.
                L_Config = await DTO.Config("SELECT * FROM config WHERE `valvalid` = " + O_VehiclesInvolved.UpdatedBy.Value.ToString() + ";");
                if (L_Config == null || L_Config.Count == 0) //Config record was archived
                {
                    // Looks up the creator in userdata joined to accessright, limited to the
                    // current session's user and session ids and to userappfk 1 and accesslevelfk
                    // 1. Only an active, non-deleted first row leads to the direct check;
                    // otherwise the stored row is returned.
                    L_UserData = await DTO.UserData(
                                    "SELECT u.`entryid`, u.fullname, a.isactive, a.isdeleted "
                                    + "FROM userdata AS u INNER JOIN accessright AS a ON u.entryid = a.userdatafk "
                                    + "WHERE u.userlogonfk = '" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' "
                                    + "AND u.sessionid = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' "
                                    + "AND u.entryid = " + O_Entity.CreatedBy.Value.ToString() + " "
                                    + "AND a.`userappfk` = " + 1.ToString() + " "
                                    + "AND a.`accesslevelfk` = " + 1.ToString());
                    //If they were an administrator
                    if (L_UserData != null && L_UserData.Count > 0 && L_UserData[0].IsActive && !L_UserData[0].IsDeleted)
                    {
                        //Hard check user table directly if current user was an admin directly
                        dt = await GetDTAsync(
                            "SELECT ac.`isactive` AND ac.`accessallowed` AND !ac.`isdeleted` "
                            + "FROM userdata AS ud "
                            + "INNER JOIN `accessright` AS ac ON ud.`entryid` = ac.`userdatafk` "
                            + "WHERE (ud.`entryid`, ac.`appuserarchivedfk`) = (" + O_VehiclesInvolved.UpdatedBy.Value.ToString() + ", "
                            + O_Entity.CreatedBy.Value.ToString() + ");",
                            false, "", ""
                        );
                        // The edit is refused when the direct check returns no row or its first
                        // value reads "False". Any other result lets it through.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False")
                        {
                            throw new Exception("Current user account data conflicts with archived record and this user is not authorized to perform administrative edits on existing master data.");
                        }
                        dt = null;
                    }
                    L_UserData = null;
                }
                L_Config = null;
            }

            //Ready to update!
            return O_Entity;
        }

        private static async Task<List<VehiclesInvolved>> VehiclesInvolved()
        {
            // Default page with an empty search, Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            return DTO.VehiclesInvolved(await V(ErpWeb.Services.Models.VehiclesInvolved.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        private static async Task<List<VehiclesInvolved>> VehiclesInvolved(int iEntryID)
        {
            // Reads by entryid using invariant-culture digits. GetOriginal requires this to return
            // exactly one row.
            return DTO.VehiclesInvolved(await V("SELECT * FROM `vehiclesinvolved` WHERE entryid = " + iEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Finds vehicles involved in a given crime report.
        /// </summary>
        private static async Task<List<VehiclesInvolved>> CrimeReportVehicles(string sCrimeReportingFK, string sVehicleFK)
        {
            // Each key must be "null" in any case or parse as an int; otherwise the call throws
            // with the offending value in the message. The same variable n is reused for the
            // second parse.
            if (sCrimeReportingFK.ToLower() != "null" && !int.TryParse(sCrimeReportingFK, out int n)) throw new Exception("Search value " +
                sCrimeReportingFK + 
                "  invalid due to security/cookies encryption failure, please renavigate to search form and try again.");

            if (sVehicleFK.ToLower() != "null" && !int.TryParse(sVehicleFK, out n)) throw new Exception("Search value " +
               sVehicleFK +
               " invalid due to security/cookies encryption failure, please renavigate to search form and try again.");

            // "null" becomes IS NULL and any other value an equality, so ("5", "null") gives
            // "crimereportingfk = 5 AND vehiclefk IS NULL".
            return DTO.VehiclesInvolved(await V("SELECT * FROM `vehiclesinvolved` WHERE crimereportingfk" + (sCrimeReportingFK.ToLower() == "null" ? " IS NULL" : " = " + sCrimeReportingFK) + " AND vehiclefk" + (sVehicleFK.ToLower() == "null" ? " IS NULL" : " = " + sVehicleFK)));
        }
      
        #endregion
    }
}
