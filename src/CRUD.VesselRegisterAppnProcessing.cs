/*
 * Builds and runs the SQL for VesselRegisterAppnProcessing rows. Create and Edit render each field
 * of the object into SQL text with Utils.valNull and Utils.ToDateString, gather column names,
 * values, SET pairs and a match condition, then pass those strings to Utils.I or Utils.K and map
 * the returned reader through DTO.VesselRegisterAppnProcessing. Every write first awaits
 * BusinessLogic.ValidateBeforePost. Edit and Delete also call LatestVersion, which reloads the row
 * by EntryID, rejects a stale SysRowVersion and runs an extra check when the editor is not the
 * creator. Edit compares against that reloaded row so that only changed columns are sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Create        
        public static async Task<List<VesselRegisterAppnProcessing>> Create(VesselRegisterAppnProcessing ob)
        {
            // Each list gathers fragments that start with ", " (the condition uses " and "), so
            // the leading separator can be cut once with Substring just before the call.
            string txtColumnName = "";
            string txtCond = "";
            string txtVal = "";
            string txtColumnVal = "";
            string txtUpd = "";


            // Validation runs before any SQL is built, so if it throws, nothing is sent.
            await BusinessLogic.ValidateBeforePost(ob, Utils.CrudAction.Create);

            #region ++ VesselRegisterAppnFK ++ 
            // Numeric values are formatted with the invariant culture, so the SQL text does not
            // depend on the server culture, and they go to valNull with the numeric flag set.
            txtVal = Utils.valNull(ob.VesselRegisterAppnFK.ToString(CultureInfo.InvariantCulture), true); ;
            // Only VesselRegisterAppnFK, VesselRegisterAppnProcessingActionFK, ActionBy and
            // DateStarted are added to txtCond, so these four alone make up the condition passed
            // with the column lists.
            txtCond += " and VesselRegisterAppnFK=" + txtVal;
            txtColumnVal += ", " + txtVal;
            txtColumnName += ", VesselRegisterAppnFK";
            txtUpd += ", VesselRegisterAppnFK=" + txtVal;

            #endregion


            #region ++ VesselRegisterAppnProcessingActionFK ++ 
            txtVal = Utils.valNull(ob.VesselRegisterAppnProcessingActionFK.ToString(CultureInfo.InvariantCulture), true); ;
            txtCond += " and VesselRegisterAppnProcessingActionFK=" + txtVal;
            txtColumnVal += ", " + txtVal;
            txtColumnName += ", VesselRegisterAppnProcessingActionFK";
            txtUpd += ", VesselRegisterAppnProcessingActionFK=" + txtVal;

            #endregion


            #region ++ ActionBy ++ 
            txtVal = Utils.valNull(ob.ActionBy.ToString(CultureInfo.InvariantCulture), true); ;
            txtCond += " and ActionBy=" + txtVal;
            txtColumnVal += ", " + txtVal;
            txtColumnName += ", ActionBy";
            txtUpd += ", ActionBy=" + txtVal;

            #endregion


            #region ++ DateStarted ++ 
            // Dates are turned into text by ToDateString first and then go to valNull without the
            // numeric flag.
            txtVal = Utils.valNull((Utils.ToDateString(ob.DateStarted)));
            txtCond += " and DateStarted=" + txtVal;
            txtColumnVal += ", " + txtVal;
            txtColumnName += ", DateStarted";
            txtUpd += ", DateStarted=" + txtVal;

            #endregion


            #region ++ DateCompleted ++ 
            txtVal = Utils.valNull((Utils.ToDateString(ob.DateCompleted)));
            // From DateCompleted onward, fields go only into the column, value and SET lists, not
            // into the condition.
            txtColumnVal += ", " + txtVal;
            txtColumnName += ", DateCompleted";
            txtUpd += ", DateCompleted=" + txtVal;

            #endregion


            #region ++ Notes ++ 
            txtVal = Utils.valNull((ob.Notes));
            txtColumnVal += ", " + txtVal;
            txtColumnName += ", Notes";
            txtUpd += ", Notes=" + txtVal;

            #endregion


            #region ++ CreatedBy ++ 
            txtVal = Utils.valNull(ob.CreatedBy.ToString(), true); ;
            txtColumnVal += ", " + txtVal;
            txtColumnName += ", CreatedBy";
            txtUpd += ", CreatedBy=" + txtVal;

            #endregion


            #region ++ CreatedOn ++ 
            txtVal = Utils.valNull((Utils.ToDateString(ob.CreatedOn)));
            txtColumnVal += ", " + txtVal;
            txtColumnName += ", CreatedOn";
            txtUpd += ", CreatedOn=" + txtVal;

            #endregion


            #region ++ UpdatedBy ++ 
            // UpdatedBy and UpdatedOn are always written as SQL null on create, whatever the
            // object holds.
            txtVal = "null";
            txtColumnVal += ", " + txtVal;
            txtColumnName += ", UpdatedBy";
            txtUpd += ", UpdatedBy=" + txtVal;

            #endregion


            #region ++ UpdatedOn ++ 
            txtVal = "null";
            txtColumnVal += ", " + txtVal;
            txtColumnName += ", UpdatedOn";
            txtUpd += ", UpdatedOn=" + txtVal;

            #endregion


            #region ++ IsDeleted ++ 
            // IsDeleted always gets the literal '' on create, and ob.IsDeleted is ignored.
            txtVal = "''";
            txtColumnVal += ", " + txtVal;
            txtColumnName += ", IsDeleted";
            txtUpd += ", IsDeleted=" + txtVal;

            #endregion


            // Substring(2) drops the leading ", " of each list, and Substring(5) drops the leading
            // " and ": " and VesselRegisterAppnFK=7 and ..." becomes "VesselRegisterAppnFK=7 and
            // ...". Any "EntryID," text is then removed from the condition.
            SqlDataReader drNew = await (Utils.I("VesselRegisterAppnProcessing",
                txtColumnName.Substring(2)
                , txtColumnVal.Substring(2)
                , txtUpd.Substring(2)
                ,
                txtCond.Substring(5).Replace("EntryID,", "")));

            // The reader is mapped to a list of rows, which the caller gets back as is.
            List<VesselRegisterAppnProcessing> LST = DTO.VesselRegisterAppnProcessing(drNew);
            return LST;
        }
        #endregion

        #region Edit        
        public static async Task<List<VesselRegisterAppnProcessing>> Edit(VesselRegisterAppnProcessing ob)
        {
            string txtVal = "";

            string txtCond = "";
            string txtUpd = "";

            // The same validation is run, this time with the Edit action.
            await BusinessLogic.ValidateBeforePost(ob, Utils.CrudAction.Edit);

            txtUpd = "";
            txtCond = "";

            // LatestVersion throws if the row is missing, if its SysRowVersion differs from ob's,
            // or if the creator check denies access, so the diff below only runs against the
            // current stored row.
            VesselRegisterAppnProcessing oLast = await LatestVersion(ob);
            VesselRegisterAppnProcessing oLastAttempt = oLast;
            oLast = null;

            // The condition is the key alone: " and entryID=12" becomes "entryID=12" after
            // Substring(5).
            txtVal = Utils.valNull(ob.EntryID.ToString(CultureInfo.InvariantCulture), true); ; txtCond += " and entryID=" + txtVal;
            // Each field is rendered for both the incoming and the stored value, and a SET pair is
            // added only when the two texts differ. Values that render the same therefore count as
            // unchanged.
            txtVal = Utils.valNull(ob.VesselRegisterAppnFK.ToString(CultureInfo.InvariantCulture), true); string txtInit = Utils.valNull(oLastAttempt.VesselRegisterAppnFK.ToString(CultureInfo.InvariantCulture), true); ;
            if (txtVal != txtInit) txtUpd += ", VesselRegisterAppnFK=" + txtVal;

            txtVal = Utils.valNull(ob.VesselRegisterAppnProcessingActionFK.ToString(CultureInfo.InvariantCulture), true); txtInit = Utils.valNull(oLastAttempt.VesselRegisterAppnProcessingActionFK.ToString(CultureInfo.InvariantCulture), true); ;
            if (txtVal != txtInit) txtUpd += ", VesselRegisterAppnProcessingActionFK=" + txtVal;

            txtVal = Utils.valNull(ob.ActionBy.ToString(CultureInfo.InvariantCulture), true); txtInit = Utils.valNull(oLastAttempt.ActionBy.ToString(CultureInfo.InvariantCulture), true); ;
            if (txtVal != txtInit) txtUpd += ", ActionBy=" + txtVal;

            txtVal = Utils.valNull((Utils.ToDateString(ob.DateStarted))); txtInit = Utils.valNull((Utils.ToDateString(oLastAttempt.DateStarted)));
            if (txtVal != txtInit) txtUpd += ", DateStarted=" + txtVal;

            txtVal = Utils.valNull((Utils.ToDateString(ob.DateCompleted))); txtInit = Utils.valNull((Utils.ToDateString(oLastAttempt.DateCompleted)));
            if (txtVal != txtInit) txtUpd += ", DateCompleted=" + txtVal;

            txtVal = Utils.valNull((ob.Notes)); txtInit = Utils.valNull((oLastAttempt.Notes));
            if (txtVal != txtInit) txtUpd += ", Notes=" + txtVal;

            // CreatedBy and CreatedOn are never compared, so Edit never changes them.
            txtVal = Utils.valNull(ob.UpdatedBy.ToString(), true); txtInit = Utils.valNull(oLastAttempt.UpdatedBy.ToString(), true); ;
            if (txtVal != txtInit) txtUpd += ", UpdatedBy=" + txtVal;

            txtVal = Utils.valNull((Utils.ToDateString(ob.UpdatedOn))); txtInit = Utils.valNull((Utils.ToDateString(oLastAttempt.UpdatedOn)));
            if (txtVal != txtInit) txtUpd += ", UpdatedOn=" + txtVal;

            txtVal = Utils.valNull(ob.IsDeleted.ToString(CultureInfo.InvariantCulture), true); txtInit = Utils.valNull(oLastAttempt.IsDeleted.ToString(CultureInfo.InvariantCulture), true); ;
            if (txtVal != txtInit) txtUpd += ", IsDeleted=" + txtVal;



            // When no column differs, no SQL is sent and the caller gets null rather than a list,
            // so callers must handle null.
            if (txtUpd == "")
            {


                return null;
            }

            // If only Notes changed, txtUpd ", Notes=" plus the value loses its leading ", " and
            // becomes the whole SET text.
            SqlDataReader drNew = await (Utils.K("VesselRegisterAppnProcessing",
                 txtUpd.Substring(2)
                , txtCond.Substring(5).Replace("EntryID,", "")));

            List<VesselRegisterAppnProcessing> LST = DTO.VesselRegisterAppnProcessing(drNew);
            return LST;
        }
        #endregion

        #region Delete        
        public static async Task<int> Delete(VesselRegisterAppnProcessing ob)
        {
            string txtCond = "";
            string txtVal = "";
            // The Delete action is validated before the row is reloaded.
            await BusinessLogic.ValidateBeforePost(ob, Utils.CrudAction.Delete);
            // LatestVersion is called only for its checks: a missing row, a stale SysRowVersion or
            // a denied creator check throws and stops the delete. The returned row is not used
            // otherwise.
            VesselRegisterAppnProcessing oLast = await LatestVersion(ob);
            VesselRegisterAppnProcessing oLastAttempt = oLast;
            oLast = null;
            txtVal = ob.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(txtVal)) { txtVal = "null"; }
            // The condition is the key alone, and Substring(5) trims " and entryID=12" to
            // "entryID=12". The int from Utils.M is returned unchanged.
            txtCond = txtCond + " and entryID=" + txtVal;

            return await Utils.M("VesselRegisterAppnProcessing",
                txtCond.Substring(5).Replace("EntryID,", ""));
        }

        #endregion
        #region VesselRegisterAppnProcessing                
        /// <summary>
        /// Reloads the stored row for ob.EntryID and returns it only if ob still matches its
        /// version and passes the creator check; otherwise it throws.
        /// </summary>
        public static async Task<VesselRegisterAppnProcessing> LatestVersion(VesselRegisterAppnProcessing ob)
        {
            // This uses the parameterized lookup by EntryID.
            List<VesselRegisterAppnProcessing> LST = await VesselRegisterAppnProcessing(ob.EntryID);
            // Exactly one row is required; zero rows and several rows both throw.
            if (LST == null || LST.Count != 1) throw new Exception("Entry Not found");
            VesselRegisterAppnProcessing oRes = LST[0];

            #region Prevent Overwriting New Changes              

            // The caller must send back the SysRowVersion it read. Any change since then makes
            // this throw before anything is written.
            if (oRes.SysRowVersion != ob.SysRowVersion) throw new Exception("Attempting to overwrite new changes. Verify the changes carefully, refresh the page and make changes again.");
            // The extra check runs only when both UpdatedBy and the stored CreatedBy are set and
            // differ. An editor who is also the creator, or a null on either side, skips it.
            if (ob.UpdatedBy.HasValue && oRes.CreatedBy.HasValue && oRes.CreatedBy.Value != ob.UpdatedBy.Value)
            {
                // If any non-deleted Config row has the updater's id, the rest of the check is
                // skipped.
                List<Config> CON = await DTO.Config(" and entryID=" + ob.UpdatedBy.Value.ToString() + " and isDeleted='false'");
                if (CON == null || CON.Count == 0)    //  if not Config,
                {
                    // The query is built from the session user and session id, each falling back
                    // to the text null when absent, and from the stored creator.
                    List<UserData> UD = await DTO.UserData("select\tdistinct UR.UserFK as entryID,case when exists(select * from UserReporting where UserReportingCategory='admin' and Reportee=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "  and SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "null") + " and Reportee<>UserFK and Reporter=U.entryID) then 'true' else 'false' end\tas isActive  ,'false' as isDeleted\r\n"
                    + "from \tUserReporting UR inner join\t[User] U on U.entryID=UR.Reporter\r\n"
                    + "where \tUserReportingCategory='admin' and Reportee=" + oRes.CreatedBy.Value.ToString() + " and connectionFK=" + 1.ToString() + " and paymentFK=" + 1.ToString());

                    // Only when the first row is active and not deleted is the Users lookup run;
                    // otherwise the check passes.
                    if (UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted)
                    {
                        DataTable DT = await Utils.GetDTAsync("select THEliveID from Users where entryID in (" + ob.UpdatedBy.Value.ToString() + ", " + oRes.CreatedBy.Value.ToString() + ")", false, "", "");
                        // It throws when the lookup returns no rows or the first column of the
                        // first row is empty.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "")
                            throw new Exception("Data Denied. Contact your admin");

                        DT = null;
                    }
                    UD = null;

                }
                CON = null;
            }




            #endregion



            // The stored row is returned, not ob, so callers compare against database values.
            return oRes;
        }
        #endregion

        public static async Task<List<VesselRegisterAppnProcessing>> VesselRegisterAppnProcessing()
        {
            // All rows are read through the model's ALL query, with an empty key and the default
            // page number and size.
            SqlDataReader rd = await (Utils.V(ErpWeb.Services.Models.VesselRegisterAppnProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return DTO.VesselRegisterAppnProcessing(rd);

        }

        public static async Task<List<VesselRegisterAppnProcessing>> VesselRegisterAppnFK(int VesselRegisterAppnFK )
        {
            // Rows are filtered by VesselRegisterAppnFK, using the column list from
            // GetColumns("").
            SqlDataReader rd = await (Utils.V("SELECT "+ErpWeb.Services.Models.VesselRegisterAppnProcessing.GetColumns("")+" FROM VesselRegisterAppnProcessing WHERE VesselRegisterAppnFK=" + VesselRegisterAppnFK.ToString(CultureInfo.InvariantCulture)));
            return DTO.VesselRegisterAppnProcessing(rd);

        }

        public static async Task<List<VesselRegisterAppnProcessing>> VesselRegisterAppnProcessing(int EntryID)
        {
            // EntryID is passed as a SQL parameter rather than joined into the text.
            return DTO.VesselRegisterAppnProcessing(await Utils.V("SELECT * FROM [dbo].[tbVesselRegisterAppnProcessing] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
