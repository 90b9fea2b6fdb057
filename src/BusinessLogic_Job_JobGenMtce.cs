/*
 * Exports a generator maintenance entry to a spreadsheet and sends email and SMS notices about
 * changes to one. The export chooses WB_JobGenMtce or a join over power generator, location,
 * maintenance type, service provider, port, ledger, currency and approver tables, depending on
 * application code. It names the file from the job number and description and leaves any failure
 * in bsErrorMsg. The static SendJobGenMtceNotification works separately: it looks up recipients
 * for the record, then builds and sends an email body and an SMS to whichever addresses it finds.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Web;
using Dapper;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;
using System.Data.Entity.Validation;
using OfficeOpenXml;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task ExportJobGenMtceRawDataExcelSheet(string xFormat, JobGenMtce _JobGenMtce)
        {
            try
            {

                // NOLOCK read of every WB_JobGenMtce column for this EntryID. That source must
                // supply JobNumber, JobDescription and EntryID for the naming step.
                var sqlStr = @"SELECT * FROM WB_JobGenMtce(NoLock) JobGenMtce WHERE JobGenMtce.EntryID = PO_EntryID";
                sqlStr = sqlStr.Replace("PO_EntryID", _JobGenMtce.EntryID.ToString());
                if (Utils.GetAppCode() != 1)
                {
                    // The tables are chained with RIGHT, LEFT and one FULL OUTER JOIN using nested
                    // ON clauses, so which rows survive depends on the written order. The WHERE on
                    // JobGenMtce.EntryID then keeps only rows for this entry.
                    sqlStr = @"SELECT JobGenMtce.EntryID, JobGenMtce.JobFK, Job.CostCentreFK AS JobCostCentreFK, CostCentre.CostCentreName AS JobCostCentre, Job.LedgerFK AS JobLedgerFK, Ledger.LedgerName AS JobLedger, Job.ProjectFK, Project.ProjectName, 
                                           Job.VesselFK, Job.LoadingPortFK, Job.DischargePortFK, JobGenMtce.PowerGeneratorFK, JobGenMtce.AddressLocationFK, JobGenMtce.MaintenanceTypeFK, JobGenMtce.ServiceProviderFK, JobGenMtce.TransDate, JobGenMtce.Amount, 
                                           JobGenMtce.ExchangeRate, JobGenMtce.LedgerSum, JobGenMtce.Reference, JobGenMtce.Notes, JobGenMtce.SysRef, JobGenMtce.CurrencyFK, AddressLocation.AddressLocation, MaintenanceType.MaintenanceType, 
                                           ServiceProvider.ServiceProviderName, Job.JobNumber, Job.JobDescription, Job.TransDate AS JobTransDate, Juser.UserName, Currency.CurrencyName, JobGenMtce.UsageReading,
                                           Job.ExportJobTaskReport, Job.SpecialInstructions, Project.PortFK, OrigPort.PortName AS LoadingPort, DestPort.PortName AS DischargePort, Approval1.UserName AS FirstApprover,
                                           Approval2.UserName AS SecondApprover, PowerGenerator.PowerGenerator, RegisteredAt.PortName AS RegisteredAt
                                            FROM     PowerGenerator RIGHT OUTER JOIN
                                            Port AS RegisteredAt RIGHT OUTER JOIN
                                           Project ON RegisteredAt.EntryID = Project.PortFK RIGHT OUTER JOIN
                                           Job LEFT OUTER JOIN
                                           Port AS DestPort ON Job.DischargePortFK = DestPort.EntryID LEFT OUTER JOIN
                                           Port AS OrigPort ON Job.LoadingPortFK = OrigPort.EntryID LEFT OUTER JOIN
                                           Ledger ON Job.LedgerFK = Ledger.EntryID ON Project.EntryID = Job.ProjectFK RIGHT OUTER JOIN
                                           JobGenMtce ON PowerGenerator.EntryID = JobGenMtce.PowerGeneratorFK LEFT OUTER JOIN
                                           ServiceProvider RIGHT OUTER JOIN
                                           MaintenanceType ON ServiceProvider.EntryID = JobGenMtce.ServiceProviderFK LEFT OUTER JOIN
                                           AddressLocation ON JobGenMtce.AddressLocationFK = AddressLocation.EntryID ON MaintenanceType.EntryID = JobGenMtce.MaintenanceTypeFK FULL OUTER JOIN
                                           CostCentre RIGHT OUTER JOIN
                                           Juser RIGHT OUTER JOIN
                                           JobCostApprover ON Juser.EntryID = JobCostApprover.EmployeeFK ON JobGenMtce.CreatedBy = JobCostApprover.EntryID ON CostCentre.EntryID = Job.CostCentreFK LEFT OUTER JOIN
                                           Currency ON JobGenMtce.CurrencyFK = Currency.EntryID ON Job.EntryID = JobGenMtce.JobFK LEFT OUTER JOIN
                                           JobCostApprover AS Approval1 ON JobGenMtce.FirstApprovalFK = Approval1.EntryID LEFT OUTER JOIN
                                           JobCostApprover AS Approval2 ON JobGenMtce.SecondApprovalFK = Approval2.EntryID
                                            WHERE  JobGenMtce.EntryID = PO_EntryID";
                    // Repeated because the text just assigned still holds the PO_EntryID token.
                    sqlStr = sqlStr.Replace("PO_EntryID", _JobGenMtce.EntryID.ToString());
                }

                string docName = "";

                DataSet ds = CommonBusinessLogic.GetDataSet(sqlStr);


                // Rows[0] throws when the query returns nothing; the general catch then records
                // the error and no file is written.
                DataRow dr = ds.Tables[0].Rows[0];
                var recipientEmail = dr["JobNumber"].ToString() + "_" + Utils.CleanString(dr["JobDescription"].ToString());
                // Strips slashes, hyphens, spaces and underscores, including the joining
                // underscore. JobNumber 'G-12/3' with cleaned description 'Pump check' becomes
                // 'G123Pumpcheck'.
                docName = recipientEmail.Replace("/", "").Replace("-", "").Replace(" ", "").Replace("_", "");

                // Names over 20 characters are trimmed to 20, then '_JGM' and EntryID are added.
                // The example above with EntryID 9 gives 'G123Pumpcheck_JGM9'.
                if (docName.Length > 20)
                    docName = docName.Substring(1, 20) + "_JGM" + dr["EntryID"].ToString();
                else
                    docName = docName + "_JGM" + dr["EntryID"].ToString();

                // The whole DataSet goes to the export in the caller's format, not just the row
                // read for the name.
                await ExportDataSetIntoExcelSpreadsheet(docName, ds, xFormat);

                return;

            }
            catch (DbEntityValidationException e)
            {
                bsErrorMsg = "ExportJobGenMtceRawDataExcelSheet: " + CommonBusinessLogic.GetEntityException(e);
            }
            catch (Exception ex)
            {
                // Both catches store a message prefixed with the method name; nothing is rethrown.
                bsErrorMsg = "ExportJobGenMtceRawDataExcelSheet: " + ex.Message;
            }
        }

        /// <summary>
        /// Has no try/catch, so exceptions from the address lookup, body building or sending reach
        /// the caller. Email and SMS are independent: either, both or neither go out, depending on
        /// what Utils.GetEmailSmsAddress returns for this table name and EntryID.
        /// </summary>
        public static async Task SendJobGenMtceNotification(JobGenMtce _JobGenMtce, Utils.CrudAction crudAction)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(_JobGenMtce._TableName, _JobGenMtce.EntryID, emailAddress, smsNumber);

            // The body is built only when an email address was found.
            if (emailAddress != "")
            {
                string body = "";
                body = body + "" + _JobGenMtce.EntryID.ToString() + "";
                // Create adds CreatedBy, while Edit and Delete both add UpdatedBy; any other
                // action adds no user field.
                if (crudAction == Utils.CrudAction.Create) body = body + "" + _JobGenMtce.CreatedBy.ToString() + "";
                if (crudAction == Utils.CrudAction.Edit) body = body + "" + _JobGenMtce.UpdatedBy.ToString() + "";
                if (crudAction == Utils.CrudAction.Delete) body = body + "" + _JobGenMtce.UpdatedBy.ToString() + "";
                body = body + "" + _JobGenMtce.JobFK.ToString() + "";
                body = body + "" + _JobGenMtce.PowerGeneratorFK.ToString() + "";
                // The location text comes from CommonBusinessLogic.GetAddressLocation, which is
                // given the AddressLocationAddressLocationFK member.
                body = body + "" + _JobGenMtce.AddressLocationFK.ToString() + "" + CommonBusinessLogic.GetAddressLocation(_JobGenMtce.AddressLocationAddressLocationFK) + "";
                // UsageReading, CurrencyFK, Notes, SysRef, CostAllocation and ItemCount are
                // appended only when present, so the fields in the body vary from record to
                // record.
                if (_JobGenMtce.UsageReading.HasValue) body = body + "" + _JobGenMtce.UsageReading.Value.ToString("") + "";
                body = body + "" + _JobGenMtce.MaintenanceTypeFK.ToString() + "";
                body = body + "" + _JobGenMtce.ServiceProviderFK.ToString() + "";
                body = body + "" + _JobGenMtce.Amount.ToString("") + "";
                // When CurrencyFK has a value, CurrencyCurrencyFK is dereferenced for its name
                // with no null check. That navigation must be loaded, or a NullReferenceException
                // reaches the caller.
                if (_JobGenMtce.CurrencyFK.HasValue) body = body + "" + _JobGenMtce.CurrencyFK.ToString() + "" + _JobGenMtce.CurrencyCurrencyFK.CurrencyName + "";
                body = body + "" + _JobGenMtce.TransDate.ToString("") + "";
                body = body + "" + _JobGenMtce.Reference + "";
                if (_JobGenMtce.Notes != null) body = body + "" + _JobGenMtce.Notes + "";
                if (_JobGenMtce.SysRef != null) body = body + "" + _JobGenMtce.SysRef + "";
                if (_JobGenMtce.CostAllocation.HasValue) body = body + "" + _JobGenMtce.CostAllocation.Value.ToString("") + "";
                if (_JobGenMtce.ItemCount.HasValue) body = body + "" + _JobGenMtce.ItemCount.Value.ToString("") + "";

                string toAddress = emailAddress;
                // The sender is the current user's address from CommonBusinessLogic.GetUserEmail.
                // The upper-cased client name is passed to Utils.SendMail along with the body.
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, "" + clientName.ToUpper() + "", true, "");
            }

            // Checked separately from email, so a record with only an SMS number still gets a
            // text.
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "" + clientName + "", "", "", "", "");
            }
        }
    }
}
