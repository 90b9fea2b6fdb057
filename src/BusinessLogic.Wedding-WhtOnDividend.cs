/*
 * Notifications for four record types are sent through overloads of AsyncMsgQ. Each one looks up
 * email and SMS recipients from a table name and the record's EntryID. If any email addresses come
 * back, it builds an HTML summary by appending comma-terminated "Label: value" pairs and mails it
 * from the current user's address. SMS numbers are handled on their own afterwards, with a fixed
 * text and no record details. The Wedding overload also appends links to attachment files found on
 * disk under a per-client, per-record folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The CRUD action only decides which audit line appears: CreatedBy for Create, and
        /// UpdatedBy for both Edit and Delete; any other action adds no audit line.
        /// </summary>
        public static async Task AsyncMsgQ(Wedding pWedding, Utils.CrudAction pAction)
        {
            #region Set Email & SMS addresses...

            // The client name feeds both the attachment folder path and the mail and SMS subjects.
            var vClientDBName = Utils.GetClientName();
            var vEmail_Leave = "";
            var vSMSNumbers = "";

            (vEmail_Leave, vSMSNumbers) = await Utils.GetEmailSmsAddress(pWedding._TableName, pWedding.EntryID, vEmail_Leave, vSMSNumbers);

            // Email and SMS are independent: a record with SMS numbers but no email addresses
            // still gets its SMS below.
            if (vEmail_Leave != "")

            {
                string vBody;

                vBody = "<h2 style='margin-bottom: 6px;'>Hall Hire Booking</h2>";

                // The ID is a plain number, so unlike the free-text fields it is added without
                // HTML encoding.
                vBody = vBody + " ID:" + pWedding.EntryID.ToString() + ",";

                if (pAction == Utils.CrudAction.Create) vBody = vBody + " Created By:" + HttpUtility.HtmlEncode(pWedding.CreatedBy.ToString()) + ",";

                if (pAction == Utils.CrudAction.Edit) vBody = vBody + " Changed By:" + HttpUtility.HtmlEncode(pWedding.UpdatedBy.ToString()) + ",";

                if (pAction == Utils.CrudAction.Delete) vBody = vBody + " Deleted By:" + HttpUtility.HtmlEncode(pWedding.UpdatedBy.ToString()) + ",";

                vBody = vBody + " Date Booked:" + HttpUtility.HtmlEncode(pWedding.Registry.ToString()) + ",";

                vBody = vBody + " Bride: " + HttpUtility.HtmlEncode(pWedding.Bride.ToString()) + ",";

                vBody = vBody + " Groom: " + HttpUtility.HtmlEncode(pWedding.Groom.ToString()) + ",";

                // The date is formatted as day-month-year with two-digit day and month, so it
                // reads the same whatever the server culture's date order.
                vBody = vBody + " Date: " + pWedding.WeddingDate.ToString("dd-MM-yyyy") + ",";

                vBody = vBody + " Officiating: " + HttpUtility.HtmlEncode(pWedding.Officiating.ToString()) + ",";

                // Optional text fields are added only when non-null, so both the label and the
                // trailing comma are left out for a null value.
                if (pWedding.Notes != null)
                    vBody = vBody + " dept: " + HttpUtility.HtmlEncode(pWedding.Notes) + ",";

                if (pWedding.BillDetailsFK.HasValue)
                    vBody = vBody + " Status: " + pWedding.BillDetailsFK.Value.ToString("N2") + ",";

                vBody = vBody + " Applicant:" + HttpUtility.HtmlEncode(pWedding.Applicant.ToString()) + ",";

                if (pWedding.SysRef != null) vBody = vBody + " Agent: " + HttpUtility.HtmlEncode(pWedding.SysRef) + ",";

                // This first fetch only decides whether the attachment section is attempted; the
                // loop below fetches the "header" attachments again for the actual links.
                var vAttachments = await pWedding.WeddingAttachmentWeddingFKs("header");

                if (vAttachments.Any())
                {
                    vAttachments = null;

                    // MapPath and Request.Url go through HttpContext.Current, so this branch needs
                    // an active request context when it runs.
                    var vFolderPath = HttpContext.Current.Server.MapPath("~/Attachments_SysFiles/weddings/"
                                                                         + vClientDBName + "/" + pWedding.EntryID.ToString());

                    // Without the folder on disk, the whole attachment section, heading included,
                    // is left out of the body.
                    if (Directory.Exists(vFolderPath))
                    {

                        vBody = vBody + "<br><span style ='color:Blue;Font-Weight:Bold;'>Attachments</span> </div> <hr>";

                        var vRootDir = HttpContext.Current.Server.MapPath("~/");

                        var vServerPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        var vLocalServerPath = vFolderPath.Replace(vRootDir, vServerPath).Replace(@"\", "/");

                        foreach (var vAttachment in await pWedding.WeddingAttachmentWeddingFKs("header"))
                        {

                            // Null entries in the attachment list are skipped rather than
                            // dereferenced.
                            if (vAttachment != null)
                            {

                                // Links are made only for files actually present in the folder;
                                // attachment rows whose file is missing are dropped with no notice
                                // in the body.
                                if (File.Exists(Path.Combine(vFolderPath, vAttachment.Filename)))
                                {
                                    // UrlEncode turns spaces into '+', which is then rewritten to
                                    // %20, so "my file.pdf" ends the URL as "my%20file.pdf".
                                    var vFullSourcelFileName = vLocalServerPath + "/" + HttpUtility.UrlEncode(vAttachment.Filename).Replace("+", "%20");
                                    // The same URL is attribute-encoded for the href and
                                    // HTML-encoded for the visible link text.
                                    vBody = vBody + "<br><a href='" + HttpUtility.HtmlAttributeEncode(vFullSourcelFileName) + "' target='_blank' style ='color:purple;Font-Weight:Bold;'>" + HttpUtility.HtmlEncode(vFullSourcelFileName) + "</a>";
                                }

                            }

                        }

                    }
                }

                // The current user's email goes in the sender position, so the notice appears to
                // come from whoever triggered the change.
                var vUserEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject carries the client name in upper case; the body is the HTML
                // assembled above.
                await Utils.SendMail(vEmail_Leave /*This is the receipients email*/, vUserEmail, "", "", vBody, "CLIPBOARD System Notifications - " + vClientDBName.ToUpper() + " DATABASE", true, "");
            }

            if (vSMSNumbers != "")
            {
                // The SMS carries only this fixed text with the client name as returned, not
                // upper-cased, and none of the record fields.
                await Utils.SendSMS(vSMSNumbers, "EDMS System Notifications - " + vClientDBName + " DATABASE", "", "Sent", "", "");
            }
            #endregion
        }
        /// <summary>
        /// This follows the same pattern as the Wedding overload, minus attachments; pRemarks and
        /// pNotify are not read in the body.
        /// </summary>
        public static async Task AsyncMsgQ(WhtOnBankInterestRemittance pWhtOnBankInterestRemittance, Utils.CrudAction pAction, string pRemarks = "", bool pNotify = false)
        {
            #region Set Email & SMS addresses...

            var vClientDBName = Utils.GetClientName();
            var vEmail_SDS = "";
            var vSMSNumbers = "";

            (vEmail_SDS, vSMSNumbers) = await Utils.GetEmailSmsAddress(pWhtOnBankInterestRemittance._TableName, pWhtOnBankInterestRemittance.EntryID, vEmail_SDS, vSMSNumbers);

            if (vEmail_SDS != "")
            {
                string vBody;

                vBody = "<h2 style='margin-bottom: 6px;'>Wht On Bank Interest Remittance</h2>";

                vBody = vBody + " ID:" + pWhtOnBankInterestRemittance.EntryID.ToString() + ",";

                if (pAction == Utils.CrudAction.Create) vBody = vBody + " Created By:" + HttpUtility.HtmlEncode(pWhtOnBankInterestRemittance.CreatedBy.ToString()) + ",";

                if (pAction == Utils.CrudAction.Edit) vBody = vBody + " Changed By:" + HttpUtility.HtmlEncode(pWhtOnBankInterestRemittance.UpdatedBy.ToString()) + ",";

                if (pAction == Utils.CrudAction.Delete) vBody = vBody + " Deleted By:" + HttpUtility.HtmlEncode(pWhtOnBankInterestRemittance.UpdatedBy.ToString()) + ",";

                // Foreign keys are shown as raw values, with no lookup of the related record.
                vBody = vBody + " WhtOnBankInterestFK: " + pWhtOnBankInterestRemittance.WhtOnBankInterestFK.ToString() + ",";

                vBody = vBody + " AmountPaid: " + pWhtOnBankInterestRemittance.AmountPaid.ToString("N2") + ",";

                // The currency's navigation property is read only when CurrencyFK has a value; the
                // line joins the id and the name with "/", e.g. "3/Euro".
                if (pWhtOnBankInterestRemittance.CurrencyFK.HasValue)
                    vBody = vBody + " Currency: " + pWhtOnBankInterestRemittance.CurrencyFK.ToString() + "/" + HttpUtility.HtmlEncode(pWhtOnBankInterestRemittance.CurrencyCurrencyFK.CurrencyName) + ",";

                vBody = vBody + " TransDate: " + pWhtOnBankInterestRemittance.TransDate.ToString("dd-MM-yyyy") + ",";

                // ValueDate is shown under the "Start Date" label and only when it has a value.
                if (pWhtOnBankInterestRemittance.ValueDate.HasValue)
                    vBody = vBody + " Start Date: " + pWhtOnBankInterestRemittance.ValueDate.Value.ToString("dd-MM-yyyy") + ",";

                vBody = vBody + " CustomerBankAccountFK: " + pWhtOnBankInterestRemittance.CustomerBankAccountFK.ToString() + ",";

                vBody = vBody + " PaymentRef: " + HttpUtility.HtmlEncode(pWhtOnBankInterestRemittance.PaymentRef) + ",";

                if (pWhtOnBankInterestRemittance.ReceiptRef != null)
                    vBody = vBody + " ReceiptRef: " + HttpUtility.HtmlEncode(pWhtOnBankInterestRemittance.ReceiptRef) + ",";

                // PaidBy is nullable numeric and formatted with N2 like the amounts.
                if (pWhtOnBankInterestRemittance.PaidBy.HasValue)
                    vBody = vBody + " PaidBy: " + pWhtOnBankInterestRemittance.PaidBy.Value.ToString("N2") + ",";

                if (pWhtOnBankInterestRemittance.SysRef != null) vBody = vBody + " Agent: " + HttpUtility.HtmlEncode(pWhtOnBankInterestRemittance.SysRef) + ",";

                var vUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(vEmail_SDS /*This is the receipients email*/, vUserEmail, "", "", vBody, "CLIPBOARD System Notifications - " + vClientDBName.ToUpper() + " DATABASE", true, "");
            }

            if (vSMSNumbers != "")
            {
                await Utils.SendSMS(vSMSNumbers, "CLIPBOARD System Notifications - " + vClientDBName + " DATABASE", "", "Sent", "", "");
            }
            #endregion
        }
        /// <summary>
        /// Same flow as the other overloads, for WhtOnContract records; pRemarks and pNotify are
        /// not read here.
        /// </summary>
        public static async Task AsyncMsgQ(WhtOnContract pWhtOnContract, Utils.CrudAction pAction, string pRemarks = "", bool pNotify = false)
        {
            #region Set Email & SMS addresses...

            var vClientDBName = Utils.GetClientName();
            var vEmail_SDS = "";
            var vSMSNumbers = "";

            (vEmail_SDS, vSMSNumbers) = await Utils.GetEmailSmsAddress(pWhtOnContract._TableName, pWhtOnContract.EntryID, vEmail_SDS, vSMSNumbers);

            if (vEmail_SDS != "")
            {
                string vBody;

                vBody = "<h2 style='margin-bottom: 6px;'>Wht On Contract</h2>";

                vBody = vBody + " ID:" + pWhtOnContract.EntryID.ToString() + ",";

                if (pAction == Utils.CrudAction.Create) vBody = vBody + " Created By:" + HttpUtility.HtmlEncode(pWhtOnContract.CreatedBy.ToString()) + ",";

                if (pAction == Utils.CrudAction.Edit) vBody = vBody + " Changed By:" + HttpUtility.HtmlEncode(pWhtOnContract.UpdatedBy.ToString()) + ",";

                if (pAction == Utils.CrudAction.Delete) vBody = vBody + " Deleted By:" + HttpUtility.HtmlEncode(pWhtOnContract.UpdatedBy.ToString()) + ",";

                vBody = vBody + " WhtDeductionFK: " + pWhtOnContract.WhtDeductionFK.ToString() + ",";

                // ContractAwardedBy goes through ToString before encoding, so it is included
                // unconditionally.
                vBody = vBody + " ContractAwardedBy: " + HttpUtility.HtmlEncode(pWhtOnContract.ContractAwardedBy.ToString()) + ",";

                if (pWhtOnContract.ContractName != null)
                    vBody = vBody + " ContractName: " + HttpUtility.HtmlEncode(pWhtOnContract.ContractName) + ",";

                vBody = vBody + " ContractTypeFK: " + pWhtOnContract.ContractTypeFK.ToString() + ",";

                if (pWhtOnContract.ContractAmount.HasValue)
                    vBody = vBody + " ContractAmount: " + pWhtOnContract.ContractAmount.Value.ToString("N2") + ",";

                vBody = vBody + " ContractPayment: " + pWhtOnContract.ContractPayment.ToString() + ",";

                vBody = vBody + " WhtDeducted: " + pWhtOnContract.WhtDeducted.ToString() + ",";

                // With the null-conditional call, a missing start date still writes the label,
                // followed by an empty value and the comma.
                vBody = vBody + " ContractStartDate: " + pWhtOnContract.ContractStartDate?.ToString("dd-MM-yyyy") + ",";

                if (pWhtOnContract.ContractEndDate.HasValue)
                    vBody = vBody + " ContractEndDate: " + pWhtOnContract.ContractEndDate.Value.ToString("dd-MM-yyyy") + ",";

                if (pWhtOnContract.SysRef != null) vBody = vBody + " Agent: " + HttpUtility.HtmlEncode(pWhtOnContract.SysRef) + ",";

                var vUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(vEmail_SDS /*This is the receipients email*/, vUserEmail, "", "", vBody, "CLIPBOARD System Notifications - " + vClientDBName.ToUpper() + " DATABASE", true, "");
            }

            if (vSMSNumbers != "")
            {
                await Utils.SendSMS(vSMSNumbers, "CLIPBOARD System Notifications - " + vClientDBName + " DATABASE", "", "Sent", "", "");
            }
            #endregion
        }
       
        /// <summary>
        /// Same flow again. Here the recipient lookup uses a fixed view name, while the heading is
        /// derived from the record's _TableName.
        /// </summary>
        public static async Task AsyncMsgQ(WhtOnDividend pWhtOnDividend, Utils.CrudAction pAction, string pRemarks = "", bool pNotify = false)
        {
            #region Set Email & SMS addresses...

            var vClientDBName = Utils.GetClientName();
            var vEmail_SDS = "";
            var vSMSNumbers = "";

            (vEmail_SDS, vSMSNumbers) = await Utils.GetEmailSmsAddress("v_inv_wht_on_dividend", pWhtOnDividend.EntryID, vEmail_SDS, vSMSNumbers);

            if (vEmail_SDS != "")
            {
                string vBody;

                // The heading strips the "v_inv_" prefix and turns underscores into spaces, so a
                // _TableName of "v_inv_wht_on_dividend" becomes "wht on dividend".
                vBody = "<h2 style='margin-bottom: 6px;'>" + pWhtOnDividend._TableName.Replace("v_inv_", "").Replace("_", " ") + "</h2>";

                vBody = vBody + " ID:" + pWhtOnDividend.EntryID.ToString() + ",";

                if (pAction == Utils.CrudAction.Create) vBody = vBody + " Created By:" + HttpUtility.HtmlEncode(pWhtOnDividend.CreatedBy.ToString()) + ",";

                if (pAction == Utils.CrudAction.Edit) vBody = vBody + " Changed By:" + HttpUtility.HtmlEncode(pWhtOnDividend.UpdatedBy.ToString()) + ",";

                if (pAction == Utils.CrudAction.Delete) vBody = vBody + " Deleted By:" + HttpUtility.HtmlEncode(pWhtOnDividend.UpdatedBy.ToString()) + ",";

                // WhtDeductionFK is passed straight to HtmlEncode rather than through ToString
                // first.
                vBody = vBody + " WhtDeductionFK: " + HttpUtility.HtmlEncode(pWhtOnDividend.WhtDeductionFK) + ",";

                vBody = vBody + " DividendDeclAmt: " + pWhtOnDividend.DividendDeclAmt.ToString("N2") + ",";

                vBody = vBody + " DividendDeclDate: " + pWhtOnDividend.DividendDeclDate.ToString("dd-MM-yyyy") + ",";

                vBody = vBody + " Quarter: " + HttpUtility.HtmlEncode(pWhtOnDividend.Quarter) + ",";

                // N0 formats the year with no decimals but with group separators, e.g. 12345 would
                // show as "12,345" under en-US.
                if (pWhtOnDividend.Year.HasValue)
                    vBody = vBody + " Year: " + pWhtOnDividend.Year.Value.ToString("N0") + ",";

                if (pWhtOnDividend.CurrencyFK.HasValue)
                    vBody = vBody + " Currency: " + pWhtOnDividend.CurrencyFK + "-" + HttpUtility.HtmlEncode(pWhtOnDividend.CurrencyCurrencyFK.CurrencyName) + ",";

                if (pWhtOnDividend.SysRef != null) vBody = vBody + " Agent: " + HttpUtility.HtmlEncode(pWhtOnDividend.SysRef) + ",";

                var vUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(vEmail_SDS /*This is the receipients email*/, vUserEmail, "", "", vBody, "CLIPBOARD System Notifications - " + vClientDBName.ToUpper() + " DATABASE", true, "");
            }

            // As in the other overloads, the SMS is sent whether or not an email went out.
            if (vSMSNumbers != "")
            {
                await Utils.SendSMS(vSMSNumbers, "CLIPBOARD System Notifications - " + vClientDBName + " DATABASE", "", "Sent", "", "");
            }
            #endregion
        }

    }
}
