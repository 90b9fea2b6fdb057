using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Data;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		
		/// <summary>
		/// Builds the statement from BillDeliveryAttachment.ALL with an empty filter, page 1 and a
		/// page size of 25.
		/// </summary>
		public static async Task<List<BillDeliveryAttachment>> GetBillDeliveryAttachments(int UserID, int actionType)
		{
			List<BillDeliveryAttachment> oItems;
			
				oItems = DTO.BillDeliveryAttachment(await V(Models.BillDeliveryAttachment.ALL(
					"", 1, 25)));

			return oItems; 
			
		}
		public static async Task<List<BillDeliveryAttachment>> GetBillDeliveryAttachments(int UserID, int actionType, string GetByFilter, string AddTopDelimitedOrderByFilter)
		{
			List<BillDeliveryAttachment> oItems;

				// GetByFilter must be the literal null in any case or text that Int32.TryParse
				// accepts: "null" and "42" pass, while "4a" throws. A null reference throws
				// NullReferenceException from ToLower.
				if (GetByFilter.ToLower() != "null")
				{ if (!Int32.TryParse(GetByFilter, out int recId)) throw new Exception("Invalid ID Filter supplied for retrieving records. Only integer supported."); }

				// The order-by text may be at most 250 characters, so 250 passes and 251 throws.
				// The literal null skips the length check.
				if (AddTopDelimitedOrderByFilter.ToLower() != "null" && AddTopDelimitedOrderByFilter.Length > 250)
				{ throw new Exception("Invalid orderby filter supplied"); }

			// The statement starts with "SecurityChecked = 0 and ", followed by the checked
			// GetByFilter, a comma and the SingleQuotesExceptNull result for the order-by text.
			// For example, GetByFilter "42" gives "SecurityChecked = 0 and 42, " followed by that
			// result.
			oItems = DTO.BillDeliveryAttachment(await V("SecurityChecked = 0 and " + GetByFilter + ", " + SingleQuotesExceptNull(AddTopDelimitedOrderByFilter))); 

			return oItems;
		}
		/// <summary>
		/// Passes the filter and the idFrom/idTo pair straight to BillDeliveryAttachment.ALL, with
		/// no check of GetByFilter here.
		/// </summary>
		public static async Task<List<BillDeliveryAttachment>> GetBillDeliveryAttachments(int UserID, int actionType, string GetByFilter, int idFrom, int idTo)
		{
			List<BillDeliveryAttachment> oItems;
			
				oItems = DTO.BillDeliveryAttachment(await V(Models.BillDeliveryAttachment.ALL(
					GetByFilter, idFrom, idTo)));
			
			return oItems;
		}
		public static async Task<List<BillDeliveryAttachment>> GetBillDeliveryAttachments(int UserID, int actionType, string GetByFilter, int RecordCount)
		{
			List<BillDeliveryAttachment> oItems;

			// The TOP count is formatted with the invariant culture. WHERE 1 = 0 matches no rows,
			// so the statement only defines the column names and types DTO.BillDeliveryAttachment
			// reads, each with a fixed placeholder value.
			oItems = DTO.BillDeliveryAttachment(await V(@"SELECT TOP " + RecordCount.ToString(CultureInfo.InvariantCulture) + @" CAST(0 AS integer) AS EntryID,'' AS BillDeliveryAttachmentName ,CAST(0 AS integer) AS SysRowVersion ,CAST(0 AS boolean) AS IsActive ,CAST(0 AS boolean) AS IsDeleted ,CAST('01/01/1980' AS DATE) AS CreatedOn ,CAST(0 AS integer) AS CreatedBy ,CAST('01/01/1980' AS DATE) AS UpdatedOn ,CAST(0 AS integer) AS UpdatedBy WHERE 1 = 0"));

			return oItems;
		}
		public static async Task<List<BillDeliveryAttachment>> GetBillDeliveryAttachments(int UserID, int actionType, string GetByFilter, int idFrom, int idTo, string AddOrderByFilter)
		{
			// IsFilterCondition must accept the order-by text before it is appended unchanged
			// after the ALL statement; rejected text throws before any query.
			if (!IsFilterCondition(AddOrderByFilter)) throw new Exception("Invalid filter");
			List<BillDeliveryAttachment> oItems;

			oItems = DTO.BillDeliveryAttachment(await V(Models.BillDeliveryAttachment.ALL(
				GetByFilter, idFrom, idTo) + AddOrderByFilter));

			return oItems;
		}
		
		public static async Task<List<BillDeliveryAttachment>> GetBillDeliveryAttachments(int UserID, int actionType, string GetByFilter, 
			string AddTopDelimitedOrderByFilter, int AddMaxRow, int idFrom, int idTo)
		{
			if (!IsFilterCondition(AddTopDelimitedOrderByFilter)) throw new Exception("Invalid filter");
			List<BillDeliveryAttachment> oItems;

				// Appends ORDER BY, then OFFSET 0 ROWS FETCH NEXT n ROWS ONLY, so at most
				// AddMaxRow rows come from the start of the ordered set. For example, AddMaxRow 10
				// with "EntryID DESC" returns up to the ten highest EntryIDs. T-SQL requires the
				// ORDER BY for OFFSET/FETCH.
				oItems = DTO.BillDeliveryAttachment(await V(Models.BillDeliveryAttachment.ALL(GetByFilter, idFrom, idTo) + " ORDER BY " + AddTopDelimitedOrderByFilter + " OFFSET 0 ROWS FETCH NEXT " + AddMaxRow.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY"));

			

			return oItems;
		}
		/// <summary>
		/// Reloads the attachment by EntryID and returns the stored row, not the caller's object.
		/// First it runs a concurrency check and, when another user is updating, an ownership
		/// check.
		/// </summary>
		public static async Task<BillDeliveryAttachment> GetBillDeliveryAttachment(int UserID, int actionType, 
			BillDeliveryAttachment entBillDeliveryAttachment)
		{
			List<BillDeliveryAttachment> oItems;
			BillDeliveryAttachment entStored;

			oItems = await BillDeliveryAttachment(entBillDeliveryAttachment.EntryID);

			// Anything other than exactly one row throws, whether the result is null, empty or
			// holds several rows for the same EntryID.
			if (oItems == null || oItems.Count != 1) throw new Exception("No Document found.");
			else entStored = oItems[0];

			// SysRowVersion acts as the optimistic concurrency token: if the stored version
			// differs from the one the caller loaded, the record has changed since then and the
			// call throws.
			if (entStored.SysRowVersion != entBillDeliveryAttachment.SysRowVersion) throw new Exception("Item was modified or deleted. Please refresh the page to relaod the data.");

			// The ownership check runs only when UpdatedBy and the stored CreatedBy both have
			// values and they differ. A creator editing their own record, or a missing id on
			// either side, goes straight to the return.
			if (entBillDeliveryAttachment.UpdatedBy.HasValue && 
				entStored.CreatedBy.HasValue && 
				entStored.CreatedBy.Value != entBillDeliveryAttachment.UpdatedBy.Value)
			{
				// A Config row whose Value equals the updater's id lets the update through without
				// the user lookups below.
				List<Config> oConfigs = await DTO.Config(string.Concat("WHERE entConfig.Value = '", entBillDeliveryAttachment.UpdatedBy.Value.ToString(), "'"));
                
				if (oConfigs == null || oConfigs.Count == 0)
				{
					// Looks up the session's user entry by the session's UserEntryID and
					// SessionID, with the stored creator as UserID and role and user type 1.
					List<UserData> oUserDataDetails = await DTO.UserData(string.Concat("Select entUserData.EntryID,entUserData.FullName FROM entUserData WHERE entUserData.EntryID=", GetSessionValue(Sessions.UserEntryID, ""), " and entUserData.SessionID='", GetSessionValue(Sessions.SessionID, ""),
						"'", 
						" and entUserData.UserID = ", entStored.CreatedBy.Value.ToString(), " and entUserData.RoleID = " + 1.ToString() + " and entUserData.UserTypeID = " + 1.ToString()));

					// Only an active, non-deleted match leads to the next check. When nothing
					// matches, no exception is raised and the stored row is returned.
					if (oUserDataDetails != null && oUserDataDetails.Count > 0 && oUserDataDetails[0].IsActive && !oUserDataDetails[0].IsDeleted)
					{
						DataTable oDataTable = await GetDTAsync(string.Concat("SELECT entUserData.FullName FROM entUserData,entRole,entUserType WHERE entUserData.EntryID=", entBillDeliveryAttachment.UpdatedBy.Value.ToString(), " and entRole.EntryID=entUserData.RoleID and entUserType.EntryID=entUserData.UserTypeID and entUserData.UserID = ", entStored.CreatedBy.Value.ToString() + ""), false, "", "");

						// The updater's FullName is fetched through joins to entRole and
						// entUserType. A missing table, no rows or an empty first cell refuses the
						// update.
						if (oDataTable == null || oDataTable.Rows.Count == 0 || oDataTable.Rows[0][0].ToString() == "")
							throw new Exception("Item was updated by another user. Please refresh the page to relaod the data.");
						else oDataTable = null;
					}
					oConfigs = null;
					oUserDataDetails = null;
				}
				else
				{
					oConfigs = null;
				}
			}
			return entStored;
		}

		/// <summary>
		/// Runs the same reload-and-compare as GetBillDeliveryAttachment, without the ownership
		/// check. Update uses it to get the stored values it compares against.
		/// </summary>
		public static async Task<BillDeliveryAttachmentType> GetBillDeliveryAttachmentType(BillDeliveryAttachmentType entBillDeliveryAttachmentType)
		{
			List<BillDeliveryAttachmentType> oItems = await BillDeliveryAttachmentType(entBillDeliveryAttachmentType.EntryID);

			if (oItems == null || oItems.Count != 1) throw new Exception("No Document found.");

			if (oItems[0].SysRowVersion != entBillDeliveryAttachmentType.SysRowVersion) throw new Exception("Item was modified or deleted. Please refresh the page to relaod the data.");

			return oItems[0];
		}

		/// <summary>
		/// Builds four strings in step: the column list, the values list, a SET-style list and an
		/// existence condition. Each piece starts with the two-character ", " (or the
		/// five-character " And " for the condition), which Substring(2) and Substring(5) strip at
		/// the end.
		/// </summary>
		public static async Task<List<BillDeliveryAttachmentType>> Insert(int UserID, BillDeliveryAttachmentType entBillDeliveryAttachmentType)
		{
			string strFields = "";
			string strFiledExpCRUD = "";
			string strValues = "";
			string sData = "";
			string sCRUD = "";

			await BusinessLogic.ValidateBeforePost(entBillDeliveryAttachmentType, CrudAction.Create);
		
					sData = valNull(entBillDeliveryAttachmentType.BillDeliveryAttachmentTypeName);
					// Only the type name goes into the condition, so the existence check looks for
					// a non-deleted row with the same name.
					sCRUD = string.Concat(sCRUD, " And Exists (Select 1 From BillDeliveryAttachmentType e Where e.IsDeleted = 0 And e.BillDeliveryAttachmentTypeName=", sData);
					strFields = string.Concat(strFields, ", BillDeliveryAttachmentTypeName");
					strFiledExpCRUD = string.Concat(strFiledExpCRUD, ", BillDeliveryAttachmentTypeName='", sData);
							strValues = string.Concat(strValues, ", '", sData);
					sData = valNull(entBillDeliveryAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
					strFields = string.Concat(strFields, ", IsRequired");
					strFiledExpCRUD = string.Concat(strFiledExpCRUD, ", IsRequired='", sData);
							strValues = string.Concat(strValues, ", '", sData);
					sData = valNull(entBillDeliveryAttachmentType.CreatedBy.ToString(), true);
					strFields = string.Concat(strFields, ", CreatedBy");
					strFiledExpCRUD = string.Concat(strFiledExpCRUD, ", CreatedBy='", sData);
							strValues = string.Concat(strValues, ", '", sData);
					sData = valNull(entBillDeliveryAttachmentType.CreatedOn.ToDateString());
					strFields = string.Concat(strFields, ", CreatedOn");
					strFiledExpCRUD = string.Concat(strFiledExpCRUD, ", CreatedOn='", sData);
							strValues = string.Concat(strValues, ", '", sData);
					// New rows always start with SysRowVersion 1, IsActive 1 and IsDeleted 0,
					// whatever the entity holds.
					sData = "1";
					strFields = string.Concat(strFields, ", SysRowVersion");
					strFiledExpCRUD = string.Concat(strFiledExpCRUD, ", SysRowVersion ='", sData);
							strValues = string.Concat(strValues, ", '", sData);
					sData = "1";
					strFields = string.Concat(strFields, ", IsActive");
					strFiledExpCRUD = string.Concat(strFiledExpCRUD, ", IsActive ='", sData);
							strValues = string.Concat(strValues, ", '", sData);
					sData = "0";
					strFields = string.Concat(strFields, ", IsDeleted");
					strFiledExpCRUD = string.Concat(strFiledExpCRUD, ", IsDeleted ='", sData);
							strValues = string.Concat(strValues, ", '", sData);
			// Substring(5) removes the leading " And " from the condition, and Replace turns each
			// "={" into "='{" before the condition reaches I.
			List<BillDeliveryAttachmentType> objEntities = DTO.BillDeliveryAttachmentType(await I("BillDeliveryAttachmentType", strFields.Substring(2), strValues.Substring(2), strFiledExpCRUD.Substring(2), sCRUD.Substring(5).Replace("={", "='{")));

			return objEntities;
		}
		/// <summary>
		/// Sends only changed columns. Each field is normalised by valNull on both the incoming and
		/// the stored entity, and goes into the SET list only when the two strings differ.
		/// </summary>
		public static async Task<List<BillDeliveryAttachmentType>> Update(int UserID, BillDeliveryAttachmentType entBillDeliveryAttachmentType)
		{
			string strFiledExpCRUD = "";
			string sData = "";
			string sData2 = "";
			string sCRUD = "";
            
					await BusinessLogic.ValidateBeforePost(entBillDeliveryAttachmentType, CrudAction.Edit);


			// Throws on a missing row or a SysRowVersion mismatch before anything is built, so a
			// stale edit never reaches K.
			var entBillDeliveryAttachmentTypeOld = await GetBillDeliveryAttachmentType(entBillDeliveryAttachmentType);

			// EntryID is the only key; Substring(5) later strips its leading " And ".
			sCRUD = string.Concat(sCRUD, " And EntryID=", valNull(entBillDeliveryAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true));
					sData = valNull(entBillDeliveryAttachmentType.BillDeliveryAttachmentTypeName);
					sData2 = valNull(entBillDeliveryAttachmentTypeOld.BillDeliveryAttachmentTypeName);
					if (sData != sData2) strFiledExpCRUD = string.Concat(strFiledExpCRUD, ", BillDeliveryAttachmentTypeName='", sData);
					sData = valNull(entBillDeliveryAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
					sData2 = valNull(entBillDeliveryAttachmentTypeOld.IsRequired.ToString(CultureInfo.InvariantCulture), true);
					if (sData != sData2) strFiledExpCRUD = string.Concat(strFiledExpCRUD, ", IsRequired='", sData);
					sData = valNull(entBillDeliveryAttachmentType.UpdatedBy.ToString(), true);
					sData2 = valNull(entBillDeliveryAttachmentTypeOld.UpdatedBy.ToString(), true);
					if (sData != sData2) strFiledExpCRUD = string.Concat(strFiledExpCRUD, ", UpdatedBy='", sData);
					sData = valNull(entBillDeliveryAttachmentType.UpdatedOn.ToDateString());
					sData2 = valNull(entBillDeliveryAttachmentTypeOld.UpdatedOn.ToDateString());
					if (sData != sData2) strFiledExpCRUD = string.Concat(strFiledExpCRUD, ", UpdatedOn='", sData);
					sData = valNull(entBillDeliveryAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
					sData2 = valNull(entBillDeliveryAttachmentTypeOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
					
					if (sData != sData2) strFiledExpCRUD = string.Concat(strFiledExpCRUD, ", IsDeleted='", sData);
					// With no differences it returns null rather than an empty list and issues no
					// update, so callers must handle null.
					if (strFiledExpCRUD == "") return null;
					List<BillDeliveryAttachmentType> objEntities = DTO.BillDeliveryAttachmentType(await K("BillDeliveryAttachmentType", strFiledExpCRUD.Substring(2), sCRUD.Substring(5).Replace("={", "='{")));
			return objEntities;
		}
   

		public static async Task<List<BillDeliveryAttachment>> BillDeliveryAttachment(int EntryID)
		{
			return DTO.BillDeliveryAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBillDeliveryAttachment] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
	}
}
