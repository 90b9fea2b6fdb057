/*
 * Exports one job supplies entry as a spreadsheet, with its job, project, vessel, port, ledger,
 * shelf item, supplier, currency and approver details. ExportJobSupplyRawDataExcelSheet picks one
 * of two SELECT texts by application code, splices the entry's EntryID into the chosen text and
 * runs it through CommonBusinessLogic.GetDataSet. It names the file from the first row's job
 * number and description and hands the whole DataSet to ExportDataSetIntoExcelSpreadsheet. Errors
 * are caught and left in bsErrorMsg, so callers check that field after awaiting.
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
        /// <summary>
        /// ExportJobSupplyRawDataExcelSheet
        /// </summary>
        public async Task ExportJobSupplyRawDataExcelSheet(string xFormat, JobSupplies _JobSupply)
        {
            try
            {
                // Default query, used when Utils.GetAppCode() returns 1. Besides the supply line's
                // quantity, price and approval columns, it pulls ShelfItemName, vessel dimensions,
                // PDNNumber and the loading, discharge and registered-at port names. Port and
                // JobCostApprover appear under several aliases so one table can be joined in
                // different roles. PO_EntryID is a text token replaced after the branch.
                var sqlStr = @"SELECT JobSupplies.EntryID, JobSupplies.JobFK, Job.CostCentreFK AS JobCostCentreFK, CostCentre.CostCentreName AS JobCostCentre, Job.LedgerFK AS JobLedgerFK, Ledger.LedgerName AS JobLedger, Job.ProjectFK, Project.ProjectName, 
                                           Job.VesselFK, Job.LoadingPortFK, Job.DischargePortFK, JobSupplies.AccountFK, JobSupplies.SupplierFK, JobSupplies.SubSupplierFK, JobSupplies.ShelfitemFK, JobSupplies.CurrencyFK, JobSupplies.TransDate, JobSupplies.Amount, JobSupplies.ExchangeRate, JobSupplies.LedgerSum,
                                           JobSupplies.Reference, JobSupplies.Notes, JobSupplies.SysRef, JobSupplies.FirstApprovalFK, JobSupplies.IsFirstApprovalDone, JobSupplies.FirstApprovalDoneDate, JobSupplies.SecondApprovalFK, JobSupplies.IsSecondApprovalDone, 
                                           JobSupplies.SecondApprovalDoneDate, JobSupplies.Invoiced, JobSupplies.IsCanceled, JobSupplies.UpdatedDate, JobSupplies.Closed, 
                                           JobSupplies.Quantity, JobSupplies.Price, JobSupplies.CostAllocation, JobSupplies.ItemCount, 
                                           Account.AccountName, Supplier.InitialDescription, Supplier.FirstName, Supplier.SurName, Supplier.CompanyName, SubSupplier.SubSupplierName, Currency.CurrencyName, ShelfItem.ShelfItemName, Job.JobNumber, 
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
                                            ShelfItem RIGHT OUTER JOIN
                                            JobSupplies ON ShelfItem.EntryID = JobSupplies.ShelfItemFK ON CostCentre.EntryID = Job.CostCentreFK LEFT OUTER JOIN
                                            Juser RIGHT OUTER JOIN
                                            JobCostApprover ON Juser.EntryID = JobCostApprover.EmployeeFK ON JobSupplies.CreatedBy = JobCostApprover.EntryID LEFT OUTER JOIN
                                            Account ON JobSupplies.AccountFK = Account.EntryID LEFT OUTER JOIN
                                            Supplier ON JobSupplies.SupplierFK = Supplier.EntryID LEFT OUTER JOIN
                                            SubSupplier ON JobSupplies.SubSupplierFK = SubSupplier.EntryID LEFT OUTER JOIN
                                            Currency ON JobSupplies.CurrencyFK = Currency.EntryID LEFT OUTER JOIN
                                            JobCostApprover AS Approval1 ON JobSupplies.FirstApprovalFK = Approval1.EntryID LEFT OUTER JOIN
                                            JobCostApprover AS Approval2 ON JobSupplies.SecondApprovalFK = Approval2.EntryID ON Job.EntryID = JobSupplies.JobFK
                                            WHERE      JobSupplies.EntryID = PO_EntryID";

                // Other application codes use a narrower query with no Vessel join. It still joins
                // ShelfItem but selects neither ShelfitemFK nor ShelfItemName, and drops the
                // vessel, PDNNumber and port-name columns.
                if (Utils.GetAppCode() != 1)
                {
                    sqlStr = @"SELECT JobSupplies.EntryID, JobSupplies.JobFK, Job.CostCentreFK AS JobCostCentreFK, CostCentre.CostCentreName AS JobCostCentre, Job.LedgerFK AS JobLedgerFK, Ledger.LedgerName AS JobLedger, Job.ProjectFK, Project.ProjectName, 
                                           Job.VesselFK, Job.LoadingPortFK, Job.DischargePortFK, JobSupplies.AccountFK, JobSupplies.SupplierFK, JobSupplies.SubSupplierFK, JobSupplies.CurrencyFK, JobSupplies.TransDate, JobSupplies.Amount, JobSupplies.ExchangeRate, JobSupplies.LedgerSum,
                                           JobSupplies.Reference, JobSupplies.Notes, JobSupplies.SysRef, JobSupplies.FirstApprovalFK, JobSupplies.IsFirstApprovalDone, JobSupplies.FirstApprovalDoneDate, JobSupplies.SecondApprovalFK, JobSupplies.IsSecondApprovalDone, 
                                           JobSupplies.SecondApprovalDoneDate, JobSupplies.Invoiced, JobSupplies.IsCanceled, JobSupplies.UpdatedDate, JobSupplies.Closed, 
                                           JobSupplies.Quantity, JobSupplies.Price, JobSupplies.CostAllocation, JobSupplies.ItemCount, 
                                           Account.AccountName, Supplier.InitialDescription, Supplier.FirstName, Supplier.SurName, Supplier.CompanyName, SubSupplier.SubSupplierName, Currency.CurrencyName, Job.JobNumber, 
                                       Job.JobDescription, Job.ExportJobTaskReport, Job.SpecialInstructions, Job.TransDate AS JobTransDate, Juser.UserName,
                                            Approval1.UserName AS FirstApprover, Approval2.UserName AS SecondApprover
                                            FROM     Port AS Port_1 RIGHT OUTER JOIN
                                            Job LEFT OUTER JOIN
                                            Project LEFT OUTER JOIN
                                            Port AS RegisteredAt ON Project.PortFK = RegisteredAt.EntryID ON Job.ProjectFK = Project.EntryID LEFT OUTER JOIN
                                            Ledger ON Job.LedgerFK = Ledger.EntryID LEFT OUTER JOIN
                                            CostCentre RIGHT OUTER JOIN
                                            ShelfItem RIGHT OUTER JOIN
                                            JobSupplies ON ShelfItem.EntryID = JobSupplies.ShelfItemFK ON CostCentre.EntryID = Job.CostCentreFK LEFT OUTER JOIN
                                            Juser RIGHT OUTER JOIN
                                            JobCostApprover ON Juser.EntryID = JobCostApprover.EmployeeFK ON JobSupplies.CreatedBy = JobCostApprover.EntryID LEFT OUTER JOIN
                                            Account ON JobSupplies.AccountFK = Account.EntryID LEFT OUTER JOIN
                                            Supplier ON JobSupplies.SupplierFK = Supplier.EntryID LEFT OUTER JOIN
                                            SubSupplier ON JobSupplies.SubSupplierFK = SubSupplier.EntryID LEFT OUTER JOIN
                                            Currency ON JobSupplies.CurrencyFK = Currency.EntryID LEFT OUTER JOIN
                                            JobCostApprover AS Approval1 ON JobSupplies.FirstApprovalFK = Approval1.EntryID LEFT OUTER JOIN
                                            JobCostApprover AS Approval2 ON JobSupplies.SecondApprovalFK = Approval2.EntryID ON Job.EntryID = JobSupplies.JobFK
                                            WHERE      JobSupplies.EntryID = PO_EntryID";
                }
                // Done once, after the branch, so it applies to whichever text was chosen; both
                // texts end in the same PO_EntryID token.
                sqlStr = sqlStr.Replace("PO_EntryID", _JobSupply.EntryID.ToString());

                string docName = "";

                // The resulting DataSet supplies the file name and is also the content exported.
                DataSet ds = CommonBusinessLogic.GetDataSet(sqlStr);


                // Only the first row of the first table is read. With no match, Rows[0] throws and
                // the general catch records it. Both queries must keep JobNumber, JobDescription
                // and EntryID in their column lists.
                DataRow dr = ds.Tables[0].Rows[0];
                var recipientEmail = dr["JobNumber"].ToString() + "_" + Utils.CleanString(dr["JobDescription"].ToString());
                // Removes slashes, hyphens, spaces and underscores, including the separator just
                // added. JobNumber 'S-3/9' with cleaned description 'Deck paint' gives
                // 'S39Deckpaint'.
                docName = recipientEmail.Replace("/", "").Replace("-", "").Replace(" ", "").Replace("_", "");

                // Names over 20 characters are trimmed to 20; shorter names stay whole. '_JS' and
                // EntryID follow, so the example above with EntryID 11 becomes
                // 'S39Deckpaint_JS11'.
                if (docName.Length > 20)
                    docName = docName.Substring(1, 20) + "_JS" + dr["EntryID"].ToString();
                else
                    docName = docName + "_JS" + dr["EntryID"].ToString();

                // Every row of the DataSet is exported in the caller's xFormat, not just the row
                // read for the name.
                await ExportDataSetIntoExcelSpreadsheet(docName, ds, xFormat);

                return;

            }
            catch (DbEntityValidationException e)
            {
                // Must precede the general catch because DbEntityValidationException derives from
                // Exception. Its text comes from CommonBusinessLogic.GetEntityException, with the
                // method name as a prefix.
                bsErrorMsg = "ExportJobSupplyRawDataExcelSheet: " + CommonBusinessLogic.GetEntityException(e);
            }
            catch (Exception ex)
            {
                // Any other failure, including an empty result, is stored here with the method
                // name as a prefix. The task completes normally, so bsErrorMsg is the only sign
                // that the export did not happen.
                bsErrorMsg = "ExportJobSupplyRawDataExcelSheet: " + ex.Message;
            }
        }
    }
}
