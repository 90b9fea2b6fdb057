/*
 * Four async methods build an HTML notification for a saved record and send it by email and SMS.
 * Each method passes the record's table name and entry id to GetEmailSmsAddress and gets back an
 * email address and an SMS address. It builds the body only when the email address is not empty,
 * and sends the SMS separately whenever the SMS address is not empty. Body lines pair a localized
 * or literal label with a value, HtmlEncode the free-text values and end with <br/>. The IceCheck,
 * IcePayment and CacReturns methods pass the looked-up address and the current user's email to
 * SendMail; the ShopLocation method also logs the body and chooses recipients by comparing and
 * validating the two addresses.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Net.Http;
using static ErpWeb.Services.MyCode.Utils;
using System.Configuration;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// <para>Method to Update IceCheck Notify Approval Emp</para> 
        /// </summary>
        /// <param name="IceCheckDate">IceCheckDate</param> 
        /// <param name="action">CrudAction</param> 
        public async Task SendIceCheckApprovalNotify(IceCheckDate IceCheckDate, MyCode.Utils.CrudAction action)
        {
            // The client name is read once and used in the upper-cased mail subject and in the SMS
            // text.
            string ClientName = MyCode.Utils.GetClientName();
            // Both addresses start empty and are replaced by the tuple that GetEmailSmsAddress
            // returns; an empty result is what makes a channel be skipped.
            string EmailAdd = "";
            string SMSAdd = "";
            (EmailAdd, SMSAdd) = await GetEmailSmsAddress(IceCheckDate._TableName, IceCheckDate.EntryID, EmailAdd, SMSAdd);

            // The check compares only against the empty string, so the body is built and mailed
            // for any other returned value.
            if (EmailAdd != "")
            {
                string Notify = "";
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                // The header joins the localized emailNotify and IceCheck labels with a dash, and
                // the EntryID line is appended straight after it.
                Notify = i18n.t("emailNotify") + " - " + i18n.t("IceCheck");
                Notify += i18n.t("EntryID") + " : " + IceCheckDate.EntryID + "<br/>";
                // At most one of the next three lines is added, chosen by action: Create shows
                // CreatedBy, while Edit and Delete both show UpdatedBy. For example, Delete adds
                // "UpdatedBy : <encoded name><br/>". Any other action value adds none of them.
                if (action == CrudAction.Create) Notify += i18n.t("CreatedBy") + " : " + HttpUtility.HtmlEncode(IceCheckDate.CreatedBy) + "<br/>";
                if (action == CrudAction.Edit) Notify += i18n.t("UpdatedBy") + " : " + HttpUtility.HtmlEncode(IceCheckDate.UpdatedBy) + "<br/>";
                if (action == CrudAction.Delete) Notify += i18n.t("UpdatedBy") + " : " + HttpUtility.HtmlEncode(IceCheckDate.UpdatedBy) + "<br/>";
                Notify += i18n.t("IceCheckID") + " : " + IceCheckDate.IceCheckFK + "<br/>";
                // Both payment dates are formatted here with no null check, using the date format
                // string taken from the cDefaultDateFormat translation.
                Notify += i18n.t("CurrentPaymentDate") + " : " + IceCheckDate.CurrentPaymentDate.ToString(i18n.t("cDefaultDateFormat")) + "<br/>";
                Notify += i18n.t("NewPaymentDate") + " : " + IceCheckDate.NewPaymentDate.ToString(i18n.t("cDefaultDateFormat")) + "<br/>";
                // Each optional field is appended only when it is non-null, so the body grows or
                // shrinks with what the record holds; ReviewedOn and ApprovedOn are read through
                // .Value only after their null check.
                if (IceCheckDate.Notes != null) Notify += i18n.t("Notes") + " : " + HttpUtility.HtmlEncode(IceCheckDate.Notes) + "<br/>";
                if (IceCheckDate.ReviewedBy != null) Notify += i18n.t("ReviewedBy") + " : " + HttpUtility.HtmlEncode(IceCheckDate.ReviewedBy) + "<br/>";
                if (IceCheckDate.ReviewedOn != null) Notify += i18n.t("ReviewedOn") + " : " + IceCheckDate.ReviewedOn.Value.ToString(i18n.t("cDefaultDateFormat")) + "<br/>";
                if (IceCheckDate.ApprovedBy != null) Notify += i18n.t("ApprovedBy") + " : " + HttpUtility.HtmlEncode(IceCheckDate.ApprovedBy) + "<br/>";
                if (IceCheckDate.ApprovedOn != null) Notify += i18n.t("ApprovedOn") + " : " + IceCheckDate.ApprovedOn.Value.ToString(i18n.t("cDefaultDateFormat")) + "<br/>";
                // The SysRef label is the literal "Ref." rather than a translated key.
                if (IceCheckDate.SysRef != null) Notify += "Ref. : " + HttpUtility.HtmlEncode(IceCheckDate.SysRef) + "<br/>";

                //Saver: 
                string Saver = EmailAdd;

                //Approver: 
                string Approver = await CommonBusinessLogic.GetUserEmail();

                // The subject is the PaymentDateChanged label, then the upper-cased client name,
                // then " - " and the IceCheck label.
                await Utils.SendMail(Saver, Approver, "", "", Notify, i18n.t("PaymentDateChanged") + ClientName.ToUpper() + " - " + i18n.t("IceCheck"), true, "");
            }

            //SEND SMS

            if (SMSAdd != "")
            {
                // The SMS text is fixed English and carries no record details. It is sent whether
                // or not the email branch ran.
                await Utils.SendSMS(SMSAdd, " UPDATE: Payment date for IceCheck in " + ClientName + " has been modified, pls review.", "", i18n.t("sDefault"), "", "");

            }
        }

        /// <summary>
        /// <para>Method to Update IcePayment Notify Approval Emp</para> 
        /// </summary>
        /// <param name="IcePaymentDate">IcePaymentDate</param> 
        /// <param name="action">CrudAction</param> 
        /// <param name="TempNameID">string</param> 
        /// <param name="isClient">bool</param> 
        public async Task SendIcePaymentApprovalNotify(IcePaymentDate IcePaymentDate, MyCode.Utils.CrudAction action, string TempNameID = "", bool isClient = false)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string EmailAdd = "";
            string SMSAdd = "";
            (EmailAdd, SMSAdd) = await GetEmailSmsAddress(IcePaymentDate._TableName, IcePaymentDate.EntryID, EmailAdd, SMSAdd);

            if (EmailAdd != "")
            {
                string Notify = "";
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                // The body starts with a literal heading rather than a translated key, and the
                // EntryID line follows it directly.
                Notify = "IceMessage";
                Notify += i18n.t("EntryID") + " : " + IcePaymentDate.EntryID + "<br/>";
                if (action == CrudAction.Create) Notify += i18n.t("CreatedBy") + " : " + HttpUtility.HtmlEncode(IcePaymentDate.CreatedBy) + "<br/>";
                if (action == CrudAction.Edit) Notify += i18n.t("UpdatedBy") + " : " + HttpUtility.HtmlEncode(IcePaymentDate.UpdatedBy) + "<br/>";
                if (action == CrudAction.Delete) Notify += i18n.t("UpdatedBy") + " : " + HttpUtility.HtmlEncode(IcePaymentDate.UpdatedBy) + "<br/>";
                // The IcePaymentFK value is shown under the IceCheckID label, and the subject and
                // SMS use the IceCheck wording, so this message has the same layout as the
                // IceCheck one.
                Notify += i18n.t("IceCheckID") + " : " + IcePaymentDate.IcePaymentFK + "<br/>";
                // The payment dates are read with ?. here, so a null date leaves only the label, "
                // : " and the <br/> on its line.
                Notify += i18n.t("CurrentPaymentDate") + " : " + IcePaymentDate.CurrentPaymentDate?.ToString(i18n.t("cDefaultDateFormat")) + "<br/>";
                Notify += i18n.t("NewPaymentDate") + " : " + IcePaymentDate.NewPaymentDate?.ToString(i18n.t("cDefaultDateFormat")) + "<br/>";
                if (IcePaymentDate.Notes != null) Notify += i18n.t("Notes") + " : " + HttpUtility.HtmlEncode(IcePaymentDate.Notes) + "<br/>";
                if (IcePaymentDate.ReviewedBy != null) Notify += i18n.t("ReviewedBy") + " : " + HttpUtility.HtmlEncode(IcePaymentDate.ReviewedBy) + "<br/>";
                if (IcePaymentDate.ReviewedOn != null) Notify += i18n.t("ReviewedOn") + " : " + IcePaymentDate.ReviewedOn.Value.ToString(i18n.t("cDefaultDateFormat")) + "<br/>";
                if (IcePaymentDate.ApprovedBy != null) Notify += i18n.t("ApprovedBy") + " : " + HttpUtility.HtmlEncode(IcePaymentDate.ApprovedBy) + "<br/>";
                if (IcePaymentDate.ApprovedOn != null) Notify += i18n.t("ApprovedOn") + " : " + IcePaymentDate.ApprovedOn.Value.ToString(i18n.t("cDefaultDateFormat")) + "<br/>";
                if (IcePaymentDate.SysRef != null) Notify += "Ref. : " + HttpUtility.HtmlEncode(IcePaymentDate.SysRef) + "<br/>";


                string Saver = EmailAdd;

                //Approver: 
                string Approver = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(Saver, Approver, "", "", Notify, i18n.t("PaymentDateChanged") + ClientName.ToUpper() + " - " + i18n.t("IceCheck"), true, "");
            }

            //SEND SMS

            if (SMSAdd != "")
            {
                await Utils.SendSMS(SMSAdd, " UPDATE: Payment date for IceCheck in " + ClientName + " has been modified, pls review.", "", i18n.t("sDefault"), "", "");

            }
        }


        /// <summary>
        /// <para>Method to Update CacReturns Notify Approval Emp</para> 
        /// </summary>
        /// <param name="CacReturns">CacReturns</param> 
        /// <param name="action">CrudAction</param> 
        /// <param name="TempNameID">string</param> 
        /// <param name="isClient">bool</param> 
        public async Task SendCacReturnsApprovalNotify(CacReturns CacReturns, MyCode.Utils.CrudAction action, string TempNameID = "", bool isClient = false)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string EmailAdd = "";
            string SMSAdd = "";
            (EmailAdd, SMSAdd) = await GetEmailSmsAddress(CacReturns._TableName, CacReturns.EntryID, EmailAdd, SMSAdd);

            if (EmailAdd != "")
            {
                string Notify = "";
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                // The body opens with the translated CacID label, followed directly by the EntryID
                // line.
                Notify = i18n.t("CacID");
                Notify += i18n.t("EntryID") + " : " + CacReturns.EntryID + "<br/>";
                if (action == CrudAction.Create) Notify += i18n.t("CreatedBy") + " : " + HttpUtility.HtmlEncode(CacReturns.CreatedBy) + "<br/>";
                if (action == CrudAction.Edit) Notify += i18n.t("UpdatedBy") + " : " + HttpUtility.HtmlEncode(CacReturns.UpdatedBy) + "<br/>";
                if (action == CrudAction.Delete) Notify += i18n.t("UpdatedBy") + " : " + HttpUtility.HtmlEncode(CacReturns.UpdatedBy) + "<br/>";
                // CacCompanyFK and ReturnsTypeFK are written as raw key values without encoding,
                // even though the second sits under the DrawerName label.
                Notify += i18n.t("CompanyID") + " : " + CacReturns.CacCompanyFK + "<br/>";
                Notify += i18n.t("ReturnsDate") + " : " + CacReturns.ReturnsDate.ToString(i18n.t("cDefaultDateFormat")) + "<br/>";
                Notify += i18n.t("DrawerName") + " : " + CacReturns.ReturnsTypeFK + "<br/>";
                // RegisteredOffice is added unconditionally, while RegistersLocation on the next
                // line only appears when it is set.
                Notify += i18n.t("RegisteredOffice") + " : " + HttpUtility.HtmlEncode(CacReturns.RegisteredOffice) + "<br/>";
                if (CacReturns.RegistersLocation != null) Notify += i18n.t("RegistersLocation") + " : " + HttpUtility.HtmlEncode(CacReturns.RegistersLocation) + "<br/>";
                Notify += i18n.t("YearEnd") + " : " + CacReturns.YearEnd.ToString(i18n.t("cDefaultDateFormat")) + "<br/>";
                // BillDetailsFK is nullable, and its line is shown under the VoucherNo label only
                // when it has a value.
                if (CacReturns.BillDetailsFK != null) Notify += i18n.t("VoucherNo") + " : " + CacReturns.BillDetailsFK + "<br/>";
                if (CacReturns.SysRef != null) Notify += "Ref. : " + HttpUtility.HtmlEncode(CacReturns.SysRef) + "<br/>";
                if (CacReturns.ConfirmedBy != null) Notify += i18n.t("ConfirmedBy") + " : " + HttpUtility.HtmlEncode(CacReturns.ConfirmedBy) + "<br/>";

                //Saver: 
                string Saver = EmailAdd;

                //Approver: 
                string Approver = await CommonBusinessLogic.GetUserEmail();

                // The subject is literal English text with the upper-cased client name inserted.
                await Utils.SendMail(Saver, Approver, "", "", Notify, "CAC Submitted from " + ClientName.ToUpper() + " - CompanyID", true, "");
            }

            //SEND SMS

            if (SMSAdd != "")
            {
                await Utils.SendSMS(SMSAdd, " UPDATE: CAC Returns in " + ClientName + " has been modified, pls review.", "", i18n.t("sDefault"), "", "");
            }
        }


        /// <summary>
        /// <para>Method to Update ShopLocation Notify Approval Emp</para> 
        /// </summary>
        /// <param name="ShopLocation">ShopLocation</param> 
        /// <param name="action">CrudAction</param> 
        /// <param name="TempNameID">string</param> 
        /// <param name="isClient">bool</param> 
        public async Task SendShopLocationApprovalNotify(ShopLocation ShopLocation, MyCode.Utils.CrudAction action, string TempNameID = "", bool isClient = false)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string EmailAdd = "";
            string SMSAdd = "";
            (EmailAdd, SMSAdd) = await GetEmailSmsAddress(ShopLocation._TableName, ShopLocation.EntryID, EmailAdd, SMSAdd);

            if (EmailAdd != "")
            {
                string Notify = "";
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                // The body opens with a literal heading, and all the shop labels below are
                // hard-coded English rather than i18n keys.
                Notify = "Shop Info";
                Notify += i18n.t("EntryID") + " : " + ShopLocation.EntryID + "<br/>";
                if (action == CrudAction.Create) Notify += i18n.t("CreatedBy") + " : " + HttpUtility.HtmlEncode(ShopLocation.CreatedBy) + "<br/>";
                if (action == CrudAction.Edit) Notify += i18n.t("UpdatedBy") + " : " + HttpUtility.HtmlEncode(ShopLocation.UpdatedBy) + "<br/>";
                if (action == CrudAction.Delete) Notify += i18n.t("UpdatedBy") + " : " + HttpUtility.HtmlEncode(ShopLocation.UpdatedBy) + "<br/>";
                Notify += "Shop Number: " + " : " + HttpUtility.HtmlEncode(ShopLocation.ShopNo) + "<br/>";

                // UpdateDate is not a field of the record. It is the server's local clock at send
                // time, formatted as year-month-day.
                Notify += "UpdateDate: " + " : " + DateTime.Now.ToString("yyyy-MM-dd") + "<br/>";
                Notify += "Phone Number _1" + " : " + HttpUtility.HtmlEncode(ShopLocation.ShopContactPerson1) + "<br/>";
                if (ShopLocation.ShopContactPerson2 != null) Notify += "Phone Number _2: " + " : " + HttpUtility.HtmlEncode(ShopLocation.ShopContactPerson2) + "<br/>";
                Notify += "Email: " + " : " + HttpUtility.HtmlEncode(ShopLocation.ShopEmail) + "<br/>";



                // BuildingYN is printed as its raw value and is not encoded.
                Notify += "Buildings: Y/ N " + " : " + ShopLocation.BuildingYN + "<br/>";
                // The building notice block is added only when BuildingNoticeID has a value.
                // Inside it, StartDate and IssueDate use their default ToString, so they follow
                // the current culture rather than cDefaultDateFormat.
                if (ShopLocation.BuildingNoticeID.HasValue)
                {
                    Notify += "Building Notice ID" + " : " + ShopLocation.BuildingNoticeID + "<br/>";
                    Notify += "Start Date" + " : " + ShopLocation.StartDate + "<br/>";
                    Notify += "Issue Date" + " : " + ShopLocation.IssueDate + "<br/>";
                    Notify += "Point of Contact" + " : " + HttpUtility.HtmlEncode(ShopLocation.BuildingContactPerson) + "<br/>";
                    Notify += "Receipt No" + " : " + HttpUtility.HtmlEncode(ShopLocation.ReceiptNumber) + "<br/>"; if (ShopLocation.ShopNotes != null) Notify += "Notes: " + " : " + HttpUtility.HtmlEncode(ShopLocation.ShopNotes) + "<br/>";
                    if (ShopLocation.ShopNotes != null) Notify += "Notes " + " : " + HttpUtility.HtmlEncode(ShopLocation.ShopNotes) + "<br/>";
                }

                if (ShopLocation.ShopNotes != null) Notify += "Notes: " + " : " + HttpUtility.HtmlEncode(ShopLocation.ShopNotes) + "<br/>";
                // The anonymous object carries table, id, action and the finished body, so the log
                // receives exactly the text that is mailed.
                var reqN = new { TableName = ShopLocation._TableName, ID = ShopLocation.EntryID, CrudAction = action, Notify = Notify };
                // Logging happens before any address validation, so the log entry is written even
                // when no mail is sent later.
                NotifyLogsDL.AutoNotifyLogsSave(reqN);


                 // Unlike the other three methods, the approver here is looked up from the
                 // record's CreatedBy rather than from the current user.
                 string Approver = await CommonBusinessLogic.GetApproverUserEmail(ShopLocation.CreatedBy); ;




                // When no approver is found, the address from the gsDBAdminMail app setting is
                // used instead.
                if (Approver==null)
                {
                  Approver = ConfigurationManager.AppSettings["gsDBAdminMail"];
                }




                if (Approver.Trim() != EmailAdd.Trim())
                {
                    // When both addresses are valid and different, one mail is sent with the
                    // looked-up address and the approver as the first two SendMail arguments.
                    if (IsValidEmail(EmailAdd) && IsValidEmail(Approver))
                    {
                        await Utils.SendMail(EmailAdd, Approver, "", "", Notify, "New Shop Info Details - " + ClientName.ToUpper() + " - " + i18n.t("Shop Info"), true, "");
                   
                    }
                    else
                    {
                        // Otherwise each address that passes IsValidEmail gets its own mail with
                        // an empty second argument. If neither passes, nothing is mailed.
                        if (IsValidEmail(EmailAdd))
                        {
                            await Utils.SendMail(EmailAdd, "", "", "", Notify, "New Shop Info Details - " + ClientName.ToUpper() + " - " + i18n.t("Shop Info"), true, "");
                        }
                        if (IsValidEmail(Approver))
                        {
                            await Utils.SendMail(Approver, "", "", "", Notify, "New Shop Info Details - " + ClientName.ToUpper() + " - " + i18n.t("Shop Info"), true, "");
                        }
                    }
                }
                else
                {
                    // When the addresses match after trimming, one mail goes to the looked-up
                    // address if it is valid, and only otherwise to the approver.
                    if (IsValidEmail(EmailAdd)) { 
                    await Utils.SendMail(EmailAdd, "", "", "", Notify, "New Shop Info Details - " + ClientName.ToUpper() + " - " + i18n.t("Shop Info"), true, "");
                     }
                    else
                    {
                        if (IsValidEmail(Approver)) { 
                            // The subject in this branch reads "New Shop Info" without "Details
                            // -".
                            await Utils.SendMail(Approver, "", "", "", Notify, "New Shop Info " + ClientName.ToUpper() + " - " + i18n.t("Shop Info"), true, "");
                            }
                    }
                }
            }

            //SEND SMS

            if (SMSAdd != "")
            {
                // The SMS always says the shop info has been added, whatever the action, and it
                // does not depend on the email branch.
                await Utils.SendSMS(SMSAdd, " UPDATE: Shop Info in " + ClientName + " Shop has been added, pls review.", "", i18n.t("sDefault"), "", "");

            }
        }
    }
}
