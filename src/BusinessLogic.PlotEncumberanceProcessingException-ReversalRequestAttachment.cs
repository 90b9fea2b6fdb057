using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(PlotEncumberanceProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string smallContent = "";
            string bigContent = "";
            string subject = "";
            // responseBody and receipientType are fixed here, so on "create" the code always takes
            // the Transfer and Agent branches.
            string responseBody = "Transfer";
            string receipientType = "Agent";
            string strFromUserId = "";
            ErpWeb.Services.Models.User recipient = new Models.User();
            //send email
            string emailBody = await NotificationServices.GetEmailMessage(LoginServices.GetCurrentMember().MemberID);



            switch (action.ToString().ToLower())
            {

                case "create":
                    strFromUserId = await GeneralServices.GetValueFromDBAsync("SELECT userId FROM UserMember WHERE memberID = @memberID", new { memberID = cc.FromMemberId });
                    switch (responseBody)
                    {
                        case "Transfer":
                            #region Notifications
                            switch (receipientType)
                            {
                                case "Agent":
                                    // On the Agent branch the recipient is the signed-in member
                                    // and user, not a member loaded from the database.
                                    recipient.MemberId = LoginServices.GetCurrentMember().MemberID;
                                    recipient.UserId = LoginServices.GetCurrentUser().UserId;
                                    smallContent = $"<div>Waiting confirmation from.{recipient.MemberName}</div>";
                                    bigContent = $"A Transaction (JVID:{cc.TransactionId}) has been successfully  initiated at your partner - {cc.FromMemberName} -for your signature approval.<br /> Kindly make follow up on it for a successful encumbrance process.";
                                    break;
                                case "Customer":
                                    recipient = await GeneralServices.GetObjectAsync<ErpWeb.Services.Models.User>("SELECT mu.userId UserId, mu.memberID MemberId, COALESCE(mm.memberName, '')  MemberName FROM UserMember mu INNER JOIN Member_ mm ON mu.memberID = mm.memberID WHERE mu.memberID = @memberID", new { memberID = cc.ToMemberId });
                                    smallContent = $"<div>New encumberance transaction</div>";
                                    bigContent = $"A Transaction (JVID:{cc.TransactionId}) has been successfully initiated by {cc.FromMemberName}  for your Transaction owner approval.<br /> Kindly make follow up on it for a successful conveyance process.";
                                    break;
                            }
                            subject = $"New Conveyance Transaction ID:{cc.TransactionId}";
                            // The in-app notice and the email are queued only when the sending
                            // member has a linked user id. If there is none, nothing is sent and
                            // no error is raised.
                            if (strFromUserId != null && strFromUserId != "")
                            {
                                MyNotification.New(strFromUserId,"PLOT_ENCUMBRANCE", "ERP_Plot_Encumbrance", cc.PlotEncumberanceId.ToString(), smallContent, cc.Remarks, null, recipient.UserId);
                                EmailMessageHelpers.QueueForSending(
                                subject: subject,
                                body: emailBody.Replace("--BigContent--", bigContent).Replace("--Subject--", subject),
                                strFrom: AppUser.MemberEmail,
                                strTo: recipient.MemberName + "<" + await Utility.GetEmailOfUser(recipient.UserId) + ">",
                                strCC: null,
                                strBcc: null,
                                strAttachments: null,
                                notificationId: null,
                                priority: "Normal",
                                smtpServer: null,
                                recipientId: new List<string>() { recipient.UserId },
                                entityName: mytable[cc.GetType().Name],
                                entityPkId: cc.PlotEncumberanceId.ToString(),
                                notificationSource: "PLOT_ENCUMBRANCE",
                                notificationCategory: "Plot_Encumberance_TransferNoticed",
                                sourceMemberId: null);
                            }
                           
                            break;
                        case "Transfer+1 account":
                            break;
                    }


                    #endregion
                    break;
                case "write-off":
                    break;
                case "processingawaitingapproval":
                    break;
                case "reject":
                    // Clearing responseBody on reject has no effect after this point, because the
                    // switch that reads it is in the create branch.
                    responseBody = "";
                    break;
                case "pay":
                    break;
                case "cancel":
                    break;
                case "close":
                    break;
                case "initiate":

                    break;

            }


        }

        public static async Task ValidateBeforePost(PlotOwnerShipProcessingException cc, CrudAction action)
        {

            PlotOwnerShipChange ownershipattempt = null;
            PlotOwnerShipChange nonCompleted = null;
            PlotOwnerShipChange confirmed = null;
            PlotOwnerShipChange processing = null;
            int targetOwnershipTypeId = 0;
            string strInitializedBy = "";
            // The debt check runs before every other rule, so an indebted member gets the debt
            // message and no other validation.
            var totalDebt = await GeneralServices.GetValueFromDBAsync("SELECT (SELECT dbo.TotalDebt(@fromMemberId)) ", new { fromMemberId = cc.FromMemberId.ToString() });
            var alldebts = await GeneralServices.GetValueFromDBAsync("SELECT * FROM QUERYMEMBERDEBTS where memberid= @fromMemberId and Total> 0", new { fromMemberId = cc.FromMemberId.ToString() });
            //Stop any action from taking place if from member acc isn't full paid
            if (Convert.ToDecimal(totalDebt) > 0)
            {
                await GeneralServices.SetSessionVariable<dynamic>("feedBackExceptionModel", new { alldebts = alldebts });
                throw new GeneralHelpers.ExceptionHandler("The Subscriber has a total debt of " + UI.Money(totalDebt) + " on his/her account.");
            }

            // Ownership types 2 and 5 keep their own id, while 4 and 3 swap (4 becomes 3, 3
            // becomes 4). Any other id, including null, leaves the target at 0, and the
            // audit-field and email-template step below is then skipped.
            if (cc.OwnershipTypeId == 2 || cc.OwnershipTypeId == 5)
            {
                targetOwnershipTypeId = Convert.ToInt32(cc.OwnershipTypeId);
            }

            else if (cc.OwnershipTypeId == 4)
            {
                targetOwnershipTypeId = 3;

            }
            else if (cc.OwnershipTypeId == 3)
            {
                targetOwnershipTypeId = 4;
            }


            //check for any already initialized same entry that isn't confirmed or processing
            ownershipattempt = await GeneralServices.GetObjectAsync<PlotOwnerShipChange>(@"SELECT * FROM Plot_Encumberance WHERE  plotEncumberanceId =@plotOwner", new { plotOwner = cc.PlotOwner.ToString() });
            // The stored request is looked up by plotEncumberanceId using the PlotOwner value.
            // When no row matches, validation stops here with "Site Owner is required".
            if(ownershipattempt is null)
            {
                throw new System.Exception($"Site Owner is required");
            }
            // This check throws only when all of these hold: the stored request is not Confirmed,
            // its Meta is non-null and does not contain "paymentcategory", and the action is
            // "Open". A null Meta never throws here, so a request without Meta passes this check
            // whatever its status.
            if (ownershipattempt !=null&&ownershipattempt.StatusType != ownershipattempt.GetType().GetProperty("StatusType").CastTo<Workflowactiontype>( "Confirmed") && (ownershipattempt.Meta is null ? false : (!ownershipattempt.Meta.Contains("paymentcategory") && action.ToString() == "Open")))
            {
                await GeneralServices.SetSessionVariable<dynamic>("feedBackExceptionModel", new { ownershipattempt = ownershipattempt });
                throw new GeneralHelpers.ExceptionHandler(ownershipattempt.Status + @" Request found by: " + ownershipattempt.AddedByName + @" on: "
                        + ownershipattempt.AddedBy + @" <br/>Transaction id: " + ownershipattempt.TransactionId);
            }
            //check for any already initialized vary entry that isn't confirmed or processing
            if (ownershipattempt is null)
            {
                 nonCompleted = await GeneralServices.GetObjectAsync<PlotOwnerShipChange>(@"SELECT * from Plot_Encumberance where  targetOwnershipTypeId = @ownershipTypeId and  (plotOwner=@plotOwner or fromMemberId = @fromMemberId) and upper(status) NOT IN ('CONFIRMED' ,'PROCESSING')", new { ownershipTypeId = (cc.OwnershipTypeId ?? 0), plotOwner = cc.PlotOwner, fromMemberId = cc.FromMemberId });
            }
            if (nonCompleted != null)
            {
                await GeneralServices.SetSessionVariable<dynamic>("feedBackExceptionModel", new { ownershipattempt = nonCompleted });
                throw new GeneralHelpers.ExceptionHandler(nonCompleted.Status + @" Request found by: " + nonCompleted.AddedByName + @" on: "
                        + nonCompleted.AddedBy + @" <br/>Transaction id: " + nonCompleted.TransactionId);
            }
            if (ownershipattempt == null)
            {
                 confirmed = await GeneralServices.GetObjectAsync<PlotOwnerShipChange>(@"Select * from Plot_Encumberance where fromMemberId = @fromMemberId
                                 and ownershipTypeId = @ownershipTypeId and status = 'Confirmed'
                                 and upper(DateIssued) >= upper(DATEADD(day,-30,CURRENT_TIMESTAMP))        
                                 ", new { fromMemberId = cc.FromMemberId, ownershipTypeId = cc.OwnershipTypeId });

            }
            //check for any confirmed entry in the limit of time defined
            if (confirmed != null)
            {
               await GeneralServices.SetSessionVariable<dynamic>("feedBackExceptionModel", new { ownershipattempt = confirmed });
                throw new GeneralHelpers.ExceptionHandler("There's Confirmed Request of this nature that was made in the last 30 days <br/>Request found by: " + confirmed.AddedByName + @" on: "
                           + Utility.GetDateTimeOfRecord(confirmed.AddedBy) + @" <br/>Transaction id: " + confirmed.TransactionId);
            }

            //check for  processing entry
            if (ownershipattempt == null)
            {
                processing = await GeneralServices.GetObjectAsync<PlotOwnerShipChange>(@"Select * from Plot_Encumberance where fromMemberId = @fromMemberId
                                 and ownershipTypeId = @ownershipTypeId and status = 'Processing'        
                                 ", new { fromMemberId = cc.FromMemberId, ownershipTypeId = cc.OwnershipTypeId });

            }
            if (processing != null)
            {
                await GeneralServices.SetSessionVariable<dynamic>("feedBackExceptionModel", new { ownershipattempt = processing });
                throw new GeneralHelpers.ExceptionHandler(@"A Processing Request has been recognised: Please proceed on this processing request. Transaction id: " + processing.TransactionId);
            }
            // This block runs only when the ownership type mapped to a target above.
            if (targetOwnershipTypeId > 0)
            {
                // If the current user cannot be read, the exception is swallowed and the initiator
                // string stays empty, so an empty AddedBy or ModifiedBy is written instead of
                // failing the save.
                try
                {
                    strInitializedBy = LoginServices.GetCurrentUser().MemberName + "<" + LoginServices.GetCurrentUser().Email + ">";
                }
                catch { }
                // A PlotEncumberanceId of 0 marks a record not yet saved, so it gets AddedBy. A
                // saved record gets ModifiedBy instead. Both values are cut to at most 1000
                // characters.
                if (cc.PlotEncumberanceId == 0)
                {
                    cc.AddedBy = UI.SqlStringChomp(1000, strInitializedBy);
                }
                else
                {
                    cc.ModifiedBy = UI.SqlStringChomp(1000, strInitializedBy);

                    // For target type 5 on a saved record, the linked BeneficiaryOwner rows are
                    // updated right away, before the main record is posted.
                    if (targetOwnershipTypeId == 5)
                    {
                        await GeneralServices.ExecSqlCommandAsync("UPDATE BeneficiaryOwner SET targetOwnershipTypeId=5,isActive=-1 WHERE plotEncumberanceId = " + cc.PlotEncumberanceId.ToString());
                    }
                }
                var emailMessage = await NotificationServices.GetEmailMessage(LoginServices.GetCurrentMember().MemberID);
                // The email template is kept in the session so that a later step of the same
                // request can use it without another lookup.
                await GeneralServices.SetSessionVariable<dynamic>("EmailMessageTemplate", emailMessage);
            }






        }

        public static async Task NotifyAfterPost(PlotOwnerShipProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            PlotOwnerShipChange plotOwnerShipChange = new PlotOwnerShipChange();
       
            //send email
            plotOwnerShipChange = await GeneralServices.GetObjectAsync<PlotOwnerShipChange>(@"SELECT peCharge.AmountDue , pe.plotEncumberanceId , pe.transactionId , pe.ownershipTypeId, pe.msrqsp , pe.plotOwner , pe.toMemberName , pe.last_updated ,pe.paymentRequestId, pe.fromMemberName , pe.status , pe.addedby , pe.modifiedby , pe.adminstatus,  pr.payerName , pr.paymentForbidden FROM Plot_Encumberance pe INNER JOIN PaymentRequest pr ON pe.paymentRequestId = pr.paymentRequestId LEFT JOIN
                            PaymentRequest_Detail peCharge ON pr.PaymentRequestId = peCharge.PaymentRequestId where pe.plotEncumberanceId = " + cc.PlotEncumberanceId);

            string ownershipType = "";
            // Each ownership type id maps to a label for the subject line: 2 is
            // Mortgagor/Mortgage, 3 is Lessee/Lease and 4 is Lessor/Lease. Every other id,
            // including null, is labelled Beneficiary/Owner(s).
            switch (cc.OwnershipTypeId)
            {
                case 2:
                    ownershipType = "Mortgagor/Mortgage";
                    break;
                case 3:
                    ownershipType = "Lessee/Lease";
                    break;
                case 4:
                    ownershipType = "Lessor/Lease";
                    break;
                default:
                    ownershipType = "Beneficiary/Owner(s)";
                    break;
            }

            switch (action.ToString().ToLower())
            {
                case "create":

                    // A payment notice goes out only when all three hold: the status is exactly
                    // "Pending_Payment", payment is not forbidden, and more than zero is due. For
                    // example, a record with 0 due gets no notice.
                    if (plotOwnerShipChange.Status == "Pending_Payment" && plotOwnerShipChange.PaymentForbidden == false &&  plotOwnerShipChange.AmountDue > 0)
                    {
                        Notifications.Queue(
                            source: "PLOT_ENCUMBRANCE",
                            category: "Plot_Encumberance_AwaitingPayment",
                            excludeRoles: null,
                            recipients: new List<MembersForNotification> { new MembersForNotification(
                            MemberID: (string)plotOwnerShipChange.AddedBy,
                            entityName: "ERP_Plot_Encumberance",
                            entityPkId: cc.PlotEncumberanceId.ToString() ) },
                            bigContent: await NotificationServices.GetBigContentForPlotOwnershipChange(plotOwnerShipChange),
                            smallContent: await NotificationServices.GetSmallContentForPlotOwnershipChange(plotOwnerShipChange),
                            links: new Dictionary<string, string>()
                            {
                                { @"ContinueProcess", @"/PlotEncumberance/PlotOwnerShipProcessing?PlotEncumberanceId=" + plotOwnerShipChange.PlotEncumberanceId}
                            },

                            subject: "Land Management Notification[" + await NotificationServices.GetTransactionStatusForPlotOwnerShipChange(plotOwnerShipChange) + "]: " + ownershipType + " of " + cc.PlotOwner, personalMessage: "", notificationSource: "PLOT_ENCUMBRANCE" , 
                            notificationCategory: "Plot_Encumberance_AwaitingPayment",
                            entityName: "ERP_Plot_Encumberance",
                            entityPkId: cc.PlotEncumberanceId.ToString()
                            );
                    }
                
                break;
                case "close":
                    break;
                case "initiate":
                    actionTakenInWorkflow("initPlotEncumbered", ref newUrlPath, ref isPopup);
                    break;

                case "modified":
                   break;

            }
        }

        public static async Task ValidateBeforePost(ReversalRequestProcessingException cc, CrudAction action)
        {
            bool priorComplete = false;
            string completionDate ="";
            // Only the newest reversal of the member is checked, ordered by reversalId descending.
            // Any status other than Confirmed or Rejected blocks a new request.
            var recentReversalId  = (await GeneralHelpers.GetListSQLCommand("SELECT reversalId, status, reversaldate, lastUpdated, addedDate  FROM ReversalRequest WHERE memberid = @memberId order by reversalId desc ", new { memberId = cc.MemberId })).FirstOrDefault();
            if (recentReversalId != null && recentReversalId.status != "Confirmed" && recentReversalId.status != "Rejected" )
            {
                throw new GeneralHelpers.ExceptionHandler("You have a prior reversal transaction initiated on: " + recentReversalId.reversaldate+ " that is yet to be completed");
            }
            //for the sake of effeciency check first if prior month is complete
            priorComplete = cc.PriorMonthComplete;

            // Past the check above, a newest request that exists is either Confirmed or Rejected.
            if (recentReversalId != null)
            {
                // When the prior month is not marked complete, the date of the last update (or the
                // added date if there was no update) is taken. A request with a non-null date
                // therefore always blocks. Convert.ToString of a null date gives "", and that does
                // not block.
                if (!priorComplete)
                {
                    completionDate = Convert.ToString(recentReversalId.lastUpdated == null ? recentReversalId.addedDate : recentReversalId.lastUpdated);

                }
                else
                {
                    // When the prior month is complete, only a request finished within the last 32
                    // days blocks. For example, on day 40, a request finished on day 10 (30 days
                    // back) blocks, while one finished on day 5 (35 days back) does not.
                    if ((recentReversalId.status.ToString() == "Confirmed" || recentReversalId.status.ToString() == "Rejected") && (DateTime.Now.AddDays(-32.0) <= (recentReversalId.lastUpdated == null ? recentReversalId.addedDate : recentReversalId.lastUpdated)))
                    {
                        completionDate = Convert.ToString((recentReversalId.lastUpdated == null ? recentReversalId.addedDate : recentReversalId.lastUpdated));
                      
                    }
                }
            }

   
            // The two messages differ only by whether the prior month was flagged complete. In
            // both cases a non-empty completionDate is what stops the request.
            if (!priorComplete && completionDate != "")
            {
                throw new GeneralHelpers.ExceptionHandler("You have a prior reversal transaction initiated on: " + recentReversalId.reversaldate + " that is yet to be completed, hence you cannot initiate a new reversal request. Kindly contact management"); ;
            }
          
            //notify the user that his else transaction is still on as they cannot have more than one
            if (priorComplete && completionDate != "")
            {
                //notify the user that his else transaction is still on as they cannot have more than one
                throw new GeneralHelpers.ExceptionHandler("You have a prior reversal transaction initiated on: " + ("" + completionDate) + " that was within the last 3days, hence you cannot initiate a new reversal request just yet. Kindly wait for 3days before initiating another one");

            }
        }

        public static async Task NotifyAfterPost(ReversalRequestProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {

            // Each row of the query gives one amount, and the rows are summed. For example, a
            // charge balance of 500 and credit of 200 give 700. A null amount counts as 0.
            decimal balanceOnAccount = ((List<dynamic>)await GeneralHelpers.GetListSQLCommand("SELECT dbo.PChargeFromBalanceSum(@receivables) AS amt UNION SELECT [dbo].[CreditSum](@memberId) AS Credit", new { receivables = cc.Receivables, memberId = cc.MemberId })).Sum(p => (decimal)Convert.ToDecimal(p.amt ?? 0));
            // The request is refused when the summed balance is below the requested amount. For
            // example, a balance of 700 against an amount of 800 throws.
            if (balanceOnAccount < cc.Amount)
            {
                throw new GeneralHelpers.ExceptionHandler("A reversal can not be initiated because the subscriber has a total debt balance of: " + UI.Money(balanceOnAccount) + " on his/her account which is less than the debit amount. Kindly advise the subscriber to clear the relevant part and retry again.");
            }


            switch (action.ToString().ToLower())
            {

                case "initiate":
                    actionTakenInWorkflow("initReversalRequest", ref newUrlPath, ref isPopup);
                    break;
            }
        }

        public static async Task ValidateBeforePost(StaffLoanRequestProcessingException cc, CrudAction action)
        {
            // Both counts are scoped to every member linked to the user in AddedBy, not to the
            // signed-in user.
            var numberOfPendingLoanRequest = await GeneralServices.CountQueryWithManualANSI("SELECT COUNT(*) FROM StaffLoanRequest WHERE (status = 'Processing' OR status = 'Ready for Approval') AND memberId IN (SELECT memberId FROM UserMember WHERE userId = @userId)", new { userId = cc.AddedBy });
            var numberOfPendingLoanRepayment = await GeneralServices.CountQueryWithManualANSI("SELECT COUNT(*) FROM StaffLoanRepayments WHERE (status = 'Open' OR status = 'Loan is Active' OR status = 'Waiting Approval') AND memberId IN (SELECT memberId FROM UserMember WHERE userId = @userId)", new { userId = cc.AddedBy });
            // The query returns 0 when the member has an Active repayment, and 1 when the member
            // has any other repayment row. A member with no repayment rows at all also gets 0, and
            // is refused below.
            bool isRepaid = await GeneralServices.GetValueFromDBAsync<bool>(@"SELECT CASE WHEN EXISTS 
            ( SELECT 1 
            FROM StaffLoanRepayments 
            WHERE memberId IN (SELECT memberId FROM UserMember WHERE userId = @currentUserId) " +
            "AND status = 'Active' )  " +
            "THEN 0 " +
            "ELSE  " +
            "CASE WHEN EXISTS  " +
            "( SELECT 1 " +
            "FROM StaffLoanRepayments " +
            "WHERE memberId IN (SELECT memberId FROM UserMember WHERE userId = @currentUserId)) " +
            "THEN 1 ELSE 0 END END", new { currentUserId = LoginServices.GetCurrentUser().UserId, currentMemberId = LoginServices.GetCurrentMember().MemberID }); 

            // Any open, active or waiting repayment blocks a new request. Pending requests block
            // only when there are two or more, so one pending request is still allowed.
            if (numberOfPendingLoanRepayment >= 1)
            {
                throw new GeneralHelpers.ExceptionHandler("You have an active Loan being repaid and so cannot open another loan request ");
            }
            else if (numberOfPendingLoanRequest > 1)
            {
                throw new GeneralHelpers.ExceptionHandler("You have more than 1 loan requests waiting for approval or disbursement. Kindly contact the administrator to approved or disapprove the ongoing ones for you to continue.");
            }

            if (!isRepaid)
            {
                throw new GeneralHelpers.ExceptionHandler("You have a staff loan attemp which isn't fully paid");
            }
        }

        public static async Task NotifyAfterPost(StaffLoanRequestProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action.ToString().ToLower())
            {
                case "create":
                    actionTakenInWorkflow("initStaffLoanRequest", ref newUrlPath, ref isPopup);
                    break;
            }
        }

        public static async Task ValidateBeforePost(TaxAuditProcessingException cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxAuditProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            // Only the first audit row and the first member linked to its PayeId are used. An
            // AuditId with no row makes FirstOrDefault return null before PayeId is read.
            var res = await GeneralServices.GetListSQLCommand("SELECT t.AuditId AuditId, t.DueDate DueDate, t.AddedBy AddedBy, t.AsseementBasisId AsseementBasisId, t.matched Matched, t.MemberId MemberId, t.PayeId PayeId, t.Status Status, t.Outstanding Outstanding, t.PaymentRequestId PaymentRequestId, t.PenaltyId PenaltyId FROM TaxAudit t WHERE t.AuditId = @auditId", new { auditId = cc.AuditId });
            var dbDT = await GeneralServices.GetObjectListAsync<dynamic>("SELECT u.MemberId FROM UserMember u INNER JOIN TaxPayeAssessment t ON t.MemberId = u.MemberId INNER JOIN TaxPayeDetail p ON p.TaxPayeDetailId = t.PayeDetailId WHERE t.PayeId = " + res.FirstOrDefault().PayeId.ToString());
            // The current user's id, name, member id and role are encrypted into the link, so the
            // page it opens can tell who sent the audit.
            dynamic userInfo = new System.Dynamic.ExpandoObject();

            ((IDictionary<String, Object>)userInfo)["Userid"] = LoginServices.GetCurrentUser().UserId;
            ((IDictionary<String, Object>)userInfo)["Username"] = LoginServices.GetCurrentUser().MemberName;
            ((IDictionary<String, Object>)userInfo)["Memberid"] = LoginServices.GetCurrentMember().MemberID;
            ((IDictionary<String, Object>)userInfo)["Role"] = LoginServices.GetCurrentUser().RoleName;

            var dbDR = dbDT.FirstOrDefault();

            // The link points at SERVER_ADDRESS from the app settings. --BigContent-- is the text
            // each branch puts in place to show as the link.
            string html = @"<style>.lnk{text-decoration: none;color: #0094ff;-webkit-user-select: none;-moz-user-select: none;-ms-user-select: none;}.lnk:active{}.lnk:before{color: white;border-radius: 5px;background-color: #0094ff;padding: 5px;box-shadow: 2px 2px 2px;cursor: pointer;user-select: none;-moz-user-select: none;-ms-user-select: none;-webkit-user-select: none;}.lnk:hover{transition-delay: .3s;cursor: pointer;color: #003256;font-weight: bold;-webkit-transition: .15s;}.lnk_::before{background-color: #00d2ff;box-shadow: 2px 2px 2px #0094ff;border-radius: 0;}#via:Active{background-color:black;}</style>"
           + @"<a class=""lnk lnk_"" href=""" + ConfigurationSettings.AppSettings["SERVER_ADDRESS"].ToString()
           + "/TaxProcessing/TaxAuditProcessing?AuditId=" + cc.AuditId + "&UserInfo=" + Utility.EncryptObject(userInfo)
           + @""">--BigContent--</a>";

            switch (action.ToString().ToLower())
            {
                case "create":
                    // On create, the notice goes to the member found for the taxpayer's
                    // assessment, as an in-app notice with no popup and no email.
                    MyNotification.SendInApp(userID: dbDR.MemberId,
                                             int_row_head_type: "Tax_Audit",
                                             str_message: @"New Tax Audit has been initialized for the Tax Payee: Kindly complete the process.",
                                              app_encrypted_pk_row: cc.AuditId.ToString(),
                                              subject: "Tax Audit New Notification",
                                              str_informationType: "Others",
                                              priority: "Normal",
                                              popup: false,
                                              email: false,
                                              smtpserver: AppSettings.lookup("SMTP_SERVER"),
                                              entityName: "TaxAudit",
                                              entityPkId: cc.AuditId.ToString(),
                                              recipientId: dbDR.MemberId,
                                              memberName: await GeneralHelpers.GetValueFromDBAsync($"SELECT memberName from Member_ where memberID={dbDR.MemberId}"),
                                              Link: html.Replace("--BigContent--", "New Tax Audit has been initialized, you need to audit now"));
                    break;
                case "edit":
                    // On edit, the notice goes back to the signed-in user as a record of the
                    // change.
                    MyNotification.SendInApp(userID: LoginServices.GetCurrentUser().UserId,
                                              int_row_head_type: "Tax_Audit",
                                              str_message: $"You have modified an audit Record ID={dbDR.AuditId}",
                                              app_encrypted_pk_row: cc.AuditId.ToString(),
                                              subject: "Tax Audit Modified",
                                              str_informationType: "Others",
                                              priority: "Normal",
                                              popup: false,
                                              email: false,
                                              smtpserver: AppSettings.lookup("SMTP_SERVER"),
                                              entityName: "TaxAudit",
                                              entityPkId: cc.AuditId.ToString(),
                                              recipientId: LoginServices.GetCurrentUser().UserId,
                                              memberName: LoginServices.GetCurrentMember().MemberName,
                                              Link: $"You have modified an audit Record ID={dbDR.AuditId}");
                    break;
                case "postandaccept":
                    break;
                case "postandapprove":
                    actionTakenInWorkflow("updateTaxAudit", ref newUrlPath, ref isPopup);

                    break;
                case "postandreject":
                    break;
            }
        }

        public static async Task ValidateBeforePost(TaxFilingProcessingException cc, CrudAction action)
        {
            var mdl = cc;
            // PayeId is passed as a string, and only the first matching assessment row is checked.
            var dbDT = await GeneralServices.GetObjectListAsync<dynamic>("SELECT u.MemberId AS UserID, t.Status AS Status FROM UserMember u INNER JOIN TaxPayeAssessment t ON t.MemberId = u.MemberId INNER JOIN TaxPayeDetail p ON p.TaxPayeDetailId = t.PayeDetailId WHERE t.PayeId = @payeId", new { payeId = cc.PayeId.ToString() });
            var taxPayeAssementRecord = dbDT.FirstOrDefault();
            switch (action.ToString().ToLower())
            {
                case "create":
                    // A filing cannot be created while the taxpayer's assessment is still Active.
                    // The whole model goes into the session so the feedback view can show it.
                    if (taxPayeAssementRecord != null && taxPayeAssementRecord.Status == "Active")
                    {
                        var fstDislay = String.Format("Staff " + taxPayeAssementRecord.StaffName + " is still on active employment, hence transaction can not be continued.");
                        await GeneralServices.SetSessionVariable<dynamic>("feedBackExceptionModel", new { fstDislay = mdl });
                        throw new GeneralHelpers.ExceptionHandler(fstDislay);
                    }
                    break;
            }
        }

        public static async Task NotifyAfterPost(TaxFilingProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            // An exception from a workflow step is caught and its message is kept in the session
            // under fstDislay, so a failed workflow step never fails the post that already saved.
            try
            {
                switch (action.ToString().ToLower())
                {
                    case "create":
                        actionTakenInWorkflow("initTaxfillingProcess", ref newUrlPath, ref isPopup);
                        break;
                    case "postandaccept":
                        break;
                    case "postandapprove":
                        actionTakenInWorkflow("waitingapprovalTaxFiling", ref newUrlPath, ref isPopup);
                        break;
                    case "postandreject":
                        break;
                }
            }
            catch (Exception ex)
            {
                await GeneralServices.SetSessionVariable<dynamic>("fstDislay", ex.Message);
            }
        }

        public static async Task ValidateBeforePost(TaxRegistrationProcessing cc, CrudAction action)
        {
            switch (action.ToString().ToLower())
            {
                case "processingrecognisedtaxpayee":
                    var mdl = cc;
                    // Tax categories 24 and 25 are excluded, so those tax types never trigger the
                    // agent notification.
                    string strSelectSQL = "SELECT * FROM TaxType WHERE typeId=@taxpayeType and taxCategoryId NOT IN (24,25)";
                    var dbDR = await GeneralServices.GetObjectAsync<dynamic>(strSelectSQL, new { taxpayeType = mdl.TaxpayeType });
                    if (dbDR != null)
                    {
                        // Agent rows for task 5 are the recipients passed to NotifyUser.
                        var valuesForVocationNotificationSMS = await GeneralServices.GetListSQLCommand("SELECT * FROM TaxAgentForPaymentNotification WHERE taskId = 5 ");

                        RuntimeInformationHelpers.NotifyUser(valuesForVocationNotificationSMS, mdl);
                    }
                    break;
                case "completetaxregistration":
                    // The workflow is moved on during validation here, and again after posting for
                    // the same action.
                    await VacancyHelpers.ManageWorkFlow(status: "waitingapprovaltaxregistration", entityName: "TaxRegistrationProcessing", pkId: cc.ProcessingId.ToString());
                    break;
                case "close":
                    break;
                case "cancel":
                    break;
                case "edit":
                    break;
            }
        }

        public static async Task NotifyAfterPost(TaxRegistrationProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action.ToString().ToLower())
            {
                case "edit":
                    break;
                case "processingrecognisedtaxpayee":
                    actionTakenInWorkflow("initVacancy", ref newUrlPath, ref isPopup);
                    break;
                case "completetaxregistration":
                    await VacancyHelpers.ManageWorkFlow(
                     status: "waitingapprovaltaxregistration",
                     entityName: "TaxRegistrationProcessing",
                    pkId: cc.ProcessingId.ToString());

                    break;
                case "close":
                    break;
                case "cancel":
                    break;
            }
        }

        public static async Task ValidateBeforePost(TaxRegistrationProcessingAction cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxRegistrationProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var mdl1 = cc;
            var dbDT = await GeneralServices.GetObjectListAsync<dynamic>("SELECT p.TaxTypeId AS TaxTypeId FROM TaxRegistrationProcessing p WHERE processingId=@processingId", new { processingId = mdl1.ProcessingId });
            var dbDR = dbDT.FirstOrDefault();
            // A HashSet keeps each checklist id at most once, so no duplicate row is inserted.
            HashSet<int> int_List = new HashSet<int>();
            // Checklist ids follow the flags: treasury adds 4 and record adds 3. Flags that are
            // null count as unchecked.
            if (mdl1.TreasuryChecked == true)
            {
                int_List.Add(4);
            }
            if (mdl1.RecordChecked == true)
            {
                int_List.Add(3);
            }

            // Ids 5 and 6 (PenCom and social service) are added only when the tax type id is below
            // 19. For example, tax type 20 with every flag set gives only 4 and 3. If no
            // processing row is found, dbDR is null and reading TaxTypeId fails.
            if (Convert.ToInt32(dbDR.TaxTypeId) < 19)
            {
                if (mdl1.PenComChecked == true)
                {
                    int_List.Add(5);
                }
                if (mdl1.SocialServiceChecked == true)
                {
                    int_List.Add(6);
                }
            }

            List<string> list = int_List.Select(str => str.ToString()).ToList();

            string sqlChecklist = "";
            // On edit, every checklist row of the processing record is deleted first and the
            // current flags are inserted again. Reversing this order would delete the new rows.
            // Actions other than create and edit change no checklist rows.
            if (action.ToString().ToLower() == "edit")
            {
                sqlChecklist = "DELETE FROM TaxProcessingChecklist WHERE ProcessingId =@processingId";
                await GeneralServices.GetValueFromDBAsync(sqlChecklist, new { processingId = mdl1.ProcessingId.ToString() });
            }
            foreach (var item in list)
            {
                switch (action.ToString().ToLower())
                {
                    case "create":
                        sqlChecklist = "INSERT INTO TaxProcessingChecklist (typeId, processingId) VALUES (@typeId, @processingId)";
                        await GeneralServices.GetValueFromDBAsync(sqlChecklist, new { typeId = item, processingId = mdl1.ProcessingId.ToString() });
                        break;
                    case "edit":
                        sqlChecklist = "INSERT INTO TaxProcessingChecklist (typeId, processingId) VALUES (@typeId, @processingId)";
                        await GeneralServices.GetValueFromDBAsync(sqlChecklist, new { typeId = item, processingId = mdl1.ProcessingId.ToString() });
                        break;
                }
            }
        }

        public static async Task ValidateBeforePost(TaxRegistrationProcessingException cc, CrudAction action)
        {
            switch (action.ToString().ToLower())
            {
                case "edit":

                    break;
                case "processingrecognisedtaxpayee":

                    var mdl = cc;
                    var valuesForVocationNotificationSMS = await GeneralServices.GetListSQLCommand("SELECT * FROM TaxAgentForPaymentNotification WHERE taskId = 5 ");
                    var dt1 = await GeneralServices.GetObjectListAsync<dynamic>("SELECT TaxpayeType AS TaypayeType FROM TaxpayeType where txt='Organization' or txt ='Individual' or txt ='Unknown' or txt = 'Government Organisations'");
                    // The taxpayer type is matched against the four listed types only. A type
                    // outside them gives null, and reading TaypeId then fails.
                    var mdl2 = dt1.Where(x => x.TaypayeType == mdl.TaxpayeType).FirstOrDefault();

                    if (mdl2.TaypeId != null)
                    {
                        // errorFlg15 is set in the session before throwing, so the page can tell
                        // this refusal apart from others.
                        await GeneralServices.SetSessionVariable<dynamic>("errorFlg15", true);
                        throw new GeneralHelpers.ExceptionHandler("You cannot do another taxpayee profile modification for this tax payee as there is one that is ongoing. Kindly complete it to continue.");
                    }
                    else
                    {
                        RuntimeInformationHelpers.NotifyUser(valuesForVocationNotificationSMS, mdl);
                    }
                    break;
                case "close":
                    break;
                case "cancel":
                    break;
            }
        }

        public static async Task NotifyAfterPost(TaxRegistrationProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action.ToString().ToLower())
            {
                case "edit":
                    break;
                case "processingrecognisedtaxpayee":
                    actionTakenInWorkflow("initTaxpayeeProfileModification", ref newUrlPath, ref isPopup);
                    break;
                case "close":
                    break;
                case "cancel":
                    break;
            }
        }

        public static async Task ValidateBeforePost(VacancyProcessingException cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VacancyProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action.ToString().ToLower())
            {
                case "initreimbursementprocessing":
                    actionTakenInWorkflow("initVacancy", ref newUrlPath, ref isPopup);
                    break;
                case "reimbursementprocessingchecking":
                    actionTakenInWorkflow("checkingVacancy", ref newUrlPath, ref isPopup);
                    break;
                case "reimbursementprocessingapproval":
                    actionTakenInWorkflow("approvalVacancy", ref newUrlPath, ref isPopup);
                    break;

                case "reimbursementprocessingacknowledgement":
                    actionTakenInWorkflow("acknowledgeVacancy", ref newUrlPath, ref isPopup);
                    break;
                case "postandapprove":
                    await VacancyHelpers.ManageWorkFlow(
                    status: "ready for Approval",
                    entityName: "ReimbursementProcessing",
                    pkId: cc.ProcessingId.ToString());

                    break;
            }
        }

        public static async Task ValidateBeforePost(AssessmentBasis cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.VacancyProcessingException-VacancyAttachmentType.cs
        public static async Task NotifyAfterPost(AssessmentBasis cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            // Only the Post action stores the model in the session, for the next assessment edit
            // page to use.
            if (action == CrudAction.Post)
            {
                HttpContext.Current.Session["_LastAssessmentEditMdl"] = cc;
            }
        }
        #endif

        public static async Task ValidateBeforePost(ExpertiseAssessment cc, CrudAction action)
        {
            var mdl = cc;
            var res = await GeneralHelpers.GetDataSet("SELECT * FROM PlotOccupancyCategory Where centralRefId in ('PUBLIC', 'PPP')");


            // Validation stops when neither the PUBLIC nor the PPP occupancy category exists.
            if (res.Tables[0].Rows.Count == 0)
            {
                throw new GeneralHelpers.ExceptionHandler("Can't find PlotOccupancyCategory for both 'Public' and 'PPP'");
            }
            else
            {
                var allowedCategories = res.Tables[0].Rows.Cast<DataRow>().Select(x => (int)x.Field<int>("occupancyCategoryId")).ToList();
                // Only occupancy categories whose centralRefId is PUBLIC or PPP are accepted. The
                // model goes into the session for the feedback view.
                if (!allowedCategories.Contains((int)mdl.OccupancyCategoryId))
                {
                    await GeneralServices.SetSessionVariable<dynamic>("feedBackExceptionModel", new { feedBackExceptionModel = mdl });
                    throw new GeneralHelpers.ExceptionHandler("Only public and PPP categories are allowed");
                }
            }

            if (action.ToString().ToLower() == "edit")
            {
                // An edit needs both the submitter and the expert name, whatever the workflow
                // step.
                if (mdl.SubmittedBy == null || mdl.ExpertName == null)
                {
                    throw new GeneralHelpers.ExceptionHandler("Information on who submitted and the Expert name are required");
                }
                var step = await GeneralDbUtilities.GetWorkflowDetails(mdl.ExpertAssessmentId, "PlotExpertAssessment");
                // These checks run only while the first workflow step is EditExpertAssessment.
                if (step.Steps[0].StepName == "EditExpertAssessment")
                {
                    res = await GeneralHelpers.GetDataSet("SELECT * FROM PlotExpertAssessment WHERE surveyPlanNo=@surveyPlanNo" +
                    " AND submitted=1");
                    // The count must be above 1 to throw, so a single submitted assessment for the
                    // survey plan still passes.
                    if (res.Tables[0].Rows.Count > 1)
                    {
                        throw new GeneralHelpers.ExceptionHandler("There's already a submitted assessment for this plot");
                    }
                    if (mdl.Submitted && await GeneralServices.GetValueFromDBAsync("SELECT * FROM dbo.VacancyExperienceList(@statusCode) ", new { statusCode = mdl.Statuscode }) == null)
                    {

                        throw new GeneralHelpers.ExceptionHandler("No experiences for this statuscode");
                    }
                }
                // A submitted assessment needs a rate above 0 and non-zero parking spaces and
                // floors. Unsubmitted drafts skip these checks.
                if (mdl.Submitted)
                {
                    if (!(mdl.RateId > 0))
                    {
                        throw new GeneralHelpers.ExceptionHandler("Please choose Rate");
                    }
                    if (mdl.ParkingSpaces == 0)
                    {
                        throw new GeneralHelpers.ExceptionHandler("Parking Space can't be empty");
                    }
                    if (mdl.NumberOfFloors == 0)
                    {
                        throw new GeneralHelpers.ExceptionHandler("Number of Floors can't be empty");
                    }
                }
                // When an assessment is rejected by a building owner, that owner must owe nothing.
                // Any positive total debt refuses the edit.
                if (mdl.RejectOfAssessmentBy != null)
                {

                    decimal bldOwnerDebtAmt = await GeneralServices.GetValueFromDBAsync<decimal>("SELECT dbo.TotalDebt(@bldOwnerId)", new { bldOwnerId = mdl.RejectOfAssessmentBy });
                    if (bldOwnerDebtAmt > 0)
                    {
                        throw new GeneralHelpers.ExceptionHandler("Bldg. Reject Assessment Owner is indebted to the sum of N" + UI.Money(bldOwnerDebtAmt));

                    }
                }
            }
        }

        #if REPEAT // built in BusinessLogic.VacancyProcessingException-VacancyAttachmentType.cs
        public static async Task NotifyAfterPost(ExpertiseAssessment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var mdl = cc;
            // Only an edit that submits moves the workflow on, recorded as done by "System".
            if (mdl.Submitted && action == CrudAction.Edit)
            {
                await GeneralDbUtilities.ManageWorkFlow(mdl.ExpertAssessmentId, "PlotExpertAssessment", "AssessmentSaveCompleteOperation", null, null, null, "System", -1);

            }

        }
        #endif

        public static async Task ValidateBeforePost(VacancyAttachment cc, CrudAction action)
        {
            if (action.ToString().ToLower() == "create")
            {
                // On create, any existing attachment for the vacancy refuses a new one. Further
                // changes have to go through edit.
                var count = await GeneralServices.GetValueFromDBAsync<Int32>(@"SELECT Count(*) From VacancyAttachment WHERE vacancyId=@vacancyId ", new { vacancyId = cc.VacancyId });
                if (count > 0)
                {
                    throw new GeneralHelpers.ExceptionHandler("Attachment already exists for this Plot. Kindly cancel and edit instead of create new.");
                }
            }
        }

        #if REPEAT // built in BusinessLogic.VacancyProcessingException-VacancyAttachmentType.cs
        public static async Task NotifyAfterPost(VacancyAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.Post)
            {
                var mdl = cc;
                if (mdl.UploadSurveyPlan)
                {
                    if (action == CrudAction.Post)
                    {
                        await VacancyHelpers.ProcessSurveyPlan(vacancyId: Convert.ToInt32(mdl.VacancyId));

                    }
                }



            }
        }
        #endif

        public static async Task ValidateBeforePost(VacancyAttachmentType cc, CrudAction action)
        {
            switch (action.ToString().ToLower())
            {
                case "edit":
                    var AttachmentPlanType = await GeneralServices.GetObjectAsync<dynamic>("SELECT * From  VacancyAttachmentType WHERE attachmentTypeId =" + Convert.ToInt32(cc.AttachmentTypeId));
                    if (AttachmentPlanType != null)
                    {
                        // newFlg is true when custom description is being switched on and the
                        // stored type did not have it.
                        var newFlg = (!AttachmentPlanType.CustomDescription || AttachmentPlanType.CustomDescription == null) && cc.CustomDescription;
                        var newFlgAll = cc.All || AttachmentPlanType.All;
                        var newFlgActive = (AttachmentPlanType.Active && AttachmentPlanType.Active) && !cc.Active;
                        // All and custom description cannot both be on. The check uses the stored
                        // All flag, not the incoming one.
                        if (newFlg && AttachmentPlanType != null && AttachmentPlanType.All)
                        {
                            throw new GeneralHelpers.ExceptionHandler("Bad settings, At least one flag should be off: All or Custom Description");
                        }
                        var hasAttachments = await GeneralServices.GetObjectAsync<dynamic>(@"SELECT Top 1 NULL From VacancyAttachment WHERE attachmentTypeId =@attachmentTypeId ", new { attachmentTypeId = cc.AttachmentTypeId });
                        // This refuses only when the stored type is active, the incoming one is
                        // inactive, and at least one attachment already uses the type.
                        if (newFlgActive && hasAttachments != null)
                        {
                            throw new GeneralHelpers.ExceptionHandler("You can't activate this type of attachment because it has attached attachments in the wild.");
                        }
                        if (newFlgAll && AttachmentPlanType.All != newFlgAll)
                        {

                            var rez = await GeneralServices.GetObjectListAsync<dynamic>("SELECT ISNULL(fileAttachment,0) fileAttachment " +
                                  " From VacancyAttachment WHERE attachmentTypeId =@attachmentTypeId", new { attachmentTypeId = cc.AttachmentTypeId });

                            // The file check runs only when there are two or more attachments. A
                            // single attachment is never inspected.
                            for (int i = 0; i < rez.Count; i++)
                            {

                                if (rez.Count > 1)
                                {
                                    string datapath = (string)rez[i].fileAttachment;
                                    // A path with a "data" segment between dots, such as
                                    // "x.data.pdf", refuses turning on the All flag.
                                    if (RuntimeHelpers.IsItemInArray(datapath.Split('.'), "data", 1, -1, CompareMethod.Text))
                                    {
                                        throw new GeneralHelpers.ExceptionHandler("You can't enable the ALL flag since there's one Attachment that has not been migrated completely.  means some entry in the table VacancyAttachment has it's data stripped off, kindly rebuild");
                                    }
                                }
                            }
                        }

                        var isAcsessibleByPublic = await GeneralServices.GetListSQLCommand("Select * From  VacancyAttachmentType WHERE AttachmentTypeId =" + Convert.ToInt32(cc.AttachmentTypeId) +
                                                            " AND upper(Descriptions) ='LAND TITLE DOCUMENT'");
                        if (isAcsessibleByPublic != null)
                        {
                            // When several rows match, the last row's AcsessibleByPublic value is
                            // the one left in the session.
                            foreach (var s in isAcsessibleByPublic)
                            {
                                await GeneralServices.SetSessionVariable<string>("IsAcsessibleByPublic", s.AcsessibleByPublic);
                            }

                            await GeneralServices.SetSessionVariable<string>("AttachmentTypeId", Convert.ToString(cc.AttachmentTypeId));
                        }

                    }
                    break;
            }

        }

        #if REPEAT // built in BusinessLogic.VacancyProcessingException-VacancyAttachmentType.cs
        public static async Task NotifyAfterPost(VacancyAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(VacancyExpertise cc, CrudAction action)
        {
            // The current history category is read before the switch and compared as text below.
            var otyphandlerevel = ((List<dynamic>)await GeneralHelpers.GetListSQLCommand(@"Select ugCategory From Ug_Category_History where gcHistoryId  =" + Convert.ToInt32(cc.GcHistoryId))).FirstOrDefault();
            switch (action.ToString().ToLower())
            {
                case "create":
                    var ifHeDoUntalBefore = ((List<dynamic>)await GeneralHelpers.GetListSQLCommand(@"Select  ugCategory From Ug_Category_History where gcHistoryId  =
                                                                                    (Select gcHistoryId From VacancyExpertise Where statusCode = @statusCode)", new { statusCode = cc.Statuscode })).FirstOrDefault();
                    var ifHeDoUntalNextYear = await GeneralHelpers.GetListSQLCommand(@"Select  ugCategory From Ug_Category_History where gcHistoryId  =
                                                                                    (Select gcHistoryId From VacancyExpertise Where statusCode = @statusCode)", new { statusCode = cc.Statuscode });

                    // Create is refused only when all of these hold: the earlier history category
                    // is "Untalled", there are 1 to 4 history rows, and the current category
                    // differs from the first row. For example, with five or more rows the create
                    // is allowed.
                    if (ifHeDoUntalBefore != null)
                    {
                        if (ifHeDoUntalBefore.ugCategory == "Untalled")
                        {
                            if (ifHeDoUntalNextYear.Count != 0)
                            {
                                if (ifHeDoUntalNextYear.Count < 5)
                                {
                                    if (Convert.ToString(otyphandlerevel?.ugCategory) != ifHeDoUntalNextYear[0].ugCategory)
                                    {
                                        throw new GeneralHelpers.ExceptionHandler($"Can't create this expertise, Because individual is an '{ifHeDoUntalBefore.ugCategory}' and still within thr cooling period");

                                    }

                                }
                            }
                        }
                    }

                    break;
                case "edit":

                    // A manual add on edit needs remarks as justification, and then sends an
                    // approval request (isApproval true) before the save.
                    if (cc.ManuallyAdd)
                    {

                        if (String.IsNullOrEmpty(cc.Remarks))
                        {
                            throw new GeneralHelpers.ExceptionHandler("Justification must be supplied for irregular expertise registeration");

                        }

                        var emailMessage = await NotificationServices.GetEmailMessage(LoginServices.GetCurrentMember().MemberID);
                        await GeneralServices.SetSessionVariable<dynamic>("EmailMessageTemplate", emailMessage);

                        await NotificationServices.ProcessVacancyExpertRequest(expertId: string.Format("{0}", LoginServices.GetCurrentUser().UserId), initiator: string.Format("{0}", LoginServices.GetCurrentUser().UserId),
                        entityName: "ERP_VacancyExpertise", entityPkId: cc.VacancyExpertiseId.ToString(),
                         smallContent: "New Expert Assessment Registration Request.", transactionstatus: "forApprovalExpertRegInit", isApproval: true);
                    }


                    break;
            }



        }

        public static async Task NotifyAfterPost(VacancyExpertise cc, CrudAction action, string newUrlPath, bool isPopup)
        {

            switch (action.ToString().ToLower())
            {
                case "create":

                    // Automatic creates send a non-approval request, and only when the vacancy's
                    // title type description is found. If none is found, nothing is sent.
                    if (!cc.ManuallyAdd)
                    {
                        var emailMessage = await NotificationServices.GetEmailMessage(LoginServices.GetCurrentMember().MemberID);
                        await GeneralServices.SetSessionVariable<dynamic>("EmailMessageTemplate", emailMessage);
                        var ownershipType = await GeneralServices.GetValueFromDBAsync(@"SELECT (Select t.TxtDescription From TitleType_LU t Where titleTypeId=c.titleTypeId) type  
                                                                                   FROM  
                                                                               ErpVacancy c WHERE statusCode=@statusCode", new { statusCode = cc.Statuscode });

                        if (ownershipType != null)
                        {
                            await NotificationServices.ProcessVacancyExpertRequest(expertId: string.Format("{0}", LoginServices.GetCurrentUser().UserId), initiator: string.Format("{0}", LoginServices.GetCurrentUser().UserId),
                                     entityName: "ERP_VacancyExpertise", entityPkId: cc.VacancyExpertiseId.ToString(),
                                      smallContent: "New " + ownershipType + " Expert request", transactionstatus: "forinitVacancyExpertise", isApproval: false);
                        }

                    }


                    break;
                case "edit":

                    break;
            }
        }

        public static async Task ValidateBeforePost(Vacancylocation cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(Vacancylocation cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (cc.VacancyId != null)
            {
                var mdl = cc;

                var vcyHist = await GeneralServices.GetListSQLCommand(@"
                                                           SELECT * FROM History_PlotDataStatus H WHERE H.vacancyId=@vacancyId 
                                                            ORDER BY H.addedDate DESC", new { vacancyId = mdl.VacancyId });
                var vcyWKF = await GeneralServices.GetListSQLCommand(@"
                                                             SELECT isnull(W.[TxtDescription],'') WorfklowState, * FROM Vacancy_Workflow H
                                                              left JOIN Workflow_State W ON W.WorkflowStateId=H.WorkflowStateId WHERE H.VacancyId=@vacancyId
                                                              ORDER BY H.AddedDate", new { vacancyId = mdl.VacancyId });
                // The plot creation notice and the session details are skipped when the data came
                // from initial registration. A null flag is treated like false.
                if (cc.DataAddedfrmInitRegInt == false || cc.DataAddedfrmInitRegInt == null)
                {
                    // The vacancy id is stored as the plot id and the parent id as well, along
                    // with its status history and workflow rows.
                    await GeneralServices.SetSessionVariable<dynamic>("vacDetails", new List<dynamic>() { new { vcyHist = vcyHist, vcyWKF = vcyWKF, vacid = mdl.VacancyId,
                        surveyPlanNo = mdl.SurveyPlanNo, Plotid = mdl.VacancyId, Parentid = mdl.VacancyId  } });

                    dynamic emailMessageTemplate = await GeneralServices.GetValueFromDBAsync(@"SELECT EmailMessage FROM fnMyEmailMessage(@ParentID)", new { ParentID = LoginServices.GetCurrentMember().MemberID, EmailAddress = string.Empty });
                    await GeneralServices.SetSessionVariable<dynamic>("EmailMessageTemplate", emailMessageTemplate);

                    var content = await NotificationServices.ProcessPlotCreationNotification(plotId: mdl.PlotId, entityName: "Vacancylocation", entityPkId: cc.VacancyId.ToString(), transactionstatus: "plotCreation");

                }
            }
        }

        public static async Task ValidateBeforePost(VacancyQualification cc, CrudAction action)
        {
            var mdl = cc;
            var statusCode = Guid.Empty.ToString();
            switch (action.ToString().ToLower())
            {
                case "create":
                    statusCode = mdl.Statuscode;

                    // Any qualification already stored with the same status code refuses a create,
                    // so each status code has at most one qualification.
                    if (await GeneralServices.CountQueryWithManualANSI("SELECT * FROM VacancyQualification WHERE statusCode = @statusCode",
                        new { statusCode = mdl.Statuscode }) > 0)
                    {
                        throw new GeneralHelpers.ExceptionHandler("Multiple Qualification is not allowed, Please Edit previous.");

                    }

                    // Check if transaction requires check up before multipleattach
                    int multipleAttach = await GeneralServices.GetValueFromDBAsync<int>(@"
                      SELECT DISTINCT QUALI.multiple FROM Erp_Qualifications_type AS QUALI INNER JOIN Vacancy_QualificationCategory_Type AS QTYPE
                      ON QUALI.QualificationId = QTYPE.QualificationType WHERE  QTYPE.QualificationId=@QualificationId", new { QualificationId = mdl.QualificationTypeId });
                    //Single
                    if (multipleAttach == 0 && string.IsNullOrEmpty(mdl.Statuscode))
                    {
                        throw new GeneralHelpers.ExceptionHandler("Multiple Qualification is not allowed, Please Edit the current Qualification.");
                    }
                    switch (cc.QualificationType)
                    {
                        case "SSCE":
                        case "Degree":
                        case "NTC / NABTEB":
                            if (mdl.OLevel != null)
                            {
                                // Line breaks (CR and LF) are stripped from both sides before
                                // certificates are compared, so a number pasted with a trailing
                                // newline still matches an existing beneficiary.
                                if (await GeneralServices.CountQueryWithManualANSI(@"
                                     SELECT possibleSscCertificateNo FROM Vacancy_SSCECertificateHolder
                                     WHERE REPLACE(REPLACE(REPLACE(latest_cert_matched,char(13),''),char(10),''), char(13)+char(10) ,'') IN 
                                     (REPLACE(REPLACE(REPLACE(@possibleSscCertificateNo,char(13),''),char(10),''), char(13)+char(10) ,''),possibleSscCertificateNo)", new { possibleSscCertificateNo = mdl.OLevel }) > 0)
                                {
                                    throw new GeneralHelpers.ExceptionHandler(@"The applicant is currently a beneficiary");
                                }
                            }
                            break;
                    }

                    // ISNULL(gradeA,1) treats a certificate row with no grade as grade A. Only an
                    // explicit 0 refuses.
                    bool isGradeA = await GeneralServices.GetValueFromDBAsync<bool>(
                        "SELECT ISNULL(gradeA,1) gradeA from Vacancy_SSCECertificateHolder WHERE latest_cert_matched IN" +
                        "(REPLACE(REPLACE(REPLACE(@certificateNo,char(13),''),char(10),''), char(13)+char(10) ,''),possibleSscCertificateNo)"
                        , new { certificateNo = mdl.OLevel });

                    if (!isGradeA)
                    {
                        throw new GeneralHelpers.ExceptionHandler("Your SSCE has been assessed as Not Grade A, therefore you have not met one of the criteria for registration");
                    }
                    var typeOf = await GeneralServices.GetObjectAsync<dynamic>(@"SELECT  typee FROM Erp_Qualifications_type
                                       WHERE QUALIFICATIONS_TYPE = @QUALIFICATIONS_TYPE", new { QUALIFICATIONS_TYPE = mdl.QualificationType });
                    // List-type qualifications need a ListId of at least 1.
                    if (typeOf.typee == "List")
                    {
                        if (mdl.ListId < 1)//Notnull
                        {
                            throw new GeneralHelpers.ExceptionHandler("Outstanding Debt Amount Of " + "applicant can not be null.");
                        }

                    }

                    break;
                case "edit":
                    statusCode = cc.Statuscode;

                    // The lookup runs only when the status code is empty, so it searches for empty
                    // codes.
                    if (String.IsNullOrEmpty(statusCode))
                    {
                        var oyy = await GeneralServices.CountQueryWithManualANSI(@"SELECT  statuscode FROM VacancyQualification WHERE statusCode = @statusCode", new { statusCode = mdl.Statuscode });
                        if (oyy == 0)
                        {
                            throw new GeneralHelpers.ExceptionHandler("For Some reasons,The statusCode for this qualification can not be found, Please try creating another.");
                        }
                    }
                    var EditedQualificationsType = await GeneralServices.GetValueFromDBAsync(@"SELECT COUNT(*)  FROM Vacancy_QualificationCategory_Type"
                    + @" WHERE QualificationId = (SELECT QualificationType FROM ErpVacancy WHERE  QualificationId = @QualificationID)", new { QualificationID = cc.QualificationTypeId });

                    // Any matching category row refuses the edit.
                    if (EditedQualificationsType > 0)
                    {
                        throw new GeneralHelpers.ExceptionHandler("The statusCode for this qualification can not be found, Please try creating another.");
                    }
                    switch (cc.QualificationType)
                    {
                        case "SSCE":
                        case "Degree":
                        case "NTC / NABTEB":
                            if (mdl.OLevel != null)
                            {
                                if (await GeneralServices.CountQueryWithManualANSI(@"
                                     SELECT possibleSscCertificateNo FROM Vacancy_SSCECertificateHolder
                                     WHERE REPLACE(REPLACE(REPLACE(latest_cert_matched,char(13),''),char(10),''), char(13)+char(10) ,'') IN 
                                     (REPLACE(REPLACE(REPLACE(@possibleSscCertificateNo,char(13),''),char(10),''), char(13)+char(10) ,''),possibleSscCertificateNo)", new { possibleSscCertificateNo = mdl.OLevel }) > 0)
                                {
                                    throw new GeneralHelpers.ExceptionHandler(@"The applicant is currently a beneficiary");
                                }
                            }
                            break;
                    }

                    bool isGradeAE = await GeneralServices.GetValueFromDBAsync<bool>(
                        "SELECT ISNULL(gradeA,1) gradeA from Vacancy_SSCECertificateHolder WHERE latest_cert_matched IN" +
                        "(REPLACE(REPLACE(REPLACE(@certificateNo,char(13),''),char(10),''), char(13)+char(10) ,''),possibleSscCertificateNo)"
                        , new { certificateNo = mdl.OLevel });

                    if (!isGradeAE)
                    {
                        throw new GeneralHelpers.ExceptionHandler("Your SSCE has been assessed as Not Grade A, therefore you have not met one of the criteria for registration");
                    }
                    var typeOfEdited = (List<dynamic>)await GeneralServices.GetListSQLCommand(@"SELECT typee FROM Erp_Qualifications_type
                                         WHERE QUALIFICATIONS_TYPE = @QUALIFICATIONS_TYPE", new { QUALIFICATIONS_TYPE = mdl.QualificationType });
                    if (typeOfEdited.FirstOrDefault() != null && typeOfEdited.FirstOrDefault().typee == "List")
                    {
                        if (mdl.ListId < 1)//Notnull
                        {
                            throw new GeneralHelpers.ExceptionHandler("Outstanding Debt Amount Of " + "applicant can not be null.");
                        }

                    }
                    break;

            }
        }

        public static async Task NotifyAfterPost(VacancyQualification cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(VacancyRecruited cc, CrudAction action)
        {

            switch (action.ToString().ToLower())
            {
                case "create":
                    break;
                case "edit":
                    var mdl = cc;

                    // Dates must run interview, then relieve, then report. Only the first broken
                    // pair is reported because of the else-if.
                    if (mdl.AgencyToMdaRelieveDate < mdl.AgencyToMdaInterviewDate)
                    {
                        throw new GeneralHelpers.ExceptionHandler("Relieve date 'Move From Ministry To Any Other' will be less than the date 'Move From One Ministry To Another Interview Date'. Kindly check one of them.");
                    }
                    else if (mdl.AgencyToMdaReportDate < mdl.AgencyToMdaRelieveDate)
                    {
                        throw new GeneralHelpers.ExceptionHandler("Reporting date 'Move From Ministry To Any Other' will be less than the date 'Move From One Ministry To Another Interview Date'. Kindly rectify to continue.");
                    }
                    break;
                default:
                    break;
            }
        }

        public static async Task NotifyAfterPost(VacancyRecruited cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(VehicleOwnershipChangeProcessingException cc, CrudAction action)
        {
            // Only unconfirmed changes added today for the same chassis, old owner and new owner
            // count as duplicates. The same trio on another day is allowed.
            var res = await GeneralServices.GetListSQLCommand(@"SELECT * FROM Vehicle_OwnershipChange WHERE chassisNo=@chassisNo
		                AND fromMemberId=@fromMemberId AND toMemberId=@toMemberId
		                AND CONVERT(date,addedDate) = CONVERT(date,getDate()) AND status <> 'Confirmed'
		                AND status <> 'Confirmed' ORDER BY vehicleownerchangeId DESC"
                               , new { chassisNo = cc.ChassisNumber, fromMemberId = cc.FromMemberId, toMemberId = cc.ToMemberId });
            if (res != null)
            {
                throw new GeneralHelpers.ExceptionHandler(@"Vehicle Ownership Change already exist making use of the specified chassis Number, Old Owner and New Owner on " + res[0].addedDate);
            }
        }

        public static async Task NotifyAfterPost(VehicleOwnershipChangeProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(BankDepositBeneficiaries cc, CrudAction action)
        {
            // A beneficiary counts as a duplicate only when the deposit, member, account number
            // and account name all match. A change in any one of them is allowed.
            var isEmpty = await GeneralServices.GetValueFromDBAsync(@"SELECT Count(*) FROM BankDepositBeneficiaries WHERE
                          BankDepositId=@BankDepositId AND beneficiaryMemberId=@beneficiaryMemberId
                          AND beneficiaryAccountNumber=@beneficiaryAccountNumber AND beneficiaryAccountName=@beneficiaryAccountName",
                    new
                    {
                        BankDepositId = cc.BankDepositId,
                        beneficiaryMemberId = cc.BeneficiaryMemberId,
                        beneficiaryAccountNumber = cc.BeneficiaryAccountNumber,
                        beneficiaryAccountName = cc.BeneficiaryAccountName
                    });
            if (Convert.ToInt32(isEmpty) > 0)
            {
                throw new GeneralHelpers.ExceptionHandler("Exact same data with the same name already exist for this Vacancy");
            }
        }

        public static async Task NotifyAfterPost(BankDepositBeneficiaries cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(PaymentChannel cc, CrudAction action)
        {
            // Only the first active or initiated channel amount for the merchant is added to the
            // new amount.
            var dbDT = await GeneralServices.GetObjectListAsync<dynamic>(@"SELECT amountInDigit FROM PaymentChannel WHERE [status] IN ('" + InPayeace.Active.ToString() + @"', '" + InPayeace.Initiated.ToString() + "') AND merchantCode = @merchantCode", new { merchantCode = cc.MerchantCode });
            var value = (await GeneralServices.GetObjectAsync<dynamic>(@"SELECT paymentPlatform FROM SettingForPaymentPlatform WHERE isActive=-1"))?.paymentPlatform;
            var nReq = dbDT.FirstOrDefault();
            if (value != null)
            {
                // A limit of 0 or below turns the check off. Otherwise the existing amount plus
                // the new one must not exceed the limit. For example, with a limit of 1000, 600
                // existing plus 500 new gives 1100 and is refused.
                if (Convert.ToInt32(value) > 0 && (cc.AmountInDigit + (nReq == null ? 0 : nReq.amountInDigit)) > Convert.ToDecimal(value))
                {
                    throw new GeneralHelpers.ExceptionHandler(@"Max Bank balance limit can not be greater than the set limit of " + UI.Money((value * 100) + "."));
                }
            }
        }

        #if REPEAT // built in BusinessLogic.PaymentChannel-ReversalRequestAttachmentType.cs
        public static async Task NotifyAfterPost(PaymentChannel cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(ReversalRequest cc, CrudAction action)
        {
            // A request that is Ready for Approval or Processing for the member blocks a new one,
            // and its file id is given in the message.
            var dbDT = await GeneralServices.GetObjectListAsync<dynamic>(@"SELECT * FROM ReversalRequest WHERE MemberId = @memberId AND Status IN ('Ready for Approval', 'Processing')", new { memberId = cc.MemberId });

            if (dbDT != null)
            {
                var nReq = dbDT.FirstOrDefault();

                throw new GeneralHelpers.ExceptionHandler(@"Currently there is an ongoing request for the selected member id. File ID "
                    + nReq.fileId);
            }

            // there should be only atmost one fully reversed/reconciled file in last one month
            var res = await GeneralHelpers.GetListSQLCommand(@"SELECT TOP 1 * FROM ReversalRequest WHERE MemberId = @memberId"
                + @" AND Status = 'Confirmed' AND LOWER(AutoReconcile) = 'assessment fully reconciled' 
                AND YEAR(addedDate) = YEAR(GETDATE()) AND MONTH(addedDate) = MONTH(GETDATE())", new { memberId = cc.MemberId });

            if (res != null)
            {
                throw new GeneralHelpers.ExceptionHandler(@"One request is already fully reconcilled or reversed within last one month, you can not initiate a request now.");
            }
        }

        #if REPEAT // built in BusinessLogic.PaymentChannel-ReversalRequestAttachmentType.cs
        public static async Task NotifyAfterPost(ReversalRequest cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(ReversalRequestAttachment cc, CrudAction action)
        {
            var dbDT = await GeneralServices.GetObjectListAsync<dynamic>(@"SELECT R.fileId, R.memberId, A.ReversalAttachmentTypeId
                 ,R.status, M.memberName FROM ReversalRequestAttachment A INNER JOIN ReversalRequest R ON R.ReversalId = A.ReversalId 
                INNER JOIN Member_ AS M ON R.MemberId = M.MemberId WHERE R.ReversalId=@reversalId AND A.ReversalAttachmentTypeId=@reversalAttachmentTypeId", new { reversalId = cc.ReversalId, reversalAttachmentTypeId = cc.ReversalAttachmentTypeId });
            if (dbDT != null)
            {
                var nReq = dbDT.FirstOrDefault();
                var mdl = cc;

                // Only attachment type 1 is refused, on create or edit, when the request already
                // has an attachment of that type.
                if (mdl != null && mdl.ReversalAttachmentTypeId == 1 && (action == CrudAction.Create || action == CrudAction.Edit))
                {
                    throw new GeneralHelpers.ExceptionHandler(@"Currently there is an ongoing request for the selected member id. File ID "
                        + nReq.fileId);
                }
            }
        }

        #if REPEAT // built in BusinessLogic.PaymentChannel-ReversalRequestAttachmentType.cs
        public static async Task NotifyAfterPost(ReversalRequestAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

    }
}
