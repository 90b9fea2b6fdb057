/*
 * Reads, edits and deletes vehicle attachment rows by building SQL text. Edit and delete both call
 * BusinessLogic.ValidateBeforePost and then VehicleAttachmentCheckExisting. That check reloads the
 * row by EntryID, requires a single match with an equal SysRowVersion, and applies config and
 * hierarchy checks when the updating user is not the creator. The edit path compares the caller's
 * values with the stored ones field by field and passes on only the differences; when nothing
 * differs, it returns null without further calls. The remaining overloads build select text by id,
 * by VehicleFK and Name, or through ALL with a filter, field test or extra condition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{

    public partial class CRUD
    {
        /// <summary>
        /// EntryID is an int, so it is written straight into the WHERE clause as invariant digits;
        /// 17 gives "WHERE EntryID=17".
        /// </summary>
        public static async Task<List<VehicleAttachment>> VehicleAttachment(int EntryID)
        {
            SqlDataReader reader = await Utils.V("SELECT * FROM VehicleAttachment WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleAttachment(reader);

        }
        /// <summary>
        /// The stored row from VehicleAttachmentCheckExisting is compared with the caller's object
        /// column by column. Each differing column adds " / Label: value" to strChanges, using the
        /// caller's value, not the stored one.
        /// </summary>
        public static async Task<List<VehicleAttachment>> VehicleAttachmentPost(VehicleAttachment vehicleattachment0)
        {
            await BusinessLogic.ValidateBeforePost(vehicleattachment0, Utils.CrudAction.Edit);

            string strChanges = "";
            string strValuesBefore = "";
            string ValueBefore = "";
            string ValueAfter = "";
            var vehicleattachment = await CRUD.VehicleAttachmentCheckExisting(vehicleattachment0);
            ValueBefore = Utils.valNull(vehicleattachment0.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // strValuesBefore carries only the primary key, labelled with Defaults.PK_DisplayName,
            // to identify the row.
            strValuesBefore += " / " + Defaults.PK_DisplayName + ": " + ValueBefore;
            ValueBefore = Utils.valNull(vehicleattachment0.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            ValueAfter = Utils.valNull(vehicleattachment.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            // Foreign-key columns (VehicleFK, AttachmentType, UpdatedBy) get
            // Defaults._DisplayNameFKPrefix before their label; plain columns do not.
            if (ValueBefore != ValueAfter) strChanges += " / " + Defaults._DisplayNameFKPrefix + "VehicleFK: " + ValueBefore;

            ValueBefore = Utils.valNull(vehicleattachment0.Filename);
            ValueAfter = Utils.valNull(vehicleattachment.Filename);
            if (ValueBefore != ValueAfter)
            {
                strChanges += " / " + "Filename: " + ValueBefore;

            }
            ValueBefore = Utils.valNull(vehicleattachment0.FileSize.ToString(), true);
            ValueAfter = Utils.valNull(vehicleattachment.FileSize.ToString(), true);
            if (ValueBefore != ValueAfter) strChanges += " / " + "FileSize: " + ValueBefore;
            ValueBefore = Utils.valNull(vehicleattachment0.MimeType);
            ValueAfter = Utils.valNull(vehicleattachment.MimeType);
            if (ValueBefore != ValueAfter) strChanges += " / " + "MimeType: " + ValueBefore;
            ValueBefore = Utils.valNull(vehicleattachment0.Notes);
            ValueAfter = Utils.valNull(vehicleattachment.Notes);
            if (ValueBefore != ValueAfter) strChanges += " / " + "Notes: " + ValueBefore;
            ValueBefore = Utils.valNull(vehicleattachment0.AttachmentType.ToString(), true);
            ValueAfter = Utils.valNull(vehicleattachment.AttachmentType.ToString(), true);
            if (ValueBefore != ValueAfter) strChanges += " / " + Defaults._DisplayNameFKPrefix + "AttachmentType: " + ValueBefore;
            // CreatedBy and CreatedOn are not among the compared columns, so changes to them never
            // reach strChanges.
            ValueBefore = Utils.valNull(vehicleattachment0.UpdatedBy.ToString(), true);
            ValueAfter = Utils.valNull(vehicleattachment.UpdatedBy.ToString(), true);
            if (ValueBefore != ValueAfter) strChanges += " / " + Defaults._DisplayNameFKPrefix + "UpdatedBy: " + ValueBefore;
            // Dates are compared as the text from Utils.ToDateString, so two values that format
            // the same count as unchanged.
            ValueBefore = Utils.valNull(Utils.ToDateString(vehicleattachment0.UpdatedOn));
            ValueAfter = Utils.valNull(Utils.ToDateString(vehicleattachment.UpdatedOn));
            if (ValueBefore != ValueAfter) strChanges += " / " + "UpdatedOn: " + ValueBefore;
            ValueBefore = Utils.valNull(vehicleattachment0.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ValueAfter = Utils.valNull(vehicleattachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ValueBefore != ValueAfter) strChanges += " / " + "IsDeleted: " + ValueBefore;

            // When no column differs, nothing is written and the method returns null, so callers
            // must treat a null list as "nothing changed".
            if (strChanges == "") return null;
            SqlDataReader reader = await Utils.K("VehicleAttachment", strChanges.Substring(2), strValuesBefore.Substring(5).Replace("'", "') + '"));
            return DTO.VehicleAttachment(reader);
        }
        /// <summary>
        /// The stored row is rechecked first, so a missing row, a version mismatch or a hierarchy
        /// refusal throws before Utils.M is called.
        /// </summary>
        public static async Task<int> VehicleAttachmentDelete(VehicleAttachment vehicleattachment)
        {
            await BusinessLogic.ValidateBeforePost(vehicleattachment, Utils.CrudAction.Delete);
            string strChanges = "";
            string strValue = "";
            var vehicleattachment0 = await CRUD.VehicleAttachmentCheckExisting(vehicleattachment);
            strValue = vehicleattachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strValue)) strValue = @" ";
            strChanges += "EntryID:" + strValue;

            return await Utils.M("VehicleAttachment", strChanges.Substring(5).Replace("'", "') + '"));

        }
        /// <summary>
        /// Returns the stored record. The ownership rules apply only when UpdatedBy and the stored
        /// CreatedBy are both set and differ. An active config row for the updating user returns at
        /// once; otherwise the creator is looked up through UserData_Check, and only an active,
        /// undeleted creator triggers the UserHierarchy test. If the creator is not found or is
        /// inactive, the record is returned without that test.
        /// </summary>
        private static async Task<VehicleAttachment> VehicleAttachmentCheckExisting(VehicleAttachment vehicleattachment0)
        {
            var ext = await CRUD.VehicleAttachment(vehicleattachment0.EntryID);
            if (ext == null || ext.Count != 1) throw new Exception("The record was not found.");
            var vehicleattachment = ext[0];
            if (vehicleattachment.SysRowVersion != vehicleattachment0.SysRowVersion) throw new Exception("The record was changed by another user.");

            if (vehicleattachment0.UpdatedBy.HasValue && vehicleattachment.CreatedBy.HasValue && vehicleattachment.CreatedBy.Value != vehicleattachment0.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("UserFK=" + vehicleattachment0.UpdatedBy.Value.ToString() + " AND IsActive=1 AND IsDeleted=0");
                if (configs != null && configs.Count > 0) return vehicleattachment;

                List<UserData> users = await DTO.UserData("EXEC UserData_Check @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @UserID=" + vehicleattachment.CreatedBy.Value.ToString() + ", @IsActive=" + 1.ToString() + ", @Top=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // The count asks whether the updating user is a ParentFK of the creator. A
                    // count of "0", or no result at all, throws.
                    DataTable dt = await Utils.GetDTAsync("SELECT COUNT(*) FROM UserHierarchy WHERE ParentFK=" + vehicleattachment0.UpdatedBy.Value.ToString() + " AND ChildFK=" + vehicleattachment.CreatedBy.Value.ToString() + " ", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }
            return vehicleattachment;
        }
        /// <summary>
        /// Passes no filter, with Utils.PageNumberDefault and Utils.PageSizeDefault as the ALL
        /// paging arguments.
        /// </summary>
        public static async Task<List<VehicleAttachment>> VehicleAttachment()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleAttachment(reader);
        }
        /// <summary>
        /// Either argument may be the text "null" in any case, which turns its test into IS NULL.
        /// Otherwise, ID must parse as an int and Text may be at most 250 characters. For example,
        /// ID "12" with Text "null" gives "...WHERE VehicleFK=12 AND Name IS NULL".
        /// </summary>
        public static async Task<List<VehicleAttachment>> VehicleAttachment(string ID, string Text)
        {
            int value;
            if (ID.ToLower() != "null" && !int.TryParse(ID, out value))
            {
                throw new Exception("Invalid ID.");
            }
            if (Text.ToLower() != "null" && Text.Length > 250)
            {
                throw new Exception("The text is too long.");
            }
            SqlDataReader reader = await Utils.V("SELECT * FROM VehicleAttachment WHERE VehicleFK" + (ID.ToLower() == "null" ? " IS NULL" : "=" + ID) + " AND Name" + (Text.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(Text)));
            return DTO.VehicleAttachment(reader);
        }
        public static async Task<List<VehicleAttachment>> VehicleAttachment(string Filter, int Page, int PageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleAttachment.ALL(Filter, Page, PageSize));
            return DTO.VehicleAttachment(reader);
        }
        /// <summary>
        /// Field may be empty or hold only letters, digits, '_', '.', '[' and ']', so
        /// "a.[VehicleFK]" passes and "VehicleFK; x" throws. Field and Value are appended after the
        /// ALL text as " AND Field=Value", for example " AND VehicleFK=3".
        /// </summary>
        public static async Task<List<VehicleAttachment>> VehicleAttachment(string Filter, string Field, int Value, int Page, int PageSize)
        {
            if (!string.IsNullOrEmpty(Field) && !Regex.IsMatch(Field, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new Exception("Invalid field name.");
            }
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleAttachment.ALL(Filter, Page, PageSize) + " AND " + Field + "=" + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleAttachment(reader);
        }
        /// <summary>
        /// Extra goes after the ALL text exactly as given, once IsFilterCondition has accepted it.
        /// </summary>
        public static async Task<List<VehicleAttachment>> VehicleAttachment(string Filter, int Page, int PageSize, string Extra)
        {
            if (!IsFilterCondition(Extra)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleAttachment.ALL(Filter, Page, PageSize) + Extra);
            return DTO.VehicleAttachment(reader);
        }


    }
}
