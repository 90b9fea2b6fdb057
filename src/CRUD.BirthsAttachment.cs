/*
 * Reads BirthsAttachment rows by page, sort, EntryID or a single column value, and updates or
 * deletes them. EDIT and DELETE first await BusinessLogic.ValidateBeforePost, then PrevAndUserID,
 * which reloads the stored row, compares SysRowVersion and checks whether the updater may change
 * another user's record. If any of these throws, the change stops before Utils.K or Utils.M is
 * called. EDIT sends only the columns whose values differ from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    #region BirthsAttachment

    public partial class CRUD
    {
        public static async Task<List<BirthsAttachment>> BirthsAttachment()
        {
            // Uses an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault.
            return DTO.BirthsAttachment(await Utils.V(ErpWeb.Services.Models.BirthsAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<BirthsAttachment>> BirthsAttachment(string WHERE, int pageNo, int rowsPerPage)
        {
            return DTO.BirthsAttachment(await Utils.V(ErpWeb.Services.Models.BirthsAttachment.ALL(WHERE, pageNo, rowsPerPage)));
        }

        public static async Task<List<BirthsAttachment>> BirthsAttachment(string WHERE, string SortColumn, int SortAscending, int pageNo, int rowsPerPage)
        {
            // A non-empty SortColumn may contain only letters, digits, underscore, dot, square
            // brackets and backtick. SortAscending 0 sorts DESC and any other value ASC, so
            // ("Filename", 1) appends " ORDER BY Filename ASC".
            if (!string.IsNullOrEmpty(SortColumn) && !Regex.IsMatch(SortColumn, @"^[A-Za-z0-9_\.\[\]`]+$"))
            {
                throw new Exception("Invalid Sort column");
            }

            return DTO.BirthsAttachment(await Utils.V(ErpWeb.Services.Models.BirthsAttachment.ALL(WHERE, pageNo, rowsPerPage) + " ORDER BY " + SortColumn + " " + (SortAscending == 0 ? "DESC" : "ASC")));
        }

        public static async Task<List<BirthsAttachment>> BirthsAttachment(string WHERE, int pageNo, int rowsPerPage, string sortQuery)
        {
            // sortQuery is appended as raw SQL, so it must pass IsFilterCondition.
            if (!IsFilterCondition(sortQuery)) throw new Exception("Invalid filter");
            return DTO.BirthsAttachment(await Utils.V(ErpWeb.Services.Models.BirthsAttachment.ALL(WHERE, pageNo, rowsPerPage) + sortQuery));
        }

        public static async Task<List<BirthsAttachment>> BirthsAttachment(int EntryID)
        {
            // Matches EntryID with no IsDeleted condition; PrevAndUserID expects exactly one row
            // back.
            return DTO.BirthsAttachment(await Utils.V("SELECT * FROM " + ErpWeb.Services.Models.BirthsAttachment.TableName + " WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<BirthsAttachment>> FindWhere(string Column, string value)
        {
            // ToLower is called on both arguments, so neither may be null. An empty Column skips
            // the pattern check, and a value longer than 250 characters is refused.
            if (Column.ToLower() != "" && !Regex.IsMatch(Column, @"^[A-Za-z0-9_\.\[\]`]+$"))
            {
                throw new Exception("Invalid Column");
            }
            if (value.ToLower() != "" && value.Length > 250)
            {
                throw new Exception("Invalid value");
            }

            // The value goes through Utils.SingleQuotesExceptNull before it is compared.
            return DTO.BirthsAttachment(await Utils.V("SELECT * FROM BirthsAttachment WHERE " + Column + " = " + Utils.SingleQuotesExceptNull(value)));
        }

        /// <summary>
        /// Throws unless exactly one row has the caller's EntryID and its SysRowVersion matches.
        /// Returns the stored row, which EDIT compares against.
        /// </summary>
        private static async Task<BirthsAttachment> PrevAndUserID(BirthsAttachment ev)
        {
            List<BirthsAttachment> vLst = await BirthsAttachment(ev.EntryID);
            if (vLst == null || vLst.Count != 1) throw new Exception("1 entry to be modified. Found ");
            BirthsAttachment v = vLst[0];
            if (v.SysRowVersion != ev.SysRowVersion) throw new Exception("This record has been modified before you started editing.");
            // The permission check runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (ev.UpdatedBy.HasValue && v.CreatedBy.HasValue && v.CreatedBy.Value != ev.UpdatedBy.Value)
            {
                // A non-deleted Config row named "OtherUserEntryBy" followed by the updater's id
                // skips the remaining checks.
                List<Config> vConfig = await DTO.Config("where name='OtherUserEntryBy" + ev.UpdatedBy.Value.ToString() + "' and IsDeleted = 0");
                if (vConfig == null || vConfig.Count == 0)
                {
                    List<UserData> vUserData = await DTO.UserData("where UserName='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "' and Session = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "' and Privilege = 1013 and AD = " + v.CreatedBy.Value.ToString() + " and keyvalue1 = " + 1.ToString() + " and keyvalue2 = " + 1.ToString() + "");
                    // The updater's own privilege is checked only when the session user's UserData
                    // row for the creator is found, active and not deleted. Otherwise the edit is
                    // allowed.
                    if (vUserData != null && vUserData.Count > 0 && vUserData[0].IsActive && !vUserData[0].IsDeleted)
                    {
                        DataTable pDT = await Utils.GetDTAsync("select  case when(select count(*) from UserData where UserName='" + ev.UpdatedBy.Value.ToString() + "' and Privilege=1013 and AD=" + v.CreatedBy.Value.ToString() + ")>0 then 'true' else 'false' end as ReturnValue", false, "", "");
                        // The query yields 'true' when the updater has a matching UserData row for
                        // the creator. A null table, no row, or 'false' refuses the edit.
                        if (pDT == null || pDT.Rows.Count == 0 || pDT.Rows[0][0].ToString() == "false")
                        {
                            throw new Exception("Editing a record added by other user not allowed");
                        }
                        else
                        {
                            pDT = null;
                        }
                    }
                }
            }

            return v;
        }

        public static async Task<List<BirthsAttachment>> EDIT(BirthsAttachment en)
        {
            // Fields are compared as formatted text. CreatedBy and CreatedOn are never compared,
            // so they cannot change here.
            await BusinessLogic.ValidateBeforePost(en, Utils.CrudAction.Edit);
            string sql = "";
            string sql2 = "";

            string set1 = "";
            string set2 = "";

            BirthsAttachment prev = await PrevAndUserID(en);
            set1 = Utils.valNull(en.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sql = sql + " and EntryID=" + set1;

            set1 = Utils.valNull(en.BirthsFK.ToString(CultureInfo.InvariantCulture), true);
            set2 = Utils.valNull(prev.BirthsFK.ToString(CultureInfo.InvariantCulture), true);
            if (set1 != set2) sql2 = sql2 + ", BirthsFK = " + set1;
            set1 = Utils.valNull(en.Filename);
            set2 = Utils.valNull(prev.Filename);
            if (set1 != set2) sql2 = sql2 + ", Filename = " + set1;
            set1 = Utils.valNull(en.FileSize.ToString(), true);
            set2 = Utils.valNull(prev.FileSize.ToString(), true);
            if (set1 != set2) sql2 = sql2 + ", FileSize = " + set1;
            set1 = Utils.valNull(en.MimeType);
            set2 = Utils.valNull(prev.MimeType);
            if (set1 != set2) sql2 = sql2 + ", MimeType = " + set1;
            set1 = Utils.valNull(en.Notes);
            set2 = Utils.valNull(prev.Notes);
            if (set1 != set2) sql2 = sql2 + ", Notes = " + set1;
            set1 = Utils.valNull(en.AttachmentType.ToString(), true);
            set2 = Utils.valNull(prev.AttachmentType.ToString(), true);
            if (set1 != set2) sql2 = sql2 + ", AttachmentType = " + set1;
            set1 = Utils.valNull(en.UpdatedBy.ToString(), true);
            set2 = Utils.valNull(prev.UpdatedBy.ToString(), true);
            if (set1 != set2) sql2 = sql2 + ", UpdatedBy = " + set1;
            set1 = Utils.valNull(Utils.ToDateString(en.UpdatedOn));
            set2 = Utils.valNull(Utils.ToDateString(prev.UpdatedOn));
            if (set1 != set2) sql2 = sql2 + ", UpdatedOn = " + set1;
            set1 = Utils.valNull(en.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            set2 = Utils.valNull(prev.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (set1 != set2) sql2 = sql2 + ", IsDeleted = " + set1;

            if (sql2 == "") return null;     // nothing to update

            // sql2 loses its leading ", " and sql its leading " and ". That leaves, for example,
            // "Notes = <value>" as the SET list and "EntryID=12" as the condition.
            SqlDataReader reader = await Utils.K("BirthsAttachment", sql2.Substring(2), sql.Substring(5).Replace("and ", "and "));
            return DTO.BirthsAttachment(reader);
        }

        public static async Task<int> DELETE(BirthsAttachment en)
        {
            await BusinessLogic.ValidateBeforePost(en, Utils.CrudAction.Delete);
            string sql = "";
            // PrevAndUserID is awaited so that a missing row, a stale row version or a refused
            // permission throws before Utils.M. The delete condition holds only the EntryID.
            BirthsAttachment prev = await PrevAndUserID(en);
            string vEntryID = en.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(vEntryID))
            {
                vEntryID = "";
            }
            sql = sql + " and EntryID=" + vEntryID;

            return await Utils.M("BirthsAttachment", sql.Substring(5).Replace("and ", "and "));
        }
    }

    #endregion BirthsAttachment
}
