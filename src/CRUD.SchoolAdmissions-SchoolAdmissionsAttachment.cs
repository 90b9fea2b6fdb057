using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Globalization;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Class CRUD holds the data access methods for school admissions and their attachments.
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Method SchoolAdmissionsCompletedList returns the SchoolAdmissions entities of a user and a class.
        /// </summary>
        /// <param name="UserID">A string holding the UserID of the current user, or "null".</param>
        /// <param name="ClassID">A string holding the ClassID of the current class, or "null".</param>
        /// <returns>Method SchoolAdmissionsCompletedList returns a List containing the SchoolAdmissions entities.</returns>
        public static async Task<List<SchoolAdmissions>> SchoolAdmissionsCompletedList(string UserID, string ClassID)
        {
            int intUserID;
            int intClassID;

            if (UserID.ToLower() != "null")
                if (!int.TryParse(UserID, out intUserID))
                    throw new Exception("Invalid UserID.");

            if (ClassID.ToLower() != "null")
                if (!int.TryParse(ClassID, out intClassID))
                    throw new Exception("Invalid ClassID.");

            var rdr = await Utils.V("SELECT * FROM SelectedSchools WHERE UserID = " + UserID + " AND ClassID = " + ClassID);

            return DTO.SchoolAdmissions(rdr);
        }

        /// <summary>
        /// Method SchoolAdmissionsList returns a list of SchoolAdmissions entities.
        /// </summary>
        /// <param name="ID">The ID of the entries to read.</param>
        /// <param name="UserID">An int representing the UserID of the current user.</param>
        /// <param name="ClassID">An int representing the ClassID of the current class.</param>
        /// <returns>Method SchoolAdmissionsList returns a List containing the SchoolAdmissions entities.</returns>
        public static async Task<List<SchoolAdmissions>> SchoolAdmissionsList(string ID, int UserID, int ClassID)
        {
            var rdr = await Utils.V(Models.SchoolAdmissions.ALL(ID, UserID, ClassID));

            return DTO.SchoolAdmissions(rdr);
        }

        /// <summary>
        /// Method SchoolAdmissionsListBySchool returns a list of SchoolAdmissions entities filtered by
        /// the school ID and the user ID.
        /// </summary>
        /// <param name="ID">The ID of the entries to read.</param>
        /// <param name="SchoolID">The school ID to filter by.</param>
        /// <param name="UserID">The user ID to filter by.</param>
        /// <param name="CurrentUserID">An int representing the UserID of the current user.</param>
        /// <param name="ClassID">An int representing the ClassID of the current class.</param>
        /// <returns>Method SchoolAdmissionsListBySchool returns a List containing the SchoolAdmissions entities.</returns>
        public static async Task<List<SchoolAdmissions>> SchoolAdmissionsListBySchool(string ID, string SchoolID, int UserID, int CurrentUserID, int ClassID)
        {
            int intSchoolID;
            string strSchoolID = int.TryParse(SchoolID, out intSchoolID) ? intSchoolID.ToString(CultureInfo.InvariantCulture) : "null";

            var rdr = await Utils.V(Models.SchoolAdmissions.ALL(ID, CurrentUserID, ClassID) + " AND SchoolID = " + strSchoolID + " AND UserID = " + UserID.ToString(CultureInfo.InvariantCulture));

            return DTO.SchoolAdmissions(rdr);
        }

        /// <summary>
        /// Method SchoolAdmissionsFilteredList returns a list of filtered SchoolAdmissions entities.
        /// </summary>
        /// <param name="ID">The ID of the entries to read.</param>
        /// <param name="UserID">An int representing the UserID of the current user.</param>
        /// <param name="ClassID">An int representing the ClassID of the current class.</param>
        /// <param name="strFilter">A string containing the filtering criteria.</param>
        /// <returns>Method SchoolAdmissionsFilteredList returns a List containing the SchoolAdmissions entities.</returns>
        public static async Task<List<SchoolAdmissions>> SchoolAdmissionsFilteredList(string ID, int UserID, int ClassID, string strFilter)
        {
            if (!IsFilterCondition(strFilter)) throw new Exception("Invalid filter");
            var rdr = await Utils.V(Models.SchoolAdmissions.ALL(ID, UserID, ClassID) + strFilter);

            return DTO.SchoolAdmissions(rdr);
        }

        /// <summary>
        /// Method PostSchoolAdmissionsAttachment posts a new SchoolAdmissionsAttachment entity.
        /// </summary>
        /// <param name="SchoolAdmissionsAttachment">A reference to the SchoolAdmissionsAttachment
        /// entity posted in request and that will be added to the database.</param>
        /// <returns>Method PostSchoolAdmissionsAttachment returns a List of SchoolAdmissionsAttachment</returns>
        public static async Task<List<SchoolAdmissionsAttachment>> PostSchoolAdmissionsAttachment(SchoolAdmissionsAttachment SchoolAdmissionsAttachment)
        {
            await BusinessLogic.ValidateBeforePost(SchoolAdmissionsAttachment, Utils.CrudAction.Create);

            // initialize variables
            string strColumns = "";
            string strWhere = "";
            string strref = "";
            string strValues = "";
            string strSet = "";

            strref = Utils.valNull(SchoolAdmissionsAttachment.SchoolAdmissionsFK.ToString(CultureInfo.InvariantCulture), true);
            strWhere += " AND SchoolAdmissionsFK = " + strref;
            strColumns += ", SchoolAdmissionsFK";
            strValues += ", " + strref;
            strSet += ", SchoolAdmissionsFK = " + strref;

            strref = Utils.valNull(SchoolAdmissionsAttachment.Filename);
            strWhere += " AND Filename = " + strref;
            strColumns += ", Filename";
            strValues += ", " + strref;
            strSet += ", Filename = " + strref;

            strref = Utils.valNull(SchoolAdmissionsAttachment.FileSize.ToString(), true);
            strColumns += ", FileSize";
            strValues += ", " + strref;
            strSet += ", FileSize = " + strref;

            strref = Utils.valNull(SchoolAdmissionsAttachment.MimeType);
            strColumns += ", MimeType";
            strValues += ", " + strref;
            strSet += ", MimeType = " + strref;

            strref = Utils.valNull(SchoolAdmissionsAttachment.Notes);
            strColumns += ", Notes";
            strValues += ", " + strref;
            strSet += ", Notes = " + strref;

            strref = Utils.valNull(SchoolAdmissionsAttachment.AttachmentType.ToString(), true);
            strColumns += ", AttachmentType";
            strValues += ", " + strref;
            strSet += ", AttachmentType = " + strref;

            strref = Utils.valNull(SchoolAdmissionsAttachment.CreatedBy.ToString(), true);
            strColumns += ", CreatedBy";
            strValues += ", " + strref;
            strSet += ", CreatedBy = " + strref;

            strref = Utils.valNull(Utils.ToDateString(SchoolAdmissionsAttachment.CreatedOn));
            strColumns += ", CreatedOn";
            strValues += ", " + strref;
            strSet += ", CreatedOn = " + strref;

            strref = "null";
            strColumns += ", UpdatedBy";
            strValues += ", " + strref;
            strSet += ", UpdatedBy = " + strref;

            strref = "null";
            strColumns += ", UpdatedOn";
            strValues += ", " + strref;
            strSet += ", UpdatedOn = " + strref;

            strref = "0";
            strColumns += ", IsDeleted";
            strValues += ", " + strref;
            strSet += ", IsDeleted = " + strref;

            // Build the SQL string
            var rdr = await Utils.I("SchoolAdmissionsAttachment", strColumns.Substring(2), strValues.Substring(2), strSet.Substring(2), strWhere.Substring(5));

            return DTO.SchoolAdmissionsAttachment(rdr);
        }

        /// <summary>
        /// Method PutSchoolAdmissionsAttachment puts an existing modified SchoolAdmissionsAttachment entity into the database with 
        /// its new values.
        /// </summary>
        /// <param name="SchoolAdmissionsAttachment">A reference to the SchoolAdmissionsAttachment
        /// entity posted in request and that will be modified to database.</param>
        /// <returns>Method PutSchoolAdmissionsAttachment returns a List of SchoolAdmissionsAttachment, or null if nothing has changed</returns>
        public static async Task<List<SchoolAdmissionsAttachment>> PutSchoolAdmissionsAttachment(SchoolAdmissionsAttachment SchoolAdmissionsAttachment)
        {
            await BusinessLogic.ValidateBeforePost(SchoolAdmissionsAttachment, Utils.CrudAction.Edit);

            // initialize variables
            string strSet = "";
            string strWhere = "";
            string strref = "";

            var OrigSchoolAdmissionsAttachment = await GetSchoolAdmissionsAttachment(SchoolAdmissionsAttachment);

            strref = Utils.valNull(SchoolAdmissionsAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strWhere += " AND EntryID = " + strref;

            strref = Utils.valNull(SchoolAdmissionsAttachment.SchoolAdmissionsFK.ToString(CultureInfo.InvariantCulture), true);
            string strOrigFK = Utils.valNull(OrigSchoolAdmissionsAttachment.SchoolAdmissionsFK.ToString(CultureInfo.InvariantCulture), true);
            if (strref != strOrigFK)
                strSet += ", SchoolAdmissionsFK = " + strref;

            strref = Utils.valNull(SchoolAdmissionsAttachment.Filename);
            string strOrigStr = Utils.valNull(OrigSchoolAdmissionsAttachment.Filename);
            if (strref != strOrigStr)
                strSet += ", Filename = " + strref;

            strref = Utils.valNull(SchoolAdmissionsAttachment.FileSize.ToString(), true);
            strOrigStr = Utils.valNull(OrigSchoolAdmissionsAttachment.FileSize.ToString(), true);
            if (strref != strOrigStr)
                strSet += ", FileSize = " + strref;

            strref = Utils.valNull(SchoolAdmissionsAttachment.MimeType);
            strOrigStr = Utils.valNull(OrigSchoolAdmissionsAttachment.MimeType);
            if (strref != strOrigStr)
                strSet += ", MimeType = " + strref;

            strref = Utils.valNull(SchoolAdmissionsAttachment.Notes);
            strOrigStr = Utils.valNull(OrigSchoolAdmissionsAttachment.Notes);
            if (strref != strOrigStr)
                strSet += ", Notes = " + strref;

            strref = Utils.valNull(SchoolAdmissionsAttachment.AttachmentType.ToString(), true);
            strOrigStr = Utils.valNull(OrigSchoolAdmissionsAttachment.AttachmentType.ToString(), true);
            if (strref != strOrigStr)
                strSet += ", AttachmentType = " + strref;

            strref = Utils.valNull(SchoolAdmissionsAttachment.UpdatedBy.ToString(), true);
            strOrigStr = Utils.valNull(OrigSchoolAdmissionsAttachment.UpdatedBy.ToString(), true);
            if (strref != strOrigStr)
                strSet += ", UpdatedBy = " + strref;

            strref = Utils.valNull(Utils.ToDateString(SchoolAdmissionsAttachment.UpdatedOn));
            strOrigStr = Utils.valNull(Utils.ToDateString(OrigSchoolAdmissionsAttachment.UpdatedOn));
            if (strref != strOrigStr)
                strSet += ", UpdatedOn = " + strref;

            strref = Utils.valNull(SchoolAdmissionsAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strOrigStr = Utils.valNull(OrigSchoolAdmissionsAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strref != strOrigStr)
                strSet += ", IsDeleted = " + strref;

            // if nothing has changed, don't set new record
            if (strSet == "")
                return null;

            // build the string to actually put the new record
            var rdr = await Utils.K("SchoolAdmissionsAttachment", strSet.Substring(2), strWhere.Substring(5).Replace("''", "'"));

            return DTO.SchoolAdmissionsAttachment(rdr);
        }

        /// <summary>
        /// Method DeleteSchoolAdmissionsAttachment performs a delete on an existing SchoolAdmissionsAttachment entity.
        /// </summary>
        /// <param name="SchoolAdmissionsAttachment">A reference to the SchoolAdmissionsAttachment
        /// entity posted in request and that will be deleted from the database.</param>
        /// <returns>Method DeleteSchoolAdmissionsAttachment returns an int representing the number of records deleted.</returns>
        public static async Task<int> DeleteSchoolAdmissionsAttachment(SchoolAdmissionsAttachment SchoolAdmissionsAttachment)
        {
            await BusinessLogic.ValidateBeforePost(SchoolAdmissionsAttachment, Utils.CrudAction.Delete);

            string strWHERE = "";
            string strEntryID;
            var currentSchoolAdmissionsAttachment = await GetSchoolAdmissionsAttachment(SchoolAdmissionsAttachment);

            strEntryID = SchoolAdmissionsAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strEntryID))
                strEntryID = "null";
            strWHERE += " AND EntryID = " + strEntryID;

            return await Utils.M("SchoolAdmissionsAttachment", strWHERE.Substring(5).Replace("''", "'"));
        }

        /// <summary>
        /// Method GetSchoolAdmissionsAttachment gets an existing SchoolAdmissionsAttachment entity based on the ID that was passed in.
        /// </summary>
        /// <param name="SchoolAdmissionsAttachment">A reference to the SchoolAdmissionsAttachment
        /// entity posted in request used to look up the current item.</param>
        /// <returns>Method GetSchoolAdmissionsAttachment returns a SchoolAdmissionsAttachment entity</returns>
        private static async Task<SchoolAdmissionsAttachment> GetSchoolAdmissionsAttachment(SchoolAdmissionsAttachment SchoolAdmissionsAttachment)
        {
            List<SchoolAdmissionsAttachment> lstSchoolAdmissionsAttachment;
            SchoolAdmissionsAttachment retSchoolAdmissionsAttachment;

            var rdr = await Utils.V(string.Format(SchoolAdmissionsAttachment._SelectSQL, "@EntryID"), new System.Data.SqlClient.SqlParameter("@EntryID", SchoolAdmissionsAttachment.EntryID));

            lstSchoolAdmissionsAttachment = DTO.SchoolAdmissionsAttachment(rdr);

            retSchoolAdmissionsAttachment = lstSchoolAdmissionsAttachment.First();

            return retSchoolAdmissionsAttachment;
        }
    }
}
