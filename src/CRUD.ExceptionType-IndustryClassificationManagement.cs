/*
 * Reads ExceptionType lists and creates, updates and deletes IndustryClassificationManagement
 * rows, all as instance methods that build SQL text for MyCode.Utils helpers. Every read maps its
 * reader with DTO.ExceptionType, including the two that select IndustryClassificationManagement
 * columns directly. Post builds field, value and assignment lists plus a match condition on
 * IndustryClassificationFK, DepartmentFK and DateStarted for MyCode.Utils.I. Patch compares the
 * object with the one returned by Update and sends only the changed columns to K; Delete passes an
 * EntryID condition to M. Each write runs BusinessLogic.ValidateBeforePost first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public async Task<List<ExceptionType>> ExceptionType()
		{
			var dr = await MyCode.Utils.V(ErpWeb.Services.Models.ExceptionType.ALL(String.Empty, MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));


			return DTO.ExceptionType(dr);

		}

		public async Task<List<ExceptionType>> Max(int MaxRowCount)
		{

			// Filters on EntryID rather than counting rows, so with IDs 1, 2, 5 and 12 a
			// MaxRowCount of 10 returns three rows.
			var dr = await MyCode.Utils.V(@"SELECT IndustryClassificationManagement.EntryID, 
												IndustryClassificationManagement.IndustryClassificationFK, 
												IndustryClassificationManagement.DepartmentFK, 
												IndustryClassificationManagement.DateStarted, 
												IndustryClassificationManagement.DateStopped, 
												IndustryClassificationManagement.CreatedBy, 
												IndustryClassificationManagement.CreatedOn, 
												IndustryClassificationManagement.UpdatedBy, 
												IndustryClassificationManagement.UpdatedOn, 
												IndustryClassificationManagement.IsDeleted 
												FROM IndustryClassificationManagement WHERE EntryID <= " + MaxRowCount.ToString(System.Globalization.CultureInfo.InvariantCulture));


			return DTO.ExceptionType(dr);

		}


		public async Task<List<ExceptionType>> ExceptionType(string SearchString)
		{
			// "null" in any case skips the limit; 250 characters are still accepted and 251 throw.
			if (SearchString.ToLower() != "null" && SearchString.Length > 250)
			{ throw new Exception("SearchString should be less than 250 chars."); }
			var dr = await MyCode.Utils.V(@"SELECT IndustryClassificationManagement.EntryID, 
												IndustryClassificationManagement.IndustryClassificationFK, 
												IndustryClassificationManagement.DepartmentFK, 
												IndustryClassificationManagement.DateStarted, 
												IndustryClassificationManagement.DateStopped, 
												IndustryClassificationManagement.CreatedBy, 
												IndustryClassificationManagement.CreatedOn, 
												IndustryClassificationManagement.UpdatedBy, 
												IndustryClassificationManagement.UpdatedOn, 
												IndustryClassificationManagement.IsDeleted FROM IndustryClassificationManagement WHERE " + MyCode.Utils.SingleQuotesExceptNull(SearchString));


			return DTO.ExceptionType(dr);

		}


		public async Task<List<ExceptionType>> ExceptionType(string SearchString, int CurrentPage, int PageSize)
		{
			var dr = await MyCode.Utils.V(ErpWeb.Services.Models.ExceptionType.ALL(SearchString, CurrentPage, PageSize));

			return DTO.ExceptionType(dr);

		}




		public async Task<List<ExceptionType>> SortedPage(string SearchString, string OrderByField, int SortedBy, int CurrentPage, int PageSize)
		{
			// OrderByField is bracketed, with each "]" doubled and each "." split into "].[", so
			// "a.b" becomes "[a].[b]" and "x]y" becomes "[x]]y]". SortedBy is cast to
			// SortDirection; only Descending yields DESC, and every other number yields ASC.
			var dr = await MyCode.Utils.V(ErpWeb.Services.Models.ExceptionType.ALL(SearchString, CurrentPage, PageSize) + " ORDER BY [" + OrderByField.Replace("]", "]]").Replace(".", "].[") + "] " + ((SortDirection)SortedBy == SortDirection.Descending ? "DESC" : "ASC"));

			return DTO.ExceptionType(dr);
		}

		public async Task<List<ExceptionType>> ExceptionType(string SearchString, int CurrentPage, int PageSize, string OrderBy)
		{
			// OrderBy is appended unchanged once IsFilterCondition accepts it.
			if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
			var dr = await MyCode.Utils.V(ErpWeb.Services.Models.ExceptionType.ALL(SearchString, CurrentPage, PageSize) + OrderBy);


			return DTO.ExceptionType(dr);

		}


		public async Task<List<IndustryClassificationManagement>> Post(IndustryClassificationManagement obj)
		{
			await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Create);

			string sql = "";
			string fields = "";
			string values = "";
			string value = "";
			string updates = "";

			// Each column is added to fields, values and updates; only the first three columns are
			// also added to the match condition in sql.
			value = MyCode.Utils.valNull(obj.IndustryClassificationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); sql += " AND IndustryClassificationFK = " + value; values += ", " + value; fields += ", [IndustryClassificationFK]"; updates += ", [IndustryClassificationFK] = " + value;


			value = MyCode.Utils.valNull(obj.DepartmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); sql += " AND DepartmentFK = " + value; values += ", " + value; fields += ", [DepartmentFK]"; updates += ", [DepartmentFK] = " + value;


			value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.DateStarted)); sql += " AND DateStarted = " + value; values += ", " + value; fields += ", [DateStarted]"; updates += ", [DateStarted] = " + value;


			// DateStopped and the audit columns are written but take no part in the match
			// condition.
			value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.DateStopped)); values += ", " + value; fields += ", [DateStopped]"; updates += ", [DateStopped] = " + value;


			value = MyCode.Utils.valNull(obj.CreatedBy.ToString(), true); values += ", " + value; fields += ", [CreatedBy]"; updates += ", [CreatedBy] = " + value;


			value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.CreatedOn)); values += ", " + value; fields += ", [CreatedOn]"; updates += ", [CreatedOn] = " + value;


			// UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0, whatever obj
			// holds.
			value = "null"; values += ", " + value; fields += ", [UpdatedBy]"; updates += ", [UpdatedBy] = " + value;


			value = "null"; values += ", " + value; fields += ", [UpdatedOn]"; updates += ", [UpdatedOn] = " + value;


			value = "0"; values += ", " + value; fields += ", [IsDeleted]"; updates += ", [IsDeleted] = " + value;


			// The leading ", " and " AND " are removed, and any quoted 'null' in the condition
			// becomes a bare null.
			var dr = await MyCode.Utils.I("IndustryClassificationManagement", fields.Substring(2), values.Substring(2), updates.Substring(2), sql.Substring(5).Replace("'null'", "null"));

			return DTO.IndustryClassificationManagement(dr);

		}



		public async Task<List<IndustryClassificationManagement>> Patch(int EntryID, IndustryClassificationManagement obj)
		{
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Edit);

            string sql = "";
			string value = "";
			string nval = "";
			string values = "";

			// Old is the baseline for every comparison below.
			var Old = await Update(obj);

			// The key condition uses obj.EntryID.
			sql = " AND EntryID = " + MyCode.Utils.valNull(obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true) + "";

			value = MyCode.Utils.valNull(obj.IndustryClassificationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			nval = MyCode.Utils.valNull(Old.IndustryClassificationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

			// A column is added only when its rendered value differs from Old, so unchanged
			// columns are not sent.
			if (value != nval) values += ", [IndustryClassificationFK] = " + value;


			value = MyCode.Utils.valNull(obj.DepartmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			nval = MyCode.Utils.valNull(Old.DepartmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

			if (value != nval) values += ", [DepartmentFK] = " + value;


			value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.DateStarted));
			nval = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Old.DateStarted));

			if (value != nval) values += ", [DateStarted] = " + value;


			value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.DateStopped));
			nval = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Old.DateStopped));

			if (value != nval) values += ", [DateStopped] = " + value;


			value = MyCode.Utils.valNull(obj.UpdatedBy.ToString(), true);
			nval = MyCode.Utils.valNull(Old.UpdatedBy.ToString(), true);

			if (value != nval) values += ", [UpdatedBy] = " + value;


			value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.UpdatedOn));
			nval = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Old.UpdatedOn));

			if (value != nval) values += ", [UpdatedOn] = " + value;


			value = MyCode.Utils.valNull(obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			nval = MyCode.Utils.valNull(Old.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

			if (value != nval) values += ", [IsDeleted] = " + value;


			// Returns null without calling K when nothing changed.
			if (values == "") return null;
			var dr = await MyCode.Utils.K("IndustryClassificationManagement", values.Substring(2), sql.Substring(5).Replace("'null'", "null"));

			return DTO.IndustryClassificationManagement(dr);

		}



		public async Task<int> Delete(IndustryClassificationManagement obj)

		{
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Delete);

            string sql = "";
			string value = "";
			var Old = await Update(obj);
			value = obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (String.IsNullOrEmpty(value)) value = "null";
			sql += " AND EntryID = " + value;

			// " AND EntryID = 8" becomes "EntryID = 8" before it is passed to M, whose integer
			// result is returned.
			return await MyCode.Utils.M("IndustryClassificationManagement", sql.Substring(5).Replace("'null'", "null"));

		}

	}
}
