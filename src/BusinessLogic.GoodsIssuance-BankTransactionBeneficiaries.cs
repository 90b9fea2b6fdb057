/*
 * Sends change notifications for four kinds of record: goods issuances, goods issuance
 * authorisations, physical verifications and bank transaction beneficiaries. Each method asks
 * CommonBusinessLogic for an admin email and SMS address tied to the record's table name and entry
 * ID. When it gets an email address, it builds an HTML body from the record's fields and mails it
 * along with the current user's email. When it gets an SMS address, it sends a fixed one-sentence
 * text. The email and SMS checks are independent, so either, both or neither may fire. Nullable
 * fields are written only when they hold a value, and free text is HTML-encoded before being
 * joined into the body.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web.Configuration;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region MODULE BLOCK CODE

        #region INVENTORY UPDATE NOTIFICATION

        /// <summary>
        /// Notifies about a goods issuance change. oCrudAction chooses the user line: Create prints
        /// CreatedBy, Edit and Delete print UpdatedBy, and any other value adds no user line at
        /// all.
        /// </summary>
        public async static Task NotifyGoodsIssuanceUpdate(GoodsIssuance oGoodsIssuance, Utils.CrudAction oCrudAction)
        {
            string MyClientName = Utils.GetClientName();
            string AdminEmail = "";
            string AdminSms = "";
            // Both addresses start as empty strings and are filled through ref, so a lookup that
            // leaves one untouched makes the matching check below skip that channel.
            CommonBusinessLogic.GetAdminEmailSmsAddress(oGoodsIssuance._TableName, oGoodsIssuance.EntryID, ref AdminEmail, ref AdminSms);

            if (AdminEmail != "")
            {
                // The body is HTML, with each field on its own line ended by <br /> and its label
                // in <strong>.
                var EmailMessageDNB = "Kindly note that a Goods Issuance record has been updated using the following details; <br />****************<br />";
                EmailMessageDNB += "<strong>Ref.NO.:</strong> " + oGoodsIssuance.EntryID + "<br />";

                if (oCrudAction == Utils.CrudAction.Create) EmailMessageDNB += "Created by user with ID " + oGoodsIssuance.CreatedBy + "<br />";
                if (oCrudAction == Utils.CrudAction.Edit) EmailMessageDNB += "Edited by user with ID " + oGoodsIssuance.UpdatedBy + "<br />";
                if (oCrudAction == Utils.CrudAction.Delete) EmailMessageDNB += "Deleted by user with ID " + oGoodsIssuance.UpdatedBy + "<br />";


                EmailMessageDNB += "<strong>GoodsReceivedNotesFK:</strong> " + oGoodsIssuance.GoodsReceivedNotesFK + "<br />";
                // The dd-MMM-yy pattern gives a two-digit day, the abbreviated month name from the
                // current culture and a two-digit year.
                EmailMessageDNB += "<strong>IssuanceDate:</strong> " + oGoodsIssuance.IssuanceDate.ToString("dd-MMM-yy") + "<br />";
                // QuantityIssued is joined with its default ToString, so unlike the nullable
                // fields below it gets no grouping or rounding.
                EmailMessageDNB += "<strong>QuantityIssued:</strong> " + oGoodsIssuance.QuantityIssued + "<br />";

                if (oGoodsIssuance.PercentMarkup != null) 
                {
                    // The "#,##0" format rounds to a whole number and adds culture group
                    // separators, so a markup of 1234.6 prints as "1,235" and 7.25 prints as "7".
                    EmailMessageDNB += "<strong>PercentMarkup:</strong> " + Convert.ToDecimal(oGoodsIssuance.PercentMarkup).ToString("#,##0") + "<br />";
                }


                if (oGoodsIssuance.PercentDiscount != null) 
                {
                    EmailMessageDNB += "<strong>PercentDiscount:</strong> " + Convert.ToDecimal(oGoodsIssuance.PercentDiscount).ToString("#,##0") + "<br />";
                }


                if (oGoodsIssuance.FixedPrice != null) {
                    EmailMessageDNB += "<strong>FixedPrice:</strong> " + Convert.ToDecimal(oGoodsIssuance.FixedPrice).ToString("#,##0") + "<br />";
                }

                EmailMessageDNB += "<strong>GoodsIssuanceAuthorisationFK:</strong> " + oGoodsIssuance.GoodsIssuanceAuthorisationFK + "<br />";
                // IssuedTo and IssuedBy are user text, so they are HTML-encoded; a name containing
                // < or & then shows as text and does not break the markup.
                EmailMessageDNB += "<strong>IssuedTo:</strong> " + HttpUtility.HtmlEncode(oGoodsIssuance.IssuedTo) + "<br />";
                EmailMessageDNB += "<strong>IssuedBy:</strong> " + HttpUtility.HtmlEncode(oGoodsIssuance.IssuedBy) + "<br />";

                if (oGoodsIssuance.ExpectedReturnDate != null) 
                {
                    EmailMessageDNB += "<strong>ExpectedReturnDate:</strong> " + Convert.ToDateTime(oGoodsIssuance.ExpectedReturnDate).ToString("dd-MMM-yy") + "<br />";
                }

                if (oGoodsIssuance.JobFK != null)
                {
                    // Convert.ToInt32 unwraps the nullable key so it can be formatted; an ID of
                    // 12345 prints as "12,345".
                    EmailMessageDNB += "<strong>JobFK:</strong> " + Convert.ToInt32(oGoodsIssuance.JobFK).ToString("#,##0") + "<br />";
                }

                if (oGoodsIssuance.PostingChartCostFK != null) 
                {
                    EmailMessageDNB += "<strong>PostingChartCostFK:</strong> " + Convert.ToInt32(oGoodsIssuance.PostingChartCostFK).ToString("#,##0") + "<br />";
                }

                if (oGoodsIssuance.PostingChartMarkupFK != null)
                {
                    EmailMessageDNB += "<strong>PostingChartMarkupFK:</strong> " + Convert.ToInt32(oGoodsIssuance.PostingChartMarkupFK).ToString("#,##0") + "<br />";
                }

                if (oGoodsIssuance.PostingChartDiscountFK != null)
                {
                    EmailMessageDNB += "<strong>PostingChartDiscountFK:</strong> " + Convert.ToInt32(oGoodsIssuance.PostingChartDiscountFK).ToString("#,##0") + "<br />";
                }

                // These text fields are skipped only when null; an empty string still prints its
                // label with nothing after it.
                if (oGoodsIssuance.Notes != null) EmailMessageDNB += "<strong>Notes:</strong> " + HttpUtility.HtmlEncode(oGoodsIssuance.Notes) + "<br />";
                if (oGoodsIssuance.SysRef != null) EmailMessageDNB += "<strong>SysRef:</strong> " + HttpUtility.HtmlEncode(oGoodsIssuance.SysRef) + "<br />";
                if (oGoodsIssuance.IssuanceRef != null) EmailMessageDNB += "<strong>IssuanceRef:</strong> " + HttpUtility.HtmlEncode(oGoodsIssuance.IssuanceRef) + "<br />";

                if (oGoodsIssuance.IssuanceCount != null)
                {
                    EmailMessageDNB += "<strong>IssuanceCount:</strong> " + Convert.ToInt32(oGoodsIssuance.IssuanceCount).ToString("#,##0") + "<br />";
                }


                // The current user's email is fetched only on the email path, because the SMS path
                // does not use it.
                var CreatorEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject carries the client name in upper case, so each tenant's
                // notifications can be told apart.
                await Utils.SendMail(AdminEmail, CreatorEmail, "", "", EmailMessageDNB, "Fabrikam - " + MyClientName.ToUpper() + " ERP - Goods Issuance Update Notification");
            }

            // The SMS text says "created" whatever oCrudAction is, and it sends no record details.
            if (AdminSms != "") {
                await Utils.SendSMS(AdminSms, "Kindly note that a Goods Issuance record has been created at " + MyClientName + ".", "", "", "", "");
            }
            
        }


        /// <summary>
        /// Notifies about a goods issuance authorisation change, using the same lookup, user-line
        /// and send order as the goods issuance method.
        /// </summary>
        public async static Task NotifyGoodsIssuanceAuthorisationUpdate(GoodsIssuanceAuthorisation oGoodsIssuanceAuthorisation, Utils.CrudAction oCrudAction, string Action, bool Split)
        {
            string MyClientName = Utils.GetClientName();
            string AdminEmail = "";
            string AdminSms = "";
            CommonBusinessLogic.GetAdminEmailSmsAddress(oGoodsIssuanceAuthorisation._TableName, oGoodsIssuanceAuthorisation.EntryID, ref AdminEmail, ref AdminSms);

            if (AdminEmail != "")
            {
                var EmailMessageDNB = "Kindly note that a Goods Issuance Authorisation record has been updated using the following details; <br />****************<br />";
                EmailMessageDNB += "<strong>Ref.NO.:</strong> " + oGoodsIssuanceAuthorisation.EntryID + "<br />";

                if (oCrudAction == Utils.CrudAction.Create) EmailMessageDNB += "Created by user with ID " + oGoodsIssuanceAuthorisation.CreatedBy + "<br />";
                if (oCrudAction == Utils.CrudAction.Edit) EmailMessageDNB += "Edited by user with ID " + oGoodsIssuanceAuthorisation.UpdatedBy + "<br />";
                if (oCrudAction == Utils.CrudAction.Delete) EmailMessageDNB += "Deleted by user with ID " + oGoodsIssuanceAuthorisation.UpdatedBy + "<br />";


                EmailMessageDNB += "<strong>GoodsReceivedNotesFK:</strong> " + oGoodsIssuanceAuthorisation.GoodsReceivedNotesFK + "<br />";
                // Unlike the other dates in this file, AuthorisationDate keeps the time, in
                // 24-hour HH:mm:ss form.
                EmailMessageDNB += "<strong>AuthorisationDate:</strong> " + oGoodsIssuanceAuthorisation.AuthorisationDate.ToString("dd-MMM-yy HH:mm:ss") + "<br />";

                if (oGoodsIssuanceAuthorisation.ExpectedReturnDate != null)
                {
                    EmailMessageDNB += "<strong>ExpectedReturnDate:</strong> " + Convert.ToDateTime(oGoodsIssuanceAuthorisation.ExpectedReturnDate).ToString("dd-MMM-yy") + "<br />";
                }


                EmailMessageDNB += "<strong>QuantityAuthorised:</strong> " + oGoodsIssuanceAuthorisation.QuantityAuthorised + "<br />";
                // AuthorisedTo is text and is encoded, while AuthorisedBy and ApprovedBy below are
                // numeric IDs formatted with grouping.
                EmailMessageDNB += "<strong>AuthorisedTo:</strong> " + HttpUtility.HtmlEncode(oGoodsIssuanceAuthorisation.AuthorisedTo) + "<br />";

                if (oGoodsIssuanceAuthorisation.AuthorisedBy != null)
                {
                    EmailMessageDNB += "<strong>AuthorisedBy:</strong> " + Convert.ToInt32(oGoodsIssuanceAuthorisation.AuthorisedBy).ToString("#,##0") + "<br />";
                }

                if (oGoodsIssuanceAuthorisation.ApprovedBy != null)
                {
                    EmailMessageDNB += "<strong>ApprovedBy:</strong> " + Convert.ToInt32(oGoodsIssuanceAuthorisation.ApprovedBy).ToString("#,##0") + "<br />";
                }

                if (oGoodsIssuanceAuthorisation.Notes != null) EmailMessageDNB += "<strong>Notes:</strong> " + HttpUtility.HtmlEncode(oGoodsIssuanceAuthorisation.Notes) + "<br />";
                if (oGoodsIssuanceAuthorisation.SysRef != null) EmailMessageDNB += "<strong>SysRef:</strong> " + HttpUtility.HtmlEncode(oGoodsIssuanceAuthorisation.SysRef) + "<br />";


                var CreatorEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(AdminEmail, CreatorEmail, "", "", EmailMessageDNB, "Fabrikam - " + MyClientName.ToUpper() + " ERP - Goods Issuance Authorisation Update Notification");
            }

            if (AdminSms != "")
            {
                await Utils.SendSMS(AdminSms, "Kindly note that a Goods Issuance Authorisation record has been created at " + MyClientName + ".", "", "", "", "");
            }
        }


        /// <summary>
        /// Notifies about a physical verification change. After the fields, it adds links to any
        /// attachment files found on disk for this entry.
        /// </summary>
        public async static Task NotifyPhysicalVerificationUpdate(PhysicalVerification oPhysicalVerification, Utils.CrudAction oCrudAction, string Action, bool Split)
        {
            string MyClientName = Utils.GetClientName();
            string AdminEmail = "";
            string AdminSms = "";
            CommonBusinessLogic.GetAdminEmailSmsAddress(oPhysicalVerification._TableName, oPhysicalVerification.EntryID, ref AdminEmail, ref AdminSms);

            if (AdminEmail != "")
            {
                var EmailMessageDNB = "Kindly note that a Physical Verification record has been updated using the following details; <br />****************<br />";
                EmailMessageDNB += "<strong>Ref.NO.:</strong> " + oPhysicalVerification.EntryID + "<br />";

                if (oCrudAction == Utils.CrudAction.Create) EmailMessageDNB += "Created by user with ID " + oPhysicalVerification.CreatedBy + "<br />";
                if (oCrudAction == Utils.CrudAction.Edit) EmailMessageDNB += "Edited by user with ID " + oPhysicalVerification.UpdatedBy + "<br />";
                if (oCrudAction == Utils.CrudAction.Delete) EmailMessageDNB += "Deleted by user with ID " + oPhysicalVerification.UpdatedBy + "<br />";


                EmailMessageDNB += "<strong>GoodsReceivedNotesFK:</strong> " + oPhysicalVerification.GoodsReceivedNotesFK + "<br />";
                EmailMessageDNB += "<strong>VerificationDate:</strong> " + oPhysicalVerification.VerificationDate.ToString("dd-MMM-yy") + "<br />";

                // ExpectedQuantity is nullable and is shown only when set, while ActualQuantity
                // below is always written with its default ToString.
                if (oPhysicalVerification.ExpectedQuantity != null)
                {
                    EmailMessageDNB += "<strong>ExpectedQuantity:</strong> " + Convert.ToInt32(oPhysicalVerification.ExpectedQuantity).ToString("#,##0") + "<br />";
                }


                EmailMessageDNB += "<strong>ActualQuantity:</strong> " + oPhysicalVerification.ActualQuantity + "<br />";
                EmailMessageDNB += "<strong>VerifiedBy:</strong> " + HttpUtility.HtmlEncode(oPhysicalVerification.VerifiedBy) + "<br />";

                if (oPhysicalVerification.ConfirmedBy != null)
                {
                    EmailMessageDNB += "<strong>ConfirmedBy:</strong> " + Convert.ToInt32(oPhysicalVerification.ConfirmedBy).ToString("#,##0") + "<br />";
                }

                if (oPhysicalVerification.PostingChartDifferenceFK != null)
                {
                    EmailMessageDNB += "<strong>PostingChartDifferenceFK:</strong> " + Convert.ToInt32(oPhysicalVerification.PostingChartDifferenceFK).ToString("#,##0") + "<br />";
                }

                if (oPhysicalVerification.Notes != null) EmailMessageDNB += "<strong>Notes:</strong> " + HttpUtility.HtmlEncode(oPhysicalVerification.Notes) + "<br />";
                if (oPhysicalVerification.SysRef != null) EmailMessageDNB += "<strong>SysRef:</strong> " + HttpUtility.HtmlEncode(oPhysicalVerification.SysRef) + "<br />";


                // Loads the attachment records for this verification. The empty-string argument is
                // passed through unchanged.
                var oEntityPhysicalVerificationAttachments = await oPhysicalVerification.PhysicalVerificationAttachmentPhysicalVerificationFKs("");

                // The attachment section needs at least one attachment record and, just below, an
                // existing upload folder; if either is missing, the email carries no attachment
                // heading.
                if (oEntityPhysicalVerificationAttachments.Any()) 
                {

                    // Uploads sit in a folder per client and per entry ID, given as an
                    // application-relative path.
                    var subFolder = "~/Uploads/PhysicalVerification/" + MyClientName + "/" + oPhysicalVerification.EntryID;
                    // MapPath turns the relative folder into a physical path. It reads
                    // HttpContext.Current, so this method needs an active HTTP request.
                    string pathWhole = System.Web.HttpContext.Current.Server.MapPath(subFolder);

                    if (Directory.Exists(pathWhole))
                    {
                        EmailMessageDNB += "<br /><strong>DOCUMENT ATTACHMENTS</strong>";

                        string pathOld = System.Web.HttpContext.Current.Server.MapPath("~/");

                        // The link base is the current request's scheme and host, so links point
                        // at whichever host served the triggering request.
                        string domainName = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        string pathNew = pathWhole.Replace(pathOld, domainName).Replace(@"\", "/");

                        // The attachment list is fetched again here, and null entries are skipped
                        // before Filename is read.
                        foreach (var pvAttachment in await oPhysicalVerification.PhysicalVerificationAttachmentPhysicalVerificationFKs(""))
                        {
                            if (pvAttachment != null) {

                                var Attachment = pvAttachment.Filename;

                                // Only records whose file is actually present in the folder get a
                                // link; others are left out of the email without notice.
                                if (File.Exists(Path.Combine(pathWhole, Attachment)))
                                {

                                    // UrlEncode turns spaces into "+", which is then replaced with
                                    // "%20", so "stock count.pdf" becomes "stock%20count.pdf" in
                                    // the URL.
                                    string pathNewFull = pathNew + @"/" + HttpUtility.UrlEncode(Attachment).Replace("+", "%20");

                                    // The full URL is HTML-encoded for both the href attribute and
                                    // the visible link text.
                                    EmailMessageDNB += "<br /><a href='" + HttpUtility.HtmlEncode(pathNewFull) + "' target='_blank'>" + HttpUtility.HtmlEncode(pathNewFull) + "</a>";
                                }
                            }
                        }

                    }
                }

                var CreatorEmail = await CommonBusinessLogic.GetUserEmail();

                // Sent only after the attachment links are added, so the email lists every file
                // found above.
                await Utils.SendMail(AdminEmail, CreatorEmail, "", "", EmailMessageDNB, "Fabrikam - " + MyClientName.ToUpper() + " ERP - Physical Verification Update Notification");
            }

            if (AdminSms != "")
            {
                await Utils.SendSMS(AdminSms, "Kindly note that a Physical Verification record has been created at " + MyClientName + ".", "", "", "", "");
            }
        }


        #endregion


        /// <summary>
        /// Notifies about a bank transaction beneficiaries change. Here the header is a single
        /// sentence naming the action, the user and the client, not a separate line for each.
        /// </summary>
        public async static Task NotifyBankTransactionBeneficiariesUpdate(BankTransactionBeneficiaries oBankTran, Utils.CrudAction oCrudAction, string Action, bool Split)
        {
            string MyClientName = Utils.GetClientName();
            string AdminEmail = "";
            string AdminSms = "";
            CommonBusinessLogic.GetAdminEmailSmsAddress(oBankTran._TableName, oBankTran.EntryID, ref AdminEmail, ref AdminSms);

            if (AdminEmail != "")
            {
                // Starts as "Created" with a capital letter; that value stays only if oCrudAction
                // is none of the three cases, and each matched case replaces it with a lower-case
                // word.
                var strCrudAction = "Created";
                if (oCrudAction == Utils.CrudAction.Create) strCrudAction = "created";
                if (oCrudAction == Utils.CrudAction.Edit) strCrudAction = "edited";
                if (oCrudAction == Utils.CrudAction.Delete) strCrudAction = "deleted";

                // The entry ID goes inside the opening sentence, not on its own Ref.NO. line.
                var EmailMessageDNB = "Kindly note that a Bank Transaction Beneficiaries record (Ref.NO.: " + oBankTran.EntryID + ") has been " + strCrudAction + " ";

                if (oCrudAction == Utils.CrudAction.Create) EmailMessageDNB += "by user with ID " + oBankTran.CreatedBy + " ";
                if (oCrudAction == Utils.CrudAction.Edit) EmailMessageDNB += "by user with ID " + oBankTran.UpdatedBy + " ";
                if (oCrudAction == Utils.CrudAction.Delete) EmailMessageDNB += "by user with ID " + oBankTran.UpdatedBy + " ";

                // This body names the client in the text as well as the subject, which the other
                // three methods do not.
                EmailMessageDNB += "at " + MyClientName + " using the following details; ";
                EmailMessageDNB += "<br />****************<br />";


                EmailMessageDNB += "<strong>BankTransactionFK:</strong> " + oBankTran.BankTransactionFK + "<br />";
                EmailMessageDNB += "<strong>StaffIDFK:</strong> " + oBankTran.StaffIDFK + "<br />";
                EmailMessageDNB += "<strong>CurrencyIDPK:</strong> " + oBankTran.CurrencyIDPK + "<br />";
                // The amounts and ExchangeRate use their default ToString, so they keep their full
                // decimals with no grouping, unlike the integer keys below.
                EmailMessageDNB += "<strong>AmountPaid:</strong> " + oBankTran.AmountPaid + "<br />";
                EmailMessageDNB += "<strong>AmountPaidLC:</strong> " + oBankTran.AmountPaidLC + "<br />";
                EmailMessageDNB += "<strong>ExchangeRate:</strong> " + oBankTran.ExchangeRate + "<br />";

                if (oBankTran.BankTransactionCodeFK != null) 
                {
                    // The optional code and receipt/payment keys appear only when set, formatted
                    // with group separators.
                    EmailMessageDNB += "<strong>BankTransactionCodeFK:</strong> " + Convert.ToInt32(oBankTran.BankTransactionCodeFK).ToString("#,##0") + "<br />";
                }

                if (oBankTran.ReceiptPaymentIDFK != null) 
                {
                    EmailMessageDNB += "<strong>ReceiptPaymentIDFK:</strong> " + Convert.ToInt32(oBankTran.ReceiptPaymentIDFK).ToString("#,##0") + "<br />";
                }

                EmailMessageDNB += "<strong>ChargeToExpense:</strong> " + oBankTran.ChargeToExpense + "<br />";
                // A literal % is added after the value, so a markup of 15 prints as "15%".
                EmailMessageDNB += "<strong>MarkupPercent:</strong> " + oBankTran.MarkupPercent + "%" + "<br />";


                var CreatorEmail = await CommonBusinessLogic.GetUserEmail();
                // The user's email is fetched just before sending, the same order as in the other
                // methods.
                await Utils.SendMail(AdminEmail, CreatorEmail, "", "", EmailMessageDNB, "Fabrikam -" + MyClientName.ToUpper() + " ERP - Bank Transaction Beneficiaries Update Notification");
            }

            if (AdminSms != "")
            {
                // As in the other methods, this SMS says "created" for any oCrudAction.
                await Utils.SendSMS(AdminSms, "Kindly note that a Bank Transaction Beneficiaries record has been created at " + MyClientName + ".", "", "", "", "");
            }
        }




        #endregion MODULE BLOCK CODE

    }
}
