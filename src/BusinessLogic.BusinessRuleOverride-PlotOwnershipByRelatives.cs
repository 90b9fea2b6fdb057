/*
 * Builds and sends change notifications and runs pre-save checks for several entity types within
 * the shared BusinessLogic partial class. Each Notify method follows one pattern. It reads the
 * client name, then looks up the email address and SMS number registered for the entity's table
 * and entry ID. It then composes and sends an email listing the entity's fields, and separately
 * sends a short SMS naming the client. The Validate methods run customer checks, and for
 * relatives' plot ownership they also issue SQL keyed on the plot of the unit's building.
 */
using System;
using A;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the override notification for the given CRUD action. The action decides only which
        /// audit line, creator or updater, appears; the rest of the body is built the same way for
        /// every action.
        /// </summary>
        public static async Task BusinessRuleOverrideNotify(BusinessRuleOverride businessRuleOverride, Utils.CrudAction action)
        {
            // emailAddress and smsNumber start empty and are passed to the lookup, which returns
            // the pair that replaces them.
            string clientName = Utils.GetClientName(); string emailAddress = "", smsNumber = "";
            {
                //Get the recipient email address
                (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(businessRuleOverride._TableName, businessRuleOverride.EntryID, emailAddress, smsNumber);
                // The email branch runs only when the looked-up address differs from the fixed
                // comparison value. The SMS branch below is checked on its own, so an entry can
                // get an email, an SMS, both or neither.
                if (emailAddress != (A.OTWB.B(9421)))
                {
                    // Every body line is a label segment, a field value and the same closing
                    // segment, so the body grows one field at a time in the order written here.
                    string body = A.OTWB.B(3040310);
                    body += A.OTWB.B(2951020) + businessRuleOverride.EntryID + A.OTWB.B(1490130);
                    // Create reports CreatedBy, while Edit and Delete both report UpdatedBy, and
                    // any other action adds no audit line. For example, an Edit adds just the
                    // UpdatedBy line after the entry ID.
                    if (action == Utils.CrudAction.Create) body += A.OTWB.B(2951041) + businessRuleOverride.CreatedBy + A.OTWB.B(1490130);
                    if (action == Utils.CrudAction.Edit) body += A.OTWB.B(2951066) + businessRuleOverride.UpdatedBy + A.OTWB.B(1490130);
                    if (action == Utils.CrudAction.Delete) body += A.OTWB.B(2951089) + businessRuleOverride.UpdatedBy + A.OTWB.B(1490130);
                    body += A.OTWB.B(3040468) + businessRuleOverride.BusinessRuleFK + A.OTWB.B(1490130);
                    body += A.OTWB.B(3040499) + businessRuleOverride.ReasonForOverride + A.OTWB.B(1490130);
                    // ExpiryDate is always written, using a fixed date format that the building
                    // and financing notifications reuse for their own dates.
                    body += A.OTWB.B(3007579) + businessRuleOverride.ExpiryDate.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                    body += A.OTWB.B(2997939) + businessRuleOverride.RequestedBy + A.OTWB.B(1490130);
                    // Optional values are appended only when present. With ReviewedBy null and
                    // ApprovedBy set, the body gets an approval line and no review line.
                    if (businessRuleOverride.ReviewedBy.HasValue) body += A.OTWB.B(2963920) + businessRuleOverride.ReviewedBy.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                    if (businessRuleOverride.ApprovedBy.HasValue) body += A.OTWB.B(2965493) + businessRuleOverride.ApprovedBy.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                    // SysRef and ClientName lines are skipped when null, so no labelled line
                    // appears without a value.
                    if (businessRuleOverride.SysRef != null) body += A.OTWB.B(2951187) + businessRuleOverride.SysRef + A.OTWB.B(1490130);
                    if (businessRuleOverride.ClientName != null) body += A.OTWB.B(2969638) + businessRuleOverride.ClientName + A.OTWB.B(1490130);
                    string recipient = emailAddress;
                    // The subject is a fixed prefix, the client name in upper case and an
                    // entity-specific suffix, so a client name of "demo" appears as "DEMO".
                    // ToUpper needs GetClientName to return a non-null value here. The sender
                    // address is fetched only when an email is actually sent.
                    var sender = await CommonBusinessLogic.GetUserEmail(); await Utils.SendMail(recipient, sender, A.OTWB.B(9421), A.OTWB.B(9421), body, A.OTWB.B(1490557) + clientName.ToUpper() + A.OTWB.B(3040542), true, A.OTWB.B(9421)); recipient = null; sender = null; body = null; 
                }
                // The calls are awaited in sequence, so an exception from SendMail ends the method
                // before the SMS is attempted.
                if (smsNumber != (A.OTWB.B(9421)))
                {
                    //Send SMS
                    await Utils.SendSMS(smsNumber, A.OTWB.B(3040585) + clientName + A.OTWB.B(2951288), A.OTWB.B(9421), A.OTWB.B(9421), A.OTWB.B(9421), A.OTWB.B(9421));
                }
            }
        }
        public static async Task BuildingTypeValidate(BuildingType buildingType, Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Follows the same lookup, email and SMS flow as the override notification, with a body
        /// holding only the entry ID, the audit line and the building type name.
        /// </summary>
        public static async Task BuildingTypeNotify(BuildingType buildingType, Utils.CrudAction action, string text, bool flag)
        {
            string clientName = Utils.GetClientName(); string emailAddress = "", smsNumber = "";
            {
                //Get the recipient email address
                (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(buildingType._TableName, buildingType.EntryID, emailAddress, smsNumber);
                if (emailAddress != (A.OTWB.B(9421)))
                {
                    // Each entity type opens its body with its own heading segment and uses its
                    // own subject suffix and SMS text. The entry ID, audit and SysRef labels are
                    // shared across all the Notify methods.
                    string body = A.OTWB.B(3040682);
                    body = body + A.OTWB.B(2951020) + buildingType.EntryID + A.OTWB.B(1490130);
                    if (action == Utils.CrudAction.Create) body = body + A.OTWB.B(2951041) + buildingType.CreatedBy + A.OTWB.B(1490130);
                    if (action == Utils.CrudAction.Edit) body = body + A.OTWB.B(2951066) + buildingType.UpdatedBy + A.OTWB.B(1490130);
                    if (action == Utils.CrudAction.Delete) body = body + A.OTWB.B(2951089) + buildingType.UpdatedBy + A.OTWB.B(1490130);
                    body = body + A.OTWB.B(3040822) + buildingType.BuildingTypeName + A.OTWB.B(1490130);
                    string recipient = emailAddress;
                    var sender = await CommonBusinessLogic.GetUserEmail(); await Utils.SendMail(recipient, sender, A.OTWB.B(9421), A.OTWB.B(9421), body, A.OTWB.B(1490557) + clientName.ToUpper() + A.OTWB.B(3040863), true, A.OTWB.B(9421)); recipient = null; sender = null; body = null; 
                }
                if (smsNumber != (A.OTWB.B(9421)))
                {
                    //Send SMS
                    await Utils.SendSMS(smsNumber, A.OTWB.B(3040890) + clientName + A.OTWB.B(2951288), A.OTWB.B(9421), A.OTWB.B(9421), A.OTWB.B(9421), A.OTWB.B(9421));
                }
            }
        }
        public static async Task PlotBuildingValidate(PlotBuilding plotBuilding, Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Adds the ownership change, building type, valuation and construction duration on every
        /// email.
        /// </summary>
        public static async Task PlotBuildingNotify(PlotBuilding plotBuilding, Utils.CrudAction action, string text, bool flag)
        {
            string clientName = Utils.GetClientName(); string emailAddress = "", smsNumber = "";
            {
                //Get the recipient email address
                (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(plotBuilding._TableName, plotBuilding.EntryID, emailAddress, smsNumber);
                if (emailAddress != (A.OTWB.B(9421)))
                {
                    string body = A.OTWB.B(3040969);
                    body = body + A.OTWB.B(2951020) + plotBuilding.EntryID + A.OTWB.B(1490130);
                    if (action == Utils.CrudAction.Create) body = body + A.OTWB.B(2951041) + plotBuilding.CreatedBy + A.OTWB.B(1490130);
                    if (action == Utils.CrudAction.Edit) body = body + A.OTWB.B(2951066) + plotBuilding.UpdatedBy + A.OTWB.B(1490130);
                    if (action == Utils.CrudAction.Delete) body = body + A.OTWB.B(2951089) + plotBuilding.UpdatedBy + A.OTWB.B(1490130);
                    body = body + A.OTWB.B(3041109) + plotBuilding.PlotOwnershipChangeFK + A.OTWB.B(1490130);
                    body = body + A.OTWB.B(3041156) + plotBuilding.BuildingTypeFK + A.OTWB.B(1490130);
                    body = body + A.OTWB.B(3041187) + plotBuilding.BuildingValuation + A.OTWB.B(1490130);
                    body = body + A.OTWB.B(3041228) + plotBuilding.ConstructionDurationMonths + A.OTWB.B(1490130);
                    // The start date line appears only when ConstructionStartDate has a value, and
                    // it uses the same date format as the override expiry date.
                    if (plotBuilding.ConstructionStartDate.HasValue) body = body + A.OTWB.B(3041289) + plotBuilding.ConstructionStartDate.Value.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                    if (plotBuilding.SysRef != null) body = body + A.OTWB.B(2951187) + plotBuilding.SysRef + A.OTWB.B(1490130);
                    string recipient = emailAddress;
                    // The subject suffix differs from the building type one, so recipients can
                    // tell the two notifications apart by subject alone.
                    var sender = await CommonBusinessLogic.GetUserEmail(); await Utils.SendMail(recipient, sender, A.OTWB.B(9421), A.OTWB.B(9421), body, A.OTWB.B(1490557) + clientName.ToUpper() + A.OTWB.B(3041340), true, A.OTWB.B(9421)); recipient = null; sender = null; body = null; 
                }
                if (smsNumber != (A.OTWB.B(9421)))
                {
                    //Send SMS
                    await Utils.SendSMS(smsNumber, A.OTWB.B(3041367) + clientName + A.OTWB.B(2951288), A.OTWB.B(9421), A.OTWB.B(9421), A.OTWB.B(9421), A.OTWB.B(9421));
                }
            }
        }
        /// <summary>
        /// For building financing, the only check is customer validation on the financing source
        /// customer key.
        /// </summary>
        public static async Task PlotBuildingFinancingValidate(PlotBuildingFinancing plotBuildingFinancing, Utils.CrudAction action)
        {
            {
                //Validate Customer
                await CommonBusinessLogic.ValidateCustomer(plotBuildingFinancing.CustomerFinancingSourceFK);
            }
        }
        /// <summary>
        /// The financing body always includes the building, the source, the amount, the
        /// availability date and the confirmation flag. Only SysRef is optional.
        /// </summary>
        public static async Task PlotBuildingFinancingNotify(PlotBuildingFinancing plotBuildingFinancing, Utils.CrudAction action, string text, bool flag)
        {
            string clientName = Utils.GetClientName(); string emailAddress = "", smsNumber = "";
            {
                //Get the recipient email address
                (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(plotBuildingFinancing._TableName, plotBuildingFinancing.EntryID, emailAddress, smsNumber);
                if (emailAddress != (A.OTWB.B(9421)))
                {
                    string body = A.OTWB.B(3041446);
                    body = body + A.OTWB.B(2951020) + plotBuildingFinancing.EntryID + A.OTWB.B(1490130);
                    if (action == Utils.CrudAction.Create) body = body + A.OTWB.B(2951041) + plotBuildingFinancing.CreatedBy + A.OTWB.B(1490130);
                    if (action == Utils.CrudAction.Edit) body = body + A.OTWB.B(2951066) + plotBuildingFinancing.UpdatedBy + A.OTWB.B(1490130);
                    if (action == Utils.CrudAction.Delete) body = body + A.OTWB.B(2951089) + plotBuildingFinancing.UpdatedBy + A.OTWB.B(1490130);
                    body = body + A.OTWB.B(3041606) + plotBuildingFinancing.PlotBuildingFK + A.OTWB.B(1490130);
                    body = body + A.OTWB.B(3041637) + plotBuildingFinancing.FinancingSourceFK + A.OTWB.B(1490130);
                    // Amount is formatted with the same format string that the override
                    // notification uses for the reviewer and approver values.
                    body = body + A.OTWB.B(2953101) + plotBuildingFinancing.Amount.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                    body = body + A.OTWB.B(3041674) + plotBuildingFinancing.AvailabilityDate.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                    // IsFinancingConfirmed is concatenated directly, so the body shows its
                    // ToString result.
                    body = body + A.OTWB.B(3041713) + plotBuildingFinancing.IsFinancingConfirmed + A.OTWB.B(1490130);
                    if (plotBuildingFinancing.SysRef != null) body = body + A.OTWB.B(2951187) + plotBuildingFinancing.SysRef + A.OTWB.B(1490130);
                    string recipient = emailAddress;
                    var sender = await CommonBusinessLogic.GetUserEmail(); await Utils.SendMail(recipient, sender, A.OTWB.B(9421), A.OTWB.B(9421), body, A.OTWB.B(1490557) + clientName.ToUpper() + A.OTWB.B(3041758), true, A.OTWB.B(9421)); recipient = null; sender = null; body = null; 
                }
                if (smsNumber != (A.OTWB.B(9421)))
                {
                    //Send SMS
                    await Utils.SendSMS(smsNumber, A.OTWB.B(3041803) + clientName + A.OTWB.B(2951288), A.OTWB.B(9421), A.OTWB.B(9421), A.OTWB.B(9421), A.OTWB.B(9421));
                }
            }
        }
        /// <summary>
        /// Validates the father and previous father customers before any SQL runs. It then runs a
        /// select and an update keyed by the plot of the unit's building. UnitMaster and its
        /// Building must both be loaded, because PlotFK is read through them for each command.
        /// </summary>
        public static async Task PlotOwnershipByRelativesValidate(PlotOwnershipByRelatives plotOwnershipByRelatives, Utils.CrudAction action)
        {
            {
                //Validate Customer
                await CommonBusinessLogic.ValidateCustomer(plotOwnershipByRelatives.FatherFK, plotOwnershipByRelatives.ExFatherFK);

                string selectSql = A.OTWB.B(3041841);
                var selectCommand = new SqlCommand(selectSql);
                // The select and the update bind the same parameter name to the same plot key, so
                // both statements work on the same plot.
                selectCommand.Parameters.AddWithValue(A.OTWB.B(3041910), plotOwnershipByRelatives.UnitMaster.Building.PlotFK);
                var table = Utils.ExecuteDataTable(selectCommand);

                //Update property Is at PlotSection level
                {
                    // The update runs on every call after the select, whatever the select
                    // returned, and it uses its own SqlCommand with its own parameter.
                    string updateSql = A.OTWB.B(3041917);
                    var updateCommand = new SqlCommand(updateSql);
                    updateCommand.Parameters.AddWithValue(A.OTWB.B(3041910), plotOwnershipByRelatives.UnitMaster.Building.PlotFK);
                    Utils.ProcessNonQuery(updateCommand);
                }
            }
        }
    }
}
