/*
 * Before or after posting a missing-vehicle report, runs the customer check on its non-corporate
 * reporter, with both flags false.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Threading.Tasks;
    using System.Web;

    public partial class BusinessLogic
    {
        public static async Task BeforeAfterPost(MissingVehicleReport DBRow, MyCode.Utils.CrudAction CRUDType)
        {
            await CommonBusinessLogic.ValidateCustomer(DBRow.NoncorporateReportedBy, false, false);
        }

    }
}
