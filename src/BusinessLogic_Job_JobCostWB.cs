/*
 * Exports one job cost entry as a spreadsheet. When the application code is 1,
 * ExportJobCostRawDataExcelSheet reads the row from WB_JobCost. Otherwise it uses an explicit join
 * of JobCost with its job, cost centre, ledger, account, supplier, currency and approver tables.
 * It then names the file from the job number and passes the DataSet to
 * ExportDataSetIntoExcelSpreadsheet; errors go to bsErrorMsg instead of being thrown.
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
        public async Task ExportJobCostRawDataExcelSheet(string xFormat, JobCost _JobCost)
        {
            try
            {
                // Reads every WB_JobCost column for this EntryID. The NOLOCK hint reads without
                // taking shared locks, so rows from uncommitted transactions can appear.
                // WB_JobCost must expose JobNumber and EntryID, since the naming code below reads
                // them.
                var sqlStr = @"SELECT * FROM WB_JobCost(NoLock) JobCost WHERE JobCost.EntryID = PO_EntryID";
                sqlStr = sqlStr.Replace("PO_EntryID", _JobCost.EntryID.ToString());

                if (Utils.GetAppCode() != 1)
                {
                    sqlStr = @"SELECT JobCost.EntryID, JobCost.JobFK, Job.CostCentreFK AS JobCostCentreFK, CostCentre.CostCentreName AS JobCostCentre, Job.LedgerFK AS JobLedgerFK, Ledger.LedgerName AS JobLedger, Job.ProjectFK, Project.ProjectName, 
                                           Job.VesselFK, Job.LoadingPortFK, Job.DischargePortFK, JobCost.AccountFK, JobCost.SupplierFK, JobCost.SubSupplierFK, JobCost.CurrencyFK, JobCost.TransDate, JobCost.Amount, JobCost.ExchangeRate, JobCost.LedgerSum, JobCost.Reference, 
                                           JobCost.Notes, JobCost.FirstApprovalFK, JobCost.IsFirstApprovalDone, JobCost.FirstApprovalDoneDate, JobCost.SecondApprovalFK, JobCost.IsSecondApprovalDone, JobCost.SecondApprovalDoneDate, JobCost.IsCanceled, JobCost.UsageReading, 
                                           JobCost.UpdatedDate, JobCost.Closed, Account.AccountName, Supplier.InitialDescription, Supplier.FirstName, Supplier.SurName, Supplier.CompanyName, SubSupplier.SubSupplierName, Currency.CurrencyName, Job.JobNumber, 
                                           Job.JobDescription, Job.ExportJobTaskReport, Job.SpecialInstructions, Job.TransDate AS JobTransDate, Juser.UserName, Approval1.UserName AS FirstApprover, Approval2.UserName AS SecondApprover
                                            FROM     JobCost LEFT OUTER JOIN
                                           CostCentre RIGHT OUTER JOIN
                                           Job LEFT OUTER JOIN
                                           Project ON Job.ProjectFK = Project.EntryID ON CostCentre.EntryID = Job.CostCentreFK LEFT OUTER JOIN
                                           Ledger ON Job.LedgerFK = Ledger.EntryID LEFT OUTER JOIN
                                           Juser RIGHT OUTER JOIN
                                           JobCostApprover ON Juser.EntryID = JobCostApprover.EmployeeFK ON JobCost.CreatedBy = JobCostApprover.EntryID LEFT OUTER JOIN
                                           Account ON JobCost.AccountFK = Account.EntryID LEFT OUTER JOIN
                                           Supplier ON JobCost.SupplierFK = Supplier.EntryID LEFT OUTER JOIN
                                           SubSupplier ON JobCost.SubSupplierFK = SubSupplier.EntryID LEFT OUTER JOIN
                                           Currency ON JobCost.CurrencyFK = Currency.EntryID ON Job.EntryID = JobCost.JobFK LEFT OUTER JOIN
                                           JobCostApprover AS Approval1 ON JobCost.FirstApprovalFK = Approval1.EntryID LEFT OUTER JOIN
                                           JobCostApprover AS Approval2 ON JobCost.SecondApprovalFK = Approval2.EntryID
                                            WHERE  JobCost.EntryID = PO_EntryID";
                    // Needed again because the assignment above replaced the already-substituted
                    // text with a new string that still carries the PO_EntryID token.
                    sqlStr = sqlStr.Replace("PO_EntryID", _JobCost.EntryID.ToString());
                }

                string docName = "";

                DataSet ds = CommonBusinessLogic.GetDataSet(sqlStr);


                // Rows[0] throws when nothing matches; the general catch then records the error
                // and no file is written.
                DataRow dr = ds.Tables[0].Rows[0];
                var recipientEmail = dr["JobNumber"].ToString();
                // Unlike the other exports, this one strips only slashes, adds no description and
                // applies no length cap. JobNumber 'J-101/7' with EntryID 42 gives 'J-1017_JC_42'.
                docName = recipientEmail.Replace("/", "") + "_JC_" + dr["EntryID"].ToString();

                await ExportDataSetIntoExcelSpreadsheet(docName, ds, xFormat);

                return;

            }
            catch (DbEntityValidationException e)
            {
                // DbEntityValidationException is handled first, and its text comes from
                // CommonBusinessLogic.GetEntityException.
                bsErrorMsg = "ExportJobCostRawDataExcelSheet: " + CommonBusinessLogic.GetEntityException(e);
            }
            catch (Exception ex)
            {
                // Any other failure, including an empty result, is stored with the method name as
                // a prefix. The awaited task completes either way, so callers have to check
                // bsErrorMsg.
                bsErrorMsg = "ExportJobCostRawDataExcelSheet: " + ex.Message;
            }
        }
    }
}
