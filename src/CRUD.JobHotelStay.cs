/*
 * Updates, deletes and reads job hotel stay rows, with every write passing one guard first. Update
 * and Delete run BusinessLogic.ValidateBeforePost and then UpdateSV. UpdateSV reloads the row
 * through the single-row JobHotelStay overload, rejects a stale SysRowVersion and may block an
 * editor who did not create the row. Update then compares each column of the incoming record with
 * that reloaded copy and passes only the changed ones, with an EntryID condition, to Utils.K. The
 * search overload accepts only numeric or null text because it splices its arguments straight into
 * the EXEC text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Returns null, not an empty list, when no column differs, so callers must handle that
		/// case. UpdateSV still runs first and can throw even for an unchanged record.
		/// </summary>
		public static async Task<List<JobHotelStay>> Update(JobHotelStay data)
		{
			await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);

			// F collects ', Col = value' pieces for changed columns and logNew holds the ' AND
			// EntryID = value' condition. V and vPrev hold the new and old values of the column
			// being compared.
			string F = "", logNew = "", V = "", vPrev = "";
			// This must run before the comparisons: it supplies dataPrev and throws on a missing
			// row, a version clash or a refused permission, so nothing is written in those cases.
			JobHotelStay dataPrev = await CRUD.UpdateSV(data);
			V = Utils.valNull(data.EntryID.ToString(CultureInfo.InvariantCulture), true);
			logNew += " AND EntryID = " + V;

			// Both sides are formatted the same way (invariant culture plus Utils.valNull), so
			// equal values give equal text and are left out of F.
			V = Utils.valNull(data.JobFK.ToString(CultureInfo.InvariantCulture), true);
			vPrev = Utils.valNull(dataPrev.JobFK.ToString(CultureInfo.InvariantCulture), true);
			if (V != vPrev) F += ", JobFK = " + V;
			V = Utils.valNull(data.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
			vPrev = Utils.valNull(dataPrev.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
			if (V != vPrev) F += ", NoncorporateFK = " + V;
			V = Utils.valNull(data.HotelFK.ToString(CultureInfo.InvariantCulture), true);
			vPrev = Utils.valNull(dataPrev.HotelFK.ToString(CultureInfo.InvariantCulture), true);
			if (V != vPrev) F += ", HotelFK = " + V;
			V = Utils.valNull(data.HotelLocationFK.ToString(CultureInfo.InvariantCulture), true);
			vPrev = Utils.valNull(dataPrev.HotelLocationFK.ToString(CultureInfo.InvariantCulture), true);
			if (V != vPrev) F += ", HotelLocationFK = " + V;
			V = Utils.valNull(Utils.ToDateString(data.CheckinDate));
			vPrev = Utils.valNull(Utils.ToDateString(dataPrev.CheckinDate));
			if (V != vPrev) F += ", CheckinDate = " + V;
			V = Utils.valNull(Utils.ToDateString(data.CheckoutDate));
			vPrev = Utils.valNull(Utils.ToDateString(dataPrev.CheckoutDate));
			if (V != vPrev) F += ", CheckoutDate = " + V;
			V = Utils.valNull(data.DailyRate.ToString(CultureInfo.InvariantCulture), true);
			vPrev = Utils.valNull(dataPrev.DailyRate.ToString(CultureInfo.InvariantCulture), true);
			if (V != vPrev) F += ", DailyRate = " + V;
			V = Utils.valNull(data.CurrencyFK.ToString(), true);
			vPrev = Utils.valNull(dataPrev.CurrencyFK.ToString(), true);
			if (V != vPrev) F += ", CurrencyFK = " + V;
			V = Utils.valNull(data.Amount.ToString(CultureInfo.InvariantCulture), true);
			vPrev = Utils.valNull(dataPrev.Amount.ToString(CultureInfo.InvariantCulture), true);
			if (V != vPrev) F += ", Amount = " + V;
			V = Utils.valNull(Utils.ToDateString(data.TransDate));
			vPrev = Utils.valNull(Utils.ToDateString(dataPrev.TransDate));
			if (V != vPrev) F += ", TransDate = " + V;
			V = Utils.valNull(data.Reference);
			vPrev = Utils.valNull(dataPrev.Reference);
			if (V != vPrev) F += ", Reference = " + V;
			V = Utils.valNull(data.Notes);
			vPrev = Utils.valNull(dataPrev.Notes);
			if (V != vPrev) F += ", Notes = " + V;
			V = Utils.valNull(data.GuestCount.ToString(CultureInfo.InvariantCulture), true);
			vPrev = Utils.valNull(dataPrev.GuestCount.ToString(CultureInfo.InvariantCulture), true);
			if (V != vPrev) F += ", GuestCount = " + V;
			// UpdatedBy and UpdatedOn are compared like any other column and are written only when
			// they differ. CreatedBy, CreatedOn and SysRowVersion never appear in F.
			V = Utils.valNull(data.UpdatedBy.ToString(), true);
			vPrev = Utils.valNull(dataPrev.UpdatedBy.ToString(), true);
			if (V != vPrev) F += ", UpdatedBy = " + V;
			V = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
			vPrev = Utils.valNull(Utils.ToDateString(dataPrev.UpdatedOn));
			if (V != vPrev) F += ", UpdatedOn = " + V;
			V = Utils.valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			vPrev = Utils.valNull(dataPrev.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (V != vPrev) F += ", IsDeleted = " + V;
			V = Utils.valNull(data.CostAllocation.ToString(), true);
			vPrev = Utils.valNull(dataPrev.CostAllocation.ToString(), true);
			if (V != vPrev) F += ", CostAllocation = " + V;
			V = Utils.valNull(data.ItemCount.ToString(), true);
			vPrev = Utils.valNull(dataPrev.ItemCount.ToString(), true);
			if (V != vPrev) F += ", ItemCount = " + V;
			if (F == "") return null;
			// Substring(2) drops the leading ', ' and Substring(5) the leading ' AND '. If only
			// Amount changed, F becomes 'Amount = ' plus the formatted new value, and ' AND
			// EntryID = 7' becomes 'EntryID = 7'.
			var d = await Utils.K("jobHotelStay", F.Substring(2), logNew.Substring(5).Replace(" | ", " <<< ")); return DTO.JobHotelStay(d);
		}


		/// <summary>
		/// Returns the stored row when the caller may change it and throws otherwise. The checks
		/// run in order: exactly one row, a matching row version, then permissions. Permissions are
		/// checked only when UpdatedBy and the stored CreatedBy are both set and differ.
		/// </summary>
		private static async Task<JobHotelStay> UpdateSV(JobHotelStay data)
		{
			List<JobHotelStay> obj = await CRUD.JobHotelStay(data.EntryID);
			// Anything other than exactly one row, including a null list, is treated as missing.
			if (obj == null || obj.Count != 1) throw new Exception("Record does not exist or it has been deleted. Refresh the page.");
			JobHotelStay jobHotelStay = obj[0];
			// If the stored version no longer matches the one the client read, the edit is
			// refused.
			if (jobHotelStay.SysRowVersion != data.SysRowVersion) throw new Exception("Later version exist. Refresh the page.");
			if (data.UpdatedBy.HasValue && jobHotelStay.CreatedBy.HasValue && jobHotelStay.CreatedBy.Value != data.UpdatedBy.Value)
			{
				// A non-deleted dbo.Config row whose EntryID equals the updater's id skips all
				// further checks.
				List<Config> list = await DTO.Config("SELECT TOP 1 EntryID FROM dbo.Config WHERE EntryID = " + data.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
				if (list == null || list.Count == 0)
				{
					// Matches only an active user with at least one create, read, update or delete
					// right. Its EntryID must equal both the session's user id and the record's
					// creator, and its aspnet_Users row must carry the current session id.
					List<UserData> list2 = await DTO.UserData("SELECT TOP 1 av.EntryID AS UserEntryID, av.CompanyFK, av.UserName, av.CanCreate, av.CanRead, av.CanUpdate, av.CanDelete, av.IsActive, av.BusinessUnitFK, s.SessionID, CASE ISNULL(UPPER(av.NamePrefix),'') WHEN '' THEN '' ELSE av.NamePrefix + ' ' END + av.FirstName + CASE ISNULL(UPPER(av.MiddleName),'') WHEN '' THEN ' ' ELSE ' ' + av.MiddleName + ' ' END + av.LastName + CASE ISNULL(UPPER(av.NameSuffix),'') WHEN '' THEN '' ELSE ' ' + av.NameSuffix END AS UserDisplayName, d.EntryID AS DepartmentID, d.Name AS DepartmentName, av.DepartmentFK, p.EntryID AS PositionID, p.Name AS PositionTitle, p.CanPurchase, p.CanSell, p.CanIssueCredit, p.CanApproveCredit, p.CanApproveCreditOver, go.EntryID AS GroupFK, go.Name AS UserGroup, sp.EntryID AS SalesPersonID, sp.Name AS SalesPersonName, ge.EntryID AS DefaultWhse, ge.Name AS DefaultWhseName, bu.Country FROM dbo.aspnet_Users s LEFT OUTER JOIN dbo.v_UserData av ON s.EntryID = av.EntryID AND s.IsActive=1 AND s.IsDeleted=0 LEFT OUTER JOIN dbo.businessUnit bu ON av.BusinessUnitFK = bu.EntryID AND bu.IsActive=1 AND bu.IsDeleted=0 LEFT OUTER JOIN dbo.general sp ON av.SalesPersonFK = sp.EntryID AND sp.IsActive=1 AND sp.IsDeleted=0 LEFT OUTER JOIN dbo.general ge ON av.DefaultWhse = ge.EntryID AND ge.IsActive=1 AND ge.IsDeleted=0 LEFT OUTER JOIN dbo.position p ON av.PositionFK = p.EntryID AND p.IsActive=1 AND p.IsDeleted=0 LEFT OUTER JOIN dbo.department d ON av.DepartmentFK = d.EntryID AND d.IsActive=1 AND d.IsDeleted=0 LEFT OUTER JOIN dbo.[group] go ON av.GroupFK = go.EntryID AND go.IsActive=1 AND go.IsDeleted=0 LEFT OUTER JOIN dbo.mainHeader mh ON av.NoncorporateFK = mh.EntryID  WHERE av.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND s.SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " AND av.EntryID = " + jobHotelStay.CreatedBy.Value.ToString() + " AND (av.CanCreate = 1 OR av.CanDelete = 1 OR av.CanRead = 1 OR av.CanUpdate = 1)  AND av.IsActive = " + 1.ToString() + " AND s.IsActive = " + 1.ToString());
					// No user row, or an inactive or deleted one, returns the record without
					// consulting changeLocationCore.
					if (list2 == null || list2.Count <= 0 || !list2[0].IsActive || list2[0].IsDeleted)
					{
						return jobHotelStay;
					}
					// Looks for a non-deleted changeLocationCore link from the updater
					// (WkLocationCoreFK) to the creator (WkLocationNoncoreFK).
					DataTable dataTable = await Utils.GetDTAsync("SELECT cc.NewLocationFK FROM dbo.changeLocationCore cc WHERE cc.IsDeleted = 0 AND cc.WkLocationCoreFK = " + data.UpdatedBy.Value.ToString() + " AND cc.WkLocationNoncoreFK = " + jobHotelStay.CreatedBy.Value.ToString() + " ;", false, "", "");
					// No link, or a first NewLocationFK whose text is '1', refuses access. Any
					// other value falls through to the final return.
					if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == "1")
					{
						throw new Exception("You do not have permission to access this record, not even to view.");
					}
				}
			}
			return jobHotelStay;
		}


		public static async Task<int> Delete(JobHotelStay data)
		{
			await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);
			string Set = "", W = "";
			// The call is made for its existence, version and permission checks, whose exceptions
			// stop the delete before Utils.M runs.
			JobHotelStay dataPrev = await CRUD.UpdateSV(data);
			W = data.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(W)) W = "null";
			Set = Set + " AND EntryID = " + W;
			// ' AND EntryID = 5' becomes 'EntryID = 5' once Substring(5) strips the ' AND '.
			return await Utils.M("jobHotelStay", Set.Substring(5).Replace(" | ", " <<< "));
		}

		#region "SELECT"

		public static async Task<List<JobHotelStay>> AllJobHotelStay()
		{
			// Reads one page using the default page number and size, with an empty first argument
			// to the model's ALL builder.
			return DTO.JobHotelStay(await ErpWeb.Services.MyCode.Utils.V(Models.JobHotelStay.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}


		public static async Task<List<JobHotelStay>> JobHotelStay(int ID)
		{
			// SysRowVersion is converted to INT so UpdateSV can compare it as a number with the
			// client's copy. UpdateSV also expects this query to return exactly one row.
			return DTO.JobHotelStay(await Utils.V("SELECT a.EntryID, a.JobFK, a.NoncorporateFK, a.HotelFK, a.HotelLocationFK, a.CheckinDate, a.CheckoutDate, a.DailyRate, a.CurrencyFK, a.Amount, a.TransDate, a.Reference, a.Notes, a.GuestCount, a.CreatedBy, a.CreatedOn, a.UpdatedBy, a.UpdatedOn, a.IsDeleted, CONVERT(INT, a.SysRowVersion) SysRowVersion, a.CostAllocation, a.ItemCount FROM jobHotelStay a WHERE a.EntryID = " + ID.ToString(CultureInfo.InvariantCulture)));
		}


		/// <summary>
		/// Each argument must be the text 'null' (any case) or parse as an integer; the date
		/// argument must parse as a DateTime. Anything else throws before a query runs, and a null
		/// argument throws from ToLower.
		/// </summary>
		public static async Task<List<JobHotelStay>> JobHotelStay(string _NoncoreExpr, string _CoreExpr, string _IDExpr1, string _IDExpr2, string _DateExpr, string _AmountExpr1, string _AmountExpr2)
		{
			int iTryParseResult;
			System.DateTime dtTryParseResult;
			if (_NoncoreExpr.ToLower() != "null" && !int.TryParse(_NoncoreExpr, out iTryParseResult)) throw new Exception("Value of _NoncoreExpr should be number (integer)");
			if (_CoreExpr.ToLower() != "null" && !int.TryParse(_CoreExpr, out iTryParseResult)) throw new Exception("Value of _CoreExpr should be number (integer)");
			if (_IDExpr1.ToLower() != "null" && !int.TryParse(_IDExpr1, out iTryParseResult)) throw new Exception("Value of _IDExpr1 should be number (integer)");
			if (_IDExpr2.ToLower() != "null" && !int.TryParse(_IDExpr2, out iTryParseResult)) throw new Exception("Value of _IDExpr2 should be number (integer)");
			if (_DateExpr.ToLower() != "null" && !System.DateTime.TryParse(_DateExpr, out dtTryParseResult)) throw new Exception("Value of _DateExpr should be date (YYYY-MM-DD)");
			if (_AmountExpr1.ToLower() != "null" && !int.TryParse(_AmountExpr1, out iTryParseResult)) throw new Exception("Value of _AmountExpr1 should be number (integer)");
			if (_AmountExpr2.ToLower() != "null" && !int.TryParse(_AmountExpr2, out iTryParseResult)) throw new Exception("Value of _AmountExpr2 should be number (integer)");
			// Only the date is quoted, through Utils.SingleQuotesExceptNull. The other six are
			// spliced in as written, so a 'NULL' argument reaches SQL as the keyword.
			return DTO.JobHotelStay(await ErpWeb.Services.MyCode.Utils.V("EXEC jobHotelStay_SEARCH " + _NoncoreExpr + ", " + _CoreExpr + ", " + _IDExpr1 + ", " + _IDExpr2 + ", " + Utils.SingleQuotesExceptNull(_DateExpr) + ", " + _AmountExpr1 + ", " + _AmountExpr2 + ";"));
		}
#endregion



    }
}
