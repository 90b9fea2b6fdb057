/*
 * Reads cause-of-death rows and creates, edits and deletes certificate-type rows by building SQL
 * text and passing it to the Utils query helpers, whose readers the DTO mappers turn into lists.
 * Reads either call a stored procedure or append a suffix to a base query from CauseOfDeath.ALL.
 * Writes first await BusinessLogic.ValidateBeforePost. Edit and delete then load the stored row
 * through UpdateCertificateType, which throws on a missing or stale row, so that call must come
 * before any SQL is built.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.IO;
using Newtonsoft.Json;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async Task<List<CauseOfDeath>> CauseOfDeathReport(int ReportType)
        {
            // The report type is appended straight after the procedure name, so type 3 gives the
            // text "EXECUTE [CauseOfDeath_Report]3".
            return DTO.CauseOfDeath(await Utils.V($@"EXECUTE [CauseOfDeath_Report]" + ReportType.ToString(CultureInfo.InvariantCulture)));
        }

        public async Task<List<CauseOfDeath>> SearchCauseOfDeath(string By)
        {
            // The literal text null, in any case, skips the 150-character limit; any other text
            // longer than 150 characters throws before a query is sent.
            if(By.ToLower() != $@"null" && By.Length > 150)
                throw new Exception($@"Apologies, search text cannot be more than 150 characters");
            return DTO.CauseOfDeath(await Utils.V($@"EXECUTE [CauseOfDeath_S]{Utils.SingleQuotesExceptNull(By)}"));
        }

        public async Task<List<CauseOfDeath>> GetCauseOfDeath(string On, int Id, int Option)
        {
            return DTO.CauseOfDeath(await Utils.V(Models.CauseOfDeath.ALL(On, Id, Option)));
        }

        public async Task<List<CauseOfDeath>> GetCauseOfDeathPage(string On, string offset, int pageLimit, int Id, int Option)
        {
            // Surrounding spaces are trimmed first; a non-numeric offset makes int.Parse throw
            // FormatException.
            int offsetRows = int.Parse(offset.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
            // Offset "20" with pageLimit 10 appends " ORDER BY Id DESC OFFSET 20 ROWS FETCH NEXT
            // 10 ROWS ONLY", which returns rows 21 to 30 counted from the highest Id.
            return DTO.CauseOfDeath(await Utils.V(Models.CauseOfDeath.ALL(On, Id, Option) + $@" ORDER BY Id DESC OFFSET " + offsetRows.ToString(CultureInfo.InvariantCulture) + $@" ROWS FETCH NEXT " + pageLimit.ToString(CultureInfo.InvariantCulture) + $@" ROWS ONLY"));
        }

        public async Task<List<CauseOfDeath>> GetCauseOfDeathWhere(string On, int Id, int Option, string condition)
        {
            // The condition is appended verbatim, so it must pass IsFilterCondition; a failing one
            // throws instead of running.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return DTO.CauseOfDeath(await Utils.V(Models.CauseOfDeath.ALL(On, Id, Option) + condition));
        }

        public async Task<List<CertificateType>> AddCertificateType(CertificateType Psd)
        {
            await BusinessLogic.ValidateBeforePost(Psd, Utils.CrudAction.Create);
            // Four lists grow in step, each piece prefixed by ", " or " AND ": columns and values
            // for the insert, sets for the assignments, and key for a match on CertificateTypeName
            // alone.
            string columns = string.Empty, key = string.Empty, n = string.Empty, values = string.Empty, sets = string.Empty;
            n = Utils.valNull(Psd.CertificateTypeName);
            key = key + $@" AND CertificateTypeName = " + n;
            values = values + $@", " + n;
            columns = columns + $@", CertificateTypeName";
            sets = sets + $@", CertificateTypeName = " + n;
            n = Utils.valNull(Psd.CreatedBy.ToString(), true);
            values = values + $@", " + n;
            columns = columns + $@", CreatedBy";
            sets = sets + $@", CreatedBy = " + n;
            n = Utils.valNull(Utils.ToDateString(Psd.CreatedOn));
            values = values + $@", " + n;
            columns = columns + $@", CreatedOn";
            sets = sets + $@", CreatedOn = " + n;
            // The last three columns take fixed values rather than fields of Psd: UpdatedBy and
            // UpdatedOn are null and IsDeleted is 0.
            n = $@"null";
            values = values + $@", " + n;
            columns = columns + $@", UpdatedBy";
            sets = sets + $@", UpdatedBy = " + n;
            n = $@"null";
            values = values + $@", " + n;
            columns = columns + $@", UpdatedOn";
            sets = sets + $@", UpdatedOn = " + n;
            n = $@"0";
            values = values + $@", " + n;
            columns = columns + $@", IsDeleted";
            sets = sets + $@", IsDeleted = " + n;

            // Substring(2) drops the leading ", " of each list and Substring(5) drops the leading
            // " AND ", so " AND CertificateTypeName = n" becomes "CertificateTypeName = n".
            var Output = Utils.I($@"CertificateType", columns.Substring(2), values.Substring(2), sets.Substring(2), key.Substring(5).Replace(@"@UserUniqKey", @"@UserUniqKey"));

            return DTO.CertificateType(await Output);
        }


        public async Task<List<CertificateType>> EditCertificateType(CertificateType Psd)
        {
            string body = string.Empty, key = string.Empty;
            await BusinessLogic.ValidateBeforePost(Psd, Utils.CrudAction.Edit);
            body = key = string.Empty;
            // Throws when the row is missing, when its SysRowVersion differs, or when the
            // ownership check refuses; otherwise OldPsd is the stored row that each new value is
            // compared with.
            var OldPsd = await UpdateCertificateType(Psd);
            string n, m;
            // The key is a named argument: EntryID 7 gives ", @Id = 7", which is trimmed later to
            // "@Id = 7".
            n = Utils.valNull(Psd.EntryID.ToString(CultureInfo.InvariantCulture), true); key = key + $@", @Id = " + n;
            n = Utils.valNull(Psd.CertificateTypeName); m = Utils.valNull(OldPsd.CertificateTypeName);
            // Values are compared as rendered strings, so only columns whose text differs reach
            // the update.
            if (n != m) body = body + $@", CertificateTypeName = " + n;
            n = Utils.valNull(Psd.UpdatedBy.ToString(), true); m = Utils.valNull(OldPsd.UpdatedBy.ToString(), true);
            if (n != m) body = body + $@", UpdatedBy = " + n;
            n = Utils.valNull(Utils.ToDateString(Psd.UpdatedOn)); m = Utils.valNull(Utils.ToDateString(OldPsd.UpdatedOn));
            if (n != m) body = body + $@", UpdatedOn = " + n;
            bool bl = Psd.IsDeleted;
            n = Utils.valNull(bl.ToString(CultureInfo.InvariantCulture), true); bl = OldPsd.IsDeleted;
            m = Utils.valNull(bl.ToString(CultureInfo.InvariantCulture), true);
            if (n != m) body = body + $@", IsDeleted = " + n;


            // When no column differs, no SQL is sent and the caller gets null rather than an empty
            // list.
            if (body == "")
                return null;
            else
            {
                var Output = Utils.K(@"CertificateType", body.Substring(2), key.Substring(2).Replace(@"@UserUniqKey", @"@UserUniqKey"));
                
                return DTO.CertificateType(await Output);
            }
        }
        public async Task<int> DeleteCertificateType(CertificateType Psd)
        {
            await BusinessLogic.ValidateBeforePost(Psd, Utils.CrudAction.Delete);
            string body = string.Empty, key = string.Empty;
            body = key = string.Empty;
            // The stored row is loaded only for its checks, so a stale or missing row stops the
            // delete before Utils.M runs.
            var OldPsd = await UpdateCertificateType(Psd); CertificateType RowBeforeDelete = OldPsd;
            OldPsd = null;
            key = Psd.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(key)) key = $@"null";
            body = body + $@", @Id = " + key;

            var Output = Utils.M($@"CertificateType", body.Substring(2).Replace(@"@UserUniqKey", @"@UserUniqKey"));
                
            var res = await Output;
            

            return res;
        }
    }

}
