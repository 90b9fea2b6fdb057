/*
 * Loads AddressLga rows through several query overloads, and creates or updates AddressWard rows
 * by building SQL fragments as strings. GetOriginal reloads an AddressLga by EntryID and rejects
 * it if its SysRowVersion differs from the caller's copy. When the editor is not the creator, it
 * also runs a chain of config, user and database-function checks before it returns the stored
 * record. The AddressWard create method builds a column list, a value list, an assignment list and
 * a key condition side by side and passes them to I. The update method compares the incoming
 * object with the stored one from CheckAddressWard and sends only the changed columns to K.
 */
#pragma warning disable IDE1006
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<AddressLga> GetOriginal(AddressLga pObj)
        {
            // Exactly one match is required: a null list, zero rows or several rows all throw, so
            // origObj is always the single stored record for that EntryID.
            List<AddressLga> origList = await CRUD.AddressLga(pObj.EntryID);
            if (origList == null || origList.Count != 1)
            {
                throw new Exception("AddressLga record not found!");
            }
            AddressLga origObj = origList[0];
            // Optimistic concurrency: the caller must send back the SysRowVersion it read, and any
            // write since then makes the two values differ and refuses the edit.
            if (origObj.SysRowVersion != pObj.SysRowVersion)
            {
                throw new Exception("Record was changed by another user!");
            }
            // The permission chain runs only when UpdatedBy and CreatedBy are both set and differ.
            // Editing your own record, or a record with no creator, skips it and returns the
            // stored row.
            if (pObj.UpdatedBy.HasValue && origObj.CreatedBy.HasValue && origObj.CreatedBy.Value != pObj.UpdatedBy.Value)
            {
                // Any active Config row for the editing user ends the checks early and allows the
                // edit.
                List<Config> configList = await DTO.Config("A.UserFK = " + pObj.UpdatedBy.Value.ToString() + " AND A.IsActive = 1");
                if (configList != null && configList.Count > 0)
                {
                    return origObj;
                }
                // The session's user and session ids are sent, or the literal null when unset,
                // along with page 1 and one row per page, so only the first matching user record
                // for the creator is examined.
                List<UserData> userList = await DTO.UserData("UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "null")
                    + "&SessionID=" + GetSessionValue(Sessions.SessionID, "null")
                    + "&EntryID=" + origObj.CreatedBy.Value.ToString()
                    + "&CurrentPage=" + 1.ToString()
                    + "&RowsPerPage=" + 1.ToString());
                // The database function is consulted only when the creator is found, active and
                // not deleted. If no such user comes back, no permission check runs and the stored
                // record is returned.
                if (userList != null && userList.Count > 0 && userList[0].IsActive && !userList[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync("SELECT dbo.CanEditRecordsOf(" + pObj.UpdatedBy.Value.ToString()
                        + ", " + origObj.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, an empty table or a first cell reading "0" all count as a
                    // refusal; any other value allows the edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to edit this record!");
                    }
                }
            }
            return origObj;
        }

        public static async Task<List<AddressLga>> AddressLga()
        {
            List<AddressLga> retVal;
            // An empty name filter with the default page number and size, so this returns one page
            // of rows, not necessarily all of them.
            SqlDataReader dr = await V(ErpWeb.Services.Models.AddressLga.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            retVal = DTO.AddressLga(dr);
            return retVal;

        }

        public static async Task<List<AddressLga>> AddressLga(int EntryID)
        {
            List<AddressLga> retVal;
            // GetOriginal depends on this overload to fetch the row for one id; the id is written
            // as a plain invariant-culture number in the condition.
            SqlDataReader dr = await V("A.EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            retVal = DTO.AddressLga(dr);
            return retVal;

        }
        /// <summary>
        /// like list
        /// </summary>
        public static async Task<List<AddressLga>> AddressLga(string Name, string Notes)
        {
            List<AddressLga> retVal;
            // The literal "null", in any case, skips the check for that argument. Any other Name
            // must parse as an integer, and it is then used as a contains-pattern: "12" becomes
            // A.Name like '%12%'.
            if (Name.ToLower() != "null")
            {
                if (!int.TryParse(Name, out int jnk))
                {
                    throw new Exception("AddressLga ID must be supplied!");
                }
            }
            if (Notes.ToLower() != "null")
            {
                // Notes longer than 150 characters throws before any SQL text is built.
                if (Notes.Length > 150)
                {
                    throw new Exception("Notes is max 150 charaters!");

                }
            }
            // Name is placed inside the quotes as is, while Notes passes through
            // SingleQuotesExceptNull and is joined to '%' literals on the SQL side, so both
            // conditions match anywhere in the column.
            SqlDataReader dr = await V("A.Name like '%"
                + Name + "%' AND A.Notes like '%' + " + SingleQuotesExceptNull(Notes) + " + '%'");
            retVal = DTO.AddressLga(dr);
            return retVal;

        }

        public static async Task<List<AddressLga>> AddressLga(string Name, int CurrentPage, int RowsPerPage)
        {
            List<AddressLga> retVal;
            // Name, page and size go straight to AddressLga.ALL, and its text is sent unchanged.
            SqlDataReader dr = await V(ErpWeb.Services.Models.AddressLga.ALL(Name, CurrentPage, RowsPerPage));
            retVal = DTO.AddressLga(dr);
            return retVal;

        }

        public static async Task<List<AddressLga>> AddressLga(string Name, string Notes, int OrderBy, int CurrentPage, int RowsPerPage)
        {
            List<AddressLga> retVal;
            // ") A1 WHERE" is appended after the ALL text, which makes that text the inner part of
            // a derived table aliased A1. Notes has its single quotes doubled, and OrderBy is
            // emitted as a column ordinal, so 2 gives ORDER BY 2. A null Notes leaves the pattern
            // '%%', which matches any non-null Notes.
            SqlDataReader dr = await V(ErpWeb.Services.Models.AddressLga.ALL(Name, CurrentPage, RowsPerPage) + ") A1 WHERE Notes like '%" + Notes?.Replace("'", "''") + "%' ORDER BY " + OrderBy.ToString(System.Globalization.CultureInfo.InvariantCulture));
            retVal = DTO.AddressLga(dr);
            return retVal;

        }

        public static async Task<List<AddressLga>> AddressLga(string Name, int CurrentPage, int RowsPerPage, string Condition)
        {
            // Condition must pass IsFilterCondition, because it is appended word for word after
            // the ALL text.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            List<AddressLga> retVal;
            SqlDataReader dr = await V(ErpWeb.Services.Models.AddressLga.ALL(Name, CurrentPage, RowsPerPage) + Condition);
            retVal = DTO.AddressLga(dr);
            return retVal;

        }

        /// <summary>
        /// Validation with the Create action runs first. Each field then adds a piece with a
        /// leading ", " or " AND " to up to four strings, and those prefixes are stripped just
        /// before the call to I.
        /// </summary>
        public static async Task<List<AddressWard>> C(AddressWard pObj)
        {
            await BusinessLogic.ValidateBeforePost(pObj, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string colName = "", condStr = "", valNullTmp = "", colVal = "", colNameVal = "";
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(pObj.AddressLgaFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            condStr += " AND AddressLgaFK = " + valNullTmp; colVal += ", " + valNullTmp; colName += ", AddressLgaFK"; colNameVal += ", AddressLgaFK = " + valNullTmp;
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(pObj.WardName);
            condStr += " AND WardName = " + valNullTmp; colVal += ", " + valNullTmp; colName += ", WardName"; colNameVal += ", WardName = " + valNullTmp;
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(pObj.Notes);
            colVal += ", " + valNullTmp; colName += ", Notes"; colNameVal += ", Notes = " + valNullTmp;
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(pObj.CreatedBy.ToString(), true);
            colVal += ", " + valNullTmp; colName += ", CreatedBy"; colNameVal += ", CreatedBy = " + valNullTmp;
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(pObj.CreatedOn));
            colVal += ", " + valNullTmp; colName += ", CreatedOn"; colNameVal += ", CreatedOn = " + valNullTmp;
            // UpdatedBy and UpdatedOn are forced to the literal null and IsDeleted to 0, whatever
            // pObj holds, so a new ward always starts unedited and not deleted.
            valNullTmp = "null";
            colVal += ", " + valNullTmp; colName += ", UpdatedBy"; colNameVal += ", UpdatedBy = " + valNullTmp;
            valNullTmp = "null";
            colVal += ", " + valNullTmp; colName += ", UpdatedOn"; colNameVal += ", UpdatedOn = " + valNullTmp;
            valNullTmp = "0";
            colVal += ", " + valNullTmp; colName += ", IsDeleted"; colNameVal += ", IsDeleted = " + valNullTmp;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND "; the
            // Replace swaps "EntryID = " for identical text and leaves the string as it was.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I("AddressWard", colName.Substring(2), colVal.Substring(2),
                colNameVal.Substring(2), condStr.Substring(5).Replace("EntryID = ", "EntryID = "));
            return DTO.AddressWard(dr);
        }

        /// <summary>
        /// Validation with the Edit action runs first. CheckAddressWard supplies the stored row and
        /// applies its own checks before any SQL text is built.
        /// </summary>
        public static async Task<List<AddressWard>> U(AddressWard pObj)
        {
            await BusinessLogic.ValidateBeforePost(pObj, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string colNameVal = "", condStr = "", valNullTmp;
            string awardfkTmp1;
            string awardfkTmp2;
            AddressWard origObj = await CRUD.CheckAddressWard(pObj);
            // EntryID goes only into the WHERE condition and is never part of the SET list.
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(pObj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true).ToString(System.Globalization.CultureInfo.InvariantCulture);
            condStr += " AND EntryID = " + valNullTmp;
            // Each field is rendered through valNull for both the incoming and the stored object
            // and compared as text. Only differences add "col = value"; if WardName alone changed,
            // colNameVal ends up as ", WardName = " plus the new rendered value.
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(pObj.AddressLgaFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true).ToString(System.Globalization.CultureInfo.InvariantCulture);
            awardfkTmp1 = valNullTmp.ToString(System.Globalization.CultureInfo.InvariantCulture);
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(origObj.AddressLgaFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true).ToString(System.Globalization.CultureInfo.InvariantCulture);
            awardfkTmp2 = valNullTmp.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (awardfkTmp1 != awardfkTmp2) colNameVal += ", AddressLgaFK = " + awardfkTmp1;
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(pObj.WardName).ToString(System.Globalization.CultureInfo.InvariantCulture);
            awardfkTmp1 = valNullTmp.ToString(System.Globalization.CultureInfo.InvariantCulture);
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(origObj.WardName).ToString(System.Globalization.CultureInfo.InvariantCulture);
            awardfkTmp2 = valNullTmp.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (awardfkTmp1 != awardfkTmp2) colNameVal += ", WardName = " + awardfkTmp1;
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(pObj.Notes).ToString(System.Globalization.CultureInfo.InvariantCulture);
            awardfkTmp1 = valNullTmp.ToString(System.Globalization.CultureInfo.InvariantCulture);
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(origObj.Notes).ToString(System.Globalization.CultureInfo.InvariantCulture);
            awardfkTmp2 = valNullTmp.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (awardfkTmp1 != awardfkTmp2) colNameVal += ", Notes = " + awardfkTmp1;
            // CreatedBy and CreatedOn are never compared or written here, so an update leaves them
            // as stored.
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(pObj.UpdatedBy.ToString(), true).ToString(System.Globalization.CultureInfo.InvariantCulture);
            awardfkTmp1 = valNullTmp.ToString(System.Globalization.CultureInfo.InvariantCulture);
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(origObj.UpdatedBy.ToString(), true).ToString(System.Globalization.CultureInfo.InvariantCulture);
            awardfkTmp2 = valNullTmp.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (awardfkTmp1 != awardfkTmp2) colNameVal += ", UpdatedBy = " + awardfkTmp1;
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(pObj.UpdatedOn)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            awardfkTmp1 = valNullTmp.ToString(System.Globalization.CultureInfo.InvariantCulture);
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(origObj.UpdatedOn)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            awardfkTmp2 = valNullTmp.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (awardfkTmp1 != awardfkTmp2) colNameVal += ", UpdatedOn = " + awardfkTmp1;
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(pObj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true).ToString(System.Globalization.CultureInfo.InvariantCulture);
            awardfkTmp1 = valNullTmp.ToString(System.Globalization.CultureInfo.InvariantCulture);
            valNullTmp = ErpWeb.Services.MyCode.Utils.valNull(origObj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true).ToString(System.Globalization.CultureInfo.InvariantCulture);
            awardfkTmp2 = valNullTmp.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (awardfkTmp1 != awardfkTmp2) colNameVal += ", IsDeleted = " + awardfkTmp1;
            // When no column changed, nothing is sent and the method returns null rather than an
            // empty list, so callers must allow for null.
            if (colNameVal == "") return null;
            // K receives the SET list without its leading ", " and "EntryID = n" without its
            // leading " AND ".
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("AddressWard", colNameVal.Substring(2),
                condStr.Substring(5).Replace("EntryID = ", "EntryID = "));
            return DTO.AddressWard(dr);
        }
    }
}
#pragma warning restore IDE1006
