/*
 * Holds the check for filter text appended to queries, reads and validates parking location
 * owners, and creates and edits pay entitlements. ParkingLocationOwnerValidate runs the same
 * sequence of steps as the attachment-type check, with readable query text. It requires one stored
 * row and a matching SysRowVersion, then runs special-user, session-user and branch lookups when
 * updater and creator differ. The owner reads convert their readers with DTO.ParkingLocationOwner,
 * and each read checks its string arguments in its own way. PayEntitlementCreate and
 * PayEntitlementEdit build column, value and assignment strings from formatted fields, and Edit
 * first reads the stored row through PayEntitlementValidate.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// A filter that a caller hands in as SQL text, to be joined to a query: empty, or conditions alone.
        /// Refused are a statement separator, a comment, a quote left open, and the words that run another
        /// statement; text inside quotes is a value and is not looked at.
        /// </summary>
        internal static bool IsFilterCondition(string filter)
        {
            // Null or empty means no filter and is accepted, so the caller's query is left as it
            // is.
            if (string.IsNullOrEmpty(filter)) return true;
            // Every quoted literal, with '' counted as a quote inside it, becomes " 0 " so its
            // words cannot match below. For example, Name = 'drop''s' becomes Name =  0 .
            string outsideQuotes = Regex.Replace(filter, "'(?:[^']|'')*'", " 0 ");
            return !Regex.IsMatch(outsideQuotes, @"[;']|--|/\*|\b(select|insert|update|delete|merge|drop|create|alter|truncate|exec|execute|union|declare|set|grant|revoke|deny|waitfor|shutdown|dbcc|backup|restore|bulk|openrowset|openquery|opendatasource|use|kill|reconfigure)\b", RegexOptions.IgnoreCase);
        }

        private static async Task<ParkingLocationOwner> ParkingLocationOwnerValidate(ParkingLocationOwner ParkingLocationOwner)
        {
            var _dtLast = await CRUD.ParkingLocationOwner(ParkingLocationOwner.EntryID);
            // A null list and any count other than one both throw, so a missing row and a
            // duplicated row are refused alike.
            if (_dtLast == null || _dtLast.Count != 1) throw new Exception("Invalid [BranchID] value");

            var _last = _dtLast[0];

            if (_last.SysRowVersion != ParkingLocationOwner.SysRowVersion) throw new Exception("This record has been modified since previous loading, please reload a fresh copy");

            // Further lookups run only when UpdatedBy and the stored CreatedBy both have values
            // and differ. For example, 4 and 4, or no UpdatedBy, skip straight to returning the
            // row.
            if (ParkingLocationOwner.UpdatedBy.HasValue && _last.CreatedBy.HasValue && _last.CreatedBy.Value != ParkingLocationOwner.UpdatedBy.Value)
            {
                // A Config row in the SpecialUsers list whose Code is the updater's ID lets the
                // change through.
                var users = await DTO.Config("Select * from Config where ListName='SpecialUsers' and Code=" + ParkingLocationOwner.UpdatedBy.Value.ToString());
                if (users == null || users.Count == 0)
                {
                    // The session's user entry ID and session ID come from Utils.GetSessionValue
                    // with "null" as fallback. The query also pins the form name, the creator's
                    // code, BranchID 1 and an OpID other than 1.
                    var _userdt = await DTO.UserData("select UserData.BranchUserCode Code,isnull(UserData.IsDeleted,0) IsDeleted,isnull(UserData.IsActive,1) IsActive,UserData.* from UserData where GCRecord is null and UserData.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and OperationName='ParkingLocationOwnerForm' and UserData.IsActive<>0 and UserData.IsDeleted<>1 and UserData.UserCode=" + _last.CreatedBy.Value.ToString() + " and UserData.BranchID=" + 1.ToString() + " and UserData.OpID<>" + 1.ToString());
                    // Only an active, non-deleted first row leads to the branch check, and no
                    // matching row ends the checks with success.
                    if (_userdt != null && _userdt.Count > 0 && _userdt[0].IsActive == true && _userdt[0].IsDeleted == false)
                    {
                        // ViewUsers is asked for a BranchID whose GroupBranchID matches the result
                        // of dbo.IDStrv3 for updater and creator. No table, no rows, or a first
                        // value reading "Null" refuses the update.
                        var _dtUser = await Utils.GetDTAsync("select BranchID From ViewUsers where GCRecord is null and GroupBranchID in (Select dbo.IDStrv3(" + ParkingLocationOwner.UpdatedBy.Value.ToString() + ", " + _last.CreatedBy.Value.ToString() + "))");
                        if (_dtUser == null || _dtUser.Rows.Count == 0 || _dtUser.Rows[0][0].ToString() == "Null") throw new Exception("Unauthorised user update");
                    }
                }

            }


            return _last;
        }



        public static async Task<List<ParkingLocationOwner>> ParkingLocationOwner()
        {
            return DTO.ParkingLocationOwner(await Utils.V(ErpWeb.Services.Models.ParkingLocationOwner.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }


        public static async Task<List<ParkingLocationOwner>> ParkingLocationOwner(int EntryID)
        {
            // Rows with a GCRecord are left out, and EntryID is an int in the invariant culture,
            // so only an integer reaches the query.
            return DTO.ParkingLocationOwner(await Utils.V("select * from ViewParkingLocationOwners where GCRecord is null and EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }


        /// <summary>
        /// Each argument is either "null" in any casing or must parse: SearchString and CreatedBy
        /// as Int32, and LastUpdate as DateTime in the current culture. Each is then joined
        /// unchanged. Int32.TryParse allows surrounding spaces and a sign, so " -3 " passes as
        /// written. For example, "5", "null", "null" gives (EntryID=5 or CreatedBy=null).
        /// </summary>
        public static async Task<List<ParkingLocationOwner>> ParkingLocationOwner(string SearchString, string CreatedBy, string LastUpdate)
        {

            int i; DateTime dt;

            if (SearchString.ToLower() != "null" && !Int32.TryParse(SearchString, out i))
                throw new Exception("Invalid index[$$SearchString] input");
            if (CreatedBy.ToLower() != "null" && !Int32.TryParse(CreatedBy, out i))
                throw new Exception("Invalid index[$$CreatedBy] input");
            if (LastUpdate.ToLower() != "null" && !DateTime.TryParse(LastUpdate, out dt))
                throw new Exception("Invalid index[$$LastUpdate] input");

            return DTO.ParkingLocationOwner(await Utils.V(" select * from ViewParkingLocationOwners where GCRecord is null and (EntryID=" + SearchString + " or CreatedBy=" + CreatedBy + ") and Convert(date, UpdatedOn)>=" + Utils.SingleQuotesExceptNull(LastUpdate)));
        }



        public static async Task<List<ParkingLocationOwner>> ParkingLocationOwner(string SearchString, int PageNumber, int PageSize)
        {
            return DTO.ParkingLocationOwner(await Utils.V(ErpWeb.Services.Models.ParkingLocationOwner.ALL(SearchString, PageNumber, PageSize)));
        }


        public static async Task<List<ParkingLocationOwner>> ParkingLocationOwner(string SearchString, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            // A non-empty FieldName must be one identifier, optionally in square brackets, such as
            // "[OwnerName]" or "Owner_1", while "a b" or "x.y" is refused. An empty FieldName
            // skips the test.
            if (!string.IsNullOrEmpty(FieldName) && !Regex.IsMatch(FieldName, @"^\[?[A-Za-z_][A-Za-z0-9_]*\]?$"))
                throw new Exception("Invalid field name");

            // The pair is joined as " and FieldName=FieldValue", for example " and OwnerID=12".
            return DTO.ParkingLocationOwner(await Utils.V(ErpWeb.Services.Models.ParkingLocationOwner.ALL(SearchString, PageNumber, PageSize) + " and " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }


        public static async Task<List<ParkingLocationOwner>> ParkingLocationOwner(string SearchString, int PageNumber, int PageSize, string Filter)
        {
            if (!IsFilterCondition(Filter))
                throw new Exception("Invalid filter");

            // Filter is appended straight after the ALL text, so it carries its own leading and.
            return DTO.ParkingLocationOwner(await Utils.V(ErpWeb.Services.Models.ParkingLocationOwner.ALL(SearchString, PageNumber, PageSize) + Filter));
        }



        /// <summary>
        /// Each formatted field goes into the column, value and assignment lists in step, while
        /// SearchString receives only " and PayEntitlementName=value".
        /// </summary>
        public static async Task<List<PayEntitlement>> PayEntitlementCreate(PayEntitlement PayEntitlement)
        {
            await BusinessLogic.ValidateBeforePost(PayEntitlement, Utils.CrudAction.Create);

            var updICol = "";
            var SearchString = "";
            var value = "";
            var insertValues = "";
            var updValue = "";

            value = Utils.valNull(PayEntitlement.PayEntitlementName);
            SearchString = SearchString + " and PayEntitlementName=" + value;
            insertValues = insertValues + ", " + value;
            updICol += ", PayEntitlementName";
            updValue = updValue + ", PayEntitlementName=" + value;

            value = Utils.valNull(PayEntitlement.CreatedBy.ToString(), true);
            insertValues = insertValues + ", " + value;
            updICol += ", CreatedBy";
            updValue = updValue + ", CreatedBy=" + value;

            value = Utils.valNull(Utils.ToDateString(PayEntitlement.CreatedOn));
            insertValues = insertValues + ", " + value;
            updICol += ", CreatedOn";
            updValue = updValue + ", CreatedOn=" + value;

            // A new entitlement always has UpdatedBy and UpdatedOn null and IsDeleted 0, whatever
            // the object holds.
            value = "null";
            insertValues = insertValues + ", " + value;
            updICol += ", UpdatedBy";
            updValue = updValue + ", UpdatedBy=" + value;

            value = "null";
            insertValues = insertValues + ", " + value;
            updICol += ", UpdatedOn";
            updValue = updValue + ", UpdatedOn=" + value;

            value = "0";
            insertValues = insertValues + ", " + value;
            updICol += ", IsDeleted";
            updValue = updValue + ", IsDeleted=" + value;

            // Substring(2) drops the leading ", " of each list, and Substring(5) drops the five
            // characters " and " from SearchString, leaving PayEntitlementName=value. Only that
            // condition has 'null' turned into Null.
            return DTO.PayEntitlement(await Utils.I("PayEntitlements", updICol.Substring(2), insertValues.Substring(2), updValue.Substring(2), SearchString.Substring(5).Replace("'null'", "Null")));
        }

        /// <summary>
        /// PayEntitlementValidate supplies the stored row. The name, UpdatedBy, UpdatedOn and
        /// IsDeleted are compared as formatted strings, and only differing ones are sent, so
        /// CreatedBy and CreatedOn are never part of an edit.
        /// </summary>
        public static async Task<List<PayEntitlement>> PayEntitlementEdit(PayEntitlement PayEntitlement)
        {
            await BusinessLogic.ValidateBeforePost(PayEntitlement, Utils.CrudAction.Edit);

            var updValue = "";
            var updSearchString = "";
            var newValue = "";
            var oldValue = "";

            var _p = await PayEntitlementValidate(PayEntitlement);

            newValue = Utils.valNull(PayEntitlement.EntryID.ToString(CultureInfo.InvariantCulture), true);
            updSearchString = updSearchString + " and EntryID=" + newValue;

            newValue = Utils.valNull(PayEntitlement.PayEntitlementName);
            oldValue = Utils.valNull(_p.PayEntitlementName);
            if (newValue != oldValue) updValue = updValue + ", PayEntitlementName=" + newValue;

            newValue = Utils.valNull(PayEntitlement.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(_p.UpdatedBy.ToString(), true);
            if (newValue != oldValue) updValue = updValue + ", UpdatedBy=" + newValue;

            newValue = Utils.valNull(Utils.ToDateString(PayEntitlement.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(_p.UpdatedOn));
            if (newValue != oldValue) updValue = updValue + ", UpdatedOn=" + newValue;

            newValue = Utils.valNull(PayEntitlement.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(_p.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updValue = updValue + ", IsDeleted=" + newValue;

            // When nothing changed, no statement is sent and null is returned instead of a list.
            if (updValue == "") return null;

            return DTO.PayEntitlement(await Utils.K("PayEntitlements", updValue.Substring(2), updSearchString.Substring(5).Replace("'null'", "Null")));
        }

    }

    public partial class CRUD
    {
        /// <summary>
        /// The stored PayEntitlement that item changes: it must still be there once, and unchanged since item was read
        /// (the row-version check of the other CRUD checks).
        /// </summary>
        private static async System.Threading.Tasks.Task<PayEntitlement> PayEntitlementValidate(PayEntitlement item)
        {
            // CRUD.PayEntitlement is read by EntryID, and the two throws use the same OTWB.B
            // arguments as the attachment-type check.
            System.Collections.Generic.List<PayEntitlement> rows = await CRUD.PayEntitlement(item.EntryID);
            if (rows == null || rows.Count != 1)
                throw new System.Exception(global::A.OTWB.B(1492669));
            PayEntitlement row = rows[0];
            if (row.SysRowVersion != item.SysRowVersion)
                throw new System.Exception(global::A.OTWB.B(1492740));
            return row;
        }
    }
}
