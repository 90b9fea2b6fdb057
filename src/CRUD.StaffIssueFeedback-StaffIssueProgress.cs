/*
 * Loads StaffIssueFeedback rows by id, page, filter or stored procedure, guards feedback edits and
 * deletes with a version and access check, and inserts StaffIssueProgress rows. The check re-reads
 * the row by EntryID and rejects a SysRowVersion mismatch. When the updater differs from the
 * creator, it consults a StaffUser lookup and a hierarchy function before allowing the change. All
 * reads go through MyCode.Utils.V and the DTO mappers. The insert builds column, value, pair and
 * match strings and hands them to MyCode.Utils.I.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row so edit can diff against it. Throws "Incorrect Setting" unless
        /// the EntryID lookup yields exactly one row.
        /// </summary>
        public static async Task<StaffIssueFeedback> StaffIssueFeedback(StaffIssueFeedback StaffIssueFeedback)
        {
            List<StaffIssueFeedback> ol = null;
            StaffIssueFeedback obj = null;

            if (true)
            {
                ol = await CRUD.StaffIssueFeedback(StaffIssueFeedback.EntryID);
                if (ol == null || ol.Count != 1) { throw new Exception("Incorrect Setting"); }
                obj = ol[0];

            }

            // The caller's SysRowVersion must equal the stored one; a concurrent write that
            // changed the version makes this throw "The record has been modified".
            if (obj.SysRowVersion != StaffIssueFeedback.SysRowVersion)
            {
                throw new Exception("The record has been modified");
            }


            // The access check runs only when UpdatedBy and CreatedBy both have values and differ.
            // The same person, or a missing id, goes straight to returning obj.
            if (StaffIssueFeedback.UpdatedBy != null && obj.CreatedBy != null && obj.CreatedBy != StaffIssueFeedback.UpdatedBy)
            {
                // The query selects the updater from StaffUser only if active and not deleted. Any
                // such row returns obj at once, so the hierarchy check below is not reached.
                var staff = await DTO.Config("Select S.*,dbo.f_StaffName(S.EntryID) as StaffName,  dbo.f_Supervisor(S.EntryID,1) as SupervisorLevel1,dbo.f_Supervisor(S.EntryID,2) as SupervisorLevel2 from [StaffUser] S where S.[EntryID] = " + StaffIssueFeedback.UpdatedBy.Value.ToString() + " and S.IsActive = 1 And Isnull(S.IsDeleted,0) = 0");
                if (staff != null && staff.Count > 0)
                {
                    return obj;
                }


                // Builds one UserData row from scalar functions for the session user (with the
                // fallback text "null"), the updater, the creator and company 1.
                List<UserData> lUDCreatedBy = await DTO.UserData("Select dbo.f_StaffName(" + Sessions.UserEntryID.GetSessionValue("null") + ") As UpdatingStaffName," +
                                        " Dbo.f_StaffName(" + StaffIssueFeedback.UpdatedBy.Value.ToString() + ") As UpdatedByStaffName," +
                                        " Dbo.f_StaffName(" + obj.CreatedBy.Value.ToString() + ") As CreatedByStaffName," +
                                        " Dbo.f_CompanyName(" + 1.ToString() + ") As CompanyName," +
                                        " Dbo.f_CompanyTitle(" + 1.ToString() + ") As CompanyTitle");

                // The hierarchy query runs only if the first UserData row is active and not
                // deleted. Otherwise the method falls through and returns obj without it.
                if (lUDCreatedBy != null && lUDCreatedBy.Count > 0 && lUDCreatedBy[0].IsActive && !lUDCreatedBy[0].IsDeleted)
                {
                    DataTable dim = await MyCode.Utils.GetDTAsync("Select Isnull(dbo.[f_IsActiveInHierarchy](" + StaffIssueFeedback.UpdatedBy.Value.ToString() + ", " + obj.CreatedBy.Value.ToString() + ",1),0) As TT", false, "", "");
                    // Isnull turns a null function result into 0. No table, no row, or a first
                    // cell of "0" all lead to "Access denied".
                    if (dim == null || dim.Rows.Count == 0 || ( dim.Rows[0][0].ToString() == "0"))
                    {
                        throw new Exception("Access denied");
                    }
                    dim = null;



                }
                staff = null;
                lUDCreatedBy = null;



            }

            return obj;

        }

        /// <summary>
        /// Uses an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<StaffIssueFeedback>> StaffIssueFeedback()
        {
            var Rdr = await MyCode.Utils.V(ErpWeb.Services.Models.StaffIssueFeedback.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.StaffIssueFeedback(Rdr);
        }

        /// <summary>
        /// The list can be empty or hold several rows; the check method above treats any count
        /// other than 1 as an error.
        /// </summary>
        public static async Task<List<StaffIssueFeedback>> StaffIssueFeedback(int StaffIssueFeedbackEntryID)
        {
            var Rdr = await MyCode.Utils.V("select * from [StaffIssueFeedback] Where [EntryId] = " + StaffIssueFeedbackEntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.StaffIssueFeedback(Rdr);
        }

        /// <summary>
        /// The argument must be "null" in any case or an int. It is then passed to
        /// SP_StaffIssueFeedback_Current_CRUD exactly as given, not as lEntryID.
        /// </summary>
        public static async Task<List<StaffIssueFeedback>> StaffIssueFeedback(string StaffIssueFeedbackEntryID)
        {
            int lEntryID = 0;
            if (StaffIssueFeedbackEntryID.ToLower() != "null"  && !int.TryParse(StaffIssueFeedbackEntryID, out lEntryID))
            {
                throw new Exception("Invalid StaffIssueFeedbackEntryID");
            }


            var Rdr = await MyCode.Utils.V("SP_StaffIssueFeedback_Current_CRUD " + StaffIssueFeedbackEntryID);

            return DTO.StaffIssueFeedback(Rdr);
        }


        public static async Task<List<StaffIssueFeedback>> StaffIssueFeedback(string FilterWhereClause, int PageNo, int PageSize)
        {
            var Rdr = await MyCode.Utils.V(ErpWeb.Services.Models.StaffIssueFeedback.ALL(FilterWhereClause, PageNo, PageSize));

            return DTO.StaffIssueFeedback(Rdr);
        }
        /// <summary>
        /// Only OrderBy is checked by IsFilterCondition; FilterWhereClause goes to ALL unchecked
        /// here. For OrderBy "[CreatedOn] DESC" and position 2 the tail becomes " ORDER BY
        /// [CreatedOn] DESC , 2".
        /// </summary>
        public static async Task<List<StaffIssueFeedback>> StaffIssueFeedback(string FilterWhereClause, string OrderBy, int OrderByPosition, int PageNo, int PageSize)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");

            var Rdr = await MyCode.Utils.V(ErpWeb.Services.Models.StaffIssueFeedback.ALL(FilterWhereClause, PageNo, PageSize) + " ORDER BY " + OrderBy + " , " + OrderByPosition.ToString(CultureInfo.InvariantCulture));

            return DTO.StaffIssueFeedback(Rdr);
        }

        public static async Task<List<StaffIssueFeedback>> StaffIssueFeedback(string FilterWhereClause, int PageNo, int PageSize, string CheckAccess)
        {
            // CheckAccess is appended directly after the ALL output, so IsFilterCondition must
            // accept it first.
            if (!IsFilterCondition(CheckAccess)) throw new Exception("Invalid filter");
            var Rdr = await MyCode.Utils.V(ErpWeb.Services.Models.StaffIssueFeedback.ALL(FilterWhereClause, PageNo, PageSize) + CheckAccess);

            return DTO.StaffIssueFeedback(Rdr);
        }


        /// <summary>
        /// This overload inserts rather than reads; C# picks it by the StaffIssueProgress argument
        /// type. Only StaffIssueAssignmentFK and ActionCount go into ML, the match text for
        /// Utils.I.
        /// </summary>
        public static async Task<List<StaffIssueProgress>> StaffIssueProgress(StaffIssueProgress StaffIssueProgress)
        {
            await BusinessLogic.ValidateBeforePost(StaffIssueProgress, MyCode.Utils.CrudAction.Create);



            var Fields = "";
            var VALUES = "";


            var  FL = "";
            var VL = "";
            var ML = "";

            FL = MyCode.Utils.valNull(StaffIssueProgress.StaffIssueAssignmentFK.ToString(CultureInfo.InvariantCulture),true);
            // ML joins entries with " AND ", which is five characters, so Substring(5) at the end
            // removes the first joiner.
            ML = ML + " AND [StaffIssueAssignmentFK] = " + FL;
            VL = VL + ", " + FL;
            // Fields pieces start with " , ", but Substring(2) removes only two characters, so the
            // column list keeps one leading space.
            Fields += " , [StaffIssueAssignmentFK]";
            VALUES = VALUES + ", [StaffIssueAssignmentFK] = " + FL;

            FL = MyCode.Utils.valNull(StaffIssueProgress.ActionCount.ToString() ,true);
            ML = ML + " AND [ActionCount] = " + FL;
            VL = VL + ", " + FL;
            Fields += " , [ActionCount]";
            VALUES = VALUES + ", [ActionCount] = " + FL;

            FL = MyCode.Utils.valNull(StaffIssueProgress.ActionTaken);
            VL = VL + ", " + FL;
            Fields += " , [ActionTaken]";
            VALUES = VALUES + ", [ActionTaken] = " + FL;

            FL = MyCode.Utils.valNull(StaffIssueProgress.DateActionCompleted.ToDateString());
            VL = VL + ", " + FL;
            Fields += " , [DateActionCompleted]";
            VALUES = VALUES + ", [DateActionCompleted] = " + FL;

            FL = MyCode.Utils.valNull(StaffIssueProgress.DaysUsed.ToString(),true);
            VL = VL + ", " + FL;
            Fields += " , [DaysUsed]";
            VALUES = VALUES + ", [DaysUsed] = " + FL;

            FL = MyCode.Utils.valNull(StaffIssueProgress.HoursUsed.ToString(),true);
            VL = VL + ", " + FL;
            Fields += " , [HoursUsed]";
            VALUES = VALUES + ", [HoursUsed] = " + FL;

            FL = MyCode.Utils.valNull(StaffIssueProgress.NextActionDate.ToDateString());
            VL = VL + ", " + FL;
            Fields += " , [NextActionDate]";
            VALUES = VALUES + ", [NextActionDate] = " + FL;


            FL = MyCode.Utils.valNull(StaffIssueProgress.CreatedBy.ToString(),true);
            VL = VL + ", " + FL;
            Fields += " , [CreatedBy]";
            VALUES = VALUES + ", [CreatedBy] = " + FL;

            FL = MyCode.Utils.valNull(StaffIssueProgress.CreatedOn.ToDateString());
            VL = VL + ", " + FL;
            Fields += " , [CreatedOn]";
            VALUES = VALUES + ", [CreatedOn] = " + FL;

            // CreatedDevice and Post are always inserted as null and SysRowVersion as 0, whatever
            // the object holds.
            FL = "null";
            VL = VL + ", " + FL;
            Fields += " , [CreatedDevice]";
            VALUES = VALUES + ", [CreatedDevice] = " + FL;

            FL = "null";
            VL = VL + ", " + FL;
            Fields += " , [Post]";
            VALUES = VALUES + ", [Post] = " + FL;

            FL = "0";
            VL = VL + ", " + FL;
            Fields += " , [SysRowVersion]";
            VALUES = VALUES + ", [SysRowVersion] = " + FL;




            // For FK 12 and count 3, ML " AND [StaffIssueAssignmentFK] = 12 AND [ActionCount] = 3"
            // becomes "[StaffIssueAssignmentFK] = 12 AND [ActionCount] = 3". Replace then
            // lowercases any "NULL" in it.
            var Rdr = await MyCode.Utils.I("StaffIssueProgress" , Fields.Substring(2), VL.Substring(2) , VALUES.Substring(2) , ML.Substring(5).Replace("NULL", "null"));

            return DTO.StaffIssueProgress(Rdr);
        }

    }
}
