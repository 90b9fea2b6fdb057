/*
 * Reads and writes qualification verification attachments and their type records within the
 * partial CRUD class. Each read builds query text, either a fixed prefix plus arguments or the
 * model's ALL paging text plus an extra clause, runs it through Utils.V, and maps the result with
 * a DTO converter. Create and update of a type first await BusinessLogic.ValidateBeforePost, then
 * build separator-prefixed column, value and change strings and hand them to Utils.I or Utils.K.
 * Update and CheckQualificationVerificationAttachment both load the stored row first, so a missing
 * row, a row-version mismatch or a failed access check throws before anything is returned or
 * written.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// entryID arrives as text, so it must either equal the sentinel text from B(1525),
        /// compared after lowercasing, or parse as an int. Anything else throws before a query is
        /// built. For example "12" passes and "12a" throws. Because of this check, entryID can be
        /// concatenated unquoted below.
        /// </summary>
        public static async Task<List<QualificationVerificationAttachment>> FindQualificationVerificationAttachment(string entryID, string QualificationVerificationAttachmentTypeName)
        {
            if (entryID.ToLower() != global::A.OTWB.B(1525))
            {
                int n;
                if (!int.TryParse(entryID, out n))
                    throw new Exception(global::A.OTWB.B(2823040));
            }
            // The name is rejected when it is longer than 250 characters, unless it matches the
            // sentinel. A 250-character name still passes. It is then wrapped by
            // SingleQuotesExceptNull before concatenation.
            if (QualificationVerificationAttachmentTypeName.ToLower() != global::A.OTWB.B(1525) && QualificationVerificationAttachmentTypeName.Length > 250)
                throw new Exception(global::A.OTWB.B(1510688));
            return DTO.QualificationVerificationAttachment(await Utils
                            .V(
               global::A.OTWB.B(2823155) + entryID + global::A.OTWB.B(1510186) +
                SingleQuotesExceptNull(QualificationVerificationAttachmentTypeName)
                            ));
        }
        /// <summary>
        /// condition goes unchecked into the model's ALL helper, which produces the paged query
        /// text. The defaults are page 1 with 25 rows per page.
        /// </summary>
        public static async Task<List<QualificationVerificationAttachment>> QualificationVerificationAttachmentPage(string condition = null, int pageNumber = 1, int RPP = 25)
        {
            return DTO.QualificationVerificationAttachment(await Utils
            .V(ErpWeb.Services.Models.QualificationVerificationAttachment.ALL(condition, pageNumber, RPP))
            );
        }
        public static async Task<List<QualificationVerificationAttachment>> QualificationVerificationAttachmentPageBy(string condition, string field, int value, int pageNumber = 1, int RPP = 25)
        {
            // Only field is checked, because it is inserted as a column identifier. value is an
            // int formatted with the invariant culture, so it can only contribute digits and a
            // sign.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            return DTO.QualificationVerificationAttachment(await Utils
            .V(ErpWeb.Services.Models.QualificationVerificationAttachment.ALL(condition, pageNumber, RPP) +
            global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) +
            value.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// The int type id is formatted with the invariant culture and appended to a fixed query
        /// prefix.
        /// </summary>
        public static async Task<List<QualificationVerificationAttachment>> QualificationVerificationAttachmentByTypeID(int QualificationVerificationAttachmentTypeID)
        {
            return DTO.QualificationVerificationAttachment(await Utils
                .V(global::A.OTWB.B(2822882) +
                QualificationVerificationAttachmentTypeID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<QualificationVerificationAttachment>> QualificationVerificationAttachmentPageAdvanced(string condition, int pageNumber, int RPP, string AdvancedCondition)
        {
            // AdvancedCondition is appended verbatim after the ALL text, so it has to pass
            // IsFilterCondition first. Failure throws a plain Exception, not an ArgumentException.
            if (!IsFilterCondition(AdvancedCondition)) throw new Exception("Invalid filter");
            return DTO.QualificationVerificationAttachment(await Utils
            .V(ErpWeb.Services.Models.QualificationVerificationAttachment.ALL(condition, pageNumber, RPP) + AdvancedCondition));
        }
        /// <summary>
        /// Same as QualificationVerificationAttachmentPage with an empty condition and the page
        /// number and page size defaults from Utils.
        /// </summary>
        public static async Task<List<QualificationVerificationAttachment>> QualificationVerificationAttachmentFirstPage()
        {
            return DTO.QualificationVerificationAttachment(
            await Utils.V(ErpWeb.Services.Models.QualificationVerificationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// values, columns and details each gain one separator-prefixed entry per field.
        /// Substring(2) at the end then strips the separator in front of the first entry. condition
        /// holds only the name criterion and is used for the insert's lookup.
        /// </summary>
        public static async Task<List<QualificationVerificationAttachmentType>> CreateQualificationVerificationAttachmentType(QualificationVerificationAttachmentType Record)
        {
            // Validation comes first, so an invalid record throws before any text is built or
            // sent.
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Create);
            string columns = "", condition = "", value = "", values = "", details = "";
            value = valNull(Record.QualificationVerificationAttachmentTypeName);
            condition += global::A.OTWB.B(2823353) + value;
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2823456);
            details += global::A.OTWB.B(2823547) + value;
            value = valNull(Record.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1511118);
            details += global::A.OTWB.B(1511143) + value;
            value = valNull(Record.CreatedBy.ToString(), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            details += global::A.OTWB.B(1492308) + value;
            value = valNull(ToDateString(Record.CreatedOn));
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            details += global::A.OTWB.B(1492360) + value;
            // The last three columns receive fixed texts from B(1525) and B(1534) instead of
            // record values. Whatever the record carries for those fields is ignored on create.
            value = global::A.OTWB.B(1525);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            details += global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            details += global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            details += global::A.OTWB.B(1492516) + value;
            // The unconditional appends above guarantee that every list is non-empty, so
            // Substring(2) cannot fail. condition loses its first five characters and has one text
            // marker replaced before it goes to Utils.I along with the table text.
            return DTO.QualificationVerificationAttachmentType(await Utils.I(global::A.OTWB.B(2823644), columns.Substring(2), values.Substring(2), details.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
        /// <summary>
        /// The stored copy is compared field by field, and only fields whose formatted text differs
        /// are added to changes. When nothing differs, the method returns null without a database
        /// call, so callers must handle null.
        /// </summary>
        public static async Task<List<QualificationVerificationAttachmentType>> UpdateQualificationVerificationAttachmentType(QualificationVerificationAttachmentType Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Edit);
            string changes = "", condition = "", current = "", previous = "";
            // This load is also the concurrency and access gate. A stale SysRowVersion or a denied
            // user throws here, before any change is built.
            QualificationVerificationAttachmentType Previous = await QualificationVerificationAttachmentType(Record);
            // EntryID is written only into the update condition and never into changes, so the key
            // itself cannot be changed through this method.
            current = valNull(Record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition += global::A.OTWB.B(1492638) + current;
            // Values are compared after valNull formatting. Two values that format to the same
            // text count as unchanged. For example, IsRequired false on both sides adds nothing.
            current = valNull(Record.QualificationVerificationAttachmentTypeName);
            previous = valNull(Previous.QualificationVerificationAttachmentTypeName);
            if (current != previous)
                changes += global::A.OTWB.B(2823547) + current;
            current = valNull(Record.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            previous = valNull(Previous.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (current != previous)
                changes += global::A.OTWB.B(1511143) + current;
            current = valNull(Record.UpdatedBy.ToString(), true);
            previous = valNull(Previous.UpdatedBy.ToString(), true);
            if (current != previous)
                changes += global::A.OTWB.B(1492412) + current;
            current = valNull(ToDateString(Record.UpdatedOn));
            previous = valNull(ToDateString(Previous.UpdatedOn));
            if (current != previous)
                changes += global::A.OTWB.B(1492464) + current;
            current = valNull(Record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            previous = valNull(Previous.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (current != previous)
                changes += global::A.OTWB.B(1492516) + current;
            // If, say, only IsRequired differs, changes holds one entry, and Substring(2) removes
            // its leading separator.
            if (changes == "")
                return null;
            else
                return DTO.QualificationVerificationAttachmentType(await Utils.K(global::A.OTWB.B(2823644), changes.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
        /// <summary>
        /// Returns the stored attachment, not the passed record. It requires exactly one row for
        /// EntryID and an equal SysRowVersion, and otherwise throws with B(1492669) or B(1492740).
        /// </summary>
        public static async Task<QualificationVerificationAttachment> CheckQualificationVerificationAttachment(QualificationVerificationAttachment Record)
        {
            List<QualificationVerificationAttachment> Types = await QualificationVerificationAttachment(Record.EntryID);
            if (Types == null || Types.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            QualificationVerificationAttachment Type = Types[0];
            if (Type.SysRowVersion != Record.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));
            // The access branch runs only when both ids are present and differ. A user updating a
            // record they created skips it entirely.
            if (Record.UpdatedBy.HasValue && Type.CreatedBy.HasValue &&
     Type.CreatedBy.Value != Record.UpdatedBy.Value)
            {
                // A Config row returned for the updater's id ends the check here, and the stored
                // record is returned.
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) +
                   Record.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (configs == null || configs.Count == 0)
                {
                    List<UserData> users;
                    // Session values fall back to the sentinel text from B(1525) when absent. The
                    // query also carries the creator's id and the two literal values 1.
                    users = await DTO.UserData(global::A.OTWB.B(393123) +
                       Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                       global::A.OTWB.B(16392) +
                       Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                       global::A.OTWB.B(393186) +
                       Type.CreatedBy.Value.ToString() +
                       global::A.OTWB.B(16452) +
                       1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // The department check runs only when an active, non-deleted user row comes
                    // back. Otherwise the method returns Type without it.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable table;
                        table = await Utils.GetDTAsync(global::A.OTWB.B(1492892) +
                           Record.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) +
                           Type.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // No table, no row, or a first cell equal to the B(1534) text all throw
                        // with B(1492988).
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return Type;
        }

        /// <summary>
        /// EntryID is bound as a SqlParameter instead of being concatenated. An id with no row
        /// yields whatever DTO returns for an empty result, which
        /// CheckQualificationVerificationAttachment treats as an error.
        /// </summary>
        public static async Task<List<QualificationVerificationAttachment>> QualificationVerificationAttachment(int EntryID)
        {
            return DTO.QualificationVerificationAttachment(await Utils.V("SELECT * FROM [dbo].[tbQualificationVerificationAttachment] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
