using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Default listing: an empty sort expression, with paging values taken from
		/// Utils.PageNumberDefault and Utils.PageSizeDefault.
		/// </summary>
		public async static Task<List<BillProcessDetails>> BillProcessDetails()
		{
			SqlDataReader Reader = await (ErpWeb.Services.Models.BillProcessDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)).V();
			return DTO.BillProcessDetails(Reader);
		}
		public async static Task<List<BillProcessDetails>> BillProcessDetails(int BillProcessDetailID)
		{
			// The id is rendered with the invariant culture so the SQL text does not depend on the
			// server's current culture.
			SqlDataReader Reader = await ("SELECT * FROM BillProcessDetails WHERE BillProcessDetailID = " + BillProcessDetailID.ToString(CultureInfo.InvariantCulture)).V();
			return DTO.BillProcessDetails(Reader);
		}
		public async static Task<List<BillProcessDetails>> BillProcessDetails(string SortExpression, int StartRowIndex, int PageSize)
		{
			SqlDataReader Reader = await (ErpWeb.Services.Models.BillProcessDetails.ALL(SortExpression, StartRowIndex, PageSize)).V();
			return DTO.BillProcessDetails(Reader);
		}

		public async static Task<List<BillProcessDetails>> BillProcessDetails(string SortExpression, int StartRowIndex, int PageSize, string FilterPredicate)
		{
			// The predicate is appended to the ALL text with no separator, so any spacing or
			// keyword it needs must be part of the predicate itself. Text that IsFilterCondition
			// rejects stops the call before any query runs.
			if (!IsFilterCondition(FilterPredicate)) throw new Exception("Invalid filter");
			SqlDataReader Reader = await (ErpWeb.Services.Models.BillProcessDetails.ALL(SortExpression, StartRowIndex, PageSize) + FilterPredicate).V();
			return DTO.BillProcessDetails(Reader);
		}

		public async static Task<List<BillProcessDetails>> BillProcessDetails(string SortExpression, string FieldName, int FieldValue, int StartRowIndex, int PageSize)
		{
			// Only the column name needs checking, because the value is an int. It enters the
			// condition as a plain invariant number: "ProductId" and 7 give " WHERE ProductId =
			// 7".
			if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
			SqlDataReader Reader = await (ErpWeb.Services.Models.BillProcessDetails.ALL(SortExpression, StartRowIndex, PageSize) + " WHERE " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)).V();
			return DTO.BillProcessDetails(Reader);
		}

		public async static Task<BillProcessDetails> BillProcessDetailsCheck(BillProcessDetails myBillProcessDetails)
		{
			List<BillProcessDetails> TempList = null;
			BillProcessDetails TempData;

			// The lookup goes by EntryID and must return exactly one row; zero rows or several
			// rows both raise the not-found exception.
			TempList = await BillProcessDetails(myBillProcessDetails.EntryID);
			if (TempList == null || TempList.Count != 1) throw new Exception("BillProcessDetails not found!");
			TempData = TempList[0];
			// Optimistic concurrency: the caller's SysRowVersion must match the stored one,
			// otherwise the edit was based on stale data.
			if (TempData.SysRowVersion != myBillProcessDetails.SysRowVersion) throw new Exception("Someone just updated this, Please try again...");

			// The ownership check runs only when both the editor and the creator are known and
			// they differ; a missing UpdatedBy or CreatedBy skips it entirely.
			if (myBillProcessDetails.UpdatedBy != null && TempData.CreatedBy != null && TempData.CreatedBy.Value != myBillProcessDetails.UpdatedBy.Value)
			{
				List<Config> TempDataList = await DTO.Config("SELECT * FROM Config WHERE ConfigID = " + myBillProcessDetails.UpdatedBy.Value.ToString() + "");
				// With no Config row whose ConfigID equals the editor's id, the code looks for a
				// ParentCompany link tied to the current session user and the creator's company.
				if (TempDataList == null || TempDataList.Count == 0)
				{
					// Child company can update, Try Parent company
					List<UserData> UserDataList = await DTO.UserData("SELECT CompanyMst.CONo, Config.Sessions FROM Config INNER JOIN Config AS Config_1 ON Config.ConfigValue = Config_1.ConfigID INNER JOIN CompanyMst ON Config_1.CONo = CompanyMst.CONo WHERE (Config.ConfigParameter = N'ParentCompany') AND (Config.ConfigValue <> N'') AND (Config_1.ConfigID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ") AND (Config.Sessions = N'" + Utils.GetSessionValue(Sessions.SessionID, "null") + "') AND (Config_1.CONo = " + TempData.CreatedBy.Value.ToString() + ") AND (Config.ConfigValue <> N'" + 1.ToString() + "') AND (Config.ConfigValue <> N'" + 1.ToString() + "')");
					// Only an active, non-deleted match leads to the IsParent lookup; if no link
					// is found, the method still returns the stored record.
					if (UserDataList != null && UserDataList.Count > 0 && UserDataList[0].IsActive && !UserDataList[0].IsDeleted)
					{
						DataTable dtDic = await Utils.GetDTAsync("SELECT IsParent FROM CompanyMst WHERE CONo IN (" + myBillProcessDetails.UpdatedBy.Value.ToString() + ", " + TempData.CreatedBy.Value.ToString() + ")", false, "", "");
						// The update is rejected on a missing result or when the first row's
						// IsParent value reads "1"; only that first cell is examined.
						if (dtDic == null || dtDic.Rows.Count == 0 || dtDic.Rows[0][0].ToString() == "1") throw new Exception("You are not allowed to update this record!");
						dtDic = null;
					}
				}
				TempDataList = null;
			}

			// The stored row is returned to the caller, not the submitted one.
			return TempData;
		}

		public async static Task<List<BillProcessDetails>> BillProcessDetails(string BillOfProcessID, string ProductID, string Date)
		{
			int TempID;
			DateTime TempDate;
			// Each filter argument is either the text "null" in any case, meaning no filter, or
			// must parse as an int or a date. The parsed value is discarded, and the original text
			// is what goes into the SQL.
			if (BillOfProcessID.ToLower() != "null" && !Int32.TryParse(BillOfProcessID, out TempID)) throw new Exception("بایستی همه یا شماره سند انبار باشد!");
			if (ProductID.ToLower() != "null" && !Int32.TryParse(ProductID, out TempID)) throw new Exception("بایستی همه یا شماره محصول باشد!");
			if (Date.ToLower() != "null" && !DateTime.TryParse(Date, out TempDate)) throw new Exception("تاریخ را به درستی وارد کنید");
			// Skipped filters become "1 = 1" so the three AND-joined conditions always form a
			// valid WHERE clause. For example, "5", "null", "null" gives
			// "BillProcessDetails.BillOfProcessId = 5 AND 1 = 1 AND 1 = 1".
			SqlDataReader Reader = await ("SELECT BillProcessDetails.* FROM BillProcessDetails INNER JOIN BillOfProcessMst ON BillOfProcessMst.BillOfProcessId = BillProcessDetails.BillOfProcessId WHERE " + (BillOfProcessID.ToLower() == "null" ? "1 = 1" : "BillProcessDetails.BillOfProcessId = " + BillOfProcessID) + " AND " + (ProductID.ToLower() == "null" ? "1 = 1" : "BillProcessDetails.ProductId = " + ProductID) + " AND " + (Date.ToLower() == "null" ? "1 = 1" : "BillProcessDetails.Date = " + Utils.SingleQuotesExceptNull(Date))).V();
			return DTO.BillProcessDetails(Reader);
		}

		//Insert Delete Update Functions
		public async static Task<List<BillType>> C(BillType myBillType)
		{
			// Validation runs before any SQL is built, so a rejected entity never reaches I.
			await BusinessLogic.ValidateBeforePost(myBillType, Utils.CrudAction.Create);

			string U = "", VL = "", A = "", I = "", Vl = "";
			A = Utils.valNull(myBillType.BillTypeName); VL += " AND BillTypeName = " + A; I += ", " + A;
			U += ", " + "BillTypeName"; Vl += ", " + "BillTypeName = " + A;
			A = Utils.valNull(myBillType.CreatedBy.ToString(), true); I += ", " + A;
			U += ", " + "CreatedBy"; Vl += ", " + "CreatedBy = " + A;
			A = Utils.valNull(Utils.ToDateString(myBillType.CreatedOn)); I += ", " + A;
			U += ", " + "CreatedOn"; Vl += ", " + "CreatedOn = " + A;
			// A new row always starts with null UpdatedBy and UpdatedOn and IsDeleted 0, whatever
			// the entity holds.
			A = "null"; I += ", " + A;
			U += ", " + "UpdatedBy"; Vl += ", " + "UpdatedBy = " + A;
			A = "null"; I += ", " + A;
			U += ", " + "UpdatedOn"; Vl += ", " + "UpdatedOn = " + A;
			A = "0"; I += ", " + A;
			U += ", " + "IsDeleted"; Vl += ", " + "IsDeleted = " + A;

			// Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ", so "
			// AND BillTypeName = X" becomes "BillTypeName = X" before "Null," is replaced by "0,".
			SqlDataReader Reader = await Utils.I("BillType", U.Substring(2), I.Substring(2), Vl.Substring(2), VL.Substring(5).Replace("Null,", "0,"));
			return DTO.BillType(Reader);
		}

		public async static Task<List<BillType>> E(BillType myBillType)
		{
			await BusinessLogic.ValidateBeforePost(myBillType, Utils.CrudAction.Edit);

			// Loads the stored row through CheckUpdatePermission so that each field can be
			// compared with its previous value.
			BillType myOldBillType = await ErpWeb.Services.Models.CRUD.CheckUpdatePermission(myBillType);
			string Z, ID;
			string U, VL;
			U = ""; VL = "";
			// VL holds only the key condition "BillTypeID = <id>". CreatedBy and CreatedOn are
			// never compared, so an edit cannot change them.
			int BillTypeID = myBillType.EntryID; ID = Utils.valNull(BillTypeID.ToString(CultureInfo.InvariantCulture), true); VL += ", " + "BillTypeID = " + ID;
			Z = Utils.valNull(myBillType.BillTypeName); ID = Utils.valNull(myOldBillType.BillTypeName); if (Z != ID) U = U + ", " + "BillTypeName = " + Z;
			Z = Utils.valNull(myBillType.UpdatedBy.ToString(), true); ID = Utils.valNull(myOldBillType.UpdatedBy.ToString(), true); if (Z != ID) U = U + ", " + "UpdatedBy = " + Z;
			Z = Utils.valNull(Utils.ToDateString(myBillType.UpdatedOn)); ID = Utils.valNull(Utils.ToDateString(myOldBillType.UpdatedOn)); if (Z != ID) U = U + ", " + "UpdatedOn = " + Z;
			// Here ID holds the new value and Z the old one, the reverse of the lines above; the
			// value appended is still the new one.
			ID = Utils.valNull(myBillType.IsDeleted.ToString(CultureInfo.InvariantCulture), true); Z = Utils.valNull(myOldBillType.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (ID != Z) U = U + ", " + "IsDeleted = " + ID;
			// Nothing changed, so the method returns null rather than a list, and callers must
			// handle a null result.
			if (U == "")
			{
				return null;
			}
			// U is a ", "-separated set list; ", UpdatedBy = 4" becomes "UpdatedBy = 4" after the
			// leading separator is cut.
			SqlDataReader Reader = await Utils.K("BillType", U.Substring(2), VL.Substring(2).Replace("Null,", "0,"));
			return DTO.BillType(Reader);
		}
	}
}
