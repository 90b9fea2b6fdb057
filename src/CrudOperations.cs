/*
 * Supplier criteria records are read, checked and deleted, and supplier ratings are created, all
 * by building SQL text and passing it to Utils helpers. DELETE first runs business validation and
 * then calls PUT. PUT reloads the row by EntryID and throws if the row is gone, if its
 * SysRowVersion differs, or if the permission rules reject the updater. The DELETE statement runs
 * only after those checks pass. Every SupplierCriteria read overload sends its query to Utils.V
 * and maps the result through DTO.SupplierCriteria, while POST builds column, value, update and
 * match lists side by side and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns what Utils.GetExecAsync gives for the built statement. Validation and the PUT
        /// check both run before any SQL is sent, so a failure in either leaves the row untouched.
        /// </summary>
        public static async Task<int> DELETE(SupplierCriteria entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);

            var sqlStatement = String.Empty;
            var whereClause = String.Empty;

            // Called for its checks: PUT throws when the row is missing, was changed by someone
            // else, or may not be edited by entity.UpdatedBy, and any of these stops the delete.
            SupplierCriteria _current = await PUT(entity);

            whereClause = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            // Falls back to an empty quoted literal so the WHERE clause never ends without a
            // value.
            if (String.IsNullOrEmpty(whereClause))
            {
                whereClause = "''";
            }
            sqlStatement = sqlStatement + @"DELETE data.tbl_SupplierCriteria WHERE EntryID = " + whereClause;

            return await Utils.GetExecAsync(sqlStatement);
        }

        /// <summary>
        /// Writes nothing: it returns the stored row once the checks pass, and DELETE uses it as a
        /// guard.
        /// </summary>
        public static async Task<SupplierCriteria> PUT(SupplierCriteria entity)
        {
            var _ = await SupplierCriteria(entity.EntryID);
            var _currentLst = _;
            // Exactly one row must come back. Zero rows or several rows both throw, with a message
            // asking the user to refresh and retry.
            if (_currentLst == null || _currentLst.Count != 1)
            {
                throw new Exception("הרשומה אינה זמינה לעדכון , נא לרענן את העמוד ולנסות שנית");
            }
            var _current = _currentLst[0];
            // Optimistic concurrency: a row version that differs from the one the caller loaded
            // means another save happened in between.
            if (_current.SysRowVersion != entity.SysRowVersion)
            {
                throw new Exception("הרשומה עודכנה ע\"י משתמש אחר, נא לרענן את העמוד ולנסות שנית");
            }
            // The ownership checks apply only when UpdatedBy and CreatedBy are both set and
            // differ. A creator editing their own row goes straight to the return.
            if (entity.UpdatedBy.HasValue && _current.CreatedBy.HasValue && _current.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                var _User = await DTO.Config("AND isActive=1 AND UserEntryID = " + entity.UpdatedBy.Value.ToString() + " ");
                // Any active config row for the updater grants access with no further checks.
                if (_User != null && _User.Count > 0)
                {
                    return _current;
                }
                var _Permissions = await DTO.UserData("SELECT TOP 1 * from data.MenuPermissions WHERE ActivePages <> 0 AND MenuSessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "''") + " AND UserSessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "''") + " AND UserFileFK = " + _current.CreatedBy.Value.ToString() + " AND FunctionEntryFK = " + 1.ToString() + " AND PermissionTypeFK = " + 1.ToString());
                // Only an active, non-deleted permission row leads to the manager test. With no
                // such row the method falls through and returns the row.
                if (_Permissions != null && _Permissions.Count > 0 && _Permissions[0].IsActive && !_Permissions[0].IsDeleted)
                {
                    var _SupplierCriteria = await Utils.GetDTAsync("SELECT UserMenagerFK FROM [data].[SYS_Users] WHERE EntryID = " + entity.UpdatedBy.Value.ToString() + " AND UserMenagerFK = " + _current.CreatedBy.Value.ToString() + " ", false, "", "");
                    // The updater passes only if SYS_Users lists them with UserMenagerFK equal to
                    // the creator. No row, or an empty first cell, throws. For example, updater 7
                    // editing a row created by 3 needs a user 7 row whose UserMenagerFK is 3.
                    if (_SupplierCriteria == null || _SupplierCriteria.Rows.Count == 0 || _SupplierCriteria.Rows[0][0].ToString() == "")
                    {
                        throw new Exception("עדכון רשומה זו ארע רק עבור המשתמשים שעדכנת באחריותך");
                    }
                }
            }
            return _current;
        }

        /// <summary>
        /// Calls ALL with an empty filter and the default page number and page size.
        /// </summary>
        public static async Task<List<SupplierCriteria>> SupplierCriteria()
        {
            var Obj = await Utils.V(ErpWeb.Services.Models.SupplierCriteria.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SupplierCriteria(Obj);
        }

        public static async Task<List<SupplierCriteria>> SupplierCriteria(Int32 EntryID)
        {
            var Obj = await Utils.V("SELECT * FROM vwSupplierCriteriaCollection WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SupplierCriteria(Obj);
        }

        public static async Task<List<SupplierCriteria>> SupplierCriteria(String filter)
        {
            // Rejects filters longer than 150 characters, unless the filter matches the literal
            // compared here after lowercasing.
            if (filter.ToLower() != "ดาล" && filter.Length > 150)
            {
                throw new Exception("ערך מסנן שגוי");
            }
            var Obj = await Utils.V("SELECT * FROM vwSupplierCriteriaCollection WHERE Title Like " + Utils.SingleQuotesExceptNull(filter));
            return DTO.SupplierCriteria(Obj);
        }

        public static async Task<List<SupplierCriteria>> SupplierCriteria(String filterType, Int32 currentPage, Int32 pageSize)
        {
            var Obj = await Utils.V(ErpWeb.Services.Models.SupplierCriteria.ALL(filterType, currentPage, pageSize));
            return DTO.SupplierCriteria(Obj);
        }

        public static async Task<List<SupplierCriteria>> SupplierCriteria(String filterType, String orderBy, Int32 OrderType, Int32 currentPage, Int32 pageSize)
        {
            // orderBy must pass IsFilterCondition before it is joined into the query text.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            var Obj = await Utils.V(ErpWeb.Services.Models.SupplierCriteria.ALL(filterType, currentPage, pageSize) + " ORDER BY " + orderBy + " dESC" + OrderType.ToString(CultureInfo.InvariantCulture));
            return DTO.SupplierCriteria(Obj);
        }

        public static async Task<List<SupplierCriteria>> SupplierCriteria(String filterType, Int32 currentPage, Int32 pageSize, String orderBy)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            // Unlike the overload above, orderBy is appended as given, and no ORDER BY keyword is
            // added.
            var Obj = await Utils.V(ErpWeb.Services.Models.SupplierCriteria.ALL(filterType, currentPage, pageSize) + orderBy);
            return DTO.SupplierCriteria(Obj);
        }

        /// <summary>
        /// Each field adds to several strings at once: values, column names and update assignments.
        /// The three key fields also add to a match condition. Every piece starts with a separator
        /// that is trimmed off before the call.
        /// </summary>
        public static async Task<List<SupplierRating>> POST(SupplierRating entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);

            var sqlColumns = "";
            var whereClause = "";
            var strValue = "";
            var sqlValues = "";
            var sqlUpdates = "";

            // true is passed to valNull for the numeric and id fields, while Notes and CreatedOn
            // are passed without it.
            strValue = Utils.valNull(entity.InvoiceFK.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " AND InvoiceFK = " + strValue;
            sqlValues = sqlValues + ", " + strValue;
            sqlColumns = sqlColumns + ", [InvoiceFK]";
            sqlUpdates = sqlUpdates + ", [InvoiceFK] = " + strValue;

            strValue = Utils.valNull(entity.RatedBy.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " AND RatedBy = " + strValue;
            sqlValues = sqlValues + ", " + strValue;
            sqlColumns = sqlColumns + ", [RatedBy]";
            sqlUpdates = sqlUpdates + ", [RatedBy] = " + strValue;

            strValue = Utils.valNull(entity.CriteriaFK.ToString(CultureInfo.InvariantCulture), true);
            // Only InvoiceFK, RatedBy and CriteriaFK go into the match condition; Score, Notes and
            // the audit columns do not.
            whereClause = whereClause + " AND CriteriaFK = " + strValue;
            sqlValues = sqlValues + ", " + strValue;
            sqlColumns = sqlColumns + ", [CriteriaFK]";
            sqlUpdates = sqlUpdates + ", [CriteriaFK] = " + strValue;

            strValue = Utils.valNull(entity.Score.ToString(CultureInfo.InvariantCulture), true);
            sqlValues = sqlValues + ", " + strValue;
            sqlColumns = sqlColumns + ", [Score]";
            sqlUpdates = sqlUpdates + ", [Score] = " + strValue;

            strValue = Utils.valNull(entity.Notes);
            sqlValues = sqlValues + ", " + strValue;
            sqlColumns = sqlColumns + ", [Notes]";
            sqlUpdates = sqlUpdates + ", [Notes] = " + strValue;

            strValue = Utils.valNull(entity.CreatedBy.ToString(), true);
            sqlValues = sqlValues + ", " + strValue;
            sqlColumns = sqlColumns + ", [CreatedBy]";
            sqlUpdates = sqlUpdates + ", [CreatedBy] = " + strValue;

            strValue = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            sqlValues = sqlValues + ", " + strValue;
            sqlColumns = sqlColumns + ", [CreatedOn]";
            sqlUpdates = sqlUpdates + ", [CreatedOn] = " + strValue;

            // A new rating starts with UpdatedBy and UpdatedOn set to an empty literal and
            // IsActive set to 0, whatever the entity holds.
            strValue = "''";
            sqlValues = sqlValues + ", " + strValue;
            sqlColumns = sqlColumns + ", [UpdatedBy]";
            sqlUpdates = sqlUpdates + ", [UpdatedBy] = " + strValue;

            strValue = "''";
            sqlValues = sqlValues + ", " + strValue;
            sqlColumns = sqlColumns + ", [UpdatedOn]";
            sqlUpdates = sqlUpdates + ", [UpdatedOn] = " + strValue;

            strValue = "0";
            sqlValues = sqlValues + ", " + strValue;
            sqlColumns = sqlColumns + ", [IsActive]";
            sqlUpdates = sqlUpdates + ", [IsActive] = " + strValue;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, ", [InvoiceFK], [RatedBy]" becomes "[InvoiceFK], [RatedBy]". Any "DELETE
            // FROM" text is also removed from the match condition.
            var dr = await Utils.I("data.tbl_SupplierRating", sqlColumns.Substring(2), sqlValues.Substring(2), sqlUpdates.Substring(2), whereClause.Substring(5).Replace("DELETE FROM", ""));

            // The result of Utils.I is turned into the returned list by DTO.SupplierRating.
            return DTO.SupplierRating(dr);
        }
    }
}
