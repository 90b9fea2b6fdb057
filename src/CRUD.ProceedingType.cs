/*
 * Reads, updates and deletes proceeding types by sending query text through V, K and M and turning
 * the reader into a list with DTO. Update and delete both call CheckProceedingType first. That
 * method reloads the stored row, requires exactly one match with the same SysRowVersion, and
 * checks whether an updater other than the creator may change it. Update sends only the columns
 * whose text differs from the stored row and returns null when none do. The search methods extend
 * the text from the model's ALL method with paging, a creator filter or a checked condition.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using static ErpWeb.Services.MyCode.Utils;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {        
        #region proceeding Get
        public static async Task<List<ProceedingType>> ProceedingType(int EntryID)
        {
            // CheckProceedingType treats anything but exactly one returned row as not found.
            return DTO.ProceedingType(await V(ALL.T + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }       
        #endregion

        #region connect to database
        public static async Task<List<ProceedingType>> UpdateProceedingType(ProceedingType ProceedingType)
        {
            await BusinessLogic.ValidateBeforePost(ProceedingType, Utils.CrudAction.Edit);
            var _ProceedingTypeNameUpdate = "";
            var whereclause = "";
            var FieldVAL = "";
            var FieldDBVAL = "";

            var ProceedingTypeDB = await CRUD.CheckProceedingType(ProceedingType);

            FieldVAL = Utils.valNull(ProceedingType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), isNumeric: true);
            // EntryID 12 gives ' AND EntryID = 12', which Substring(5) later turns into 'EntryID =
            // 12'.
            whereclause = whereclause + " AND EntryID = " + FieldVAL;
            FieldVAL = Utils.valNull(ProceedingType.ProceedingTypeName);
            FieldDBVAL = Utils.valNull(ProceedingTypeDB.ProceedingTypeName);
            // Each differing column adds ', column = value', and Substring(2) later drops the
            // first ', '.
            if (FieldVAL != FieldDBVAL) _ProceedingTypeNameUpdate = _ProceedingTypeNameUpdate + ", ProceedingTypeName = " + FieldVAL;
            FieldVAL = Utils.valNull(ProceedingType.UpdatedBy.ToString(), isNumeric: true);
            FieldDBVAL = Utils.valNull(ProceedingTypeDB.UpdatedBy.ToString(), isNumeric: true);
            if (FieldVAL != FieldDBVAL) _ProceedingTypeNameUpdate = _ProceedingTypeNameUpdate + ", UpdatedBy = " + FieldVAL;
            FieldVAL = Utils.valNull(Utils.ToDateString(ProceedingType.UpdatedOn));
            FieldDBVAL = Utils.valNull(Utils.ToDateString(ProceedingTypeDB.UpdatedOn));
            if (FieldVAL != FieldDBVAL) _ProceedingTypeNameUpdate = _ProceedingTypeNameUpdate + ", UpdatedOn = " + FieldVAL;
            FieldVAL = Utils.valNull(ProceedingType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), isNumeric: true);
            FieldDBVAL = Utils.valNull(ProceedingTypeDB.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), isNumeric: true);
            if (FieldVAL != FieldDBVAL) _ProceedingTypeNameUpdate = _ProceedingTypeNameUpdate + ", IsDeleted = " + FieldVAL;

            // With no differing column nothing is sent. Otherwise any {COMMON_WHERE_CLAUSE}
            // placeholder in the WHERE text is replaced by WC.INSTITUTEID_BRANCHID() first.
            if (_ProceedingTypeNameUpdate.Equals(""))
                return null;
            else
                return DTO.ProceedingType(await Utils.K(ALL.PG, _ProceedingTypeNameUpdate.Substring(2), whereclause.Substring(5)
                    .Replace("{COMMON_WHERE_CLAUSE}", WC.INSTITUTEID_BRANCHID())));
        }

        public static async Task<int> DeleteProceedingType(ProceedingType ProceedingType)
        {
            await BusinessLogic.ValidateBeforePost(ProceedingType, Utils.CrudAction.Delete);
            var wherecaluse = ""; var EntryID = "";


            // The check runs before the WHERE text is built, so a missing row, stale version or
            // refused updater throws and nothing is deleted.
            var ProceedingTypeDB= await CRUD.CheckProceedingType(ProceedingType);

            EntryID = ProceedingType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(EntryID))
                EntryID = "Null";

            wherecaluse = wherecaluse + " AND EntryID = " + EntryID;

            return await Utils.M(ALL.PG, wherecaluse.Substring(5).Replace("{COMMON_WHERE_CLAUSE}", WC.INSTITUTEID_BRANCHID()));
        }

        public static async Task<ProceedingType> CheckProceedingType(ProceedingType ProceedingType)
        {
            var ProceedingTypeDB = await CRUD.ProceedingType(ProceedingType.EntryID);
            if (ProceedingTypeDB == null || ProceedingTypeDB.Count != 1)
                throw new Exception(ErrorCodes.RecordNotFound.Message);
            var ProceedingTypeDBRow = ProceedingTypeDB[0];
            if (ProceedingTypeDBRow.SysRowVersion != ProceedingType.SysRowVersion)
                throw new Exception(ErrorCodes.DirtyRead.Message);

            if (ProceedingType.UpdatedBy.HasValue && ProceedingTypeDBRow.CreatedBy.HasValue &&
                ProceedingTypeDBRow.CreatedBy.Value != ProceedingType.UpdatedBy.Value)
            {
                // Asks for active, undeleted Config rows with RefName 'ItemRoles' and a
                // Description equal to the updater's id. Any match returns the stored row and
                // skips the checks below.
                var lstRoles = await DTO.Config("Config?$filter=IsActive eq 1 and IsDeleted eq 0 and RefName eq 'ItemRoles' and Description eq '" + ProceedingType.UpdatedBy.Value.ToString() + "'");
                if (lstRoles != null && lstRoles.Count > 0)//special role
                    return ProceedingTypeDBRow;//skipp
                // The user lookup matches the session's user id and session id, the record's
                // creator, and StringProp4 and NumericProp1 both equal to 1.
                var lstUserRoles = await DTO.UserData("UserDatas?$filter=IsActive eq 1 and IsDeleted eq 0 and EntryID eq " + GetSessionValue(Sessions.UserEntryID) + " and SessionID eq '" + GetSessionValue(Sessions.SessionID) + "' and CreatedBy eq " +
                  ProceedingTypeDBRow.CreatedBy.Value.ToString() + " and StringProp4 eq " + 1.ToString() + " and NumericProp1 eq " + 1.ToString());
                if (lstUserRoles != null && lstUserRoles.Count > 0 && lstUserRoles[0].IsActive && !lstUserRoles[0].IsDeleted)
                {
                    // The procedure receives the updater id, the creator id and an empty string
                    // literal. The change is refused unless its first cell is exactly "1", and no
                    // result or no rows refuse it too.
                    var dtUpdatedByHead = await Utils.GetDTAsync("sp_CheckIfHeadUserRole " + ProceedingType.UpdatedBy.Value.ToString() + "," + ProceedingTypeDBRow.CreatedBy.Value.ToString() + ",''");
                    if (dtUpdatedByHead == null || dtUpdatedByHead.Rows.Count == 0 || dtUpdatedByHead.Rows[0][0].ToString() != "1")
                        throw new Exception(ErrorCodes.UserCantUpdateItem.Message);
                    dtUpdatedByHead = null;
                }
                lstRoles = null;
                lstUserRoles = null;
            }
            return ProceedingTypeDBRow;
        }

        public static async Task<List<ProceedingType>> AllProceedingTypes()
        {
            return DTO.ProceedingType( await V(ErpWeb.Services.Models.ProceedingType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<ProceedingType>> ProceedingTypeByName(string ProceedingTypeName)
        {
            // Names longer than 150 characters throw InputStringTooLong before any query runs; a
            // name of exactly 150 passes.
            if(ProceedingTypeName.ToLower()!="" && ProceedingTypeName.Length> 150)
                throw new Exception(ErrorCodes.InputStringTooLong.Message);
            return DTO.ProceedingType(await V(ALL.U + SingleQuotesExceptNull(ProceedingTypeName)));
        }

        public static async Task<List<ProceedingType>> SearchProceedingTypes(string ALL, int Page, int Rows)
        {
            // Inside CRUD the bare name ProceedingType means this class's methods, so the model's
            // ALL is reached by its full name. The parameter ALL is the search text passed to it.
            return DTO.ProceedingType(await V(ErpWeb.Services.Models.ProceedingType.ALL(ALL, Page, Rows)));
        }

        public static async Task<List<ProceedingType>> SearchProceedingTypesByCreator(string ALL, string orderByWhClause, int CreatedBy, int Page, int Rows)
        {
            // orderByWhClause goes in after one space, followed by the creator condition. COALESCE
            // treats a NULL CreatedBy as 1, so creator 1 also sees rows with no creator.
            return DTO.ProceedingType(await V(ErpWeb.Services.Models.ProceedingType.ALL(ALL, Page, Rows) + " " +orderByWhClause + " and COALESCE(CreatedBy,1)="+CreatedBy.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ProceedingType>> SearchProceedingTypesWithClause(string ALL, int Page, int Rows, String pt)
        {
            // pt must pass IsFilterCondition and is appended directly to ALL's text, so it needs
            // its own leading space.
            if (!IsFilterCondition(pt)) throw new Exception("Invalid filter");
            return DTO.ProceedingType(await V(ErpWeb.Services.Models.ProceedingType.ALL(ALL, Page, Rows) + pt));
        }


        #endregion

    }

}
