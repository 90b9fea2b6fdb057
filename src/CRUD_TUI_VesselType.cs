/*
 * Deletes a vessel type by EntryID after the same validation and stored-version checks used for
 * edits, returning the integer result of Utils.M.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Globalization;
using OTWB = A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<int> Delete(VesselType d)
        {
            await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Delete);
           
            string valueList = "";
            string fieldValue = "";

            // The returned row is discarded; this call is made for its exceptions, so a missing
            // row, a changed SysRowVersion or a failed authorship check stops the delete.
            await CRUD.GetCurrentVersion(d);
            fieldValue = d.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fieldValue))
            {
                fieldValue = OTWB.B(1525);
            }
            valueList += OTWB.B(1492638) + fieldValue;

            return (await Utils.M(OTWB.B(1917154), valueList.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }
    }
}
