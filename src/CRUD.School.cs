/*
 * Loads School rows in several query shapes, checks whether a School may be updated, and inserts
 * SchoolAccreditation rows. UpdateSchool follows the same sequence as ScheduledTaskBeforeUpdate:
 * read by ID, compare SysRowVersion, then for a different updater check Config and the creator's
 * user record before running a permission query. The read overloads hand SQL text to Utils.V and
 * map the reader with DTO.School. CreateSchoolAccreditation validates first and then builds four
 * strings in step for Utils.I, in the same roles as the ScheduledTaskHistory insert.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
         /// <summary>
         /// Writes nothing; it returns the stored School once the checks pass and throws otherwise.
         /// </summary>
         public async static Task<School> UpdateSchool(School i)
        {
            var AllQuery = await CRUD.School(i.EntryID);
            // Zero rows and several rows both throw.
            if(AllQuery == null || AllQuery.Count != 1)throw new Exception(global::A.OTWB.B(1492669));
            var notMatch = AllQuery[0];
            // A different SysRowVersion means the stored row changed after the caller read it.
            if(notMatch.SysRowVersion != i.SysRowVersion)throw new Exception(A.OTWB.B(1492740));
            // The owner check runs only when both IDs are set and differ.
            if (i.UpdatedBy != null && notMatch.CreatedBy != null && notMatch.CreatedBy.Value != i.UpdatedBy.Value) {
				List<Config> cfg = await DTO.Config($"SELECT * FROM Config WHERE (Entry_id = "+i.UpdatedBy.Value.ToString()+") AND"
				+" (Config_is_active = 1) AND (Config_is_deleted = 0)");
				// The user lookup runs only when the updater has no active, non-deleted Config
				// row; a matching Config row lets the update through.
				if(cfg == null || cfg.Count == 0){
				List<UserData> userData =
                    await DTO.UserData("SELECT * FROM VUserData WHERE UserData_EntryID = " + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")) + " AND UserData_session_id = " +(ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))) + " AND EntryID = " +notMatch.CreatedBy.Value.ToString()+" AND UserRoleIsVisible = " + 1.ToString()+" AND UserDataIsVisible = " + (1).ToString());
				// The permission query runs only for a found creator who is active and not
				// deleted; otherwise the stored row is returned without it.
				if(userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted) {
				   var userDataResult = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892)+i.UpdatedBy.Value.ToString()+global::A.OTWB.B(2226)+notMatch.CreatedBy.Value.ToString()+global::A.OTWB.B(1492969));
                    // An empty result, or a first column equal to the fixed comparison value,
                    // denies the edit.
                    if (userDataResult == null || userDataResult.Rows.Count == 0 || userDataResult.Rows[0][0].ToString() == A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
				}
				}
			}  
            return notMatch;
        }
        /// <summary>
        /// Default first page with an empty where clause.
        /// </summary>
        public async static Task<List<School>> School()
        {
            return DTO.School(await ErpWeb.Services.MyCode.Utils.V(Models.School.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }
        public async static Task<List<School>> School(Int32 EntryID)
        {
            return DTO.School(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1720712)+EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public async static Task<List<School>> School(string s, string t)
        {
            // An s longer than 250 characters is rejected; a non-empty t must parse as an int,
            // e.g. "12" passes and "12a" throws.
            if (s.ToLower() != ""
                && s.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1720811));
            }
            if (t.ToLower() != "")
            {
                if (!int.TryParse(t, out int n))
                {
                    throw new Exception(global::A.OTWB.B(1562614));
                }
            }
            
            // s is quoted through SingleQuotesExceptNull, while t is appended exactly as the
            // caller passed it.
            return DTO.School(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1720926) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(s)
            + global::A.OTWB.B(1562190)+t));
        }
         public async static Task<List<School>> School(string WhereClause,int PageSize=0, int PageIndex=1)
        {
            // ALL takes PageIndex before PageSize, so the arguments are swapped in the call; with
            // the defaults, PageIndex 1 and PageSize 0 are passed.
            return DTO.School(await ErpWeb.Services.MyCode.Utils.V(Models.School.ALL(WhereClause,PageIndex, PageSize)));

        }
        public async static Task<List<School>> School(string WhereClause, string orderby, int orderdir, int PageSize, int PageIndex)
        {
            // The order column and direction are appended after the paged ALL query text, the
            // direction formatted as an invariant-culture int.
            return DTO.School(await ErpWeb.Services.MyCode.Utils.V(Models.School.ALL(WhereClause,PageIndex, PageSize)+ global::A.OTWB.B(1493668)+orderby
            + global::A.OTWB.B(1493675)+orderdir.ToString(System.Globalization.CultureInfo.InvariantCulture)));

        }
         public async static Task<List<School>> School(string WhereClause,int PageSize,int PageIndex, string orderby)
        {
            // orderby is appended to the query as given, so it must first pass IsFilterCondition.
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            return DTO.School(await ErpWeb.Services.MyCode.Utils.V(Models.School.ALL(WhereClause,PageIndex, PageSize)+ orderby));

        }
         public async static Task<List<SchoolAccreditation>> CreateSchoolAccreditation(SchoolAccreditation i)
        {
            // Validation runs before any SQL text is built, so an invalid entry throws without
            // reaching Utils.I.
            await BusinessLogic.ValidateBeforePost(i,ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            
			// tmp2 gathers columns, tmp4 values and tmp3 assignments, matching fields, values and
			// logUpdate in the ScheduledTaskHistory insert; tmp5 takes the place of the change
			// condition.
			string tmp = string.Empty, tmp2 = string.Empty, tmp3 = string.Empty, tmp4=string.Empty, tmp5=string.Empty;
			// Each field's formatted value goes into tmp and is then appended to each list; tmp5
			// receives only SchoolFK, AccreditationAssigned, SchoolDegreeFK and
			// DateAccreditationStarted.
			tmp = ErpWeb.Services.MyCode.Utils.valNull(i.SchoolFK.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
tmp5 = tmp5 + global::A.OTWB.B(1721031) + tmp;
tmp2 += global::A.OTWB.B(1721064);
tmp3 = tmp3 + global::A.OTWB.B(1721085) + tmp;
tmp4 = tmp4 + global::A.OTWB.B(2226) + tmp;
tmp = ErpWeb.Services.MyCode.Utils.valNull(i.AccreditationAssigned);
tmp5 = tmp5 + global::A.OTWB.B(1721112) + tmp;
tmp2 += global::A.OTWB.B(1721171);
tmp3 = tmp3 + global::A.OTWB.B(1721218) + tmp;
tmp4 = tmp4 + global::A.OTWB.B(2226) + tmp;
tmp = ErpWeb.Services.MyCode.Utils.valNull(i.AccreditedBy.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
tmp2 += global::A.OTWB.B(1721271);
tmp3 = tmp3 + global::A.OTWB.B(1721300) + tmp;
tmp4 = tmp4 + global::A.OTWB.B(2226) + tmp;
tmp = ErpWeb.Services.MyCode.Utils.valNull(i.SchoolDegreeFK.ToString(),true);
tmp5 = tmp5 + global::A.OTWB.B(1706887) + tmp;
tmp2 += global::A.OTWB.B(1706932);
tmp3 = tmp3 + global::A.OTWB.B(1706965) + tmp;
tmp4 = tmp4 + global::A.OTWB.B(2226) + tmp;
tmp = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(i.DateAccreditationStarted));
tmp5 = tmp5 + global::A.OTWB.B(1721335) + tmp;
tmp2 += global::A.OTWB.B(1721400);
tmp3 = tmp3 + global::A.OTWB.B(1721453) + tmp;
tmp4 = tmp4 + global::A.OTWB.B(2226) + tmp;
tmp = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(i.DateAccreditationStopped));
tmp2 += global::A.OTWB.B(1721512);
tmp3 = tmp3 + global::A.OTWB.B(1721565) + tmp;
tmp4 = tmp4 + global::A.OTWB.B(2226) + tmp;
tmp = ErpWeb.Services.MyCode.Utils.valNull(i.AccreditationUrl);
tmp2 += global::A.OTWB.B(1721624);
tmp3 = tmp3 + global::A.OTWB.B(1721661) + tmp;
tmp4 = tmp4 + global::A.OTWB.B(2226) + tmp;
tmp = ErpWeb.Services.MyCode.Utils.valNull(i.CreatedBy.ToString(),true);
tmp2 += global::A.OTWB.B(1492285);
tmp3 = tmp3 + global::A.OTWB.B(1492308) + tmp;
tmp4 = tmp4 + global::A.OTWB.B(2226) + tmp;
tmp = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(i.CreatedOn));
tmp2 += global::A.OTWB.B(1492337);
tmp3 = tmp3 + global::A.OTWB.B(1492360) + tmp;
tmp4 = tmp4 + global::A.OTWB.B(2226) + tmp;
// The last three columns take fixed values instead of anything from i.
tmp = global::A.OTWB.B(1525);
tmp2 += global::A.OTWB.B(1492389);
tmp3 = tmp3 + global::A.OTWB.B(1492412) + tmp;
tmp4 = tmp4 + global::A.OTWB.B(2226) + tmp;
tmp = global::A.OTWB.B(1525);
tmp2 += global::A.OTWB.B(1492441);
tmp3 = tmp3 + global::A.OTWB.B(1492464) + tmp;
tmp4 = tmp4 + global::A.OTWB.B(2226) + tmp;
tmp = global::A.OTWB.B(1534);
tmp2 += global::A.OTWB.B(1492493);
tmp3 = tmp3 + global::A.OTWB.B(1492516) + tmp;
tmp4 = tmp4 + global::A.OTWB.B(2226) + tmp;
            // Substring(2) drops the first two characters of the column, value and assignment
            // lists and Substring(5) the first five of tmp5 before Utils.I runs the insert.
            return DTO.SchoolAccreditation(await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(1721704), tmp2.Substring(2), tmp4.Substring(2), tmp3.Substring(2), tmp5.Substring(5).Replace(global::A.OTWB.B(1492606),global::A.OTWB.B(1492621))));
        }
    }
}
