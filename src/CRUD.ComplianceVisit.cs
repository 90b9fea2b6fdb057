/*
 * Reads ComplianceVisit rows either through the stored procedure [ALL_ComplianceVisit] with named
 * parameters or through ComplianceVisit.ALL with a user token, page and row count. Each reader is
 * mapped by DTO.ComplianceVisit. C, U and D write ComplianceVisitAttachment rows, and each awaits
 * BusinessLogic.ValidateBeforePost first. U and D then call CRUD.ValidateConcurrency with the
 * incoming object before building SQL. The fragments go to I, K or M with the bracketed table
 * name. U compares each editable field with what ValidateConcurrency returns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ComplianceVisit>> ComplianceVisit(int page)
        {
            // Only @pageindex is passed; page 3 sends '[ALL_ComplianceVisit] @pageindex=3'.
            SqlDataReader Table = await MyCode.Utils.V("[ALL_ComplianceVisit]" + " @pageindex=" + page.ToString(CultureInfo.InvariantCulture));
            List<ComplianceVisit> List = DTO.ComplianceVisit(Table);
            return List;
        }

        /// <summary>
        /// Each argument must be the text 'null' in any case or must parse, as an int for the first
        /// three and as a DateTime for FromDate; the first one that fails throws, and nothing is
        /// queried.
        /// </summary>
        public static async Task<List<ComplianceVisit>> ComplianceVisit(string CompanyFK, string PType, string page, string FromDate)
        {
            if (CompanyFK.ToLower() != "null" && !int.TryParse(CompanyFK, out int x))
            {
                throw new Exception("CompanyFK must be a number");
            }
            if (PType.ToLower() != "null" && !int.TryParse(PType, out x))
            {
                throw new Exception("PType must be a number");
            }
            if (page.ToLower() != "null" && !int.TryParse(page, out x))
            {
                throw new Exception("page must be a number");
            }
            if (FromDate.ToLower() != "null" && !DateTime.TryParse(FromDate, out DateTime d))
            {
                throw new Exception("FromDate must be a date");
            }
            // CompanyFK, PType and page are wrapped in single quotes even when they are 'null',
            // while FromDate goes through SingleQuotesExceptNull. Example: '7', '2', '1' give
            // "@CompanyFK='7', @PType='2', @pageindex='1', @FromDate=" followed by that result.
            SqlDataReader Table = await MyCode.Utils.V("[ALL_ComplianceVisit]"
                + " @CompanyFK='" + CompanyFK
                + "', @PType='" + PType
                + "', @pageindex='" + page
                + "', @FromDate=" + MyCode.Utils.SingleQuotesExceptNull(FromDate));
            List<ComplianceVisit> List = DTO.ComplianceVisit(Table);
            return List;
        }

        public static async Task<List<ComplianceVisit>> ComplianceVisit(string UserToken, string FromDate, int PType, int page, int maxRow)
        {
            // FromDate and PType are added after ALL's text as '&FromDate=…&PType=…'; FromDate is
            // not checked in this overload.
            SqlDataReader Table = await MyCode.Utils.V(Models.ComplianceVisit.ALL(UserToken, page, maxRow) + "&FromDate=" + FromDate + "&PType=" + PType.ToString(CultureInfo.InvariantCulture));
            List<ComplianceVisit> List = DTO.ComplianceVisit(Table);
            return List;
        }

        public static async Task<List<ComplianceVisit>> ComplianceVisit(string UserToken, int page, int maxRow)
        {
            SqlDataReader Table = await MyCode.Utils.V(Models.ComplianceVisit.ALL(UserToken, page, maxRow));
            List<ComplianceVisit> List = DTO.ComplianceVisit(Table);
            return List;
        }

        public static async Task<List<ComplianceVisit>> ComplianceVisit(string UserToken, int page, int maxRow, string filter)
        {
            // filter is appended raw, so IsFilterCondition must accept it or the call throws
            // before V.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader Table = await MyCode.Utils.V(Models.ComplianceVisit.ALL(UserToken, page, maxRow) + filter);
            List<ComplianceVisit> List = DTO.ComplianceVisit(Table);
            return List;
        }

        /// <summary>
        /// Builds four strings from NewData: sqlColumns and sqlValues pair up by position, so they
        /// must grow in the same order. sqlUpdate holds 'column= value' pairs. notifyText is a
        /// condition on ComplianceVisitFK and Filename only. A new row always gets UpdatedBy and
        /// UpdatedOn null and IsDeleted 0.
        /// </summary>
        public async static Task<List<ComplianceVisitAttachment>> C(ComplianceVisitAttachment NewData)
        {
            // validate before posting data
            await BusinessLogic.ValidateBeforePost(NewData, MyCode.Utils.CrudAction.Create);

            string sqlColumns = "";
            string notifyText = "";
            string valString = "";
            string sqlValues = "";
            string sqlUpdate = "";

            // ComplianceVisitFK, int, NOT NULL
            valString = MyCode.Utils.valNull(NewData.ComplianceVisitFK.ToString(CultureInfo.InvariantCulture), true); sqlColumns += ", ComplianceVisitFK"; sqlValues += ", " + valString; notifyText += " AND ComplianceVisitFK = " + valString; sqlUpdate += ", ComplianceVisitFK= " + valString;

            // Filename, nvarchar(255), NULL
            valString = MyCode.Utils.valNull(NewData.Filename); sqlColumns += ", Filename"; sqlValues += ", " + valString; notifyText += " AND Filename = " + valString; sqlUpdate += ", Filename= " + valString;

            // FileSize, int, NULL
            valString = MyCode.Utils.valNull(NewData.FileSize.ToString(), true); sqlColumns += ", FileSize"; sqlValues += ", " + valString; sqlUpdate += ", FileSize= " + valString;

            // MimeType, nvarchar(255), NULL
            valString = MyCode.Utils.valNull(NewData.MimeType); sqlColumns += ", MimeType"; sqlValues += ", " + valString; sqlUpdate += ", MimeType= " + valString;

            // Notes, nvarchar(255), NULL
            valString = MyCode.Utils.valNull(NewData.Notes); sqlColumns += ", Notes"; sqlValues += ", " + valString; sqlUpdate += ", Notes= " + valString;

            // AttachmentType, int, NOT NULL
            valString = MyCode.Utils.valNull(NewData.AttachmentType.ToString(), true); sqlColumns += ", AttachmentType"; sqlValues += ", " + valString; sqlUpdate += ", AttachmentType= " + valString;

            // CreatedBy, int, NOT NULL
            valString = MyCode.Utils.valNull(NewData.CreatedBy.ToString(), true); sqlColumns += ", CreatedBy"; sqlValues += ", " + valString; sqlUpdate += ", CreatedBy= " + valString;

            // CreatedOn, datetime, NOT NULL
            valString = MyCode.Utils.valNull(MyCode.Utils.ToDateString(NewData.CreatedOn)); sqlColumns += ", CreatedOn"; sqlValues += ", " + valString; sqlUpdate += ", CreatedOn= " + valString;

            // UpdatedBy, int, NULL
            valString = "null"; sqlColumns += ", UpdatedBy"; sqlValues += ", " + valString; sqlUpdate += ", UpdatedBy= " + valString;

            // UpdatedOn, datetime, NULL
            valString = "null"; sqlColumns += ", UpdatedOn"; sqlValues += ", " + valString; sqlUpdate += ", UpdatedOn= " + valString;

            // IsDeleted, bit, NOT NULL
            valString = "0"; sqlColumns += ", IsDeleted"; sqlValues += ", " + valString; sqlUpdate += ", IsDeleted= " + valString;


            // The lists lose their leading ', ' via Substring(2) and notifyText its leading ' AND
            // ' via Substring(5); any '<br />' in the condition becomes '; '.
            SqlDataReader Table = await MyCode.Utils.I("[ComplianceVisitAttachment]", sqlColumns.Substring(2),
                sqlValues.Substring(2),
                sqlUpdate.Substring(2),
                notifyText.Substring(5).Replace("<br />", "; ")); ;
            List<ComplianceVisitAttachment> List = DTO.ComplianceVisitAttachment(Table);
            // return List
            return List;
        }

        /// <summary>
        /// Sends only the fields whose valNull-formatted value differs from OriginalData; CreatedBy
        /// and CreatedOn are never compared, so U leaves them as stored.
        /// </summary>
        public static async Task<List<ComplianceVisitAttachment>> U(ComplianceVisitAttachment newData)
        {
            // validate before posting data
            await BusinessLogic.ValidateBeforePost(newData, MyCode.Utils.CrudAction.Edit);

            string sqlColumns = "";
            string notifyText = "";
            string valString = "";
            string valString2 = "";

            // original data
            var OriginalData = await CRUD.ValidateConcurrency(newData);

            // new data
            // EntryID, int, NOT NULL
            valString = MyCode.Utils.valNull(newData.EntryID.ToString(CultureInfo.InvariantCulture), true); notifyText = notifyText + " AND EntryID = " + valString;
            // ComplianceVisitFK, int, NOT NULL
            valString = MyCode.Utils.valNull(newData.ComplianceVisitFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides are formatted the same way, so equal values give equal strings and add
            // nothing to sqlColumns.
            valString2 = MyCode.Utils.valNull(OriginalData.ComplianceVisitFK.ToString(CultureInfo.InvariantCulture), true);
            if (valString != valString2) sqlColumns = sqlColumns + ", ComplianceVisitFK= " + valString;
            // Filename, nvarchar(255), NULL
            valString = MyCode.Utils.valNull(newData.Filename);
            valString2 = MyCode.Utils.valNull(OriginalData.Filename);
            if (valString != valString2) sqlColumns = sqlColumns + ", Filename= " + valString;
            // FileSize, int, NULL
            valString = MyCode.Utils.valNull(newData.FileSize.ToString(), true);
            valString2 = MyCode.Utils.valNull(OriginalData.FileSize.ToString(), true);
            if (valString != valString2) sqlColumns = sqlColumns + ", FileSize= " + valString;
            // MimeType, nvarchar(255), NULL
            valString = MyCode.Utils.valNull(newData.MimeType);
            valString2 = MyCode.Utils.valNull(OriginalData.MimeType);
            if (valString != valString2) sqlColumns = sqlColumns + ", MimeType= " + valString;
            // Notes, nvarchar(255), NULL
            valString = MyCode.Utils.valNull(newData.Notes);
            valString2 = MyCode.Utils.valNull(OriginalData.Notes);
            if (valString != valString2) sqlColumns = sqlColumns + ", Notes= " + valString;
            // AttachmentType, int, NOT NULL
            valString = MyCode.Utils.valNull(newData.AttachmentType.ToString(), true);
            valString2 = MyCode.Utils.valNull(OriginalData.AttachmentType.ToString(), true);
            if (valString != valString2) sqlColumns = sqlColumns + ", AttachmentType= " + valString;
            // UpdatedBy, int, NOT NULL
            valString = MyCode.Utils.valNull(newData.UpdatedBy.ToString(), true);
            valString2 = MyCode.Utils.valNull(OriginalData.UpdatedBy.ToString(), true);
            if (valString != valString2) sqlColumns = sqlColumns + ", UpdatedBy= " + valString;
            // UpdatedOn, datetime, NOT NULL
            valString = MyCode.Utils.valNull(MyCode.Utils.ToDateString(newData.UpdatedOn));
            valString2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(OriginalData.UpdatedOn));
            if (valString != valString2) sqlColumns = sqlColumns + ", UpdatedOn= " + valString;
            // IsDeleted, bit, NOT NULL
            valString = MyCode.Utils.valNull(newData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valString2 = MyCode.Utils.valNull(OriginalData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valString != valString2) sqlColumns = sqlColumns + ", IsDeleted= " + valString;


            // With no changed column, no SQL is sent and null is returned instead of a list.
            if (sqlColumns == "")
            {
                // just in case if there is no changes to the data
                return null;
            }
            else
            {
                // do the update operation
                SqlDataReader Table = await MyCode.Utils.K("[ComplianceVisitAttachment]", sqlColumns.Substring(2),
                    notifyText.Substring(5).Replace("<br />", "; ")); ;
                List<ComplianceVisitAttachment> List = DTO.ComplianceVisitAttachment(Table);
                // return List
                return List;
            }
        }

        /// <summary>
        /// Deletes by EntryID alone after ValidateBeforePost and ValidateConcurrency; an exception
        /// from either stops the call before M.
        /// </summary>
        public async static Task<int> D(ComplianceVisitAttachment DeleteData)
        {
            // validate before posting data
            await BusinessLogic.ValidateBeforePost(DeleteData, MyCode.Utils.CrudAction.Delete);

            string notifyText = "";
            string valString = "";

            // original data
            var OriginalData = await CRUD.ValidateConcurrency(DeleteData);

            // EntryID, int, NOT NULL
            valString = DeleteData.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(valString)) valString = "null"; notifyText = notifyText + " AND EntryID = " + valString;

            // execute
            int DeleteID = await MyCode.Utils.M("[ComplianceVisitAttachment]",
            notifyText.Substring(5).Replace("<br />", "; "));

            // For EntryID 12 the condition passed to M was 'EntryID = 12', once Substring(5) cut
            // the leading ' AND '; M's int result is returned unchanged.
            return DeleteID;
        }
    }
}
