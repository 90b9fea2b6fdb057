/*
 * Adds further VesselNameAppnProcessingException reads, and the insert, update and delete
 * operations for VesselOperation, to the CRUD partial class. Query text is assembled by
 * concatenating the results of A.OTWB.B calls with caller values. That text is handed to Utils V,
 * I, K or M, and DTO maps the reader into model lists. The three VesselOperation writes await
 * BusinessLogic.ValidateBeforePost first. Update and delete then await VerifyBeforePATCH, which
 * reloads the stored row and checks SysRowVersion and editor rights before anything is sent.
 * Update sends only the columns whose rendered literal differs from the stored row and returns
 * null when none do.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.VesselNameAppnProcessingException;
//-----------------------------------------------------------------------------
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //---------------------------------------------------------------------
        #region SELECT LIST
        //---------------------------------------------------------------------
        //---------------------------------------------------------------------
        // All Enquiry
        public static async Task<List<VesselNameAppnProcessingException>> VesselNameAppnProcessingExceptionList(int id)
        {
            // id is rendered with the invariant culture and appended directly after the B(1905297)
            // text.
            var DR = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1905297) + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VesselNameAppnProcessingException(DR);
        }
        //---------------------------------------------------------------------
        // All List By Condition
        public static async Task<List<VesselNameAppnProcessingException>> VesselNameAppnProcessingExceptionListByCondition(string operationalAreaFK, string ImoNumber, string dateArrived)
        {
            int opFk;
            // Each argument is accepted in one of two ways. It may equal the B(1525) text,
            // compared through ToLower. Otherwise it must parse, as an int for operationalAreaFK
            // and ImoNumber or as a DateTime for dateArrived. Anything else throws before the
            // query is built.
            if (operationalAreaFK.ToLower() != global::A.OTWB.B(1525))
            {
                if (!int.TryParse(operationalAreaFK, out opFk))
                {
                    throw new Exception(global::A.OTWB.B(1903134));
                }
            }

            // ImoNumber reuses opFk as its TryParse target; only whether the parse succeeds
            // matters here.
            if (ImoNumber.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ImoNumber, out opFk))
            {
                throw new Exception(global::A.OTWB.B(1591069));
            }
            if (dateArrived.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(dateArrived, out var dt))
            {
                throw new Exception(global::A.OTWB.B(1591160));
            }
            // The three arguments are inserted as the caller passed them, not as parsed values.
            // They sit between the B(1905451), B(1590279) and B(1590402) texts.
            var DR = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1905451) + operationalAreaFK + global::A.OTWB.B(1590279) + ImoNumber + global::A.OTWB.B(1590402) + dateArrived);
            return DTO.VesselNameAppnProcessingException(DR);
        }
        //---------------------------------------------------------------------
        // All List By Operation Area And IMO Number
        public static async Task<List<VesselNameAppnProcessingException>> VesselNameAppnProcessingExceptionListByArea(string columns, int operationalAreaFK, int ImoNumber)
        {
            // Passes the three arguments straight to ALL; nothing is appended afterwards.
            var DR = await ErpWeb.Services.MyCode.Utils.V(Models.VesselNameAppnProcessingException.ALL(columns, operationalAreaFK, ImoNumber));
            return DTO.VesselNameAppnProcessingException(DR);
        }
        //---------------------------------------------------------------------
        // All List By Condition
        public static async Task<List<VesselNameAppnProcessingException>> VesselNameAppnProcessingExceptionListByStatus(string columns, string processingStatusID, int id, int operationalAreaFK, int ImoNumber)
        {
            // processingStatusID is concatenated into the query, so IsFilterCondition must accept
            // it first. id follows as an invariant-culture integer after the B(1493675) text.
            if (!IsFilterCondition(processingStatusID)) throw new Exception("Invalid filter");
            var qry = Models.VesselNameAppnProcessingException.ALL(columns, operationalAreaFK, ImoNumber) + global::A.OTWB.B(1493668) + processingStatusID + global::A.OTWB.B(1493675) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            var DR = await ErpWeb.Services.MyCode.Utils.V(qry);
            return DTO.VesselNameAppnProcessingException(DR);
        }
        //---------------------------------------------------------------------
        // All List By Condition
        public static async Task<List<VesselNameAppnProcessingException>> VesselNameAppnProcessingExceptionListWhere(string columns, int operationalAreaFK, int ImoNumber, string condition)
        {
            // condition is appended to ALL's output exactly as passed.
            var qry = Models.VesselNameAppnProcessingException.ALL(columns, operationalAreaFK, ImoNumber) + condition;
            var DR = await ErpWeb.Services.MyCode.Utils.V(qry);
            return DTO.VesselNameAppnProcessingException(DR);
        }
        //---------------------------------------------------------------------
        #endregion
        //---------------------------------------------------------------------
        #region Insert, Edit, Delete
        //---------------------------------------------------------------------
        public static async Task<List<VesselOperation>> InsertVesselOperation(VesselOperation item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string qF;
            string qV;
            string qFV;
            string qM;
            string qO;
            qF = qV = qFV = qM = qO = "";

            // Numeric keys are rendered with the invariant culture and passed to valNull with
            // true. The date columns below call valNull without the flag.
            var V = Utils.valNull(item.VesselFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            qV += global::A.OTWB.B(1891684) + V;
            qM += global::A.OTWB.B(2226) + V;
            qF += global::A.OTWB.B(1891717);
            qO += global::A.OTWB.B(1891738) + V;

            V = Utils.valNull(item.OperationalAreaFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            qV += global::A.OTWB.B(1905623) + V;
            qM += global::A.OTWB.B(2226) + V;
            qF += global::A.OTWB.B(1905674);
            qO += global::A.OTWB.B(1905713) + V;

            V = Utils.valNull(ToDateString(item.DateStarted));
            qV += global::A.OTWB.B(1494544) + V;
            qM += global::A.OTWB.B(2226) + V;
            qF += global::A.OTWB.B(1494583);
            qO += global::A.OTWB.B(1494610) + V;

            // From DateStopped onward qV is no longer extended, so these columns are inserted but
            // take no part in that condition.
            V = Utils.valNull(ToDateString(item.DateStopped));
            qM += global::A.OTWB.B(2226) + V;
            qF += global::A.OTWB.B(1494682);
            qO += global::A.OTWB.B(1494709) + V;

            V = Utils.valNull(item.CreatedBy.ToString(), true);
            qM += global::A.OTWB.B(2226) + V;
            qF += global::A.OTWB.B(1492285);
            qO += global::A.OTWB.B(1492308) + V;

            V = Utils.valNull(ToDateString(item.CreatedOn));
            qM += global::A.OTWB.B(2226) + V;
            qF += global::A.OTWB.B(1492337);
            qO += global::A.OTWB.B(1492360) + V;

            // The last three columns take fixed values: B(1525) twice, then B(1534). Nothing from
            // item is read for them.
            V = global::A.OTWB.B(1525);
            qM += global::A.OTWB.B(2226) + V;
            qF += global::A.OTWB.B(1492389);
            qO += global::A.OTWB.B(1492412) + V;

            V = global::A.OTWB.B(1525);
            qM += global::A.OTWB.B(2226) + V;
            qF += global::A.OTWB.B(1492441);
            qO += global::A.OTWB.B(1492464) + V;

            V = global::A.OTWB.B(1534);
            qM += global::A.OTWB.B(2226) + V;
            qF += global::A.OTWB.B(1492493);
            qO += global::A.OTWB.B(1492516) + V;

            var DR = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(1905758), qF.Substring(2), qM.Substring(2), qO.Substring(2), qV.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.VesselOperation(DR);
        }
        //---------------------------------------------------------------------
        public static async Task<List<VesselOperation>> UpdateVesselOperation(VesselOperation item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            var SetVal = "";
            var SQL = "";

            // VerifyBeforePATCH throws on a missing or duplicated row, a SysRowVersion mismatch or
            // a refused cross-user edit, so no SET text is built in those cases. Its result is
            // kept as oldI for the comparisons below.
            var oldValues = await VerifyBeforePATCH(item);
            var oldI = oldValues;
            oldValues = null;

            // EntryID goes only into SQL, the key condition, and never into SetVal.
            var V = ""; V = Utils.valNull(item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true); SQL += global::A.OTWB.B(1492638) + V;

            // Each line renders the new and the stored value through the same calls and appends to
            // SetVal only when the strings differ. CreatedBy and CreatedOn are not compared, so an
            // update never changes them.
            V = Utils.valNull(item.VesselFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); var oldV = Utils.valNull(oldI.VesselFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (V != oldV) SetVal += global::A.OTWB.B(1891738) + V;
            V = Utils.valNull(item.OperationalAreaFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); oldV = Utils.valNull(oldI.OperationalAreaFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (V != oldV) SetVal += global::A.OTWB.B(1905713) + V;
            V = Utils.valNull(ToDateString(item.DateStarted)); oldV = Utils.valNull(ToDateString(oldI.DateStarted)); if (V != oldV) SetVal += global::A.OTWB.B(1494610) + V;
            V = Utils.valNull(ToDateString(item.DateStopped)); oldV = Utils.valNull(ToDateString(oldI.DateStopped)); if (V != oldV) SetVal += global::A.OTWB.B(1494709) + V;
            V = Utils.valNull(item.UpdatedBy.ToString(), true); oldV = Utils.valNull(oldI.UpdatedBy.ToString(), true); if (V != oldV) SetVal += global::A.OTWB.B(1492412) + V;
            V = Utils.valNull(ToDateString(item.UpdatedOn)); oldV = Utils.valNull(ToDateString(oldI.UpdatedOn)); if (V != oldV) SetVal += global::A.OTWB.B(1492464) + V;

            V = Utils.valNull(item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); oldV = Utils.valNull(oldI.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (V != oldV) SetVal += global::A.OTWB.B(1492516) + V;

            // With no differing column, the method returns null rather than an empty list, and K
            // is not called.
            if (SetVal == "")
            {
                return null;
            }

            // SetVal loses two leading characters and SQL five. They are passed with the same
            // table text used by the insert.
            var DR = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(1905758), SetVal.Substring(2), SQL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.VesselOperation(DR);
        }
        //---------------------------------------------------------------------
        public static async Task<int> DeleteVesselOperation(VesselOperation item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            var SQL = "";

            // Awaited for its checks: a missing row, a SysRowVersion mismatch or a refused edit
            // throws before M is reached.
            var oldValues = await VerifyBeforePATCH(item);
            var oldI = oldValues;
            oldValues = null;

            var V = ""; V = item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(V)) V = global::A.OTWB.B(1525);
            SQL += global::A.OTWB.B(1492638) + V;
            // The int from M is returned unchanged.
            var DR = await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(1905758), SQL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DR;
        }
        #endregion
    }
}
