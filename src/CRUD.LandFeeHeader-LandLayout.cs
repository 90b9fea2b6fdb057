/*
 * Reads LandFeeHeader rows in several shapes and saves, updates and soft-deletes LandLayout rows
 * within the CRUD class. Every LandLayout write starts with BusinessLogic.ValidateBeforePost.
 * Update and delete then await GetForEdit before any SQL text is built from valNull-formatted
 * values. SaveRecord builds parallel column, value, assignment and key lists for Utils.I.
 * UpdateRecord sends only changed columns to Utils.K and returns null when nothing changed.
 * DeleteRecord passes an EntryID condition to Utils.M.
 */
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.DTO;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region LandFeeHeader
        // Read
        public static async Task<List<LandFeeHeader>> ReadAllLandFeeHeaders()
        {
            // Reads every header ordered by FeeHeader ascending, with no paging or filter.
            SqlDataReader dr = await Utils.V("SELECT * FROM LandFeeHeaders ORDER BY FeeHeader ASC");

            List<LandFeeHeader> records = DTO.LandFeeHeader(dr);
            return records;
        }

        /// <summary>
        /// Filters headers on all three values at once and joins in the name of the modifying
        /// contact.
        /// </summary>
        public static async Task<List<LandFeeHeader>> ReadAllLandFeeHeaders(string feeheader, string lastmodified, string lastmodifiedby)
        {
            // Any argument equal to "null" in any case skips its own check. Otherwise a FeeHeader
            // over 50 characters, an unparseable date or a non-integer LastModifiedBy is refused
            // before SQL is built. A null argument throws on ToLower.
            if (feeheader.ToLower() != "null" && feeheader.Length > 50)
            {
                var Ex = new System.Exception("The length of FeeHeader should be under 50 characters");
                throw Ex;
            }
            if (lastmodified.ToLower() != "null")
            {
                // The parsed DateTime is discarded; the original text is what gets quoted into the
                // query.
                if (!DateTime.TryParse(lastmodified, out DateTime ign))
                {
                    var Ex = new System.Exception("The string could not be parsed as DateTime");
                    throw Ex;
                }
            }
            if (lastmodifiedby.ToLower() != "null")
            {
                if (!int.TryParse(lastmodifiedby, out int ign))
                {
                    var Ex = new System.Exception("The string could not be parsed as integer");
                    throw Ex;
                }
            }
            // The inner join keeps only headers whose LastModifiedBy matches an OrgContacts
            // EntryID and adds that contact's Name. The three conditions are ANDed, and
            // lastmodifiedby is inserted as its checked text.
            SqlDataReader dr = await Utils.V(
                  "SELECT f.*, c.Name FROM LandFeeHeaders AS f "
                + " INNER JOIN  OrgContacts AS c ON f.LastModifiedBy = c.EntryID"
                + " WHERE f.FeeHeader LIKE " + Utils.SingleQuotesExceptNull(feeheader)
                + " AND f.LastModified = " + Utils.SingleQuotesExceptNull(lastmodified)
                + " AND f.LastModifiedBy = " + lastmodifiedby
            );

            List<LandFeeHeader> records = DTO.LandFeeHeader(dr);
            return records;
        }

        public static async Task<List<LandFeeHeader>> ReadAllLandFeeHeaders(string feeheader, int lastmodifiedfrom, int lastmodifiedto)
        {
            // The two ints are passed straight to LandFeeHeader.ALL, which decides how they are
            // used.
            SqlDataReader dr = await Utils.V(
                Models.LandFeeHeader.ALL(feeheader, lastmodifiedfrom, lastmodifiedto)
            );

            List<LandFeeHeader> records = DTO.LandFeeHeader(dr);
            return records;
        }

        public static async Task<List<LandFeeHeader>> ReadAllLandFeeHeaders(string feeheader, string field, int value, int lastmodifiedfrom, int lastmodifiedto)
        {
            // field must pass IsColumnName or an ArgumentException naming the field parameter is
            // thrown. The added condition starts with AND, so it has to follow the condition text
            // that ALL returns.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            SqlDataReader dr = await Utils.V(
                Models.LandFeeHeader.ALL(feeheader, lastmodifiedfrom, lastmodifiedto)
                + " AND " + field + " = " + value.ToString(CultureInfo.InvariantCulture)
            );

            List<LandFeeHeader> records = DTO.LandFeeHeader(dr);
            return records;
        }

        public static async Task<List<LandFeeHeader>> ReadAllLandFeeHeaders(string feeheader, int lastmodifiedfrom, int lastmodifiedto, string extraclause)
        {
            // extraclause is appended unchanged after the text from LandFeeHeader.ALL.
            SqlDataReader dr = await Utils.V(
                ErpWeb.Services.Models.LandFeeHeader.ALL(feeheader, lastmodifiedfrom, lastmodifiedto)
                + extraclause
            );

            List<LandFeeHeader> records = DTO.LandFeeHeader(dr);
            return records;
        }

        // These following are not implemented
        // New, Save, Delete
        #endregion

        #region LandLayout
        // New
        // This is for the front-end point of view
        public static LandLayout NewLandLayout()
        {
            // Returns a LandLayout holding whatever its constructor sets; nothing is read or
            // written.
            LandLayout record = new LandLayout();
            return record;
        }

        // Save
        public static async Task<List<LandLayout>> SaveRecord(LandLayout instance)
        {
            // Validation with Create runs first, so a rejected instance never reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(instance, Utils.CrudAction.Create);

            string COLUMNS     = "";
            string KEYS        = "";
            string VALUES      = "";
            string INSTRUCTION = "";

            string my_LayoutName    = "";
            string my_PlotAreaSqFt  = "";
            string my_PlotAreaSqM   = "";
            string my_FileRef       = ""; 
            string my_Notes         = ""; 
            string my_CreatedBy     = ""; 
            string my_CreatedOn     = ""; 
            string my_UpdatedBy     = ""; 
            string my_UpdatedOn     = ""; 
            string my_IsDeleted     = ""; 


            // LayoutName is the only column added to KEYS, so it is the sole match key handed to
            // Utils.I. Every other column goes only into VALUES, COLUMNS and INSTRUCTION.
            my_LayoutName    = Utils.valNull(instance.LayoutName                                                          );
            KEYS        +=    ", LayoutName = " + my_LayoutName;
            VALUES      +=    ", " + my_LayoutName;
            COLUMNS     +=    ", LayoutName";
            INSTRUCTION +=    ", LayoutName = " + my_LayoutName;
            // A null PlotAreaSqFt yields null through ?. and becomes an empty string through ??
            // before valNull with true formats it. A value such as 12.5 is written in the
            // invariant culture as "12.5".
            my_PlotAreaSqFt  = Utils.valNull(instance.PlotAreaSqFt?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            VALUES      +=    ", " + my_PlotAreaSqFt;
            COLUMNS     +=    ", PlotAreaSqFt";
            INSTRUCTION +=    ", PlotAreaSqFt = " + my_PlotAreaSqFt;
            my_PlotAreaSqM   = Utils.valNull(instance.PlotAreaSqM?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            VALUES      +=    ", " + my_PlotAreaSqM;
            COLUMNS     +=    ", PlotAreaSqM";
            INSTRUCTION +=    ", PlotAreaSqM = " + my_PlotAreaSqM;
            my_FileRef       = Utils.valNull(instance.FileRef                                                             );
            VALUES      +=    ", " + my_FileRef;
            COLUMNS     +=    ", FileRef";
            INSTRUCTION +=    ", FileRef = " + my_FileRef;
            my_Notes         = Utils.valNull(instance.Notes                                                               );
            VALUES      +=    ", " + my_Notes;
            COLUMNS     +=    ", Notes";
            INSTRUCTION +=    ", Notes = " + my_Notes;
            my_CreatedBy     = Utils.valNull(instance.CreatedBy.ToString(), true);
            VALUES      +=    ", " + my_CreatedBy;
            COLUMNS     +=    ", CreatedBy";
            INSTRUCTION +=    ", CreatedBy = " + my_CreatedBy;
            my_CreatedOn     = Utils.valNull(Utils.ToDateString(instance.CreatedOn)                                       );
            VALUES      +=    ", " + my_CreatedOn;
            COLUMNS     +=    ", CreatedOn";
            INSTRUCTION +=    ", CreatedOn = " + my_CreatedOn;
            // On save, UpdatedBy and UpdatedOn are written as SQL null and IsDeleted as 0,
            // whatever the instance holds.
            my_UpdatedBy     = "null";
            VALUES      +=    ", " + my_UpdatedBy;
            COLUMNS     +=    ", UpdatedBy";
            INSTRUCTION +=    ", UpdatedBy = " + my_UpdatedBy;
            my_UpdatedOn     = "null";
            VALUES      +=    ", " + my_UpdatedOn;
            COLUMNS     +=    ", UpdatedOn";
            INSTRUCTION +=    ", UpdatedOn = " + my_UpdatedOn;
            my_IsDeleted     = "0";
            VALUES      +=    ", " + my_IsDeleted;
            COLUMNS     +=    ", IsDeleted";
            INSTRUCTION +=    ", IsDeleted = " + my_IsDeleted;


            // Substring(2) drops the leading ", " from each list; for example, KEYS ", LayoutName
            // = x" becomes "LayoutName = x".
            SqlDataReader dr = await Utils.I(
                "LandLayouts", COLUMNS.Substring(2), VALUES.Substring(2), INSTRUCTION.Substring(2), KEYS.Substring(2)
            );

            List<LandLayout> records = DTO.LandLayout(dr);
            return records;
        }

        // Update
        public static async Task<List<LandLayout>> UpdateRecord(LandLayout instance)
        {
            // Validation with Edit runs before anything is loaded or compared.
            await BusinessLogic.ValidateBeforePost(instance, Utils.CrudAction.Edit);

            string Current      = "";
            string Changes      = "";
            string my_EntryID;
            string local        = "";

            LandLayout LLOLD;
            // The result of GetForEdit is kept as CurrentData, the copy every new value is
            // compared against.
            LLOLD = await CRUD.GetForEdit(instance);
            LandLayout CurrentData = LLOLD;
            LLOLD = null;

            my_EntryID = instance.EntryID.ToString(CultureInfo.InvariantCulture                           );
            my_EntryID = Utils.valNull(my_EntryID, true);
            // Current holds only the EntryID pair, which becomes the key text of the update.
            Current += ", EntryID = " + my_EntryID;

            local      = Utils.valNull(instance.LayoutName                                                );
            // Each column is formatted the same way on both sides, so only columns whose formatted
            // text differs are added to Changes. CreatedBy and CreatedOn are never compared or
            // changed here.
            if (local                != Utils.valNull(CurrentData.LayoutName)) Changes += ", LayoutName = " + local;
            local      = Utils.valNull(instance.PlotAreaSqFt?.ToString(CultureInfo.InvariantCulture) ?? ""                                   , true);
            // A null area on either side formats from an empty string, so two nulls compare equal
            // and add nothing.
            if (local                != Utils.valNull(CurrentData.PlotAreaSqFt?.ToString(CultureInfo.InvariantCulture) ?? "", true)) Changes += ", PlotAreaSqFt = " + local;
            local      = Utils.valNull(instance.PlotAreaSqM?.ToString(CultureInfo.InvariantCulture) ?? ""                                    , true);
            if (local                != Utils.valNull(CurrentData.PlotAreaSqM?.ToString(CultureInfo.InvariantCulture) ?? "", true)) Changes += ", PlotAreaSqM = " + local;
            local      = Utils.valNull(instance.FileRef                                                   );
            if (local                != Utils.valNull(CurrentData.FileRef)) Changes += ", FileRef = " + local ;
            local      = Utils.valNull(instance.Notes                                                     );
            if (local                != Utils.valNull(CurrentData.Notes)) Changes += ", Notes = " + local;
            local      = Utils.valNull(instance.UpdatedBy.ToString()                                      , true);
            if (local                != Utils.valNull(CurrentData.UpdatedBy.ToString(), true)) Changes += ", UpdatedBy = " + local;
            local      = Utils.valNull(Utils.ToDateString(instance.UpdatedOn)                             );
            if (local                != Utils.valNull(Utils.ToDateString(CurrentData.UpdatedOn))) Changes += ", UpdatedOn = " + local;
            local      = Utils.valNull(instance.IsDeleted.ToString(CultureInfo.InvariantCulture           ), true);
            if (local != Utils.valNull(CurrentData.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) Changes += ", IsDeleted = " + local;
    
            // With no differences no call is made and null is returned. This also keeps
            // Changes.Substring(2) from running on an empty string, which would throw.
            if (Changes == "") return null;

            // The table name, the trimmed change list and the EntryID key text are passed to
            // Utils.K, and its reader is mapped to LandLayout records.
            SqlDataReader dr = await Utils.K(
                "LandLayouts", Changes.Substring(2), Current.Substring(2).Replace(" = ", " = @")
            );

            List<LandLayout> records = DTO.LandLayout(dr);
            return records;
        }
        // Soft-Delete
        public static async Task<int> DeleteRecord(LandLayout instance)
        {
            // Validation and GetForEdit are both awaited before Utils.M, so an exception from
            // either stops the delete.
            await BusinessLogic.ValidateBeforePost(instance, Utils.CrudAction.Delete);

            string INSTRUCTION         = "";
            string current_EntryID     = "";

            LandLayout LLOLD;
            LLOLD = await CRUD.GetForEdit(instance);
            LandLayout ld = LLOLD;
            LLOLD = null;

            current_EntryID = instance.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(current_EntryID)) current_EntryID = "null";
            INSTRUCTION        +=    ", EntryID = "     + current_EntryID    ;

            // Only the EntryID condition is sent with the table name, and the int returned by
            // Utils.M is passed straight back.
            int i = await Utils.M(
                  "LandLayouts",
                  INSTRUCTION.Substring(2).Replace(" = ", " = @")
            );
            return i;
        }
        #endregion
    }
}
