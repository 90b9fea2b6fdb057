/*
 * Builds SQL text by hand for the ContactUs table and hands it to Utils.I, Utils.K, Utils.M and
 * Utils.V, turning each returned reader back into a list through DTO.ContactUs. Create, Edit and
 * Delete each first await BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and
 * Delete then call GetCurrent, which reloads the row through ContactUs(int) and checks its row
 * version and the caller's editing rights before any write statement is built. The read overloads
 * return the first default page, a single row by EntryID, rows matched on email and subject, or
 * rows sharing an email.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each column adds the same Utils.valNull result to three strings: columns, values, and
        /// table as column=value pairs. Only Email and Subject are also added to fields, so those
        /// two columns alone form the match condition passed to Utils.I.
        /// </summary>
        public async static Task<List<ContactUs>> Create(ContactUs aData)
        {
            await BusinessLogic.ValidateBeforePost(aData, Utils.CrudAction.Create);

            var columns = "";
            var fields = "";
            var newData = "";
            var values = "";
            var table = "";

            newData = Utils.valNull(aData.FirstName);
            values += ", " + newData;
            columns += ", [FirstName]";
            table += ", [FirstName]=" + newData;

            newData = Utils.valNull(aData.LastName);
            values += ", " + newData;
            columns += ", [LastName]";
            table += ", [LastName]=" + newData;

            newData = Utils.valNull(aData.TelephoneNumber);
            values += ", " + newData;
            columns += ", [TelephoneNumber]";
            table += ", [TelephoneNumber]=" + newData;

            newData = Utils.valNull(aData.Email);
            // Every piece starts with its separator (", " or " AND "), and the whole string is
            // trimmed once at the end instead of being checked for first or later.
            fields += " AND Email = " + newData;
            values += ", " + newData;
            columns += ", [Email]";
            table += ", [Email]=" + newData;

            newData = Utils.valNull(aData.Subject);
            fields += " AND Subject = " + newData;
            values += ", " + newData;
            columns += ", [Subject]";
            table += ", [Subject]=" + newData;

            newData = Utils.valNull(aData.Body);
            values += ", " + newData;
            columns += ", [Body]";
            table += ", [Body]=" + newData;

            newData = Utils.valNull(aData.CreatedBy.ToString(), true);
            values += ", " + newData;
            columns += ", [CreatedBy]";
            table += ", [CreatedBy]=" + newData;

            newData = Utils.valNull(Utils.ToDateString(aData.CreatedOn));
            values += ", " + newData;
            columns += ", [CreatedOn]";
            table += ", [CreatedOn]=" + newData;

            // New rows always get UpdatedBy and UpdatedOn as null and IsDeleted as 0, whatever
            // aData holds for them.
            newData = "null";
            values += ", " + newData;
            columns += ", [UpdatedBy]";
            table += ", [UpdatedBy]=" + newData;

            newData = "null";
            values += ", " + newData;
            columns += ", [UpdatedOn]";
            table += ", [UpdatedOn]=" + newData;

            newData = "0";
            values += ", " + newData;
            columns += ", [IsDeleted]";
            table += ", [IsDeleted]=" + newData;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, " AND Email = e AND Subject = s" becomes "Email = e AND Subject = s". Email
            // and Subject are always appended, so fields is never too short for Substring(5).
            var rs = await Utils.I("ContactUs", columns.Substring(2), values.Substring(2), table.Substring(2), fields.Substring(5).Replace(",", " AND"));
            return DTO.ContactUs(rs);
        }

        /// <summary>
        /// Only columns whose formatted new value differs from the stored one go into the SET list.
        /// CreatedBy and CreatedOn are never compared, so this method cannot change them.
        /// </summary>
        public async static Task<List<ContactUs>> Edit(ContactUs aData)
        {
            await BusinessLogic.ValidateBeforePost(aData, Utils.CrudAction.Edit);

            var table = "";
            var fields = "";
            var newData = "";
            var currentData = "";

            // GetCurrent throws when the row is missing, stale or not editable by this user, so
            // nothing is written in those cases.
            ContactUs current = await GetCurrent(aData);
            newData = Utils.valNull(aData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // This is the key condition. At the call, ", [EntryID]=7" becomes "[EntryID]=7" after
            // Substring(2).
            fields += ", [EntryID]=" + newData;

            newData = Utils.valNull(aData.FirstName);
            currentData = Utils.valNull(current.FirstName);
            if (newData != currentData){table  += ", [FirstName]=" + newData;}

            newData = Utils.valNull(aData.LastName);
            currentData = Utils.valNull(current.LastName);
            if (newData != currentData){table  += ", [LastName]=" + newData;}

            newData = Utils.valNull(aData.TelephoneNumber);
            currentData = Utils.valNull(current.TelephoneNumber);
            if (newData != currentData){table  += ", [TelephoneNumber]=" + newData;}

            newData = Utils.valNull(aData.Email);
            currentData = Utils.valNull(current.Email);
            if (newData != currentData){table  += ", [Email]=" + newData;}

            newData = Utils.valNull(aData.Subject);
            currentData = Utils.valNull(current.Subject);
            if (newData != currentData){table  += ", [Subject]=" + newData;}

            newData = Utils.valNull(aData.Body);
            currentData = Utils.valNull(current.Body);
            if (newData != currentData){table  += ", [Body]=" + newData;}

            newData = Utils.valNull(aData.UpdatedBy.ToString(), true);
            currentData = Utils.valNull(current.UpdatedBy.ToString(), true);
            if (newData != currentData){table  += ", [UpdatedBy]=" + newData;}

            newData = Utils.valNull(Utils.ToDateString(aData.UpdatedOn));
            currentData = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if (newData != currentData){table  += ", [UpdatedOn]=" + newData;}

            newData = Utils.valNull(aData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            currentData = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newData != currentData){table  += ", [IsDeleted]=" + newData;}

            // When no column changed, the method returns null without calling Utils.K, so callers
            // must handle null rather than an empty list.
            if(table == ""){return null;}
            var rs = await Utils.K("ContactUs", table.Substring(2), fields.Substring(2).Replace(",", " AND"));
            return DTO.ContactUs(rs);
        }

        public async static Task<int> Delete(ContactUs aData)
        {
            await BusinessLogic.ValidateBeforePost(aData, Utils.CrudAction.Delete);

            var table = "";
            var fields = "";

            // current is not read again; the call is kept so that GetCurrent's checks can stop the
            // delete.
            ContactUs current = await GetCurrent(aData);

            fields = aData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fields))
            {
                fields = "null";
            }
            // The condition is trimmed at the call. For example, ", [EntryID]=12" becomes
            // "[EntryID]=12".
            table += ", [EntryID]=" + fields;

            var rowsAffected = await Utils.M("ContactUs", table.Substring(2).Replace(",", " AND"));
            return rowsAffected;
        }

        /// <summary>
        /// The checks run in order: the row must exist exactly once, then the row versions must
        /// match, then the rights check runs. Rights are checked only when UpdatedBy and CreatedBy
        /// are both set and differ. A Config row whose AdminUserID is the editor passes at once.
        /// Otherwise dbo.CanEditRecord decides only if the creator is found active and not deleted.
        /// If no such creator is found, the record is returned unchecked.
        /// </summary>
        private async static Task<ContactUs> GetCurrent(ContactUs aData)
        {
            var list = await ContactUs(aData.EntryID);
            if (list == null || list.Count != 1)
            {
                throw new Exception("Record not found.");
            }

            var current = list[0];
            // The SysRowVersion sent by the client must equal the stored one; a mismatch means the
            // row was saved again after the client read it.
            if (current.SysRowVersion != aData.SysRowVersion)
            {
                throw new Exception("The record was changed by another user.");
            }

            if (aData.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != aData.UpdatedBy.Value)
            {
                var config = await DTO.Config("SELECT * FROM [Config] WHERE [AdminUserID] = " + aData.UpdatedBy.Value.ToString() + "");
                if (config != null && config.Count > 0)
                {
                    return current;
                }

                // Session values fall back to "null" when absent. The query asks for page 1 with a
                // page size of 1, so only users[0] is examined.
                var users = await DTO.UserData("EXEC [UserData_Get] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + current.CreatedBy.Value.ToString() + ", @PageNumber=" + 1 + ", @PageSize=" + 1);
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync("SELECT dbo.CanEditRecord(" + aData.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // An empty result or a first column of "0" counts as refusal.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You do not have permission to change this record.");
                    }
                }
            }

            return current;
        }

        public async static Task<List<ContactUs>> ContactUs()
        {
            // Returns the first page with an empty filter and the default page number and size
            // from Utils.
            var rs = await Utils.V(ErpWeb.Services.Models.ContactUs.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ContactUs(rs);
        }

        public async static Task<List<ContactUs>> ContactUs(int entryid)
        {
            // GetCurrent relies on this returning exactly one row for an existing EntryID.
            var rs = await Utils.V("SELECT * FROM [ContactUs] WHERE EntryID = " + entryid.ToString(CultureInfo.InvariantCulture));
            return DTO.ContactUs(rs);
        }

        /// <summary>
        /// The literal "null", in any letter case, selects IS NULL for that column. The 150 and 400
        /// length limits apply only to other values. For example, email "NULL" with subject "Hi"
        /// gives "Email IS NULL AND Subject = " followed by the quoted subject.
        /// </summary>
        public async static Task<List<ContactUs>> ContactUs(string email, string subject)
        {
            if (email.ToLower() != "null" && email.Length > 150)
            {
                throw new Exception("Email length should be less than 150");
            }

            if (subject.ToLower() != "null" && subject.Length > 400)
            {
                throw new Exception("Subject length should be less than 400");
            }

            var rs = await Utils.V("SELECT * FROM [ContactUs] WHERE Email" + (email.ToLower() == "null" ? " IS NULL" : " =" + Utils.SingleQuotesExceptNull(email)) + " AND Subject" + (subject.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(subject)));
            return DTO.ContactUs(rs);
        }

        public async static Task<List<ContactUs>> ContactUs(string email, int entryId, int testId)
        {
            // Finds rows with the same email whose EntryID and TestID both differ from the given
            // ones.
            var rs = await Utils.V("SELECT * FROM [ContactUs] WHERE Email =" + Utils.SingleQuotesExceptNull(email) + " AND EntryID != " + entryId.ToString(CultureInfo.InvariantCulture) + " AND TestID != " + testId.ToString(CultureInfo.InvariantCulture));
            return DTO.ContactUs(rs);
        }
    }
}
