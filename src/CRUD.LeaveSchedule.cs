/*
 * Reads LeaveSchedule rows through several overloads, checks whether a LeaveSchedule edit is
 * allowed, and inserts LeaveScheduleAttachment rows. Each method builds SQL text for Utils.V or
 * Utils.I and maps the reader through DTO. The paged reads go through LeaveSchedule.ALL and can
 * append a column test or a caller condition, guarded by IsColumnName or IsFilterCondition.
 * LeaveScheduleUpdate uses the LeaveSchedule(int) read to fetch the stored row before its checks.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Data.SqlClient;
using System.Data;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.IO;
using ErpWeb.Services.MyCode;
using System.Net.Http.Headers;
using System.Net.Http;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Read
        public static async Task<List<LeaveSchedule>> LeaveSchedule(int Id)
        {

            List<LeaveSchedule> li;
            SqlDataReader dr = await MyCode.Utils.V("" + Id);
            li = DTO.LeaveSchedule(dr);

            return li;
        }

        /// <summary>
        /// Each argument is checked only when it is not empty: Field must parse as an integer and
        /// Value as a date, or an exception is thrown. A null argument throws at ToLower. Both are
        /// then appended after WHERE as they are.
        /// </summary>
        public static async Task<List<LeaveSchedule>> LeaveSchedule(string Field, string Value)
        {
            List<LeaveSchedule> li;
            int number;
            DateTime date;
            if (Field.ToLower() != "" && !int.TryParse(Field, out number))
                throw new Exception("Invalid number");
            if (Value.ToLower() != "" && !DateTime.TryParse(Value, out date))
                throw new Exception("Invalid date");

            SqlDataReader dr = await MyCode.Utils.V("SELECT * FROM dbo.tbLeaveSchedule WHERE " + Field + "" + Value);

            li = DTO.LeaveSchedule(dr);
            return li;
        }

        public static async Task<List<LeaveSchedule>> LeaveSchedule(string Field, string UserField, int UserValue, int Page, int PageSize)
        {
            List<LeaveSchedule> li;

            // UserField becomes part of the SQL, so IsColumnName must accept it; UserValue is an
            // int, so it adds only digits and possibly a minus sign.
            if (!IsColumnName(UserField)) throw new ArgumentException("Invalid column name.", nameof(UserField));
            SqlDataReader dr = await MyCode.Utils.V(Models.LeaveSchedule.ALL(Field, Page, PageSize) + " AND " + UserField + " = " + UserValue);
            li = DTO.LeaveSchedule(dr);
            return li;
        }
        #region Web API
        public static async Task<List<LeaveSchedule>> LeaveSchedule(string Field, int Page, int PageSize)
        {
            List<LeaveSchedule> li;
            SqlDataReader dr = await MyCode.Utils.V(Models.LeaveSchedule.ALL(Field, Page, PageSize));
            li = DTO.LeaveSchedule(dr);
            return li;
        }
        /// <summary>
        /// Suffix is appended verbatim, hence the IsFilterCondition guard before any query is sent.
        /// </summary>
        public static async Task<List<LeaveSchedule>> LeaveSchedule(string Field, int Page, int PageSize, string Suffix)
        {
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            List<LeaveSchedule> li;
            SqlDataReader dr = await MyCode.Utils.V(Models.LeaveSchedule.ALL(Field, Page, PageSize) + Suffix);
            li = DTO.LeaveSchedule(dr);
            return li;
        }
        /// <summary>
        /// Behaves like the filtered overload with an empty filter.
        /// </summary>
        public static async Task<List<LeaveSchedule>> LeaveSchedule(int Page, int PageSize)
        {
            List<LeaveSchedule> li;
            SqlDataReader dr = await MyCode.Utils.V(Models.LeaveSchedule.ALL("", Page, PageSize));
            li = DTO.LeaveSchedule(dr);
            return li;
        }

        /// <summary>
        /// Returns the stored row once the edit is judged allowed; it sends no update itself.
        /// Throws when the id does not yield exactly one row, when SysRowVersion differs, or when
        /// the rights checks below fail.
        /// </summary>
        public static async Task<LeaveSchedule> LeaveScheduleUpdate(LeaveSchedule r)
        {
            int Id = r.EntryID;
            //التحقق
            List<LeaveSchedule> li;
            
            li = await LeaveSchedule(Id);
            LeaveSchedule old;
            if (li != null && li.Count == 1)
            {
                old = li[0];
                //التحقق من البصمة
                if (old.SysRowVersion != r.SysRowVersion)
                    throw new Exception("This record has been changed by another user before you. Cancel your changes then try again");

                // The rights check runs only when UpdatedBy and CreatedBy are both set and differ.
                // A matching 'LeaveSchedule.EditOwn.Role' config row for the updater allows the
                // edit outright.
                if (r.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != r.UpdatedBy.Value)
                {
                    List<Config> li1 = await DTO.Config("Select * From Config where ConfigKey = 'LeaveSchedule.EditOwn.Role' AND ConfigValue in (select RaceNoLetter From UserData where EntryID = " + r.UpdatedBy.Value + ")");
                    if (li1 == null || li1.Count == 0)
                    {
                        List<UserData> li2 = await DTO.UserData("SELECT UserData.* FROM" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "AllowAssignPermissions, SessionID FROM UserData, Sessions WHERE UserData.EntryID = Sessions.UserEntryID AND SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "' UserData.UserId = " + old.CreatedBy.Value + " AND UserData.IsActive = " + 1 + " AND UserData.IsDeleted = " + 0);
                        // Only an active, non-deleted first user row leads on to the membership
                        // check; otherwise the edit is allowed.
                        if (li2 != null && li2.Count > 0 && li2[0].IsActive && !li2[0].IsDeleted)
                        {
                            DataTable dt_with_permission = await MyCode.Utils.GetDTAsync("Select UserMembership.RaceNoLetter from UserMembership WHERE UserMembership.UserEntryID = " + r.UpdatedBy.Value + " AND UserMembership.RaceNoLetter IN(Select Config.ConfigValue FROM Config WHERE Config.ConfigKey = 'LeaveSchedule.EditOwn.Role') UNION Select UserMembership.RaceNoLetter from UserMembership WHERE UserMembership.UserEntryID = " + old.CreatedBy.Value + " AND UserMembership.RaceNoLetter IN(Select Config.ConfigValue FROM Config WHERE Config.ConfigKey = 'LeaveSchedule.EditOwn.Role')");
                            // The union of the updater's and the creator's memberships in the
                            // configured role must be non-empty, and its first value must not be
                            // "0".
                            if (dt_with_permission == null || dt_with_permission.Rows.Count == 0 || dt_with_permission.Rows[0][0].ToString()== "0")
                            {
                                throw new Exception("Error: you cannot edit someone else's information");
                            }
                            dt_with_permission = null;
                        }

                    }
                }


                return old;
            }
            else
                throw new Exception("Error in modifiying this record, explain in more detail");

        }


        #endregion

        #region Attachment methods
        /// <summary>
        /// Runs ValidateBeforePost with Create first. It then builds column names, values and
        /// bracketed assignments in parallel, plus a match condition on LeaveScheduleFK and
        /// Filename only, passes all four to Utils.I and maps the reader to attachments. IsDeleted
        /// is sent as 0 for the new attachment.
        /// </summary>
        public static async Task<List<LeaveScheduleAttachment>> UploadAttachmentToServer(LeaveScheduleAttachment List)
        {
            await BusinessLogic.ValidateBeforePost(List, Utils.CrudAction.Create);

            string Fields = "",
                Values = "",
                FieldValue = "",
                ValueText = "",
                Subquery = "";
            // valNull is called with true for the numeric fields (LeaveScheduleFK, FileSize,
            // AttachmentType and CreatedBy) and without it for text and dates.
            FieldValue = (Utils.valNull(List.LeaveScheduleFK.ToString(), true));
            Values += ", " + FieldValue;
            Fields += ", [LeaveScheduleFK]";
            Subquery += " and [LeaveScheduleFK] = " + FieldValue;
            ValueText += ", [LeaveScheduleFK] = " + FieldValue;
            
            FieldValue = (Utils.valNull(List.Filename));
            Values += ", " + FieldValue;
            Fields += ", [Filename]";
            Subquery += " and [Filename] = " + FieldValue;
            ValueText += ", [Filename] = " + FieldValue;
            FieldValue = (Utils.valNull(List.FileSize.ToString(), true));
            Values += ", " + FieldValue;
            Fields += ", [FileSize]";
            ValueText += ", [FileSize] = " + FieldValue;
            FieldValue = (Utils.valNull(List.MimeType));
            Values += ", " + FieldValue;
            Fields += ", [MimeType]";
            ValueText += ", [MimeType] = " + FieldValue;
            FieldValue = (Utils.valNull(List.Notes));
            Values += ", " + FieldValue;
            Fields += ", [Notes]";
            ValueText += ", [Notes] = " + FieldValue;
            FieldValue = (Utils.valNull(List.AttachmentType.ToString(), true));
            Values += ", " + FieldValue;
            Fields += ", [AttachmentType]";
            ValueText += ", [AttachmentType] = " + FieldValue;
            FieldValue = (Utils.valNull(List.CreatedBy.ToString(), true));
            Values += ", " + FieldValue;
            Fields += ", [CreatedBy]";
            ValueText += ", [CreatedBy] = " + FieldValue;
            FieldValue = (Utils.valNull(Utils.ToDateString(List.CreatedOn)));
            Values += ", " + FieldValue;
            Fields += ", [CreatedOn]";
            ValueText += ", [CreatedOn] = " + FieldValue;
            FieldValue = "";
            Values += ", " + FieldValue;
            Fields += ", [__CreatedBy]";
            ValueText += ", [__CreatedBy] = " + FieldValue;
            FieldValue = "";
            Values += ", " + FieldValue;
            Fields += ", [__CreatedOn]";
            ValueText += ", [__CreatedOn] = " + FieldValue;
            FieldValue = "0";
            Values += ", " + FieldValue;
            Fields += ", [IsDeleted]";
            ValueText += ", [IsDeleted] = " + FieldValue;

            // Replacing "= null" with "is null" lets a missing LeaveScheduleFK or Filename match
            // rows where that column is NULL, since an SQL equality test against NULL never
            // matches. Substring(2) and Substring(5) drop the leading ", " and " and ".
            SqlDataReader dr = await MyCode.Utils.I("{{root}}", Fields.Substring(2), Values.Substring(2), ValueText.Substring(2), Subquery.Substring(5).Replace("= null", "is null"));
            return DTO.LeaveScheduleAttachment(dr);
        }


        #endregion
    }
}
