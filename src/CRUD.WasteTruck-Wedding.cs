/*
 * Loads and checks a stored waste truck before edits, writes wedding records and offers several
 * ways to read waste trucks. FetchWasteTruck guards the truck update and delete paths: it reloads
 * the row by EntryID and compares SysRowVersion. When the editor is not the creator, it also
 * consults config, user and linked-entry data before allowing the change. The wedding writers
 * validate through BusinessLogic.ValidateBeforePost, build parallel lists of column names, values
 * and assignments from the item's fields, and send them through Utils.I or Utils.V. The WasteTruck
 * overloads differ only in how they filter: by int or text key, by page, by one field, or by a
 * checked where clause.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Collections.Generic;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row for item.EntryID after three checks: exactly one row must come
        /// back, its SysRowVersion must equal the caller's, and an updater other than the creator
        /// must pass the ownership test below.
        /// </summary>
        public static async Task<WasteTruck> FetchWasteTruck(WasteTruck item)
        {
            var lstWasteTruck = await CRUD.WasteTruck(item.EntryID);
            if (lstWasteTruck == null
                || lstWasteTruck.Count != 1)
                throw new Exception("Concurrency_Error_or_Record_Not_Found");

            var entity = lstWasteTruck[0];

            // Concurrency check
            if (entity.SysRowVersion != item.SysRowVersion)
                throw new Exception("Concurrency_Error_Record_Edited_by_other_User");

            // The ownership test runs only when the incoming UpdatedBy and the stored CreatedBy
            // both have values and differ. If either value is missing, or the updater is the
            // creator, the stored row is returned directly.
            if (item.UpdatedBy.HasValue && entity.CreatedBy.HasValue
                               && entity.CreatedBy.Value != item.UpdatedBy.Value) { 
                //Read Config Table

                var lstConfig = await DTO.Config("WHERE 1=1 AND UserEntryID = " + item.UpdatedBy.Value.ToString() + @" ");

                // Stays null when config rows exist for the updater, in which case the remaining
                // checks are skipped and the row is returned.
                List<UserData> lstUserData = null;

                // Any config row for the updater skips the checks below entirely; only a null or
                // empty config result leads to the user lookup.
                if (lstConfig == null || lstConfig.Count == 0)
                {

                    // Looks up the creator's user record, also filtered by the session's
                    // UserEntryID and SessionID read through GetSessionValue, with Limit and
                    // Offset both set to 1.
                    lstUserData = await DTO.UserData(@"WHERE 1=1 "
                        + @" AND UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Kmk12345K")
                        + @" AND SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Kmk12345K") + @"'"
                        + " AND EntryID = " + entity.CreatedBy.Value.ToString()
                        + " AND Limit = " + 1.ToString()
                        + " AND Offset = " + 1.ToString()
                        );

                    // The linked-entry query runs only if a user row came back and the first one
                    // is active and not deleted; otherwise no exception is raised and the row is
                    // returned.
                    if ( lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                    {
                        //Validate the follow only if no security defined in config table
                        var dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(@"WITH wExternalEntries AS "
                            + @" (SELECT DISTINCT EntryID FROM dbo.vwInternalExternalEntries WHERE 1=1 AND (InternalSystemUserEntryID = " + item.UpdatedBy.Value.ToString() + " OR InternalSystemUserEntryID = " + entity.CreatedBy.Value.ToString() + ")) "
                            + @" SELECT CASE WHEN EXISTS (SELECT * FROM wExternalEntries) THEN 1 ELSE 0 END IsOwnBranch "
                            + @" ", false, "", "");

                        // The query yields 1 when any EntryID in vwInternalExternalEntries has the
                        // updater or the creator as InternalSystemUserEntryID, and 0 otherwise. A
                        // null table, no rows, or a first cell of "0" rejects the change with an
                        // exception.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("User_Can_only_modify_or_delete_own_created_records");
                        } else
                        {
                            //User is the owner of a linked branch record, it can edit it's "WasteTruck"
                            dt = null;
                        }

                    }

                }

                // Clearing these locals does not affect the result; entity is returned whichever
                // branch ran.
                lstConfig = null;
                lstUserData = null;
        }

            return entity;
        }

        /// <summary>
        /// Builds the insert from the item's fields in a fixed order, appending to the lists in
        /// step so that the nth name, value and assignment always refer to the same column.
        /// </summary>
        public static async Task<List<Wedding>> WeddingCreate(Wedding item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Create);

            String fieldNames = "";
            String fieldValues = "";
            String updateValues = "";
            String whereClause = "";

            String fieldValue;

            
            // Every fragment starts with ", " so the Substring(2) calls below can drop the first
            // separator. For example, after Registry and Bride, fieldNames is ", [Registry],
            // [Bride]", and Substring(2) gives "[Registry], [Bride]".
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.Registry.ToString(CultureInfo.InvariantCulture), true);
            fieldValues = fieldValues + @", " + fieldValue;

            fieldNames = fieldNames + ", [Registry]";

            updateValues = updateValues + @", [Registry] = " + fieldValue;

            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.Bride.ToString(CultureInfo.InvariantCulture), true);
            // Bride, Groom and WeddingDate are the only columns added to whereClause, so together
            // they form the condition passed to Utils.I with the names, values and assignments.
            whereClause = whereClause + @" AND [Bride] = " + fieldValue;

            fieldValues = fieldValues + @", " + fieldValue;

            fieldNames = fieldNames + ", [Bride]";

            updateValues = updateValues + @", [Bride] = " + fieldValue;

            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.Groom.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + @" AND [Groom] = " + fieldValue;

            fieldValues = fieldValues + @", " + fieldValue;

            fieldNames = fieldNames + ", [Groom]";

            updateValues = updateValues + @", [Groom] = " + fieldValue;

            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.WeddingDate));
            whereClause = whereClause + @" AND [WeddingDate] = " + fieldValue;

            fieldValues = fieldValues + @", " + fieldValue;

            fieldNames = fieldNames + ", [WeddingDate]";

            updateValues = updateValues + @", [WeddingDate] = " + fieldValue;

            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.Officiating.ToString(CultureInfo.InvariantCulture), true);
            fieldValues = fieldValues + @", " + fieldValue;

            fieldNames = fieldNames + ", [Officiating]";

            updateValues = updateValues + @", [Officiating] = " + fieldValue;

            // Notes is a string and goes to valNull without the second argument the other fields
            // pass.
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.Notes);
            fieldValues = fieldValues + @", " + fieldValue;

            fieldNames = fieldNames + ", [Notes]";

            updateValues = updateValues + @", [Notes] = " + fieldValue;

            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.BillDetailsFK.ToString(), true);
            fieldValues = fieldValues + @", " + fieldValue;

            fieldNames = fieldNames + ", [BillDetailsFK]";

            updateValues = updateValues + @", [BillDetailsFK] = " + fieldValue;

            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.Applicant.ToString(CultureInfo.InvariantCulture), true);
            fieldValues = fieldValues + @", " + fieldValue;

            fieldNames = fieldNames + ", [Applicant]";

            updateValues = updateValues + @", [Applicant] = " + fieldValue;

            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            fieldValues = fieldValues + @", " + fieldValue;

            fieldNames = fieldNames + ", [CreatedBy]";

            updateValues = updateValues + @", [CreatedBy] = " + fieldValue;

            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            fieldValues = fieldValues + @", " + fieldValue;

            fieldNames = fieldNames + ", [CreatedOn]";

            updateValues = updateValues + @", [CreatedOn] = " + fieldValue;

            // EditedBy and EditedOn are always inserted as NULL and DeletedBy as 0, whatever the
            // item holds.
            fieldValue = @"NULL";
            fieldValues = fieldValues + @", " + fieldValue;

            fieldNames = fieldNames + ", [EditedBy]";

            updateValues = updateValues + @", [EditedBy] = " + fieldValue;

            fieldValue = @"NULL";
            fieldValues = fieldValues + @", " + fieldValue;

            fieldNames = fieldNames + ", [EditedOn]";

            updateValues = updateValues + @", [EditedOn] = " + fieldValue;

            fieldValue = @"0";
            fieldValues = fieldValues + @", " + fieldValue;

            fieldNames = fieldNames + ", [DeletedBy]";

            updateValues = updateValues + @", [DeletedBy] = " + fieldValue;

            // whereClause.Substring(5) removes the leading " AND ". If Bride and Groom formatted
            // as 3 and 4, " AND [Bride] = 3 AND [Groom] = 4 AND ..." becomes "[Bride] = 3 AND
            // [Groom] = 4 AND ...". The Replace then turns any "1=1 AND " into a single space.
            var reader = await ErpWeb.Services.MyCode.Utils.I(@"Wedding"
                        , fieldNames.Substring(2) // Strip the first 2 ", "
                        , fieldValues.Substring(2) // Strip the first 2 ", "
                        , updateValues.Substring(2) // Strip the first 2 ", "
                        , whereClause.Substring(5).Replace(@"1=1 AND ", " ") // Strip the first 5 " AND "
                        );
            
            return DTO.Wedding(reader);

        }
        
        // The record as stored now
        private static async System.Threading.Tasks.Task<Wedding> FetchWedding(Wedding item)
        {
            // The key is bound as the @EntryID parameter rather than concatenated into the text;
            // the first matching row is returned, or null when none match.
            System.Collections.Generic.List<Wedding> rows = DTO.Wedding(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM Wedding WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", item.EntryID)));
            return rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>
        /// Validates the item, reloads the stored wedding, then compares each field's formatted
        /// incoming value with the stored one; only fields that differ are appended to fieldValues
        /// and have their dirty flag set.
        /// </summary>
        public static async Task<List<Wedding>> U(Wedding item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Update);
            String fieldNames = "";
            String fieldValues = "";
            String updateValues = "";
            String whereClause = "";

            var entity = await FetchWedding(item);
            String fieldValue;
            
            bool isDirty_Registry = false;
            // Registry is compared but not added to whereClause. Every later field is appended to
            // whereClause whether or not it changed.
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.Registry.ToString(CultureInfo.InvariantCulture), true);
            if (fieldValue != ErpWeb.Services.MyCode.Utils.valNull(entity.Registry.ToString(CultureInfo.InvariantCulture), true))
            {
                fieldValues = fieldValues + @", [Registry] = " + fieldValue;
                isDirty_Registry = true;
            }
        
            bool isDirty_Bride = false;
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.Bride.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + @" AND [Bride] = " + fieldValue;
            if (fieldValue != ErpWeb.Services.MyCode.Utils.valNull(entity.Bride.ToString(CultureInfo.InvariantCulture), true))
            {
                fieldValues = fieldValues + @", [Bride] = " + fieldValue;
                isDirty_Bride = true;
            }
        
            bool isDirty_Groom = false;
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.Groom.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + @" AND [Groom] = " + fieldValue;
            if (fieldValue != ErpWeb.Services.MyCode.Utils.valNull(entity.Groom.ToString(CultureInfo.InvariantCulture), true))
            {
                fieldValues = fieldValues + @", [Groom] = " + fieldValue;
                isDirty_Groom = true;
            }
        
            bool isDirty_WeddingDate = false;
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.WeddingDate));
            whereClause = whereClause + @" AND [WeddingDate] = " + fieldValue;
            if (fieldValue != ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.WeddingDate)))
            {
                fieldValues = fieldValues + @", [WeddingDate] = " + fieldValue;
                isDirty_WeddingDate = true;
            }
        
            bool isDirty_Officiating = false;
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.Officiating.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + @" AND [Officiating] = " + fieldValue;
            if (fieldValue != ErpWeb.Services.MyCode.Utils.valNull(entity.Officiating.ToString(CultureInfo.InvariantCulture), true))
            {
                fieldValues = fieldValues + @", [Officiating] = " + fieldValue;
                isDirty_Officiating = true;
            }
        
            bool isDirty_Notes = false;
            // Notes is formatted without the second valNull argument on both sides of the
            // comparison, so both values are produced the same way.
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.Notes);
            whereClause = whereClause + @" AND [Notes] = " + fieldValue;
            if (fieldValue != ErpWeb.Services.MyCode.Utils.valNull(entity.Notes))
            {
                fieldValues = fieldValues + @", [Notes] = " + fieldValue;
                isDirty_Notes = true;
            }
        
            bool isDirty_BillDetailsFK = false;
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.BillDetailsFK.ToString(), true);
            whereClause = whereClause + @" AND [BillDetailsFK] = " + fieldValue;
            if (fieldValue != ErpWeb.Services.MyCode.Utils.valNull(entity.BillDetailsFK.ToString(), true))
            {
                fieldValues = fieldValues + @", [BillDetailsFK] = " + fieldValue;
                isDirty_BillDetailsFK = true;
            }
        
            bool isDirty_Applicant = false;
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.Applicant.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + @" AND [Applicant] = " + fieldValue;
            if (fieldValue != ErpWeb.Services.MyCode.Utils.valNull(entity.Applicant.ToString(CultureInfo.InvariantCulture), true))
            {
                fieldValues = fieldValues + @", [Applicant] = " + fieldValue;
                isDirty_Applicant = true;
            }
            
            bool isDirty_CreatedBy = false;
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            whereClause = whereClause + @" AND [CreatedBy] = " + fieldValue;
            if (fieldValue != ErpWeb.Services.MyCode.Utils.valNull(entity.CreatedBy.ToString(), true))
            {
                fieldValues = fieldValues + @", [CreatedBy] = " + fieldValue;
                isDirty_CreatedBy = true;
            }
        
            bool isDirty_CreatedOn = false;
            fieldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            whereClause = whereClause + @" AND [CreatedOn] = " + fieldValue;
            if (fieldValue != ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.CreatedOn)))
            {
                fieldValues = fieldValues + @", [CreatedOn] = " + fieldValue;
                isDirty_CreatedOn = true;
            }

            // A command is sent only when at least one dirty flag is set; with no changes, reader
            // stays null and that null is what DTO.Wedding receives.
            System.Data.SqlClient.SqlDataReader reader;
            if (isDirty_Registry
                     || isDirty_Bride
                     || isDirty_Groom
                     || isDirty_WeddingDate
                     || isDirty_Officiating
                     || isDirty_Notes
                     || isDirty_BillDetailsFK
                     || isDirty_Applicant
                     || isDirty_CreatedBy
                     || isDirty_CreatedOn
                      )
                reader = await ErpWeb.Services.MyCode.Utils.V(@"INSERT INTO [Wedding] ("
                            + fieldNames.Substring(2) // Strip the first 2 ", "
                            + @") VALUES ("
                            + fieldValues.Substring(2) // Strip the first 2 ", "
                            + @");SELECT EntryID, SysRowVersion FROM [Wedding_] "
                            + " WHERE ([EntryID] = @EntryID AND [SysRowVersion] = CAST(" + ErpWeb.Services.MyCode.Utils.SqlBinaryFor(item.SysRowVersion) + @" AS ROWVERSION) "
                            + updateValues.Replace(@"[WasteTruck].", ""));            
            else
                reader = null;

            return DTO.Wedding(reader);

        }


        /// <summary>
        /// Returns only the default page: an empty filter with the page number and size defaults
        /// from Utils.
        /// </summary>
        public static async Task<List<WasteTruck>> WasteTruck()
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WasteTruck.ALL(string.Empty, Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WasteTruck(reader);
        }

        public static async Task<List<WasteTruck>> WasteTruck(int EntryID)
        {
            // The int key is formatted with the invariant culture before being appended, so 1234
            // is appended as "1234" with no group separator.
            var reader = await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM dbo.tbWasteTruck WHERE 1=1 AND [WasteTruck].EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WasteTruck(reader);
        }

        public static async Task<List<WasteTruck>> WasteTruck(string EntryID)
        {
            int entryID;
            // Accepts "null" in any letter case or text that parses as an int; anything else
            // throws Invalid_EntryID.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out entryID))
                throw new Exception("Invalid_EntryID");

            // For "null" the condition becomes IS NULL, because = never matches NULL in SQL;
            // otherwise the caller's original text is appended after " = ".
            var reader = await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM dbo.tbWasteTruck WHERE 1=1 AND [WasteTruck].EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : " = " + EntryID));
            return DTO.WasteTruck(reader);
        }

        public static async Task<List<WasteTruck>> WasteTruck(string RecordsToFetch, Int32 Limit, Int32 Offset)
        {
            // RecordsToFetch, Limit and Offset go to WasteTruck.ALL in the same positions that the
            // WasteCharge readers use for where, page number and page size.
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WasteTruck.ALL(RecordsToFetch, Limit, Offset));
            return DTO.WasteTruck(reader);
        }

        public static async Task<List<WasteTruck>> WasteTruck(string RecordsToFetch, string FieldName, int FieldValue, Int32 Limit, Int32 Offset)
        {
            // FieldName is appended as text, so it must pass IsFilterCondition. The value is an
            // int formatted invariantly, so a FieldName of X with 5 appends " AND X = 5".
            if (!IsFilterCondition(FieldName)) throw new Exception("Invalid filter");
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WasteTruck.ALL(RecordsToFetch, Limit, Offset)
                        + @" AND " + FieldName
                        + @" = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WasteTruck(reader);
        }

        public static async Task<List<WasteTruck>> WasteTruck(string RecordsToFetch, Int32 Limit, Int32 Offset, string WhereClause)
        {
            // WhereClause is appended directly after the paged query with no separator added, and
            // it must pass IsFilterCondition or a plain Exception is thrown before any query runs.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WasteTruck.ALL(RecordsToFetch, Limit, Offset) + WhereClause);
            return DTO.WasteTruck(reader);
        }

    }
}
