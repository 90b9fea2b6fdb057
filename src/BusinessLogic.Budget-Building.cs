/*
 * Builds and sends change notifications for budget, budget analysis, budget item and building
 * records. Each Notify method first looks up email and SMS recipients by the record's table name
 * and entry ID. If an email address comes back, it builds an HTML body of "label : value<BR>"
 * lines and mails it to those recipients, with the current user's email as carbon copy. Free-text
 * fields pass through HtmlEncodeNotifyValue first. A short fixed SMS is sent separately whenever
 * an SMS address comes back. The building variant also processes the building's attachments and
 * places its lines inside a stored email template before sending.
 */
using System;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        private static string HtmlEncodeNotifyValue(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }


        public static async Task NotifyBudgetChange(Budget Budget, MyCode.Utils.CrudAction Action)
        {
        // The client name appears in both subjects. It is upper-cased for the mail subject but
        // used as-is in the SMS text.
        string sclientName = MyCode.Utils.GetClientName();

        // Both addresses start empty. An empty string left after the lookup means there is no
        // recipient of that kind, which is what the later != "" checks test for.
        string _EmailAdd = "" ;
        string _SMSAdd = "" ;
        (_EmailAdd, _SMSAdd) = await MyCode.Utils.GetEmailSmsAddress(Budget._TableName, Budget.EntryID, _EmailAdd, _SMSAdd);

        // The email and SMS branches are independent, so a record can trigger both, either or
        // neither.
        if (_EmailAdd != "" ) {
            string sTableLine = "Budget Detail<BR>";
            sTableLine += "Entry ID : " + Budget.EntryID + "<BR>";
            // At most one of these three lines matches; any other action value adds no "by" line.
            // A delete reports UpdatedBy as the person who deleted the record.
            if(Action == MyCode.Utils.CrudAction.Create) sTableLine += "Created By : " + HtmlEncodeNotifyValue(Budget.CreatedBy) + "<BR>" ;
            if(Action == MyCode.Utils.CrudAction.Edit) sTableLine += "Updated By : " + HtmlEncodeNotifyValue(Budget.UpdatedBy) + "<BR>" ;
            if(Action == MyCode.Utils.CrudAction.Delete) sTableLine += "Deleted By : " + HtmlEncodeNotifyValue(Budget.UpdatedBy) + "<BR>" ;
            // Numeric and key fields are appended with their default ToString and are not encoded,
            // since only text columns go through HtmlEncodeNotifyValue.
            sTableLine += "Account Chart FK : " + Budget.AccountChartFK + "<BR>" ;
            sTableLine += "Budget Year : " + Budget.BudgetYear + "<BR>" ;
            sTableLine += "Budget Month : " + Budget.BudgetMonth + "<BR>" ;
            // Nullable fields are skipped when null, so the body has no empty label lines.
            if (Budget.MonthBudget != null)  sTableLine += "Month Budget : " + Budget.MonthBudget + "<BR>" ;
            if (Budget.MonthActual != null)  sTableLine += "Month Actual : " + Budget.MonthActual + "<BR>" ;
            if(Budget.JobFK != null) sTableLine += "Job FK : " + Budget.JobFK.Value.ToString("C") + "<BR>";
            if(Budget.VarianceNotes != null) sTableLine += "Variance Notes : " + HtmlEncodeNotifyValue(Budget.VarianceNotes) + "<BR>" ;
            if(Budget.SysRef != null) sTableLine += "Sys Ref : " + HtmlEncodeNotifyValue(Budget.SysRef) + "<BR>" ;
            string _toBeSendTo = _EmailAdd;

            // The signed-in user's own address is carbon-copied, so the person who made the change
            // also gets the summary.
            string _carbonCopyTo = await CommonBusinessLogic.GetUserEmail();
            await MyCode.Utils.SendMail(_toBeSendTo, _carbonCopyTo, "", "", sTableLine, "From " + sclientName.ToUpper() + " Budget Detail Updated", true);
            _toBeSendTo = null;
            _carbonCopyTo = null;
            sTableLine = null;
        }
        if(_SMSAdd != "" ) {
            // The SMS carries only the client name and a fixed phrase, never the record details
            // built for the email.
            await MyCode.Utils.SendSMS(_SMSAdd, "From " + sclientName + " - Budget Detail Updated" , "", "9421", "", "");
        }
    }
