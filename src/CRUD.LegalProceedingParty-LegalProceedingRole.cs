/*
 * Covers party reads and the create, edit, delete and single-row read of legal proceeding roles
 * within the CRUD class. Query text is built by joining OTWB.B fragments with caller values and is
 * sent through Utils.V, I, K or M; the results are mapped by DTO.LegalProceedingParty or
 * DTO.LegalProceedingRole. Role edit and delete share GetLegalProceedingRoleForChange, which
 * reloads the row through the parameterized static reader and applies the concurrency and
 * permission checks before any change is sent. The role overloads are told apart by their
 * parameters: (N) creates, (N, id) edits, (id, N) deletes and (int) reads one row.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{ 
    public partial class CRUD

    {

        /// <summary>
        /// PartyID and entryID are checked before they are concatenated into the query. Each must
        /// equal the OTWB.B(1525) token after lowercasing or parse as an Int32; otherwise a
        /// separate exception is thrown for each.
        /// </summary>
        public async Task<List<LegalProceedingParty>> GetLegalProceedingParties(String PartyID, String entryID, String reportID, String isExternal)
        {
            if (PartyID.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(PartyID, out int result))
            {
                throw new Exception(global::A.OTWB.B(2726375));
            }
            if (entryID.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(entryID, out result))
            {
                throw new Exception(global::A.OTWB.B(2728363));
            }
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2728434) + PartyID + global::A.OTWB.B(2727976) + entryID);
            List<LegalProceedingParty> list = DTO.LegalProceedingParty(dr);
            return list;
        }
        /// <summary>
        /// Runs the base query that LegalProceedingParty.ALL builds from PartyID, reportID and
        /// isExternal, with nothing appended.
        /// </summary>
        public async Task<List<LegalProceedingParty>> LegalProceedingParty(String PartyID, int reportID, int isExternal)
        {
            var sqlString = ErpWeb.Services.Models.LegalProceedingParty.ALL(PartyID, reportID, isExternal);
            SqlDataReader dr = await Utils.V(sqlString);
            List<LegalProceedingParty> list = DTO.LegalProceedingParty(dr);
            return list;

        }
        /// <summary>
        /// fieldName is written into the query text, so it must first pass IsColumnName; a rejected
        /// name throws an ArgumentException naming the parameter. fieldValue is an int and is
        /// formatted in invariant culture.
        /// </summary>
        public async Task<List<LegalProceedingParty>> LegalProceedingParty(String PartyID, String fieldName, int fieldValue, int reportID, int isExternal)
        {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var sqlString = ErpWeb.Services.Models.LegalProceedingParty.ALL(PartyID, reportID, isExternal) + global::A.OTWB.B(1493668) + fieldName + global::A.OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture);
            SqlDataReader dr = await Utils.V(sqlString);
            List<LegalProceedingParty> list = DTO.LegalProceedingParty(dr);
            return list;

        }
        /// <summary>
        /// Appends wildCard to the base query unchanged, so whatever text it holds becomes part of
        /// the SQL.
        /// </summary>
        public async Task<List<LegalProceedingParty>> LegalProceedingParty(String PartyID, int reportID, int isExternal, String wildCard)
        {
            var sqlString = ErpWeb.Services.Models.LegalProceedingParty.ALL(PartyID, reportID, isExternal) + wildCard;
            SqlDataReader dr = await Utils.V(sqlString);
            List<LegalProceedingParty> list = DTO.LegalProceedingParty(dr);
            return list;

        }
        /// <summary>
        /// Creates a role. Each column adds to four parallel strings: Cols for the column list,
        /// Vals for bare values, UpdateSet for per-column fragments with values, and Criteria,
        /// which only the role name feeds. Criteria is passed last to I.
        /// </summary>
        public async Task<List<LegalProceedingRole>> LegalProceedingRole(LegalProceedingRole N)
        {
            //check conditions before create
            await BusinessLogic.ValidateBeforePost(N, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string Cols = "";
            string Vals = "";
            string UpdateSet = "";
            string myParam = "";            
            string Criteria = "";


            {
                myParam = Utils.valNull(N.LegalProceedingRoleName);
                Criteria = Criteria + global::A.OTWB.B(2728582) + myParam;
                Vals = Vals + global::A.OTWB.B(2226) + myParam;
                UpdateSet = UpdateSet + global::A.OTWB.B(2728696) + myParam;
                Cols = Cols + global::A.OTWB.B(2728645);

                myParam = Utils.valNull(N.CreatedBy.ToString(), true);
                Vals = Vals + global::A.OTWB.B(2226) + myParam;
                UpdateSet = UpdateSet + global::A.OTWB.B(1492308) + myParam;
                Cols = Cols + global::A.OTWB.B(1492285);

                myParam = Utils.valNull(Utils.ToDateString(N.CreatedOn));
                Vals = Vals + global::A.OTWB.B(2226) + myParam;
                UpdateSet = UpdateSet + global::A.OTWB.B(1492360) + myParam;
                Cols = Cols + global::A.OTWB.B(1492337);

                // The last three columns get fixed OTWB.B values instead of fields of N, so
                // whatever N holds for them is not written on create.
                myParam = global::A.OTWB.B(1525);
                Vals = Vals + global::A.OTWB.B(2226) + myParam;
                UpdateSet = UpdateSet + global::A.OTWB.B(1492412) + myParam;
                Cols = Cols + global::A.OTWB.B(1492389);

                myParam = global::A.OTWB.B(1525);
                Vals = Vals + global::A.OTWB.B(2226) + myParam;
                UpdateSet = UpdateSet + global::A.OTWB.B(1492464) + myParam;
                Cols = Cols + global::A.OTWB.B(1492441);

                myParam = global::A.OTWB.B(1534);
                Vals = Vals + global::A.OTWB.B(2226) + myParam;
                UpdateSet = UpdateSet + global::A.OTWB.B(1492516) + myParam;
                Cols = Cols + global::A.OTWB.B(1492493);

                
            }


// Substring(2) on Cols, Vals and UpdateSet and Substring(5) on Criteria drop the fragment each
// string starts with, so the first fragment added to each must keep that length. The Replace then
// swaps one fragment for another in the remaining criteria text.
SqlDataReader dr = await Utils.I(global::A.OTWB.B(2728753), Cols.Substring(2), Vals.Substring(2), UpdateSet.Substring(2), Criteria.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
var list = DTO.LegalProceedingRole(dr);
            return list;

        }
        /// <summary>
        /// Reloads the stored role and throws unless exactly one row comes back with a
        /// SysRowVersion equal to N's. When N.UpdatedBy and the stored CreatedBy are both set and
        /// differ, a non-empty Config lookup for the editor returns the row at once. Otherwise the
        /// creator is looked up with the session's user and session IDs. Only if that row is active
        /// and not deleted must a membership query return a first cell other than the OTWB.B(1534)
        /// token, or the method throws.
        /// </summary>
        private static async Task<LegalProceedingRole> GetLegalProceedingRoleForChange(LegalProceedingRole N)
        {
            //get OBJECT before change.
            List<LegalProceedingRole> objLegalProceedingRoleList = await LegalProceedingRole(N.EntryID);
            if (objLegalProceedingRoleList == null || objLegalProceedingRoleList.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            LegalProceedingRole objLegalProceedingRoleOld = objLegalProceedingRoleList[0];

            //concurrency check
            if (!(objLegalProceedingRoleOld.SysRowVersion == N.SysRowVersion))
                throw new Exception(global::A.OTWB.B(1492740));

            //check the changing user against the creating user
            if (N.UpdatedBy.HasValue && objLegalProceedingRoleOld.CreatedBy.HasValue && objLegalProceedingRoleOld.CreatedBy.Value != N.UpdatedBy.Value)
            {
                List<Config> configList = await DTO.Config(global::A.OTWB.B(14533) + N.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (configList != null && configList.Count > 0)
                    return objLegalProceedingRoleOld;

                // Session values fall back to the OTWB.B(1525) token when missing. If no active,
                // non-deleted row is found, the old row is returned without the final membership
                // check.
                List<UserData> userList = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + objLegalProceedingRoleOld.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (userList != null && userList.Count > 0 && userList[0].IsActive && !userList[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + N.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + objLegalProceedingRoleOld.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return objLegalProceedingRoleOld;
        }
        /// <summary>
        /// Edits a role after validation and the shared change check. Only the name, UpdatedBy,
        /// UpdatedOn and IsDeleted are compared, each rendered the same way for N and for the
        /// stored row, and only the ones that differ are added to UpdateQ.
        /// </summary>
        public async Task<List<LegalProceedingRole>> LegalProceedingRole(LegalProceedingRole N, int id)
        {
            //check conditions before update
            await BusinessLogic.ValidateBeforePost(N, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string UpdateQ = "";
            var EntryID = "";
            String myParam = "";
            String myVal = "";
            LegalProceedingRole objLegalProceedingRoleOld;


            //get OBJECT before update, with concurrency check.
            objLegalProceedingRoleOld = await GetLegalProceedingRoleForChange(N);


                /*get ColumnValues & parameters*/
                /********************************************/
                {
                   
                // EntryID feeds only the criteria string passed to K, never the change list.
                myParam = Utils.valNull(N.EntryID.ToString(CultureInfo.InvariantCulture), true);
                EntryID = EntryID + global::A.OTWB.B(1492638) + myParam;


                myParam = Utils.valNull(N.LegalProceedingRoleName);
                    myVal = Utils.valNull(objLegalProceedingRoleOld.LegalProceedingRoleName);
                    if (myParam != myVal) UpdateQ = UpdateQ + global::A.OTWB.B(2728696) + myParam;

                    myParam = Utils.valNull(N.UpdatedBy.ToString(), true);
                    myVal = Utils.valNull(objLegalProceedingRoleOld.UpdatedBy.ToString(), true);
                    if (myParam != myVal) UpdateQ = UpdateQ + global::A.OTWB.B(1492412) + myParam;

                    myParam = Utils.valNull(Utils.ToDateString(N.UpdatedOn));
                    myVal = Utils.valNull(Utils.ToDateString(objLegalProceedingRoleOld.UpdatedOn));
                    if (myParam != myVal) UpdateQ = UpdateQ + global::A.OTWB.B(1492464) + myParam;

                    myParam = Utils.valNull(N.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                    myVal = Utils.valNull(objLegalProceedingRoleOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                    if (myParam != myVal) UpdateQ = UpdateQ + global::A.OTWB.B(1492516) + myParam;


                }

                // When no column differs, nothing is sent and null is returned, so callers must
                // check for it.
                if (UpdateQ == "")
                    return null;
            /*********************/


            var dr = await Utils.K(global::A.OTWB.B(2728753), UpdateQ.Substring(2), EntryID.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            var list = DTO.LegalProceedingRole(dr);
            return list;

        }
        /// <summary>
        /// Deletes a role. Validation runs first, then the shared change check, which throws on a
        /// stale SysRowVersion or a failed permission test before M runs; M's integer result is
        /// returned.
        /// </summary>
        public async Task<int> LegalProceedingRole(int id, LegalProceedingRole N)
        {
            //check conditions before delete
            await BusinessLogic.ValidateBeforePost(N, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string Query = "";
            string CriteriaLine = "";

            //get OBJECT, with concurrency check.
            LegalProceedingRole objLegalProceedingRoleOld;
            objLegalProceedingRoleOld = await GetLegalProceedingRoleForChange(N);

            CriteriaLine = N.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(CriteriaLine))
                CriteriaLine = global::A.OTWB.B(1525);
            Query = Query + global::A.OTWB.B(1492638) + CriteriaLine;

            var ret = await Utils.M(global::A.OTWB.B(2728753), Query.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return ret;

        }

        public static async Task<List<LegalProceedingRole>> LegalProceedingRole(int EntryID)
        {
            return DTO.LegalProceedingRole(await Utils.V("SELECT * FROM [dbo].[tbLegalProceedingRole] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
