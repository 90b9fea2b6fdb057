/*
 * Exports a hotel stay entry to a spreadsheet and notifies the recipients registered for it by
 * email and SMS. When the application code is 1, the export reads WB_JobHotelStay. Otherwise it
 * uses a join of JobHotelStay with job, cost centre, ledger, account, supplier, currency,
 * Noncorporate and approver tables. It names the file from the job number and description, hands
 * the DataSet to ExportDataSetIntoExcelSpreadsheet, and leaves any error in bsErrorMsg. The static
 * SendJobHotelStayNotification runs on its own and builds an email body from the stay's fields.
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
        public async Task ExportJobHotelStayRawDataExcelSheet(string xFormat, JobHotelStay _JobHotelStay)
        {
            try
            {
                // NOLOCK read of the whole WB_JobHotelStay row for this EntryID. JobNumber,
                // JobDescription and EntryID must be among its columns.
                var sqlStr = @"SELECT * FROM WB_JobHotelStay(NoLock) JobHotelStay WHERE JobHotelStay.EntryID = PO_EntryID";
                sqlStr = sqlStr.Replace("PO_EntryID", _JobHotelStay.EntryID.ToString());

                // For other application codes the explicit join below replaces the WB_JobHotelStay
                // read.
                if (Utils.GetAppCode() != 1)
                {
                    // Account, Supplier, SubSupplier and Currency are attached with FULL OUTER
                    // JOINs. Rows these add without a JobHotelStay match have a NULL
                    // JobHotelStay.EntryID, so the WHERE clause still removes them.
                    sqlStr = @"SELECT JobHotelStay.EntryID, JobHotelStay.JobFK, Job.CostCentreFK AS JobCostCentreFK, CostCentre.CostCentreName AS JobCostCentre, Job.LedgerFK AS JobLedgerFK, Ledger.LedgerName AS JobLedger, Job.ProjectFK, Project.ProjectName, 
                                           Job.VesselFK, Job.LoadingPortFK, Job.DischargePortFK, JobHotelStay.NoncorporateFK, JobHotelStay.AccountFK, JobHotelStay.SupplierFK, JobHotelStay.SubSupplierFK, JobHotelStay.CurrencyFK, 
                                           JobHotelStay.CheckinDate, JobHotelStay.CheckoutDate, JobHotelStay.DailyRate, JobHotelStay.TransDate, JobHotelStay.Amount, JobHotelStay.ExchangeRate, JobHotelStay.LedgerSum, JobHotelStay.Reference, 
                                           JobHotelStay.Notes, JobHotelStay.GuestCount, JobHotelStay.SysRef, JobHotelStay.FirstApprovalFK, JobHotelStay.IsFirstApprovalDone, JobHotelStay.FirstApprovalDoneDate, JobHotelStay.SecondApprovalFK, 
                                           JobHotelStay.IsSecondApprovalDone, JobHotelStay.SecondApprovalDoneDate, JobHotelStay.IsCanceled, JobHotelStay.UsageReading, JobHotelStay.UpdatedDate, JobHotelStay.Closed, 
                                           Account.AccountName, Supplier.InitialDescription, Supplier.FirstName, Supplier.SurName, Supplier.CompanyName, SubSupplier.SubSupplierName, Currency.CurrencyName, Noncorporate.NoncorporateName, Job.JobNumber, 
                                           Job.JobDescription, Job.ExportJobTaskReport, Job.SpecialInstructions, Job.TransDate AS JobTransDate, Juser.UserName,
                                           Approval1.UserName AS FirstApprover,
                                           Approval2.UserName AS SecondApprover
                                            FROM     JobHotelStay LEFT OUTER JOIN
                                           CostCentre RIGHT OUTER JOIN
                                           Job LEFT OUTER JOIN
                                           Project ON Job.ProjectFK = Project.EntryID  LEFT OUTER JOIN
                                           Ledger ON Job.LedgerFK = Ledger.EntryID ON CostCentre.EntryID = Job.CostCentreFK LEFT OUTER JOIN
                                           Juser RIGHT OUTER JOIN
                                           JobCostApprover ON Juser.EntryID = JobCostApprover.EmployeeFK ON JobHotelStay.CreatedBy = JobCostApprover.EntryID FULL OUTER JOIN
                                           Account ON JobHotelStay.AccountFK = Account.EntryID FULL OUTER JOIN
                                           Supplier ON JobHotelStay.SupplierFK = Supplier.EntryID FULL OUTER JOIN
                                           SubSupplier ON JobHotelStay.SubSupplierFK = SubSupplier.EntryID FULL OUTER JOIN
                                           Currency ON JobHotelStay.CurrencyFK = Currency.EntryID ON Job.EntryID = JobHotelStay.JobFK LEFT OUTER JOIN
                                           Noncorporate ON JobHotelStay.NoncorporateFK = Noncorporate.EntryID LEFT OUTER JOIN
                                           JobCostApprover AS Approval1 ON JobHotelStay.FirstApprovalFK = Approval1.EntryID LEFT OUTER JOIN
                                           JobCostApprover AS Approval2 ON JobHotelStay.SecondApprovalFK = Approval2.EntryID
                                            WHERE  JobHotelStay.EntryID = PO_EntryID";
                    // The PO_EntryID token must be replaced again, since the SQL text was just
                    // reassigned.
                    sqlStr = sqlStr.Replace("PO_EntryID", _JobHotelStay.EntryID.ToString());
                }
                string docName = "";

                DataSet ds = CommonBusinessLogic.GetDataSet(sqlStr);


                // An empty result makes Rows[0] throw, which the general catch records; no file is
                // written.
                DataRow dr = ds.Tables[0].Rows[0];
                var recipientEmail = dr["JobNumber"].ToString() + "_" + Utils.CleanString(dr["JobDescription"].ToString());
                // Strips slashes, hyphens, spaces and underscores. JobNumber 'H-5/2' with cleaned
                // description 'City stay' becomes 'H52Citystay'.
                docName = recipientEmail.Replace("/", "").Replace("-", "").Replace(" ", "").Replace("_", "");

                // Names over 20 characters are trimmed to 20; '_JH' and EntryID follow. The
                // example above with EntryID 17 gives 'H52Citystay_JH17'.
                if (docName.Length > 20)
                    docName = docName.Substring(1, 20) + "_JH" + dr["EntryID"].ToString();
                else
                    docName = docName + "_JH" + dr["EntryID"].ToString();

                // Every row of the DataSet is exported in the requested format.
                await ExportDataSetIntoExcelSpreadsheet(docName, ds, xFormat);

                return;

            }
            catch (DbEntityValidationException e)
            {
                // Validation errors are formatted through CommonBusinessLogic.GetEntityException
                // before being stored.
                bsErrorMsg = "ExportJobHotelStayRawDataExcelSheet: " + CommonBusinessLogic.GetEntityException(e);
            }
            catch (Exception ex)
            {
                // Failures are stored with the method name as a prefix and are not rethrown.
                bsErrorMsg = "ExportJobHotelStayRawDataExcelSheet: " + ex.Message;
            }
        }

        /// <summary>
        /// Awaits the recipient lookup for this table name and EntryID, then sends an email and an
        /// SMS independently, each only when its address is non-empty. There is no exception
        /// handling, so failures from lookup, formatting or sending propagate to the caller.
        /// </summary>
        public static async Task SendJobHotelStayNotification(JobHotelStay _JobHotelStay, Utils.CrudAction crudAction, string remarks, bool notifyAll)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(_JobHotelStay._TableName, _JobHotelStay.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string body = "";
                body = body + "" + _JobHotelStay.EntryID.ToString() + "";
                // Create adds CreatedBy, Edit and Delete add UpdatedBy, and other actions add no
                // user.
                if (crudAction == Utils.CrudAction.Create) body = body + "" + _JobHotelStay.CreatedBy.ToString() + "";
                if (crudAction == Utils.CrudAction.Edit) body = body + "" + _JobHotelStay.UpdatedBy.ToString() + "";
                if (crudAction == Utils.CrudAction.Delete) body = body + "" + _JobHotelStay.UpdatedBy.ToString() + "";
                body = body + "" + _JobHotelStay.JobFK.ToString() + "";
                body = body + "" + _JobHotelStay.NoncorporateFK.ToString() + "";
                body = body + "" + _JobHotelStay.HotelFK.ToString() + "";
                body = body + "" + _JobHotelStay.HotelLocationFK.ToString() + "";
                // Check-in, check-out, daily rate, amount and guest count are always appended.
                // Currency, Notes, SysRef, CostAllocation and ItemCount are appended only when
                // set.
                body = body + "" + _JobHotelStay.CheckinDate.ToString("") + "";
                body = body + "" + _JobHotelStay.CheckoutDate.ToString("") + "";
                body = body + "" + _JobHotelStay.DailyRate.ToString() + "";
                // CurrencyName is read with no null check, so CurrencyCurrencyFK must be loaded
                // whenever CurrencyFK has a value.
                if (_JobHotelStay.CurrencyFK.HasValue) body = body + "" + _JobHotelStay.CurrencyFK.ToString() + "" + _JobHotelStay.CurrencyCurrencyFK.CurrencyName + "";
                body = body + "" + _JobHotelStay.Amount.ToString("") + "";
                body = body + "" + _JobHotelStay.TransDate.ToString("") + "";
                body = body + "" + _JobHotelStay.Reference + "";
                if (_JobHotelStay.Notes != null) body = body + "" + _JobHotelStay.Notes + "";
                body = body + "" + _JobHotelStay.GuestCount.ToString() + "";
                if (_JobHotelStay.SysRef != null) body = body + "" + _JobHotelStay.SysRef + "";
                if (_JobHotelStay.CostAllocation.HasValue) body = body + "" + _JobHotelStay.CostAllocation.Value.ToString("") + "";
                if (_JobHotelStay.ItemCount.HasValue) body = body + "" + _JobHotelStay.ItemCount.Value.ToString("") + "";

                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // Sent from the current user's address to the looked-up address, with the
                // upper-cased client name passed alongside the body.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, "" + clientName.ToUpper() + "", true, "");
            }

            // Independent of the email branch: a found SMS number triggers a text even when no
            // email address was found.
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "" + clientName + "", "", "", "", "");
            }
        }
    }
}
