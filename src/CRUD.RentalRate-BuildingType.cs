/*
 * Reads RentalRate lists through several query shapes and creates, updates and deletes
 * BuildingType records, with SQL text pieces taken from OTWB.B. Each read builds a query string,
 * runs it with Utils.V and maps the reader through DTO.RentalRate. The BuildingType writes call
 * ValidateBeforePost first. Update and Delete then load the stored row through
 * BuildingType(buildingType). Each write finally calls I, K or M with texts whose leading
 * separators are cut off by Substring, and its catch block rethrows the original exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using A;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{

		public static async Task<List<RentalRate>> RentalRateGetAll()
		{
			// Uses an empty filter with the default page number and page size.
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(Models.RentalRate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			List<RentalRate> list = DTO.RentalRate(dr);
			return list;
		}

		public static async Task<List<RentalRate>> RentalRateGetAll(int page)
		{
			// The page number is appended, in invariant culture, to a fixed query text.
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2238137) + page.ToString(CultureInfo.InvariantCulture));
			List<RentalRate> list = DTO.RentalRate(dr);
			return list;
		}

		public static async Task<List<RentalRate>> RentalRateGetAll(string searchString)
		{
			// A search string longer than 150 characters throws unless its lower-case form equals
			// the B(1525) text; the string is then quoted by SingleQuotesExceptNull.
			if (searchString.ToLower() != B(1525) && searchString.Length > 150) throw new Exception(B(2238244));
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(B(2238367) + SingleQuotesExceptNull(searchString));
			List<RentalRate> list = DTO.RentalRate(dr);
			return list;
		}

		public static async Task<List<RentalRate>> RentalRateGetAll(string searchString, int page, int pageSize)
		{
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(Models.RentalRate.ALL(searchString, page, pageSize));
			List<RentalRate> list = DTO.RentalRate(dr);
			return list;
		}

		public static async Task<List<RentalRate>> RentalRateGetAll(string searchString, string property, int propertyValue, int page, int pageSize)
		{
			// The property name must pass RentalRatePlainColumnName before it is placed between
			// two fixed pieces, and the value is rendered as a number.
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(Models.RentalRate.ALL(searchString, page, pageSize) +
				OTWB.B(1493668) + RentalRatePlainColumnName(property) + OTWB.B(1493675) + propertyValue.ToString(CultureInfo.InvariantCulture));
			List<RentalRate> list = DTO.RentalRate(dr);
			return list;
		}

		/// <summary>
		/// Accepts only names made of letters, digits, underscores and dots, so 'Rate_2.Amount'
		/// passes, while 'Rate Amount' or an empty name throws ArgumentException;
		/// char.IsLetterOrDigit also accepts non-ASCII letters and digits.
		/// </summary>
		private static string RentalRatePlainColumnName(string name)
		{
			if (string.IsNullOrEmpty(name)) throw new ArgumentException(nameof(name));
			foreach (char c in name)
				if (!char.IsLetterOrDigit(c) && c != '_' && c != '.') throw new ArgumentException(nameof(name));
			return name;
		}

		public static async Task<List<RentalRate>> RentalRateGetAll(string searchString, int page, int pageSize, string anOrderParameter)
		{
			// The extra text must pass IsFilterCondition before it is appended.
			if (!IsFilterCondition(anOrderParameter)) throw new Exception("Invalid filter");
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(Models.RentalRate.ALL(searchString, page, pageSize) + anOrderParameter);
			List<RentalRate> list = DTO.RentalRate(dr);
			return list;
		}

		public static async Task<List<BuildingType>> Create(BuildingType buildingType)
		{
			try
			{
				await BusinessLogic.ValidateBeforePost(buildingType, CrudAction.Create);

				string sqlCmd = "";
				string cValue = "";
				string cParam = "";
				string sqlCommn = "";

				string sqlCls;
				// Each statement adds the field to the column, value and assignment lists
				// together; only BuildingTypeName also goes into the key condition sqlCommn.
				sqlCls = valNull(buildingType.BuildingTypeName); sqlCommn = sqlCommn + OTWB.B(2238488) + sqlCls; cValue = cValue + OTWB.B(2226) + sqlCls; sqlCmd += OTWB.B(2238537); cParam = cParam + OTWB.B(2238574) + sqlCls;
				sqlCls = valNull(buildingType.CreatedBy.ToString(), true); cValue = cValue + OTWB.B(2226) + sqlCls; sqlCmd += OTWB.B(1492285); cParam = cParam + OTWB.B(1492308) + sqlCls;
				sqlCls = valNull(Utils.ToDateString(buildingType.CreatedOn)); cValue = cValue + OTWB.B(2226) + sqlCls; sqlCmd += OTWB.B(1492337); cParam = cParam + OTWB.B(1492360) + sqlCls;
				// The last three fields use fixed OTWB.B values, not model properties.
				sqlCls = OTWB.B(1525); cValue = cValue + OTWB.B(2226) + sqlCls; sqlCmd += OTWB.B(1492389); cParam = cParam + OTWB.B(1492412) + sqlCls;
				sqlCls = OTWB.B(1525); cValue = cValue + OTWB.B(2226) + sqlCls; sqlCmd += OTWB.B(1492441); cParam = cParam + OTWB.B(1492464) + sqlCls;
				sqlCls = OTWB.B(1534); cValue = cValue + OTWB.B(2226) + sqlCls; sqlCmd += OTWB.B(1492493); cParam = cParam + OTWB.B(1492516) + sqlCls;

				// Substring strips the separator in front of each text's first entry, and Replace
				// rewrites separators inside the key condition.
				SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I(OTWB.B(2238617),
					sqlCmd.Substring(2), cValue.Substring(2), cParam.Substring(2), sqlCommn.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
				List<BuildingType> list = DTO.BuildingType(dr);
				return list;
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		public static async Task<List<BuildingType>> Update(BuildingType buildingType)
		{
			try
			{
				await BusinessLogic.ValidateBeforePost(buildingType, CrudAction.Edit);

				string cDifs = "";
				string parkEditedBy = "";
				string cls;
				// P is the stored record that serves as the comparison baseline.
				BuildingType P = await BuildingType(buildingType);

				// The key condition is built from the incoming EntryID and is not compared.
				parkEditedBy = valNull(buildingType.EntryID.ToString(CultureInfo.InvariantCulture), true); parkEditedBy = OTWB.B(1492638) + parkEditedBy;

				cls = valNull(buildingType.BuildingTypeName);
				// An assignment is added only when the new normalized text differs from P.
				if (cls != valNull(P.BuildingTypeName)) cDifs = cDifs + OTWB.B(2238574) + cls;

				cls = valNull(buildingType.UpdatedBy.ToString(), true);
				if (cls != valNull(P.UpdatedBy.ToString(), true)) cDifs = cDifs + OTWB.B(1492412) + cls;

				cls = valNull(Utils.ToDateString(buildingType.UpdatedOn));
				if (cls != valNull(Utils.ToDateString(P.UpdatedOn))) cDifs = cDifs + OTWB.B(1492464) + cls;

				cls = valNull(buildingType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
				if (cls != valNull(P.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) cDifs = cDifs + OTWB.B(1492516) + cls;

				// When nothing changed, no write happens and null is returned.
				if (cDifs == "") return null;
				SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K(OTWB.B(2238617),
					cDifs.Substring(2), parkEditedBy.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
				List<BuildingType> list = DTO.BuildingType(dr);
				return list;
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		public static async Task<int> Delete(BuildingType buildingType)
		{
			try
			{
				await BusinessLogic.ValidateBeforePost(buildingType, CrudAction.Delete);

				string cDifs = "";
				string parkEditedBy = "";
				// The stored record is loaded here but its value is not used afterwards.
				BuildingType P = await BuildingType(buildingType);

				parkEditedBy = buildingType.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(parkEditedBy)) parkEditedBy = OTWB.B(1525);
				cDifs = cDifs + OTWB.B(1492638) + parkEditedBy;

				// Returns the integer result of M unchanged.
				int x = await ErpWeb.Services.MyCode.Utils.M(OTWB.B(2238617),
					cDifs.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
				return x;
			}
			catch (System.Exception)
			{
				throw;
			}
		}
	}
}
