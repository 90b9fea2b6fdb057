using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Deletes one CourseAttendanceAttachmentType by EntryID and returns the affected row count
        /// from Utils.M. Any exception from the two validation steps stops the call before the
        /// delete is sent.
        /// </summary>
        public static async Task<int> Delete(
            CourseAttendanceAttachmentType entity,
            ErpWeb.Services.MyCode.Utils.CrudAction action
        )
        {
            // The Delete action is passed here whatever the caller gave in action; the caller's
            // value only reaches ValidateUpdate below.
            await BusinessLogic.ValidateBeforePost(entity, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string filter;
            string id;
            filter = "";
            id = "";
            CourseAttendanceAttachmentType existing;
            // Throws if the row is missing, duplicated, changed since it was read, or owned by
            // another user without access, so no delete runs in those cases.
            existing = await CRUD.ValidateUpdate(entity, action);

            // Invariant culture keeps the number free of group separators, so an EntryID of 1234
            // becomes "1234" in the SQL text.
            id = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id))
            {
                id = "1";
            }

            // Clauses are built with a leading " AND " so several could be chained. Substring(5)
            // below strips those five characters: " AND EntryID = 7" becomes "EntryID = 7".
            filter = filter + " AND EntryID = " + id;

            int affected;
            affected = await ErpWeb.Services.MyCode.Utils.M(
                @"CourseAttendanceAttachmentType",
                filter.Substring(5).Replace(" WHERE AND ", " WHERE ")
            );

            return affected;
        }

        /// <summary>
        /// Loads the stored row for entity.EntryID and returns it if the caller may change it;
        /// otherwise it throws.
        /// </summary>
        public static async Task<CourseAttendanceAttachmentType> ValidateUpdate(
            CourseAttendanceAttachmentType entity,
            ErpWeb.Services.MyCode.Utils.CrudAction action
        )
        {
            List<CourseAttendanceAttachmentType> matches;
            CourseAttendanceAttachmentType current;

            List<Config> configs;
            List<UserData> shadowUsers;
            System.Data.DataTable mapping;
            matches = await CRUD.CourseAttendanceAttachmentType(entity.EntryID);
            // Exactly one row must match; zero or several matches both throw.
            if (
                matches == null
                || matches.Count != 1
            )
            {
                throw new Exception("Attempt to update a record that doesnt exist or contains more than 1 record");
            }

            current = matches[0];
            // Optimistic concurrency check: a different SysRowVersion means the row was saved
            // after the caller loaded it.
            if (!(current.SysRowVersion == entity.SysRowVersion))
            {
                throw new Exception("Please refresh, this record is updated since last time you opened it");
            }

            // The permission checks run only when both user IDs are known and differ; an editor
            // who is also the creator skips straight to the return.
            if (
                entity.UpdatedBy.HasValue
                && current.CreatedBy.HasValue
                && current.CreatedBy.Value != entity.UpdatedBy.Value
            )
            {
                // A Config row in group 21 for the editor is enough on its own to allow the edit,
                // and no further checks run.
                configs = await DTO.Config("select EntryId as Value, Name as Label from Config where EntryId = " + entity.UpdatedBy.Value.ToString() + " AND ConfigGroup = 21 ");
                if (configs != null && configs.Count > 0)
                {
                    return current;
                }

                // Looks for an active shadow-user record that ties the session's user and session
                // ID to the row's creator with write and validate flags set to 1.
                shadowUsers = await DTO.UserData("SELECT EntryId, UserFK as UserEntryID from UserAccess_ShadowUser where UserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND IsActive = 1 and IsDeleted = 0 AND SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + " AND SalesPersonFK = " + current.CreatedBy.Value.ToString() + " AND SecWrite = " + 1.ToString() + " AND Validate =  " + 1.ToString());

                // If no matching shadow record is found, the mapping check is skipped and the
                // method falls through to return the row.
                if (shadowUsers != null && shadowUsers.Count > 0 && shadowUsers[0].IsActive && !shadowUsers[0].IsDeleted)
                {
                    // Reads the mapping between the editing login and the creating sales person.
                    mapping = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT ID, AccountName FROM LoginUser_SalesPerson_Mapping where LoginUser = " + entity.UpdatedBy.Value.ToString() + " and SalesPerson = " + current.CreatedBy.Value.ToString() + "", false, "", "");

                    // The edit is refused when there is no mapping row or when the first column of
                    // the first row reads "1".
                    if (
                        mapping == null
                        || mapping.Rows.Count == 0
                        || mapping.Rows[0][0].ToString() == "1"
                    )
                    {
                        throw new Exception("You are trying to update a DB entry that isnt mapped with your login account. If you think its a mistake then please ask your administrator to add-in mapping or change permission");
                    }
                }
            }

            return current;
        }

        /// <summary>
        /// Returns the first default-sized page of all records, using the query text that ALL
        /// builds with an empty search.
        /// </summary>
        public static async Task<List<CourseAttendanceAttachmentType>> CourseAttendanceAttachmentType()
        {
            SqlDataReader reader;
            List<CourseAttendanceAttachmentType> result;
            reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourseAttendanceAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            result = DTO.CourseAttendanceAttachmentType(reader);
            return result;
        }

        /// <summary>
        /// Returns a list rather than one item; callers such as ValidateUpdate treat a count other
        /// than 1 as an error.
        /// </summary>
        public static async Task<List<CourseAttendanceAttachmentType>> CourseAttendanceAttachmentType(
            int entryId
        )
        {
            SqlDataReader reader;
            List<CourseAttendanceAttachmentType> result;
            reader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [CourseAttendanceAttachmentType] WHERE EntryID = " + entryId.ToString(CultureInfo.InvariantCulture));

            result = DTO.CourseAttendanceAttachmentType(reader);
            return result;
        }

        public static async Task<List<CourseAttendanceAttachmentType>> CourseAttendanceAttachmentType(
            string name
        )
        {
            // Names longer than 150 characters are rejected. The literal "null", in any letter
            // case, is exempt.
            if (

                name.ToLower() != "null"
                && name.Length > 150
            )
            {
                throw new Exception("Safety feature: Avoiding unnecessary length, if you still have to then contact admin");
            }

            SqlDataReader reader;
            List<CourseAttendanceAttachmentType> result;
            // The name is compared with LIKE, so any wildcard characters already in it take
            // effect.
            reader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [CourseAttendanceAttachmentType] WHERE [Name] LIKE " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(name));

            result = DTO.CourseAttendanceAttachmentType(reader);
            return result;
        }

        /// <summary>
        /// Passes search and paging straight to ALL, which builds the whole query text.
        /// </summary>
        public static async Task<List<CourseAttendanceAttachmentType>> CourseAttendanceAttachmentType(
            string search,
            int page,
            int pageSize
        )
        {
            SqlDataReader reader;
            List<CourseAttendanceAttachmentType> result;
            reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourseAttendanceAttachmentType.ALL(search, page, pageSize));

            result = DTO.CourseAttendanceAttachmentType(reader);
            return result;
        }

        /// <summary>
        /// Adds a caller-chosen sort and an explicit row window on top of the query from ALL.
        /// </summary>
        public static async Task<List<CourseAttendanceAttachmentType>> CourseAttendanceAttachmentType(
            string search,
            string orderBy,
            int offset,
            int page,
            int pageSize
        )
        {
            // Accepts only column names made of word characters, dots and square brackets, each
            // with an optional asc or desc, separated by commas, and optionally led by "order by".
            // "[Name] desc, EntryID" passes; "Name(1)" fails because parentheses are not allowed.
            if (!Regex.IsMatch(orderBy ?? "", @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new Exception("Invalid sort expression");
            }

            SqlDataReader reader;
            List<CourseAttendanceAttachmentType> result;
            // OFFSET skips whole rows and FETCH takes pageSize rows, so an offset of 40 with a
            // pageSize of 20 returns rows 41 to 60 of the sorted result.
            reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourseAttendanceAttachmentType.ALL(search, page, pageSize) + " ORDER BY " + orderBy + " OFFSET " + offset.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + pageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY");

            result = DTO.CourseAttendanceAttachmentType(reader);
            return result;
        }

        public static async Task<List<CourseAttendanceAttachmentType>> CourseAttendanceAttachmentType(
            string search,
            int page,
            int pageSize,
            string suffix
        )
        {
            // The suffix is appended to the SQL text as is, so it must pass IsFilterCondition
            // first; otherwise the call throws before any query runs.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader reader;
            List<CourseAttendanceAttachmentType> result;
            reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourseAttendanceAttachmentType.ALL(search, page, pageSize) + suffix);

            result = DTO.CourseAttendanceAttachmentType(reader);
            return result;
        }

        /// <summary>
        /// Inserts a CustomerMandate and returns the rows that Utils.I reads back, mapped by
        /// DTO.CustomerMandate.
        /// </summary>
        public static async Task<List<CustomerMandate>> Insert(
            CustomerMandate entity,
            ErpWeb.Services.MyCode.Utils.CrudAction action
        )
        {
            await BusinessLogic.ValidateBeforePost(entity, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string columns;
            string filter;
            string value;
            string values;
            string parameters;
            columns = "";
            filter = "";
            value = "";
            values = "";
            parameters = "";
            // columns, values and parameters are extended together, one entry per field, so their
            // positions must stay aligned when fields are added or reordered.
            value = ErpWeb.Services.MyCode.Utils.valNull(entity.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            filter = filter + "][I_FK_CustomerMandate_Customer]" + value;
            values = values + "," + value;
            columns += " [I_FK_CustomerMandate_Customer],";
            parameters = parameters + " @Column_I_FK_CustomerMandate_Customer" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(entity.CustomerBankAccountFK.ToString(), true);
            filter = filter + "][I_FK_CustomerMandate_CustomerBankAccount]" + value;
            values = values + "," + value;
            columns += " [I_FK_CustomerMandate_CustomerBankAccount],";
            parameters = parameters + " @Column_I_FK_CustomerMandate_CustomerBankAccount" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(entity.CustomerMandateName);
            filter = filter + "][CustomerMandateName]" + value;
            values = values + "," + value;
            columns += " [CustomerMandateName],";
            parameters = parameters + " @Column_CustomerMandateName" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(entity.CreatedBy.ToString(), true);
            values = values + "," + value;
            columns += " [CreatedBy],";
            parameters = parameters + " @Column_CreatedBy" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.CreatedOn));
            values = values + "," + value;
            columns += " [CreatedOn],";
            parameters = parameters + " @Column_CreatedOn" + value;
            // IsDeleted, RemarkVoid and IsVoid are always written as 0 on insert, whatever the
            // entity holds.
            value = "0";
            values = values + "," + value;
            columns += " [IsDeleted],";
            parameters = parameters + " @Column_IsDeleted" + value;
            value = "0";
            values = values + "," + value;
            columns += " [RemarkVoid],";
            parameters = parameters + " @Column_RemarkVoid" + value;
            value = "0";
            values = values + "," + value;
            columns += " [IsVoid]";
            parameters = parameters + " @Column_IsVoid" + value;
            SqlDataReader reader;
            // Each list starts with a separator that is removed here: values ",5,7" becomes "5,7",
            // and the trailing comma and spaces are trimmed from columns.
            reader = await ErpWeb.Services.MyCode.Utils.I(
                "CustomerMandate",
                columns.TrimEnd(',', ' '),
                values.Substring(1),
                parameters.Substring(1),
                filter.Substring(5).Replace(" WHERE AND ", " WHERE ")
            );

            List<CustomerMandate> result;
            result = DTO.CustomerMandate(reader);
            return result;
        }

        /// <summary>
        /// Writes UpdatedBy and UpdatedOn for the row with the entity's CustomerMandatePK, then
        /// re-reads that row in the same batch.
        /// </summary>
        public static async Task<List<CustomerMandate>> Update(
            CustomerMandate entity,
            ErpWeb.Services.MyCode.Utils.CrudAction action
        )
        {
            await BusinessLogic.ValidateBeforePost(entity, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string setClause;
            string filter;
            string value;
            string assignments;
            CustomerMandate existing;
            CustomerMandate current;
            setClause = "";
            filter = "";
            value = "";
            assignments = "";
            existing = await CRUD.GetPreCustomerMandate(entity);

            current = await CRUD.GetPreCustomerMandate(entity);

            value = ErpWeb.Services.MyCode.Utils.valNull(entity.UpdatedBy.ToString());
            filter = filter + " and [UpdatedBy] = " + value;
            assignments = assignments + ",[UpdatedBy]  = " + value;
            setClause = setClause + " [UpdatedBy] = " + value + ",";
            // UpdatedOn must have a value; reading .Value on an empty nullable throws
            // InvalidOperationException.
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.UpdatedOn.Value));
            filter = filter + " and [UpdatedOn]  = " + value;
            assignments = assignments + ",[UpdatedOn] = " + value;
            setClause = setClause + " [UpdatedOn]  = " + value + ",";
            value = ErpWeb.Services.MyCode.Utils.valNull(entity.CreatedBy.ToString());
            assignments = assignments + ",[CreatedBy] = " + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.CreatedOn));
            assignments = assignments + ",[CreatedOn] = " + value;
            value = "0";
            assignments = assignments + ",IsDeleted  = " + value;
            value = "0";
            assignments = assignments + ",RemarkVoid  = " + value;
            value = "0";
            assignments = assignments + ",IsVoid  = " + value;
            // Guards against an empty SET clause, which would make the UPDATE text invalid.
            if (!(setClause.Length > 1))
            {
                throw new Exception("Input params error" + " #1");
            }

            List<CustomerMandate> result;
            SqlDataReader reader;
            result = null;
            // The trailing comma of the SET clause is cut off, and the SELECT after the semicolon
            // returns the row as stored after the update.
            reader = await ErpWeb.Services.MyCode.Utils.V("UPDATE [CustomerMandate] SET " + setClause.Substring(0, setClause.Length - 1) + " WHERE CustomerMandatePK=" + entity.CustomerMandatePK + filter + "; SELECT * FROM [CustomerMandate] WHERE CustomerMandatePK=" + entity.CustomerMandatePK);

            result = DTO.CustomerMandate(reader);
            return result;
        }
    }
}
