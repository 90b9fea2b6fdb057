/*
 * Validates a DetentionRequestProcessingException record before it is posted: it rejects a name
 * already held by another row in DETRQPREXC and a category id missing from XSysCategory,
 * collecting both errors before a single throw; the after-post hook does nothing.
 */
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.ViewModels;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async static Task ValidateBeforePost(DetentionRequestProcessingException cc, CrudAction action)
        {
            Result rslt = new Result();
            ResultService rs = new ResultService();
            // create context
            using (var ctx = ErpWeb.Context.AppContext.Create())
            {
                // check if exception name is repeated
                string exc = cc.EXCEPTIONNAME;
                var qry = ctx.DETRQPREXC.Where(x => x.EXCEPTIONNAME == exc);
                // On UPDATE the row being edited is left out by its EXCID, so resaving an
                // unchanged name is not reported as a duplicate; on any other action every row
                // with that name counts.
                if (action == CrudAction.UPDATE)
                    qry = qry.Where(x => x.EXCID != cc.EXCID);
                if (qry.Any())
                    rslt.AddError($"الاستثناء {cc.EXCEPTIONNAME} مكرر");
                // check category
                var cat = ctx.XSysCategory.FirstOrDefault(x => x.CATID == cc.EXCCATID);
                if (cat == null)
                    rslt.AddError($"معرف الاستثناء (التصنيف) {cc.EXCCATID} غير موجود");
                // Both checks run before this one call, so a record failing both carries both
                // messages into ThrowIfNotValid.
                rs.ThrowIfNotValid(rslt, cc.Errors);
            };
        }
        public async static Task NotifyAfterPost(DetentionRequestProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
    }
}
