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
        /// <summary>
        /// Each employer may appear only once in work history and cannot change after the first
        /// save; all errors collect in cc.Errors before they are tracked.
        /// </summary>
        public async static Task ValidateBeforePost(NoncorporateWorkHistory cc, CrudAction action)
        {
            // create context
            using (var ctx = ErpWeb.Context.AppContext.Create())
            {
                // Duplicates are judged by employer id across every work-history row, not by name.
                var qq = ctx.NONWHIST.Where(x => x.WRKHSTCID == cc.WRKHSTCID);
                // On update the record's own row is excluded, so re-saving with the same employer
                // does not count as a duplicate.
                if (action == CrudAction.UPDATE)
                    qq = qq.Where(x => x.WRKHSTID != cc.WRKHSTID);
                if (qq.Any())
                    cc.Errors.Add($"الجهة {cc.WRKHSTCL.CMPNAME} موجودة من قبل،  الرجاء التعديل عليها");
                // The employer must exist as a row in NONCMPXQLF; this check runs only when the
                // record is created.
                var company = ctx.NONCMPXQLF.FirstOrDefault(x => x.CMPID == cc.WRKHSTCID);
                if(action == CrudAction.CREATE && company == null)
                    cc.Errors.Add($"{cc.WRKHSTCL?.CMPNAME} جهة العمل {cc.WRKHSTCID} غير صحيحة");
                // Compares the value against _Orig, so _Orig must hold the values as loaded before
                // the edit.
                if (action == CrudAction.UPDATE && cc.WRKHSTCID != cc._Orig.WRKHSTCID)
                    cc.Errors.Add($"لا يجوز تغيير جهة العمل بعد الحفظ");
                // Hands the collected messages to the context; an empty list means the post is
                // accepted.
                ctx.TrackException(cc.Errors);
            };
        }
        #if REPEAT // built in BusinessLogic.NoncorporateWorkHistory-SearchWarrant.cs
        public async static Task NotifyAfterPost(NoncorporateWorkHistory cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
        #endif
    }
}
