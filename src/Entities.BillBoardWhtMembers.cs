// Members that brought-in files read on entity classes that lacked them, typed as their uses show, and
// the entity classes they use that no file declared. Each block names the file that reads the members.
using System;

namespace ErpWeb.Services.Models
{
    // BusinessLogic_Job_JobCostWB.cs (the job-cost export picks its row by EntryID)
    public partial class JobCost
    {
        public int EntryID { get; set; }
    }

    // BusinessLogic.InvoiceRequestQuotesProcessing-InvoiceSettlement.cs (the settlement invoice reads the signed-in user's customer)
    public partial class UserData
    {
        public int? ClientActualFK { get; set; }
    }

    // BusinessLogic.InvoiceRequestQuotesProcessing-InvoiceSettlement.cs (the settlement invoice is dated by the quote's processing action)
    public partial class InvoiceRequestQuotesProcessingAction
    {
        public DateTime? DateStarted { get; set; }
    }

    // CRUD.WhtOnContract.cs (InsertWhtOnContractRemittance writes and reads back these columns)
    public partial class WhtOnContractRemittance
    {
        public int WhtOnContractEntryID { get; set; }
        public int WhtOnContractPartyTypeID { get; set; }
        public int ProductCategoryID { get; set; }
        public int ProductTypeID { get; set; }
        public int SecurityCompanyTypeID { get; set; }
        public decimal RemittancePercentage { get; set; }
        public int SyntheticNumberOfPersonel { get; set; }
        public decimal RemittanceAmount { get; set; }
        public decimal RemittanceTakasAmount { get; set; }
        public decimal RemittanceTakasQuantity { get; set; }
        public int ReversedEntryID { get; set; }
    }

    // BusinessLogic.BankPayment-BillBoardBooking.cs (the booking notice: its site, type and site image rows, its unit cost and requester)
    public partial class BillBoardBooking
    {
        public BoardSite BillBoardSiteFKBoardSite { get; set; }
        public decimal? UnitCost { get; set; }
        public string RequestedByClient { get; set; }
    }

    /// <summary>The site of a billboard booking (BusinessLogic.BankPayment-BillBoardBooking.cs shows its SiteName).</summary>
    public partial class BoardSite
    {
        public string SiteName { get; set; }
    }

    /// <summary>The type of a billboard booking (BusinessLogic.BankPayment-BillBoardBooking.cs shows its TypeName).</summary>
    public partial class BoardType
    {
        public string TypeName { get; set; }
    }

    /// <summary>An image of a billboard site (BusinessLogic.BankPayment-BillBoardBooking.cs shows ImageBoardImage as the image's source).</summary>
    public partial class BoardSiteImage
    {
        public string ImageBoardImage { get; set; }
    }
}
