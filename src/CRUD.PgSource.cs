using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		public static async Task<List<PgSource>> PgSource(int id)
		{
			return DTO.PgSource(await Utils.V(global::A.OTWB.B(2290077) + id.ToString(System.Globalization.CultureInfo.InvariantCulture)));
		}

		public static async Task<List<PgSource>> PgSource()
		{
			return DTO.PgSource(await Utils.V(ErpWeb.Services.Models.PgSource.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}

		public static async Task<List<PgSource>> PgSource(string where, int pageNumber, int rowsPerPage)
		{
			return DTO.PgSource(await Utils.V(ErpWeb.Services.Models.PgSource.ALL(where, pageNumber, rowsPerPage)));
		}

		#if REPEAT // built in CRUD.PgSource-ProcessorDateq.cs
		public static async Task<List<PgSource>> PgSource(string where, string ORDER_BY, int pageNumber, int rowsPerPage, int option)
		{
			return DTO.PgSource(await Utils.V(ErpWeb.Services.Models.PgSource.ALL(where, ORDER_BY, pageNumber, rowsPerPage)));
		}
		#endif

		public static async Task<List<PgSource>> PgSourceById(string s)
		{
			if (s.ToLower() != global::A.OTWB.B(1525) && s.Length > 150) throw new Exception(global::A.OTWB.B(2290134));
			return DTO.PgSource(await Utils.V(global::A.OTWB.B(2290251) + Utils.SingleQuotesExceptNull(s)));
		}

		public static async Task<List<PgSource>> Update(PgSource o)
		{
			await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);
			string changes = "", data = "", dataMaster = "", dataDetail = "";
			PgSource masterRow = await CRUD.GetForUpdate(o);
			dataDetail = Utils.valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
			dataMaster = dataMaster + global::A.OTWB.B(1492638) + dataDetail;
			dataDetail = Utils.valNull(o.Id);
			data = Utils.valNull(masterRow.Id);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(1877232) + dataDetail;
			dataDetail = Utils.valNull(o.Type);
			data = Utils.valNull(masterRow.Type);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289034) + dataDetail;
			dataDetail = Utils.valNull(o.BillingAddress);
			data = Utils.valNull(masterRow.BillingAddress);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289086) + dataDetail;
			dataDetail = Utils.valNull(o.Phone);
			data = Utils.valNull(masterRow.Phone);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(1523508) + dataDetail;
			dataDetail = Utils.valNull(o.ExpiryMonth.ToString(), true);
			data = Utils.valNull(masterRow.ExpiryMonth.ToString(), true);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289152) + dataDetail;
			dataDetail = Utils.valNull(o.ExpiryYear.ToString(), true);
			data = Utils.valNull(masterRow.ExpiryYear.ToString(), true);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289210) + dataDetail;
			dataDetail = Utils.valNull(o.Name);
			data = Utils.valNull(masterRow.Name);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289254) + dataDetail;
			dataDetail = Utils.valNull(o.Scheme);
			data = Utils.valNull(masterRow.Scheme);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289290) + dataDetail;
			dataDetail = Utils.valNull(o.Last4.ToString(), true);
			data = Utils.valNull(masterRow.Last4.ToString(), true);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289328) + dataDetail;
			dataDetail = Utils.valNull(o.Fingerprint);
			data = Utils.valNull(masterRow.Fingerprint);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289415) + dataDetail;
			dataDetail = Utils.valNull(o.Bin.ToString(), true);
			data = Utils.valNull(masterRow.Bin.ToString(), true);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289459) + dataDetail;
			dataDetail = Utils.valNull(o.IsCardTypeDebit.ToString(CultureInfo.InvariantCulture), true);
			data = Utils.valNull(masterRow.IsCardTypeDebit.ToString(CultureInfo.InvariantCulture), true);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289511) + dataDetail;
			dataDetail = Utils.valNull(o.CardCategory);
			data = Utils.valNull(masterRow.CardCategory);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289581) + dataDetail;
			dataDetail = Utils.valNull(o.IssuerFK.ToString(), true);
			data = Utils.valNull(masterRow.IssuerFK.ToString(), true);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289637) + dataDetail;
			dataDetail = Utils.valNull(o.IssuerCountryFK.ToString(), true);
			data = Utils.valNull(masterRow.IssuerCountryFK.ToString(), true);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289699) + dataDetail;
			dataDetail = Utils.valNull(o.ProductID);
			data = Utils.valNull(masterRow.ProductID);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(1731703) + dataDetail;
			dataDetail = Utils.valNull(o.ProductType);
			data = Utils.valNull(masterRow.ProductType);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(1515225) + dataDetail;
			dataDetail = Utils.valNull(o.AvsCheck);
			data = Utils.valNull(masterRow.AvsCheck);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289761) + dataDetail;
			dataDetail = Utils.valNull(o.CvvCheck);
			data = Utils.valNull(masterRow.CvvCheck);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289809) + dataDetail;
			dataDetail = Utils.valNull(o.IsPayouts.ToString(CultureInfo.InvariantCulture), true);
			data = Utils.valNull(masterRow.IsPayouts.ToString(CultureInfo.InvariantCulture), true);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289859) + dataDetail;
			dataDetail = Utils.valNull(o.FastFunds);
			data = Utils.valNull(masterRow.FastFunds);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289911) + dataDetail;
			dataDetail = Utils.valNull(o.PaymentAccountReference);
			data = Utils.valNull(masterRow.PaymentAccountReference);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(2289991) + dataDetail;
			dataDetail = Utils.valNull(o.UpdatedBy.ToString(), true);
			data = Utils.valNull(masterRow.UpdatedBy.ToString(), true);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(1492412) + dataDetail;
			dataDetail = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
			data = Utils.valNull(Utils.ToDateString(masterRow.UpdatedOn));
			if (dataDetail != data) changes = changes + global::A.OTWB.B(1492464) + dataDetail;
			dataDetail = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			data = Utils.valNull(masterRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (dataDetail != data) changes = changes + global::A.OTWB.B(1492516) + dataDetail;
			if (changes == "") return null;
			SqlDataReader s = await Utils.K(global::A.OTWB.B(2290048), changes.Substring(2), dataMaster.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.PgSource(s);
		}

		public static async Task<int> Delete(PgSource o)
		{
			await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);
			string data = "", dataPrimaryKey = "";
			PgSource masterRow = await CRUD.GetForUpdate(o);
			dataPrimaryKey = o.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(dataPrimaryKey)) dataPrimaryKey = global::A.OTWB.B(1525);
			data = data + global::A.OTWB.B(1492638) + dataPrimaryKey;
			return await Utils.M(global::A.OTWB.B(2290048), data.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		}

		public static async Task<PgSource> GetForUpdate(PgSource o)
		{
			List<PgSource> rows = await CRUD.PgSource(o.EntryID);
			if (rows == null || rows.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
			PgSource current = rows[0];
			if (current.SysRowVersion != o.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
			if (o.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != o.UpdatedBy.Value)
			{
				List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + o.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				if (configs != null && configs.Count > 0) return current;
				List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable table = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + o.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
					if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
				}
			}
			return current;
		}
	}
}
