/*
 * Reads BilledCustomerAttachment rows, and creates, edits and deletes BilledCustomerAttachmentType
 * rows, by building SQL text for the Utils helpers and mapping each reader through DTO. Lookups
 * accept the literal text "null" to mean an IS NULL test, and check other input before it enters
 * the query. Writes call BusinessLogic.ValidateBeforePost first. Edit and delete then call
 * ValidateAttachmentDeleteBeforePost, which throws on a missing, stale or forbidden row. Each
 * write builds lists that start with ", " or " and " and trims that leader with Substring before
 * passing them on.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Get BilledCustomerAttachment
        public static async Task<List<BilledCustomerAttachment>> BilledCustomerAttachment(int id)
        {
            // The id is written with InvariantCulture, so it appears as plain digits.
            var reader = await ErpWeb.Services.MyCode.Utils.V(" SELECT BilledCustomerAttachments.* from BilledCustomerAttachments where EntryID = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.BilledCustomerAttachment(reader);
        }

        public static async Task<List<BilledCustomerAttachment>> BilledCustomerAttachment(string businessEntityID, string barcode)
        {
            int id;
            // The text "null", in any letter case, means a NULL test. Otherwise the id must parse
            // as an int, and a barcode other than "null" may be at most 250 characters.
            if (businessEntityID.ToLower() != "null" && !int.TryParse(businessEntityID, out id))
                throw new Exception("خطا در کد واحد کسب و کار");

            if (barcode.ToLower() != "null" && barcode.Length > 250)
                throw new Exception("بارکد نمی تواند بزرگتر از ۲۵۰ کاراکتر باشد");

            // Example: businessEntityID "7" and barcode "null" give "... where BusinessEntityID =
            // 7 and BarCode IS NULL". The id is appended as the caller's text, and the barcode
            // goes through SingleQuotesExceptNull.
            var reader = await ErpWeb.Services.MyCode.Utils.V(" SELECT BilledCustomerAttachmentTypes.* from BilledCustomerAttachmentTypes where BusinessEntityID" + (businessEntityID.ToLower() == "null" ? " IS NULL" : " = " + businessEntityID) + " and BarCode" + (barcode.ToLower() == "null" ? " IS NULL" : " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(barcode)));
            return DTO.BilledCustomerAttachment(reader);
        }
        #endregion

        #region Create Report View
        public static async Task<List<BilledCustomerAttachment>> BilledCustomerAttachmentsWithFiltering(string businessEntityID, int take, int skip, string filter)
        {
            // The filter is appended to the ALL text with no separator, and only after
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var reader = await ErpWeb.Services.MyCode.Utils.V(Models.BilledCustomerAttachment.ALL(businessEntityID, take, skip) + filter);
            return DTO.BilledCustomerAttachment(reader);
        }

        public static async Task<List<BilledCustomerAttachment>> BilledCustomerAttachment(string businessEntityID, string fiscalPeriodID, int customerBusinessEntityID, int take, int skip)
        {
            int fiscalPeriod;
            // A fiscal period that does not parse becomes the text null. It is then compared with
            // "=" rather than IS NULL, so under SQL's default null handling the filter matches no
            // rows. Example: "12" stays "12", while "abc" becomes null.
            fiscalPeriodID = int.TryParse(fiscalPeriodID, out fiscalPeriod) ? fiscalPeriod.ToString(CultureInfo.InvariantCulture) : "null";

            // The three LEFT OUTER JOINs and the WHERE clause are appended directly after the ALL
            // text, and the customer id is written in invariant format.
            var reader = await ErpWeb.Services.MyCode.Utils.V(Models.BilledCustomerAttachment.ALL(businessEntityID, take, skip) + " LEFT OUTER JOIN FiscalPeriods on  BilledCustomerAttachments.FiscalPeriodID = FiscalPeriods.FiscalPeriodID LEFT OUTER JOIN Customers on  BilledCustomerAttachments.CustomerBusinessEntityID = Customers.BusinessEntityID LEFT OUTER JOIN AttachmentTypes on BilledCustomerAttachments.AttachmentTypeBusinessEntityID = AttachmentTypes.BusinessEntityID WHERE BilledCustomerAttachments.FiscalPeriodID = " + fiscalPeriodID + " AND BilledCustomerAttachments.CustomerBusinessEntityID = " + customerBusinessEntityID.ToString(CultureInfo.InvariantCulture));
            return DTO.BilledCustomerAttachment(reader);
        }
        #endregion

        #region BilledCustomerAttachment
        public static async Task<List<BilledCustomerAttachment>> BilledCustomerAttachment(string businessEntityID, int take, int skip)
        {
            // Returns one page from the ALL builder, passing take and skip in the order ALL
            // declares them.
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BilledCustomerAttachment.ALL(businessEntityID, take, skip));
            return DTO.BilledCustomerAttachment(reader);
        }
        #endregion

        #region Create Edit Delete BilledCustomerAttachmentType
        public static async Task<List<BilledCustomerAttachmentType>> CreateBilledCustomerAttachmentType(BilledCustomerAttachmentType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // columns, values and sets grow with a leading ", ", and where grows with a leading "
            // and ". Substring(2) and Substring(5) remove those leaders at the end.
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string sets = "";

            // Only the type name enters the where text, so it is the sole column in the match
            // condition passed to Utils.I.
            value = ErpWeb.Services.MyCode.Utils.valNull(entity.BilledCustomerAttachmentTypeName);
            where = where + " and BilledCustomerAttachmentTypeName = " + value;
            values = values + ", " + value;
            columns += ", BilledCustomerAttachmentTypeName";
            sets = sets + ", BilledCustomerAttachmentTypeName = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(entity.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values = values + ", " + value;
            columns += ", IsRequired";
            sets = sets + ", IsRequired = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(entity.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns += ", CreatedBy";
            sets = sets + ", CreatedBy = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.CreatedOn));
            values = values + ", " + value;
            columns += ", CreatedOn";
            sets = sets + ", CreatedOn = " + value;

            // UpdatedBy and UpdatedOn are forced to null, and IsDeleted to 0, on every insert.
            value = "null";
            values = values + ", " + value;
            columns += ", UpdatedBy";
            sets = sets + ", UpdatedBy = " + value;

            value = "null";
            values = values + ", " + value;
            columns += ", UpdatedOn";
            sets = sets + ", UpdatedOn = " + value;

            value = "0";
            values = values + ", " + value;
            columns += ", IsDeleted";
            sets = sets + ", IsDeleted = " + value;

            // The Replace rewrites "= null" as "is null", because an SQL equality with NULL never
            // matches. When the name renders as null, the match text becomes
            // "BilledCustomerAttachmentTypeName is null".
            var reader = await ErpWeb.Services.MyCode.Utils.I("BilledCustomerAttachmentTypes", columns.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace("= null", "is null"));
            return DTO.BilledCustomerAttachmentType(reader);
        }

        public static async Task<List<BilledCustomerAttachmentType>> EditBilledCustomerAttachmentType(BilledCustomerAttachmentType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string sets = "";
            string where = "";
            string newValue = "";
            string oldValue = "";

            // Reuses the delete validation to reload the stored row and check its version and
            // ownership. The result supplies the old values compared below.
            BilledCustomerAttachmentType old = await ValidateAttachmentDeleteBeforePost(entity);

            // EntryID forms the only condition in the where text.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + " and EntryID = " + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(entity.BilledCustomerAttachmentTypeName);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(old.BilledCustomerAttachmentTypeName);
            // Each column enters sets only when its rendered new text differs from the stored
            // text. CreatedBy and CreatedOn are never compared.
            if (newValue != oldValue) sets = sets + ", BilledCustomerAttachmentTypeName = " + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(entity.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(old.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sets = sets + ", IsRequired = " + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(entity.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(old.UpdatedBy.ToString(), true);
            if (newValue != oldValue) sets = sets + ", UpdatedBy = " + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(old.UpdatedOn));
            if (newValue != oldValue) sets = sets + ", UpdatedOn = " + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sets = sets + ", IsDeleted = " + newValue;

            // No column changed, so nothing is sent and the caller gets null.
            if (sets == "")
                return null;

            var reader = await ErpWeb.Services.MyCode.Utils.K("BilledCustomerAttachmentTypes", sets.Substring(2), where.Substring(5).Replace("= null", "is null"));
            return DTO.BilledCustomerAttachmentType(reader);
        }

        public static async Task<int> DeleteBilledCustomerAttachmentType(BilledCustomerAttachmentType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string where = "";
            string value = "";

            // Awaited only for the exceptions it can raise. The returned row is discarded.
            await ValidateAttachmentDeleteBeforePost(entity);

            value = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
                value = "null";
            where = where + " and EntryID = " + value;

            // Example: EntryID 9 gives " and EntryID = 9", and Substring(5) leaves "EntryID = 9".
            return await ErpWeb.Services.MyCode.Utils.M("BilledCustomerAttachmentTypes", where.Substring(5).Replace("= null", "is null"));
        }
        #endregion
    }
}
