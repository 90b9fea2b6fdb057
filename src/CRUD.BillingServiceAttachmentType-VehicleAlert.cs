/*
 * Reads, deletes and inserts rows by building SQL text through string concatenation, handing it to
 * the Utils helpers and turning the result into typed lists with the matching DTO method.
 * BillingServiceAttachmentType reads target the Fr_BillingServiceAttachmentType_v1 view. They come
 * either paged through the model's ALL builder, by EntryID, or by a caller-supplied condition that
 * is checked before use. A delete first calls CheckBillingServiceAttachmentTypeDeletion, which
 * re-reads the row, compares SysRowVersion and applies an ownership and supervisor rule, and only
 * then passes the key filter to Utils.M. InsertVehicleAlert walks the VehicleAlert fields once and
 * fills parallel column, value, assignment and uniqueness strings for Gp_VehicleAlert.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CRUD:
    /// C > CREATE INSTANCE FROM DATABASE BY ITS CUSTOM-PK || MID-INSERT FIELDS VALUESET INITIALIZATION.
    /// R > SELECT BY CUSTOM-PK AND(OR) MANY FILTERING-PARAMETERS.
    /// U > UPDATE BY INSTANCE AND(OR) KEYWORD-ARGUMENTS.
    /// D > DELETE FROM DATABASE BY ITS CUSTOM-PK.
    ///
    /// THESE ARE THE DATABASE CRUD FUNCTIONALITIES,
    /// DEFINED AGAINST THE BASE PARENT ENTITY CLASS (DATABASE TABLE).
    ///
    /// ... ALL CRUD FUNCTIONALITIES CAN BE OVERLOADED FOR HAVING MANY VARIATIONS.
    /// </summary>
    public partial class CRUD
    {
        #region READ

        /// <summary>
        /// Unfiltered read: it passes an empty filter and the default page number and size from
        /// Utils to ALL, so the rows returned depend on those defaults.
        /// </summary>
        public static async Task<List<BillingServiceAttachmentType>> BillingServiceAttachmentType()
        {
            return DTO.BillingServiceAttachmentType(await ErpWeb.Services.MyCode.Utils.V(Models.BillingServiceAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<BillingServiceAttachmentType>> BillingServiceAttachmentType(Int32 _EntryID)
        {
            // EntryID is an Int32 formatted with the invariant culture, so only digits and an
            // optional minus sign reach the SQL. For example, 42 gives "... WHERE EntryID = 42".
            // The deletion check relies on this overload returning exactly one row.
            return DTO.BillingServiceAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM Fr_BillingServiceAttachmentType_v1 WHERE EntryID = " + _EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<BillingServiceAttachmentType>> BillingServiceAttachmentType(String _InitFilters)
        {
            // The 150-character cap applies to every filter except the literal "null" in any
            // letter case, so a 151-character condition throws "Match Failure." before any SQL is
            // built.
            if (_InitFilters.ToLower() != "null" && _InitFilters.Length > 150) throw new Exception("Match Failure.");
            // An empty filter or "null" becomes the always-true 1=1, and TOP 1 limits the result
            // to at most one row whatever the condition matches.
            return DTO.BillingServiceAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT TOP 1 * FROM Fr_BillingServiceAttachmentType_v1 WHERE " + (string.IsNullOrEmpty(_InitFilters) || _InitFilters.ToLower() == "null" ? "1=1" : _InitFilters)));
        }

        public static async Task<List<BillingServiceAttachmentType>> BillingServiceAttachmentType(String _InitFilters, Int32 _Skip, Int32 _Take)
        {
            // The filter and both paging values pass to ALL unchanged, in the same positions the
            // first overload fills with the Utils defaults.
            return DTO.BillingServiceAttachmentType(await ErpWeb.Services.MyCode.Utils.V(Models.BillingServiceAttachmentType.ALL(_InitFilters, _Skip, _Take)));
        }

        public static async Task<List<BillingServiceAttachmentType>> BillingServiceAttachmentType(String _InitFilters, String _FieldName, Int32 _FieldValue, Int32 _Skip, Int32 _Take)
        {
            // The field name goes into the SQL unquoted, so IsColumnName must accept it first. The
            // value is an Int32 and adds only digits. For example, ("StatusFK", 3) appends " AND
            // StatusFK = 3" to ALL's text.
            if (!IsColumnName(_FieldName)) throw new ArgumentException("Invalid column name.", nameof(_FieldName));
            return DTO.BillingServiceAttachmentType(await ErpWeb.Services.MyCode.Utils.V(Models.BillingServiceAttachmentType.ALL(_InitFilters, _Skip, _Take) + " AND " + _FieldName + " = " + _FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<BillingServiceAttachmentType>> BillingServiceAttachmentType(String _InitFilters, Int32 _Skip, Int32 _Take, String _AdditionalQuery)
        {
            // The extra text is appended directly after ALL's output with no separator, so it has
            // to carry its own leading space and keyword. Text that IsFilterCondition rejects
            // throws "Invalid filter".
            if (!IsFilterCondition(_AdditionalQuery)) throw new Exception("Invalid filter");
            return DTO.BillingServiceAttachmentType(await ErpWeb.Services.MyCode.Utils.V(Models.BillingServiceAttachmentType.ALL(_InitFilters, _Skip, _Take) + _AdditionalQuery));
        }

        #endregion READ

        #region DELETE

        public static async Task<int> DeleteBillingServiceAttachmentType(Models.BillingServiceAttachmentType _Instance)
        {
            String Filters = "";
            String ID = "";
            // Validation runs before the re-read check, and an exception from either one stops the
            // method before Utils.M is reached.
            await BusinessLogic.ValidateBeforePost(_Instance, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            Models.BillingServiceAttachmentType D = await CRUD.CheckBillingServiceAttachmentTypeDeletion(_Instance);
            ErpWeb.Services.Models.BillingServiceAttachmentType _P = D;
            D = null;
            ID = _Instance.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ID))
                ID = "null";
            // For EntryID 42, Filters becomes " AND EntryID=42". Substring(5) drops the leading "
            // AND " to leave "EntryID=42". The Replace would only matter if further key columns
            // were appended, turning their " AND " separators into " , ".
            Filters += " AND EntryID=" + ID;
            return await ErpWeb.Services.MyCode.Utils.M("Fr_BillingServiceAttachmentType", Filters.Substring(5).Replace(" AND ", " , "));
        }

        /// <summary>
        /// Re-reads the stored row and refuses the change when the row is missing, duplicated or
        /// modified, or when a non-owner lacks supervisor rights. It returns the stored row, not
        /// the caller's instance.
        /// </summary>
        private static async Task<BillingServiceAttachmentType> CheckBillingServiceAttachmentTypeDeletion(Models.BillingServiceAttachmentType _Instance)
        {
            List<Models.BillingServiceAttachmentType> Lst = await CRUD.BillingServiceAttachmentType(_Instance.EntryID);
            // A missing row, or more than one row for the key, throws here, so a stale or unknown
            // EntryID never reaches the delete call.
            if (Lst == null || Lst.Count != 1) throw new Exception("Expected 1 Row for Deletion by Instance.");
            Models.BillingServiceAttachmentType _P = Lst[0];
            // This is an optimistic concurrency check: if anyone saved the row after the caller
            // loaded it, the versions differ and the delete is refused.
            if (_P.SysRowVersion != _Instance.SysRowVersion)
                throw new Exception("(Billing Service Attachment Type) instance has been modified.");
            // The ownership rule applies only when both UpdatedBy and the stored CreatedBy are set
            // and differ. If either is null, the method goes straight to returning the row.
            if (_Instance.UpdatedBy != null && _P.CreatedBy != null && _P.CreatedBy != _Instance.UpdatedBy)
            {
                // This matches Config rows whose Table_Name plus Field_Name equals "User" followed
                // by the updater's id; for updater 7 that is 'User7'. Only protected rows with
                // Allow_Generic_DML = 1 count. Any match skips every remaining check.
                List<Config> DBFieldsConfigs = await DTO.Config("SELECT Table_Name , Field_Name , Disable_Reference_Editing , Keep_Old_History_On_Update , On_Save_Do_Session_Management  FROM Config WHERE Is_Protected IS NOT NULL AND Is_Protected != 0  AND Allow_Generic_DML = 1 AND Table_Name + ISNULL(Field_Name , '') = 'User' + '" + _Instance.UpdatedBy.Value.ToString() + "'");
                if (DBFieldsConfigs == null || DBFieldsConfigs.Count == 0)
                {
                    // Session values that are absent are replaced by the text null, so the filter
                    // stays syntactically complete.
                    List<UserData> UD = await DTO.UserData("EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID, "null") +
                        " AND BrowsingSessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.SessionID, "null") +
                        " AND IsActive=" + _P.CreatedBy.Value.ToString() + " AND IsDeleted=" + 0.ToString() + " AND ChildOf=" + 1.ToString());
                    // The supervisor query runs only when the first returned record is active and
                    // not deleted. Otherwise the checks end without throwing.
                    if (UD != null && UD.Count > 0 && UD[0].IsActive == true && UD[0].IsDeleted != true)
                    {
                        // This asks whether the updater's [User] row has a UserGroup equal to the
                        // creator's id.
                        DataTable Tbl = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT UserGroup FROM [User]"
                            + " WHERE EntryID=" + _Instance.UpdatedBy.Value.ToString() + " AND [User].UserGroup = " + _P.CreatedBy.Value.ToString() + "", false, "", "");
                        // A null table, no rows, or a first cell of "0" all count as "not a
                        // supervisor", and the delete is refused.
                        if (Tbl == null || Tbl.Rows.Count == 0 || Tbl.Rows[0][0].ToString() == "0")
                            throw new Exception("The entity was not created by you, and your user is not a class-supervisor of its owner.");
                        Tbl = null;
                    }
                    UD = null;
                }
                DBFieldsConfigs = null;
            }

            return _P;
        }

        #endregion DELETE

        #region CREATE

        /// <summary>
        /// Insert VehicleAlert
        /// </summary>
        public static async Task<List<VehicleAlert>> InsertVehicleAlert(Models.VehicleAlert _Instance)
        {
            //Validations and Checks
            await BusinessLogic.ValidateBeforePost(_Instance, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // The five accumulators are filled in lockstep per column. ColNames holds names,
            // StringFilterAddition holds values, ExpectedReturns holds name=value pairs, and
            // UniqueFilters holds the AND-joined key columns.
            String ExpectedReturns = "";
            String StringFilterAddition = "";
            String FieldName = "";
            String ColNames = "";
            String UniqueFilters = "";
            // Only VehicleFK, AlertTypeFK and DateRaised feed UniqueFilters. The other columns go
            // into the first three strings only.
            FieldName = ErpWeb.Services.MyCode.Utils.valNull(_Instance.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            UniqueFilters += " AND VehicleFK=" + FieldName;
            StringFilterAddition += " , " + FieldName;
            ColNames += " , VehicleFK";
            ExpectedReturns += " , VehicleFK=" + FieldName;
            FieldName = ErpWeb.Services.MyCode.Utils.valNull(_Instance.AlertTypeFK.ToString(CultureInfo.InvariantCulture), true);
            UniqueFilters += " AND AlertTypeFK=" + FieldName;
            StringFilterAddition += " , " + FieldName;
            ColNames += " , AlertTypeFK";
            ExpectedReturns += " , AlertTypeFK=" + FieldName;
            // Dates are first turned into text by ToDateString and then passed to valNull without
            // the second argument, unlike the numeric keys.
            FieldName = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_Instance.DateRaised));
            UniqueFilters += " AND DateRaised=" + FieldName;
            StringFilterAddition += " , " + FieldName;
            ColNames += " , DateRaised";
            ExpectedReturns += " , DateRaised=" + FieldName;
            FieldName = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_Instance.DateCleared));
            StringFilterAddition += " , " + FieldName;
            ColNames += " , DateCleared";
            ExpectedReturns += " , DateCleared=" + FieldName;
            FieldName = ErpWeb.Services.MyCode.Utils.valNull(_Instance.AlertDetails);
            StringFilterAddition += " , " + FieldName;
            ColNames += " , AlertDetails";
            ExpectedReturns += " , AlertDetails=" + FieldName;
            FieldName = ErpWeb.Services.MyCode.Utils.valNull(_Instance.CreatedBy.ToString(), true);
            StringFilterAddition += " , " + FieldName;
            ColNames += " , CreatedBy";
            ExpectedReturns += " , CreatedBy=" + FieldName;
            FieldName = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_Instance.CreatedOn));
            StringFilterAddition += " , " + FieldName;
            ColNames += " , CreatedOn";
            ExpectedReturns += " , CreatedOn=" + FieldName;
            // UpdatedBy and SysRowVersion are always sent as null and IsDeleted as 0, whatever the
            // instance holds, so a new alert always starts un-updated and not deleted.
            FieldName = "null";
            StringFilterAddition += " , " + FieldName;
            ColNames += " , UpdatedBy";
            ExpectedReturns += " , UpdatedBy=" + FieldName;
            FieldName = "null";
            StringFilterAddition += " , " + FieldName;
            ColNames += " , SysRowVersion";
            ExpectedReturns += " , SysRowVersion=" + FieldName;
            FieldName = "0";
            StringFilterAddition += " , " + FieldName;
            ColNames += " , IsDeleted";
            ExpectedReturns += " , IsDeleted=" + FieldName;
            // The other strings start with " , ", so Substring(2) removes the leading space and
            // comma. UniqueFilters starts with " AND ", so Substring(5) removes that whole
            // separator and leaves "VehicleFK=… AND AlertTypeFK=… AND DateRaised=…".
            return DTO.VehicleAlert(await ErpWeb.Services.MyCode.Utils.I("Gp_VehicleAlert" , ColNames.Substring(2), StringFilterAddition.Substring(2), ExpectedReturns.Substring(2), UniqueFilters.Substring(5)));
        }

        #endregion CREATE
    }
}
