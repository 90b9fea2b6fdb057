/*
 * Reads, updates and deletes bore hole attachment rows by building SQL text, passing it to
 * Utils.V, Utils.K or Utils.M, and mapping the returned readers through DTO.BoreHoleAttachment.
 * The read overloads differ only in how they shape the query: by key, by foreign key plus
 * filename, by page, by one integer field, or with a caller-supplied where clause. Update and
 * delete both first call OldBoreHoleAttachment. That method reloads the stored row by EntryID,
 * rejects a mismatched SysRowVersion and, when editor and creator differ, checks both users'
 * state. Update then compares each column's rendered new and old values and sends only the changed
 * assignments to spUpdateBoreHoleAttachment.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //GET: ALL
        public static async Task<List<BoreHoleAttachment>> BoreHoleAttachment()
        {
            SqlDataReader DR;
            // ALL is called with an empty select command and the Utils default page number and
            // size, so this returns only the first default page, not every row.
            DR = await Utils.V(ErpWeb.Services.Models.BoreHoleAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BoreHoleAttachment(DR);
        }


        //GET: x
        public static async Task<List<BoreHoleAttachment>> BoreHoleAttachment(int PK)
        {
            SqlDataReader DR;
            // PK is formatted with the invariant culture, so 42 yields "WHERE e.EntryID = 42" with
            // no group separators. The result is still a list, which is empty when no row matches.
            DR = await Utils.V("SELECT * FROM [BoreHoleAttachment] e WITH (NOLOCK) WHERE e.EntryID = " + PK.ToString(CultureInfo.InvariantCulture));
            return DTO.BoreHoleAttachment(DR);
        }

        //GET: VARS
        public static async Task<List<BoreHoleAttachment>> BoreHoleAttachment
        (
            string MyBoreHoleFK,
            string MyFileName
        )
        {
            // The parsed value is used only for the check; the caller's original string is what
            // goes into the SQL.
            int BoreHoleFK;
            // The text "null", in any letter case, means "match IS NULL"; any other value must
            // parse as an int or the call throws.
            if (MyBoreHoleFK.ToLower() != "null"
                && !int.TryParse(MyBoreHoleFK, out BoreHoleFK))
            {
                throw new System.Exception("Invalid integer: MyBoreHoleFK");
            }
            // A filename longer than 250 characters is rejected before any query runs; the literal
            // "null" is exempt from the length check.
            if (MyFileName.ToLower() != "null"
                && MyFileName.Length > 250)
            {
                throw new System.Exception("FileName length exceeds max allowed");
            }
            SqlDataReader DR;
            // Both conditions are always present and joined by AND. For example, "7" and "a.pdf"
            // give "a.BoreHoleFK = 7 AND a.Filename = " followed by
            // SingleQuotesExceptNull("a.pdf").
            DR = await Utils.V(
                "SELECT * FROM [BoreHoleAttachment] a WITH (NOLOCK) WHERE a.BoreHoleFK" + (MyBoreHoleFK.ToLower() == "null" ? " IS NULL" : " = " + MyBoreHoleFK)
                + " AND a.Filename" + (MyFileName.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(MyFileName))
                );
            return DTO.BoreHoleAttachment(DR);
        }

        //GET: PAGE
        public static async Task<List<BoreHoleAttachment>> BoreHoleAttachment
        (
            string MySelectCommand,
            int MyPageNumber,
            int MyMaxRows
        )
        {
            SqlDataReader DR;
            // Passes the caller's select command, page number and row limit straight to ALL
            // without checking them.
            DR = await Utils.V(ErpWeb.Services.Models.BoreHoleAttachment.ALL(MySelectCommand, MyPageNumber, MyMaxRows));
            return DTO.BoreHoleAttachment(DR);
        }

        //GET: BY FIELD
        public static async Task<List<BoreHoleAttachment>> BoreHoleAttachment
        (
            string MySelectCommand,
            string MyFieldName,
            int MyFieldValue,
            int MyPageNumber,
            int MyMaxRows
        )
        {
            // A non-empty field name may contain only letters, digits, underscore, dot and square
            // brackets; a null or empty name skips this check.
            if (!String.IsNullOrEmpty(MyFieldName)
                && !Regex.IsMatch(MyFieldName, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new System.ArgumentException("Invalid field name", "MyFieldName");
            }
            SqlDataReader DR;
            // " WHERE field = value" is appended after ALL's output, so that text must end where a
            // WHERE clause can follow.
            DR = await Utils.V(
                ErpWeb.Services.Models.BoreHoleAttachment.ALL(MySelectCommand, MyPageNumber, MyMaxRows)
                + " WHERE " + MyFieldName
                + " = " + MyFieldValue.ToString(CultureInfo.InvariantCulture)
            );
            return DTO.BoreHoleAttachment(DR);
        }
        
        //GET: LIST
        public static async Task<List<BoreHoleAttachment>> BoreHoleAttachment
        (
            string MySelectCommand = "",
            int MyPageNumber = 1,
            int MyMaxRows = 25,
            string MyWhereClause = ""
        )
        {
            SqlDataReader DR;
            // MyWhereClause is appended verbatim, so the caller must include its own leading "
            // WHERE". The defaults give page 1 with 25 rows.
            DR = await Utils.V(
                ErpWeb.Services.Models.BoreHoleAttachment.ALL(MySelectCommand, MyPageNumber, MyMaxRows)
                + MyWhereClause
            );
            return DTO.BoreHoleAttachment(DR);
        }
        
        //POST: UPDATE
        public static async Task<List<BoreHoleAttachment>> BoreHoleAttachment
        (
            BoreHoleAttachment MyBoreHoleAttachment
        )
        {
            // Validation runs before the stored row is read; if it throws, nothing is queried or
            // written.
            await BusinessLogic.ValidateBeforePost(MyBoreHoleAttachment, Utils.CrudAction.Edit);

            string MyColumns = "";
            string MyeValue = "";
            string RVal = "";
            string RVal2 = "";

            // Throws if the row is missing, duplicated or its SysRowVersion no longer matches, so
            // no update is built from stale data.
            BoreHoleAttachment MyOldBoreHoleAttachment = await OldBoreHoleAttachment(MyBoreHoleAttachment);

            //Set WHERE
            RVal = valNull(MyBoreHoleAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true); MyeValue += " AND e.EntryID = " + RVal;

            //See what has changed
            RVal = valNull(MyBoreHoleAttachment.BoreHoleFK.ToString(CultureInfo.InvariantCulture), true);
            // Old and new values pass through the same valNull call, so equal values render as
            // equal strings. Only a column whose text differs is added, with a leading comma.
            RVal2 = valNull(MyOldBoreHoleAttachment.BoreHoleFK.ToString(CultureInfo.InvariantCulture), true);
            if (RVal != RVal2) MyColumns += ",BoreHoleFK = " + RVal;
            RVal = valNull(MyBoreHoleAttachment.Filename);
            RVal2 = valNull(MyOldBoreHoleAttachment.Filename);
            if (RVal != RVal2) MyColumns += ",Filename = " + RVal;
            // FileSize and AttachmentType are rendered with the current culture, unlike EntryID
            // and BoreHoleFK; both sides use the same call, so the comparison stays consistent.
            RVal = valNull(MyBoreHoleAttachment.FileSize.ToString(), true);
            RVal2 = valNull(MyOldBoreHoleAttachment.FileSize.ToString(), true);
            if (RVal != RVal2) MyColumns += ",FileSize = " + RVal;
            RVal = valNull(MyBoreHoleAttachment.MimeType);
            RVal2 = valNull(MyOldBoreHoleAttachment.MimeType);
            if (RVal != RVal2) MyColumns += ",MimeType = " + RVal;
            RVal = valNull(MyBoreHoleAttachment.Notes);
            RVal2 = valNull(MyOldBoreHoleAttachment.Notes);
            if (RVal != RVal2) MyColumns += ",Notes = " + RVal;
            RVal = valNull(MyBoreHoleAttachment.AttachmentType.ToString(), true);
            RVal2 = valNull(MyOldBoreHoleAttachment.AttachmentType.ToString(), true);
            if (RVal != RVal2) MyColumns += ",AttachmentType = " + RVal;
            RVal = valNull(MyBoreHoleAttachment.UpdatedBy.ToString(), true);
            RVal2 = valNull(MyOldBoreHoleAttachment.UpdatedBy.ToString(), true);
            if (RVal != RVal2) MyColumns += ",UpdatedBy = " + RVal;
            // UpdatedOn is compared as ToDateString text, so two values that render identically
            // count as unchanged.
            RVal = valNull(Utils.ToDateString(MyBoreHoleAttachment.UpdatedOn));
            RVal2 = valNull(Utils.ToDateString(MyOldBoreHoleAttachment.UpdatedOn));
            if (RVal != RVal2) MyColumns += ",UpdatedOn = " + RVal;
            RVal = valNull(MyBoreHoleAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            RVal2 = valNull(MyOldBoreHoleAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (RVal != RVal2) MyColumns += ",IsDeleted = " + RVal;

            // When nothing changed the method returns null rather than an empty list, and the
            // procedure is not called.
            if (MyColumns == "") //Nothing changed
            {
                return null;
            }
            else
            {
                SqlDataReader DR;

                // Substring(1) drops the first comma: ",Notes = x,IsDeleted = 1" becomes "Notes =
                // x,IsDeleted = 1". In the where text, the <!comma!> marker is turned back into a
                // comma.
                DR = await Utils.K("spUpdateBoreHoleAttachment"
                    , MyColumns.Substring(1)
                    , MyeValue.Substring(5).Replace("<!comma!>", ",")
                );
                return DTO.BoreHoleAttachment(DR);
            }
        }

        //POST: DELETE
        public static async Task<int> BoreHoleAttachment2
        (
            BoreHoleAttachment MyBoreHoleAttachment
        )
        {
            // This is the same validation hook as update, but with CrudAction.Delete.
            await BusinessLogic.ValidateBeforePost(MyBoreHoleAttachment, Utils.CrudAction.Delete);

            string MyColumns = "";
            string MysValue = "";

            // The existence and row-version checks throw here before the procedure is called.
            BoreHoleAttachment MyOldBoreHoleAttachment = await OldBoreHoleAttachment(MyBoreHoleAttachment);
            MysValue = MyBoreHoleAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(MysValue)) { MysValue = "null"; }

            // Leading " AND " is cut by Substring(5) below, leaving "e.EntryID = n".
            MyColumns += " AND e.EntryID = " + MysValue;

            // Calls the same procedure as update, but with only the condition argument, and
            // returns the integer that Utils.M yields.
            return await Utils.M("spUpdateBoreHoleAttachment"
                , MyColumns.Substring(5).Replace("<!comma!>", ",")
            );
        }

        //GET: OLD
        private static async Task<BoreHoleAttachment> OldBoreHoleAttachment
        (
            BoreHoleAttachment MyBoreHoleAttachment
        )
        {
            // Reuses the by-key overload; anything other than exactly one row throws "Record not
            // found".
            List<BoreHoleAttachment> MyBoreHoleAttachments = await BoreHoleAttachment(MyBoreHoleAttachment.EntryID);
            if (MyBoreHoleAttachments == null || MyBoreHoleAttachments.Count != 1)
            {
                throw new System.Exception("Record not found");
            }
            BoreHoleAttachment MyOldBoreHoleAttachment = MyBoreHoleAttachments[0];
            // The caller's SysRowVersion must equal the stored one; a difference means the row
            // changed after the caller read it.
            if (!(MyOldBoreHoleAttachment.SysRowVersion == MyBoreHoleAttachment.SysRowVersion))
            {
                throw new System.Exception("Record has been modified by another user");
            }

            // The user checks run only when UpdatedBy and CreatedBy are both set and differ; an
            // edit by the creator skips straight to the final return.
            if (MyBoreHoleAttachment.UpdatedBy.HasValue
                && MyOldBoreHoleAttachment.CreatedBy.HasValue
                && MyOldBoreHoleAttachment.CreatedBy.Value != MyBoreHoleAttachment.UpdatedBy.Value)
            {
                // If the editing user is found active and not deleted, the stored row is returned
                // at once and the creator checks below are skipped.
                List<Config> Currency = await DTO.Config("SELECT c.*, u.UserID FROM [Users] u WITH (NOLOCK) LEFT JOIN [Currency] c WITH (NOLOCK) ON c.CurrencyPK = u.CurrencyFK WHERE u.isDeleted = 0 AND u.IsActive = 1 AND u.EntryID = " + MyBoreHoleAttachment.UpdatedBy.Value.ToString() + " ");
                if (Currency != null && Currency.Count > 0)
                {
                    return MyOldBoreHoleAttachment;
                }
                // Otherwise the creator's entry is loaded. The SessionID column holds the current
                // session id only when the session's user entry equals that entry, and is empty
                // text otherwise.
                List<UserData> GetUserBasics = await DTO.UserData("SELECT TOP 1 e.UserID, u.EntityFK, u.UserNFK, u.Email"
                    + ", CASE WHEN " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " = e.EntryID THEN " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " ELSE '' END AS SessionID"
                    + ", u.TelephoneNumber1, u.TelephoneNumber2, u.IsActive, u.isDeleted, n.CountryFK, u.ForcePasswordChange, w.Recovery"
                    + ", e.SysUser AS CreatedBy, e.SysTimeStamp AS CreatedOn"
                    + " FROM [Entries] e WITH (NOLOCK)"
                    + " LEFT JOIN [Users] u WITH (NOLOCK) ON e.EntryID = u.EntryID"
                    + " LEFT JOIN [NaturalPersons] n WITH (NOLOCK) ON u.UserNFK = n.EntryID"
                    + " LEFT JOIN [Workers] w WITH (NOLOCK) ON w.EntryID= u.WorkerFK"
                    + " WHERE e.EntryID = " + MyOldBoreHoleAttachment.CreatedBy.Value.ToString()
                    + " AND u.IsActive = " + 1.ToString()
                    + " AND u.IsDeleted <> " + 1.ToString()
                );
                // The worker lookup runs only for a creator found active and not deleted; any
                // other result falls through and returns the stored row.
                if (GetUserBasics != null
                && GetUserBasics.Count > 0
                && GetUserBasics[0].IsActive
                && !GetUserBasics[0].IsDeleted)
                {
                    // The query needs the editor's user row and requires its SysUser to equal the
                    // creator's id.
                    DataTable GetCurrencyCode = await Utils.GetDTAsync("SELECT TOP 1 isnull(c.CurrencyFK, 1) CurrencyPK FROM [Workers] b WITH (NOLOCK) JOIN [Users] u WITH (NOLOCK) ON b.EntryID = u.WorkerFK JOIN [NaturalPersons] n WITH (NOLOCK) ON n.EntryID = b.PersonFK LEFT JOIN [Localities] t WITH (NOLOCK) ON t.EntryID = n.MunicipalityFK and t.Active=1 and t.isDeleted=0 LEFT JOIN [Provinces] p WITH (NOLOCK) ON p.EntryID = t.ProvinceFK and p.Active=1 and p.isDeleted=0 LEFT JOIN [Countries] c WITH (NOLOCK) ON c.EntryID = p.CountryFK WHERE u.IsDeleted = 0 AND u.IsActive = 1 AND u.EntryID = " + MyBoreHoleAttachment.UpdatedBy.Value.ToString() + " AND u.SysUser='" + MyOldBoreHoleAttachment.CreatedBy.Value.ToString() + "'", false, "", "");
                    // No row, or an empty first cell, throws "User no longer active", which blocks
                    // the update or delete.
                    if (GetCurrencyCode == null || GetCurrencyCode.Rows.Count == 0 || GetCurrencyCode.Rows[0][0].ToString() == "")
                    {
                        throw new System.Exception("User no longer active");
                    }
                    GetCurrencyCode = null;
                }
                Currency = null;
                GetUserBasics = null;
            }

            // Reached when no user check applied or every check passed; callers compare against
            // this stored copy.
            return MyOldBoreHoleAttachment;
        }

    }
}
