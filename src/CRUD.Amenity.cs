using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Joint Table Name: TablesA
	/// </summary>
	public partial class CRUD
	{
		/// <summary>
		/// Create a record.
		/// </summary>
		/// <param name="amenity"></param>
		/// <returns></returns>
		public static async Task<List<Amenity>> Create(Amenity amenity)
		{
			await BusinessLogic.ValidateBeforePost(amenity, Utils.CrudAction.Create);
			// SQL Server database with ADO.NET object model.
			string a = string.Empty;
			string b = string.Empty;
			string c = string.Empty;
			string cols = string.Empty;
			string vals = string.Empty;
			c = Utils.valNull(amenity.AmenityName);
			b += ",AmenityName" + c;
			cols += "," + c;
			a += ",AmenityName";
			vals += ",AmenityName=" + c;
			c = Utils.valNull(amenity.CreatedBy.ToString(), true);
			cols += "," + c;
			a += ",CreatedBy";
			vals += ",CreatedBy=" + c;
			c = Utils.valNull(Utils.ToDateString(amenity.CreatedOn));
			cols += "," + c;
			a += ",CreatedOn";
			vals += ",CreatedOn=" + c;
			c = "null";
			cols += "," + c;
			a += ",UpdatedBy";
			vals += ",UpdatedBy=" + c;
			c = "null";
			cols += "," + c;
			a += ",UpdatedOn";
			vals += ",UpdatedOn=" + c;
			c = "false";
			cols += "," + c;
			a += ",IsDeleted";
			vals += ",IsDeleted=" + c;
			c = Utils.valNull(amenity.InvoiceItemFK.ToString(), true);
			cols += "," + c;
			a += ",InvoiceItemFK";
			vals += ",InvoiceItemFK=" + c;
			SqlDataReader dr = await Utils.I("TablesA", a.Substring(1), cols.Substring(1), vals.Substring(1), b.Substring(1).Replace("','", "'),('"));
			return DTO.Amenity(dr);
		}

		/// <summary>
		/// Update a record.
		/// </summary>
		/// <param name="amenity"></param>
		/// <returns></returns>
		public static async Task<List<Amenity>> Update(Amenity amenity)
		{
			await BusinessLogic.ValidateBeforePost(amenity, Utils.CrudAction.Edit);
			// SQL Server database with ADO.NET object model.
			string a = string.Empty;
			string b = string.Empty;
			string c = string.Empty;
			string d = string.Empty;
			Amenity x = await GetOriginal(amenity);
			c = Utils.valNull(amenity.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			a += ",EntryID" + c;
			c = Utils.valNull(amenity.AmenityName);
			d = Utils.valNull(x.AmenityName);
			if (c != d)
				b += ",AmenityName=" + c;
			c = Utils.valNull(amenity.UpdatedBy.ToString(), true);
			d = Utils.valNull(x.UpdatedBy.ToString(), true);
			if (c != d)
				b += ",UpdatedBy=" + c;
			c = Utils.valNull(Utils.ToDateString(amenity.UpdatedOn));
			d = Utils.valNull(Utils.ToDateString(x.UpdatedOn));
			if (c != d)
				b += ",UpdatedOn=" + c;
			c = Utils.valNull(amenity.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			d = Utils.valNull(x.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (c != d)
				b += ",IsDeleted=" + c;
			c = Utils.valNull(amenity.InvoiceItemFK.ToString(), true);
			d = Utils.valNull(x.InvoiceItemFK.ToString(), true);
			if (c != d)
				b += ",InvoiceItemFK=" + c;
			if (b == "")
				return null;
			SqlDataReader dr = await Utils.K("TablesA", b.Substring(1), a.Substring(1).Replace("','", "'),('"));
			return DTO.Amenity(dr);
		}

		/// <summary>
		/// Delete a record.
		/// This may result in a runtime error if the value of this object's primary key is used in a foreign key relationship on the database.
		/// </summary>
		/// <param name="amenity"></param>
		/// <returns></returns>
		public static async Task<int> Delete(Amenity amenity)
		{
			await BusinessLogic.ValidateBeforePost(amenity, Utils.CrudAction.Delete);
			string a = string.Empty;
			string b = string.Empty;
			Amenity x = await GetOriginal(amenity);
			b = amenity.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(b))
				b = "null";
			a += ",EntryID" + b;
			int i = await Utils.M("TablesA", a.Substring(1).Replace("','", "'),('"));
			return i;
		}

		/// <summary>
		/// Loads the stored record and checks that it may still be changed.
		/// </summary>
		/// <param name="amenity"></param>
		/// <returns></returns>
		private static async Task<Amenity> GetOriginal(Amenity amenity)
		{
			List<Amenity> list = await CRUD.Amenity(amenity.EntryID);
			if (list == null || list.Count != 1)
				throw new Exception("The record could not be found.");
			Amenity original = list[0];
			if (original.SysRowVersion != amenity.SysRowVersion)
				throw new Exception("The record has been changed by another user.");
			if (amenity.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != amenity.UpdatedBy.Value)
			{
				List<Config> config = await DTO.Config("SELECT * FROM Config WHERE UserEntryID = " + amenity.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
				if (config != null && config.Count > 0)
					return original;
				List<UserData> users = await DTO.UserData("EXEC GetUserData @CurrentUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "',@EntryID=" + original.CreatedBy.Value.ToString() + ",@PageFrom=" + 1.ToString() + ",@PageSize=" + 1.ToString());
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable dt = await Utils.GetDTAsync("SELECT dbo.CanEditRecord(" + amenity.UpdatedBy.Value.ToString() + "," + original.CreatedBy.Value.ToString() + ")", false, "", "");
					if (dt == null || dt.Rows.Count == 0 || string.Equals(dt.Rows[0][0].ToString(), "false", StringComparison.OrdinalIgnoreCase))
						throw new Exception("You are not allowed to change this record.");
				}
			}
			return original;
		}

		/// <summary>
		/// Returns a collection of table records from the database.
		/// </summary>
		/// <returns></returns>
		public async static Task<List<Amenity>> Amenity()
		{
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.Amenity.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.Amenity(dr);
		}
		/// <summary>
		/// Return a collection of records from the database by its primary key.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public async static Task<List<Amenity>> Amenity(int id)
		{
			SqlDataReader dr = await Utils.V("SELECT * FROM TablesA WHERE EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.Amenity(dr);
		}
		/// <summary>
		/// Select Where on AmenityName.
		/// </summary>
		/// <param name="AmenityName"></param>
		/// <returns></returns>
		public async static Task<List<Amenity>> Amenity(string AmenityName)
		{
			if (AmenityName.ToLower() != "null" && AmenityName.Length > 250)
			{
				throw new Exception("Length of 'AmenityName' exceeds the allowed parameter size of 250.");
			}
			SqlDataReader dr = await Utils.V("SELECT * FROM TablesA WHERE AmenityName" + (AmenityName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(AmenityName)));
			return DTO.Amenity(dr);
		}
		/// <summary>
		/// Paging utility method to return a 'page' of records from the database.
		/// </summary>
		/// <param name="where"></param>
		/// <param name="pageFrom"></param>
		/// <param name="pageSize"></param>
		/// <returns></returns>
		public async static Task<List<Amenity>> Amenity(string where, int pageFrom, int pageSize)
		{
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.Amenity.ALL(where, pageFrom, pageSize));
			return DTO.Amenity(dr);
		}
	}
}
