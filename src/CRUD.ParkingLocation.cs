/*
 * Reads ParkingLocation rows, and creates, edits and deletes ParkingLocationOwner rows. Reads go
 * through Utils.V and are mapped by DTO.ParkingLocation. Create, Edit and Delete each validate
 * with BusinessLogic.ValidateBeforePost; Edit and Delete then call ParkingLocationOwnerCheck,
 * which reads the row by EntryID through a SQL parameter. Create builds column, value, update and
 * condition fragments for Utils.I. Edit sends only the changed columns to Utils.K, keyed by
 * EntryID. Delete hands an EntryID condition to Utils.M. valNull and ToDateString are called here
 * as extension methods.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ParkingLocation_CRUD

        public static async Task<List<ParkingLocation>> GetParkingLocations()
        {
            // Unfiltered listing: an empty search and the default page number and size go to
            // ParkingLocation.ALL.
            return DTO.ParkingLocation(await MyCode.Utils.V(ParkingLocation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<ParkingLocation>> GetParkingLocation(int EntryID)
        {
            // Reads one location from vParkingLocation, with EntryID formatted in the invariant
            // culture.
            return DTO.ParkingLocation(await MyCode.Utils.V("SELECT * FROM [dbo].[vParkingLocation] WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ParkingLocation>> GetParkingLocation(string EntryID)
        {
            int ParsedEntryID;

            // "null" in any letter case is accepted; any other text must parse as an int, or the
            // call throws before a query.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out ParsedEntryID))
            {
                throw new Exception("Invalid EntryID!");
            }

            // The parsed number is discarded and the raw text is used. "42" gives "WHERE EntryID =
            // 42" and "NULL" gives "WHERE EntryID IS NULL".
            return DTO.ParkingLocation(await MyCode.Utils.V("SELECT * FROM [dbo].[vParkingLocation] WHERE EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : " = " + EntryID)));
        }

        public static async Task<List<ParkingLocation>> GetParkingLocations(string Search, int Page, int PageSize)
        {
            return DTO.ParkingLocation(await MyCode.Utils.V(ParkingLocation.ALL(Search, Page, PageSize)));
        }

        public static async Task<List<ParkingLocation>> GetParkingLocations(string Search, string ColumnName, int Value, int Page, int PageSize)
        {
            // ColumnName must pass IsColumnName. The call appends " AND <column> = <value>", with
            // the value in the invariant culture.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            return DTO.ParkingLocation(await MyCode.Utils.V(ParkingLocation.ALL(Search, Page, PageSize) + " AND " + ColumnName + " = " + Value.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ParkingLocation>> GetParkingLocations(string Search, int Page, int PageSize, string Filter)
        {
            // Filter must pass IsFilterCondition and is appended with no separator added.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.ParkingLocation(await MyCode.Utils.V(ParkingLocation.ALL(Search, Page, PageSize) + Filter));
        }

        #endregion

        #region OwnerCRUD_CRUD

        /// <summary>
        /// Returns the single matching row, or null when none matches. It compares no row version.
        /// </summary>
        public static async Task<ParkingLocationOwner> ParkingLocationOwnerCheck(ParkingLocationOwner ParkingLocationOwner)
        {
            try
            {
                // EntryID travels as the @EntryID parameter, not as concatenated text.
                var reader = await MyCode.Utils.V(ParkingLocationOwner._SelectSQL + " WHERE A.EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", ParkingLocationOwner.EntryID));

                var TableName = "";

                var ParkingLocationOwners = DTO.ParkingLocationOwner(reader);

                // Two or more rows for one EntryID throw. TableName is still empty here, so the
                // message ends without a table name.
                if (ParkingLocationOwners.Count > 1)
                { throw new Exception("STH. IS NOT WORKING ACCORDING TO PLAN. SEE: USING A - NullReferenceException - A.AddParkingLocationOwner! " + TableName); }

                if (ParkingLocationOwners.Count == 1)
                {
                    return ParkingLocationOwners[0];
                }

                // Zero rows return null. Edit then reads fields of the result, so a missing row
                // fails there, while Delete goes on to issue its delete.
                return null;
            }
            catch
            {
                // The bare rethrow keeps the original exception and stack trace.
                throw;
            }
        }

        public static async Task<List<ParkingLocationOwner>> Create(ParkingLocationOwner ParkingLocationOwner)
        {
            try
            {
                // Validation for Create runs before any SQL text is built.
                await BusinessLogic.ValidateBeforePost(ParkingLocationOwner, MyCode.Utils.CrudAction.Create);


                #region #/Create String

                // Collects " AND col = value" conditions; only ParkingLocationFK, OwnerManager and
                // OwnershipStartDate are added.
                var Create = "";

                var ColumnNames = "";

                var ColumnValues = "";

                var ColumnUpdates = "";


                #endregion

                var wv = "";

                #region #/parkingLocationPK

                // Numeric keys use valNull(true); dates go through ToDateString and valNull().
                wv = ParkingLocationOwner.ParkingLocationFK.ToString(CultureInfo.InvariantCulture).valNull(true);

                Create += " AND ParkingLocationFK = " + wv;

                ColumnValues += "," + wv;

                ColumnNames += ",ParkingLocationFK";

                ColumnUpdates += ",ParkingLocationFK = " + wv;


                #endregion


                #region #/OwnerManager

                wv = ParkingLocationOwner.OwnerManager.ToString(CultureInfo.InvariantCulture).valNull(true);

                Create += " AND OwnerManager = " + wv;

                ColumnValues += "," + wv;

                ColumnNames += ",OwnerManager";

                ColumnUpdates += ",OwnerManager = " + wv;


                #endregion

                #region #/OwnershipStartDate

                wv = ParkingLocationOwner.OwnershipStartDate.ToDateString().valNull();

                Create += " AND OwnershipStartDate = " + wv;

                ColumnValues += "," + wv;

                ColumnNames += ",OwnershipStartDate";

                ColumnUpdates += ",OwnershipStartDate = " + wv;


                #endregion

                #region #/OwnershipEndDate

                // From OwnershipEndDate on, columns join the insert and update lists but not the
                // condition.
                wv = ParkingLocationOwner.OwnershipEndDate.ToDateString().valNull();

                ColumnValues += "," + wv;

                ColumnNames += ",OwnershipEndDate";

                ColumnUpdates += ",OwnershipEndDate = " + wv;


                #endregion

                #region #/CreatedBy

                wv = ParkingLocationOwner.CreatedBy.ToString().valNull(true);

                ColumnValues += "," + wv;

                ColumnNames += ",CreatedBy";

                ColumnUpdates += ",CreatedBy = " + wv;


                #endregion

                #region #/CreatedOn

                wv = ParkingLocationOwner.CreatedOn.ToDateString().valNull();

                ColumnValues += "," + wv;

                ColumnNames += ",CreatedOn";

                ColumnUpdates += ",CreatedOn = " + wv;


                #endregion

                #region #/UpdatedBy

                // UpdatedBy and UpdatedOn are always NULL and IsDeleted is always 0 on insert,
                // whatever the input holds.
                wv = "NULL";

                ColumnValues += "," + wv;

                ColumnNames += ",UpdatedBy";

                ColumnUpdates += ",UpdatedBy = " + wv;


                #endregion

                #region #/UpdatedOn

                wv = "NULL";

                ColumnValues += "," + wv;

                ColumnNames += ",UpdatedOn";

                ColumnUpdates += ",UpdatedOn = " + wv;


                #endregion

                #region #/IsDeleted

                wv = "0";

                ColumnValues += "," + wv;

                ColumnNames += ",IsDeleted";

                ColumnUpdates += ",IsDeleted = " + wv;

                #endregion

                // Substring(1) drops the leading comma and Substring(5) drops " AND ". For
                // example, " AND ParkingLocationFK = 3 AND OwnerManager = 8 …" becomes
                // "ParkingLocationFK = 3 AND OwnerManager = 8 …". Replace then strips any "WHERE"
                // text from the condition.
                var ParkingLocationOwners = DTO.ParkingLocationOwner(await MyCode.Utils.I(
                    "[dbo].[ParkingLocationOwner]",
                    ColumnNames.Substring(1),
                    ColumnValues.Substring(1),
                    ColumnUpdates.Substring(1),
                    Create.Substring(5).Replace("WHERE", "")));

                return ParkingLocationOwners;
            }
            catch { throw; }
        }

        public static async Task<List<ParkingLocationOwner>> Edit(ParkingLocationOwner ParkingLocationOwner)
        {
            try
            {
                // Validation runs before the stored row is read.
                await BusinessLogic.ValidateBeforePost(ParkingLocationOwner, MyCode.Utils.CrudAction.Edit);


                var Update = "";

                var Manager = "";

                var wv = "";

                var ov = "";

                // The stored row is the baseline: each column is written only when its formatted
                // value differs from this copy.
                var ParkingLocationOwnerClone = await ParkingLocationOwnerCheck(ParkingLocationOwner);

                // For EntryID 12, Manager becomes ",EntryID = 12", which Substring(1) turns into
                // "EntryID = 12" as the key for Utils.K.
                wv = ParkingLocationOwner.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);

                Manager += ",EntryID = " + wv;

                #region #/parkingLocationPK

                wv = ParkingLocationOwner.ParkingLocationFK.ToString(CultureInfo.InvariantCulture).valNull(true);

                ov = ParkingLocationOwnerClone.ParkingLocationFK.ToString(CultureInfo.InvariantCulture).valNull(true);


                // Equal text on both sides leaves the column out of the update.
                if (wv != ov)
                {
                    Update += ",ParkingLocationFK = " + wv;
                }
                #endregion


                #region #/OwnerManager

                wv = ParkingLocationOwner.OwnerManager.ToString(CultureInfo.InvariantCulture).valNull(true);

                ov = ParkingLocationOwnerClone.OwnerManager.ToString(CultureInfo.InvariantCulture).valNull(true);


                if (wv != ov)
                {
                    Update += ",OwnerManager = " + wv;
                }
                #endregion

                #region #/OwnershipStartDate

                wv = ParkingLocationOwner.OwnershipStartDate.ToDateString().valNull();

                ov = ParkingLocationOwnerClone.OwnershipStartDate.ToDateString().valNull();


                if (wv != ov)
                {
                    Update += ",OwnershipStartDate = " + wv;
                }
                #endregion

                #region #/OwnershipEndDate

                wv = ParkingLocationOwner.OwnershipEndDate.ToDateString().valNull();

                ov = ParkingLocationOwnerClone.OwnershipEndDate.ToDateString().valNull();


                if (wv != ov)
                {
                    Update += ",OwnershipEndDate = " + wv;
                }
                #endregion

                #region #/UpdatedBy

                // A nullable UpdatedBy with no value gives an empty string from ToString before
                // valNull formats it.
                wv = ParkingLocationOwner.UpdatedBy.ToString().valNull(true);

                ov = ParkingLocationOwnerClone.UpdatedBy.ToString().valNull(true);


                if (wv != ov)
                {
                    Update += ",UpdatedBy = " + wv;
                }
                #endregion

                #region #/UpdatedOn

                wv = ParkingLocationOwner.UpdatedOn.ToDateString().valNull();

                ov = ParkingLocationOwnerClone.UpdatedOn.ToDateString().valNull();


                if (wv != ov)
                {
                    Update += ",UpdatedOn = " + wv;
                }
                #endregion

                #region #/IsDeleted

                wv = ParkingLocationOwner.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);

                ov = ParkingLocationOwnerClone.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);


                if (wv != ov)
                {
                    Update += ",IsDeleted = " + wv;
                }
                #endregion

                // Returns null without writing when no column differs from the stored row.
                if (Update == "") { return null; }

                // Substring(1) removes the leading comma of the update list before the call to
                // Utils.K.
                var ParkingLocationOwners = DTO.ParkingLocationOwner(await MyCode.Utils.K("[dbo].[ParkingLocationOwner]", Update.Substring(1), Manager.Substring(1).Replace("WHERE", "")));

                return ParkingLocationOwners;
            }
            catch
            {
                throw;
            }
        }

        public static async Task<int> Delete(ParkingLocationOwner ParkingLocationOwner)
        {
            try
            {
                // Validation for Delete runs before the row is checked.
                await BusinessLogic.ValidateBeforePost(ParkingLocationOwner, MyCode.Utils.CrudAction.Delete);

                var Delete = "";


                // Throws only when several rows match the EntryID; a missing row yields null and
                // the delete still proceeds.
                var ParkingLocationOwnerArchive = await ParkingLocationOwnerCheck(ParkingLocationOwner);

                var TableName = "[dbo].[ParkingLocationOwner]";

                var Manager = ParkingLocationOwner.EntryID.ToString(CultureInfo.InvariantCulture);

                if (string.IsNullOrEmpty(Manager)) { Manager = ""; }

                // For EntryID 7, this builds ",EntryID = 7", which Substring(1) turns into
                // "EntryID = 7".
                Delete += ",EntryID = " + Manager;

                // Returns the count that Utils.M reports for the delete.
                var Result = await MyCode.Utils.M(TableName, Delete.Substring(1).Replace("WHERE", ""));

                return Result;
            }
            catch
            {
                throw;
            }
        }


        #endregion
    }
}
