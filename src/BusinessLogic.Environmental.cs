/*
 * Validates the customers linked to an environmental nuisance complaint after a save: the
 * reporting customer only when ReportedBy holds a value, and the nuisance customer every time.
 */
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(EnvironmentalNuisanceComplaint EnvironmentalNuisanceComplaint,
            MyCode.Utils.CrudAction crudAction)
        {
            if (EnvironmentalNuisanceComplaint.ReportedBy.HasValue)
                await CommonBusinessLogic.ValidateCustomer(EnvironmentalNuisanceComplaint.CustomerReportedBy);

            await CommonBusinessLogic.ValidateCustomer(EnvironmentalNuisanceComplaint.CustomerNuisanceBy);

        }
    }
}
