/*
 * Builds email and SMS alerts for four kinds of record, and supplies validation hooks that are
 * called with a record and a CrudAction. Each alert method starts with the client name. It then
 * looks up a sender email address and a mobile number for the record's table and entry ID through
 * GetEmailSmsAddress. A non-empty email address produces a labelled message that is mailed to the
 * current user, and a non-empty mobile number produces a short SMS. The only hook with checks
 * rejects an EmployeeKpiActual by throwing when its parent target has no date or the actual
 * exceeds the target.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region DepartmentKpiActual
        /// <summary>
        /// The email and the SMS are gated separately, so a call may send both, one or neither,
        /// depending on which lookup results are non-empty.
        /// </summary>
        public async Task CreateDepartmentKpiActualAlert(DepartmentKpiActual oDepartmentKpiActual, CrudAction oAction)
        {
            string sClientName;
            string sEmailAddress;
            string sMobileNumber;
            sClientName = GetClientName();
            // Both addresses start as empty strings because they are passed into
            // GetEmailSmsAddress, and the returned tuple then overwrites them.
            sEmailAddress = "";
            sMobileNumber = "";
            (sEmailAddress, sMobileNumber) = await GetEmailSmsAddress(oDepartmentKpiActual._TableName, oDepartmentKpiActual.EntryID, sEmailAddress, sMobileNumber);
            if (sEmailAddress != "")
            {
                string sMessage, sFromAddress, sToAddress;
                sMessage = "Department Kpi Actual";
                // With EntryID 42, this produces "Department Kpi Actual ID : 42" followed by CRLF.
                sMessage += " ID : " + oDepartmentKpiActual.EntryID + "\r\n";
                // Each of Create, Edit and Delete adds one attribution line. Delete reports
                // UpdatedBy, as Edit does, and any other action adds no attribution line.
                if (oAction == CrudAction.Create) sMessage += "Created By : " + HttpUtility.HtmlEncode(oDepartmentKpiActual.CreatedBy) + "\r\n";
                if (oAction == CrudAction.Edit) sMessage += "Updated By : " + HttpUtility.HtmlEncode(oDepartmentKpiActual.UpdatedBy) + "\r\n";
                if (oAction == CrudAction.Delete) sMessage += "Deleted By : " + HttpUtility.HtmlEncode(oDepartmentKpiActual.UpdatedBy) + "\r\n";
                // The raw DepartmentKpiFK value is written here, not a looked-up name.
                sMessage += "<b>Department Kpi</b> : " + oDepartmentKpiActual.DepartmentKpiFK + "\r\n";
                // ActualQuantity is nullable, and its line is left out when null. "0.00" keeps two
                // decimals, so 7.5 becomes "7.50", using the current culture's decimal separator.
                if (oDepartmentKpiActual.ActualQuantity != null) sMessage += "<b>Actual Quantity</b> : " + oDepartmentKpiActual.ActualQuantity.Value.ToString("0.00") + "\r\n";
                sMessage += "<b>Actual Date</b> : " + oDepartmentKpiActual.ActualDate.ToString("yyyy-MM-dd") + "\r\n";
                // The labels carry <b> tags, so free text such as Notes and SysRef is HtmlEncoded
                // to stop it from being read as markup.
                if (oDepartmentKpiActual.Notes != null) sMessage += "<b>Notes</b> : " + HttpUtility.HtmlEncode(oDepartmentKpiActual.Notes) + "\r\n";
                if (oDepartmentKpiActual.SysRef != null) sMessage += "<b>SysRef</b> : " + HttpUtility.HtmlEncode(oDepartmentKpiActual.SysRef) + "\r\n";

                // The looked-up address is used as the sender. The recipient is the signed-in
                // user's email from CommonBusinessLogic.GetUserEmail.
                sFromAddress = sEmailAddress;
                sToAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, so "north" gives "ERP System Alert -
                // NORTH - DepartmentKpiActual".
                await SendMail(sFromAddress, sToAddress, "", "", sMessage, "ERP System Alert - " + sClientName.ToUpper() + " - DepartmentKpiActual", true, "");
            }
            if (sMobileNumber != "")
            {
                string sSMS;
                // The SMS carries only fixed text and the client name, with no record details.
                sSMS = "New Department Kpi Actual Alert - " + sClientName;
                await SendSMS(sMobileNumber, sSMS, "", "", "", "");
            }
        }
        #endregion
        #region EmployeeKpi
        /// <summary>
        /// This hook has no checks, so it completes at once and never rejects an EmployeeKpi.
        /// </summary>
        public async Task BeforeCreateEmployeeKpi(EmployeeKpi oEmployeeKpi, CrudAction oAction)
        {
        }
        /// <summary>
        /// Follows the same lookup-then-send pattern as the other alerts, and adds employee, target
        /// and frequency lines.
        /// </summary>
        public async Task CreateEmployeeKpiAlert(EmployeeKpi oEmployeeKpi, CrudAction oAction)
        {
            string sClientName;
            string sEmailAddress;
            string sMobileNumber;
            sClientName = GetClientName();
            sEmailAddress = "";
            sMobileNumber = "";
            (sEmailAddress, sMobileNumber) = await GetEmailSmsAddress(oEmployeeKpi._TableName, oEmployeeKpi.EntryID, sEmailAddress, sMobileNumber);
            if (sEmailAddress != "")
            {
                string sMessage, sFromAddress, sToAddress;
                sMessage = "Employee Kpi";
                sMessage += " ID : " + oEmployeeKpi.EntryID + "\r\n";
                if (oAction == CrudAction.Create) sMessage += "Created By : " + HttpUtility.HtmlEncode(oEmployeeKpi.CreatedBy) + "\r\n";
                if (oAction == CrudAction.Edit) sMessage += "Updated By : " + HttpUtility.HtmlEncode(oEmployeeKpi.UpdatedBy) + "\r\n";
                if (oAction == CrudAction.Delete) sMessage += "Deleted By : " + HttpUtility.HtmlEncode(oEmployeeKpi.UpdatedBy) + "\r\n";
                // The EmployeeEmployeeFK navigation must be loaded, or this line throws. The
                // middle name and its trailing space are added only when non-null, so First "Ann",
                // Middle null and Last "Lee" give "Ann Lee".
                sMessage += "<b>Employee</b> : " + oEmployeeKpi.EmployeeFK + " - " + HttpUtility.HtmlEncode(oEmployeeKpi.EmployeeEmployeeFK.FirstName + " " + (oEmployeeKpi.EmployeeEmployeeFK.MiddleName != null ? oEmployeeKpi.EmployeeEmployeeFK.MiddleName + " " : "") + oEmployeeKpi.EmployeeEmployeeFK.LastName) + "\r\n";
                sMessage += "<b>Key Performance Indicator</b> : " + oEmployeeKpi.KeyPerformanceIndicatorFK + "\r\n";
                // TargetQuantity is not nullable and uses the default ToString without a fixed
                // decimal format, unlike the actual quantities.
                sMessage += "<b>Target Quantity</b> : " + oEmployeeKpi.TargetQuantity.ToString() + "\r\n";
                // TargetDate is optional here. BeforeCreateEmployeeKpiActual requires it before an
                // actual can be recorded against this target.
                if (oEmployeeKpi.TargetDate != null) sMessage += "<b>Target Date</b> : " + oEmployeeKpi.TargetDate.Value.ToString("yyyy-MM-dd") + "\r\n";
                sMessage += "<b>Assessment Frequency</b> : " + oEmployeeKpi.AssessmentFrequencyFK + "\r\n";
                if (oEmployeeKpi.Notes != null) sMessage += "<b>Notes</b> : " + HttpUtility.HtmlEncode(oEmployeeKpi.Notes) + "\r\n";
                if (oEmployeeKpi.SysRef != null) sMessage += "<b>SysRef</b> : " + HttpUtility.HtmlEncode(oEmployeeKpi.SysRef) + "\r\n";
                if (oEmployeeKpi.DeploymentFK != null) sMessage += "<b>Deployment</b> : " + oEmployeeKpi.DeploymentFK.Value.ToString("0.00") + "\r\n";

                sFromAddress = sEmailAddress;
                sToAddress = await CommonBusinessLogic.GetUserEmail();
                await SendMail(sFromAddress, sToAddress, "", "", sMessage, "ERP System Alert - " + sClientName.ToUpper() + " - EmployeeKpi", true, "");
            }
            if (sMobileNumber != "")
            {
                string sSMS;
                sSMS = "New Employee Kpi Alert - " + sClientName;
                await SendSMS(sMobileNumber, sSMS, "", "", "", "");
            }
        }
        #endregion
        #region EmployeeKpiActual
        /// <summary>
        /// This validation signals rejection by throwing a plain Exception. It needs the
        /// EmployeeKpiEmployeeKpiFK navigation to be loaded, since a null parent would throw before
        /// either check runs.
        /// </summary>
        public async Task BeforeCreateEmployeeKpiActual(EmployeeKpiActual oEmployeeKpiActual, CrudAction oAction)
        {
            // The date check runs first, so a record with a missing target date is reported for
            // that even if its quantity is also too high.
            if (oEmployeeKpiActual.EmployeeKpiEmployeeKpiFK.TargetDate == null)
            {
                throw new Exception("Error : Target Date should be specified");
            }
            else if (oEmployeeKpiActual.ActualQuantity > oEmployeeKpiActual.EmployeeKpiEmployeeKpiFK.TargetQuantity)
            {
                // With a target of 10 and an actual of 12, the message reads "Error : Actual
                // Quantity 12 is more than Target Quantity 10".
                throw new Exception("Error : Actual Quantity " + oEmployeeKpiActual.ActualQuantity.ToString() + " is more than Target Quantity " + oEmployeeKpiActual.EmployeeKpiEmployeeKpiFK.TargetQuantity);
            }
        }
        public async Task CreateEmployeeKpiActualAlert(EmployeeKpiActual oEmployeeKpiActual, CrudAction oAction)
        {
            string sClientName;
            string sEmailAddress;
            string sMobileNumber;
            sClientName = GetClientName();
            sEmailAddress = "";
            sMobileNumber = "";
            (sEmailAddress, sMobileNumber) = await GetEmailSmsAddress(oEmployeeKpiActual._TableName, oEmployeeKpiActual.EntryID, sEmailAddress, sMobileNumber);
            if (sEmailAddress != "")
            {
                string sMessage, sFromAddress, sToAddress;
                sMessage = "Employee Kpi Actual";
                sMessage += " ID : " + oEmployeeKpiActual.EntryID + "\r\n";
                if (oAction == CrudAction.Create) sMessage += "Created By : " + HttpUtility.HtmlEncode(oEmployeeKpiActual.CreatedBy) + "\r\n";
                if (oAction == CrudAction.Edit) sMessage += "Updated By : " + HttpUtility.HtmlEncode(oEmployeeKpiActual.UpdatedBy) + "\r\n";
                if (oAction == CrudAction.Delete) sMessage += "Deleted By : " + HttpUtility.HtmlEncode(oEmployeeKpiActual.UpdatedBy) + "\r\n";
                // The employee name comes from CommonBusinessLogic.CustomerFullName rather than
                // the inline assembly used in the EmployeeKpi alert. It reaches two navigation
                // levels, and both must be loaded.
                sMessage += "<b>Employee</b> : " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(oEmployeeKpiActual.EmployeeKpiEmployeeKpiFK.EmployeeEmployeeFK)) + "\r\n";
                // The indicator name also goes through the parent EmployeeKpi and its
                // KeyPerformanceIndicator navigation.
                sMessage += "<b>Key Performance Indicator</b> : " + HttpUtility.HtmlEncode(oEmployeeKpiActual.EmployeeKpiEmployeeKpiFK.KeyPerformanceIndicatorKeyPerformanceIndicatorFK.IndicatorName) + "\r\n";
                // The parent's target is printed next to the actual, so the reader can compare the
                // two without opening the record.
                sMessage += "<b>Target Quantity</b> : " + oEmployeeKpiActual.EmployeeKpiEmployeeKpiFK.TargetQuantity.ToString() + "\r\n";
                if (oEmployeeKpiActual.ActualQuantity != null) sMessage += "<b>Actual Quantity</b> : " + oEmployeeKpiActual.ActualQuantity.Value.ToString("0.00") + "\r\n";
                sMessage += "<b>Actual Date</b> : " + oEmployeeKpiActual.ActualDate.ToString("yyyy-MM-dd") + "\r\n";
                if (oEmployeeKpiActual.Notes != null) sMessage += "<b>Notes</b> : " + HttpUtility.HtmlEncode(oEmployeeKpiActual.Notes) + "\r\n";
                if (oEmployeeKpiActual.SysRef != null) sMessage += "<b>SysRef</b> : " + HttpUtility.HtmlEncode(oEmployeeKpiActual.SysRef) + "\r\n";

                sFromAddress = sEmailAddress;
                sToAddress = await CommonBusinessLogic.GetUserEmail();
                await SendMail(sFromAddress, sToAddress, "", "", sMessage, "ERP System Alert - " + sClientName.ToUpper() + " - EmployeeKpiActual", true, "");
            }
            if (sMobileNumber != "")
            {
                string sSMS;
                sSMS = "New Employee Kpi Actual Alert - " + sClientName;
                await SendSMS(sMobileNumber, sSMS, "", "", "", "");
            }
        }
        #endregion
        #region ObjectsMenu
        /// <summary>
        /// This hook has no checks, so every ObjectsMenu record passes.
        /// </summary>
        public async Task BeforeCreateObjectsMenu(ObjectsMenu oObjectsMenu, CrudAction oAction)
        {
        }
        /// <summary>
        /// Reports the menu entry's controller, default function, optional module and icon, using
        /// the same address lookup and send sequence.
        /// </summary>
        public async Task CreateObjectsMenuAlert(ObjectsMenu oObjectsMenu, CrudAction oAction)
        {
            string sClientName;
            string sEmailAddress;
            string sMobileNumber;
            sClientName = GetClientName();
            sEmailAddress = "";
            sMobileNumber = "";
            (sEmailAddress, sMobileNumber) = await GetEmailSmsAddress(oObjectsMenu._TableName, oObjectsMenu.EntryID, sEmailAddress, sMobileNumber);
            if (sEmailAddress != "")
            {
                string sMessage, sFromAddress, sToAddress;
                sMessage = "Objects Menu";
                sMessage += " ID : " + oObjectsMenu.EntryID + "\r\n";
                if (oAction == CrudAction.Create) sMessage += "Created By : " + HttpUtility.HtmlEncode(oObjectsMenu.CreatedBy) + "\r\n";
                if (oAction == CrudAction.Edit) sMessage += "Updated By : " + HttpUtility.HtmlEncode(oObjectsMenu.UpdatedBy) + "\r\n";
                if (oAction == CrudAction.Delete) sMessage += "Deleted By : " + HttpUtility.HtmlEncode(oObjectsMenu.UpdatedBy) + "\r\n";
                sMessage += "<b>Particular</b> : " + oObjectsMenu.ParticularFK + "\r\n";
                // MvcControllerName and MvcDefaultFunction are added unconditionally, with no null
                // check, unlike the optional icon below.
                sMessage += "<b>Mvc Controller Name</b> : " + HttpUtility.HtmlEncode(oObjectsMenu.MvcControllerName) + "\r\n";
                sMessage += "<b>Mvc Default Function</b> : " + HttpUtility.HtmlEncode(oObjectsMenu.MvcDefaultFunction) + "\r\n";
                // The nullable ModuleFK is printed through .Value with default formatting, and
                // only when present.
                if (oObjectsMenu.ModuleFK != null) sMessage += "<b>Module</b> : " + oObjectsMenu.ModuleFK.Value + "\r\n";
                if (oObjectsMenu.MvcControllerIcon != null) sMessage += "<b>Mvc Controller Icon</b> : " + HttpUtility.HtmlEncode(oObjectsMenu.MvcControllerIcon) + "\r\n";

                sFromAddress = sEmailAddress;
                sToAddress = await CommonBusinessLogic.GetUserEmail();
                await SendMail(sFromAddress, sToAddress, "", "", sMessage, "ERP System Alert - " + sClientName.ToUpper() + " - ObjectsMenu", true, "");
            }
            if (sMobileNumber != "")
            {
                string sSMS;
                // This SMS text also names only the entity kind and the client, matching the other
                // three alerts.
                sSMS = "New Objects Menu Alert - " + sClientName;
                await SendSMS(sMobileNumber, sSMS, "", "", "", "");
            }
        }
        #endregion
    }
}
