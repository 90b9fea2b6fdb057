/*
 * Checks, reads and creates vessel-name application processing records by building SQL text for
 * the Utils helpers and turning the returned readers into lists through DTO methods.
 * ModifyVesselNameAppnProcessing reloads a record by EntryID, enforces row-version and ownership
 * rules, and returns the stored copy. The read overloads query
 * dbo.fnVesselNameAppnProcessing(NULL) or the VesselNameAppnProcessing.ALL paging text, validating
 * string arguments and ordering text first. VesselNameAppnAction builds parallel column, value and
 * update lists plus a match condition and passes them to Utils.I for tblAppnAction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Requires exactly one stored row and an equal SysRowVersion before anything else. The
        /// incoming object supplies only its ids and version, and the stored copy is what gets
        /// returned.
        /// </summary>
        public async static Task<VesselNameAppnProcessing> ModifyVesselNameAppnProcessing(VesselNameAppnProcessing CurData)
        {
            List<VesselNameAppnProcessing> data = await CRUD.VesselNameAppnProcessing(CurData.EntryID);
            VesselNameAppnProcessing origData;
            if (data == null || data.Count != 1) throw new Exception("No Record Found");
            origData = data[0];

            if (origData.SysRowVersion != CurData.SysRowVersion) throw new Exception("Record has been modified, please refresh the data");
            // When the updater differs from the creator, a Config row for the updater's EntryID
            // with FKName 'DP Appn' bypasses the remaining checks.
            if (CurData.UpdatedBy.HasValue && origData.CreatedBy.HasValue && origData.CreatedBy.Value != CurData.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("EntryID=" + CurData.UpdatedBy.Value.ToString() + " and FKName='DP Appn' ");
                if (config == null || config.Count == 0)
                {
                    // Looks for the current session user in vwUserData who is active, not deleted,
                    // has no devent value, and belongs to a group that is either the creator's id
                    // or named 'Staff'.
                    List<UserData> user = await DTO.UserData("Select * from vwUserData where EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and sessionid=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " and devent is null and groupid in (Select Distinct EntryID from tblUserGroup where EntryID in (" + origData.CreatedBy.Value.ToString() + ") or groupname='Staff')  and IsActive=" + 1.ToString() + " and isDeleted=" + 0.ToString());
                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("select count(1) from tblSupportCoordinator where SupportType in (Select EntryID from tblUserGroup where EntryID in (" + CurData.UpdatedBy.Value.ToString() + ", " + origData.CreatedBy.Value.ToString() + ") or GroupName in ('Staff'))", false, "", "");
                        // A missing result, or a coordinator count of "0" for those groups,
                        // refuses the edit. If the user lookup found nobody, the record is
                        // returned without this count check.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Sorry, you do not have right to edit other user data");
                        }
                    }
                }
            }
            return origData;
        }
        public static async Task<List<VesselNameAppnProcessing>> VesselNameAppnProcessing()
        {
            return DTO.VesselNameAppnProcessing(await Utils.V(Models.VesselNameAppnProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<VesselNameAppnProcessing>> VesselNameAppnProcessing(int EntryID)
        {
            // Reads from the table-valued function with a NULL argument and filters by EntryID,
            // written with invariant digits.
            return DTO.VesselNameAppnProcessing(await Utils.V("Select * From dbo.fnVesselNameAppnProcessing(NULL) Where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Each argument is either "null" in any case, which becomes an IS NULL test, or must
        /// parse: three as ints and the last as a date. Otherwise an exception is thrown before
        /// querying. For example, VesselFK "7" adds " and A.VesselFK=7".
        /// </summary>
        public async static Task<List<VesselNameAppnProcessing>> VesselNameAppnProcessing(string actionRequiredBy, string VesselFK, string actionBy, string actionDate)
        {
            int iTmp;
            DateTime dTmp;
            if (actionRequiredBy.ToLower() != "null" && !int.TryParse(actionRequiredBy, out iTmp)) throw new Exception("Invalid Action Required By value");
            if (VesselFK.ToLower() != "null" && !int.TryParse(VesselFK, out iTmp)) throw new Exception("Invalid Vessel value");
            if (actionBy.ToLower() != "null" && !int.TryParse(actionBy, out iTmp)) throw new Exception("Invalid Action By value");
            if (actionDate.ToLower() != "null" && !DateTime.TryParse(actionDate, out dTmp)) throw new Exception("Invalid Action Date value");

            // The date reaches the query as the original text wrapped by SingleQuotesExceptNull,
            // not as the parsed DateTime.
            return DTO.VesselNameAppnProcessing(await Utils.V("Select * From dbo.fnVesselNameAppnProcessing(NULL) A Where A.ActionRequiredBy" + (actionRequiredBy.ToLower() == "null" ? " IS NULL" : "=" + actionRequiredBy) + " and A.VesselFK" + (VesselFK.ToLower() == "null" ? " IS NULL" : "=" + VesselFK) + " and A.ActionBy" + (actionBy.ToLower() == "null" ? " IS NULL" : "=" + actionBy) + " and A.ActionDate" + (actionDate.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(actionDate))));
        }

        public async static Task<List<VesselNameAppnProcessing>> VesselNameAppnProcessing(string SearchWhereClause, int page, int rec)
        {
            return DTO.VesselNameAppnProcessing(await Utils.V(Models.VesselNameAppnProcessing.ALL(SearchWhereClause, page, rec)));
        }

        /// <summary>
        /// OrderClause is checked with IsFilterCondition, placed after " Order By " and followed by
        /// the column number. For example, "Name" with OrderColumn 2 gives " Order By Name, 2".
        /// </summary>
        public async static Task<List<VesselNameAppnProcessing>> VesselNameAppnProcessing(string SearchWhereClause, string OrderClause, int OrderColumn, int Page, int Rec)
        {
            if (!IsFilterCondition(OrderClause)) throw new Exception("Invalid filter");
            return DTO.VesselNameAppnProcessing(await Utils.V(Models.VesselNameAppnProcessing.ALL(SearchWhereClause, Page, Rec) + " Order By " + OrderClause + ", " + OrderColumn.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// OrderClause is appended with no separator, so it must carry its own keyword and spacing.
        /// </summary>
        public async static Task<List<VesselNameAppnProcessing>> VesselNameAppnProcessing(string SearchWhereClause, int Page, int Rec, string OrderClause)
        {
            if (!IsFilterCondition(OrderClause)) throw new Exception("Invalid filter");
            return DTO.VesselNameAppnProcessing(await Utils.V(Models.VesselNameAppnProcessing.ALL(SearchWhereClause, Page, Rec) + OrderClause));
        }

        /// <summary>
        /// Builds four parallel strings: sFldIns (columns), sFldVal (values), sFldUpd (update
        /// pairs) and sFld, a match condition on ProcessingActionFK, ParentFK and ActionBy only.
        /// Leading ", " and " and " are removed with Substring(2) and Substring(5), so each string
        /// must begin with such a prefix.
        /// </summary>
        public async static Task<List<VesselNameAppnProcessingAction>> VesselNameAppnAction(VesselNameAppnProcessingAction CurData)
        {
            await BusinessLogic.ValidateBeforePost(CurData, Utils.CrudAction.Create);
            string sFldIns = "", sFld = "", sTmpVal = "", sFldVal = "", sFldUpd = "";
            sTmpVal = Utils.valNull(CurData.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            sFld += " and A.ProcessingActionFK=" + sTmpVal; sFldVal += ", " + sTmpVal; sFldIns += ", ProcessingActionFK"; sFldUpd += ", ProcessingActionFK=" + sTmpVal;

            sTmpVal = Utils.valNull(CurData.ParentFK.ToString(), true);
            sFld += " and A.ParentFK=" + sTmpVal; sFldVal += ", " + sTmpVal; sFldIns += ", ParentFK"; sFldUpd += ", ParentFK=" + sTmpVal;
            sTmpVal = Utils.valNull(CurData.ActionBy.ToString(CultureInfo.InvariantCulture), true);

            sFld += " and A.ActionBy=" + sTmpVal; sFldVal += ", " + sTmpVal; sFldIns += ", ActionBy"; sFldUpd += ", ActionBy=" + sTmpVal;
            // ActionRequired and SortOrder are passed to valNull without the true flag, like text
            // values. The numeric and flag fields around them pass true.
            sTmpVal = Utils.valNull(CurData.ActionRequired);
            sFldVal += ", " + sTmpVal; sFldIns += ", ActionRequired"; sFldUpd += ", ActionRequired=" + sTmpVal;
            sTmpVal = Utils.valNull(CurData.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            sFldVal += ", " + sTmpVal; sFldIns += ", ExpectedDuration"; sFldUpd += ", ExpectedDuration=" + sTmpVal;
            sTmpVal = Utils.valNull(CurData.DurationUnit.ToString(CultureInfo.InvariantCulture), true);

            sFldVal += ", " + sTmpVal; sFldIns += ", DurationUnit"; sFldUpd += ", DurationUnit=" + sTmpVal;
            sTmpVal = Utils.valNull(CurData.SortOrder);
            sFldVal += ", " + sTmpVal; sFldIns += ", SortOrder"; sFldUpd += ", SortOrder=" + sTmpVal;
            sTmpVal = Utils.valNull(CurData.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            sFldVal += ", " + sTmpVal; sFldIns += ", IsRequired"; sFldUpd += ", IsRequired=" + sTmpVal;
            // The creator's id and time fill CreatedBy and CreatedOn in the insert, but UpdatedBy
            // and UpdatedOn in the update list.
            sTmpVal = Utils.valNull(CurData.CreatedBy.ToString(), true);
            sFldVal += ", " + sTmpVal;
            sFldIns += ", CreatedBy"; sFldUpd += ", UpdatedBy=" + sTmpVal;
            sTmpVal = Utils.valNull(Utils.ToDateString(CurData.CreatedOn));
            sFldVal += ", " + sTmpVal;
            sFldIns += ", CreatedOn"; sFldUpd += ", UpdatedOn=" + sTmpVal;
            // CancelledBy and ClosedBy are written as null and IsDeleted as 0, whatever the input
            // holds.
            sTmpVal = "null";
            sFldVal += ", " + sTmpVal; sFldIns += ", CancelledBy"; sFldUpd += ", CancelledBy=" + sTmpVal;
            sTmpVal = "null";
            sFldVal += ", " + sTmpVal; sFldIns += ", ClosedBy"; sFldUpd += ", ClosedBy=" + sTmpVal;
            sTmpVal = "0";
            sFldVal += ", " + sTmpVal; sFldIns += ", IsDeleted"; sFldUpd += ", IsDeleted=" + sTmpVal;

            // The replacement is applied only to the match condition text, after its leading " and
            // " is cut.
            System.Data.SqlClient.SqlDataReader rdr = await Utils.I("tblAppnAction", sFldIns.Substring(2), sFldVal.Substring(2), sFldUpd.Substring(2), sFld.Substring(5).Replace("'+Left('Nopo',0)+'", "'"));
            return DTO.VesselNameAppnProcessingAction(rdr);
        }
    }
}
