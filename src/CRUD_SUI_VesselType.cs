/*
 * Updates a vessel type by sending only the fields whose values differ from the stored row. Edit
 * first validates the input, then loads the stored version through GetCurrentVersion, which
 * enforces the row-version and authorship checks. Each editable field is compared with the stored
 * one as a normalized string. The changed-field list and the EntryID key go to Utils.K, and
 * DTO.VesselType maps the reader it returns.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Globalization;
using OTWB = A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<VesselType>> Edit(VesselType d)
        {
            await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Edit);
            string fieldList = "", valueList = "", fieldValue = "", presentValue = "";

            // l is the stored row; a stale SysRowVersion or a failed authorship check throws here,
            // before any field is compared.
            VesselType l = await CRUD.GetCurrentVersion(d);
            fieldValue = Utils.valNull(d.EntryID.ToString(CultureInfo.InvariantCulture), true);
            valueList += OTWB.B(1492638) + fieldValue;

            fieldValue = Utils.valNull(d.VesselTypeName);
            presentValue = Utils.valNull(l.VesselTypeName);
            if (fieldValue != presentValue) fieldList += OTWB.B(1917115) + fieldValue;
            fieldValue = Utils.valNull(d.UpdatedBy.ToString(), true);
            presentValue = Utils.valNull(l.UpdatedBy.ToString(), true);
            if (fieldValue != presentValue) fieldList += OTWB.B(1492412) + fieldValue;
            fieldValue = Utils.valNull(Utils.ToDateString(d.UpdatedOn));
            presentValue = Utils.valNull(Utils.ToDateString(l.UpdatedOn));
            if (fieldValue != presentValue) fieldList += OTWB.B(1492464) + fieldValue;
            fieldValue = Utils.valNull(d.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            presentValue = Utils.valNull(l.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fieldValue != presentValue) fieldList += OTWB.B(1492516) + fieldValue;

            // When no field differs, no update is issued and the caller gets null rather than a
            // list.
            if (fieldList == "")
            {
                return null;
            }
            // The first two characters of fieldList and the first five of valueList are dropped
            // before they are passed on.
            SqlDataReader sdr = await Utils.K(OTWB.B(1917154), fieldList.Substring(2), valueList.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.VesselType(sdr);
        }
    }
}
