/*
 * Sends email and SMS notices when a ContractAwardee, ContractAwardMilestone, ContractAwardRole,
 * ContractAwardType or BankChargesType record is created, edited or deleted. Each Create...GLB
 * method first asks Utils.GetEmailSmsAddress for the recipients set for the record's table name
 * and EntryID. It then builds an HTML body of labelled fields separated by line breaks and mails
 * it with the user address from CommonBusinessLogic.GetUserEmail. A fixed SMS text goes out
 * separately, so a call may send an email, an SMS, both or neither.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Create, Edit and Delete

        /// <summary>
        /// Reports one ContractAwardee change. The lookup runs on every call; the body is built and
        /// the user address fetched only when an email recipient exists.
        /// </summary>
        public async Task CreateContractAwardeeGLB(ContractAwardee aContractAwardee, CrudAction aCrudAction, string aInfo, bool aFlag)
        {
            // Read once and reused: upper-cased in the email subject, unchanged in the SMS text.
            string lClientName = Utils.GetClientName();
            // Both start as empty strings because they are passed into the lookup and later
            // compared against "" to decide what to send.
            string lNotifTo = "";
            string lNotifToSms = "";

            (lNotifTo, lNotifToSms) = await Utils.GetEmailSmsAddress(aContractAwardee._TableName, aContractAwardee.EntryID, lNotifTo, lNotifToSms);

            // An empty email recipient skips the body, the user-address lookup and the mail send;
            // the SMS check below still runs.
            if (lNotifTo != "")
            {
                // The label is followed by a space rather than a break, so the EntryID field
                // shares the first line with it.
                string lBody = Constants.ContractAwardee + " ";
                lBody += "" + Constants.EntryID + ": " + aContractAwardee.EntryID + "<br />";
                // Only one of these three lines matches a given action. Edit and Delete both
                // report UpdatedBy, and any other CrudAction value adds no user line at all.
                if (aCrudAction == CrudAction.Create) { lBody += "" + Constants.CreatedBy + ": " + aContractAwardee.CreatedBy + "<br />"; }
                if (aCrudAction == CrudAction.Edit) { lBody += "" + Constants.UpdatedBy + ": " + aContractAwardee.UpdatedBy + "<br />"; }
                if (aCrudAction == CrudAction.Delete) { lBody += "" + Constants.UpdatedBy + ": " + aContractAwardee.UpdatedBy + "<br />"; }
                lBody += "" + Constants.ContractAwardFK + ": " + aContractAwardee.ContractAwardFK + "<br />";
                lBody += "" + Constants.AwardeeFK + ": " + aContractAwardee.AwardeeFK + "<br />";
                // DateStarted is formatted directly with no null check, while every field after it
                // is checked for null first.
                lBody += "" + Constants.DateStarted + ": " + aContractAwardee.DateStarted.ToString(Constants.DateFormat) + "<br />";
                // Each optional field is added only when it has a value, so the body lists just
                // the fields that are set; Convert unwraps the nullable value before it is
                // formatted.
                if (aContractAwardee.DateStopped != null) { lBody += "" + Constants.DateStopped + ": " + Convert.ToDateTime(aContractAwardee.DateStopped).ToString(Constants.DateFormat) + "<br />"; }
                if (aContractAwardee.ContractSum != null) { lBody += "" + Constants.ContractSum + ": " + Convert.ToDecimal(aContractAwardee.ContractSum).ToString(Constants.DecimalFormat) + "<br />"; }
                if (aContractAwardee.ContractAwardRoleFK != null) { lBody += "" + Constants.ContractAwardRoleFK + ": " + Convert.ToInt32(aContractAwardee.ContractAwardRoleFK).ToString(Constants.DecimalFormat) + "<br />"; }
                if (aContractAwardee.SysRef != null) { lBody += "" + Constants.SysRef + ": " + aContractAwardee.SysRef + "<br />"; }

                // Every recipient returned by the table lookup gets the same body.
                string lReceiverEmail = lNotifTo;
                // The user's address goes in as the second address of SendMail, next to the
                // receiver.
                string lUserEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject joins "ERP Web ", the upper-cased client name and the entity label.
                // For a client named "acme", it reads "ERP Web ACME - Contract Awardee".
                await Utils.SendMail(lReceiverEmail, lUserEmail, "", "", lBody, "ERP Web " + lClientName.ToUpper() + " - Contract Awardee", true, "");
            }

            // Independent of the email branch: a record with only an SMS recipient still gets a
            // text.
            if (lNotifToSms != "")
            {
                // The SMS carries no record details, only the entity name and client name, so it
                // reads the same for create, edit and delete.
                await Utils.SendSMS(lNotifToSms, "ERP Contract Awardee - NotifyTo - Create/Edit or Delete Notification on " + lClientName + ".", "", "9421", "", "");
            }

        }

        public async Task ProcessContractAwardMilestoneGLB(ContractAwardMilestone aContractAwardMilestone, CrudAction aCrudAction)
        {
        }

        /// <summary>
        /// Same flow as the awardee notice. The body holds only the entry ID, the acting user and
        /// the milestone name.
        /// </summary>
        public async Task CreateContractAwardMilestoneGLB(ContractAwardMilestone aContractAwardMilestone, CrudAction aCrudAction, string aInfo, bool aFlag)
        {
            string lClientName = Utils.GetClientName();
            string lNotifTo = "";
            string lNotifToSms = "";

            (lNotifTo, lNotifToSms) = await Utils.GetEmailSmsAddress(aContractAwardMilestone._TableName, aContractAwardMilestone.EntryID, lNotifTo, lNotifToSms);

            // With no email recipient, no body is built and GetUserEmail is not called.
            if (lNotifTo != "")
            {
                string lBody = Constants.ContractAwardMilestone + " ";
                lBody += "" + Constants.EntryID + ": " + aContractAwardMilestone.EntryID + "<br />";
                // As above, Edit and Delete both report UpdatedBy, and an unmatched action adds no
                // user line.
                if (aCrudAction == CrudAction.Create) { lBody += "" + Constants.CreatedBy + ": " + aContractAwardMilestone.CreatedBy + "<br />"; }
                if (aCrudAction == CrudAction.Edit) { lBody += "" + Constants.UpdatedBy + ": " + aContractAwardMilestone.UpdatedBy + "<br />"; }
                if (aCrudAction == CrudAction.Delete) { lBody += "" + Constants.UpdatedBy + ": " + aContractAwardMilestone.UpdatedBy + "<br />"; }
                // MilestoneName is appended without a null check; a null value leaves the label
                // with nothing after the colon.
                lBody += "" + Constants.MilestoneName + ": " + aContractAwardMilestone.MilestoneName + "<br />";

                string lReceiverEmail = lNotifTo;
                string lUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(lReceiverEmail, lUserEmail, "", "", lBody, "ERP Web " + lClientName.ToUpper() + " - Contract Award Milestone", true, "");
            }

            if (lNotifToSms != "")
            {
                // Same fixed-text SMS as the other entities, with only the entity name changed.
                await Utils.SendSMS(lNotifToSms, "ERP Contract Award Milestone - NotifyTo - Create/Edit or Delete Notification on " + lClientName + ".", "", "9421", "", "");
            }

        }

        public async Task ProcessContractAwardRoleGLB(ContractAwardRole aContractAwardRole, CrudAction aCrudAction)
        {
        }

        /// <summary>
        /// Same flow as the awardee notice. The body holds only the entry ID, the acting user and
        /// the role name.
        /// </summary>
        public async Task CreateContractAwardRoleGLB(ContractAwardRole aContractAwardRole, CrudAction aCrudAction, string aInfo, bool aFlag)
        {
            string lClientName = Utils.GetClientName();
            string lNotifTo = "";
            string lNotifToSms = "";

            (lNotifTo, lNotifToSms) = await Utils.GetEmailSmsAddress(aContractAwardRole._TableName, aContractAwardRole.EntryID, lNotifTo, lNotifToSms);

            // The email branch runs only for a non-empty recipient string.
            if (lNotifTo != "")
            {
                string lBody = Constants.ContractAwardRole + " ";
                lBody += "" + Constants.EntryID + ": " + aContractAwardRole.EntryID + "<br />";
                if (aCrudAction == CrudAction.Create) { lBody += "" + Constants.CreatedBy + ": " + aContractAwardRole.CreatedBy + "<br />"; }
                if (aCrudAction == CrudAction.Edit) { lBody += "" + Constants.UpdatedBy + ": " + aContractAwardRole.UpdatedBy + "<br />"; }
                if (aCrudAction == CrudAction.Delete) { lBody += "" + Constants.UpdatedBy + ": " + aContractAwardRole.UpdatedBy + "<br />"; }
                // ContractAwardRoleName is appended without a null check, like the other name
                // fields.
                lBody += "" + Constants.ContractAwardRoleName + ": " + aContractAwardRole.ContractAwardRoleName + "<br />";

                string lReceiverEmail = lNotifTo;
                string lUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(lReceiverEmail, lUserEmail, "", "", lBody, "ERP Web " + lClientName.ToUpper() + " - Contract Award Role", true, "");
            }

            // The SMS branch is checked separately from the email branch.
            if (lNotifToSms != "")
            {
                await Utils.SendSMS(lNotifToSms, "ERP Contract Award Role - NotifyTo - Create/Edit or Delete Notification on " + lClientName + ".", "", "9421", "", "");
            }

        }

        public async Task ProcessContractAwardTypeGLB(ContractAwardType aContractAwardType, CrudAction aCrudAction)
        {
        }

        /// <summary>
        /// Same flow as the awardee notice. The body holds only the entry ID, the acting user and
        /// the type name.
        /// </summary>
        public async Task CreateContractAwardTypeGLB(ContractAwardType aContractAwardType, CrudAction aCrudAction, string aInfo, bool aFlag)
        {
            string lClientName = Utils.GetClientName();
            string lNotifTo = "";
            string lNotifToSms = "";

            (lNotifTo, lNotifToSms) = await Utils.GetEmailSmsAddress(aContractAwardType._TableName, aContractAwardType.EntryID, lNotifTo, lNotifToSms);

            // Recipients come from the lookup keyed on this record's table name and EntryID.
            if (lNotifTo != "")
            {
                string lBody = Constants.ContractAwardType + " ";
                lBody += "" + Constants.EntryID + ": " + aContractAwardType.EntryID + "<br />";
                if (aCrudAction == CrudAction.Create) { lBody += "" + Constants.CreatedBy + ": " + aContractAwardType.CreatedBy + "<br />"; }
                if (aCrudAction == CrudAction.Edit) { lBody += "" + Constants.UpdatedBy + ": " + aContractAwardType.UpdatedBy + "<br />"; }
                if (aCrudAction == CrudAction.Delete) { lBody += "" + Constants.UpdatedBy + ": " + aContractAwardType.UpdatedBy + "<br />"; }
                // Unlike the optional fields elsewhere, the name is added even when null.
                lBody += "" + Constants.ContractAwardTypeName + ": " + aContractAwardType.ContractAwardTypeName + "<br />";

                string lReceiverEmail = lNotifTo;
                string lUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(lReceiverEmail, lUserEmail, "", "", lBody, "ERP Web " + lClientName.ToUpper() + " - Contract Award Type", true, "");
            }

            if (lNotifToSms != "")
            {
                await Utils.SendSMS(lNotifToSms, "ERP Contract Award Type - NotifyTo - Create/Edit or Delete Notification on " + lClientName + ".", "", "9421", "", "");
            }

        }

        public async Task ProcessBankChargesTypeGLB(BankChargesType aBankChargesType, CrudAction aCrudAction)
        {
        }

        /// <summary>
        /// Same flow as the awardee notice. Here the optional date range and amount limits sit
        /// before the name field.
        /// </summary>
        public async Task CreateBankChargesTypeGLB(BankChargesType aBankChargesType, CrudAction aCrudAction, string aInfo, bool aFlag)
        {
            string lClientName = Utils.GetClientName();
            string lNotifTo = "";
            string lNotifToSms = "";

            (lNotifTo, lNotifToSms) = await Utils.GetEmailSmsAddress(aBankChargesType._TableName, aBankChargesType.EntryID, lNotifTo, lNotifToSms);

            // As in the other methods, the email branch depends only on the email recipient.
            if (lNotifTo != "")
            {
                string lBody = Constants.BankChargesType + " ";
                lBody += "" + Constants.EntryID + ": " + aBankChargesType.EntryID + "<br />";
                if (aCrudAction == CrudAction.Create) { lBody += "" + Constants.CreatedBy + ": " + aBankChargesType.CreatedBy + "<br />"; }
                if (aCrudAction == CrudAction.Edit) { lBody += "" + Constants.UpdatedBy + ": " + aBankChargesType.UpdatedBy + "<br />"; }
                if (aCrudAction == CrudAction.Delete) { lBody += "" + Constants.UpdatedBy + ": " + aBankChargesType.UpdatedBy + "<br />"; }
                // Each bound of the date range appears only when set. If only DateTo is set, the
                // body shows DateTo with no DateFrom line.
                if (aBankChargesType.DateFrom != null) { lBody += "" + Constants.DateFrom + ": " + Convert.ToDateTime(aBankChargesType.DateFrom).ToString(Constants.DateFormat) + "<br />"; }
                if (aBankChargesType.DateTo != null) { lBody += "" + Constants.DateTo + ": " + Convert.ToDateTime(aBankChargesType.DateTo).ToString(Constants.DateFormat) + "<br />"; }
                // The amount limits use the same decimal format as ContractSum in the awardee
                // notice; null limits are left out.
                if (aBankChargesType.MinimumAmount != null) { lBody += "" + Constants.MinimumAmount + ": " + Convert.ToDecimal(aBankChargesType.MinimumAmount).ToString(Constants.DecimalFormat) + "<br />"; }
                if (aBankChargesType.MaximumAmount != null) { lBody += "" + Constants.MaximumAmount + ": " + Convert.ToDecimal(aBankChargesType.MaximumAmount).ToString(Constants.DecimalFormat) + "<br />"; }
                // The name comes last here, after the optional fields, where the other entities
                // put their name field right after the user line.
                lBody += "" + Constants.BankChargesTypeName + ": " + aBankChargesType.BankChargesTypeName + "<br />";

                string lReceiverEmail = lNotifTo;
                string lUserEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject uses the same pattern, ending in " - Bank Charges Type".
                await Utils.SendMail(lReceiverEmail, lUserEmail, "", "", lBody, "ERP Web " + lClientName.ToUpper() + " - Bank Charges Type", true, "");
            }

            if (lNotifToSms != "")
            {
                // Apart from the entity name and client name, the arguments match the other SMS
                // calls.
                await Utils.SendSMS(lNotifToSms, "ERP Bank Charges Type - NotifyTo - Create/Edit or Delete Notification on " + lClientName + ".", "", "9421", "", "");
            }

        }

        #endregion
    }
}