public static async Task BudgetAnalysisAction(BudgetAnalysis BudgetAnalysis, MyCode.Utils.CrudAction Action)
        {
        }
    /// <summary>
    /// Follows the same lookup, email and SMS flow as NotifyBudgetChange, with a body built from
    /// the budget analysis fields.
    /// </summary>
    public static async Task NotifyBudgetAnalysisChange(BudgetAnalysis BudgetAnalysis, MyCode.Utils.CrudAction Action, string _identifier, bool _mail)
        {
        string sclientName = MyCode.Utils.GetClientName();

        string _EmailAdd = "" ;
        string _SMSAdd = "" ;
        (_EmailAdd, _SMSAdd) = await MyCode.Utils.GetEmailSmsAddress(BudgetAnalysis._TableName, BudgetAnalysis.EntryID, _EmailAdd, _SMSAdd);

        if (_EmailAdd != "" ) {
            string sTableLine = "Budget Analysis Detail<BR>";
            sTableLine += "Entry ID : " + BudgetAnalysis.EntryID + "<BR>";
            if(Action == MyCode.Utils.CrudAction.Create) sTableLine += "Created By : " + HtmlEncodeNotifyValue(BudgetAnalysis.CreatedBy) + "<BR>" ;
            if(Action == MyCode.Utils.CrudAction.Edit) sTableLine += "Updated By : " + HtmlEncodeNotifyValue(BudgetAnalysis.UpdatedBy) + "<BR>" ;
            if(Action == MyCode.Utils.CrudAction.Delete) sTableLine += "Deleted By : " + HtmlEncodeNotifyValue(BudgetAnalysis.UpdatedBy) + "<BR>" ;
            sTableLine += "Budget FK : " + BudgetAnalysis.BudgetFK + "<BR>" ;
            sTableLine += "Budget Item FK : " + BudgetAnalysis.BudgetItemFK + "<BR>" ;
            sTableLine += "Item Category FK : " + BudgetAnalysis.ItemCategoryFK + "<BR>" ;
            // Quantity and TotalCost are always printed. UnitCost appears only when it has a value
            // and uses the current culture's currency format, e.g. 12.5 shows as "$12.50" under
            // en-US.
            sTableLine += "Quantity : " + BudgetAnalysis.Quantity + "<BR>" ;
            if(BudgetAnalysis.UnitCost != null) sTableLine += "Unit Cost : " + BudgetAnalysis.UnitCost.Value.ToString("C") + "<BR>";
            sTableLine += "Total Cost : " + BudgetAnalysis.TotalCost + "<BR>" ;
            if(BudgetAnalysis.Notes != null) sTableLine += "Notes : " + HtmlEncodeNotifyValue(BudgetAnalysis.Notes) + "<BR>" ;
            if(BudgetAnalysis.SysRef != null) sTableLine += "Sys Ref : " + HtmlEncodeNotifyValue(BudgetAnalysis.SysRef) + "<BR>" ;
            string _toBeSendTo = _EmailAdd;

            string _carbonCopyTo = await CommonBusinessLogic.GetUserEmail();
            await MyCode.Utils.SendMail(_toBeSendTo, _carbonCopyTo, "", "", sTableLine, "From " + sclientName.ToUpper() + " Budget Analysis Detail Updated", true);
            _toBeSendTo = null;
            _carbonCopyTo = null;
            sTableLine = null;
        }
        if(_SMSAdd != "" ) {
            // This SMS is sent whether or not an email address was found.
            await MyCode.Utils.SendSMS(_SMSAdd, "From " + sclientName + " - Budget Analysis Detail Updated" , "", "9421", "", "");
        }
    }
public static async Task BudgetItemAction(BudgetItem BudgetItem, MyCode.Utils.CrudAction Action)
        {
        }
    /// <summary>
    /// Same flow as the other Notify methods, with a body built from the budget item fields.
    /// </summary>
    public static async Task NotifyBudgetItemChange(BudgetItem BudgetItem, MyCode.Utils.CrudAction Action, string _identifier, bool _mail)
        {
        string sclientName = MyCode.Utils.GetClientName();

        string _EmailAdd = "" ;
        string _SMSAdd = "" ;
        (_EmailAdd, _SMSAdd) = await MyCode.Utils.GetEmailSmsAddress(BudgetItem._TableName, BudgetItem.EntryID, _EmailAdd, _SMSAdd);

        if (_EmailAdd != "" ) {
            string sTableLine = "Budget Item Detail<BR>";
            sTableLine += "Entry ID : " + BudgetItem.EntryID + "<BR>";
            if(Action == MyCode.Utils.CrudAction.Create) sTableLine += "Created By : " + HtmlEncodeNotifyValue(BudgetItem.CreatedBy) + "<BR>" ;
            if(Action == MyCode.Utils.CrudAction.Edit) sTableLine += "Updated By : " + HtmlEncodeNotifyValue(BudgetItem.UpdatedBy) + "<BR>" ;
            if(Action == MyCode.Utils.CrudAction.Delete) sTableLine += "Deleted By : " + HtmlEncodeNotifyValue(BudgetItem.UpdatedBy) + "<BR>" ;
            // The item name is always printed; a null name encodes to an empty string, leaving
            // "Budget Item Name : " with nothing after it.
            sTableLine += "Budget Item Name : " + HtmlEncodeNotifyValue(BudgetItem.BudgetItemName) + "<BR>" ;
            if(BudgetItem.ParentFK != null) sTableLine += "Parent FK : " + BudgetItem.ParentFK.Value.ToString("C") + "<BR>";
            if(BudgetItem.SysRef != null) sTableLine += "Sys Ref : " + HtmlEncodeNotifyValue(BudgetItem.SysRef) + "<BR>" ;
            string _toBeSendTo = _EmailAdd;

            string _carbonCopyTo = await CommonBusinessLogic.GetUserEmail();
            await MyCode.Utils.SendMail(_toBeSendTo, _carbonCopyTo, "", "", sTableLine, "From " + sclientName.ToUpper() + " Budget Item Detail Updated", true);
            _toBeSendTo = null;
            _carbonCopyTo = null;
            sTableLine = null;
        }
        if(_SMSAdd != "" ) {
            await MyCode.Utils.SendSMS(_SMSAdd, "From " + sclientName + " - Budget Item Detail Updated" , "", "9421", "", "");
        }
    }
