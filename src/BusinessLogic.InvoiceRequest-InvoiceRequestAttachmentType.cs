/*
 * Validation and notification hooks for invoice requests, their attachments and attachment types,
 * as parts of the shared BusinessLogic class. ValidateInvoiceRequestAsync checks access, checks
 * that the RCM setting is on, and checks the amount against the job's released orders and the
 * yearly budget; it also checks the settlement date and, on create, the requester's open requests.
 * Each failed check throws an Exception with a user-facing message. The request's NotifyAfterPost
 * builds an HTML summary with processing actions and attachment links, then mails it; SMS goes out
 * separately. The attachment's NotifyAfterPost hands the email to its parent request's
 * notification.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The checks run in order and the first failure throws, so nothing later is evaluated; the
        /// caller is expected to stop the save on any exception.
        /// </summary>
        public static async Task ValidateInvoiceRequestAsync(InvoiceRequest invoiceRequest, MyCode.Utils.CrudAction crudAction)
        {
            //VALIDATE ACCOUNT ACCESS(I.E. CAPTAIN/GM...)
            await CommonBusinessLogic.ValidateEmployee();
            //VALIDATE ACCESS FOR EMPLOYEE BEING REQUESTED
            await CommonBusinessLogic.ValidateEmployee(invoiceRequest.EmployeeRequestedBy);
            //ONLY RCM PROCESS NEEDED FOR NOW
            if (!CommonBusinessLogic.UseEbsRcmEmailForAbcClient())
            {
				throw new Exception("RCM process is not yet enabled on this system, please contact administrator...");
            }

			//REQUEST AMOUNT SHOULD BE VALID AGAINST OTHER REQUESTS + BUDGET
			var invoiceRequests = await MyCode.Utils.GetDTAsync("List^InvoiceRequest^DataType^HD^PageSize^50000^PageSort^InvoiceRequestPK^JobFK^" + invoiceRequest.JobFK.ToString(), false, "", "");
			if (invoiceRequests == null || invoiceRequests.Rows.Count == 0)
			{
				throw new Exception("There is no released orders for this project at the moment.");
			}

			decimal releasedOrderTotal = 0.00M;
			// Rows with a DBNull RequestedAmount are skipped, so they add nothing to the released
			// total.
			foreach (DataRow invoiceEntry in invoiceRequests.Rows)
			{
				if (DBNull.Value != invoiceEntry["RequestedAmount"]) releasedOrderTotal += Convert.ToDecimal(invoiceEntry["RequestedAmount"].ToString());
			}


			// Starts from this request's amount, then adds requests for the same job whose EntryID
			// matches this one. For example, a new 300 plus an existing 200 gives 500.
			decimal totalRequestsAmount = invoiceRequest.RequestedAmount;
			var invoiceRequestsAll = await DTO.InvoiceRequest($"List^InvoiceRequest^DataType^HD^PageSize^50000^PageSort^InvoiceRequestPK^JobFK^{invoiceRequest.JobFK.ToString()}^EntryID^{invoiceRequest.EntryID.ToString()}");
			foreach (InvoiceRequest entry in invoiceRequestsAll)
			{
				totalRequestsAmount += entry.RequestedAmount;
			}

			// Passes when the released total is at least the summed request amount: with 1000
			// released and 500 requested, it passes; with 400 released, it throws.
			if (releasedOrderTotal < totalRequestsAmount)
			{
				throw new Exception("Requested Amount: " + releasedOrderTotal.ToString() + " is over extending released order budget: " + totalRequestsAmount.ToString()
									+ " for project #" + invoiceRequest.JobFK.ToString() + "/" + invoiceRequest.JobJobFK.JobName);
			}

			
			//REQUEST AMOUNT SHOULD BE VALID AGAINST OTHER REQUESTS + BUDGET
			var budgetList = await invoiceRequest.JobJobFK.BudgetJobFKs("List^Budget^Year^" + invoiceRequest.RequestDate.Year.ToString());
			// A job with no budget rows for the request date's year throws before any totals are
			// compared.
			if (budgetList == null || budgetList.Count == 0)
			{
				throw new Exception("Budget for " + invoiceRequest.JobJobFK.JobName + " & year " + invoiceRequest.RequestDate.Year.ToString());
			}
			decimal budgetAmount = 0.00M;
			// MonthBudget values are cast to decimal and summed into a yearly total; twelve months
			// of 100 give 1200.
			foreach (Budget budgetEntry in budgetList)
			{
				budgetAmount += (decimal)budgetEntry.MonthBudget;
			}

			// The yearly budget must cover the released order total, so 1200 against 1000 passes
			// and 900 against 1000 throws.
			if (budgetAmount < releasedOrderTotal)
			{
				throw new Exception("Request Amount: " + budgetAmount.ToString()
									+ " is over projected budget for year: " + invoiceRequest.RequestDate.Year.ToString()
									+ " with total request amount: " + releasedOrderTotal.ToString() 
									+ " for project: " + invoiceRequest.JobJobFK.JobName);
			}

            if (invoiceRequest.ExpectedSettlementDate == null) throw new Exception("Expected Settlement Date is empty.");
            // The limit is measured from the server clock at validation time, so a date exactly 30
            // days out can pass one moment and fail the next.
            if (invoiceRequest.ExpectedSettlementDate > DateTime.Now.AddDays(30)) throw new Exception("Expected Settlement Date is more than 30 days.");
            // Only creation checks the requester's other requests, so edits and deletes skip these
            // two lookups.
            if (crudAction == MyCode.Utils.CrudAction.Create)
            {
				var pendingInvoiceRequests = await DTO.InvoiceRequest("List^InvoiceRequest^employeerequestedby^" + invoiceRequest.RequestedBy.ToString());
                // Any returned request for this requester, whatever its status, blocks a new one.
                if (pendingInvoiceRequests != null && pendingInvoiceRequests.Count > 0)
                {
                    throw new Exception("There is a pending an Invoice Request  applications. Please settle your pending loan application first...");
                }
				// A second lookup narrows to Approved requests for the same requester; any match
				// also blocks creation.
				var invoiceRequestsApproved = await DTO.InvoiceRequest("List^InvoiceRequest^Status^Approved^employeerequestedby^" + invoiceRequest.RequestedBy.ToString());
				if (invoiceRequestsApproved != null && invoiceRequestsApproved.Count > 0)
                {
                    throw new Exception("You have an approved loan. Please settle your pending loan application first...");
                }

				pendingInvoiceRequests = null;
				invoiceRequestsApproved = null;

            }
        }
        /// <summary>
        /// Resolves the subscriber email and mobile for this request's table and entry, then sends
        /// the email and the SMS independently, so either, both or neither may go out.
        /// </summary>
        public static async Task NotifyAfterPost(InvoiceRequest invoiceRequest, MyCode.Utils.CrudAction crudAction, string clientIDNo, bool useEmail)
        {
            //GET SUBSCRIBER'S EMAIL OR MOBILE
            string clientName = MyCode.Utils.GetClientName();
			string email = "";
            string mobile = "";
            (email, mobile) = await MyCode.Utils.GetEmailSmsAddress(invoiceRequest._TableName, invoiceRequest.EntryID, email, mobile);
            //SEND MAIL=========================================================
            if (email != "")
            {
                // Free-text fields are HTML-encoded before they go into the message body; numbers
                // and dates are formatted and not encoded.
                string singleMessage = "<span style=\"font-size:16px;\">Invoice request operation </span>";
                //ADD DETAILS TO EMAIL
                singleMessage += "<br/>Invoice Request ID: = " + invoiceRequest.EntryID.ToString() + "<br/>";
                // Only one of the three operator lines is added, depending on the action; create
                // reports CreatedBy, while edit and delete both report UpdatedBy.
                if (crudAction == MyCode.Utils.CrudAction.Create) singleMessage += "Operator: = " + HttpUtility.HtmlEncode(invoiceRequest.CreatedBy.ToString()) + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) singleMessage += "Updated By: = " + HttpUtility.HtmlEncode(invoiceRequest.UpdatedBy.ToString()) + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) singleMessage += "Deleted By: = " + HttpUtility.HtmlEncode(invoiceRequest.UpdatedBy.ToString()) + "<br/>";
                singleMessage += "IsForEmployee: = " + invoiceRequest.IsForEmployee.ToString() + "<br/>";
                singleMessage += "RequestRef: = " + HttpUtility.HtmlEncode(invoiceRequest.RequestRef) + "<br/>";
                singleMessage += "RequestDate: = " + invoiceRequest.RequestDate.ToString("dd-MMM-yyyy") + "<br/>";
                singleMessage += "RequestedAmount: = " + invoiceRequest.RequestedAmount.ToString("#,0.00") + "<br/>";
                // The currency line appears only when a currency is set, and it then reads the
                // related currency's name.
                if (invoiceRequest.CurrencyFK != null) singleMessage += "Currency: = " + invoiceRequest.CurrencyFK.ToString() + "/" + HttpUtility.HtmlEncode(invoiceRequest.CurrencyCurrencyFK.CurrencyName) + "<br/>";
                GLChart GLAccount = invoiceRequest.GLChartAccountChartFK;
                singleMessage += "GLAccount: = " + invoiceRequest.AccountChartFK.ToString() + " - " + HttpUtility.HtmlEncode(GLAccount.AccountName) + "<br/>";
                singleMessage += "Job: = " + invoiceRequest.JobFK.ToString() + " - " + HttpUtility.HtmlEncode(invoiceRequest.JobJobFK.JobName) + "<br/>";
                singleMessage += "EmployeeRequestedBy: = " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(invoiceRequest.EmployeeRequestedBy)) + "<br/>";
                if (invoiceRequest.Purpose != null) singleMessage += "Purpose: = " + HttpUtility.HtmlEncode(invoiceRequest.Purpose) + "<br/>";
                if (invoiceRequest.SysRef != null) singleMessage += "SysRef: = " + HttpUtility.HtmlEncode(invoiceRequest.SysRef) + "<br/>";
                if (invoiceRequest.ExpectedSettlementDate != null) singleMessage += "ExpectedSettlementDate: = " + Convert.ToDateTime(invoiceRequest.ExpectedSettlementDate).ToString("dd-MMM-yyyy") + "<br/>";
                
                singleMessage += "<br/>";
				// Processing actions for this request are reduced to four columns and rendered as
				// an HTML table by the shared helper.
				var invoiceRequestProcessingActions = await DTO.InvoiceRequestProcessingAction("List^InvoiceRequestProcessingAction^InvoiceRequestFK^" + invoiceRequest.EntryID.ToString());
				var invoiceRequestProcessingActionsList = invoiceRequestProcessingActions.Select(a => new { a.ActionerType, a.ApplicationUser, a.ActionerPosition, a.ActionRemarks });
				singleMessage += MyCode.Utils.HtmlTableFromList(invoiceRequestProcessingActionsList,"20%", "center");
				singleMessage += "<br/>";
				//PUSH ATTACHMENT //CONVERT URL TO HTML SERIAL
				ICollection<InvoiceRequestAttachment> invoiceRequestAttachments = await invoiceRequest.InvoiceRequestAttachmentInvoiceRequestFKs("CheckRequestPreviousColumns");
				// Links are added only when attachment records exist and the client's folder for
				// this request exists on disk.
				if (invoiceRequestAttachments.Any())
                {
                    invoiceRequestAttachments = null;
                    // The folder is the client's name plus the request EntryID under DataFilesI in
                    // the web root.
                    string powerBiFolderPath = HttpContext.Current.Server.MapPath("~/DataFilesI/" + clientName + "/" + invoiceRequest.EntryID.ToString());
                    if (Directory.Exists(powerBiFolderPath))
                    {
                        singleMessage += "<br/>Invoice Attachment include: <br/>";
                        string baseUrlPath = HttpContext.Current.Server.MapPath("~/");
                        string baseHostPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        // Turns the physical folder path into a URL by swapping the web root path
                        // for the request's scheme and authority and turning backslashes into
                        // forward slashes.
                        string powerBiUrlPath = powerBiFolderPath.Replace(baseUrlPath, baseHostPath).Replace("\\", "/");
						ICollection<InvoiceRequestAttachment> fileAttachments = await invoiceRequest.InvoiceRequestAttachmentInvoiceRequestFKs("CheckRequestPreviousColumns");
						foreach (InvoiceRequestAttachment entry in fileAttachments)
						{							
                            // Null entries and records whose file is not in the folder are
                            // skipped, so only files present on disk get a link.
                            if (entry == null || System.IO.File.Exists(System.IO.Path.Combine(powerBiFolderPath,entry.Filename))==false) continue;
                            // UrlEncode writes spaces as plus signs, which a path segment would
                            // keep as literal pluses, so they are changed to %20; a file named "a
                            // b.pdf" becomes "a%20b.pdf".
                            string powerBiUrlPath2 = powerBiUrlPath + "/" + HttpUtility.UrlEncode(entry.Filename).Replace("+", "%20");
                            singleMessage += "<a style=\"font-size: 10pt;\" href=\"" + powerBiUrlPath2 + "\">" + powerBiUrlPath2 + "</a><br/>";
                        }
                    }
                    
                }
				string userEmail = await CommonBusinessLogic.GetUserEmail();
				// The mail goes to the resolved subscriber address and uses the signed-in user's
				// email as the second argument.
				await MyCode.Utils.SendMail(email, userEmail, "", "", singleMessage, "New Invoice Request Operation @ " + clientName.ToUpper() + " System", true, "");
            }
			//SEND MAIL===========================================
			//SEND SMS
			if (mobile != "")
            {
                // The SMS is a fixed short notice with no request details, and it is sent whether
                // or not an email was sent.
                await MyCode.Utils.SendSMS(mobile, "Modified Invoice Request @ " + clientName + ".", "", "null", "", "");
            }
            //SEND SMS
        }
        public static async Task ValidateInvoiceRequestAttachmentAsync(InvoiceRequestAttachment invoiceRequestAttachment, MyCode.Utils.CrudAction crudAction)
        {
            if (crudAction == MyCode.Utils.CrudAction.Create) { }
            //===========================================
            if (crudAction == MyCode.Utils.CrudAction.Edit) {}
            //===========================================
            if (crudAction == MyCode.Utils.CrudAction.Delete) {}
        }
        /// <summary>
        /// Attachment changes send no mail of their own: when the attachment has an email
        /// subscriber and a parent request, the parent's notification runs. It then resolves its
        /// own addresses from the parent's table and EntryID, so its mail and SMS go to the
        /// parent's subscribers.
        /// </summary>
        public static async Task NotifyAfterPost(InvoiceRequestAttachment invoiceRequestAttachment, MyCode.Utils.CrudAction crudAction, string clientIDNo, bool useEmail)
        {
            //GET SUBSCRIBER'S EMAIL OR MOBILE
            string clientName = MyCode.Utils.GetClientName();
			string email = "";
            string mobile = "";
            (email, mobile) = await MyCode.Utils.GetEmailSmsAddress(invoiceRequestAttachment._TableName, invoiceRequestAttachment.EntryID, email, mobile);
            //SEND MAIL
            if (email != "")
            {
                // A parent key of zero or less means there is no request to report on, so no email
                // goes out.
                if (invoiceRequestAttachment.InvoiceRequestFK > 0)
                {
                    await BusinessLogic.NotifyAfterPost(invoiceRequestAttachment.InvoiceRequestInvoiceRequestFK, crudAction, clientIDNo, useEmail);
                }
            }
            //SEND SMS
            if (mobile != "")
            {
                // The attachment's own mobile subscriber gets a separate fixed notice.
                await MyCode.Utils.SendSMS(mobile, "Modified Invoice Request Attachment @ " + clientName + ".", "", "null", "", "");
            }
            //SEND SMS
        }
        public static async Task ValidateInvoiceRequestAttachmentTypeAsync(InvoiceRequestAttachmentType invoiceRequestAttachmentType, MyCode.Utils.CrudAction crudAction)
        {
            if (crudAction == MyCode.Utils.CrudAction.Create) { }
            //===========================================
            if (crudAction == MyCode.Utils.CrudAction.Edit) {}
            //===========================================
            if (crudAction == MyCode.Utils.CrudAction.Delete) {}
        }
    }
}
