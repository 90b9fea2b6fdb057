/*
 * Reads CmsClient rows through the spGetSite procedure or CmsClient.ALL, and inserts, updates and
 * deletes CmsFiles rows. E builds column, value, SET and parameter lists in step for an insert
 * through I. F compares each column with the copy returned by Update and passes only the changed
 * ones to K. CmsFileDelete also calls Update before calling M, and each write first runs
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. The catch blocks rethrow with a
 * bare throw, so exceptions reach the caller with their original stack.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
	{
		public static async Task<List<CmsClient>> CmsClient(string callback)
		{
			checked
			{
				List<CmsClient> result;
				try
				{
					// The text "null" in any casing skips the length limit; any other callback
					// longer than 250 characters is rejected before the procedure call.
					bool flag = callback.ToLower() != "null" && callback.Length > 250;
					if (flag)
					{
						throw new Exception("Invalid argument");
					}
					SqlDataReader reader = await V("EXEC spGetSite " + SingleQuotesExceptNull(callback));
					result = DTO.CmsClient(reader);
				}
				catch (Exception)
				{
					throw;
				}
				return result;
			}
		}

		public static async Task<List<CmsClient>> CmsClient(string callback, int CmsSiteFK, int EntryID)
		{
			List<CmsClient> result;
			try
			{
				SqlDataReader reader = await V(Models.CmsClient.ALL(callback, CmsSiteFK, EntryID));
				result = DTO.CmsClient(reader);
			}
			catch (Exception)
			{
				throw;
			}
			return result;
		}

		public static async Task<List<CmsClient>> C(string callback, string SQLWhere, int SelectedRows, int CmsSiteFK, int EntryID)
		{
			checked
			{
				List<CmsClient> result;
				try
				{
					// SQLWhere and SelectedRows are appended to the ALL text as ",SQLWhere = ..."
					// and ",SelectedRows = ...", with SelectedRows formatted in the invariant
					// culture.
					SqlDataReader reader = await V(Models.CmsClient.ALL(callback, CmsSiteFK, EntryID) + ",SQLWhere = " + SQLWhere + ",SelectedRows = " + SelectedRows.ToString(CultureInfo.InvariantCulture));
					result = DTO.CmsClient(reader);
				}
				catch (Exception)
				{
					throw;
				}
				return result;
			}
		}

		public static async Task<List<CmsClient>> D(string callback, int CmsSiteFK, int EntryID, string SQLWhere)
		{
			// SQLWhere must pass IsFilterCondition and is appended with no separator.
			if (!IsFilterCondition(SQLWhere)) throw new Exception("Invalid filter");
			List<CmsClient> result;
			try
			{
				SqlDataReader reader = await V(Models.CmsClient.ALL(callback, CmsSiteFK, EntryID) + SQLWhere);
				result = DTO.CmsClient(reader);
			}
			catch (Exception)
			{
				throw;
			}
			return result;
		}

		public static async Task<List<CmsFile>> E(CmsFile c)
		{
			await BusinessLogic.ValidateBeforePost(c, CrudAction.Create);
			string fields = "";
			string values = "";
			string setNames = "";
			string pars = "";
			// Each column is formatted once into item and then added to values, fields and
			// setNames with a leading comma. Only CmsSiteFK and Filename also add a SP_SetPar call
			// to pars.
			string item = valNull(c.CmsSiteFK.ToString(CultureInfo.InvariantCulture), true);
            checked
            {
				pars = pars + @";exec SP_SetPar @nVarChar,'CmsSiteFK'," + item;
				values = values + "," + item;
				fields = fields + ",[CmsSiteFK]";
				setNames = setNames + @",CmsSiteFK=" + item;
				item = valNull(c.Filename);
				pars = pars + @";exec SP_SetPar @nVarChar,'Filename'," + item;
				values = values + "," + item;
				fields = fields + ",[Filename]";
				setNames = setNames + @",Filename=" + item;
				item = valNull(c.PageUrl);
				values = values + "," + item;
				fields = fields + ",[PageUrl]";
				setNames = setNames + @",PageUrl=" + item;
				item = valNull(c.FileContent);
				values = values + "," + item;
				fields = fields + ",[FileContent]";
				setNames = setNames + @",FileContent=" + item;
				item = valNull(c.Notes);
				values = values + "," + item;
				fields = fields + ",[Notes]";
				setNames = setNames + @",Notes=" + item;
				item = valNull(c.CreatedBy.ToString(), true);
				values = values + "," + item;
				fields = fields + ",[CreatedBy]";
				setNames = setNames + @",CreatedBy=" + item;
				item = valNull(ToDateString(c.CreatedOn));
				values = values + "," + item;
				fields = fields + ",[CreatedOn]";
				setNames = setNames + @",CreatedOn=" + item;
				// UpdatedBy and UpdatedOn are inserted as null and IsDeleted as 0, whatever c
				// holds.
				item = @"null";
				values = values + "," + item;
				fields = fields + ",[UpdatedBy]";
				setNames = setNames + @",UpdatedBy=" + item;
				item = @"null";
				values = values + "," + item;
				fields = fields + ",[UpdatedOn]";
				setNames = setNames + @",UpdatedOn=" + item;
				item = @"0";
				values = values + "," + item;
				fields = fields + ",[IsDeleted]";
				setNames = setNames + @",IsDeleted=" + item;
				// Substring(1) drops the leading commas. Substring(5) removes the ";exec" at the
				// start of pars, leaving text such as " SP_SetPar @nVarChar,'CmsSiteFK',3;exec
				// SP_SetPar ..." for I.
				SqlDataReader reader = await I("CmsFiles", fields.Substring(1), values.Substring(1), setNames.Substring(1), pars.Substring(5).Replace(":PAR", "@pRM"));
				return DTO.CmsFile(reader);
			}
		}

		public static async Task<List<CmsFile>> F(CmsFile c)
		{
			string fields = "";
			string values = "";
			// Validation and Update run first, so their exceptions stop the update before any text
			// is built.
			await BusinessLogic.ValidateBeforePost(c, CrudAction.Edit);
			CmsFile cmsFile = await Update(c);
			CmsFile dbItem = cmsFile;
			checked
			{
				// Here values holds only the key match; for example, ",EntryID=8" becomes
				// "EntryID=8" after Substring(1). fields collects the changed columns.
				string item = valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true);
				values = values + ",EntryID=" + item;
				item = valNull(c.CmsSiteFK.ToString(CultureInfo.InvariantCulture), true);
				string valDB = valNull(dbItem.CmsSiteFK.ToString(CultureInfo.InvariantCulture), true);
				// A column enters fields only when its valNull form differs from the stored copy.
				// CreatedBy and CreatedOn are not compared.
				bool flag = item != valDB;
				if (flag)
				{
					fields = fields + ",CmsSiteFK=" + item;
				}
				item = valNull(c.Filename);
				valDB = valNull(dbItem.Filename);
				bool flag2 = item != valDB;
				if (flag2)
				{
					fields = fields + ",Filename=" + item;
				}
				item = valNull(c.PageUrl);
				valDB = valNull(dbItem.PageUrl);
				bool flag3 = item != valDB;
				if (flag3)
				{
					fields = fields + ",PageUrl=" + item;
				}
				item = valNull(c.FileContent);
				valDB = valNull(dbItem.FileContent);
				bool flag4 = item != valDB;
				if (flag4)
				{
					fields = fields + ",FileContent=" + item;
				}
				item = valNull(c.Notes);
				valDB = valNull(dbItem.Notes);
				bool flag5 = item != valDB;
				if (flag5)
				{
					fields = fields + ",Notes=" + item;
				}
				item = valNull(c.UpdatedBy.ToString(), true);
				valDB = valNull(dbItem.UpdatedBy.ToString(), true);
				bool flag6 = item != valDB;
				if (flag6)
				{
					fields = fields + ",UpdatedBy=" + item;
				}
				item = valNull(ToDateString(c.UpdatedOn));
				valDB = valNull(ToDateString(dbItem.UpdatedOn));
				bool flag7 = item != valDB;
				if (flag7)
				{
					fields = fields + ",UpdatedOn=" + item;
				}
				item = valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
				valDB = valNull(dbItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
				bool flag8 = item != valDB;
				if (flag8)
				{
					fields = fields + ",IsDeleted=" + item;
				}
				// If no column changed, the method returns null rather than an empty list and K is
				// not called.
				bool flag9 = fields == "";
				List<CmsFile> result;
				if (flag9)
				{
					result = null;
				}
				else
				{
					SqlDataReader reader = await K("CmsFiles", fields.Substring(1), values.Substring(1).Replace(":PAR", "@pRM"));
					result = DTO.CmsFile(reader);
				}
				return result;
			}
		}

		public static async Task<int> CmsFileDelete(CmsFile c)
		{
			string table = "";
			// Validation and Update run before the key text is built, so a failure in either stops
			// the delete before M is called.
			await BusinessLogic.ValidateBeforePost(c, CrudAction.Delete);
			CmsFile cmsFile = await Update(c);
			CmsFile dbItem = cmsFile;
            string value = c.EntryID.ToString(CultureInfo.InvariantCulture);
			bool flag = string.IsNullOrEmpty(value);
			if (flag)
			{
				value = "null";
			}
			table = table + ",EntryID=" + value;
			// Substring(1) drops the leading comma, leaving text such as "EntryID=8", and M's int
			// result is returned unchanged.
			int num = await M("CmsFiles", table.Substring(1).Replace(":PAR", "@pRM"));
			return num;
		}

	}
}
