/*
 * Runs per-record checks and change notices for four record kinds: stock share registrars, stock
 * share splits, supplier criteria and supplier ratings. Each Validate method takes a record plus
 * the CRUD action, and only the registrar one makes a call. Each Notify method looks up an email
 * address and an SMS number for the record's table and entry. When an address exists, it builds a
 * body from the record's fields and mails it along with the current user's address. It then sends
 * a short SMS when a number exists, awaiting the email step first.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The customer check runs only when RegistrarFK has a value, so a null RegistrarFK lets
        /// the record through with no call. The argument passed is CorporateRegistrarFK, with both
        /// flags false.
        /// </summary>
        public async Task ValidateStockSharesRegistrar(StockSharesRegistrar oStockSharesRegistrar, Utils.CrudAction oCrudAction)
        {
            //Checks
            if (oStockSharesRegistrar.RegistrarFK != null)
                await CommonBusinessLogic.ValidateCustomer(oStockSharesRegistrar.CorporateRegistrarFK, false, false);
        }



        /// <summary>
        /// The body names the user field that matches the action: CreatedBy for Create, UpdatedBy
        /// for Edit, and UpdatedBy again under the label DeletedBy for Delete. Any other action
        /// adds no user line.
        /// </summary>
        public async Task NotifyStockSharesRegistrar(StockSharesRegistrar oStockSharesRegistrar, Utils.CrudAction oCrudAction, string Noteworthy = "", bool IntegratedDocumentUpload = false)
        {
            var ClientName = Utils.GetClientName();

            // An empty string means that channel is off. GetEmailSmsAddress returns both values as
            // a tuple, and each send below runs only when its value is non-empty.
            var strEmailAddress = "";
            var strSMSNumber = "";

            (strEmailAddress, strSMSNumber) = await Utils.GetEmailSmsAddress(oStockSharesRegistrar._TableName, oStockSharesRegistrar.EntryID, strEmailAddress, strSMSNumber);

            if (strEmailAddress != "")
            {
                // Fields are joined with <p> as a separator. For a Create on entry 42 with
                // CreatedBy 7, the body starts "New entry in StockSharesRegistrar. Entry
                // Id:42<p>CreatedBy: 7<p>".
                var strBody = "New entry in StockSharesRegistrar. " + "Entry Id:" + oStockSharesRegistrar.EntryID + "<p>";

                if (oCrudAction == Utils.CrudAction.Create) { strBody = strBody + "CreatedBy: " + oStockSharesRegistrar.CreatedBy.ToString() + "<p>"; }
                if (oCrudAction == Utils.CrudAction.Edit) { strBody = strBody + "UpdatedBy: " + oStockSharesRegistrar.UpdatedBy.ToString() + "<p>"; }
                if (oCrudAction == Utils.CrudAction.Delete) { strBody = strBody + "DeletedBy: " + oStockSharesRegistrar.UpdatedBy.ToString() + "<p>"; }

                strBody = strBody + "StockSharesFK:" + oStockSharesRegistrar.StockSharesFK.ToString() + "<p>";

                // Optional fields are skipped when null. RegistrarFK is formatted with the
                // invariant culture, while the other plain ToString calls use the current culture.
                if (oStockSharesRegistrar.RegistrarFK != null) { strBody = strBody + "RegistrarFK:" + oStockSharesRegistrar.RegistrarFK.Value.ToString(CultureInfo.InvariantCulture) + "<p>"; }

                // In the custom format dd/MM/yyyy, the slash is replaced by the current culture's
                // date separator, so the printed text can differ between cultures.
                strBody = strBody + "DateAppointed:" + oStockSharesRegistrar.DateAppointed.ToString("dd/MM/yyyy") + "<p>";
                if (oStockSharesRegistrar.DateTerminated != null) { strBody = strBody + "DateTerminated:" + oStockSharesRegistrar.DateTerminated.Value.ToString("dd/MM/yyyy") + "<p>"; }
                // Only null is tested, so an empty Notes still adds a bare "Notes:" line.
                if (oStockSharesRegistrar.Notes != null) strBody = strBody + "Notes:" + oStockSharesRegistrar.Notes + "<p>";
                if (oStockSharesRegistrar.SysRef != null) strBody = strBody + "SysRef: " + oStockSharesRegistrar.SysRef + "<p>";


                var strReceipientAddress = strEmailAddress;
                // The recipient comes from the lookup and the current user's address is passed
                // second. The subject is built from the upper-cased client name.
                var strUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(strReceipientAddress, strUserEmail, "", "", strBody, "The following record " + ClientName.ToUpper() + " BGO.", true);


            }

            // This is independent of the email branch, so a record with only an SMS number still
            // gets the SMS. Because the email is awaited first, an exception from SendMail ends
            // the method before this point.
            if (strSMSNumber != "")
            {

                // The SMS carries only the table name and client name, none of the record's
                // fields.
                await Utils.SendSMS(strSMSNumber, "New entry in StockSharesRegistrar " + ClientName + ".", "", "", "", "");


            }

        }




        public async Task ValidateStockSharesSplit(StockSharesSplit oStockSharesSplit, Utils.CrudAction oCrudAction)
        {
        }



        /// <summary>
        /// This uses the same lookup, body layout and send order as the registrar notice.
        /// StockSharesFK, SplitFactor and SplitDate are always written; only Notes and SysRef are
        /// optional.
        /// </summary>
        public async Task NotifyStockSharesSplit(StockSharesSplit oStockSharesSplit, Utils.CrudAction oCrudAction, string Noteworthy = "", bool IntegratedDocumentUpload = false)
        {
            var ClientName = Utils.GetClientName();

            var strEmailAddress = "";
            var strSMSNumber = "";

            (strEmailAddress, strSMSNumber) = await Utils.GetEmailSmsAddress(oStockSharesSplit._TableName, oStockSharesSplit.EntryID, strEmailAddress, strSMSNumber);

            if (strEmailAddress != "")
            {
                var strBody = "New entry in StockSharesSplit. " + "Entry Id:" + oStockSharesSplit.EntryID + "<p>";

                if (oCrudAction == Utils.CrudAction.Create) { strBody = strBody + "CreatedBy: " + oStockSharesSplit.CreatedBy.ToString() + "<p>"; }
                if (oCrudAction == Utils.CrudAction.Edit) { strBody = strBody + "UpdatedBy: " + oStockSharesSplit.UpdatedBy.ToString() + "<p>"; }
                if (oCrudAction == Utils.CrudAction.Delete) { strBody = strBody + "DeletedBy: " + oStockSharesSplit.UpdatedBy.ToString() + "<p>"; }

                strBody = strBody + "StockSharesFK:" + oStockSharesSplit.StockSharesFK.ToString() + "<p>";

                // SplitFactor uses ToString with no culture, so if it is a fractional type its
                // decimal separator follows the current culture.
                strBody = strBody + "SplitFactor:" + oStockSharesSplit.SplitFactor.ToString() + "<p>";

                strBody = strBody + "SplitDate:" + oStockSharesSplit.SplitDate.ToString("dd/MM/yyyy") + "<p>";

                if (oStockSharesSplit.Notes != null) strBody = strBody + "Notes:" + oStockSharesSplit.Notes + "<p>";
                if (oStockSharesSplit.SysRef != null) strBody = strBody + "SysRef: " + oStockSharesSplit.SysRef + "<p>";


                var strReceipientAddress = strEmailAddress;
                var strUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(strReceipientAddress, strUserEmail, "", "", strBody, "The following record " + ClientName.ToUpper() + " BGO.", true);


            }

            if (strSMSNumber != "")
            {

                await Utils.SendSMS(strSMSNumber, "New entry in StockSharesSplit " + ClientName + ".", "", "", "", "");


            }

        }




        public async Task ValidateSupplierCriteria(SupplierCriteria oSupplierCriteria, Utils.CrudAction oCrudAction)
        {
        }



        /// <summary>
        /// The criterion notice holds only the entry id, the acting user and CriteriaName.
        /// CriteriaName is appended without a null test, and string concatenation turns a null into
        /// empty text.
        /// </summary>
        public async Task NotifySupplierCriteria(SupplierCriteria oSupplierCriteria, Utils.CrudAction oCrudAction, string Noteworthy = "", bool IntegratedDocumentUpload = false)
        {
            var ClientName = Utils.GetClientName();

            var strEmailAddress = "";
            var strSMSNumber = "";

            (strEmailAddress, strSMSNumber) = await Utils.GetEmailSmsAddress(oSupplierCriteria._TableName, oSupplierCriteria.EntryID, strEmailAddress, strSMSNumber);

            if (strEmailAddress != "")
            {
                var strBody = "New entry in SupplierCriteria. " + "Entry Id:" + oSupplierCriteria.EntryID + "<p>";

                if (oCrudAction == Utils.CrudAction.Create) { strBody = strBody + "CreatedBy: " + oSupplierCriteria.CreatedBy.ToString() + "<p>"; }
                if (oCrudAction == Utils.CrudAction.Edit) { strBody = strBody + "UpdatedBy: " + oSupplierCriteria.UpdatedBy.ToString() + "<p>"; }
                if (oCrudAction == Utils.CrudAction.Delete) { strBody = strBody + "DeletedBy: " + oSupplierCriteria.UpdatedBy.ToString() + "<p>"; }

                strBody = strBody + "CriteriaName:" + oSupplierCriteria.CriteriaName + "<p>";


                var strReceipientAddress = strEmailAddress;
                var strUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(strReceipientAddress, strUserEmail, "", "", strBody, "The following record " + ClientName.ToUpper() + " BGO.", true);


            }

            if (strSMSNumber != "")
            {

                await Utils.SendSMS(strSMSNumber, "New entry in SupplierCriteria " + ClientName + ".", "", "", "", "");


            }

        }




        public async Task ValidateSupplierRating(SupplierRating oSupplierRating, Utils.CrudAction oCrudAction)
        {
        }



        /// <summary>
        /// InvoiceFK, RatedBy, CriteriaFK and Score are always written, then Notes and SysRef when
        /// not null.
        /// </summary>
        public async Task NotifySupplierRating(SupplierRating oSupplierRating, Utils.CrudAction oCrudAction, string Noteworthy = "", bool IntegratedDocumentUpload = false)
        {
            var ClientName = Utils.GetClientName();

            var strEmailAddress = "";
            var strSMSNumber = "";

            (strEmailAddress, strSMSNumber) = await Utils.GetEmailSmsAddress(oSupplierRating._TableName, oSupplierRating.EntryID, strEmailAddress, strSMSNumber);

            if (strEmailAddress != "")
            {
                var strBody = "New entry in SupplierRating. " + "Entry Id:" + oSupplierRating.EntryID + "<p>";

                if (oCrudAction == Utils.CrudAction.Create) { strBody = strBody + "CreatedBy: " + oSupplierRating.CreatedBy.ToString() + "<p>"; }
                if (oCrudAction == Utils.CrudAction.Edit) { strBody = strBody + "UpdatedBy: " + oSupplierRating.UpdatedBy.ToString() + "<p>"; }
                if (oCrudAction == Utils.CrudAction.Delete) { strBody = strBody + "DeletedBy: " + oSupplierRating.UpdatedBy.ToString() + "<p>"; }

                strBody = strBody + "InvoiceFK:" + oSupplierRating.InvoiceFK.ToString() + "<p>";

                strBody = strBody + "RatedBy:" + oSupplierRating.RatedBy.ToString() + "<p>";

                strBody = strBody + "CriteriaFK:" + oSupplierRating.CriteriaFK.ToString() + "<p>";

                strBody = strBody + "Score:" + oSupplierRating.Score.ToString() + "<p>";

                if (oSupplierRating.Notes != null) strBody = strBody + "Notes:" + oSupplierRating.Notes + "<p>";
                if (oSupplierRating.SysRef != null) strBody = strBody + "SysRef: " + oSupplierRating.SysRef + "<p>";


                var strReceipientAddress = strEmailAddress;
                var strUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(strReceipientAddress, strUserEmail, "", "", strBody, "The following record " + ClientName.ToUpper() + " BGO.", true);


            }

            if (strSMSNumber != "")
            {

                // As in the other notices, the SMS names only the table and client.
                await Utils.SendSMS(strSMSNumber, "New entry in SupplierRating " + ClientName + ".", "", "", "", "");


            }

        }
    }
}
