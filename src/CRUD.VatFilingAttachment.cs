/*
 * Reads VatFilingAttachment rows and writes VatFilingAttachmentType rows by building SQL text and
 * helper arguments from strings. The create path first validates the item, then builds four
 * parallel accumulators (column list, value list, a JSON-like message and a name assignment) and
 * passes them in one call. The edit path validates, loads a baseline record, and sends only the
 * fields whose formatted text differs, with the EntryID as the key. VatFilingAttachmentCheck
 * applies row-version and creator checks before a change. The query overloads append search,
 * column or filter text to the ALL(...) query after checking names or conditions.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Formats the id with the invariant culture so the SQL digits do not depend on the thread
        /// culture. Returns a list; VatFilingAttachmentCheck treats anything other than exactly one
        /// element as a missing record.
        /// </summary>
        public static async Task<List<VatFilingAttachment>> VatFilingAttachment(int EntryID)
        {
            var _ = DTO.VatFilingAttachment(await Utils.V(@"SELECT * FROM VatFilingAttachment WHERE VatFilingAttachment.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
            return _;
        }

        public static async Task<List<VatFilingAttachmentType>> MergeVatFilingAttachmentType(VatFilingAttachmentType item)
        {
            // Validation runs before any text is built, so a validation exception means no write
            // call is made.
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            // Each field adds a prefixed piece to the accumulators. Columns and Values get ", "
            // (removed later by Substring(2)), msg gets "," (Substring(1)), and
            // ColumnLocalLanguageName gets "\r\n" plus four spaces and "," (7 characters, removed
            // by Substring(7)).
            string ColumnLocalLanguageName = "", Columns = "", Values = "", msg = "";
            string txtValue;

            txtValue = Utils.valNull(item.VatFilingAttachmentTypeName);
            // Only the name field goes into ColumnLocalLanguageName, so after Substring(7) it
            // reads "VatFilingAttachmentTypeName = <value>". Substring(7) needs this step to run,
            // and it runs on every call.
            ColumnLocalLanguageName += "\r\n    ,VatFilingAttachmentTypeName = " + txtValue;
            msg += @",""VatFilingAttachmentTypeName"":" + txtValue;
            Columns += @", ""VatFilingAttachmentTypeName""";
            Values += @", " + txtValue;

            // valNull gets true as its second argument for every numeric, boolean and id field in
            // this file, and no second argument for text and dates.
            txtValue = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            msg += @",""IsRequired"":" + txtValue;
            Columns += @", ""IsRequired""";
            Values += @", " + txtValue;

            txtValue = Utils.valNull(item.CreatedBy.ToString(), true);
            msg += @",""CreatedBy"":" + txtValue;
            Columns += @", ""CreatedBy""";
            Values += @", " + txtValue;

            txtValue = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            msg += @",""CreatedOn"":" + txtValue;
            Columns += @", ""CreatedOn""";
            Values += @", " + txtValue;

            // UpdatedBy, UpdatedOn and IsDeleted are fixed to null, null and 0, whatever the item
            // carries, so a new row always starts unedited and not deleted.
            txtValue = @"null";
            msg += @",""UpdatedBy"":" + txtValue;
            Columns += @", ""UpdatedBy""";
            Values += @", " + txtValue;

            txtValue = @"null";
            msg += @",""UpdatedOn"":" + txtValue;
            Columns += @", ""UpdatedOn""";
            Values += @", " + txtValue;

            txtValue = @"0";
            msg += @",""IsDeleted"":" + txtValue;
            Columns += @", ""IsDeleted""";
            Values += @", " + txtValue;


            // Example: after the first two fields, Columns is `, "VatFilingAttachmentTypeName",
            // "IsRequired"`, and Substring(2) leaves the list without its leading separator. The
            // Replace turns each double quote in the name fragment into \" before it is passed on.
            var _ = DTO.VatFilingAttachmentType(await Utils.I("VatFilingAttachmentType"
                                , Columns.Substring(2), Values.Substring(2), msg.Substring(1), ColumnLocalLanguageName.Substring(7).Replace("\"", "\\\"")));
            return _;
        }

        public static async Task<List<VatFilingAttachmentType>> UpdateVatFilingAttachmentType(VatFilingAttachmentType item)
        {
            // Uses the Edit action, not Create, so validation can apply edit-specific rules.
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string new_values = "", key = "";
            string old_txtValue, new_txtValue;

            // Current is the baseline for every comparison below. Any exception from
            // VatFilingAttachmentTypeValidate stops the update before any text is built.
            var Current = await VatFilingAttachmentTypeValidate(item);
            new_txtValue = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID is the only key field, and it is never part of the changed values.
            key = key + @",""EntryID"":" + new_txtValue;

            // old_txtValue holds the incoming item's value and new_txtValue the baseline's. When
            // they differ, the incoming value is written. Values are compared after valNull
            // formatting, so two values that format the same count as unchanged.
            old_txtValue = Utils.valNull(item.VatFilingAttachmentTypeName);
            new_txtValue = Utils.valNull(Current.VatFilingAttachmentTypeName);
            if (old_txtValue != new_txtValue) new_values = new_values + @",""VatFilingAttachmentTypeName"":" + old_txtValue;

            old_txtValue = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            new_txtValue = Utils.valNull(Current.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (old_txtValue != new_txtValue) new_values = new_values + @",""IsRequired"":" + old_txtValue;

            // Only the update audit fields are compared. CreatedBy and CreatedOn are never part of
            // an update.
            old_txtValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            new_txtValue = Utils.valNull(Current.UpdatedBy.ToString(), true);
            if (old_txtValue != new_txtValue) new_values = new_values + @",""UpdatedBy"":" + old_txtValue;

            old_txtValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            new_txtValue = Utils.valNull(Utils.ToDateString(Current.UpdatedOn));
            if (old_txtValue != new_txtValue) new_values = new_values + @",""UpdatedOn"":" + old_txtValue;

            old_txtValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            new_txtValue = Utils.valNull(Current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (old_txtValue != new_txtValue) new_values = new_values + @",""IsDeleted"":" + old_txtValue;

            // If nothing differs, the method returns null without a database call. Callers must
            // handle null, not just an empty list.
            if (new_values == "") return null;


            // Substring(1) removes the leading comma, e.g. `,"IsRequired":1` becomes
            // `"IsRequired":1`.
            var _ = DTO.VatFilingAttachmentType(await Utils.K("VatFilingAttachmentType"
                            , new_values.Substring(1), key.Substring(5).Replace("\"", "\\\"")));

            return _;
        }

        /// <summary>
        /// Loads the stored row and enforces three rules in order: exactly one row must exist,
        /// SysRowVersion must match, and, if the updater is not the creator, the updater must be
        /// cleared by a Config row or by sharing a role with the creator. The stored record is
        /// returned for use as a baseline.
        /// </summary>
        private static async Task<VatFilingAttachment> VatFilingAttachmentCheck(VatFilingAttachment VatFilingAttachment)
        {
            List<VatFilingAttachment> _;
            _ = await CRUD.VatFilingAttachment(VatFilingAttachment.EntryID);
            // Zero rows and duplicate rows both raise "002".
            if (_ == null || _.Count != 1) throw new Exception(@"002");

            var _CurrentRecord = _[0];

            // The caller's SysRowVersion must equal the stored one. A row changed since the caller
            // loaded it raises "024".
            if (_CurrentRecord.SysRowVersion != VatFilingAttachment.SysRowVersion) throw new Exception(@"024");

            // Runs only when UpdatedBy and the stored CreatedBy are both set and differ. For
            // example, creator 5 with updater 5 skips the whole block.
            if (VatFilingAttachment.UpdatedBy != null && _CurrentRecord.CreatedBy != null && _CurrentRecord.CreatedBy.Value != VatFilingAttachment.UpdatedBy.Value)
            {
                List<Config> config;
                // If any Config row has the updater's id as its EntryID, the role check is
                // skipped.
                config = await DTO.Config(@"WHERE Config.EntryID = " + VatFilingAttachment.UpdatedBy.Value.ToString() + @"");

                if (config == null || config.Count == 0)
                {
                    List<UserData> userData;
                    // The WHERE clause requires EntryID to equal both the session user id and the
                    // record's creator. It therefore matches only when the session user is the
                    // creator, the session id matches, and the user is active and not deleted.
                    userData = await DTO.UserData(@"
SELECT   UserData.EntryID
        ,UserData.UserName AS UserName
        ,UserData.LastLoginAttempt AS LastLoginAttempt
        ,UserData.LastSuccessfulLogin AS LastSuccessfulLogin
        ,UserData.IsActive AS IsActive
        ,UserData.IsDeleted
        ,UserData.CreatedBy
        ,UserData.CreatedOn
        ,UserData.UpdatedBy
        ,UserData.UpdatedOn
        ,UserData.SysRowVersion 
        ,UserData.ServerName 
        ,UserData.ClientMachineName 
        ,UserData.Language 
FROM     UserData  " + @"
WHERE    
    EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + @" AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + @"
    AND EntryID = " + _CurrentRecord.CreatedBy.Value.ToString() + @" AND UserData.IsActive = " + 1.ToString() + @" AND UserData.IsDeleted = " + 0.ToString());

                    // If no matching user row comes back, no exception is raised and the record is
                    // returned as is.
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        DataTable dtUser;
                        // Counts the updater's role links whose role the creator also holds. For
                        // example, creator in roles {2,3} and updater in {3} gives 1 and passes;
                        // updater in {4} gives 0.
                        dtUser = await Utils.GetDTAsync(
                                    @"SELECT COUNT(*) FROM UserRole_UserData 
                                    WHERE UserData = " + VatFilingAttachment.UpdatedBy.Value.ToString() + @" AND UserRole IN (SELECT UserRole_UserData.UserRole FROM UserRole_UserData WHERE UserRole_UserData.UserData = " + _CurrentRecord.CreatedBy.Value.ToString() + @")", false, "", "");
                        // A null table, no rows, or a count of "0" all raise "0029".
                        if (dtUser == null || dtUser.Rows.Count == 0 || dtUser.Rows[0][0].ToString() == @"0")
                            throw new Exception(@"0029");
                    }
                }
            }
            return _CurrentRecord;
        }

        #region  QFF
        /// <summary>
        /// Uses an empty search with the default page number and page size.
        /// </summary>
        public static async Task<List<VatFilingAttachment>> AllVatFilingAttachment()
        {
            var _ = DTO.VatFilingAttachment(await Utils.V(ErpWeb.Services.Models.VatFilingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

            return _;
        }

        public static async Task<List<VatFilingAttachment>> VatFilingAttachment(string Search, int PageIndex, int PageSize)
        {
            var _ = DTO.VatFilingAttachment(await Utils.V(ErpWeb.Services.Models.VatFilingAttachment.ALL(Search, PageIndex, PageSize)));

            return _;
        }

        /// <summary>
        /// Either argument may be the literal text "null" in any letter case. A null reference
        /// instead of that text throws at ToLower. The type id must parse as an int unless it is
        /// "null", and the name may be at most 250 characters.
        /// </summary>
        public static async Task<List<VatFilingAttachment>> VatFilingAttachment(string VatFilingAttachmentTypeID, string VatFilingAttachmentTypeName)
        {
            int typeID;
            if (VatFilingAttachmentTypeID.ToLower() != @"null" && !int.TryParse(VatFilingAttachmentTypeID, out typeID))
                throw new Exception(@"Invalid VatFilingAttachmentType");
            if (VatFilingAttachmentTypeName.ToLower() != @"null" && VatFilingAttachmentTypeName.Length > 250)
                throw new Exception(@"VatFilingAttachmentTypeName is too long");

            // A name of "null" produces "IS NULL"; any other name goes through
            // SingleQuotesExceptNull. The type id is inserted as given once it has passed the
            // check above.
            var _ = DTO.VatFilingAttachment(await Utils.V(
                            @"
WHERE VatFilingAttachment.VatFilingAttachmentType = " + VatFilingAttachmentTypeID + @" AND VatFilingAttachmentType.VatFilingAttachmentTypeName" + (VatFilingAttachmentTypeName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(VatFilingAttachmentTypeName))));

            return _;
        }

        public static async Task<List<VatFilingAttachment>> VatFilingAttachment(string Search, string ColumnName, int Value, int PageIndex, int PageSize)
        {
            // A null or empty ColumnName skips the check. Otherwise only letters, digits,
            // underscores, dots and brackets are allowed, so "[VatFilingAttachment].[EntryID]"
            // passes and "EntryID = 1" fails.
            if (!string.IsNullOrEmpty(ColumnName) && !Regex.IsMatch(ColumnName, @"^[A-Za-z0-9_\.\[\]]+$"))
                throw new ArgumentException(@"Invalid column name", nameof(ColumnName));

            // Appends " AND <column> = <value>", with the value formatted in the invariant
            // culture, e.g. " AND EntryID = 42".
            var _ = DTO.VatFilingAttachment(await Utils.V(ErpWeb.Services.Models.VatFilingAttachment.ALL(Search, PageIndex, PageSize) + @" AND " + ColumnName + @" = " + Value.ToString(CultureInfo.InvariantCulture)));

            return _;
        }

        public static async Task<List<VatFilingAttachment>> VatFilingAttachment(string Search, int PageIndex, int PageSize, string Where)
        {
            // The Where text is appended directly after the ALL(...) query, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            var _ = DTO.VatFilingAttachment(await Utils.V(ErpWeb.Services.Models.VatFilingAttachment.ALL(Search, PageIndex, PageSize) + Where));

            return _;
        }

        #endregion
    }
}
