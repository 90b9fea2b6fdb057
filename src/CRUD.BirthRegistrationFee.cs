/*
 * Creates, updates, deletes and reads BirthRegistrationFee rows, passing VV.APP to the Utils
 * writers in place of a table name. Insert and update build SQL fragments from Utils.valNull
 * literals. Update first fetches the stored row through BirthRegistrationFeeCurrent, which
 * enforces the row version and change permission, and then sends only the changed columns. Delete
 * runs the same check before calling Utils.M. The select overloads either call the model's ALL
 * builder or issue a direct SELECT, and all of them map the reader through
 * DTO.BirthRegistrationFee.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Threading.Tasks;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Insert
        public static async Task<List<BirthRegistrationFee>> BirthRegistrationFeeInsert(BirthRegistrationFee ToAdd)
        {
            // col holds the column names, sbWhereCol the matching value literals, set the same
            // pairs as assignments, and where the key filter, which contains only BirthsFK. Each
            // piece starts with ", " or " AND ", so Substring(2) and Substring(5) later strip one
            // leading separator.
            string col = "", where = "", val = "", sbWhereCol = "", set = "";
            val = Utils.valNull(ToAdd.BirthsFK.ToString(CultureInfo.InvariantCulture), true); where = where + " AND BirthsFK=" + val; col = col + ", BirthsFK"; sbWhereCol = sbWhereCol + ", " + val; set = set + ", BirthsFK=" + val;
            val = Utils.valNull(ToAdd.Amount.ToString(CultureInfo.InvariantCulture), true); col = col + ", Amount"; sbWhereCol = sbWhereCol + ", " + val; set = set + ", Amount=" + val;
            val = Utils.valNull(Utils.ToDateString(ToAdd.DueDate)); col = col + ", DueDate"; sbWhereCol = sbWhereCol + ", " + val; set = set + ", DueDate=" + val;
            val = Utils.valNull(ToAdd.WebGUID); col = col + ", WebGUID"; sbWhereCol = sbWhereCol + ", " + val; set = set + ", WebGUID=" + val;
            val = Utils.valNull(ToAdd.Notes); col = col + ", Notes"; sbWhereCol = sbWhereCol + ", " + val; set = set + ", Notes=" + val;
            val = Utils.valNull(ToAdd.CreatedBy.ToString(), true); col = col + ", CreatedBy"; sbWhereCol = sbWhereCol + ", " + val; set = set + ", CreatedBy=" + val;
            val = Utils.valNull(Utils.ToDateString(ToAdd.CreatedOn)); col = col + ", CreatedOn"; sbWhereCol = sbWhereCol + ", " + val; set = set + ", CreatedOn=" + val;
            // For a new row, UpdatedBy and UpdatedOn are always NULL and IsDeleted is always 0,
            // whatever the input holds.
            val = "NULL"; col = col + ", UpdatedBy"; sbWhereCol = sbWhereCol + ", " + val; set = set + ", UpdatedBy=" + val;
            val = "NULL"; col = col + ", UpdatedOn"; sbWhereCol = sbWhereCol + ", " + val; set = set + ", UpdatedOn=" + val;
            val = "0"; col = col + ", IsDeleted"; sbWhereCol = sbWhereCol + ", " + val; set = set + ", IsDeleted=" + val;

            // Any question mark in the filter becomes two single quotes before the call, so a
            // filter text of BirthsFK=? would be sent as BirthsFK=''.
            SqlDataReader dr = await Utils.I(VV.APP, col.Substring(2), sbWhereCol.Substring(2), set.Substring(2), where.Substring(5).Replace("?", "''"));

            return DTO.BirthRegistrationFee(dr);
        }

        //Update
        public static async Task<List<BirthRegistrationFee>> BirthRegistrationFeeUpdate(BirthRegistrationFee ToChange)
        {
            string set = "", where = "", val = "", valCurrent = "";

            // BirthRegistrationFeeCurrent runs first and throws on a missing row, a row-version
            // mismatch or a refused updater, so no SET text is built for a stale record.
            BirthRegistrationFee Current = await CRUD.BirthRegistrationFeeCurrent(ToChange);

            // Only EntryID forms the WHERE filter. For each later field, the input and stored
            // values are both turned into literals, and the field joins set only when they differ.
            // If valNull renders them as plain numbers, Amount 50 stored and 75 sent adds ",
            // Amount=75". CreatedBy and CreatedOn are never compared.
            val = Utils.valNull(ToChange.EntryID.ToString(CultureInfo.InvariantCulture), true); where = where + " AND EntryID=" + val;
            val = Utils.valNull(ToChange.BirthsFK.ToString(CultureInfo.InvariantCulture), true); valCurrent = Utils.valNull(Current.BirthsFK.ToString(CultureInfo.InvariantCulture), true); if(val != valCurrent) set = set + ", BirthsFK="+val;
            val = Utils.valNull(ToChange.Amount.ToString(CultureInfo.InvariantCulture), true); valCurrent = Utils.valNull(Current.Amount.ToString(CultureInfo.InvariantCulture), true); if(val != valCurrent) set = set + ", Amount="+val;
            val = Utils.valNull(Utils.ToDateString(ToChange.DueDate)); valCurrent = Utils.valNull(Utils.ToDateString(Current.DueDate)); if(val != valCurrent) set = set + ", DueDate="+val;
            val = Utils.valNull(ToChange.WebGUID); valCurrent = Utils.valNull(Current.WebGUID); if(val != valCurrent) set = set + ", WebGUID="+val;
            val = Utils.valNull(ToChange.Notes); valCurrent = Utils.valNull(Current.Notes); if(val != valCurrent) set = set + ", Notes="+val;
            val = Utils.valNull(ToChange.UpdatedBy.ToString(), true); valCurrent = Utils.valNull(Current.UpdatedBy.ToString(), true); if(val != valCurrent) set = set + ", UpdatedBy="+val;
            val = Utils.valNull(Utils.ToDateString(ToChange.UpdatedOn)); valCurrent = Utils.valNull(Utils.ToDateString(Current.UpdatedOn)); if(val != valCurrent) set = set + ", UpdatedOn="+val;
            val = Utils.valNull(ToChange.IsDeleted.ToString(CultureInfo.InvariantCulture), true); valCurrent = Utils.valNull(Current.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if(val != valCurrent) set = set + ", IsDeleted="+val;
            // An unchanged record returns null and makes no database call.
            if (set == "") return null;

            SqlDataReader dr = await Utils.K(VV.APP, set.Substring(2), where.Substring(5).Replace("?", "''"));

            return DTO.BirthRegistrationFee(dr);
        }

        //Current Single Entry for Edit
        private static async Task<BirthRegistrationFee> BirthRegistrationFeeCurrent(BirthRegistrationFee ToChange)
        {
            // Loads the stored row by EntryID. Anything but exactly one row throws, and so does a
            // SysRowVersion that differs from the caller's.
            List<BirthRegistrationFee> result = await CRUD.BirthRegistrationFee(ToChange.EntryID);
            if (result == null || result.Count != 1) throw new Exception("E.BirthRegistrationFee.55");
            BirthRegistrationFee Current = result[0];

            if (Current.SysRowVersion != ToChange.SysRowVersion) throw new Exception("BirthRegistrationFee.69");


            // When the updater differs from the stored creator, users are looked up by the session
            // user ID, the session ID converted with TRY_CONVERT, and the creator ID, limited to
            // active, not-deleted rows. Fun_UserCheckChangeAuth is asked only if the first row is
            // active and not deleted; a missing result or the text "False" throws. No user rows at
            // all means the check is skipped.
            if (ToChange.UpdatedBy != null && Current.CreatedBy != null && Current.CreatedBy.Value != ToChange.UpdatedBy.Value)
            {
                List<UserData> users = await DTO.UserData("AND UserID IN(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",TRY_CONVERT(INT,'" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "')," + Current.CreatedBy.Value.ToString() + ") AND IsActive=" + 1.ToString() + " AND IsDeleted<>" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && users[0].IsDeleted == false)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.Fun_UserCheckChangeAuth(" + ToChange.UpdatedBy.Value.ToString() + ", " + Current.CreatedBy.Value.ToString() + ",'BirthRegistrationFee',29,'a0bac3b0') As Result");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False") {
                        throw new Exception("NormeFen.Model.BirthRegistrationFee.81");
                    }
                }
            }
            return Current;
        }

        //Delete
        public static async Task<int> BirthRegistrationFeeDelete(BirthRegistrationFee ToDeleteEntry)
        {
            string where = "", EntryID = "";
            // Called for its checks; any failure throws before the delete runs.
            BirthRegistrationFee ToDelete = await CRUD.BirthRegistrationFeeCurrent(ToDeleteEntry);
            EntryID = ToDeleteEntry.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "NULL";

            //system work for delete where
            where = where + " AND EntryID=" + EntryID;

            // The EntryID filter goes to Utils.M along with VV.APP, and the integer result is
            // returned.
            int Result = await Utils.M(VV.APP, where.Substring(5).Replace("?", "''"));
            return Result;
        }



        //Select All
        public static async Task<List<BirthRegistrationFee>> BirthRegistrationFee()
        {
            // Reads the default page: an empty search with Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            SqlDataReader dr = await Utils.V(global::ErpWeb.Services.Models.BirthRegistrationFee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BirthRegistrationFee(dr);
        }


        //Select By EntryID
        public static async Task<List<BirthRegistrationFee>> BirthRegistrationFee(int EntryID)
        {
            // The invariant-formatted EntryID gives an exact-match query, and
            // BirthRegistrationFeeCurrent relies on it returning exactly one row.
            SqlDataReader dr = await Utils.V("SELECT * FROM [dbo].[BirthRegistrationFee] WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BirthRegistrationFee(dr);
        }

        //Select By Other Column
        public static async Task<List<BirthRegistrationFee>> BirthRegistrationFee(string Value)
        {
            // Value is appended raw after "Other=", so the caller must pass a complete SQL
            // literal, such as 42, or 'abc' with its quotes.
            SqlDataReader dr = await Utils.V("SELECT * FROM [dbo].[BirthRegistrationFee] WHERE Other=" + Value);
            return DTO.BirthRegistrationFee(dr);
        }


        //Select List with Search Criteria
        public static async Task<List<BirthRegistrationFee>> BirthRegistrationFee(string whereClause,
            int pageNo = 1, int pageLimit = VV.pageLimitListing)
        {
            // whereClause, pageNo and pageLimit go to ALL as its three arguments. When the last
            // two are left out, the first page at VV.pageLimitListing is read.
            SqlDataReader dr = await Utils.V(global::ErpWeb.Services.Models.BirthRegistrationFee.ALL(whereClause, pageNo, pageLimit));

            return DTO.BirthRegistrationFee(dr);
        }

        //Select List by Column Value
        public static async Task<List<BirthRegistrationFee>> BirthRegistrationFee(string whereClause, string columnName, int value,
            int pageNo = 1, int pageLimit = VV.pageLimitListing)
        {
            // columnName must pass IsColumnName, or an ArgumentException is thrown before any
            // query, since the name is placed into the SQL unquoted. " AND column=value" then
            // follows ALL's output, so ("", "BirthsFK", 9) appends " AND BirthsFK=9".
            if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));
            SqlDataReader dr = await Utils.V(global::ErpWeb.Services.Models.BirthRegistrationFee.ALL(whereClause, pageNo, pageLimit) + " AND " + columnName + "=" + value.ToString(CultureInfo.InvariantCulture));

            return DTO.BirthRegistrationFee(dr);
        }
    }
}
