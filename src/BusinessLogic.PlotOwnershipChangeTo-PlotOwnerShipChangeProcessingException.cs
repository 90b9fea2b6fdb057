/*
 * Validation and change notifications for plot ownership records, expense types and loan
 * reconciliations, as part of the shared BusinessLogic class. Of the validators, only the plot one
 * runs checks; the other two finish without doing anything. Each notifier follows the same path.
 * It looks up email and SMS recipients for the record's table and entry id, builds a plain-text
 * body from the record, and mails it from the current user's address. It then sends a short SMS if
 * any contact numbers came back. The email and SMS steps are decided separately, so either can
 * happen without the other.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Runs the same checks for every action, because the switch below has no case that does
        /// anything. The owner customer is always validated. The witness check runs only when
        /// WitnessFK has a value, and it passes NoncorporateWitnessFK with two false flags, whose
        /// meaning is set by ValidateCustomer. Any exception from ValidateCustomer reaches the
        /// caller through the awaited task.
        /// </summary>
        public async static Task ValidatePlotPlayer(PlotOwnershipChangeTo Model, Utils.CrudAction Action)
        {
            // Every listed action just breaks, so the action value has no effect on the result.
            switch (Action)
            {
                case Utils.CrudAction.Create:
                case Utils.CrudAction.Edit:
                case Utils.CrudAction.Delete:
                    break;
            }
            await CommonBusinessLogic.ValidateCustomer(Model.CustomerOwnerFK);
            if (Model.WitnessFK != null) await CommonBusinessLogic.ValidateCustomer(Model.NoncorporateWitnessFK, false, false);
        }
        /// <summary>
        /// Contains no await and no checks, so the returned task is already complete for any model
        /// and action.
        /// </summary>
        public async static Task ValidateExpenseType(ExpenseType Model, Utils.CrudAction Action)
        {
            switch (Action)
            {
                case Utils.CrudAction.Create:
                case Utils.CrudAction.Edit:
                case Utils.CrudAction.Delete:
                    break;
            }
        }
        /// <summary>
        /// Like ValidateExpenseType, it accepts every model and action without checking anything.
        /// </summary>
        public async static Task ValidateLoanReconciliation(LoanReconciliation Model, Utils.CrudAction Action)
        {
            switch (Action)
            {
                case Utils.CrudAction.Create:
                case Utils.CrudAction.Edit:
                case Utils.CrudAction.Delete:
                    break;
            }
        }

        /// <summary>
        /// Notifies recipients about a processing exception on a plot ownership change. The body
        /// lists the exception's type, dates and notes.
        /// </summary>
        public async static Task SendPlotNotification(PlotOwnerShipChangeProcessingException Model, Utils.CrudAction Action, string Remarks, bool Flag)
        {
            string ClientName = Utils.GetClientName();
            string ToAddresses = "", ToContactNumbers = "";
            (ToAddresses, ToContactNumbers) = await Utils.GetEmailSmsAddress(Model._TableName, Model.EntryID, ToAddresses, ToContactNumbers);
            // Email is built and sent only when at least one address was found. The SMS check
            // further down does not depend on this branch.
            if (ToAddresses != "")
            {
                switch (Action)
                {
                    case Utils.CrudAction.Create:
                    case Utils.CrudAction.Edit:
                    case Utils.CrudAction.Delete:
                        break;
                }

                var Body = "";
                Body += "This is to confirm that\n\n";
                Body += $"Entry Id: {Model.EntryID}\n";
                // At most one of these three lines is added. Delete reuses UpdatedBy as the
                // deleting user, and any other action value adds no by-line.
                if (Action == Utils.CrudAction.Create) Body += $"Entry Created By: {Model.CreatedBy}\n";
                if (Action == Utils.CrudAction.Edit) Body += $"Entry Updated By: {Model.UpdatedBy}\n";
                if (Action == Utils.CrudAction.Delete) Body += $"Entry Deleted By: {Model.UpdatedBy}\n";
                Body += $"Plot Transaction: {Model.PlotOwnerShipChangeFK}\n";
                Body += $"Exception Type: {Model.ExceptionTypeFK}\n";
                // Day and month are zero-padded, with a four-digit year, so the ninth day of the
                // third month prints as 09/03 followed by the year.
                Body += $"Date Raised: {Model.DateRaised.ToString("dd/MM/yyyy")}\n";
                // Optional fields are left out entirely when empty, rather than printed with a
                // blank value.
                if (Model.DateResolved.HasValue) Body += $"Date Resolved: {Model.DateResolved.Value.ToString("dd/MM/yyyy")}\n";
                Body += $"Exception Notes: {Model.ExceptionNotes}\n";
                if (Model.ResolutionNotes != null) Body += $"Resolution Notes: {Model.ResolutionNotes}\n";
                if (Model.SysRef != null) Body += $"Sys Ref: {Model.SysRef}\n";

                // The sender is the signed-in user's email address, so the mail appears to come
                // from whoever made the change.
                var _From = Convert.ToString(await CommonBusinessLogic.GetUserEmail());

                // The subject upper-cases the client name; a client named abc gives EMAIL
                // NOTIFICATION FROM ABC WEB ERP.
                await Utils.SendMail(ToAddresses, _From, "", "", Body, "EMAIL NOTIFICATION FROM " + ClientName.ToUpper() + " WEB ERP", true, "");
                ToAddresses = null;
                _From = null;
                Body = null;
            }
            if (ToContactNumbers != "")
            {
                // %0a is the URL-encoded line feed, so the text ends with two line breaks. The SMS
                // carries only the client name and none of the record's details.
                var Message = "EMAIL NOTIFICATION FROM " + ClientName + "%0a%0a";
                await Utils.SendSMS(ToContactNumbers, Message + "", "", "WizarD", "", "");
            }
        }
        /// <summary>
        /// Same flow as SendPlotNotification, but for an ownership-change-to record. The body
        /// reports the owner, the ownership share and an optional witness.
        /// </summary>
        public async static Task SendExchangeNotification(PlotOwnershipChangeTo Model, Utils.CrudAction Action, string Remarks, bool Flag)
        {
            string ClientName = Utils.GetClientName();
            string ToAddresses = "", ToContactNumbers = "";
            (ToAddresses, ToContactNumbers) = await Utils.GetEmailSmsAddress(Model._TableName, Model.EntryID, ToAddresses, ToContactNumbers);
            if (ToAddresses != "")
            {
                switch (Action)
                {
                    case Utils.CrudAction.Create:
                    case Utils.CrudAction.Edit:
                    case Utils.CrudAction.Delete:
                        break;
                }

                var Body = "";
                Body += "This is to confirm that\n\n";
                Body += $"Entry Id: {Model.EntryID}\n";
                if (Action == Utils.CrudAction.Create) Body += $"Entry Created By: {Model.CreatedBy}\n";
                if (Action == Utils.CrudAction.Edit) Body += $"Entry Updated By: {Model.UpdatedBy}\n";
                if (Action == Utils.CrudAction.Delete) Body += $"Entry Deleted By: {Model.UpdatedBy}\n";
                Body += $"Plot Transaction: {Model.PlotOwnershipChangeFK}\n";
                Body += $"Customer: {Model.OwnerFK}\n";
                // The share is printed with the default formatting of OwnershipInterestPercent,
                // with no percent sign added.
                Body += $"Share: {Model.OwnershipInterestPercent}\n";
                if (Model.SysRef != null) Body += $"Sys Ref: {Model.SysRef}\n";
                // The n0 format gives group separators and no decimals, so a witness key of 12345
                // prints as 12,345 under a culture that uses commas.
                if (Model.WitnessFK.HasValue) Body += $"Witness: {Model.WitnessFK.Value.ToString("n0")}\n";


                var _From = Convert.ToString(await CommonBusinessLogic.GetUserEmail());

                await Utils.SendMail(ToAddresses, _From, "", "", Body, "EMAIL NOTIFICATION FROM " + ClientName.ToUpper() + " WEB ERP", true, "");
                ToAddresses = null;
                _From = null;
                Body = null;
            }
            if (ToContactNumbers != "")
            {
                var Message = "EMAIL NOTIFICATION FROM " + ClientName + "%0a%0a";
                await Utils.SendSMS(ToContactNumbers, Message + "", "", "WizarD", "", "");
            }

        }
        /// <summary>
        /// Same flow for an expense type record; the body adds only the expense type name after the
        /// by-line.
        /// </summary>
        public async static Task SendExpenseTypeNotification(ExpenseType Model, Utils.CrudAction Action, string Remarks, bool Flag)
        {
            string ClientName = Utils.GetClientName();
            string ToAddresses = "", ToContactNumbers = "";
            (ToAddresses, ToContactNumbers) = await Utils.GetEmailSmsAddress(Model._TableName, Model.EntryID, ToAddresses, ToContactNumbers);
            if (ToAddresses != "")
            {
                switch (Action)
                {
                    case Utils.CrudAction.Create:
                    case Utils.CrudAction.Edit:
                    case Utils.CrudAction.Delete:
                        break;
                }

                var Body = "";
                Body += "This is to confirm that\n\n";
                Body += $"Entry Id: {Model.EntryID}\n";
                if (Action == Utils.CrudAction.Create) Body += $"Entry Created By: {Model.CreatedBy}\n";
                if (Action == Utils.CrudAction.Edit) Body += $"Entry Updated By: {Model.UpdatedBy}\n";
                if (Action == Utils.CrudAction.Delete) Body += $"Entry Deleted By: {Model.UpdatedBy}\n";
                Body += $"Expense Type: {Model.ExpenseTypeName}\n";

                var _From = Convert.ToString(await CommonBusinessLogic.GetUserEmail());

                await Utils.SendMail(ToAddresses, _From, "", "", Body, "EMAIL NOTIFICATION FROM " + ClientName.ToUpper() + " WEB ERP", true, "");
                ToAddresses = null;
                _From = null;
                Body = null;
            }
            if (ToContactNumbers != "")
            {
                var Message = "EMAIL NOTIFICATION FROM " + ClientName + "%0a%0a";
                await Utils.SendSMS(ToContactNumbers, Message + "", "", "WizarD", "", "");
            }
        }

        /// <summary>
        /// Same recipient lookup and sending steps, but the body is built differently. Every field
        /// is appended without conditions, and both the created-by and updated-by users are listed
        /// whatever the action. It ends with a fixed line asking readers not to reply.
        /// </summary>
        public async static Task SendLoanReconciliationNotification(LoanReconciliation Model, Utils.CrudAction Action, string Remarks, bool Flag)
        {
            string ClientName = Utils.GetClientName();
            string ToAddresses = "", ToContactNumbers = "";
            (ToAddresses, ToContactNumbers) = await Utils.GetEmailSmsAddress(Model._TableName, Model.EntryID, ToAddresses, ToContactNumbers);
            if (ToAddresses != "")
            {
                switch (Action)
                {
                    case Utils.CrudAction.Create:
                    case Utils.CrudAction.Edit:
                    case Utils.CrudAction.Delete:
                        break;
                }

                var Body = "";
                Body += "This is to confirm that\n\n";
                // Unlike the other notifiers, these lines are not followed by line breaks, so in
                // plain text the values run together in the order shown.
                Body += $"Entry Id: {Model.EntryID}";
                Body += $"Entry Created By: {Model.CreatedBy}";
                Body += $"Entry Updated By: {Model.UpdatedBy}";
                Body += $"Plot Ownership Change: {Model.PlotOwnershipChangeFK}";
                Body += $"Amount Paid: {Model.AmountPaid}";
                Body += $"Loan Income: {Model.LoanIncome}";
                Body += $"Loan Days: {Model.LoanDays}";
                Body += $"Customer: {Model.CustomerFK}";
                Body += $"Sys Ref: {Model.SysRef}"; ;
                Body += "Note that this is a system generated email. Please do not reply to this email address";

                // As in the other notifiers, the sender address comes from the signed-in user.
                var _From = Convert.ToString(await CommonBusinessLogic.GetUserEmail());

                await Utils.SendMail(ToAddresses, _From, "", "", Body, "EMAIL NOTIFICATION FROM " + ClientName.ToUpper() + " WEB ERP", true, "");
                ToAddresses = null;
                _From = null;
                Body = null;
            }
            if (ToContactNumbers != "")
            {
                // The SMS is the same fixed client-name message used by every notifier in this
                // class.
                var Message = "EMAIL NOTIFICATION FROM " + ClientName + "%0a%0a";
                await Utils.SendSMS(ToContactNumbers, Message + "", "", "WizarD", "", "");
            }
        }
    }
}
