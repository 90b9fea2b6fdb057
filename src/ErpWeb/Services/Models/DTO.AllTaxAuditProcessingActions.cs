using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>Every tax audit processing action (BusinessLogic.TaxAudit.cs lists them in its mail): the entity's own query.</summary>
        public static Task<List<TaxAuditProcessingAction>> TaxAuditProcessingAction()
        {
            return TaxAuditProcessingAction(new TaxAuditProcessingAction()._SelectSQL);
        }
    }
}
