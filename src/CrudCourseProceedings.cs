/*
 * Reads, edits and deletes CourseProceedings rows by building SQL text and passing it to helper
 * routines, then mapping each returned reader through DTO.CourseProceedings. Edit and Delete both
 * run BusinessLogic.ValidateBeforePost first and then load the stored row through
 * CourseProceedings_By_ID. That method rejects a missing row, a row version mismatch, or an edit
 * by someone other than the creator unless one of its permission lookups allows it. Edit compares
 * each column old against new and sends only the changed assignments. The read overloads differ
 * only in how the query text is assembled.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CRUD stands for create, read, update and delete. And CRUD Operations refers to the functions or methods that relate to each of those concepts.
    /// </summary>
    public partial class CRUD
    {
        public static async Task<List<CourseProceedings>> Edit(CourseProceedings CourseProceedings)
        {
            await BusinessLogic.ValidateBeforePost(CourseProceedings, Utils.CrudAction.Edit);

            string strQ = "";
            string strQdtl = "";
            string strOldVal = "";
            string strNewVal = "";

            // Loading the old row also runs the version and ownership checks, so any failure
            // throws before anything is written.
            var OldRow = await CourseProceedings_By_ID(CourseProceedings);
            strNewVal = Utils.valNull(CourseProceedings.EntryID.ToString(), true);
            // The key goes into the condition text, not the assignment list, so EntryID is never
            // compared or changed here.
            strQdtl += "EntryID = " + strNewVal;

            // Numeric and flag fields pass true as the second valNull argument while text fields
            // do not, and both sides of each comparison use the same form so like values are
            // compared.
            strOldVal = Utils.valNull(OldRow.CourseSchedulingFK.ToString(), true);
            strNewVal = Utils.valNull(CourseProceedings.CourseSchedulingFK.ToString(), true);
            if (strOldVal != strNewVal)
                strQ += ", CourseSchedulingFK = " + strNewVal;

            strOldVal = Utils.valNull(OldRow.TopicName);
            strNewVal = Utils.valNull(CourseProceedings.TopicName);
            if (strOldVal != strNewVal)
                strQ += ", TopicName = " + strNewVal;

            strOldVal = Utils.valNull(OldRow.Summary);
            strNewVal = Utils.valNull(CourseProceedings.Summary);
            if (strOldVal != strNewVal)
                strQ += ", Summary = " + strNewVal;

            strOldVal = Utils.valNull(OldRow.UpdatedBy.ToString(), true);
            strNewVal = Utils.valNull(CourseProceedings.UpdatedBy.ToString(), true);
            if (strOldVal != strNewVal)
                strQ += ", UpdatedBy = " + strNewVal;

            // Dates are compared as the strings from Utils.ToDateString, so a change counts only
            // if it shows in that string form.
            strOldVal = Utils.valNull(Utils.ToDateString(OldRow.UpdatedOn));
            strNewVal = Utils.valNull(Utils.ToDateString(CourseProceedings.UpdatedOn));
            if (strOldVal != strNewVal)
                strQ += ", UpdatedOn = " + strNewVal;

            strOldVal = Utils.valNull(OldRow.IsDeleted.ToString(), true);
            strNewVal = Utils.valNull(CourseProceedings.IsDeleted.ToString(), true);
            if (strOldVal != strNewVal)
                strQ += ", IsDeleted = " + strNewVal;

            strOldVal = Utils.valNull(Utils.ToDateString(OldRow.ProceedingDate));
            strNewVal = Utils.valNull(Utils.ToDateString(CourseProceedings.ProceedingDate));
            if (strOldVal != strNewVal)
                strQ += ", ProceedingDate = " + strNewVal;

            if (strQ == "")
                return null; //No change, no update

            // Every assignment is added with a leading ", ", so Substring(2) drops the first one;
            // if only TopicName changed, strQ is ", TopicName = x" and "TopicName = x" is sent.
            // Single quotes in the condition text are doubled.
            SqlDataReader DRr = await ErpWeb.Services.MyCode.Utils.K("CourseProceedings", strQ.Substring(2), strQdtl.Substring(0).Replace("'", "''"));
            return DTO.CourseProceedings(DRr);
        }

        public static async Task<int> Delete(CourseProceedings CourseProceedings)
        {
            await BusinessLogic.ValidateBeforePost(CourseProceedings, Utils.CrudAction.Delete);

            string strQdtl = "";
            string PK;

            // OldRow is not read again; the call serves its checks, which throw on a missing row,
            // a stale version or a refused user.
            var OldRow = await CourseProceedings_By_ID(CourseProceedings);

            PK = CourseProceedings.EntryID.ToString();
            if (string.IsNullOrEmpty(PK))
                PK = "all";
            strQdtl += "EntryID = " + PK;
            return await ErpWeb.Services.MyCode.Utils.M("CourseProceedings", strQdtl.Substring(0).Replace("'", "''"));
        }

        public static async Task<CourseProceedings> CourseProceedings_By_ID(CourseProceedings CourseProceedings)
        {
            var GetRecordsById = await CRUD.CourseProceedings(CourseProceedings.EntryID);
            // Exactly one row must come back; both zero rows and several rows raise
            // InvalidCurrentRowVersion.
            if (!(GetRecordsById != null && GetRecordsById.Count == 1))
                throw new Exception(Errors.InvalidCurrentRowVersion);
            var OldRow = GetRecordsById[0];
            // The caller's SysRowVersion must equal the stored one, so a change based on an
            // outdated read fails with DataConflict.
            if (!(OldRow.SysRowVersion == CourseProceedings.SysRowVersion))
                throw new Exception(Errors.DataConflict);

            // Ownership checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ; otherwise the row is returned at once.
            if (CourseProceedings.UpdatedBy.HasValue && OldRow.CreatedBy.HasValue && OldRow.CreatedBy.Value != CourseProceedings.UpdatedBy.Value)
            {
                // If Config holds a row for the updater's id or any of the fixed ids listed, the
                // change is allowed without further checks.
                var GetApprovedRowsByFK = await DTO.Config("LookupEntryID in (" + CourseProceedings.UpdatedBy.Value.ToString()
                    + ",1353,1363,1364,1393)");
                if (GetApprovedRowsByFK == null || GetApprovedRowsByFK.Count == 0)
                {
                    var GetRecordsByFK = await DTO.UserData(
                        "Select top 1 * from UserData with(nolock) where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "all") +
                        " and SysSessionID = " + Utils.GetSessionValue(Sessions.SessionID, "all") +
                        " and UserID = " + OldRow.CreatedBy.Value.ToString() +
                        " order by EntryID desc "
                        );
                    // Only an active, non-deleted UserData row for the current session and the
                    // creator leads to the manager check; without such a row the change passes.
                    if (GetRecordsByFK != null && GetRecordsByFK.Count > 0 && GetRecordsByFK[0].IsActive && !GetRecordsByFK[0].IsDeleted)
                    {
                        DataTable IsCostCenterManager = await Utils.GetDTAsync("select top 1 UserID from vw_UserProfile_RolesAndMrg where MrgForUserID = " + CourseProceedings.UpdatedBy.Value.ToString() + " and UserID = " + OldRow.CreatedBy.Value.ToString() + " and (RoleName in ('HR Professional','HR Recruitment','Operations Leader') or UserPositionNameFK = '21257') "
                                        );
                        // The change is refused unless the view returns a nonzero user showing the
                        // updater as manager of the creator with one of the listed roles or
                        // position.
                        if (IsCostCenterManager == null || IsCostCenterManager.Rows.Count == 0 || IsCostCenterManager.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Sorry, the owner only can update his profile.");
                        }
                        IsCostCenterManager = null;
                    }
                }
            }

            return OldRow;
        }

        public static async Task<List<CourseProceedings>> CourseProceedings()
        {
            // Reads the default page through the same ALL query builder, with an empty request and
            // the default page number and size.
            SqlDataReader DRr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourseProceedings.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourseProceedings(DRr);
        }

        public static async Task<List<CourseProceedings>> CourseProceedings(int PK)
        {
            // Calls the select-by-key procedure, and CourseProceedings_By_ID depends on it
            // returning exactly one row for an existing key.
            SqlDataReader DRr = await ErpWeb.Services.MyCode.Utils.V("spCourseProceedings_SelectByPK " + PK.ToString());
            return DTO.CourseProceedings(DRr);
        }

        public static async Task<List<CourseProceedings>> CourseProceedings(string request, int PageNumber, int PageSize)
        {
            SqlDataReader DRr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourseProceedings.ALL(request, PageNumber, PageSize));
            return DTO.CourseProceedings(DRr);
        }

        public static async Task<List<CourseProceedings>> CourseProceedings(string CN, string CV, string CD, int skip, int take)
        {
            // Each of CN, CV and CD may be "all" in any letter case; otherwise CN must parse as an
            // integer, CV must be at most 200 characters long, and CD must parse as a date.
            if (CN.ToLower() != "all" && !int.TryParse(CN, out int _intCN))
                throw new Exception("Invalid CN value.");
            if (CV.ToLower() != "all" && CV.Length > 200)
                throw new Exception("Invalid CV value.");
            if (CD.ToLower() != "all" && !DateTime.TryParse(CD, out DateTime _dateCD))
                throw new Exception("Invalid CD value.");

            SqlDataReader DRr = await ErpWeb.Services.MyCode.Utils.V(
                "spCourseProceedings_SelectByCC " + CN + "," +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(CV) + "," +
                "'" + CD + "'");
            return DTO.CourseProceedings(DRr);
        }

        public static async Task<List<CourseProceedings>> CourseProceedings(string CN, int SchedulingID, int take, string QS)
        {
            // QS is appended to the query only after IsFilterCondition accepts it.
            if (!IsFilterCondition(QS)) throw new Exception("Invalid filter");
            SqlDataReader DRr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourseProceedings.ALL(CN, SchedulingID, take) + QS);
            return DTO.CourseProceedings(DRr);
        }

        public static async Task<List<CourseProceedings>> CourseProceedings(string CN, string CV, int skip, int SchedulingID, int take)
        {
            // Results come newest first: with skip 20 and take 10, rows 21 to 30 by descending
            // EntryID are returned, and take is also passed to ALL.
            SqlDataReader DRr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourseProceedings.ALL(CN, SchedulingID, take) + " and CreatedBy = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(CV) + " Order by EntryID desc OFFSET " + skip.ToString() + " ROWS FETCH NEXT " + take.ToString() + " ROWS ONLY");
            return DTO.CourseProceedings(DRr);
        }
    }
}
