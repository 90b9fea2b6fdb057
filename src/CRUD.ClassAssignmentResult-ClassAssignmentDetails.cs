/*
 * Creates, edits and deletes ClassAssignmentResults rows, and reads ClassAssignmentDetails lists
 * by id, student, teacher or class. Writes run BusinessLogic.ValidateBeforePost first. Edit and
 * delete then load the stored row through ClassAssignmentResultPOST. Every method hands a built
 * SQL text or fragment to a Utils helper and maps the reader through DTO.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Builds the column list (fields), value list (validationResult), column = value list
        /// (fieldValues) and condition (values) in step for the Utils.I call.
        /// </summary>
        public static async Task <List<ClassAssignmentResult>> Create(ClassAssignmentResult classAssignment)
        {
            await BusinessLogic.ValidateBeforePost(classAssignment, MyCode.Utils.CrudAction.Create);

            var fields = "";
            var values = "";
            var vals = "";
            var validationResult = "";
            var fieldValues = "";

            // ClassAssignmentSubmittedFK and StudentFK are the only columns placed in the
            // condition.
            vals = valNull(classAssignment.ClassAssignmentSubmittedFK.ToString(CultureInfo.InvariantCulture), true);
            values += " AND [ClassAssignmentSubmittedFK] = " + vals;
            validationResult += ", " + vals;
            fields += ", [ClassAssignmentSubmittedFK]";
            fieldValues += ", [ClassAssignmentSubmittedFK] = " + vals;

            vals = valNull(classAssignment.StudentFK.ToString(CultureInfo.InvariantCulture), true);
            values += " AND [StudentFK] = " + vals;
            validationResult += ", " + vals;
            fields += ", [StudentFK]";
            fieldValues += ", [StudentFK] = " + vals;

            vals = valNull(classAssignment.MarksAwarded.ToString(CultureInfo.InvariantCulture), true);
            validationResult += ", " + vals;
            fields += ", [MarksAwarded]";
            fieldValues += ", [MarksAwarded] = " + vals;

            vals = valNull(classAssignment.CreatedBy.ToString(), true);
            validationResult += ", " + vals;
            fields += ", [CreatedBy]";
            fieldValues += ", [CreatedBy] = " + vals;

            vals = valNull(ToDateString(classAssignment.CreatedOn));
            validationResult += ", " + vals;
            fields += ", [CreatedOn]";
            fieldValues += ", [CreatedOn] = " + vals;

            // UpdatedBy and UpdatedOn are always null and IsDeleted is always 0 for a new result,
            // whatever the object holds.
            vals = "null";
            validationResult += ", " + vals;
            fields += ", [UpdatedBy]";
            fieldValues += ", [UpdatedBy] = " + vals;

            vals = "null";
            validationResult += ", " + vals;
            fields += ", [UpdatedOn]";
            fieldValues += ", [UpdatedOn] = " + vals;

            vals = "0";
            validationResult += ", " + vals;
            fields += ", [IsDeleted]";
            fieldValues += ", [IsDeleted] = " + vals;

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ". For
            // example, 4 and 9 give "[ClassAssignmentSubmittedFK] = 4 AND [StudentFK] = 9".
            var reader = await MyCode.Utils.I("ClassAssignmentResults",
                     fields.Substring(2), validationResult.Substring(2), fieldValues.Substring(2),
                     values.Substring(5).Replace(",@", ","));
            return  DTO.ClassAssignmentResult(reader);

        }

        /// <summary>
        /// Returns null without calling Utils.K when no compared column differs from the stored
        /// row. Otherwise it sends only the changed columns, keyed by EntryID.
        /// </summary>
        public static async Task<List<ClassAssignmentResult>> Edit(ClassAssignmentResult classAssignment)
        {
            await BusinessLogic.ValidateBeforePost(classAssignment, MyCode.Utils.CrudAction.Edit);

            var fields = "";
            var values = "";
            var vals = "";
            var validationResult = "";
            ClassAssignmentResult original_Values;

            // The stored row must be loaded first, since every comparison below reads from
            // original_Values.
            var originalValue = await ClassAssignmentResultPOST(classAssignment);
            original_Values = originalValue;
            originalValue = null;

            vals = valNull(classAssignment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            values += " AND [EntryID] = " + vals;

            // validationResult holds the stored value's formatted text here; a column is added
            // only when the two strings differ.
            vals = valNull(classAssignment.ClassAssignmentSubmittedFK.ToString(CultureInfo.InvariantCulture), true);
            validationResult = valNull(original_Values.ClassAssignmentSubmittedFK.ToString(CultureInfo.InvariantCulture), true);
            if (vals != validationResult)
                fields += ", [ClassAssignmentSubmittedFK] = " + vals;

            vals = valNull(classAssignment.StudentFK.ToString(CultureInfo.InvariantCulture), true);
            validationResult = valNull(original_Values.StudentFK.ToString(CultureInfo.InvariantCulture), true);
            if (vals != validationResult)
                fields += ", [StudentFK] = " + vals;

            vals = valNull(classAssignment.MarksAwarded.ToString(CultureInfo.InvariantCulture), true);
            validationResult = valNull(original_Values.MarksAwarded.ToString(CultureInfo.InvariantCulture), true);
            if (vals != validationResult)
                fields += ", [MarksAwarded] = " + vals;

            vals = valNull(classAssignment.UpdatedBy.ToString(), true);
            validationResult = valNull(original_Values.UpdatedBy.ToString(), true);
            if (vals != validationResult)
                fields += ", [UpdatedBy] = " + vals;

            vals = valNull(ToDateString(classAssignment.UpdatedOn));
            validationResult = valNull(ToDateString(original_Values.UpdatedOn));
            if (vals != validationResult)
                fields += ", [UpdatedOn] = " + vals;

            vals = valNull(classAssignment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            validationResult = valNull(original_Values.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (vals != validationResult)
                fields += ", [IsDeleted] = " + vals;

            // Empty fields means nothing changed, so no update is sent.
            if (fields == "") return null;

            var reader = await MyCode.Utils.K("ClassAssignmentResults",
                     fields.Substring(2),
                     values.Substring(5).Replace(",@", ","));

            return DTO.ClassAssignmentResult(reader);

        }

        /// <summary>
        /// Returns the int produced by M for "[EntryID] = n". The stored row is still loaded first,
        /// so that call's checks apply before deleting.
        /// </summary>
        public static async Task<int> Delete(ClassAssignmentResult classAssignment)
        {
            await BusinessLogic.ValidateBeforePost(classAssignment, MyCode.Utils.CrudAction.Delete);


            var values = "";
            var fields = "";
            ClassAssignmentResult original_Values;

            var originalValue = await ClassAssignmentResultPOST(classAssignment);
            original_Values = originalValue;
            originalValue = null;
            fields = classAssignment.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(fields))
            {
                fields = "null";
            }

            // An int EntryID formats to digits, e.g. 8 gives the condition "[EntryID] = 8" after
            // Substring(5).
            values += " AND [EntryID] = " + fields;

            return await M("ClassAssignmentResults",
                     values.Substring(5).Replace(",@", ","));

        }
        /// <summary>
        /// id and type must each be "null" in any letter case, or parse as an int, before being
        /// placed unquoted into the EXEC text. A null id throws at ToLower.
        /// </summary>
        public static async Task <List<ClassAssignmentDetails>> ReadClassAssignment(string id, string type)
        {
            if (id.ToLower() != "null" && !int.TryParse(id, out int _))
            {
                throw new Exception("The Parameter id has invalid characters");
            }
            if (type.ToLower() != "null" && !int.TryParse(type, out int _))
            {
                throw new Exception("The Parameter type has invalid characters");
            }
            // Non-"null" values are the raw strings, so "42" is sent as 42 and "NULL" as a SQL
            // NULL.
            var reader = await V("EXEC spGetclassAssignment @classAssignmentID = " + id + ",@classAssignmentType = " + type);
            return  DTO.ClassAssignmentDetails(reader);
        }

        /// <summary>
        /// Arguments go to ClassAssignmentDetails.ALL in the order student, searchAssignmentState,
        /// classFK.
        /// </summary>
        public static async Task<List<ClassAssignmentDetails>> ClassAssignmentDetails(string student, int searchAssignmentState, int classFK)
        {
            var reader = await V(Models.ClassAssignmentDetails.ALL(student, searchAssignmentState, classFK));
            return  DTO.ClassAssignmentDetails(reader);
        }


        /// <summary>
        /// A null type throws at once. Otherwise type must be "null" or an int.
        /// </summary>
        public static async Task<List<ClassAssignmentDetails>> AllByTeacher(string id, string type, int teacherFK, int classFK, int searchAssignmentState)
        {
            if (type == null || (type.ToLower() != "null" && !int.TryParse(type, out int _)))
            {
                throw new Exception("The Parameter type has invalid characters");
            }
            // The filter matches non-deleted rows by creator and teacher. For example, type "42"
            // and teacherFK 3 append " AND ([CA].[IsDeleted] = 0 AND [CA].[CreatedBy] = 42) AND
            // [CA].[TeacherFK] = 3"; "null" turns the creator test into IS NULL.
            var reader = await V(Models.ClassAssignmentDetails.ALL(id, classFK, searchAssignmentState)
                + " AND ([CA].[IsDeleted] = 0 AND [CA].[CreatedBy]" + (type.ToLower() == "null" ? " IS NULL" : " = " + type) + ") AND [CA].[TeacherFK] = " + teacherFK.ToString(CultureInfo.InvariantCulture));
            return  DTO.ClassAssignmentDetails(reader);
        }

        public static async Task<List<ClassAssignmentDetails>> AllForSubmission(string id, int student, int classFK, string nextCommandExtent)
        {
            // The continuation text must pass IsFilterCondition; otherwise the method throws
            // before querying.
            if (!IsFilterCondition(nextCommandExtent)) throw new Exception("Invalid filter");
            var reader = await V(Models.ClassAssignmentDetails.ALL(id, student, classFK) + nextCommandExtent);
            return  DTO.ClassAssignmentDetails(reader);
        }

    }

}
