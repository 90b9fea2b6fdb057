using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // 編集者が作成者でなく、権限もない場合は例外を返す
        private static async Task<CourseResults> Update(CourseResults oCourseResults)
        {
            var l = await CourseResults(oCourseResults.EntryID);
            if (l == null || !(l.Count == 1))
            {
                throw new Exception("Failed to upload - the entry i asked to update does not exist: ");
            }

            var oRecInFile = l[0];
            //'--check read access autherity for edit
            if (oRecInFile.SysRowVersion != oCourseResults.SysRowVersion) throw new Exception("DB컨컴바전투 例外処理 20221031112101 DB行バージョン不整合エラーです"); //'DB行バージョン不整合エラーです
            if ((oCourseResults.UpdatedBy.HasValue) && (oRecInFile.CreatedBy.HasValue) && (oRecInFile.CreatedBy.Value != oCourseResults.UpdatedBy.Value))
            {//    '--編集者が作成者でない場合
                var l2 = await DTO.Config("l.StaffFK=" + oCourseResults.UpdatedBy.Value.ToString() + ""); //'編集者を調べる
                if (l2 != null && l2.Count > 0) return oRecInFile;

                var l3 = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "" + oRecInFile.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                if ((l3 != null) && ((l3.Count > 0) && (l3[0].IsActive) && (!l3[0].IsDeleted)))
                {
                    var dtR = await Utils.GetDTAsync("SELECT [TableOutputAccessRole] as TableOutputAccessRole FROM [Role] where [RoleEntryID] IN (" + oCourseResults.UpdatedBy.Value.ToString() + ", " + oRecInFile.CreatedBy.Value.ToString() + ") AND [RoleTableName] = 'SchoolCourseRegistration'", false, "", "");
                    if ((dtR is null) || (dtR.Rows.Count == 0) || (dtR.Rows[0][0].ToString() == ("0")))
                    {
                        throw new Exception("Failed to upload - you are not authorized to update this");
                    }
                }
            }

            return oRecInFile;
        }

        // Inserts the record and returns it.
        public static async Task<List<CourseResults>> Create(CourseResults oCourseResults)
        {
            await BusinessLogic.ValidateBeforePost(oCourseResults, Utils.CrudAction.Create);

            var strSet = ""; var strField = ""; var strValue = ""; var strWhere = "";

            var valSchoolCourseRegistrationFK = Utils.valNull(oCourseResults.SchoolCourseRegistrationFK.ToString(CultureInfo.InvariantCulture), true);
            strWhere += " AND [SchoolCourseRegistrationFK] = " + valSchoolCourseRegistrationFK; strValue += ", " + valSchoolCourseRegistrationFK; strField += ",[SchoolCourseRegistrationFK]"; strSet += ",[SchoolCourseRegistrationFK]=" + valSchoolCourseRegistrationFK; //-- unique modify
            var valExamDate = Utils.valNull(Utils.ToDateString(oCourseResults.ExamDate));
            strWhere += " AND [ExamDate] = " + valExamDate; strValue += ", " + valExamDate; strField += ",[ExamDate]"; strSet += ",[ExamDate]=" + valExamDate; //-- unique modify
            var valMarkScored = Utils.valNull(oCourseResults.MarkScored.ToString(CultureInfo.InvariantCulture), true);
            strValue += ", " + valMarkScored; strField += ",[MarkScored]"; strSet += ",[MarkScored]=" + valMarkScored;
            var valCreatedBy = Utils.valNull(oCourseResults.CreatedBy.ToString(), true);
            strValue += ", " + valCreatedBy; strField += ",[CreatedBy]"; strSet += ",[CreatedBy]=" + valCreatedBy;
            var valCreatedOn = Utils.valNull(Utils.ToDateString(oCourseResults.CreatedOn));
            strValue += ", " + valCreatedOn; strField += ",[CreatedOn]"; strSet += ",[CreatedOn]=" + valCreatedOn;
            strValue += ", " + "NULL"; strField += "," + "[UpdatedBy]"; strSet += "," + "[UpdatedBy]=" + "NULL"; //-- just leave a tempolary value
            strValue += ", " + "NULL"; strField += "," + "[UpdatedOn]"; strSet += "," + "[UpdatedOn]=" + "NULL"; //-- just leave a tempolary value
            strValue += ", " + "0"; strField += "," + "[IsDeleted]"; strSet += "," + "[IsDeleted]=" + "0"; //-- just leave a tempolary value

            SqlDataReader dt;
            dt = await Utils.I("CourseResults", strField.Substring(1), strValue.Substring(2), strSet.Substring(1), strWhere.Substring(5).Replace("],", "]="));
            return DTO.CourseResults(dt);
        }


        // database update if differet.
        public static async Task<List<CourseResults>> Edit(CourseResults oCourseResults)
        {
            await BusinessLogic.ValidateBeforePost(oCourseResults, Utils.CrudAction.Edit);

            var strSet = ""; string strWhere = "";

            var oRecInFile = await Update(oCourseResults);

            var valOEntryID = Utils.valNull(oCourseResults.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strWhere += " AND [EntryID] = " + valOEntryID; //-- Primay key is comparing
            var valOSchoolCourseRegistrationFK = Utils.valNull(oCourseResults.SchoolCourseRegistrationFK.ToString(CultureInfo.InvariantCulture), true);
            var valRSchoolCourseRegistrationFK = Utils.valNull(oRecInFile.SchoolCourseRegistrationFK.ToString(CultureInfo.InvariantCulture), true);
            if (valOSchoolCourseRegistrationFK != valRSchoolCourseRegistrationFK) strSet += ",[SchoolCourseRegistrationFK]=" + valOSchoolCourseRegistrationFK;
            var valOExamDate = Utils.valNull(Utils.ToDateString(oCourseResults.ExamDate));
            var valRExamDate = Utils.valNull(Utils.ToDateString(oRecInFile.ExamDate));
            if (valOExamDate != valRExamDate) strSet += ",[ExamDate]=" + valOExamDate;
            var valOMarkScored = Utils.valNull(oCourseResults.MarkScored.ToString(CultureInfo.InvariantCulture), true);
            var valRMarkScored = Utils.valNull(oRecInFile.MarkScored.ToString(CultureInfo.InvariantCulture), true);
            if (valOMarkScored != valRMarkScored) strSet += ",[MarkScored]=" + valOMarkScored;
            var valOUpdatedBy = Utils.valNull(oCourseResults.UpdatedBy.ToString(), true);
            var valRUpdatedBy = Utils.valNull(oRecInFile.UpdatedBy.ToString(), true);
            if (valOUpdatedBy != valRUpdatedBy) strSet += ",[UpdatedBy]=" + valOUpdatedBy;
            var valOUpdatedOn = Utils.valNull(Utils.ToDateString(oCourseResults.UpdatedOn));
            var valRUpdatedOn = Utils.valNull(Utils.ToDateString(oRecInFile.UpdatedOn));
            if (valOUpdatedOn != valRUpdatedOn) strSet += ",[UpdatedOn]=" + valOUpdatedOn;
            var valOIsDeleted = Utils.valNull(oCourseResults.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            var valRIsDeleted = Utils.valNull(oRecInFile.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valOIsDeleted != valRIsDeleted) strSet += ",[IsDeleted]=" + valOIsDeleted;

            if (strSet == "") return null;

            var dt = await Utils.K("CourseResults", strSet.Substring(1), strWhere.Substring(5).Replace("],", "]="));
            return DTO.CourseResults(dt);
        }

        // Delete a specific CourseResults record from the database.
        public static async Task<int> DeleteCourseResults(CourseResults oCourseResults)
        {
            await BusinessLogic.ValidateBeforePost(oCourseResults, Utils.CrudAction.Delete);

            var strWhere = "";
            var oRecInFile = await Update(oCourseResults);
            var stEntryID = oCourseResults.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(stEntryID)) stEntryID = "NULL";
            strWhere += " AND [EntryID] = " + stEntryID;

            var dt = await Utils.M("CourseResults", strWhere.Substring(5).Replace("],", "]="));

            return dt;
        }

        #if REPEAT // built in CRUD.CoursePrerequisite.cs
        public static async Task<List<CoursePrerequisite>> CoursePrerequisite(string strWhere, int iqueryPageSize, int iqueryPageNumber)
        {
            var dt = await Utils.V(Models.CoursePrerequisite.ALL(strWhere, iqueryPageNumber, iqueryPageSize));
            return DTO.CoursePrerequisite(dt);
        }
        #endif

        public static async Task<List<CoursePrerequisite>> CoursePrerequisite(string strWhere, string strField, int iValue, int iqueryPageSize, int iqueryPageNumber)
        {
            var dt = await Utils.V(Models.CoursePrerequisite.ALL(strWhere, iqueryPageNumber, iqueryPageSize) + "" + strField + "" + iValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CoursePrerequisite(dt);
        }

        public static async Task<List<CoursePrerequisite>> CoursePrerequisite(string strWhere, int iqueryPageSize = 200, int iqueryPageNumber = 1, string strAppend = "")
        {
            if (!IsFilterCondition(strAppend)) throw new Exception("Invalid filter");
            var dt = await Utils.V(Models.CoursePrerequisite.ALL(strWhere, iqueryPageNumber, iqueryPageSize) + strAppend);
            return DTO.CoursePrerequisite(dt);
        }

        public static async Task<List<CourseResults>> CourseResults(int EntryID)
        {
            return DTO.CourseResults(await Utils.V("SELECT * FROM [dbo].[tbCourseResults] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
