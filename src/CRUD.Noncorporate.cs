using ErpWeb.Services.MyCode;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty quick search and the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<Noncorporate>> Noncorporate()
        {
            string q = "";
            SqlDataReader dr = await V(ErpWeb.Services.Models.Noncorporate.ALL(q, Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<Noncorporate> list = DTO.Noncorporate(dr);
            return list;
        }
        /// <summary>
        /// Any argument may be the text null in any letter case, which skips its check and puts
        /// null into the condition as written. No argument may be a null reference, since ToLower
        /// is called on each. GlobalID may have at most 550 characters. EntryID and SysRowVersion
        /// must parse as int: "42" passes, "4x" throws. CreatedOn must parse as a date in the
        /// current culture.
        /// </summary>
        public static async Task<List<Noncorporate>> Noncorporate(string GlobalID, string EntryID, string SysRowVersion, string CreatedOn)
        {
            if (GlobalID.ToLower() != "null" && GlobalID.Length > 550)
                throw new Exception("Noncorporate Global id must be less than 550 character!");

            int n;
            DateTime d;
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out n))
                throw new Exception("Noncorporate Global id must be an integer!");
            if (SysRowVersion.ToLower() != "null" && !int.TryParse(SysRowVersion, out n))
                throw new Exception("Noncorporate Global id must be an integer!");
            if (CreatedOn.ToLower() != "null" && !DateTime.TryParse(CreatedOn, out d))
                throw new Exception("Noncorporate Global id must be a DateTime!");

            // The fragment starts with AND and is sent to V without ALL. GlobalID and CreatedOn go
            // through SingleQuotesExceptNull. EntryID and SysRowVersion are inserted unquoted,
            // which is why they are checked as integers above. Each column is null-mapped to an
            // empty string and trimmed before comparing.
            SqlDataReader dr = await V(" " +
                     " AND rtrim(ltrim(isnull(Noncorporate2.GlobalID, ''))) = " + Utils.SingleQuotesExceptNull(GlobalID) +
                     " AND rtrim(ltrim(isnull(Noncorporate2.EntryID, ''))) = " + EntryID +
                     " AND rtrim(ltrim(isnull(Noncorporate2.SysRowVersion, ''))) = " + SysRowVersion +
                     " AND rtrim(ltrim(isnull(Noncorporate2.CreatedOn, ''))) = " + Utils.SingleQuotesExceptNull(CreatedOn) +
                     " ");
            List<Noncorporate> list = DTO.Noncorporate(dr);
            return list;
        }
        public static async Task<List<Noncorporate>> Noncorporate(string Quick, int page, int perPage)
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.Noncorporate.ALL(Quick, page, perPage));
            List<Noncorporate> list = DTO.Noncorporate(dr);
            return list;
        }

        /// <summary>
        /// FKField must pass IsColumnName, else an ArgumentException names that parameter. FKValue
        /// is written in the invariant culture, so "CompanyFK" and 12 append " AND CompanyFK = 12"
        /// to the ALL text.
        /// </summary>
        public static async Task<List<Noncorporate>> Noncorporate(string Quick, string FKField, int FKValue, int page, int perPage)
        {
            if (!IsColumnName(FKField)) throw new ArgumentException("Invalid column name.", nameof(FKField));
            SqlDataReader dr = await V(ErpWeb.Services.Models.Noncorporate.ALL(Quick, page, perPage) + " AND " + FKField + " = " + FKValue.ToString(CultureInfo.InvariantCulture));
            List<Noncorporate> list = DTO.Noncorporate(dr);
            return list;
        }

        /// <summary>
        /// q must pass IsFilterCondition and is appended straight after the ALL text with no
        /// separator, so it has to bring its own leading AND.
        /// </summary>
        public static async Task<List<Noncorporate>> Noncorporate(string Quick, int page, int perPage, string q)
        {
            if (!IsFilterCondition(q)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(ErpWeb.Services.Models.Noncorporate.ALL(Quick, page, perPage) + q);
            List<Noncorporate> list = DTO.Noncorporate(dr);
            return list;
        }

        public static async Task<List<Noncorporate>> Noncorporate(Int32 EntryID)
        {
            SqlDataReader dr = await V("SELECT * FROM dbo.tbNoncorporate Noncorporate WHERE 1=1 AND Noncorporate.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            List<Noncorporate> list = DTO.Noncorporate(dr);
            return list;
        }
        /// <summary>
        /// Requires exactly one stored row for l.EntryID and an equal SysRowVersion. The rights
        /// check runs only when l.UpdatedBy and the stored CreatedBy are both set and differ. The
        /// stored row b is what comes back, not l.
        /// </summary>
        public static async Task<Noncorporate> Noncorporate(Noncorporate l)
        {
            List<Noncorporate> found = await CRUD.Noncorporate(l.EntryID);
            if (found == null || found.Count != 1) throw new Exception("Noncorporate data is not found!");
            Noncorporate b = found[0];
            if (b.SysRowVersion != l.SysRowVersion)
                throw new Exception("Newer data already exists in the database!");
            if (l.UpdatedBy.HasValue && b.CreatedBy.HasValue && b.CreatedBy.Value != l.UpdatedBy.Value)
            {
                // An active, undeleted AppRegistrationContinueImportAllowEnabled Config row for
                // the updater allows the change at once.
                List<Config> Config = await DTO.Config(" AND c.Name = 'AppRegistrationContinueImportAllowEnabled' AND c.ReferenceId = " + l.UpdatedBy.Value.ToString() + " AND c.IsActive = 1 AND c.IsDeleted = 0");
                if (Config != null && Config.Count > 0)
                    return b;
                // Matches the current session and the row's creator with company 1 selected;
                // missing session values become the text null. Without an active, undeleted match,
                // the check below is skipped and b is returned.
                List<UserData> UserData = await DTO.UserData(" " +
                 " AND rtrim(ltrim(isnull(UserData.SessionID, ''))) = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                 " AND rtrim(ltrim(isnull(UserData.EntryID, ''))) = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                 " AND rtrim(ltrim(isnull(UserData.UserEntryID, ''))) = " + b.CreatedBy.Value.ToString() +
                 " AND rtrim(ltrim(isnull(UserData.CompanyEntryID, ''))) = " + 1 +
                 " AND rtrim(ltrim(isnull(UserData.IsSelectedCompany, ''))) = " + 1);
                if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                {
                    // Reads the setting for either the updater or the creator. Only the first
                    // column of the first row is examined, and no row or a value of "0" refuses
                    // the change.
                    DataTable dt = await GetDTAsync("SELECT Value FROM Config WHERE Name = 'AppRegistrationContinueImportAllowEnabled' AND IsActive = 1 AND IsDeleted = 0 AND ReferenceId IN (" + l.UpdatedBy.Value.ToString() + ", " + b.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You do not have the proper rights to Continue GlobalHqImportXML for lceensee newestLicenseView which it's UpdateBy = CurrentUserEntryID!");
                    }
                }
            }

            return b;
        }
        /// <summary>
        /// Validation with the Create action is awaited before any SQL text is built.
        /// </summary>
        public static async Task<List<NoncorporateAttachment>> NoncorporateAttachment(NoncorporateAttachment NoncorporateAttachment)
        {
            await BusinessLogic.ValidateBeforePost(NoncorporateAttachment, Utils.CrudAction.Create);

            string MyField = "";
            string MyPlaceholder = "";
            string MyValue = "";
            string MyMember = "";
            string MyShallowMember = "";

            // Appends one column to every list: the name to MyField, the value to MyMember, "name
            // = value" to MyShallowMember, and " AND name = value" to MyPlaceholder for key
            // columns. Each piece begins with its separator, so a single Substring trims each
            // finished string.
            void AddColumn(string fieldName, string value, bool isKey)
            {
                MyValue = value;
                if (isKey)
                    MyPlaceholder = MyPlaceholder + " AND " + fieldName + " = " + MyValue;
                MyMember = MyMember + ", " + MyValue;
                MyField += ", " + fieldName;
                MyShallowMember = MyShallowMember + ", " + fieldName + " = " + MyValue;
            }

            // NoncorporateFK and Filename are the only key columns, so the key condition reads "
            // AND NoncorporateFK = v1 AND Filename = v2".
            AddColumn("NoncorporateFK", Utils.valNull(NoncorporateAttachment.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true), true);
            AddColumn("Filename", Utils.valNull(NoncorporateAttachment.Filename), true);
            AddColumn("FileSize", Utils.valNull(NoncorporateAttachment.FileSize.ToString(), true), false);
            AddColumn("MimeType", Utils.valNull(NoncorporateAttachment.MimeType), false);
            AddColumn("Notes", Utils.valNull(NoncorporateAttachment.Notes), false);
            AddColumn("AttachmentType", Utils.valNull(NoncorporateAttachment.AttachmentType.ToString(), true), false);
            AddColumn("CreatedBy", Utils.valNull(NoncorporateAttachment.CreatedBy.ToString(), true), false);
            AddColumn("CreatedOn", Utils.valNull(Utils.ToDateString(NoncorporateAttachment.CreatedOn)), false);
            // A new row gets UpdatedBy and UpdatedOn as null and IsDeleted as 0. Substring(2)
            // later drops the lists' leading ", " and Substring(5) drops the key's leading " AND
            // ". Any " = null" in the key then becomes " IS NULL".
            AddColumn("UpdatedBy", "null", false);
            AddColumn("UpdatedOn", "null", false);
            AddColumn("IsDeleted", "0", false);

            //insert in database
            SqlDataReader dr = await I("tbNoncorporateAttachment", MyField.Substring(2), MyMember.Substring(2), MyShallowMember.Substring(2), MyPlaceholder.Substring(5).Replace(" = null", " IS NULL"));
            List<NoncorporateAttachment> list = DTO.NoncorporateAttachment(dr);
            return list;
        }
    }
}
