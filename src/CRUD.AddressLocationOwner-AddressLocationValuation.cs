/*
 * Handles AddressLocationOwner deletes and reads, and AddressLocationValuation inserts, in the
 * partial CRUD class. Delete first runs BusinessLogic.ValidateBeforePost and then
 * CheckBeforeChange. That method reloads the owner by EntryID, rejects a changed SysRowVersion
 * and, when the editor differs from the creator, runs config, user and role queries before
 * allowing the change. The read overloads differ in how the query text is built: a paged base from
 * AddressLocationOwner.ALL, an optional column equality or filter suffix, or fixed WHERE clauses.
 * Insert builds column, value, assignment and key strings in parallel and passes them with the
 * table name to Utils.I.
 */
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web;
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// (CRUD) Create,Read,Update,Delete
	/// </summary>
	public partial class CRUD
	{
		/// <summary>
		/// Returns the stored owner row for the same EntryID after the concurrency and ownership
		/// checks. Any failed check throws, so a returned row has passed all of them.
		/// </summary>
		private static async Task<AddressLocationOwner> CheckBeforeChange(AddressLocationOwner _AddressLocationOwner)
		{
			//ISE GORE KOD BLOGU
			List<AddressLocationOwner> _AddressLocationOwners = DTO.AddressLocationOwner(await Utils.V("SELECT * FROM dbo.AddressLocationOwner WHERE EntryID=" + _AddressLocationOwner.EntryID.ToString(CultureInfo.InvariantCulture)));
			// Zero rows or several rows for the key both throw DTO.Choose_one_record.
			if (_AddressLocationOwners == null || _AddressLocationOwners.Count != 1)
				throw new Exception(DTO.Choose_one_record);

			// The loaded row is compared with the caller's copy. A different SysRowVersion means
			// another user saved the row in between.
			AddressLocationOwner _AddressLocationOwner_OLD = _AddressLocationOwners[0];

			//0411 EK KONTROL
			if (_AddressLocationOwner_OLD.SysRowVersion != _AddressLocationOwner.SysRowVersion)
				throw new Exception("Kayit baska kullanici tarafindan degistirilmis. Lutfen listeyi yenileyin.");

			//0411 EK KONTROL
			if (_AddressLocationOwner.UpdatedBy.HasValue
			&& _AddressLocationOwner_OLD.CreatedBy.HasValue && _AddressLocationOwner_OLD.CreatedBy.Value != _AddressLocationOwner.UpdatedBy.Value)
			{
				// This block is reached only when the caller sets UpdatedBy, the stored row has
				// CreatedBy, and the two differ. A Config row for the editor lets the change
				// through with no further checks.
				string _sWhere = " AND Config.UserEntryID=" + _AddressLocationOwner.UpdatedBy.Value + "";
				List<Config> _configV3WCFs = await DTO.Config(_sWhere);
				if (_configV3WCFs == null || _configV3WCFs.Count == 0)
				{
					// With no Config row, the filter requires the session user to be active, to
					// match the session ID, not to be the creator, and to have user and role Level
					// of at least 1. Missing session values fall back to DTO.Is_null.
					_sWhere = " AND UserData.IsActive=1 AND UserData.EntryID= " + Utils.GetSessionValue(Sessions.UserEntryID, DTO.Is_null);
					_sWhere = _sWhere + " AND UserData.SessionID=" + Utils.GetSessionValue(Sessions.SessionID, DTO.Is_null);
					_sWhere = _sWhere + " AND UserData.EntryID!=" + _AddressLocationOwner_OLD.CreatedBy;
					_sWhere = _sWhere + " AND UserData.Level>=" + 1;
					_sWhere = _sWhere + " AND RoleData.Level>=" + 1;
					List<UserData> _UserDataIDs = await DTO.UserData(_sWhere);
					// If no active, non-deleted user comes back, the role check is skipped and the
					// stored row is returned.
					if (_UserDataIDs != null && _UserDataIDs.Count > 0 && _UserDataIDs[0].IsActive && !_UserDataIDs[0].IsDeleted)
					{

						// The query returns 1 only when the editor holds a role the creator lacks.
						// With no such role no row comes back, and the change is refused.
						DataTable _dt = await Utils.GetDTAsync("SELECT 1 FROM dbo.UserRoles WHERE UserEntryID = " + _AddressLocationOwner.UpdatedBy.Value + " " +
						" AND RolesEntryID NOT IN ( SELECT RolesEntryID FROM dbo.UserRoles WHERE UserEntryID = " + _AddressLocationOwner_OLD.CreatedBy + ")", false, "", "");
						if (_dt == null || _dt.Rows.Count == 0 || _dt.Rows[0][0].ToString() == "0")
						{
							throw new Exception("Information(Precheck): Operation failed. You are not authorized to edit your own data. (OwnDataChanging = 0 &&[UserEntryID] == [CreatedBy userEntryID])");
						}
						_dt = null;
					}
					_UserDataIDs = null;
				}
				_configV3WCFs = null;
			}
			return _AddressLocationOwner_OLD;
		}




		/// <summary>
		/// Deletes the owner with the given EntryID after validation and CheckBeforeChange, and
		/// returns the integer from Utils.M.
		/// </summary>
		public static async Task<int> Delete(AddressLocationOwner _AddressLocationOwner)
		{
			//YETKI VEYA ILGILI KONTROL
			await BusinessLogic.ValidateBeforePost(_AddressLocationOwner, Utils.CrudAction.Delete);

			//ISE GORE KOD BLOGU
			string _sWhere = "";
			string sEntryID = "";
			AddressLocationOwner _AddressLocationOwner_OLD = await CheckBeforeChange(_AddressLocationOwner);
			sEntryID = _AddressLocationOwner.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(sEntryID)) sEntryID = DTO.Is_null;
			_sWhere = _sWhere + " AND EntryID=" + sEntryID;
			// Substring(5) removes the leading ' AND ', leaving 'EntryID=42' for EntryID 42.
			return await Utils.M("AddressLocationOwner", _sWhere.Substring(5).Replace(" AND EXIT", " EXIT"));
		}



		/// <summary>
		/// Reads the default page of all owners, using Utils.PageNumberDefault and PageSizeDefault
		/// and an empty column list.
		/// </summary>
		public static async Task<List<AddressLocationOwner>> AddressLocationOwner()
		{
			SqlDataReader _SqlDataReader = await Utils.V(ErpWeb.Services.Models.AddressLocationOwner.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.AddressLocationOwner(_SqlDataReader);
		}


		/// <summary>
		/// Reads owners filtered by LocationID, with the int formatted in the invariant culture.
		/// </summary>
		public static async Task<List<AddressLocationOwner>> AddressLocationOwner(int locationid)
		{

			SqlDataReader _SqlDataReader = await Utils.V("SELECT * FROM dbo.AddressLocationOwner WHERE AddressLocationOwner.LocationID=" + locationid.ToString(CultureInfo.InvariantCulture));
			return DTO.AddressLocationOwner(_SqlDataReader);
		}
		public static async Task<List<AddressLocationOwner>> AddressLocationOwner(string _sentryid, string _sFilterID, string _sFilterString)
		{

			// Each argument must either equal DTO.Is_null in its lowercase form or parse as the
			// expected type: integers for the entry and filter IDs, a DateTime for the filter
			// value. Otherwise a validation message is thrown. The three strings are then placed
			// into the WHERE clause as given.
			if (_sentryid.ToLower() != DTO.Is_null && !int.TryParse(_sentryid, out int _iEntryID)) throw new Exception(DTO.Please_enter_a_valid_integer);
			if (_sFilterID.ToLower() != DTO.Is_null && !int.TryParse(_sFilterID, out _iEntryID)) throw new Exception(DTO.Please_enter_a_valid_integer);
			if (_sFilterString.ToLower() != DTO.Is_null && !DateTime.TryParse(_sFilterString, out DateTime _dtEntryID)) throw new Exception(DTO.Please_enter_a_valid_datetime);
			SqlDataReader _SqlDataReader = await Utils.V("SELECT * FROM dbo.AddressLocationOwner WHERE EntryID=" + _sentryid + " AND " + _sFilterID + "=" + _sFilterString);
			return DTO.AddressLocationOwner(_SqlDataReader);


		}


		/// <summary>
		/// Reads with an explicit column list. _iMin and _iMax are passed to ALL in the positions
		/// that the other overloads use for page number and page size.
		/// </summary>
		public static async Task<List<AddressLocationOwner>> AddressLocationOwner(string _sColumns, int _iMin, int _iMax)
		{
			SqlDataReader _SqlDataReader = await Utils.V(ErpWeb.Services.Models.AddressLocationOwner.ALL(_sColumns, _iMin, _iMax));
			return DTO.AddressLocationOwner(_SqlDataReader);
		}


		/// <summary>
		/// IsColumnName must accept _sField before it is appended as ' AND field=value'. The value
		/// is an int in invariant form, for example ' AND LocationID=12'.
		/// </summary>
		public static async Task<List<AddressLocationOwner>> AddressLocationOwner(string _sColumns, string _sField, int _iValue, int _iMin, int _iMax)
		{
			if (!IsColumnName(_sField)) throw new ArgumentException("Invalid column name.", nameof(_sField));
			SqlDataReader _SqlDataReader = await Utils.V(ErpWeb.Services.Models.AddressLocationOwner.ALL(_sColumns, _iMin, _iMax) + " AND " + _sField + "=" + _iValue.ToString(CultureInfo.InvariantCulture));
			return DTO.AddressLocationOwner(_SqlDataReader);
		}


		/// <summary>
		/// The caller's _sWhere is appended after the paged base only if IsFilterCondition accepts
		/// it.
		/// </summary>
		public static async Task<List<AddressLocationOwner>> AddressLocationOwner(string _sColumns, int _iMin, int _iMax, string _sWhere)
		{
			if (!IsFilterCondition(_sWhere)) throw new Exception("Invalid filter");
			SqlDataReader _SqlDataReader = await Utils.V(ErpWeb.Services.Models.AddressLocationOwner.ALL(_sColumns, _iMin, _iMax) + _sWhere);
			return DTO.AddressLocationOwner(_SqlDataReader);
		}


		/// <summary>
		/// Inserts a valuation. AddressLocationFK and ValuationYear form the key string, while the
		/// four nullable average fields are written but are not part of it.
		/// </summary>
		public static async Task<List<AddressLocationValuation>> Insert(AddressLocationValuation _AddressLocationValuation)
		{
			await BusinessLogic.ValidateBeforePost(_AddressLocationValuation, Utils.CrudAction.Create);

			string sColumns = "";
			string sWhere = "";
			string sExpr = "";
			string sValues = "";
			string sData = "";

			sExpr = Utils.valNull(_AddressLocationValuation.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
			sWhere = sWhere + " AND AddressLocationFK=" + sExpr;
			sColumns = sColumns + ", [AddressLocationFK]";
			sValues = sValues + ", " + sExpr;
			sData = sData + ", AddressLocationFK=" + sExpr;

			sExpr = Utils.valNull(_AddressLocationValuation.ValuationYear.ToString(CultureInfo.InvariantCulture), true);
			sWhere = sWhere + " AND ValuationYear=" + sExpr;
			sColumns = sColumns + ", [ValuationYear]";
			sValues = sValues + ", " + sExpr;
			sData = sData + ", ValuationYear=" + sExpr;

			// A missing average passes an empty string to valNull instead of calling ToString on
			// null.
			sExpr = Utils.valNull(_AddressLocationValuation.AvgLandRentPerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			sColumns = sColumns + ", [AvgLandRentPerSquareMeter]";
			sValues = sValues + ", " + sExpr;
			sData = sData + ", AvgLandRentPerSquareMeter=" + sExpr;

			sExpr = Utils.valNull(_AddressLocationValuation.AvgLandSalesPricePerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			sColumns = sColumns + ", [AvgLandSalesPricePerSquareMeter]";
			sValues = sValues + ", " + sExpr;
			sData = sData + ", AvgLandSalesPricePerSquareMeter=" + sExpr;

			sExpr = Utils.valNull(_AddressLocationValuation.AvgPropertyRentPerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			sColumns = sColumns + ", [AvgPropertyRentPerSquareMeter]";
			sValues = sValues + ", " + sExpr;
			sData = sData + ", AvgPropertyRentPerSquareMeter=" + sExpr;

			sExpr = Utils.valNull(_AddressLocationValuation.AvgPropertySalesPricePerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			sColumns = sColumns + ", [AvgPropertySalesPricePerSquareMeter]";
			sValues = sValues + ", " + sExpr;
			sData = sData + ", AvgPropertySalesPricePerSquareMeter=" + sExpr;

			sExpr = Utils.valNull(_AddressLocationValuation.CreatedBy.ToString(), true);
			sColumns = sColumns + ", [CreatedBy]";
			sValues = sValues + ", " + sExpr;
			sData = sData + ", CreatedBy=" + sExpr;
			sExpr = Utils.valNull(Utils.ToDateString(_AddressLocationValuation.CreatedOn));
			sColumns = sColumns + ", [CreatedOn]";
			sValues = sValues + ", " + sExpr;
			sData = sData + ", CreatedOn=" + sExpr;


			// A new row always gets SysIsReady and SysIsLocked as DTO.Is_null and SysIsDeleted as
			// 0.
			sExpr = DTO.Is_null;
			sColumns = sColumns + ", [SysIsReady]";
			sValues = sValues + ", " + sExpr;
			sData = sData + ", SysIsReady=" + sExpr;
			sExpr = DTO.Is_null;
			sColumns = sColumns + ", [SysIsLocked]";
			sValues = sValues + ", " + sExpr;
			sData = sData + ", SysIsLocked=" + sExpr;
			sExpr = "0";
			sColumns = sColumns + ", [SysIsDeleted]";
			sValues = sValues + ", " + sExpr;
			sData = sData + ", SysIsDeleted=" + sExpr;


			// The column, value and assignment lists lose their leading ', ', and the key string
			// loses its leading ' AND '. For AddressLocationFK 3, the key text starts
			// 'AddressLocationFK=3 AND ValuationYear='.
			SqlDataReader _SqlDataReader = await Utils.I("AddressLocationValuation", sColumns.Substring(2), sValues.Substring(2), sData.Substring(2), sWhere.Substring(5).Replace(" AND EXIT", " EXIT"));
			return DTO.AddressLocationValuation(_SqlDataReader);

		}

	}
}
