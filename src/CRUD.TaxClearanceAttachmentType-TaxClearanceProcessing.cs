using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.TaxClearanceAttachmentType.cs
        public async static Task<List<TaxClearanceAttachmentType>> TaxClearanceAttachmentType(string db, int page, int rows)
        {
            return DTO.TaxClearanceAttachmentType(await Utils.V(TaxClearanceAttachmentType.ALL(db, page, rows)));
        }
        #endif

        public async static Task<List<TaxClearanceAttachmentType>> TaxClearanceAttachmentType(string db, int page, int rows, string filters)
        {
            if (!IsFilterCondition(filters)) throw new Exception("Invalid filter");
            return DTO.TaxClearanceAttachmentType(await Utils.V(Models.TaxClearanceAttachmentType.ALL(db, page, rows) + filters));
        }

        public async static Task<List<TaxClearanceAttachmentType>> TaxClearanceAttachmentType(string db, string sidx, int sord, int page, int rows)
        {
            string column = new string((sidx ?? "").Where(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.').ToArray());
            return DTO.TaxClearanceAttachmentType(await Utils.V(Models.TaxClearanceAttachmentType.ALL(db, page, rows) + " ORDER BY " + column + " " + sord.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<TaxClearanceProcessing>> Insert(TaxClearanceProcessing m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Create);
            string cols = "";
            string vals = "";
            string param = "";
            string cmd = "";
            string val;
            val = Utils.valNull(m.TaxClearanceFK.ToString(CultureInfo.InvariantCulture), true); vals += ", " + val; cmd += " AND TaxClearanceFK = " + val;
            cols += ", TaxClearanceFK"; param += ", TaxClearanceFK = " + val;
            val = Utils.valNull(m.TaxClearanceProcessingActionFK.ToString(CultureInfo.InvariantCulture), true); vals += ", " + val; cmd += " AND TaxClearanceProcessingActionFK = " + val;
            cols += ", TaxClearanceProcessingActionFK"; param += ", TaxClearanceProcessingActionFK = " + val;
            val = Utils.valNull(m.ActionBy.ToString(CultureInfo.InvariantCulture), true); vals += ", " + val; cmd += " AND ActionBy = " + val;
            cols += ", ActionBy"; param += ", ActionBy = " + val;
            val = Utils.valNull(m.DateStarted.ToDateString()); vals += ", " + val; cmd += " AND DateStarted = " + val;
            cols += ", DateStarted"; param += ", DateStarted = " + val;
            val = Utils.valNull(m.DateCompleted.ToDateString()); vals += ", " + val;
            cols += ", DateCompleted"; param += ", DateCompleted = " + val;
            val = Utils.valNull(m.Notes); vals += ", " + val;
            cols += ", Notes"; param += ", Notes = " + val;
            val = Utils.valNull(m.CreatedBy.ToString(), true); vals += ", " + val;
            cols += ", CreatedBy"; param += ", CreatedBy = " + val;
            val = Utils.valNull(m.CreatedOn.ToDateString()); vals += ", " + val;
            cols += ", CreatedOn"; param += ", CreatedOn = " + val;
            val = "NULL"; vals += ", " + val;
            cols += ", UpdatedBy"; param += ", UpdatedBy = " + val;
            val = "NULL"; vals += ", " + val;
            cols += ", UpdatedOn"; param += ", UpdatedOn = " + val;
            val = "0"; vals += ", " + val;
            cols += ", IsDeleted"; param += ", IsDeleted = " + val;
            return DTO.TaxClearanceProcessing(await Utils.I("TaxClearanceProcessing", cols.Substring(2), vals.Substring(2), param.Substring(2), cmd.Substring(5)));
        }

        private static async Task<TaxClearanceProcessing> GetOld(TaxClearanceProcessing c1)
        {
            TaxClearanceProcessing t = null;
            var dt = await Utils.V("select top 1 * from TaxClearanceProcessing where EntryID=" + c1.EntryID + "");
            List<TaxClearanceProcessing> p = new List<TaxClearanceProcessing>();
            p = DTO.TaxClearanceProcessing(dt);
            if (p.Count > 0) { t = p[0]; return t; } else { return t; }
        }

        public async static Task<List<TaxClearanceProcessing>> Update(TaxClearanceProcessing m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Edit);
            string cmd = "";
            string str = "";
            string old_str = "";
            string v;


            TaxClearanceProcessing m_old = null;
            m_old = await GetOld(m);
            TaxClearanceProcessing j = m_old;
            m_old = null;

            v = Utils.valNull(m.EntryID.ToString(CultureInfo.InvariantCulture), true); cmd += " AND EntryID = " + v;
            v = Utils.valNull(m.TaxClearanceFK.ToString(CultureInfo.InvariantCulture), true); old_str = Utils.valNull(j.TaxClearanceFK.ToString(CultureInfo.InvariantCulture), true); if (v != old_str) str += ", TaxClearanceFK = " + v;
            v = Utils.valNull(m.TaxClearanceProcessingActionFK.ToString(CultureInfo.InvariantCulture), true); old_str = Utils.valNull(j.TaxClearanceProcessingActionFK.ToString(CultureInfo.InvariantCulture), true); if (v != old_str) str += ", TaxClearanceProcessingActionFK = " + v;
            v = Utils.valNull(m.ActionBy.ToString(CultureInfo.InvariantCulture), true); old_str = Utils.valNull(j.ActionBy.ToString(CultureInfo.InvariantCulture), true); if (v != old_str) str += ", ActionBy = " + v;
            v = Utils.valNull(m.DateStarted.ToDateString()); old_str = Utils.valNull(j.DateStarted.ToDateString()); if (v != old_str) str += ", DateStarted = " + v;
            v = Utils.valNull(m.DateCompleted.ToDateString()); old_str = Utils.valNull(j.DateCompleted.ToDateString()); if (v != old_str) str += ", DateCompleted = " + v;
            v = Utils.valNull(m.Notes); old_str = Utils.valNull(j.Notes); if (v != old_str) str += ", Notes = " + v;
            v = Utils.valNull(m.UpdatedBy.ToString(), true); old_str = Utils.valNull(j.UpdatedBy.ToString(), true); if (v != old_str) str += ", UpdatedBy = " + v;
            v = Utils.valNull(m.UpdatedOn.ToDateString()); old_str = Utils.valNull(j.UpdatedOn.ToDateString()); if (v != old_str) str += ", UpdatedOn = " + v;
            v = Utils.valNull(m.IsDeleted.ToString(CultureInfo.InvariantCulture), true); old_str = Utils.valNull(j.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (v != old_str) str += ", IsDeleted = " + v;
            if (str == "") return null;
            return DTO.TaxClearanceProcessing(await Utils.K("TaxClearanceProcessing", str.Substring(2), cmd.Substring(5).Replace("''", "'")));
        }

        public async static Task<int> Delete(TaxClearanceProcessing m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);
            string cmd = "";
            string qq = "";
            TaxClearanceProcessing m_old = null; // Here We Can Use Key (int, string,  Multiple Keys) or "Id"

            m_old = await GetOld(m);
            TaxClearanceProcessing j = m_old;
            m_old = null;

            qq = m.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(qq)) { qq = "NULL"; }
            cmd += " AND EntryID = " + qq; // Here We Can Use Key (int, string,  Multiple Keys) OR "ALL Model's Properties"
            return await Utils.M("TaxClearanceProcessing", cmd.Substring(5).Replace("''", "'"));
        }
    }
}
