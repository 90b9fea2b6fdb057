/*
 * Creates, edits, deletes and reads LeaveEntitlement rows by assembling SQL fragments for the
 * Utils helpers; each reader is mapped by DTO.LeaveEntitlement and disposed by a using block.
 * Every write starts with BusinessLogic.ValidateBeforePost. Edit and Delete then call
 * WriteToServer, which loads the stored row and throws unless it exists once, carries the same
 * SysRowVersion and passes the permission checks. Edit compares each field with that stored row
 * and sends only the changed ones. Create builds its filter from LeaveTypeFK and PayGradeFK, the
 * same pair the private lookup at the end searches by.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	///	<summary>
	///	This class is the CRUD class for the LeaveEntitlement entity.
	///	</summary>	
	public partial class CRUD
	{
		/// <summary>
		/// Creates a row and returns what Utils.I yields, mapped to a list. Four strings grow in
		/// step: the column list, the value list, matching 'column = value' pairs, and a filter.
		/// </summary>
		public static async Task<List<LeaveEntitlement>> Create(LeaveEntitlement c)
		{
			await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);
			
			string sFields, sValues, sTmp, sWhere, sUpdateValues;
			sFields = sValues = sTmp = sWhere = sUpdateValues = "";
			
			sTmp = Utils.valNull(c.LeaveTypeFK.ToString(CultureInfo.InvariantCulture), true); 
			// Only LeaveTypeFK and PayGradeFK enter sWhere, so the filter identifies an
			// entitlement by that pair alone.
			sWhere += " AND [LeaveTypeFK] = " + sTmp;
			sFields += ", [LeaveTypeFK]"; sValues += ", " + sTmp;
			sUpdateValues += ", [LeaveTypeFK] = " + sTmp;
			
			sTmp = Utils.valNull(c.PayGradeFK.ToString(CultureInfo.InvariantCulture), true); 
			sWhere += " AND [PayGradeFK] = " + sTmp;
			sFields += ", [PayGradeFK]"; sValues += ", " + sTmp;
			sUpdateValues += ", [PayGradeFK] = " + sTmp;
			
			sTmp = Utils.valNull(c.DaysPerAnnum.ToString(CultureInfo.InvariantCulture), true); 
			sFields += ", [DaysPerAnnum]"; sValues += ", " + sTmp;
			sUpdateValues += ", [DaysPerAnnum] = " + sTmp;
			
			// CreatedBy is nullable and goes through plain ToString, so no culture is passed for
			// it.
			sTmp = Utils.valNull(c.CreatedBy.ToString(), true); 
			sFields += ", [CreatedBy]"; sValues += ", " + sTmp;
			sUpdateValues += ", [CreatedBy] = " + sTmp;
			
			sTmp = Utils.valNull(Utils.ToDateString(c.CreatedOn)); 
			sFields += ", [CreatedOn]"; sValues += ", " + sTmp;
			sUpdateValues += ", [CreatedOn] = " + sTmp;
			
			// A new row always starts with no updater, no update time and IsDeleted 0, whatever
			// the submitted object holds.
			sTmp = "null"; 
			sFields += ", [UpdatedBy]"; sValues += ", " + sTmp;
			sUpdateValues += ", [UpdatedBy] = " + sTmp;
			
			sTmp = "null"; 
			sFields += ", [UpdatedOn]"; sValues += ", " + sTmp;
			sUpdateValues += ", [UpdatedOn] = " + sTmp;
			
			sTmp = "0"; 
			sFields += ", [IsDeleted]"; sValues += ", " + sTmp;
			sUpdateValues += ", [IsDeleted] = " + sTmp;
			
			// Substring(2) strips the first ', ' and Substring(5) the first ' AND ', so ' AND
			// [LeaveTypeFK] = 3 AND [PayGradeFK] = 9' becomes '[LeaveTypeFK] = 3 AND [PayGradeFK]
			// = 9'.
			using (var reader =  await Utils.I("[dbo].[LeaveEntitlement]", sFields.Substring(2), sValues.Substring(2), sUpdateValues.Substring(2), sWhere.Substring(5).Replace("] AS [", "] INTO #TempRESTRICTED1 FROM INSERTED SELECT ")))
			{
				return DTO.LeaveEntitlement(reader);
			}
		}
		
		/// <summary>
		/// Updates a row by EntryID and returns null when no compared field differs from the stored
		/// copy.
		/// </summary>
		public static async Task<List<LeaveEntitlement>> Edit(LeaveEntitlement c)
		{
			await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Edit);
			
			string sFields, sValues, sTmp, sWhere, sOutputValue;
			sFields = sValues = sTmp = sWhere = sOutputValue = "";
			
			// WriteToServer returns the stored row after its checks; a failed check throws before
			// any SQL is built.
			var cx = await WriteToServer(c);
			LeaveEntitlement cz = cx;
			cx = null;
			
			sTmp = Utils.valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true);
			sWhere += " AND [EntryID] = " + sTmp;
			// Each field is written only when its text differs from the stored row's. CreatedBy
			// and CreatedOn are never compared, so they keep their values from creation.
			sTmp = Utils.valNull(c.LeaveTypeFK.ToString(CultureInfo.InvariantCulture), true);
			string szLeaveTypeFK = Utils.valNull(cz.LeaveTypeFK.ToString(CultureInfo.InvariantCulture), true);
			if	(sTmp != szLeaveTypeFK)	{sValues += ", [LeaveTypeFK] = " + sTmp;}			
			sTmp = Utils.valNull(c.PayGradeFK.ToString(CultureInfo.InvariantCulture), true);
			string szPayGradeFK = Utils.valNull(cz.PayGradeFK.ToString(CultureInfo.InvariantCulture), true);
			if	(sTmp != szPayGradeFK)	{sValues += ", [PayGradeFK] = " + sTmp;}			
			sTmp = Utils.valNull(c.DaysPerAnnum.ToString(CultureInfo.InvariantCulture), true);
			string szDaysPerAnnum = Utils.valNull(cz.DaysPerAnnum.ToString(CultureInfo.InvariantCulture), true);
			if	(sTmp != szDaysPerAnnum)	{sValues += ", [DaysPerAnnum] = " + sTmp;}			
			sTmp = Utils.valNull(c.UpdatedBy.ToString(), true);
			string szUpdatedBy = Utils.valNull(cz.UpdatedBy.ToString(), true);
			if	(sTmp != szUpdatedBy)	{sValues += ", [UpdatedBy] = " + sTmp;}			
			sTmp = Utils.valNull(Utils.ToDateString(c.UpdatedOn));
			string szUpdatedOn = Utils.valNull(Utils.ToDateString(cz.UpdatedOn));
			if	(sTmp != szUpdatedOn)	{sValues += ", [UpdatedOn] = " + sTmp;}			
			sTmp = Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			string szIsDeleted = Utils.valNull(cz.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if	(sTmp != szIsDeleted)	{sValues += ", [IsDeleted] = " + sTmp;}			
			
			// An edit that changes nothing skips the database and returns null.
			if (sValues == "")
			{
				return null;
			}
			
			using (var reader = await Utils.K("[dbo].[LeaveEntitlement]", sValues.Substring(2), sWhere.Substring(5).Replace("] AS [", "] INTO #TempRESTRICTED1 FROM INSERTED SELECT ")))
			{
				return DTO.LeaveEntitlement(reader);
			}
		}
		
		/// <summary>
		/// Deletes by EntryID after validation and WriteToServer's checks, and returns the integer
		/// from Utils.M.
		/// </summary>
		public static async Task<int> Delete(LeaveEntitlement c)
		{
			await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);
			
			string sqlCommand, sWhere;
			sqlCommand = sWhere = "";
			
			// The returned row isn't needed; the call is made so its checks can throw before the
			// delete.
			var cx = await WriteToServer(c);
			LeaveEntitlement cz = cx;
			cx = null;
			
			sWhere = c.EntryID.ToString(CultureInfo.InvariantCulture);
			if (String.IsNullOrEmpty(sWhere)) sWhere = "null";
			sqlCommand += " AND [EntryID] = " + sWhere;
			return await Utils.M("[dbo].[LeaveEntitlement]", sqlCommand.Substring(5).Replace("] AS [", "] INTO #TempRESTRICTED1 FROM INSERTED SELECT "));
		}
		
		/// <summary>
		/// Loads and returns the stored row for c. It throws a coded exception when the EntryID
		/// doesn't match exactly one row, when the SysRowVersion differs, or when a different
		/// updater fails the permission check.
		/// </summary>
		private static async Task<LeaveEntitlement> WriteToServer(LeaveEntitlement c)
		{
			List<LeaveEntitlement> cz = await CRUD.LeaveEntitlement(c.EntryID);
			if (cz == null || cz.Count != 1) {throw new Exception("002314|569953");}
			LeaveEntitlement czz = cz[0];
			if (czz.SysRowVersion != c.SysRowVersion) {throw new Exception("002314|603816");}
			
			// The permission checks are skipped when either user is unknown or the updater is the
			// creator.
			if (c.UpdatedBy.HasValue && czz.CreatedBy.HasValue && czz.CreatedBy.Value != c.UpdatedBy.Value)
			{
				List<Config> lConfigs = await DTO.Config("SELECT * FROM [ITCompanies] WHERE ([SySuperUserAccess] = 1 OR [EntryID] = " + c.UpdatedBy.Value.ToString() + ")");
				// Any ITCompanies row with SySuperUserAccess set, or whose EntryID is the updater,
				// ends the checks and returns the stored row.
				if (lConfigs != null && lConfigs.Count > 0) return czz;
				
				List<UserData> l = await DTO.UserData("SELECT * FROM [ITCompanyEmployees] WHERE [EntryID] = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND [SessionID] = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " AND [CompanyEmployees] = " + czz.CreatedBy.Value.ToString() + " AND [CrudAccess] = " + 1.ToString() + " AND [CanRead] = " + 1.ToString());
				// Only a found, active, not-deleted employee row reaches the final check;
				// otherwise the stored row is returned without it.
				if (l != null && l.Count > 0 && l[0].IsActive && !l[0].IsDeleted)
				{
					DataTable dtCheck = await Utils.GetDTAsync("SELECT [EntryID] FROM [dbo].[ITCompanyEmployees] with (nolock) WHERE [EntryID] IN (" + c.UpdatedBy.Value.ToString() + ", " + czz.CreatedBy.Value.ToString() + ") AND [1428658403] LIKE '%'", false, "", "");
					// No rows, or a first cell of '0', throws the coded exception.
					if (dtCheck == null || dtCheck.Rows.Count==0 || dtCheck.Rows[0][0].ToString() == "0") throw new Exception("002685|717205");
					dtCheck = null;
				}
			}
			return czz;
		}
		
		public static async Task<List<LeaveEntitlement>> LeaveEntitlement()
		{
			// Reads the default page with an empty filter.
			using (var reader = await Utils.V(Models.LeaveEntitlement.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
			{
				return DTO.LeaveEntitlement(reader);
			}
		}
		
		public static async Task<List<LeaveEntitlement>> LeaveEntitlement(int EntryID)
		{
			// Reads the rows with this EntryID under NOLOCK; WriteToServer accepts only a result
			// of exactly one row.
			using (var reader = await Utils.V("SELECT * FROM [LeaveEntitlement] WITH (NOLOCK) WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture)))
			{
				return DTO.LeaveEntitlement(reader);
			}
		}

		/// <summary>
		/// Finds rows by the LeaveTypeFK and PayGradeFK pair; each must be 'null' (in any case) or
		/// an int, or a coded exception is thrown.
		/// </summary>
		private static async Task<List<LeaveEntitlement>> LeaveEntitlement(string LeaveTypeFK, string PayGradeFK)
		{
			if(LeaveTypeFK.ToLower() != "null" && !int.TryParse(LeaveTypeFK, out int zi))
				throw new Exception("002314|736255");
			if(PayGradeFK.ToLower() != "null" && !int.TryParse(PayGradeFK, out int zz))
				throw new Exception("002314|719841");
			// The text 'null' becomes IS NULL, so LeaveTypeFK '4' with PayGradeFK 'NULL' gives
			// '[LeaveTypeFK] = 4 AND [PayGradeFK] IS NULL'.
			using (var reader = await Utils.V("SELECT * FROM [LeaveEntitlement] WITH (NOLOCK) WHERE [LeaveTypeFK]" + (LeaveTypeFK.ToLower() == "null" ? " IS NULL" : " = " + LeaveTypeFK) + " AND [PayGradeFK]" + (PayGradeFK.ToLower() == "null" ? " IS NULL" : " = " + PayGradeFK)))
			{
				return DTO.LeaveEntitlement(reader);
			}
		}
		
	}
}
