using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public async Task<List<PgLinks>> INSERT(PgLinks entity)
		{
			await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);

			string s = "", whrFldsVals = "";
			string vals = "", setFldsVals = "";
			string v1 = "";

			v1 = Utils.valNull(entity.PgSelfFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); whrFldsVals += $@" AND PgSelfFK = {v1}"; vals += $@", {v1}"; s += ", PgSelfFK"; setFldsVals += $@", PgSelfFK = {v1}";
			v1 = Utils.valNull(entity.PgActionsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); whrFldsVals += $@" AND PgActionsFK = {v1}"; vals += $@", {v1}"; s += ", PgActionsFK"; setFldsVals += $@", PgActionsFK = {v1}";
			v1 = Utils.valNull(entity.CreatedBy.ToString(), true); vals += $@", {v1}"; s += ", CreatedBy"; setFldsVals += $@", CreatedBy = {v1}";
			v1 = Utils.valNull(Utils.ToDateString(entity.CreatedOn)); vals += $@", {v1}"; s += ", CreatedOn"; setFldsVals += $@", CreatedOn = {v1}";
			v1 = "''"; vals += $@", {v1}"; s += ", UpdatedBy"; setFldsVals += $@", UpdatedBy = {v1}";
			v1 = "''"; vals += $@", {v1}"; s += ", UpdatedOn"; setFldsVals += $@", UpdatedOn = {v1}";
			v1 = "0"; vals += $@", {v1}"; s += ", IsDeleted"; setFldsVals += $@", IsDeleted = {v1}";

			SqlDataReader rdr = await Utils.I("PgLinks", s.Substring(2), vals.Substring(2), setFldsVals.Substring(2), whrFldsVals.Substring(5).Replace(", ", " AND "));
			return DTO.PgLinks(rdr);
		}
		public async Task<int> DELETE(PgLinks formIn)
		{
			await BusinessLogic.ValidateBeforePost(formIn, Utils.CrudAction.Delete);

			string whrFldsVals = "", dtlId = "";
			// Sort out form vs DB
			PgLinks frmDB = await CRUD.A(formIn);
			PgLinks formDB = frmDB;
			frmDB = null;
			dtlId = formIn.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(dtlId)) dtlId = $@"''";
			whrFldsVals += $@" AND EntryID = {dtlId}";
			int rtn = await Utils.M("PgLinks", whrFldsVals.Substring(5).Replace(", ", " AND "));
			return rtn;
		}
		public async Task<List<PgLinks>> UPDATE(PgLinks entity)
		{
			await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);

			string s = "", whrFldsVals = "";
			string v1 = "", v2 = "";
			PgLinks dbCurrent = await CRUD.A(entity);
			PgLinks formDB = dbCurrent;
			dbCurrent = null;
			v1 = Utils.valNull(entity.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true); whrFldsVals += $@" AND EntryID = {v1}";
			v1 = Utils.valNull(entity.PgSelfFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); v2 = Utils.valNull(formDB.PgSelfFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (v1 != v2) s += $@", PgSelfFK = {v1}";
			v1 = Utils.valNull(entity.PgActionsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); v2 = Utils.valNull(formDB.PgActionsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (v1 != v2) s += $@", PgActionsFK = {v1}";
			v1 = Utils.valNull(entity.UpdatedBy.ToString(), true); v2 = Utils.valNull(formDB.UpdatedBy.ToString(), true); if (v1 != v2) s += $@", UpdatedBy = {v1}";
			v1 = Utils.valNull(Utils.ToDateString(entity.UpdatedOn)); v2 = Utils.valNull(Utils.ToDateString(formDB.UpdatedOn)); if (v1 != v2) s += $@", UpdatedOn = {v1}";
			v1 = Utils.valNull(entity.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); v2 = Utils.valNull(formDB.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (v1 != v2) s += $@", IsDeleted = {v1}";
			if (s != "")
			{
				SqlDataReader rdr = await Utils.K("PgLinks", s.Substring(2), whrFldsVals.Substring(5).Replace(", ", " AND "));
				return DTO.PgLinks(rdr);
			}
			return null;
		}
		public async Task<PgLinks> GET(PgLinks entity)
		{
			await BusinessLogic.ValidateGet(entity);

			SqlDataReader rdr;
			PgLinks rtn = (rdr = await Utils.V($@"usp_PgLinksGet {entity.EntryID}")).Read() ? DTO.PgLinks_M(rdr) : null;
			if (rtn == null || rtn.EntryID == 0 || rtn.IsDeleted == true) return null;
			return rtn;
		}
		public async Task<List<PgLinks>> ALLex()
		{
			SqlDataReader rdr = await Utils.V(Models.PgLinks.ALL());
			return DTO.PgLinks(rdr);
		}
		#if REPEAT // built in CRUD.PgLinks-PgPayment.cs
		public async Task<List<PgLinks>> PgLinks(string qry, int PageNumber = 1, int PageSize = 25)
		{
			SqlDataReader rdr;
			switch (qry)
			{
				case "~":
				case "HasRecords":
					rdr = await Utils.V(PgLinks.ALL(qry, PageNumber, PageSize));
					return DTO.PgLinks(rdr);
				default:
					throw new Exception("Query not allowed.");
			}
		}
		#endif
		public async Task<List<PgLinks_META>> MetaDataConfiguration()
		{
			SqlDataReader rdr = await Utils.V(Models.PgLinks.MetaDataConfiguration($"PgLinks_META"));
			return DTO.PgLinks_META(rdr);
		}
	}
}
