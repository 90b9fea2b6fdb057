/*
 * Reads, concurrency checks and writes for guarantor attachment types and employee Pencom records,
 * all as SQL text appended to each model's ALL query and mapped back through DTO. Lookups add an
 * AND condition to that query. String lookups treat "null" in any letter case as IS NULL and
 * reject other values over 150 characters, while column names and filter fragments must pass
 * IsColumnName or IsFilterCondition before they are spliced in. Both update methods apply one
 * gate: the stored row must exist exactly once, its SysRowVersion must match, and an editor other
 * than the creator needs a config exemption or a manager relationship. Pencom insert, soft delete
 * and update then build their column lists by hand and stamp audit values.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region EmployeeGuarantorAttachmentType

        public static async Task<List<Models.EmployeeGuarantorAttachmentType>> EmployeeGuarantorAttachmentType(int EntryID)
        {
            // The ID is formatted with the invariant culture, so the appended condition holds
            // plain digits whatever the server culture is.
            return DTO.EmployeeGuarantorAttachmentType(await Utils.V(Models.EmployeeGuarantorAttachmentType.ALL() + " AND EmployeeGuarantorAttachmentType.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<Models.EmployeeGuarantorAttachmentType>> EmployeeGuarantorAttachmentTypeByTitle(string Title)
        {
            // "null" in any letter case asks for rows with no title and skips the length limit,
            // while any other value over 150 characters throws before a query is built. Example:
            // "NULL" gives "Title IS NULL", and "Guard" gives "Title = " plus the
            // SingleQuotesExceptNull form.
            if (Title.ToLower() != "null" && Title.Length > 150) { throw new Exception("searched string was too long"); }
            return DTO.EmployeeGuarantorAttachmentType(await Utils.V(Models.EmployeeGuarantorAttachmentType.ALL() + " AND EmployeeGuarantorAttachmentType.Title" + (Title.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(Title))));
        }

        public static async Task<List<Models.EmployeeGuarantorAttachmentType>> EmployeeGuarantorAttachmentTypes()
        {
            // Uses an empty sort field with the default page number and page size from Utils.
            return DTO.EmployeeGuarantorAttachmentType(await Utils.V(Models.EmployeeGuarantorAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<Models.EmployeeGuarantorAttachmentType>> EmployeeGuarantorAttachmentTypes(string SortField, int Start, int RecordCount)
        {
            return DTO.EmployeeGuarantorAttachmentType(await Utils.V(Models.EmployeeGuarantorAttachmentType.ALL(SortField, Start, RecordCount)));
        }

        public static async Task<List<Models.EmployeeGuarantorAttachmentType>> EmployeeGuarantorAttachmentTypes(string SortField, string FieldName, int FieldValue, int Start, int RecordCount)
        {
            // FieldName is spliced in unquoted, so it must pass IsColumnName; FieldValue is an int
            // written in invariant form.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.EmployeeGuarantorAttachmentType(await Utils.V(Models.EmployeeGuarantorAttachmentType.ALL(SortField, Start, RecordCount) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<Models.EmployeeGuarantorAttachmentType>> EmployeeGuarantorAttachmentTypes(string SortField, int Start, int RecordCount, string filterWhereClause)
        {
            if (!IsFilterCondition(filterWhereClause)) throw new Exception("Invalid filter");
            // The filter is appended with nothing in between, unlike the EmployeePencoms filter
            // overload, which inserts " AND "; callers of this overload supply the connecting
            // keyword themselves.
            return DTO.EmployeeGuarantorAttachmentType(await Utils.V(Models.EmployeeGuarantorAttachmentType.ALL(SortField, Start, RecordCount) + filterWhereClause));
        }

        /// <summary>
        /// Only checks the edit and returns the stored record, not the incoming one; no UPDATE is
        /// issued here.
        /// </summary>
        public static async Task<Models.EmployeeGuarantorAttachmentType> EmployeeGuarantorAttachmentType_Update(Models.EmployeeGuarantorAttachmentType thisEmployeeGuarantorAttachmentType)
        {
            List<Models.EmployeeGuarantorAttachmentType> x = await EmployeeGuarantorAttachmentType(thisEmployeeGuarantorAttachmentType.EntryID);
            // Exactly one match is required; zero rows and several rows both throw.
            if (x == null || x.Count != 1) { throw new Exception("This EmployeeGuarantorAttachmentType could not be found."); }
            Models.EmployeeGuarantorAttachmentType old = x[0];
            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one,
            // otherwise the record was saved again after it was read.
            if (old.SysRowVersion != thisEmployeeGuarantorAttachmentType.SysRowVersion) { throw new Exception("This record has been changed by another user."); }
            // The permission checks run only when UpdatedBy and CreatedBy both have values and
            // differ, so editing your own record, or one with no creator, skips them.
            if (thisEmployeeGuarantorAttachmentType.UpdatedBy.HasValue && old.CreatedBy.HasValue && (old.CreatedBy.Value != thisEmployeeGuarantorAttachmentType.UpdatedBy.Value))
            {
                List<Models.Config> Configs = await DTO.Config("select * from config where ConfigName = 'CheckUserCreatedVisibility' AND UserFK = " + thisEmployeeGuarantorAttachmentType.UpdatedBy.Value.ToString() + " and getdate() between startDate and endDate");
                // A CheckUserCreatedVisibility config row for the editor whose date range covers
                // the current server time exempts the editor from every further check.
                if (Configs == null || Configs.Count == 0)
                {
                    List<Models.UserData> ug = await DTO.UserData("SELECT * FROM " + Utils.UserFullViewName + " WHERE (EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ") AND (" + old.CreatedBy.Value.ToString() + " IN (SELECT UserManagerAssignment.ManagedUserFK FROM UserManagerAssignment WHERE UserManagerAssignment.ManagerUserFK = " + Utils.UserFullViewName + ".EntryID)) AND AppUserContactStatusFK = " + ((int)Models.ContactStatusesEnum.Connected).ToString() + " AND AppUserSubscribtionStatusFK = " + ((int)Models.AppUserSubscribtionStatusesEnum.Subscribed).ToString());
                    // The relationship check runs only when the view returns a row that is active
                    // and not deleted; with no such row, nothing is thrown and the stored record
                    // is returned.
                    if (ug != null && ug.Count > 0 && ug[0].IsActive && !ug[0].IsDeleted)
                    {
                        DataTable d = await Utils.GetDTAsync("SELECT [dbo].[fn_UsersHaveConnectedManagerRelationship]('" + thisEmployeeGuarantorAttachmentType.UpdatedBy.Value.ToString() + "','" + old.CreatedBy.Value.ToString() + "')", false, "", "");
                        // The database function must return a row whose first value is not "0"; a
                        // null table, an empty table or "0" all refuse the edit.
                        if (d == null || d.Rows.Count == 0 || d.Rows[0][0].ToString() == "0") { throw new Exception("You can't edit this record because your user doesn't have a manager-subordinate relationship with the creator of this record. Please press Cancel to leave."); }
                        d = null;
                    }
                    ug = null;
                }
                Configs = null;
            }
            return old;
        }

        #endregion

        #region EmployeePencom
        public static async Task<List<Models.EmployeePencom>> EmployeePencom_Insert(Models.EmployeePencom thisEmployeePencom)
        {
            await Models.BusinessLogic.ValidateBeforePost(thisEmployeePencom, Utils.CrudAction.Create);
            {
                string ListOfFields = ""; string ListOfConstants = "";
                string ListOfValues = ""; string Value = ""; string KeyWhereClause = "";

                //Reserve field values
                Value = Utils.valNull(thisEmployeePencom.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
                // EmployeeFK, PencomManagerFK and DateStarted also go into KeyWhereClause, which
                // picks out the new row; every other field goes only into the three insert lists.
                KeyWhereClause += " AND EmployeeFK = " + Value;
                ListOfFields += ", EmployeeFK"; ListOfValues += ", " + Value; ListOfConstants += ", EmployeeFK = " + Value;
                Value = Utils.valNull(thisEmployeePencom.PencomManagerFK.ToString(CultureInfo.InvariantCulture), true);
                KeyWhereClause += " AND PencomManagerFK = " + Value;
                ListOfFields += ", PencomManagerFK"; ListOfValues += ", " + Value; ListOfConstants += ", PencomManagerFK = " + Value;
                // When the key is sent, Substring(5) removes the leading " AND " and "= null"
                // becomes "IS NULL", so a null key part still matches. Example: if DateStarted
                // renders as null, the clause ends with "AND DateStarted IS NULL".
                Value = Utils.valNull(Utils.ToDateString(thisEmployeePencom.DateStarted));
                KeyWhereClause += " AND DateStarted = " + Value;
                ListOfFields += ", DateStarted"; ListOfValues += ", " + Value; ListOfConstants += ", DateStarted = " + Value;
                Value = Utils.valNull(Utils.ToDateString(thisEmployeePencom.DateStopped));
                ListOfFields += ", DateStopped"; ListOfValues += ", " + Value; ListOfConstants += ", DateStopped = " + Value;
                Value = Utils.valNull(thisEmployeePencom.CreatedBy.ToString(), true);
                ListOfFields += ", CreatedBy"; ListOfValues += ", " + Value; ListOfConstants += ", CreatedBy = " + Value;
                Value = Utils.valNull(Utils.ToDateString(thisEmployeePencom.CreatedOn));
                ListOfFields += ", CreatedOn"; ListOfValues += ", " + Value; ListOfConstants += ", CreatedOn = " + Value;
                // The creation audit fields are fixed on insert: CreatedAtUTC and CreatedInSession
                // are null and CreatedInIP is "0", whatever the entity carries.
                Value = "null";
                ListOfFields += ", CreatedAtUTC"; ListOfValues += ", " + Value; ListOfConstants += ", CreatedAtUTC = " + Value;
                Value = "null";
                ListOfFields += ", CreatedInSession"; ListOfValues += ", " + Value; ListOfConstants += ", CreatedInSession = " + Value;
                Value = "0";
                ListOfFields += ", CreatedInIP"; ListOfValues += ", " + Value; ListOfConstants += ", CreatedInIP = " + Value;
                Value = Utils.valNull(thisEmployeePencom.PencomID);
                ListOfFields += ", PencomID"; ListOfValues += ", " + Value; ListOfConstants += ", PencomID = " + Value;
                //End of Reserve field values
                return DTO.EmployeePencom(await Utils.I("EmployeePencom", ListOfFields.Substring(2), ListOfValues.Substring(2), ListOfConstants.Substring(2), KeyWhereClause.Substring(5).Replace("= null", "IS NULL")));
            }
        }

        public static async Task<List<Models.EmployeePencom>> EmployeePencom_Remove(Models.EmployeePencom thisEmployeePencom)
        {
            // EmployeePencom_GetByID throws unless exactly one record has this EntryID, so a
            // missing record stops the removal before any SQL is sent.
            Models.EmployeePencom thisEmployeePencomCopy = await Models.CRUD.EmployeePencom_GetByID(thisEmployeePencom.EntryID);
            // Each audit fragment starts with a comma and the list follows "IsDeleted = 1 ", so
            // the first comma separates it from the IsDeleted assignment.
            string ListOfFields = ",UpdatedBy = " + Utils.valNull(thisEmployeePencom.UpdatedBy.ToString());
            ListOfFields += ",UpdatedOn = " + Utils.valNull(Utils.ToDateString(thisEmployeePencom.UpdatedOn));
            ListOfFields += ",UpdatedAtUTC = " + Utils.valNull(Utils.sq());
            ListOfFields += ",UpdatedInSession = " + Utils.valNull(Utils.ss());
            // HttpContext.Current is read directly, so this must run inside an ASP.NET request;
            // outside one it throws NullReferenceException.
            ListOfFields += ",UpdatedInIP = " + Utils.valNull(HttpContext.Current.Request.UserHostAddress);
            // The row is flagged IsDeleted = 1 rather than removed, and the same batch selects it
            // back by EntryID, so the caller gets the updated state through DTO.
            SqlDataReader r = await Utils.I("UPDATE EmployeePencom SET IsDeleted = 1 " + ListOfFields + " WHERE EntryID =" + thisEmployeePencom.EntryID + "; SELECT * from " + Models.EmployeePencom.ALL() + " where [EntryID]= " + thisEmployeePencom.EntryID + ";");
            return DTO.EmployeePencom(r);
        }

        public static async Task<List<Models.EmployeePencom>> EmployeePencomByID(int EntryID)
        {
            return DTO.EmployeePencom(await Utils.V(Models.EmployeePencom.ALL() + " AND EmployeePencom.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<Models.EmployeePencom>> EmployeePencomByEmployeeFK(int EmployeeFK)
        {
            // The int key is appended with default formatting; unlike the EntryID lookup, no
            // culture is passed.
            return DTO.EmployeePencom(await Utils.V(Models.EmployeePencom.ALL() + " AND EmployeePencom.EmployeeFK = " + EmployeeFK));
        }

        public static async Task<List<Models.EmployeePencom>> EmployeePencomByPencomManagerFK(int PencomManagerFK)
        {
            return DTO.EmployeePencom(await Utils.V(Models.EmployeePencom.ALL() + " AND EmployeePencom.PencomManagerFK = " + PencomManagerFK));
        }

        public static async Task<List<Models.EmployeePencom>> EmployeePencomByDateStarted(string DateStarted)
        {
            // Same rule as the title search: "null" in any case becomes IS NULL and skips the
            // length limit, longer than 150 characters throws, and any other value is compared as
            // quoted text, so the date must be in a form the database accepts.
            if (DateStarted.ToLower() != "null" && DateStarted.Length > 150) { throw new Exception("searched string was too long"); }
            return DTO.EmployeePencom(await Utils.V(Models.EmployeePencom.ALL() + " AND EmployeePencom.DateStarted" + (DateStarted.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(DateStarted))));
        }

        public static async Task<List<Models.EmployeePencom>> EmployeePencomByDateStopped(string DateStopped)
        {
            // Same null and length handling as the DateStarted lookup.
            if (DateStopped.ToLower() != "null" && DateStopped.Length > 150) { throw new Exception("searched string was too long"); }
            return DTO.EmployeePencom(await Utils.V(Models.EmployeePencom.ALL() + " AND EmployeePencom.DateStopped" + (DateStopped.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(DateStopped))));
        }

        public static async Task<List<Models.EmployeePencom>> EmployeePencomByPencomID(string PencomID)
        {
            // Same null and length handling as the DateStarted lookup.
            if (PencomID.ToLower() != "null" && PencomID.Length > 150) { throw new Exception("searched string was too long"); }
            return DTO.EmployeePencom(await Utils.V(Models.EmployeePencom.ALL() + " AND EmployeePencom.PencomID" + (PencomID.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(PencomID))));
        }

        public static async Task<List<Models.EmployeePencom>> EmployeePencoms(int Start, int RecordCount)
        {
            // Passes an empty sort field with the caller's start position and record count.
            return DTO.EmployeePencom(await Utils.V(Models.EmployeePencom.ALL("", Start, RecordCount)));
        }

        public static async Task<List<Models.EmployeePencom>> EmployeePencoms(string SortField, int Start, int RecordCount)
        {
            return DTO.EmployeePencom(await Utils.V(Models.EmployeePencom.ALL(SortField, Start, RecordCount)));
        }

        public static async Task<List<Models.EmployeePencom>> EmployeePencoms(string SortField, int Start, int RecordCount, string filterWhereClause)
        {
            if (!IsFilterCondition(filterWhereClause)) throw new Exception("Invalid filter");
            // " AND " is inserted before the validated filter here, so the caller passes only the
            // condition itself.
            return DTO.EmployeePencom(await Utils.V(Models.EmployeePencom.ALL(SortField, Start, RecordCount) + " AND " + filterWhereClause));
        }

        public static async Task<EmployeePencom> EmployeePencom_GetByID(int EntryID)
        {
            List<Models.EmployeePencom> x = await EmployeePencomByID(EntryID);
            // Turns the list lookup into a single record; zero or several matches throw "could not
            // be found".
            if (x != null && x.Count == 1) { return (Models.EmployeePencom)x[0]; } else { throw new Exception("This EmployeePencom could not be found."); }
        }

        public static async Task<List<Models.EmployeePencom>> EmployeePencom_Update(Models.EmployeePencom thisEmployeePencom)
        {
            // Applies the same existence, SysRowVersion and creator checks as the guarantor
            // attachment type update, with EmployeePencom_GetByID doing the existence check.
            Models.EmployeePencom old = await Models.CRUD.EmployeePencom_GetByID(thisEmployeePencom.EntryID);
            if (old.SysRowVersion != thisEmployeePencom.SysRowVersion) { throw new Exception("This record has been changed by another user."); }
            if (thisEmployeePencom.UpdatedBy.HasValue && old.CreatedBy.HasValue && (old.CreatedBy.Value != thisEmployeePencom.UpdatedBy.Value))
            {
                List<Models.Config> Configs = await DTO.Config("select * from config where ConfigName = 'CheckUserCreatedVisibility' AND UserFK = " + thisEmployeePencom.UpdatedBy.Value.ToString() + " and getdate() between startDate and endDate");
                if (Configs == null || Configs.Count == 0)
                {
                    // Two conditions are joined by OR: the session row matches the session's user
                    // ID and session ID and is connected and subscribed, or the creator is managed
                    // by the session user through a manager row whose RoleClassFK is HRManager.
                    List<Models.UserData> ug = await DTO.UserData("SELECT * FROM " + Utils.UserFullViewName + " WHERE (EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + " AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " AND AppUserContactStatusFK = " + Convert.ToInt16(Models.ContactStatusesEnum.Connected).ToString() + " AND AppUserSubscribtionStatusFK = " + Convert.ToInt16(Models.AppUserSubscribtionStatusesEnum.Subscribed).ToString() + ") OR (" + old.CreatedBy.Value.ToString() + " IN (SELECT  UserManagerAssignment.ManagedUserFK FROM " + Utils.UserFullViewName + "  INNER JOIN UserManagerAssignment ON " + Utils.UserFullViewName + ".EntryID = UserManagerAssignment.ManagerUserFK WHERE (" + Utils.UserFullViewName + ".EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ") AND (" + Utils.UserFullViewName + ".RoleClassFK = " + Convert.ToInt16(Models.RoleClassesEnum.HRManager).ToString() + "))) ");
                    if (ug != null && ug.Count > 0 && ug[0].IsActive && !ug[0].IsDeleted)
                    {
                        DataTable d = await Utils.GetDTAsync("SELECT [dbo].[fn_UsersHaveConnectedManagerRelationship]('" + thisEmployeePencom.UpdatedBy.Value.ToString() + "','" + old.CreatedBy.Value.ToString() + "')", false);
                        if (d == null || d.Rows.Count == 0 || d.Rows[0][0].ToString() == "0") { throw new Exception("You can't edit this record because your user doesn't have a manager-subordinate relationship with the creator of this record. Please press Cancel to leave."); }
                        d = null;
                    }
                    ug = null;
                }
                Configs = null;
            }
            // Unlike the guarantor attachment type edit, every field is written whether it changed
            // or not.
            string ListOfFields = "";
            string Value = "";
            //Reserve field values
            Value = Utils.valNull(thisEmployeePencom.EmployeeFK.ToString(CultureInfo.InvariantCulture));
            ListOfFields += ",EmployeeFK = " + Value;
            Value = Utils.valNull(thisEmployeePencom.PencomManagerFK.ToString(CultureInfo.InvariantCulture));
            ListOfFields += ",PencomManagerFK = " + Value;
            Value = Utils.valNull(Utils.ToDateString(thisEmployeePencom.DateStarted));
            ListOfFields += ",DateStarted = " + Value;
            Value = Utils.valNull(Utils.ToDateString(thisEmployeePencom.DateStopped));
            ListOfFields += ",DateStopped = " + Value;
            Value = Utils.valNull(thisEmployeePencom.CreatedBy.ToString(), true);
            ListOfFields += ",CreatedBy = " + Value;
            Value = Utils.valNull(Utils.ToDateString(thisEmployeePencom.CreatedOn));
            ListOfFields += ",CreatedOn = " + Value;
            // Creation audit fields are rewritten only when the session user ID is "-1" and ss()
            // returns one specific constant; otherwise they keep their stored values.
            if (Utils.GetSessionValue(Sessions.UserEntryID) == "-1" && Utils.ss() == "_SQS_RANDOM_STRING_GUI(_)") { ListOfFields += ",CreatedAtUTC = " + Utils.sq(); ListOfFields += ",CreatedInSession = " + Utils.ss(); ListOfFields += ",CreatedInIP = " + Utils.valNull(HttpContext.Current.Request.UserHostAddress); }
            // The update audit values are also set on thisEmployeePencom, so the caller's object
            // carries them after the call.
            Value = Utils.sq();
            thisEmployeePencom.UpdatedAtUTC = Value;
            ListOfFields += ",UpdatedAtUTC = " + Value;
            Value = Utils.ss();
            thisEmployeePencom.UpdatedInSession = Value;
            ListOfFields += ",UpdatedInSession = " + Value;
            Value = HttpContext.Current.Request.UserHostAddress;
            thisEmployeePencom.UpdatedInIP = Value;
            ListOfFields += ",UpdatedInIP = " + Utils.valNull(Value);
            Value = Utils.valNull(thisEmployeePencom.PencomID);
            ListOfFields += ",PencomID = " + Value;
            //End of Reserve field values
            SqlDataReader r = await Utils.I("UPDATE EmployeePencom SET " + ListOfFields.Substring(1) + " WHERE EntryID =" + thisEmployeePencom.EntryID + "; SELECT * from " + Models.EmployeePencom.ALL() + " where [EntryID]= " + thisEmployeePencom.EntryID + "; ");
            return DTO.EmployeePencom(r);
        }

        #endregion
    }
}
