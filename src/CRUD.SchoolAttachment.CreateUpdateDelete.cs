/*
 * Creates, updates, deletes and reads SchoolAttachment rows. The writers await
 * BusinessLogic.ValidateBeforePost, build SQL fragments from the object's fields and call Utils.I,
 * K or M. Update and delete first pass through GetSchoolAttachmentForUpdate, which loads the
 * stored row by id, rejects a stale SysRowVersion and checks rights over another user's row.
 * Readers run a query through Utils.V or AppConfig and map the reader with DTO.SchoolAttachment.
 * Every catch block rethrows unchanged, so all failures reach the caller.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.Data;
using System.Security.Policy;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Net.Http;
using System.Resources;
using System.Web.Caching;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<SchoolAttachment>> SchoolAttachment(SchoolAttachment x)
        {
            try
            {
                Task validation = BusinessLogic.ValidateBeforePost(x, CrudAction.Create);
                await validation;
                // en collects the SchoolFK and Filename match conditions, cn the column names, tn
                // the values in the same order and wh the column = value pairs.
                string en = "", cn = "", sv = "", tn = "", wh = "";
                // Concatenating with "" turns the value into text, and a null value into an empty
                // string, before valNull formats it.
                sv = valNull(x.SchoolFK + "", true);
                en += " and SchoolFK = " + sv;
                tn += ", " + sv;
                cn += ", SchoolFK";
                wh += ", SchoolFK = " + sv;
                sv = valNull(x.Filename);
                en += " and Filename = " + sv;
                tn += ", " + sv;
                cn += ", Filename";
                wh += ", Filename = " + sv;
                sv = valNull(x.FileSize + "", true);
                tn += ", " + sv;
                cn += ", FileSize";
                wh += ", FileSize = " + sv;
                sv = valNull(x.MimeType);
                tn += ", " + sv;
                cn += ", MimeType";
                wh += ", MimeType = " + sv;
                sv = valNull(x.Notes);
                tn += ", " + sv;
                cn += ", Notes";
                wh += ", Notes = " + sv;
                sv = valNull(x.AttachmentType + "", true);
                tn += ", " + sv;
                cn += ", AttachmentType";
                wh += ", AttachmentType = " + sv;
                sv = valNull(x.CreatedBy + "", true);
                tn += ", " + sv;
                cn += ", CreatedBy";
                wh += ", CreatedBy = " + sv;
                sv = valNull(ToDateString(x.CreatedOn));
                tn += ", " + sv;
                cn += ", CreatedOn";
                wh += ", CreatedOn = " + sv;
                // New rows always get null UpdatedBy and UpdatedOn and IsDeleted 0.
                sv = "null";
                tn += ", " + sv;
                cn += ", UpdatedBy";
                wh += ", UpdatedBy = " + sv;
                sv = "null";
                tn += ", " + sv;
                cn += ", UpdatedOn";
                wh += ", UpdatedOn = " + sv;
                sv = "0";
                tn += ", " + sv;
                cn += ", IsDeleted";
                wh += ", IsDeleted = " + sv;

                // Substring(2) cuts the leading ", " from the lists and Substring(5) the leading "
                // and ". If valNull gives 3 for SchoolFK, the condition starts "SchoolFK = 3 and
                // Filename = " followed by the formatted name.
                SqlDataReader dr = await Utils.I("SchoolAttachment", cn.Substring(2), tn.Substring(2), wh.Substring(2), en.Substring(5).Replace("EntryIDA, ", ""));

                return DTO.SchoolAttachment(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<SchoolAttachment>> UpdateSchoolAttachment(SchoolAttachment x)
        {
            try
            {
                Task validation = BusinessLogic.ValidateBeforePost(x, CrudAction.Edit);
                await validation;
                // In this method tn holds each stored value and cn the SET list, unlike in the
                // insert.
                string en = "", cn = "", sv = "", tn = "";
                // Throws on a missing row, a stale version or a missing right before any SQL is
                // built.
                SchoolAttachment o = await GetSchoolAttachmentForUpdate(x);
                sv = valNull(x.EntryID + "", true);
                en += " and EntryID = " + sv;
                // A column joins the SET list only when its formatted new value differs from the
                // stored one. CreatedBy and CreatedOn are never compared or written.
                sv = valNull(x.SchoolFK + "", true);
                tn = valNull(o.SchoolFK + "", true);
                if (sv != tn) cn += ", SchoolFK = " + sv;
                sv = valNull(x.Filename);
                tn = valNull(o.Filename);
                if (sv != tn) cn += ", Filename = " + sv;
                sv = valNull(x.FileSize + "", true);
                tn = valNull(o.FileSize + "", true);
                if (sv != tn) cn += ", FileSize = " + sv;
                sv = valNull(x.MimeType);
                tn = valNull(o.MimeType);
                if (sv != tn) cn += ", MimeType = " + sv;
                sv = valNull(x.Notes);
                tn = valNull(o.Notes);
                if (sv != tn) cn += ", Notes = " + sv;
                sv = valNull(x.AttachmentType + "", true);
                tn = valNull(o.AttachmentType + "", true);
                if (sv != tn) cn += ", AttachmentType = " + sv;
                sv = valNull(x.UpdatedBy + "", true);
                tn = valNull(o.UpdatedBy + "", true);
                if (sv != tn) cn += ", UpdatedBy = " + sv;
                sv = valNull(ToDateString(x.UpdatedOn));
                tn = valNull(ToDateString(o.UpdatedOn));
                if (sv != tn) cn += ", UpdatedOn = " + sv;
                sv = valNull(x.IsDeleted + "", true);
                tn = valNull(o.IsDeleted + "", true);
                if (sv != tn) cn += ", IsDeleted = " + sv;
                // When nothing changed, the method returns null and Utils.K is not called.
                if (cn == "") return null;
                // After Substring(5) the condition is "EntryID = 5" for EntryID 5 when valNull
                // gives 5.
                SqlDataReader dr = await Utils.K("SchoolAttachment", cn.Substring(2), en.Substring(5).Replace("EntryIDA, ", ""));
                return DTO.SchoolAttachment(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<int> DeleteSchoolAttachment(SchoolAttachment x)
        {
            try
            {
                Task validation = BusinessLogic.ValidateBeforePost(x, CrudAction.Delete);
                await validation;
                string en = "", sv = "";
                // Awaited only for its checks; a failure throws before Utils.M runs.
                SchoolAttachment o = await GetSchoolAttachmentForUpdate(x);
                sv = x.EntryID + "";
                // The empty text produced by a null EntryID is replaced by the word null.
                if (string.IsNullOrEmpty(sv)) sv = "null";
                en += " and EntryID = " + sv;
                return await Utils.M("SchoolAttachment", en.Substring(5).Replace("EntryIDA, ", ""));
            }
            catch (Exception)
            {
                throw;
            }
        }

        private static async Task<SchoolAttachment> GetSchoolAttachmentForUpdate(SchoolAttachment x)
        {
            // Uses the single-id reader below; anything other than exactly one row throws.
            List<SchoolAttachment> rows = await SchoolAttachment(x.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception("The record was not found.");
            SchoolAttachment o = rows[0];
            // The stored SysRowVersion must equal the caller's, so a stale copy is refused.
            if (!(o.SysRowVersion == x.SysRowVersion)) throw new Exception("The record has been changed by another user. Please reload it and try again.");
            // Rights are checked only when both ids are set and differ.
            if (x.UpdatedBy.HasValue && o.CreatedBy.HasValue && o.CreatedBy.Value != x.UpdatedBy.Value)
            {
                // Any AllowEditAll config row for UpdatedBy allows the change at once.
                List<Config> config = await DTO.Config("exec Admin.PA_ReadConfig @UserFK = " + x.UpdatedBy.Value + ", @ConfigKey = 'AllowEditAll'");
                if (config != null && config.Count > 0) return o;
                List<UserData> users = await DTO.UserData("exec Admin.PA_ReadUserData @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID = " + o.CreatedBy.Value + ", @PageIndex = " + 1 + ", @PageSize = " + 1);
                // A creator who is not found, inactive or deleted skips the FN_CanEditRecord
                // check, and the row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync("select dbo.FN_CanEditRecord(" + x.UpdatedBy.Value + ", " + o.CreatedBy.Value + ")", false, "", "");
                    // The change is refused when no row comes back or the first cell is "0".
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }
            return o;
        }

        public static async Task<List<SchoolAttachment>> SchoolAttachment()
        {
            try
            {
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SchoolAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.SchoolAttachment(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<SchoolAttachment>> SchoolAttachment(int x)
        {
            try
            {
                // The text starts with the procedure name and no EXEC, which SQL Server accepts
                // when it is the first statement of the batch. x is formatted with the invariant
                // culture.
                SqlDataReader dr = await Utils.V("School.PA_ReadSchoolAttachment " + x.ToString(CultureInfo.InvariantCulture));
                return DTO.SchoolAttachment(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<SchoolAttachment>> SchoolAttachment(string SchoolFK, string Filename)
        {
            try
            {
                int number;
                // SchoolFK must be the word null or a whole number, and a Filename over 250
                // characters is refused unless it is the word null.
                if (SchoolFK.ToLower() != "null" && !int.TryParse(SchoolFK, out number))
                {
                    throw new Exception("SchoolFK must be a number.");
                }
                if (Filename.ToLower() != "null" && Filename.Length > 250)
                {
                    throw new Exception("Filename must not be longer than 250 characters.");
                }
                // The word null turns each comparison into IS NULL. SchoolFK "null" with Filename
                // "a.pdf" gives "SchoolFK IS NULL and Filename = " plus the quoted name; a numeric
                // SchoolFK is inserted as given.
                SqlDataReader dr = await Utils.V("select * from SchoolAttachment where SchoolFK" + (SchoolFK.ToLower() == "null" ? " IS NULL" : " = " + SchoolFK) + " and Filename" + (Filename.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(Filename)));
                return DTO.SchoolAttachment(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<SchoolAttachment>> SchoolAttachment(string EntryID, int pageIndex, int pageSize)
        {
            // NUMNull runs before the try block. Its result is passed as the second argument to
            // AppConfig.SQLExecuteReaderAsync, with null as the first.
            string sv = EntryID.NUMNull("EntryID");
            try
            {
                SqlDataReader dr = await AppConfig.SQLExecuteReaderAsync(null, sv);
                return DTO.SchoolAttachment(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
