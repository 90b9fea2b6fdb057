/*
 * Sends change notifications and runs customer checks for four record types: ProbateRole,
 * ProbateParty, PropertyOwnershipChangeFrom and PropertyOwnershipChangeTo. Each DT_Transaction
 * overload, chosen by parameter type, looks up an email address and a phone number for the
 * record's table name and EntryID. If an address is found, it builds an HTML body line by line and
 * mails it from the current user's address; if a phone is found, it then sends a short fixed SMS.
 * Each ValidateCustomer overload passes the record's customer foreign key to
 * CommonBusinessLogic.ValidateCustomer.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
    {     
        /// <summary>
        /// Send the e-mail and SMS notification for a change to a ProbateRole
        /// </summary>
        private async Task DT_Transaction(ProbateRole objProbateRole, MyCode.Utils.CrudAction crudAction, string UID, bool dTChangedResult)
        {
            // Create the HTML Message
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both start empty and are passed into GetEmailSmsAddress, whose returned tuple
            // overwrites them; an empty result is what the checks below treat as no recipient for
            // that channel.
            string rEmail = "";
            string rPhone = "";

            (rEmail, rPhone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(objProbateRole._TableName, objProbateRole.EntryID, rEmail, rPhone);

            // Only a non-empty address builds the body, so the sender lookup and SendMail are
            // skipped entirely when no email recipient exists.
            if (rEmail != "")
            {
                // Every line of the body ends with <BR>, so each field shows on its own line when
                // the HTML is rendered.
                string htmlMsg = "This is to advise that a: <BR>";
                htmlMsg = htmlMsg + "- Section: Probate Role <BR>";
                htmlMsg = htmlMsg + "- Record ID: " + objProbateRole.EntryID.ToString() + "<BR>";
                // These are three separate ifs, not an else chain, so any CrudAction other than
                // Create, Edit or Delete adds no actor line. Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy.
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    htmlMsg = htmlMsg + "- New record has been created by: " + objProbateRole.CreatedBy.ToString() + "<BR>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    htmlMsg = htmlMsg + "- Existing record has been updated by : " + objProbateRole.UpdatedBy.ToString() + "<BR>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    htmlMsg = htmlMsg + "- Record has been in activated by : " + objProbateRole.UpdatedBy.ToString() + "<BR>";
                // Concatenating a null ProbateRoleName appends nothing, so the label still appears
                // with an empty value.
                htmlMsg = htmlMsg + "- ProbateRole Name: " + objProbateRole.ProbateRoleName + "<BR>";

                // The current user's address becomes the sender, and it is fetched only after a
                // recipient is known.
                string dtMe = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name; for a client name of "demo" it reads
                // "ALERT - DEMO : PROBATE ROLE NOTIFICATION".
                await ErpWeb.Services.MyCode.Utils.SendMail(rEmail, dtMe, "", "", htmlMsg, "ALERT - " + clientName.ToUpper() + " : PROBATE ROLE NOTIFICATION", true, "");
            }

            // The SMS does not depend on the email branch and is sent whenever a phone was found.
            // Because the sends are awaited in order, an exception from SendMail ends the method
            // before this point.
            if (rPhone != "")
            {
                // The SMS carries only the client name, with no record ID or action, so all record
                // details are in the email alone.
                await ErpWeb.Services.MyCode.Utils.SendSMS(rPhone, "A Probate Role has been changed in " + clientName + ".", "", "0400000000", "", "");
            }
        }
        /// <summary>
        /// Validate the Customer of the ProbateParty
        /// </summary>
        private async Task ValidateCustomer(ProbateParty objProbateParty, MyCode.Utils.CrudAction crudAction)
        {
            // Uses only CustomerPartyFK. Any exception from the shared check propagates to the
            // caller through the awaited task.
            await CommonBusinessLogic.ValidateCustomer(objProbateParty.CustomerPartyFK);
        }
        /// <summary>
        /// Send the e-mail and SMS notification for a change to a ProbateParty
        /// </summary>
        private async Task DT_Transaction(ProbateParty objProbateParty, MyCode.Utils.CrudAction crudAction, string UID, bool dTChangedResult)
        {
            // Create the HTML Message
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Same lookup pattern as the ProbateRole overload, keyed by this record's _TableName
            // and EntryID.
            string rEmail = "";
            string rPhone = "";

            (rEmail, rPhone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(objProbateParty._TableName, objProbateParty.EntryID, rEmail, rPhone);

            if (rEmail != "")
            {
                string htmlMsg = "This is to advise that a: <BR>";
                htmlMsg = htmlMsg + "- Section: Probate Party <BR>";
                htmlMsg = htmlMsg + "- Record ID: " + objProbateParty.EntryID.ToString() + "<BR>";
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    htmlMsg = htmlMsg + "- New record has been created by: " + objProbateParty.CreatedBy.ToString() + "<BR>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    htmlMsg = htmlMsg + "- Existing record has been updated by : " + objProbateParty.UpdatedBy.ToString() + "<BR>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    htmlMsg = htmlMsg + "- Record has been in activated by : " + objProbateParty.UpdatedBy.ToString() + "<BR>";
                // The foreign keys are written as their raw ToString values, not as looked-up
                // names.
                htmlMsg = htmlMsg + "- Probate: " + objProbateParty.ProbateFK.ToString() + "<BR>";
                htmlMsg = htmlMsg + "- Party: " + objProbateParty.PartyFK.ToString() + "<BR>";
                htmlMsg = htmlMsg + "- Probate Role: " + objProbateParty.ProbateRoleFK.ToString() + "<BR>";
                htmlMsg = htmlMsg + "- Relationship to Deceased: " + objProbateParty.RelationshipToDeceased.ToString() + "<BR>";
                // The optional fields add a line only when set. F2 always gives two decimals in
                // the current culture, so a bond of 1500 prints as "1500.00".
                if (objProbateParty.BondAmount.HasValue)
                    htmlMsg = htmlMsg + "- Bond Amount: " + objProbateParty.BondAmount.Value.ToString("F2") + "<BR>";
                if (objProbateParty.BillDetailsFK.HasValue)
                    htmlMsg = htmlMsg + "- Bill :" + objProbateParty.BillDetailsFK.Value.ToString("F2") + "<BR>";
                // Only null suppresses this line; an empty SysRef still yields "- SysRef: <BR>".
                if (objProbateParty.SysRef != null)
                    htmlMsg = htmlMsg + "- SysRef: " + objProbateParty.SysRef + "<BR>";

                string dtMe = await CommonBusinessLogic.GetUserEmail();
                // The subject differs from the other overloads only in the section name.
                await ErpWeb.Services.MyCode.Utils.SendMail(rEmail, dtMe, "", "", htmlMsg, "ALERT - " + clientName.ToUpper() + " : PROBATE PARTY NOTIFICATION", true, "");
            }

            if (rPhone != "")
            {
                // The fixed text names the section, which is the only way an SMS recipient can
                // tell which record type changed.
                await ErpWeb.Services.MyCode.Utils.SendSMS(rPhone, "A Probate Party has been changed in " + clientName + ".", "", "0400000000", "", "");
            }
        }
        /// <summary>
        /// Validate the Customer of the PropertyOwnershipChangeFrom
        /// </summary>
        private async Task ValidateCustomer(PropertyOwnershipChangeFrom objPropertyOwnershipChangeFrom, MyCode.Utils.CrudAction crudAction)
        {
            // Checks CustomerOwnerFK; the From and To overloads run the same shared check against
            // their own record.
            await CommonBusinessLogic.ValidateCustomer(objPropertyOwnershipChangeFrom.CustomerOwnerFK);
        }
        /// <summary>
        /// Send the e-mail and SMS notification for a change to a PropertyOwnershipChangeFrom
        /// </summary>
        private async Task DT_Transaction(PropertyOwnershipChangeFrom objPropertyOwnershipChangeFrom, MyCode.Utils.CrudAction crudAction, string UID, bool dTChangedResult)
        {
            // Create the HTML Message
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string rEmail = "";
            string rPhone = "";

            (rEmail, rPhone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(objPropertyOwnershipChangeFrom._TableName, objPropertyOwnershipChangeFrom.EntryID, rEmail, rPhone);

            // Same structure as the ProbateParty overload, with ownership fields in place of the
            // probate fields.
            if (rEmail != "")
            {
                string htmlMsg = "This is to advise that a: <BR>";
                htmlMsg = htmlMsg + "- Section: Property Ownership Change From <BR>";
                htmlMsg = htmlMsg + "- Record ID: " + objPropertyOwnershipChangeFrom.EntryID.ToString() + "<BR>";
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    htmlMsg = htmlMsg + "- New record has been created by: " + objPropertyOwnershipChangeFrom.CreatedBy.ToString() + "<BR>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    htmlMsg = htmlMsg + "- Existing record has been updated by : " + objPropertyOwnershipChangeFrom.UpdatedBy.ToString() + "<BR>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    htmlMsg = htmlMsg + "- Record has been in activated by : " + objPropertyOwnershipChangeFrom.UpdatedBy.ToString() + "<BR>";
                // PropertyOwnershipChange and OwnerFK are printed through ToString with no null
                // check.
                htmlMsg = htmlMsg + "- Property Ownership Change: " + objPropertyOwnershipChangeFrom.PropertyOwnershipChange.ToString() + "<BR>";
                htmlMsg = htmlMsg + "- Owner :" + objPropertyOwnershipChangeFrom.OwnerFK.ToString() + "<BR>";
                // The percentage is rounded to two decimals: 33.333 prints as "33.33", and 37.5
                // prints as "37.50".
                if (objPropertyOwnershipChangeFrom.OwnershipInterestPercent.HasValue)
                    htmlMsg = htmlMsg + "- Ownership Interest Percent: " + objPropertyOwnershipChangeFrom.OwnershipInterestPercent.Value.ToString("F2") + "<BR>";
                // The SysRef line is left out only when SysRef is null.
                if (objPropertyOwnershipChangeFrom.SysRef != null)
                    htmlMsg = htmlMsg + "- SysRef: " + objPropertyOwnershipChangeFrom.SysRef + "<BR>";

                string dtMe = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(rEmail, dtMe, "", "", htmlMsg, "ALERT - " + clientName.ToUpper() + " : PROPERTY OWNERSHIP CHANGE FROM NOTIFICATION", true, "");
            }

            if (rPhone != "")
            {
                // This SMS goes out whether or not an email was sent.
                await ErpWeb.Services.MyCode.Utils.SendSMS(rPhone, "A Property Ownership Change From has been changed in " + clientName + ".", "", "0400000000", "", "");
            }
        }
        /// <summary>
        /// Validate the Customer of the PropertyOwnershipChangeTo
        /// </summary>
        private async Task ValidateCustomer(PropertyOwnershipChangeTo objPropertyOwnershipChangeTo, MyCode.Utils.CrudAction crudAction)
        {
            // Delegates the PropertyOwnershipChangeTo customer check to the shared logic with
            // CustomerOwnerFK.
            await CommonBusinessLogic.ValidateCustomer(objPropertyOwnershipChangeTo.CustomerOwnerFK);
        }
        /// <summary>
        /// Send the e-mail and SMS notification for a change to a PropertyOwnershipChangeTo
        /// </summary>
        private async Task DT_Transaction(PropertyOwnershipChangeTo objPropertyOwnershipChangeTo, MyCode.Utils.CrudAction crudAction, string UID, bool dTChangedResult)
        {
            // Create the HTML Message
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string rEmail = "";
            string rPhone = "";

            (rEmail, rPhone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(objPropertyOwnershipChangeTo._TableName, objPropertyOwnershipChangeTo.EntryID, rEmail, rPhone);

            // The body mirrors the From overload field for field; only the section label and
            // subject change to "To".
            if (rEmail != "")
            {
                string htmlMsg = "This is to advise that a: <BR>";
                htmlMsg = htmlMsg + "- Section: Property Ownership Change To <BR>";
                htmlMsg = htmlMsg + "- Record ID: " + objPropertyOwnershipChangeTo.EntryID.ToString() + "<BR>";
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    htmlMsg = htmlMsg + "- New record has been created by: " + objPropertyOwnershipChangeTo.CreatedBy.ToString() + "<BR>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    htmlMsg = htmlMsg + "- Existing record has been updated by : " + objPropertyOwnershipChangeTo.UpdatedBy.ToString() + "<BR>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    htmlMsg = htmlMsg + "- Record has been in activated by : " + objPropertyOwnershipChangeTo.UpdatedBy.ToString() + "<BR>";
                htmlMsg = htmlMsg + "- Property Ownership Change: " + objPropertyOwnershipChangeTo.PropertyOwnershipChange.ToString() + "<BR>";
                htmlMsg = htmlMsg + "- Owner :" + objPropertyOwnershipChangeTo.OwnerFK.ToString() + "<BR>";
                // When OwnershipInterestPercent has no value, the percentage line is left out
                // rather than printed empty.
                if (objPropertyOwnershipChangeTo.OwnershipInterestPercent.HasValue)
                    htmlMsg = htmlMsg + "- Ownership Interest Percent: " + objPropertyOwnershipChangeTo.OwnershipInterestPercent.Value.ToString("F2") + "<BR>";
                if (objPropertyOwnershipChangeTo.SysRef != null)
                    htmlMsg = htmlMsg + "- SysRef: " + objPropertyOwnershipChangeTo.SysRef + "<BR>";

                string dtMe = await CommonBusinessLogic.GetUserEmail();
                // The subject ends in "PROPERTY OWNERSHIP CHANGE TO NOTIFICATION", which tells it
                // apart from the From alert in a shared mailbox.
                await ErpWeb.Services.MyCode.Utils.SendMail(rEmail, dtMe, "", "", htmlMsg, "ALERT - " + clientName.ToUpper() + " : PROPERTY OWNERSHIP CHANGE TO NOTIFICATION", true, "");
            }

            if (rPhone != "")
            {
                // The SMS is the last step, so it is reached only if the lookup and any email send
                // completed without an exception.
                await ErpWeb.Services.MyCode.Utils.SendSMS(rPhone, "A Property Ownership Change To has been changed in " + clientName + ".", "", "0400000000", "", "");
            }
        }
    }
}
