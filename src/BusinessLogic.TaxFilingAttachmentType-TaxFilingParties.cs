/*
 * Routes create, edit and delete requests for five tax filing record kinds to their repositories
 * or to the records' own update and delete methods, and builds email and SMS notifications about
 * those records. Each kind follows the same shape: a single-record method that branches on
 * CrudAction, a bulk method that hands the whole list to one repository call, and a private
 * NotifyAfterPost overload. That overload looks up recipients for the record's table and entry,
 * builds a bracketed key:value string as the mail body, and sends an SMS pointing to the mail.
 * Persistence failures are passed to AddError before being rethrown, so callers get both the
 * recorded message and the exception. Attachments can also upload file content to blob storage,
 * and parties run a customer validation after their action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Transactions;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //TaxFilingAttachmentType

        public static async Task CreateTaxFilingType(TaxFilingAttachmentType x, CrudAction crudAction)
        {
            // On Create, the string form of the repository's return value is appended to "Auto" to
            // form SysRef, so a return of 57 gives "Auto57". Because the action matches at most
            // one of these separate if statements, only one branch runs, and an action other than
            // these three does nothing.
            if (crudAction == CrudAction.Create) try { x.SysRef = "Auto" + TaxFilingAttachmentTypeRepository._CreateTaxFilingAttachmentType(x); } catch (Exception e) { AddError(e.Message); throw e; }
            // Edit and Delete go through methods on the record itself rather than the repository;
            // a failure's message is recorded with AddError before rethrowing, so the caller still
            // receives the exception.
            if (crudAction == CrudAction.Edit) try { x.TaxFilingAttachmentType_Update(); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Delete) try { x.TaxFilingAttachmentType_Delete(); } catch (Exception ex) { AddError(ex.Message); throw ex; }

            return;
        }


        /// <summary>
        /// Both channels depend on what GetEmailSmsAddress returns for the record's table name and
        /// EntryID; the empty starting values are replaced by the returned tuple, and an empty
        /// string for either one skips that channel.
        /// </summary>
        static async Task NotifyAfterPost(TaxFilingAttachmentType x, CrudAction crudAction, string actionUrl, bool addedFromUrl)
        {
            string clientName = GetClientName();
            string emailAdd = "";
            string number = "";
            (emailAdd, number) = await GetEmailSmsAddress(x._TableName, x.EntryID, emailAdd, number);

            if (emailAdd != "")
            {
                // For every action the page command is chosen the same way: Single when actionUrl
                // is null or empty, Index otherwise.
                if (crudAction == CrudAction.Create) { CommandEnum pageCommand = string.IsNullOrEmpty(actionUrl) ? CommandEnum.Single : CommandEnum.Index; }
                if (crudAction == CrudAction.Edit) { CommandEnum pageCommand = string.IsNullOrEmpty(actionUrl) ? CommandEnum.Single : CommandEnum.Index; }
                if (crudAction == CrudAction.Delete) { CommandEnum pageCommand = string.IsNullOrEmpty(actionUrl) ? CommandEnum.Single : CommandEnum.Index; }


                // The body is a comma-separated key:value list opened by "view[parameters="; for a
                // Create of entry 12 by user 3 it starts
                // "view[parameters=_TableName:TaxFilingAttachmentType,EntryID:12,_CreatedBy:3".
                string body = "view[parameters=_TableName:TaxFilingAttachmentType";
                body += ",EntryID:" + x.EntryID.ToString() + "";
                if (crudAction == CrudAction.Create) body += ",_CreatedBy:" + x.CreatedBy.ToString() + "";
                // Edit and Delete both report UpdatedBy, distinguished only by the key name.
                if (crudAction == CrudAction.Edit) body += ",_EditedBy:" + x.UpdatedBy.ToString() + "";
                if (crudAction == CrudAction.Delete) body += ",_DeletedBy:" + x.UpdatedBy.ToString() + "";
                body += ",TaxFilingAttachmentTypeName:" + x.TaxFilingAttachmentTypeName + "";
                body += ",IsRequired:" + x.IsRequired.ToString() + "";
                string emailTo = emailAdd;

                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // The mail goes to the looked-up address, the current user's email is passed as
                // the second argument, and the subject carries the client name in upper case.
                await SendMail(emailTo, userEmail, "", "", body, "NOTIFICATION FROM " + clientName.ToUpper() + " - TaxFilingAttachmentType"
                , true, "", new string[] { });
            }
            
            if (number != "")
            {
                // The SMS carries no record details, only a prompt to check mail, and it is sent
                // whenever a number was found, whether or not a mail address was.
                await ErpWeb.Services.MyCode.Utils.SendSMS(number, "New Notification from " + clientName + ". Please Check Mail.", "", "", "", "");
            }

            return;
        }

        /// <summary>
        /// The whole list goes to a single repository call per action, so per-record steps of the
        /// single-record method, such as setting SysRef, are not applied here.
        /// </summary>
        public static async Task MultipleCreateTaxFilingType(List<TaxFilingAttachmentType> xlst, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) try { TaxFilingAttachmentTypeRepository._MultipleCreateTaxFilingAttachmentType(xlst); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Edit) try { TaxFilingAttachmentTypeRepository._MultipleEditTaxFilingAttachmentType(xlst); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Delete) try { TaxFilingAttachmentTypeRepository._MultipleDeleteTaxFilingAttachmentType(xlst); } catch (Exception e) { AddError(e.Message); throw e; }
            return;
        }


        //TaxFilingAttachment

        public static async Task CreateTaxFilingAttachment(TaxFilingAttachment x, CrudAction crudAction)
        {
            // A TaxFilingFK of 0 is turned into null before the insert, so the stored row has no
            // linked filing instead of a reference to ID 0; SysRef is then set as "Auto" plus the
            // create result.
            if (crudAction == CrudAction.Create) try { if (x.TaxFilingFK == 0) x.TaxFilingFK = null; x.SysRef = "Auto" + TaxFilingAttachmentRepository._CreateTaxFilingAttachment(x); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Edit) try { x.TaxFilingAttachment_Update(); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Delete) try { x.TaxFilingAttachment_Delete(); } catch (Exception ex) { AddError(ex.Message); throw ex; }

            return;
        }


        /// <summary>
        /// A file is uploaded only for Create or Edit and only when newFile is not null, together
        /// with the record's Base64File; Delete or a null file does nothing. newFile is dynamic, so
        /// the UploadToBlob overload is resolved at run time.
        /// </summary>
        public static async Task UploadTaxFilingAttachment(TaxFilingAttachment x, CrudAction crudAction, dynamic newFile)
        {
            if (crudAction == CrudAction.Create) if(newFile != null) await BlobExtensions.UploadToBlob(newFile, x.Base64File);
            if (crudAction == CrudAction.Edit) if (newFile != null) await BlobExtensions.UploadToBlob(newFile, x.Base64File);

            return;
        }

        /// <summary>
        /// No mail body is built for an attachment itself; when it belongs to a filing,
        /// notification passes to the NotifyAfterPost overload matching the type of its parent
        /// record, TaxFilingTaxFilingFK.
        /// </summary>
        static async Task NotifyAfterPost(TaxFilingAttachment x, CrudAction crudAction, string actionUrl, bool addedFromUrl)
        {
            string clientName = GetClientName();
            string emailAdd = "";
            string number = "";
            (emailAdd, number) = await GetEmailSmsAddress(x._TableName, x.EntryID, emailAdd, number);

            if (emailAdd != "")
            {
                if (crudAction == CrudAction.Create) { CommandEnum pageCommand = string.IsNullOrEmpty(actionUrl) ? CommandEnum.Single : CommandEnum.Index; }
                if (crudAction == CrudAction.Edit) { CommandEnum pageCommand = string.IsNullOrEmpty(actionUrl) ? CommandEnum.Single : CommandEnum.Index; }
                if (crudAction == CrudAction.Delete) { CommandEnum pageCommand = string.IsNullOrEmpty(actionUrl) ? CommandEnum.Single : CommandEnum.Index; }

                // A null TaxFilingFK compares as false with > 0, so only attachments linked to a
                // filing with a positive ID go on to the parent's notification.
                if (x.TaxFilingFK > 0) await NotifyAfterPost(x.TaxFilingTaxFilingFK, crudAction, actionUrl, addedFromUrl);
            }

            if (number != "")
            {
                await SendSMS(number, "New Notification from " + clientName + ". Please Check Mail.", "", "", "", "");
            }

            return;
        }

        /// <summary>
        /// As with the other bulk methods, the list is passed as a whole, without the zero-to-null
        /// step of the single-record create.
        /// </summary>
        public static async Task MultipleCreateTaxFilingAttachment(List<TaxFilingAttachment> xlst, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) try { TaxFilingAttachmentRepository._MultipleCreateTaxFilingAttachment(xlst); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Edit) try { TaxFilingAttachmentRepository._MultipleEditTaxFilingAttachment(xlst); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Delete) try { TaxFilingAttachmentRepository._MultipleDeleteTaxFilingAttachment(xlst); } catch (Exception e) { AddError(e.Message); throw e; }
            return;
        }


        //TaxFilingDetails



        public static async Task CreateTaxFilingDetails(TaxFilingDetails x, CrudAction crudAction)
        {
            // Same zero-to-null rule for TaxFilingFK as for attachments, so a detail line sent
            // with 0 is stored unlinked.
            if (crudAction == CrudAction.Create) try {if (x.TaxFilingFK == 0) x.TaxFilingFK = null; x.SysRef = "Auto" + TaxFilingDetailsRepository._CreateTaxFilingDetails(x); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Edit) try { x.TaxFilingDetails_Update(); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Delete) try { x.TaxFilingDetails_Delete(); } catch (Exception ex) { AddError(ex.Message); throw ex; }

            return;
        }



        /// <summary>
        /// Recipients are looked up by this record's own table and EntryID, and the body lists the
        /// detail line's keys, amounts and due date.
        /// </summary>
        static async Task NotifyAfterPost(TaxFilingDetails x, CrudAction crudAction, string actionUrl, bool addedFromUrl)
        {
            string clientName = GetClientName();
            string emailAdd = "";
            string number = "";
            (emailAdd, number) = await GetEmailSmsAddress(x._TableName, x.EntryID, emailAdd, number);

            if (emailAdd != "")
            {
                if (crudAction == CrudAction.Create) { CommandEnum pageCommand = string.IsNullOrEmpty(actionUrl) ? CommandEnum.Single : CommandEnum.Index; }
                if (crudAction == CrudAction.Edit) { CommandEnum pageCommand = string.IsNullOrEmpty(actionUrl) ? CommandEnum.Single : CommandEnum.Index; }
                if (crudAction == CrudAction.Delete) { CommandEnum pageCommand = string.IsNullOrEmpty(actionUrl) ? CommandEnum.Single : CommandEnum.Index; }


                string body = "view[parameters=_TableName:TaxFilingDetails";
                body += ",EntryID:" + x.EntryID.ToString() + "";
                if (crudAction == CrudAction.Create) body += ",_CreatedBy:" + x.CreatedBy.ToString() + "";
                if (crudAction == CrudAction.Edit) body += ",_EditedBy:" + x.UpdatedBy.ToString() + "";
                if (crudAction == CrudAction.Delete) body += ",_DeletedBy:" + x.UpdatedBy.ToString() + "";
                // TaxFilingFK can be null after the create step; a null nullable prints as an
                // empty string, giving ",TaxFilingFK:" with no value.
                body += ",TaxFilingFK:" + x.TaxFilingFK.ToString() + "";
                body += ",IncomeSourceFK:" + x.IncomeSourceFK.ToString() + "";
                body += ",TaxableItemFK:" + x.TaxableItemFK.ToString() + "";
                // Currency is added only when CurrencyFK is set, as ID and name joined by a dash,
                // e.g. ID 4 named USD gives ",CurrencyFK:4-USD"; it reads the name from
                // CurrencyCurrencyFK.
                if (x.CurrencyFK != null) body += ",CurrencyFK:" + x.CurrencyFK.ToString() + "-" + x.CurrencyCurrencyFK.CurrencyName  + "";
                // Amounts use the "0.00" format, so 1234.5 is written as "1234.50".
                body += ",TaxableAmount:" + x.TaxableAmount.ToString("0.00") + "";
                body += ",TaxPayableAmount:" + x.TaxPayableAmount.ToString("0.00") + "";
                // The due date is written as two-digit day, abbreviated month name and four-digit
                // year, using the current culture's month names.
                body += ",PayableDueDate:" + x.PayableDueDate.ToString("dd MMM yyyy") + "";
                if (x.BillDetailsFK != null) body += ",BillDetailsFK:" + x.BillDetailsFK.Value.ToString("0.00") + "";
                // SysRef is included only when it is not null.
                if (x.SysRef != null) body += ",SysRef:" + x.SysRef + "";
                string emailTo = emailAdd;

                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailTo, userEmail, "", "", body, "NOTIFICATION FROM " + clientName.ToUpper() + " - TaxFilingDetails"
                , true, "", new string[] { });
            }
            
            if (number != "")
            {
                await SendSMS(number, "New Notification from " + clientName + ". Please Check Mail.", "", "", "", "");
            }

            return;
        }

        public static async Task MultipleCreateTaxFilingDetails(List<TaxFilingDetails> xlst, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) try { TaxFilingDetailsRepository._MultipleCreateTaxFilingDetails(xlst); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Edit) try { TaxFilingDetailsRepository._MultipleEditTaxFilingDetails(xlst); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Delete) try { TaxFilingDetailsRepository._MultipleDeleteTaxFilingDetails(xlst); } catch (Exception e) { AddError(e.Message); throw e; }
            return;
        }


        //TaxFilingPaymentsDetails


        public static async Task TaxFilingPaymentsDetails_AlertAfterPost(TaxFilingPaymentsDetails x, CrudAction crudAction)
        {
        }


        /// <summary>
        /// Creates a payment line and sets SysRef to "Auto" plus the repository's return value;
        /// Edit and Delete use the record's own methods, with the same AddError-then-rethrow
        /// pattern.
        /// </summary>
        public static async Task CreateTaxFilingPaymentsDetails(TaxFilingPaymentsDetails x, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) try { x.SysRef = "Auto" + TaxFilingPaymentsDetailsRepository._CreateTaxFilingPaymentsDetails(x); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Edit) try { x.TaxFilingPaymentsDetails_Update(); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Delete) try { x.TaxFilingPaymentsDetails_Delete(); } catch (Exception ex) { AddError(ex.Message); throw ex; }

            return;
        }



        static async Task NotifyAfterPost(TaxFilingPaymentsDetails x, CrudAction crudAction, string actionUrl, bool addedFromUrl)
        {
            string clientName = GetClientName();
            string emailAdd = "";
            string number = "";
            (emailAdd, number) = await GetEmailSmsAddress(x._TableName, x.EntryID, emailAdd, number);

            if (emailAdd != "")
            {
                if (crudAction == CrudAction.Create) { CommandEnum pageCommand = string.IsNullOrEmpty(actionUrl) ? CommandEnum.Single : CommandEnum.Index; }
                if (crudAction == CrudAction.Edit) { CommandEnum pageCommand = string.IsNullOrEmpty(actionUrl) ? CommandEnum.Single : CommandEnum.Index; }
                if (crudAction == CrudAction.Delete) { CommandEnum pageCommand = string.IsNullOrEmpty(actionUrl) ? CommandEnum.Single : CommandEnum.Index; }


                string body = "";
                // string.Join with a single string returns it unchanged, so the body starts
                // "view[parameters=_TableName:TaxFilingPaymentsDetails,EntryID:" followed by the
                // entry ID.
                body = "view[parameters=" + string.Join(",", "_TableName:TaxFilingPaymentsDetails,EntryID:" + x.EntryID.ToString() + "");
                if (crudAction == CrudAction.Create) body += ",_CreatedBy:" + x.CreatedBy.ToString() + "";
                if (crudAction == CrudAction.Edit) body += ",_EditedBy:" + x.UpdatedBy.ToString() + "";
                if (crudAction == CrudAction.Delete) body += ",_DeletedBy:" + x.UpdatedBy.ToString() + "";
                body += ",TaxFilingFK:" + x.TaxFilingFK.ToString() + "";
                body += ",AmountPaid:" + x.AmountPaid.ToString("0.00") + "";
                if (x.CurrencyFK != null) body += ",CurrencyFK:" + x.CurrencyFK.ToString() + "-" + x.CurrencyCurrencyFK.CurrencyName  + "";
                // AmountPaidDateTime is written as a date only; the time part is dropped by the
                // "dd MMM yyyy" format.
                body += ",AmountPaidDateTime:" + x.AmountPaidDateTime.ToString("dd MMM yyyy") + "";
                body += ",ChequeBank:" + x.ChequeBank + "";
                // Exported is added only when it is not null, but the closing "]" is appended in
                // every case, because the second statement on this line is outside the if.
                if (x.Exported != null) body += ",Exported:" + x.Exported + ""; body += "]";
                string emailTo = emailAdd;

                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailTo, userEmail, "", "", body, "NOTIFICATION FROM " + clientName.ToUpper() + " - TaxFilingPaymentsDetails"
                , true, "", new string[] { });
            }
            
            if (number != "")
            {
                // Same prompt-only SMS as the other record kinds, sent whenever a number was
                // returned.
                await SendSMS(number, "New Notification from " + clientName + ". Please Check Mail.", "", "", "", "");
            }

            return;
        }

        public static async Task MultipleCreateTaxFilingPaymentsDetails(List<TaxFilingPaymentsDetails> xlst, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) try { TaxFilingPaymentsDetailsRepository._MultipleCreateTaxFilingPaymentsDetails(xlst); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Edit) try { TaxFilingPaymentsDetailsRepository._MultipleEditTaxFilingPaymentsDetails(xlst); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Delete) try { TaxFilingPaymentsDetailsRepository._MultipleDeleteTaxFilingPaymentsDetails(xlst); } catch (Exception e) { AddError(e.Message); throw e; }
            return;
        }

        //TaxFilingParties

        public static async Task CreateTaxFilingParties(TaxFilingParties x, CrudAction crudAction)
        {
            // Unlike the other creates, SysRef is not set from the repository call.
            if (crudAction == CrudAction.Create) try { TaxFilingPartiesRepository._CreateTaxFilingParties(x); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Edit) try { x.TaxFilingParties_Update(); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Delete) try { x.TaxFilingParties_Delete(); } catch (Exception ex) { AddError(ex.Message); throw ex; }
            // Customer validation runs after whichever branch ran, Delete included, and also for
            // an action outside the three; it is skipped only when a branch threw.
            await CommonBusinessLogic.ValidateCustomer(x.CustomerFilingPartyFK);

            return;
        }


        /// <summary>
        /// The body reports the party's filing, party and role keys, plus SysRef when one is
        /// present.
        /// </summary>
        static async Task NotifyAfterPost(TaxFilingParties x, CrudAction crudAction, string actionUrl, bool addedFromUrl)
        {
            string clientName = GetClientName();
            string emailAdd = "";
            string number = "";
            (emailAdd, number) = await GetEmailSmsAddress(x._TableName, x.EntryID, emailAdd, number);

            if (emailAdd != "")
            {
                if (crudAction == CrudAction.Create) { CommandEnum pageCommand = string.IsNullOrEmpty(actionUrl) ? CommandEnum.Single : CommandEnum.Index; }
                if (crudAction == CrudAction.Edit) { CommandEnum pageCommand = string.IsNullOrEmpty(actionUrl) ? CommandEnum.Single : CommandEnum.Index; }
                if (crudAction == CrudAction.Delete) { CommandEnum pageCommand = string.IsNullOrEmpty(actionUrl) ? CommandEnum.Single : CommandEnum.Index; }


                string body = "view[parameters=_TableName:TaxFilingParties";
                body += ",EntryID:" + x.EntryID.ToString() + "";
                if (crudAction == CrudAction.Create) body += ",_CreatedBy:" + x.CreatedBy.ToString() + "";
                if (crudAction == CrudAction.Edit) body += ",_EditedBy:" + x.UpdatedBy.ToString() + "";
                if (crudAction == CrudAction.Delete) body += ",_DeletedBy:" + x.UpdatedBy.ToString() + "";
                // These foreign keys are written with ToString, so any null among them appears as
                // an empty value after its key.
                body += ",TaxFilingFK:" + x.TaxFilingFK.ToString() + "";
                body += ",FilingPartyFK:" + x.FilingPartyFK.ToString() + "";
                body += ",FilingRoleFK:" + x.FilingRoleFK.ToString() + "";
                if (x.SysRef != null) body += ",SysRef:" + x.SysRef + "";
                string emailTo = emailAdd;

                // The current user's email is fetched only when a notification address exists,
                // just before sending.
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailTo, userEmail, "", "", body, "NOTIFICATION FROM " + clientName.ToUpper() + " - TaxFilingParties"
                , true, "", new string[] { });
            }
            
            if (number != "")
            {
                await SendSMS(number, "New Notification from " + clientName + ". Please Check Mail.", "", "", "", "");
            }

            return;
        }

        /// <summary>
        /// The bulk path does not call ValidateCustomer, so customer validation happens only
        /// through the single-record CreateTaxFilingParties.
        /// </summary>
        public static async Task MultipleCreateTaxFilingParties(List<TaxFilingParties> xlst, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) try { TaxFilingPartiesRepository._MultipleCreateTaxFilingParties(xlst); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Edit) try { TaxFilingPartiesRepository._MultipleEditTaxFilingParties(xlst); } catch (Exception e) { AddError(e.Message); throw e; }
            if (crudAction == CrudAction.Delete) try { TaxFilingPartiesRepository._MultipleDeleteTaxFilingParties(xlst); } catch (Exception e) { AddError(e.Message); throw e; }
            return;
        }


    }
}
