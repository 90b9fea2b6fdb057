/*
 * Updates, deletes and reads courier service provider rows. Update and Delete first await
 * BusinessLogic.ValidateBeforePost and then call ReadForEdit. ReadForEdit reloads the row by
 * EntryID, requires a matching SysRowVersion and applies a rights check when the updater is not
 * the row's creator. Update builds a comma list of only the changed columns and hands it, with an
 * EntryID condition, to Utils.K; Delete hands the EntryID condition to Utils.M. The read overloads
 * build filter text, check caller input with IsColumnName, IsFilterCondition or int.TryParse, and
 * map the reader through DTO.CourierServiceProvider.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{	
	public partial class CRUD
	{		
		public static async Task<List<CourierServiceProvider>> Update(CourierServiceProvider _CourierServiceProvider)
		{
			await BusinessLogic.ValidateBeforePost(_CourierServiceProvider, Utils.CrudAction.Edit);
			var conditions = "";
			var sParams = "";
			var nVal = "";
			var oVal = "";
			// ReadForEdit throws before any SQL text is built if the row is gone, stale or not
			// editable by this user.
			var _CourierServiceProvider_old = await ReadForEdit(_CourierServiceProvider);			
			nVal = Utils.valNull(_CourierServiceProvider.EntryID.ToString(CultureInfo.InvariantCulture), true);
			sParams = sParams + " AND " + "EntryID = " + nVal;
			
			nVal = Utils.valNull(_CourierServiceProvider.CustomerFK.ToString(), true);
			oVal = Utils.valNull(_CourierServiceProvider_old.CustomerFK.ToString(), true);
			// New and stored values are formatted identically, so a string comparison detects a
			// change. For example, CustomerFK 5 against a stored 5 adds nothing, while 6 appends
			// ", CustomerFK = " and the formatted 6.
			if(nVal != oVal) conditions = conditions + ", " + "CustomerFK = " + nVal;			
			nVal = Utils.valNull(_CourierServiceProvider.CoverageTownFK.ToString(CultureInfo.InvariantCulture), true);
			oVal = Utils.valNull(_CourierServiceProvider_old.CoverageTownFK.ToString(CultureInfo.InvariantCulture), true);
			if(nVal != oVal) conditions = conditions + ", " + "CoverageTownFK = " + nVal;			
			nVal = Utils.valNull(_CourierServiceProvider.Url);
			oVal = Utils.valNull(_CourierServiceProvider_old.Url);
			if(nVal != oVal) conditions = conditions + ", " + "Url = " + nVal;			
			nVal = Utils.valNull(_CourierServiceProvider.UpdatedBy.ToString(), true);
			oVal = Utils.valNull(_CourierServiceProvider_old.UpdatedBy.ToString(), true);
			if(nVal != oVal) conditions = conditions + ", " + "UpdatedBy = " + nVal;			
			nVal = Utils.valNull(Utils.ToDateString(_CourierServiceProvider.UpdatedOn));
			oVal = Utils.valNull(Utils.ToDateString(_CourierServiceProvider_old.UpdatedOn));
			if(nVal != oVal) conditions = conditions + ", " + "UpdatedOn = " + nVal;			
			nVal = Utils.valNull(_CourierServiceProvider.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oVal = Utils.valNull(_CourierServiceProvider_old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if(nVal != oVal) conditions = conditions + ", " + "IsDeleted = " + nVal;			
			
			nVal = Utils.valNull(_CourierServiceProvider.CourierCustomerFK.ToString(), true);
			oVal = Utils.valNull(_CourierServiceProvider_old.CourierCustomerFK.ToString(), true);
			if(nVal != oVal) conditions = conditions + ", " + "CourierCustomerFK = " + nVal;
			// If no column changed, the method returns null rather than an empty list.
			if (conditions == "") return null;			
			// Substring(2) strips the leading ", " of the SET list and Substring(5) the leading "
			// AND " of the condition. The Replace closes the gap in any "', '" sequence inside the
			// condition.
			var sqlr = await Utils.K("CourierServiceProvider",conditions.Substring(2),sParams.Substring(5).Replace("', '", "','"));
			return DTO.CourierServiceProvider(sqlr);
		}		

		public static async Task<int> Delete(CourierServiceProvider _CourierServiceProvider)
		{
			await BusinessLogic.ValidateBeforePost(_CourierServiceProvider, Utils.CrudAction.Delete);
			var conditions = "";
			var _CourierServiceProvider_old = await ReadForEdit(_CourierServiceProvider);			
			var nVal = _CourierServiceProvider.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(nVal)) { nVal = "null"; }
			conditions = conditions + " AND " + "EntryID = " + nVal;
			// The int returned by Utils.M is passed back to the caller unchanged.
			return await Utils.M("CourierServiceProvider",conditions.Substring(5).Replace("', '", "','"));
		}		

		/// <summary>
		/// Shared guard for Update and Delete. Exactly one row must exist for the EntryID, its
		/// SysRowVersion must match the caller's, and a rights chain runs when UpdatedBy differs
		/// from the stored CreatedBy. It returns the stored row, which Update uses as the baseline
		/// for change detection.
		/// </summary>
		private static async Task<CourierServiceProvider> ReadForEdit(CourierServiceProvider _CourierServiceProvider)
		{
			List<CourierServiceProvider> _CourierServiceProviderList = await CourierServiceProvider(_CourierServiceProvider.EntryID);
			if(_CourierServiceProviderList == null || _CourierServiceProviderList.Count != 1) throw new Exception("Record not found");
			CourierServiceProvider _CourierServiceProvider_old = _CourierServiceProviderList[0];			
			if (_CourierServiceProvider_old.SysRowVersion != _CourierServiceProvider.SysRowVersion) throw new Exception("Record is changed, reload page");
			// The rights chain is skipped when UpdatedBy or the stored CreatedBy is null, or when
			// both hold the same user.
			if(_CourierServiceProvider.UpdatedBy.HasValue && _CourierServiceProvider_old.CreatedBy.HasValue && (_CourierServiceProvider_old.CreatedBy.Value != _CourierServiceProvider.UpdatedBy.Value))
			{
				var cfg = await DTO.Config("CourierServiceProvider by='"+ _CourierServiceProvider.UpdatedBy.Value.ToString() + "'");
				// A non-empty Config result lets the edit through without the user checks below.
				if (cfg==null || cfg.Count == 0)
				{
					List<UserData> l = await DTO.UserData("UserData_Customer.CustomerFK = (SELECT BillToCustomerFK FROM UserData_Customer WHERE UserDataFK = "+Utils.GetSessionValue(Sessions.UserEntryID, "null")+" AND SessionID = '"+Utils.GetSessionValue(Sessions.SessionID, "null")+"') and CustomerAdmin.UserDataFK = " +_CourierServiceProvider_old.CreatedBy.Value.ToString() + " and CustomerAdmin.HasUserPrivilege = " + 1 + " and CustomerAdmin.CanEditCustomerData = " + 1);
					// The DataTable query runs only when the session user lookup returns an
					// active, non-deleted first row; otherwise nothing is thrown.
					if(l!=null && l.Count>0 && l[0].IsActive && !l[0].IsDeleted){
						DataTable dt = await Utils.GetDTAsync("SELECT * FROM UserData where CustomerFK = (SELECT BillToCustomerFK FROM UserData_Customer WHERE UserDataFK = "+_CourierServiceProvider.UpdatedBy.Value.ToString()+") and EntryID ="+_CourierServiceProvider_old.CreatedBy.Value.ToString()+" and CreatedByUserDataFK not in (-15,-1)", false,"","");
					// A null table, zero rows, or a first column of "Yes" all block the edit with
					// the sub-user group message.
					if(dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "Yes")
					{
						throw new Exception("Cannot edit. Party is part of sub-user group");				
					}
					}
				}
			}
			return _CourierServiceProvider_old;
		}			
		/// <summary>
		/// Passes an empty search term with fixed arguments 1 and 25 to ALL.
		/// </summary>
		public static async Task<List<CourierServiceProvider>> CourierServiceProvider()
		{
			var sqlr = await Utils.V(ErpWeb.Services.Models.CourierServiceProvider.ALL("",1,25));
			var _CourierServiceProvider = DTO.CourierServiceProvider(sqlr);
			return _CourierServiceProvider;
		}
		public static async Task<List<CourierServiceProvider>> CourierServiceProvider(int EntryID)
		{
			// Builds an EntryID filter with the invariant culture. ReadForEdit depends on this
			// overload to fetch the single stored row.
			var sqlr = await Utils.V("CourierServiceProvider.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
			var _CourierServiceProvider = DTO.CourierServiceProvider(sqlr);
			return _CourierServiceProvider;
		}
		public static async Task<List<CourierServiceProvider>> CourierServiceProvider(string SearchTerm, string p, string pl)
		{
			// Each string must be the literal "null" in any case or parse as an int, because all
			// three go into the query text. SearchTerm "null" turns into IS NULL instead of an
			// equality. For example, SearchTerm "12", p "0" and pl "20" give "UserDataFK =12)
			// ORDER BY CustomerName OFFSET 0 ROWS FETCH NEXT 20 ROWS ONLY".
			if(SearchTerm.ToLower() != "null" && !int.TryParse(SearchTerm, out _)){throw new Exception("CourierServiceProvider.SearchTerm should be integer value");}
			if(p.ToLower() != "null" && !int.TryParse(p, out _)){throw new Exception("CourierServiceProvider.p should be integer value");}
			if(pl.ToLower() != "null" && !int.TryParse(pl, out _)){throw new Exception("CourierServiceProvider.pl should be integer value");}
			var sqlr = await Utils.V("CourierServiceProvider.BillToCustomerFK = (SELECT  BillToCustomerFK FROM UserData_Customer WHERE  UserDataFK" + (SearchTerm.ToLower() == "null" ? " IS NULL" : " =" + SearchTerm) + ") ORDER BY CustomerName OFFSET " + p + " ROWS FETCH NEXT " + pl + " ROWS ONLY");
			var _CourierServiceProvider = DTO.CourierServiceProvider(sqlr);
			return _CourierServiceProvider;
		}
		public static async Task<List<CourierServiceProvider>> CourierServiceProvider(string SearchTerm, int p, int pl)
		{
			var sqlr = await Utils.V(ErpWeb.Services.Models.CourierServiceProvider.ALL(SearchTerm, p, pl));
			var _CourierServiceProvider = DTO.CourierServiceProvider(sqlr);
			return _CourierServiceProvider;
		}
		public static async Task<List<CourierServiceProvider>> CourierServiceProvider(string SearchTerm, string ExtraParam, int UserEntryID, int p, int pl)
		{
			// ExtraParam is used as a column name and must pass IsColumnName. The compared value
			// is UserEntryID in invariant culture, giving for example " AND CreatedBy = 42".
			if (!IsColumnName(ExtraParam)) throw new ArgumentException("Invalid column name.", nameof(ExtraParam));
			var sqlr = await Utils.V(ErpWeb.Services.Models.CourierServiceProvider.ALL(SearchTerm, p, pl) + " AND " + ExtraParam + " = " + UserEntryID.ToString(CultureInfo.InvariantCulture));
			var _CourierServiceProvider = DTO.CourierServiceProvider(sqlr);
			return _CourierServiceProvider;
		}
		public static async Task<List<CourierServiceProvider>> CourierServiceProvider(string SearchTerm, int p, int pl, string ExtraParam)
		{
			// ExtraParam must pass IsFilterCondition and is then appended directly after ALL's
			// output.
			if (!IsFilterCondition(ExtraParam)) throw new Exception("Invalid filter");
			var sqlr = await Utils.V(ErpWeb.Services.Models.CourierServiceProvider.ALL(SearchTerm, p, pl) + ExtraParam);
			var _CourierServiceProvider = DTO.CourierServiceProvider(sqlr);
			return _CourierServiceProvider;
		}
	}	
}
