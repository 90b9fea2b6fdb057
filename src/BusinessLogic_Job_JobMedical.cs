/*
 * Exports a medical entry to a spreadsheet and notifies the recipients registered for it. When the
 * application code is 1, ExportJobMedicalRawDataExcelSheet reads WB_JobMedical. Otherwise it uses
 * a join of JobMedical with job, cost centre, ledger, account, supplier, currency and approver
 * tables. It names the file from the job number and description and passes the DataSet to
 * ExportDataSetIntoExcelSpreadsheet, recording any error in bsErrorMsg. The static
 * SendJobMedicalNotification separately looks up email and SMS recipients and sends to each one it
 * finds.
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
using static Dapper.SqlMapper;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Runtime.Remoting.Contexts;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task ExportJobMedicalRawDataExcelSheet(string xFormat, JobMedical _JobMedical)
        {
            try
            {
                // NOLOCK read of the full WB_JobMedical row. The naming step below needs its
                // JobNumber, JobDescription and EntryID columns.
                var sqlStr = @"SELECT * FROM WB_JobMedical(NoLock) JobMedical WHERE JobMedical.EntryID = PO_EntryID";
                sqlStr = sqlStr.Replace("PO_EntryID", _JobMedical.EntryID.ToString());

                // Other application codes use the explicit join instead. Its column list has no
                // port or vessel names, but it keeps the three columns used for naming.
                if (Utils.GetAppCode() != 1)
                {
                    sqlStr = @"SELECT JobMedical.EntryID, JobMedical.JobFK, Job.CostCentreFK AS JobCostCentreFK, CostCentre.CostCentreName AS JobCostCentre, Job.LedgerFK AS JobLedgerFK, Ledger.LedgerName AS JobLedger, Job.ProjectFK, Project.ProjectName, 
                                           Job.VesselFK, Job.LoadingPortFK, Job.DischargePortFK, JobMedical.AccountFK, JobMedical.TransDate, JobMedical.Hospital, JobMedical.Amount, JobMedical.ExchangeRate, JobMedical.LedgerSum, JobMedical.Reference, 
                                           JobMedical.Notes, JobMedical.SysRef, JobMedical.CurrencyFK, JobMedical.SupplierFK, JobMedical.SubSupplierFK, Account.AccountName, Supplier.InitialDescription, Supplier.FirstName, Supplier.SurName, Supplier.CompanyName, SubSupplier.SubSupplierName, 
                                           Currency.CurrencyName, Job.JobNumber, Job.JobDescription, Job.ExportJobTaskReport, Job.TransDate AS JobTransDate, Juser.UserName,
                                           Approval1.UserName AS FirstApprover, Approval2.UserName AS SecondApprover
                                            FROM     JobMedical LEFT OUTER JOIN
                                           CostCentre RIGHT OUTER JOIN
                                           Job LEFT OUTER JOIN
                                           Project ON Job.ProjectFK = Project.EntryID LEFT OUTER JOIN
                                           Ledger ON Job.LedgerFK = Ledger.EntryID ON CostCentre.EntryID = Job.CostCentreFK LEFT OUTER JOIN
                                           Juser RIGHT OUTER JOIN
                                           JobCostApprover ON Juser.EntryID = JobCostApprover.EmployeeFK ON JobMedical.CreatedBy = JobCostApprover.EntryID LEFT OUTER JOIN
                                           Account ON JobMedical.AccountFK = Account.EntryID LEFT OUTER JOIN
                                           Supplier ON JobMedical.SupplierFK = Supplier.EntryID LEFT OUTER JOIN
                                           SubSupplier ON JobMedical.SubSupplierFK = SubSupplier.EntryID LEFT OUTER JOIN
                                           Currency ON JobMedical.CurrencyFK = Currency.EntryID ON Job.EntryID = JobMedical.JobFK LEFT OUTER JOIN
                                           JobCostApprover AS Approval1 ON JobMedical.FirstApprovalFK = Approval1.EntryID LEFT OUTER JOIN
                                           JobCostApprover AS Approval2 ON JobMedical.SecondApprovalFK = Approval2.EntryID
                                            WHERE  JobMedical.EntryID = PO_EntryID";
                    // Repeated because the reassigned SQL text still carries the PO_EntryID token.
                    sqlStr = sqlStr.Replace("PO_EntryID", _JobMedical.EntryID.ToString());
                }

                string docName = "";

                DataSet ds = CommonBusinessLogic.GetDataSet(sqlStr);


                // Only the first row names the file; an empty result throws here and is recorded
                // by the general catch.
                DataRow dr = ds.Tables[0].Rows[0];
                var recipientEmail = dr["JobNumber"].ToString() + "_" + Utils.CleanString(dr["JobDescription"].ToString());
                // Strips slashes, hyphens, spaces and underscores, including the joining
                // underscore. JobNumber 'M-8/1' with cleaned description 'Eye test' becomes
                // 'M81Eyetest'.
                docName = recipientEmail.Replace("/", "").Replace("-", "").Replace(" ", "").Replace("_", "");

                // Names over 20 characters are trimmed to 20 before '_JM' and EntryID are added.
                // The example above with EntryID 5 gives 'M81Eyetest_JM5'.
                if (docName.Length > 20)
                    docName = docName.Substring(1, 20) + "_JM" + dr["EntryID"].ToString();
                else
                    docName = docName + "_JM" + dr["EntryID"].ToString();

                await ExportDataSetIntoExcelSpreadsheet(docName, ds, xFormat);

                return;

            }
            catch (DbEntityValidationException e)
            {
                // Validation errors are formatted through CommonBusinessLogic.GetEntityException.
                bsErrorMsg = "ExportJobMedicalRawDataExcelSheet: " + CommonBusinessLogic.GetEntityException(e);
            }
            catch (Exception ex)
            {
                // Any other failure is stored with the method name as a prefix; the task completes
                // without rethrowing.
                bsErrorMsg = "ExportJobMedicalRawDataExcelSheet: " + ex.Message;
            }
        }

        /// <summary>
        /// Has no exception handling, so lookup, formatting and sending errors propagate. Email and
        /// SMS go out independently, each only when Utils.GetEmailSmsAddress returned a non-empty
        /// address for this table name and EntryID.
        /// </summary>
        public static async Task SendJobMedicalNotification(JobMedical _JobMedical, Utils.CrudAction crudAction, string remarks, bool notifyAll)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(_JobMedical._TableName, _JobMedical.EntryID, emailAddress, smsNumber);

            // The body is built and sent only when an email address was found.
            if (emailAddress != "")
            {
                string body = "";
                body = body + "" + _JobMedical.EntryID.ToString() + "";
                // Create adds CreatedBy, Edit and Delete add UpdatedBy, and any other action adds
                // no user field.
                if (crudAction == Utils.CrudAction.Create) body = body + "" + _JobMedical.CreatedBy.ToString() + "";
                if (crudAction == Utils.CrudAction.Edit) body = body + "" + _JobMedical.UpdatedBy.ToString() + "";
                if (crudAction == Utils.CrudAction.Delete) body = body + "" + _JobMedical.UpdatedBy.ToString() + "";
                body = body + "" + _JobMedical.JobFK.ToString() + "";
                body = body + "" + _JobMedical.NoncorporateFK.ToString() + "";
                body = body + "" + _JobMedical.Hospital.ToString() + "";
                body = body + "" + _JobMedical.Amount.ToString("") + "";
                // CurrencyCurrencyFK must be loaded whenever CurrencyFK has a value, because its
                // CurrencyName is read without a null check.
                if (_JobMedical.CurrencyFK.HasValue) body = body + "" + _JobMedical.CurrencyFK.ToString() + "" + _JobMedical.CurrencyCurrencyFK.CurrencyName + "";
                body = body + "" + _JobMedical.TransDate.ToString("") + "";
                body = body + "" + _JobMedical.Reference + "";
                // Notes, SysRef, CostAllocation and ItemCount are optional and appended only when
                // present.
                if (_JobMedical.Notes != null) body = body + "" + _JobMedical.Notes + "";
                if (_JobMedical.SysRef != null) body = body + "" + _JobMedical.SysRef + "";
                if (_JobMedical.CostAllocation.HasValue) body = body + "" + _JobMedical.CostAllocation.Value.ToString("") + "";
                if (_JobMedical.ItemCount.HasValue) body = body + "" + _JobMedical.ItemCount.Value.ToString("") + "";

                string toAddress = emailAddress;
                // The sender is the current user's address from CommonBusinessLogic.GetUserEmail.
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, "" + clientName.ToUpper() + "", true, "");
            }

            // Checked independently of email, so a record with only an SMS number still gets a
            // text.
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "" + clientName + "", "", "", "", "");
            }
        }
    }
}