public static async Task BuildingAction(Building Building, MyCode.Utils.CrudAction Action)
        {
        }
    /// <summary>
    /// Same lookup and send flow as the other Notify methods. Before mailing it also processes the
    /// building's attachments and wraps the detail lines in a stored template.
    /// </summary>
    public static async Task NotifyBuildingChange(Building Building, MyCode.Utils.CrudAction Action, string _identifier, bool _mail)
        {
        string sclientName = MyCode.Utils.GetClientName();

        string _EmailAdd = "" ;
        string _SMSAdd = "" ;
        (_EmailAdd, _SMSAdd) = await MyCode.Utils.GetEmailSmsAddress(Building._TableName, Building.EntryID, _EmailAdd, _SMSAdd);

        if (_EmailAdd != "" ) {
                // Runs the attachment lookup on the thread pool, filtered by this building's
                // EntryID. A null result skips the loop entirely. This lookup sits inside the
                // email branch, so it happens only when an email recipient exists.
                var BuildingAttachmentList = await Task.Run(() => BuildingAttachmentBusinessLogic.GetBuildingAttachment(null, Building.EntryID, null));
                if (BuildingAttachmentList != null)
                {
                    foreach (var BuildingAttachmentListrecordset0 in BuildingAttachmentList)
                    {
                        // For each attachment, EntryID is zeroed before FKParentCreate runs.
                        // FKParentFK is then set to the building's EntryID, and FKParentUpdate
                        // runs after that.
                        BuildingAttachmentListrecordset0.EntryID = 0;
                        await BuildingAttachmentListrecordset0.FKParentCreate();
                        BuildingAttachmentListrecordset0.FKParentFK = Building.EntryID;
                        await BuildingAttachmentListrecordset0.FKParentUpdate();
                    }
                }

            // Unlike the other variants there is no heading line here, because these lines are
            // placed inside the template below rather than sent on their own.
            string sTableLine = "Entry ID : " + Building.EntryID + "<BR>";
            if(Action == MyCode.Utils.CrudAction.Create) sTableLine += "Created By : " + HtmlEncodeNotifyValue(Building.CreatedBy) + "<BR>" ;
            if(Action == MyCode.Utils.CrudAction.Edit) sTableLine += "Updated By : " + HtmlEncodeNotifyValue(Building.UpdatedBy) + "<BR>" ;
            if(Action == MyCode.Utils.CrudAction.Delete) sTableLine += "Deleted By : " + HtmlEncodeNotifyValue(Building.UpdatedBy) + "<BR>" ;
            if(Building.BuildingCode != null) sTableLine += "Building Code : " + HtmlEncodeNotifyValue(Building.BuildingCode) + "<BR>" ;
            if(Building.StreetName != null) sTableLine += "Street Name : " + HtmlEncodeNotifyValue(Building.StreetName) + "<BR>" ;
            if(Building.StreetNumber != null) sTableLine += "Street Number : " + HtmlEncodeNotifyValue(Building.StreetNumber) + "<BR>" ;
            if(Building.SubAreaFK != null) sTableLine += "Sub Area FK : " + Building.SubAreaFK.Value.ToString("C") + "<BR>";
            if(Building.SysRef != null) sTableLine += "Sys Ref : " + HtmlEncodeNotifyValue(Building.SysRef) + "<BR>" ;
            string _toBeSendTo = _EmailAdd;
                    // The template is fetched by table name and entry ID, and its "~Data~"
                    // placeholder is replaced with the detail lines. If no template comes back,
                    // the null-conditional keeps sEmailText null, and that null is what goes to
                    // SendMail as the body.
                    var sEmailText = await Task.Run(() => CommonBusinessLogic.GetEmailText(Building._TableName, Building.EntryID));
                    sEmailText = sEmailText?.Replace("~Data~", sTableLine);

            string _carbonCopyTo = await CommonBusinessLogic.GetUserEmail();
            await MyCode.Utils.SendMail(_toBeSendTo, _carbonCopyTo, "", "", sEmailText, "From " + sclientName.ToUpper() + " Building Detail Updated", true);
            _toBeSendTo = null;
            _carbonCopyTo = null;
            sTableLine = null;
        }
        if(_SMSAdd != "" ) {
            // The building SMS has the same fixed form as the others and does not use the template
            // or the attachments.
            await MyCode.Utils.SendSMS(_SMSAdd, "From " + sclientName + " - Building Detail Updated" , "", "9421", "", "");
        }
    }
}
}
