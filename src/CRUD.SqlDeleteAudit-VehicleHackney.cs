/*
 * Reads deletion-audit rows and creates, updates or deletes VehicleHackney rows. Each read builds
 * SQL text, awaits Utils.V for a SqlDataReader, and maps it with DTO.SqlDeleteAudit. Caller sort
 * text is checked by CheckSortOrder before it is appended. The VehicleHackney writers first await
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Update and delete then await
 * VehicleHackneyUPSERT, and each builds comma- or " and "-separated strings for Utils.I, Utils.K
 * or Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<SqlDeleteAudit>> GetSqlDeleteAudits()
        {
            // Uses the default page number and size with an empty search.
            SqlDataReader objReader = await Utils.V(SqlDeleteAudit.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<SqlDeleteAudit> finalResut = DTO.SqlDeleteAudit(objReader);
            return finalResut;
        }
        public static async Task<List<SqlDeleteAudit>> GetSqlDeleteAuditsPage(string searchString, int pageNumber, int items)
        {
            SqlDataReader objReader = await Utils.V(SqlDeleteAudit.ALL(searchString, pageNumber, items));
            List<SqlDeleteAudit> finalResut = DTO.SqlDeleteAudit(objReader);
            return finalResut;
        }
        public static async Task<List<SqlDeleteAudit>> GetSqlDeleteAuditsPageSorted(string searchString, int pageNumber, int items, string sortOrder)
        {
            // The validated sort text is appended directly after the paged select.
            SqlDataReader objReader = await Utils.V(SqlDeleteAudit.ALL(searchString, pageNumber, items) + CheckSortOrder(sortOrder));
            List<SqlDeleteAudit> finalResut = DTO.SqlDeleteAudit(objReader);
            return finalResut;
        }
        public static async Task<List<SqlDeleteAudit>> GetSqlDeleteAuditsPageOffset(string searchString, string sortOrder, int page, int rows, int pageIndex)
        {
            // pageIndex goes to ALL as the page number, while page becomes the offset value; for
            // example, page 50 appends " offset 50".
            SqlDataReader objReader = await Utils.V(SqlDeleteAudit.ALL(searchString, pageIndex, rows) + " order by " + CheckSortOrder(sortOrder) + " offset " + page.ToString(System.Globalization.CultureInfo.InvariantCulture));
            List<SqlDeleteAudit> finalResut = DTO.SqlDeleteAudit(objReader);
            return finalResut;
        }
        /// <summary>
        /// Null or empty input is returned unchanged. Otherwise the text must be comma-separated
        /// names made of word characters, dots and brackets, each optionally followed by asc or
        /// desc, with an optional leading "order by" in any case. "Name desc, Id" passes; "Name-1"
        /// throws because a hyphen is not allowed.
        /// </summary>
        private static string CheckSortOrder(string sortOrder)
        {
            if (!string.IsNullOrEmpty(sortOrder) && !Regex.IsMatch(sortOrder, @"^\s*(order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*\s*$", RegexOptions.IgnoreCase))
            {
                throw new Exception("Invalid sort order");
            }
            return sortOrder;
        }
        public static async Task<List<SqlDeleteAudit>> GetSqlDeleteAuditById(int Id)
        {
            // Queries the deletionaudit table by Id, formatted with the invariant culture.
            SqlDataReader objReader = await Utils.V(@"select * from deletionaudit where Id = " + Id.ToString(CultureInfo.InvariantCulture));
            List<SqlDeleteAudit> finalResut = DTO.SqlDeleteAudit(objReader);
            return finalResut;
        }
        /// <summary>
        /// Each argument may be the text "null" in any case, which skips its check and is written
        /// into the batch as the literal null. SearchContent is limited to 600 characters to match
        /// the nvarchar(600) variable.
        /// </summary>
        public static async Task<List<SqlDeleteAudit>> SearchSqlDeleteAudits(string SearchContent, string fromMonth, string toMonth)
        {
            if (SearchContent.ToLower() != "null" && SearchContent.Length > 600)
            {
                throw new Exception("Search Content passed is very long");
            }
            int fMonth; DateTime fDate = DateTime.MinValue;
            // fromMonth must parse as an int; the parsed value is not kept because the raw text is
            // inserted.
            if (fromMonth.ToLower() != "null" && !int.TryParse(fromMonth, out fMonth))
            {
                throw new Exception("Invalid month");
            }
            if (toMonth.ToLower() != "null" && !DateTime.TryParse(toMonth, out fDate))
            {
                throw new Exception("Invalid date");
            }
            // The parsed date is rewritten in a fixed yyyy-MM-ddTHH:mm:ss pattern with the
            // invariant culture and quoted. The batch therefore does not depend on how the caller
            // wrote the date. For "null", the raw text passes through instead.
            string toMonthValue = toMonth.ToLower() != "null" ? "'" + fDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'" : toMonth;
            // The batch declares three variables and sets each one from the prepared text.
            SqlDataReader objReader = await Utils.V(@" DECLARE	@SearchContent nvarchar(600)
		DECLARE	@FromMonth int
		DECLARE	@ToMonth datetime

		Set	@SearchContent = " + Utils.SingleQuotesExceptNull(SearchContent) + @"
		Set	@FromMonth = " + fromMonth + @"
		Set	@ToMonth = " + toMonthValue);
            List<SqlDeleteAudit> finalResut = DTO.SqlDeleteAudit(objReader);
            return finalResut;
        }
        /// <summary>
        /// Builds four strings together: insert columns, insert values, col=value pairs, and an "
        /// and col=value" key made only from VehicleFK and HackneyStartDate.
        /// </summary>
        public static async Task<List<VehicleHackney>> CreateVehicleHackney(VehicleHackney SomeItem)
        {
            string lSQL = "";
            string insertCols = "";
            string insertVals = "";
            string strValue = "";
            string idColumns = "";
            await BusinessLogic.ValidateBeforePost(SomeItem, Utils.CrudAction.Create);
            // The strings are reset after validation, so each one starts empty before the first
            // leading separator is added.
            lSQL = "";
            insertCols = "";
            insertVals = "";
            strValue = "";
            idColumns = "";
            strValue = Utils.valNull(SomeItem.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            idColumns += " and VehicleFK=" + strValue;
            insertCols += ",VehicleFK"; insertVals += "," + strValue;
            lSQL += ",VehicleFK=" + strValue;
            strValue = Utils.valNull(Utils.ToDateString(SomeItem.HackneyStartDate));
            idColumns += " and HackneyStartDate=" + strValue;
            insertCols += ",HackneyStartDate"; insertVals += "," + strValue;
            lSQL += ",HackneyStartDate=" + strValue;
            strValue = Utils.valNull(Utils.ToDateString(SomeItem.HackneyExpiryDate));
            insertCols += ",HackneyExpiryDate"; insertVals += "," + strValue;
            lSQL += ",HackneyExpiryDate=" + strValue;
            strValue = Utils.valNull(SomeItem.HackneyNumber);
            insertCols += ",HackneyNumber"; insertVals += "," + strValue;
            lSQL += ",HackneyNumber=" + strValue;
            strValue = Utils.valNull(SomeItem.IssuedBy.ToString(), true);
            insertCols += ",IssuedBy"; insertVals += "," + strValue;
            lSQL += ",IssuedBy=" + strValue;
            strValue = Utils.valNull(SomeItem.BillDetailsFK.ToString(), true);
            insertCols += ",BillDetailsFK"; insertVals += "," + strValue;
            lSQL += ",BillDetailsFK=" + strValue;
            strValue = Utils.valNull(SomeItem.CreatedBy.ToString(), true);
            insertCols += ",CreatedBy"; insertVals += "," + strValue;
            lSQL += ",CreatedBy=" + strValue;
            strValue = Utils.valNull(Utils.ToDateString(SomeItem.CreatedOn));
            insertCols += ",CreatedOn"; insertVals += "," + strValue;
            lSQL += ",CreatedOn=" + strValue;
            // A new row always gets NULL UpdatedBy and UpdatedOn and IsDeleted 0, whatever the
            // item carries.
            strValue = "NULL";
            insertCols += ",UpdatedBy"; insertVals += "," + strValue;
            lSQL += ",UpdatedBy=" + strValue;
            strValue = "NULL";
            insertCols += ",UpdatedOn"; insertVals += "," + strValue;
            lSQL += ",UpdatedOn=" + strValue;
            strValue = "0"; //Always 0 on add
            insertCols += ",IsDeleted"; insertVals += "," + strValue;
            lSQL += ",IsDeleted=" + strValue;
            // Substring(1) removes each list's leading comma, and Substring(5) removes the key's
            // leading " and ". For example, " and VehicleFK=12 and HackneyStartDate=…" becomes
            // "VehicleFK=12 and HackneyStartDate=…". The Replace then removes any space before a
            // quote.
            SqlDataReader objReader = await Utils.I(@"VehicleHackney", insertCols.Substring(1), insertVals.Substring(1), lSQL.Substring(1), idColumns.Substring(5).Replace(@" '", @"'"));
            List<VehicleHackney> finalResut = DTO.VehicleHackney(objReader);
            return finalResut;
        }
        public static async Task<List<VehicleHackney>> UpdateVehicleHackney(VehicleHackney SomeItem)
        {
            string lSQL = "";
            string idColumns = "";
            string strValue = "";
            string strValueOld = "";
            await BusinessLogic.ValidateBeforePost(SomeItem, Utils.CrudAction.Edit);
            lSQL = "";
            idColumns = "";
            strValue = "";
            strValueOld = "";
            // newOne holds the row returned by VehicleHackneyUPSERT, and every field below is
            // compared against it.
            VehicleHackney oldOne = await VehicleHackneyUPSERT(SomeItem);
            VehicleHackney newOne = oldOne;
            oldOne = null;
            // The key string carries only EntryID.
            strValue = Utils.valNull(SomeItem.EntryID.ToString(CultureInfo.InvariantCulture), true);
            idColumns += ",EntryID=" + strValue;
            // Each field is compared as a formatted string and added to lSQL only when it differs.
            // CreatedBy and CreatedOn are never compared, so an update never changes them.
            strValue = Utils.valNull(SomeItem.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            strValueOld = Utils.valNull(newOne.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            if (strValue != strValueOld) lSQL += ",VehicleFK=" + strValue;

            strValue = Utils.valNull(Utils.ToDateString(SomeItem.HackneyStartDate));
            strValueOld = Utils.valNull(Utils.ToDateString(newOne.HackneyStartDate));
            if (strValue != strValueOld) lSQL += ",HackneyStartDate=" + strValue;
            strValue = Utils.valNull(Utils.ToDateString(SomeItem.HackneyExpiryDate));
            strValueOld = Utils.valNull(Utils.ToDateString(newOne.HackneyExpiryDate));
            if (strValue != strValueOld) lSQL += ",HackneyExpiryDate=" + strValue;
            strValue = Utils.valNull(SomeItem.HackneyNumber);
            strValueOld = Utils.valNull(newOne.HackneyNumber);
            if (strValue != strValueOld) lSQL += ",HackneyNumber=" + strValue;
            strValue = Utils.valNull(SomeItem.IssuedBy.ToString(), true);
            strValueOld = Utils.valNull(newOne.IssuedBy.ToString(), true);
            if (strValue != strValueOld) lSQL += ",IssuedBy=" + strValue;
            strValue = Utils.valNull(SomeItem.BillDetailsFK.ToString(), true);
            strValueOld = Utils.valNull(newOne.BillDetailsFK.ToString(), true);
            if (strValue != strValueOld) lSQL += ",BillDetailsFK=" + strValue;

            strValue = Utils.valNull(SomeItem.UpdatedBy.ToString(), true);
            strValueOld = Utils.valNull(newOne.UpdatedBy.ToString(), true);
            if (strValue != strValueOld) lSQL += ",UpdatedBy=" + strValue;
            strValue = Utils.valNull(Utils.ToDateString(SomeItem.UpdatedOn));
            strValueOld = Utils.valNull(Utils.ToDateString(newOne.UpdatedOn));
            if (strValue != strValueOld) lSQL += ",UpdatedOn=" + strValue;
            strValue = Utils.valNull(SomeItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strValueOld = Utils.valNull(newOne.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strValue != strValueOld) lSQL += ",IsDeleted=" + strValue;
            // When no field differs, the method returns null without calling Utils.K.
            if (lSQL == "") return null;
            // Substring(1) drops the leading comma from both the change list and the key.
            SqlDataReader objReader = await Utils.K(@"VehicleHackney", lSQL.Substring(1), idColumns.Substring(1).Replace(@" '", @"'"));
            List<VehicleHackney> finalResut = DTO.VehicleHackney(objReader);
            return finalResut;
        }
        public static async Task<int> DeleteVehicleHackney(VehicleHackney SomeItem)
        {
            string lSQL = "";
            string idColumns = "";
            await BusinessLogic.ValidateBeforePost(SomeItem, Utils.CrudAction.Delete);
            lSQL = "";
            idColumns = "";
            // VehicleHackneyUPSERT is awaited before the delete key is built.
            VehicleHackney oldOne = await VehicleHackneyUPSERT(SomeItem);
            idColumns = SomeItem.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(idColumns)) idColumns = "NULL";
            lSQL += ",EntryID=" + idColumns;
            // The delete is keyed on EntryID alone, and the int from Utils.M is returned as given.
            int finalResut = await Utils.M(@"VehicleHackney", lSQL.Substring(1).Replace(@" '", @"'"));
            return finalResut;
        }

    }
}
