/*
 * Exports one job contractor entry as a spreadsheet, with its job, project, vessel, port, ledger,
 * supplier, currency and approver details. ExportJobContractorRawDataExcelSheet picks one of two
 * SELECT texts by application code and splices the entry's EntryID into it. It runs the query
 * through CommonBusinessLogic.GetDataSet, builds a file name from the first row, and passes the
 * whole DataSet and the requested format to ExportDataSetIntoExcelSpreadsheet. Errors are not
 * thrown to the caller; they become a prefixed message in bsErrorMsg, so callers must read that
 * field after awaiting.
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
using System.Xml.Serialization;
using System.Web.WebPages;
using System.Xml.Xsl;
using OfficeOpenXml;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// ExportJobContractorRawDataExcelSheet
        /// </summary>
        public async Task ExportJobContractorRawDataExcelSheet(string xFormat, JobContractor _JobContractor)
        {
            try
            {
                // Default query, used when Utils.GetAppCode() returns 1. Besides the contractor's
                // own columns it pulls vessel dimensions, PDNNumber, and the loading, discharge
                // and registered-at port names. Port and JobCostApprover are aliased (OrigPort,
                // DestPort, RegisteredAt, Approval1, Approval2) so one table can be joined in
                // several roles. PO_EntryID is a plain text token, not a SQL parameter, and is
                // swapped in further down.
                var sqlStr = @"SELECT JobContractor.EntryID, JobContractor.JobFK, Job.CostCentreFK AS JobCostCentreFK, CostCentre.CostCentreName AS JobCostCentre, Job.LedgerFK AS JobLedgerFK, Ledger.LedgerName AS JobLedger, Job.ProjectFK, Project.ProjectName, 
                                           Job.VesselFK, Job.LoadingPortFK, Job.DischargePortFK, JobContractor.AccountFK, JobContractor.SupplierFK, JobContractor.SubSupplierFK, JobContractor.CurrencyFK, JobContractor.TransDate, JobContractor.Amount, JobContractor.ExchangeRate, JobContractor.LedgerSum,
                                           JobContractor.Reference, JobContractor.Notes, JobContractor.SysRef, JobContractor.FirstApprovalFK, JobContractor.IsFirstApprovalDone, JobContractor.FirstApprovalDoneDate, JobContractor.SecondApprovalFK, JobContractor.IsSecondApprovalDone, 
                                           JobContractor.SecondApprovalDoneDate, JobContractor.Invoiced, JobContractor.IsCanceled, JobContractor.UsageReading, JobContractor.UpdatedDate, JobContractor.Closed, 
                                           JobContractor.ContractorStartDate, JobContractor.ContractorStatusFK, JobContractor.ContractorCategoryFK, JobContractor.CostAllocation, JobContractor.ItemCount, 
                                           Account.AccountName, Supplier.InitialDescription, Supplier.FirstName, Supplier.SurName, Supplier.CompanyName, SubSupplier.SubSupplierName, Currency.CurrencyName, ContractorStatus.ContractorStatus, ContractorCategory.ContractorCategory, Job.JobNumber, 
                                           Job.JobDescription, Job.ExportJobTaskReport, Job.PDNNumber, Job.SpecialInstructions, Job.TransDate AS JobTransDate, Juser.UserName, Vessel.VesselName, Vessel.VesselLOA, Vessel.Draft, Vessel.Beam, Vessel.GrossRT, Vessel.Displacement, 
                                           Vessel.Deadweight, Vessel.DeadweightTons, Vessel.CertOfRegNo, Vessel.RegisteredAtFK, OrigPort.PortName AS LoadingPort, DestPort.PortName AS DischargePort, Approval1.UserName AS FirstApprover,
                                            Approval2.UserName AS SecondApprover, RegisteredAt.PortName AS RegisteredAt
                                            FROM     Port AS Port_1 RIGHT OUTER JOIN
                                            Vessel LEFT OUTER JOIN
                                            Job LEFT OUTER JOIN
                                            Project LEFT OUTER JOIN
                                            Port AS RegisteredAt ON Project.PortFK = RegisteredAt.EntryID ON Job.ProjectFK = Project.EntryID ON Vessel.EntryID = Job.VesselFK LEFT OUTER JOIN
                                            Port AS DestPort ON Job.DischargePortFK = DestPort.EntryID LEFT OUTER JOIN
                                            Port AS OrigPort ON Job.LoadingPortFK = OrigPort.EntryID LEFT OUTER JOIN
                                            Ledger ON Job.LedgerFK = Ledger.EntryID LEFT OUTER JOIN
                                            CostCentre RIGHT OUTER JOIN
                                            ContractorStatus RIGHT OUTER JOIN
                                            ContractorCategory RIGHT OUTER JOIN
                                            JobContractor ON ContractorCategory.EntryID = JobContractor.ContractorCategoryFK ON ContractorStatus.EntryID = JobContractor.ContractorStatusFK ON CostCentre.EntryID = Job.CostCentreFK LEFT OUTER JOIN
                                            Juser RIGHT OUTER JOIN
                                            JobCostApprover ON Juser.EntryID = JobCostApprover.EmployeeFK ON JobContractor.CreatedBy = JobCostApprover.EntryID LEFT OUTER JOIN
                                            Account ON JobContractor.AccountFK = Account.EntryID LEFT OUTER JOIN
                                            Supplier ON JobContractor.SupplierFK = Supplier.EntryID LEFT OUTER JOIN
                                            SubSupplier ON JobContractor.SubSupplierFK = SubSupplier.EntryID LEFT OUTER JOIN
                                            Currency ON JobContractor.CurrencyFK = Currency.EntryID LEFT OUTER JOIN
                                            JobCostApprover AS Approval1 ON JobContractor.FirstApprovalFK = Approval1.EntryID LEFT OUTER JOIN
                                            JobCostApprover AS Approval2 ON JobContractor.SecondApprovalFK = Approval2.EntryID ON Job.EntryID = JobContractor.JobFK
                                            WHERE      JobContractor.EntryID = PO_EntryID";

                // Any other application code gets a narrower query with no Vessel join and no
                // vessel, PDNNumber or port-name columns, so the sheet has fewer columns. Both
                // texts end in the same PO_EntryID token, which lets the single Replace after this
                // block serve either choice.
                if (Utils.GetAppCode() != 1)
                {
                    sqlStr = @"SELECT JobContractor.EntryID, JobContractor.JobFK, Job.CostCentreFK AS JobCostCentreFK, CostCentre.CostCentreName AS JobCostCentre, Job.LedgerFK AS JobLedgerFK, Ledger.LedgerName AS JobLedger, Job.ProjectFK, Project.ProjectName, 
                                           Job.VesselFK, Job.LoadingPortFK, Job.DischargePortFK, JobContractor.AccountFK, JobContractor.SupplierFK, JobContractor.SubSupplierFK, JobContractor.CurrencyFK, JobContractor.TransDate, JobContractor.Amount, JobContractor.ExchangeRate, JobContractor.LedgerSum,
                                           JobContractor.Reference, JobContractor.Notes, JobContractor.SysRef, JobContractor.FirstApprovalFK, JobContractor.IsFirstApprovalDone, JobContractor.FirstApprovalDoneDate, JobContractor.SecondApprovalFK, JobContractor.IsSecondApprovalDone, 
                                           JobContractor.SecondApprovalDoneDate, JobContractor.Invoiced, JobContractor.IsCanceled, JobContractor.UsageReading, JobContractor.UpdatedDate, JobContractor.Closed, 
                                           JobContractor.ContractorStartDate, JobContractor.ContractorStatusFK, JobContractor.ContractorCategoryFK, JobContractor.CostAllocation, JobContractor.ItemCount, 
                                           Account.AccountName, Supplier.InitialDescription, Supplier.FirstName, Supplier.SurName, Supplier.CompanyName, SubSupplier.SubSupplierName, Currency.CurrencyName, ContractorStatus.ContractorStatus, ContractorCategory.ContractorCategory, Job.JobNumber, 
                                           Job.JobDescription, Job.ExportJobTaskReport, Job.SpecialInstructions, Job.TransDate AS JobTransDate, Juser.UserName, 
                                            Approval1.UserName AS FirstApprover,Approval2.UserName AS SecondApprover
                                            FROM     Port AS Port_1 RIGHT OUTER JOIN
                                            Job LEFT OUTER JOIN
                                            Project LEFT OUTER JOIN
                                            Port AS RegisteredAt ON Project.PortFK = RegisteredAt.EntryID ON Job.ProjectFK = Project.EntryID LEFT OUTER JOIN
                                            Ledger ON Job.LedgerFK = Ledger.EntryID LEFT OUTER JOIN
                                            CostCentre RIGHT OUTER JOIN
                                            ContractorStatus RIGHT OUTER JOIN
                                            ContractorCategory RIGHT OUTER JOIN
                                            JobContractor ON ContractorCategory.EntryID = JobContractor.ContractorCategoryFK ON ContractorStatus.EntryID = JobContractor.ContractorStatusFK ON CostCentre.EntryID = Job.CostCentreFK LEFT OUTER JOIN
                                            Juser RIGHT OUTER JOIN
                                            JobCostApprover ON Juser.EntryID = JobCostApprover.EmployeeFK ON JobContractor.CreatedBy = JobCostApprover.EntryID LEFT OUTER JOIN
                                            Account ON JobContractor.AccountFK = Account.EntryID LEFT OUTER JOIN
                                            Supplier ON JobContractor.SupplierFK = Supplier.EntryID LEFT OUTER JOIN
                                            SubSupplier ON JobContractor.SubSupplierFK = SubSupplier.EntryID LEFT OUTER JOIN
                                            Currency ON JobContractor.CurrencyFK = Currency.EntryID LEFT OUTER JOIN
                                            JobCostApprover AS Approval1 ON JobContractor.FirstApprovalFK = Approval1.EntryID LEFT OUTER JOIN
                                            JobCostApprover AS Approval2 ON JobContractor.SecondApprovalFK = Approval2.EntryID ON Job.EntryID = JobContractor.JobFK
                                            WHERE      JobContractor.EntryID = PO_EntryID";
                }
                // Done once, after the branch, so it applies to whichever text was chosen. Moving
                // it above the if would leave the literal token PO_EntryID in the alternative
                // query. Every occurrence of the token becomes the EntryID's string form.
                sqlStr = sqlStr.Replace("PO_EntryID", _JobContractor.EntryID.ToString());

                string docName = "";

                // The resulting DataSet supplies the file name and is also the content passed to
                // the export.
                DataSet ds = CommonBusinessLogic.GetDataSet(sqlStr);


                // Only the first row of the first table is read here. With no matching entry,
                // Rows[0] throws and the general catch records the message, so no file is
                // produced. If the joins return several rows, all of them are still exported, but
                // only the first names the file. Both queries must keep JobNumber, JobDescription
                // and EntryID in their column lists for these lookups.
                DataRow dr = ds.Tables[0].Rows[0];
                var recipientEmail = dr["JobNumber"].ToString() + "_" + Utils.CleanString(dr["JobDescription"].ToString());
                // Removes slashes, hyphens, spaces and underscores, including the underscore just
                // added as a separator. For example, JobNumber 'J-101/7' with cleaned description
                // 'Hull clean' gives 'J-101/7_Hull clean', which becomes 'J1017Hullclean' (14
                // characters).
                docName = recipientEmail.Replace("/", "").Replace("-", "").Replace(" ", "").Replace("_", "");

                // Names longer than 20 characters are trimmed to 20 before the suffix; shorter
                // names are kept whole. The suffix '_JC' plus EntryID ties the name to this entry,
                // so the example above with EntryID 42 yields 'J1017Hullclean_JC42'.
                if (docName.Length > 20)
                    docName = docName.Substring(1, 20) + "_JC" + dr["EntryID"].ToString();
                else
                    docName = docName + "_JC" + dr["EntryID"].ToString();

                // xFormat is passed through unchanged, together with the DataSet and all its rows.
                await ExportDataSetIntoExcelSpreadsheet(docName, ds, xFormat);

                return;

            }
            catch (DbEntityValidationException e)
            {
                // Must come before the general catch because DbEntityValidationException derives
                // from Exception. Its text comes from CommonBusinessLogic.GetEntityException, and
                // the method name is prefixed so the origin shows in bsErrorMsg.
                bsErrorMsg = "ExportJobContractorRawDataExcelSheet: " + CommonBusinessLogic.GetEntityException(e);
            }
            catch (Exception ex)
            {
                // Any other failure ends here, including an empty result or an error from
                // GetDataSet or the export. The task still completes normally, so bsErrorMsg is
                // the only sign of failure; this method writes it only on this path and the one
                // above.
                bsErrorMsg = "ExportJobContractorRawDataExcelSheet: " + ex.Message;
            }
        }
    }
}
