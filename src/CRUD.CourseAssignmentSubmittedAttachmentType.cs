/*
 * Create, Update and Delete for CourseAssignmentSubmittedAttachmentType, each first running
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Create builds column, value and
 * SET lists plus a name filter for Utils.I. Update and Delete first call
 * CourseAssignmentSubmittedAttachmentType_Add to reload the stored row and enforce its version and
 * cross-user rules. Update then sends only changed columns through Utils.K, and Delete calls
 * Utils.M with the key.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>Inserts a record in the database. Returns the inserted record with ID.</summary>
        public static async Task<List<CourseAssignmentSubmittedAttachmentType>> Create(CourseAssignmentSubmittedAttachmentType pCourseAssignmentSubmittedAttachmentType)
        {
            // A validation failure throws before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(pCourseAssignmentSubmittedAttachmentType, Utils.CrudAction.Create);

            // names, entries and data are the column, value and SET lists; exception holds each
            // formatted value in turn.
            string names = "", entries = "", data = "", exception = "";

            // 0
            string p0 = "";
            // The name is the only field added to p0, so the filter handed to Utils.I matches on
            // the name alone.
            exception = Utils.valNull(pCourseAssignmentSubmittedAttachmentType.CourseAssignmentSubmittedAttachmentTypeName);
            p0 += " AND CourseAssignmentSubmittedAttachmentTypeName=" + exception;
            names += ",[CourseAssignmentSubmittedAttachmentTypeName]";
            entries += "," + exception;
            data += ", CourseAssignmentSubmittedAttachmentTypeName=" + exception;

            // 1
            exception = Utils.valNull(pCourseAssignmentSubmittedAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            names += ",[IsRequired]";
            entries += "," + exception;
            data += ", IsRequired=" + exception;

            // 2
            exception = Utils.valNull(pCourseAssignmentSubmittedAttachmentType.CreatedBy.ToString(), true);
            names += ",[CreatedBy]";
            entries += "," + exception;
            data += ", CreatedBy=" + exception;

            // 3
            exception = Utils.valNull(Utils.ToDateString(pCourseAssignmentSubmittedAttachmentType.CreatedOn));
            names += ",[CreatedOn]";
            entries += "," + exception;
            data += ", CreatedOn=" + exception;

            // 4
            exception = "null";
            // On insert, UpdatedBy and UpdatedOn are written as SQL null and IsDeleted as 0,
            // whatever the object holds.
            names += ",[UpdatedBy]";
            entries += "," + exception;
            data += ", UpdatedBy=" + exception;

            // 5
            exception = "null";
            names += ",[UpdatedOn]";
            entries += "," + exception;
            data += ", UpdatedOn=" + exception;

            // 6
            exception = "0";
            names += ",[IsDeleted]";
            entries += "," + exception;
            data += ", IsDeleted=" + exception + "";

            // Substring(1) strips the leading commas from names and entries, Substring(2) strips
            // ", " from data, and Substring(5) strips " AND " from p0. Dots are removed from the
            // filter before the call.
            var row = await Utils.I("[CourseAssignmentSubmittedAttachmentType]", names.Substring(1), entries.Substring(1), data.Substring(2), p0.Substring(5).Replace(".", ""));
            return DTO.CourseAssignmentSubmittedAttachmentType(row);
        }

        /// <summary>Updates a record in the database based on the CourseAssignmentSubmittedAttachmentType object 
        ///  value for the primary key. Empty parameters do not update or change the saved 
        ///  data value. Returns the updated record with ID.</summary>
        public static async Task<List<CourseAssignmentSubmittedAttachmentType>> Update(CourseAssignmentSubmittedAttachmentType pCourseAssignmentSubmittedAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(pCourseAssignmentSubmittedAttachmentType, Utils.CrudAction.Edit);

            string val = "", data = "", exception = "";

            // Reloads the stored row. A missing, duplicated or stale record, or a refused
            // cross-user edit, throws here before anything changes.
            CourseAssignmentSubmittedAttachmentType original = await CourseAssignmentSubmittedAttachmentType_Add(pCourseAssignmentSubmittedAttachmentType);

            exception = Utils.valNull(pCourseAssignmentSubmittedAttachmentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            val += "," + exception;

            // 0
            exception = Utils.valNull(pCourseAssignmentSubmittedAttachmentType.CourseAssignmentSubmittedAttachmentTypeName);
            string originalString = Utils.valNull(original.CourseAssignmentSubmittedAttachmentTypeName);
            // Each field compares the new formatted text with the stored one, and only differences
            // enter the SET list. For example, if only IsRequired changes from False to True, data
            // becomes ", IsRequired=" plus the formatted new value.
            if (exception != originalString) data += ", CourseAssignmentSubmittedAttachmentTypeName=" + exception;

            // 1
            exception = Utils.valNull(pCourseAssignmentSubmittedAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string exceptionBool = Utils.valNull(original.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (exception != exceptionBool) data += ", IsRequired=" + exception;

            // 2
            exception = Utils.valNull(pCourseAssignmentSubmittedAttachmentType.UpdatedBy.ToString(), true);
            originalString = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (exception != originalString) data += ", UpdatedBy=" + exception;

            // 3
            exception = Utils.valNull(Utils.ToDateString(pCourseAssignmentSubmittedAttachmentType.UpdatedOn));
            originalString = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (exception != originalString) data += ", UpdatedOn=" + exception;

            // 4
            exception = Utils.valNull(pCourseAssignmentSubmittedAttachmentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            exceptionBool = Utils.valNull(original.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (exception != exceptionBool) data += ", IsDeleted=" + exception;
            // When nothing differs, no query runs and null is returned instead of a list, so
            // callers must handle null.
            if (data == "") return null;

            // data.Substring(2) removes the leading ", " before the SET list is sent to Utils.K.
            var row = await Utils.K("[CourseAssignmentSubmittedAttachmentType]", data.Substring(2), val.Substring(5).Replace(".", ""));
            return DTO.CourseAssignmentSubmittedAttachmentType(row);
        }

        /// <summary>Deletes a record in the database based on the CourseAssignmentSubmittedAttachmentType 
        ///  object value for the primary key. Returns the number of rows deleted.</summary>
        public static async Task<int> Delete(CourseAssignmentSubmittedAttachmentType pCourseAssignmentSubmittedAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(pCourseAssignmentSubmittedAttachmentType, Utils.CrudAction.Delete);

            string val = "", exception = "";

            // The reload throws before the delete runs when the record is missing, duplicated,
            // stale, or may not be edited by this user.
            CourseAssignmentSubmittedAttachmentType original = await CourseAssignmentSubmittedAttachmentType_Add(pCourseAssignmentSubmittedAttachmentType);

            // 0
            exception = pCourseAssignmentSubmittedAttachmentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(exception)) exception = "null";
            val += "," + exception;

            return await Utils.M("[CourseAssignmentSubmittedAttachmentType]", val.Substring(5).Replace(".", ""));
        }
    }
}
