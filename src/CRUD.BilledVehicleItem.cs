/*
 * Reads BilledVehicleItem rows through several query shapes, checks that a caller's copy of one
 * row is current and editable, and inserts BilledVehicleItemSchedule rows. Each read builds SQL
 * text, or passes a parameter, runs it through Utils.V and hands the reader to
 * DTO.BilledVehicleItem, which maps it to a list. The single-row check reloads the row through the
 * EntryID overload and compares SysRowVersion. When the updater is not the creator, it also runs a
 * chain of Config, UserData and joined Config/Login lookups. The schedule insert builds four
 * parallel strings, each fragment starting with a separator, and trims those separators before
 * calling Utils.I.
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
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row only when Util still matches it. It throws when EntryID does not
        /// match exactly one row, or when SysRowVersion differs, so a stale copy is rejected before
        /// any permission lookup runs.
        /// </summary>
        public async static Task<BilledVehicleItem> BilledVehicleItem(BilledVehicleItem Util)
        {
            List<BilledVehicleItem> Current = await BilledVehicleItem(Util.EntryID);
            if (Current == null || Current.Count != 1) throw new Exception(ErpWeb.Resources.GlobalResource.NoRecordsFoundWithEntryID);
            BilledVehicleItem currentBilledVehicleItem = Current[0];
            if (currentBilledVehicleItem.SysRowVersion != Util.SysRowVersion) throw new Exception(ErpWeb.Resources.GlobalResource.RowVersionNeedsRefresh);
            // Permission lookups run only when UpdatedBy and the stored CreatedBy both have values
            // and differ. A user editing their own row, or a row with no creator, passes straight
            // through.
            if (Util.UpdatedBy.HasValue && currentBilledVehicleItem.CreatedBy.HasValue && currentBilledVehicleItem.CreatedBy.Value != Util.UpdatedBy.Value)
            {
                List<Config> cfg = await DTO.Config("SELECT IsCreator FROM Config WHERE EntryID = " + Util.UpdatedBy.Value.ToString() + " AND type = 1");
                // Any type 1 Config row found for the updater ends the checks. Only when none
                // exists does the code go on to look up the creator's user record.
                if (cfg == null || cfg.Count == 0)
                {
                    List<UserData> lstUsers = await DTO.UserData("EXEC sp_cr_UserData @UserFilterVal = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionIDFilterVal = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @ShiftsOnly = 1, @UserID = " + currentBilledVehicleItem.CreatedBy.Value.ToString() + ", @Active = " + 1.ToString() + ", @Deleted = " + 0.ToString());
                    // The joined query runs only when the creator comes back active and not
                    // deleted. A missing, inactive or deleted creator skips it, and the row is
                    // returned.
                    if (lstUsers != null && lstUsers.Count > 0 && lstUsers[0].IsActive && !lstUsers[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("SELECT ch.IsCreator FROM Config ch INNER JOIN Login lo ON lo.EntryID = ch.CreatedBy AND lo.cmpid = 1 AND IsCreator = 1 WHERE ch.EntryID = " + Util.UpdatedBy.Value.ToString() + " AND ch.type = 1 AND ch.CreatedBy = " + currentBilledVehicleItem.CreatedBy.Value.ToString() + " ");
                        // The update is refused when the join returns no row or its first cell
                        // reads "0". A row whose IsCreator is 1 lets it through.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception(ErpWeb.Resources.GlobalResource.LogedUserNotValid);
                        }
                        dt = null;
                    }
                    lstUsers = null;
                }
                cfg = null;
            }
            return currentBilledVehicleItem;
        }

        /// <summary>
        /// Loads the first page with the default page number and page size, passing an empty select
        /// argument to ALL.
        /// </summary>
        public async static Task<List<BilledVehicleItem>> BilledVehicleItem()
        {
            return DTO.BilledVehicleItem(await Utils.V(Models.BilledVehicleItem.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// EntryID goes in as a SqlParameter rather than as text. The check at the top of this
        /// class relies on this lookup returning exactly one row.
        /// </summary>
        public async static Task<List<BilledVehicleItem>> BilledVehicleItem(int EntryID)
        {
            return DTO.BilledVehicleItem(await Utils.V("SELECT * FROM BilledVehicleItem WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        /// <summary>
        /// The key is formatted with the invariant culture, so the SQL receives a plain digit
        /// string such as 42.
        /// </summary>
        public async static Task<List<BilledVehicleItem>> BilledVehicleItemByBilledVehicleFK(int BilledVehicleFK)
        {
            return DTO.BilledVehicleItem(await Utils.V("SELECT * FROM BilledVehicleItem WHERE BilledVehicleFK = " + BilledVehicleFK.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<BilledVehicleItem>> BilledVehicleItemFilter(string EntryID, string BilledVehicleFK, string BilledVehicleItemFK, string PostingChartFK, string CreatedOn, string CreatedBy)
        {
            int intVal;
            DateTime dateVal;
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out intVal)) throw new Exception("Invalid EntryID filter value.");
            if (BilledVehicleFK.ToLower() != "null" && !int.TryParse(BilledVehicleFK, out intVal)) throw new Exception("Invalid BilledVehicleFK filter value.");
            if (BilledVehicleItemFK.ToLower() != "null" && !int.TryParse(BilledVehicleItemFK, out intVal)) throw new Exception("Invalid BilledVehicleItemFK filter value.");
            if (PostingChartFK.ToLower() != "null" && !int.TryParse(PostingChartFK, out intVal)) throw new Exception("Invalid PostingChartFK filter value.");
            if (CreatedOn.ToLower() != "null" && !DateTime.TryParse(CreatedOn, out dateVal)) throw new Exception("Invalid CreatedOn filter value.");
            if (CreatedBy.ToLower() != "null" && !int.TryParse(CreatedBy, out intVal)) throw new Exception("Invalid CreatedBy filter value.");
            // Only CreatedOn goes through SingleQuotesExceptNull, because it is the one
            // non-numeric filter. The integer filters are inserted exactly as the caller typed
            // them.
            return DTO.BilledVehicleItem(await Utils.V("EXEC sp_cr_BilledVehicleItem @EntryIDFilterVal = " + EntryID + ", @BilledVehicleFKFilterVal = " + BilledVehicleFK + ", @BilledVehicleItemFKFilterVal = " + BilledVehicleItemFK + ", @PostingChartFKFilterVal = " + PostingChartFK + ", @CreatedOnFilterVal = " + Utils.SingleQuotesExceptNull(CreatedOn) + ", @CreatedByFilterVal = " + CreatedBy + " "));
        }

        public async static Task<List<BilledVehicleItem>> BilledVehicleItem(string Select, int index, int count)
        {
            return DTO.BilledVehicleItem(await Utils.V(Models.BilledVehicleItem.ALL(Select, index, count)));
        }

        /// <summary>
        /// fieldName must pass IsColumnName before it is placed after WHERE. fieldValue is
        /// formatted invariantly, so "TypeFK", 3 appends " WHERE TypeFK = 3".
        /// </summary>
        public async static Task<List<BilledVehicleItem>> BilledVehicleItem(string select, string fieldName, int fieldValue, int index, int count)
        {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            return DTO.BilledVehicleItem(await Utils.V(Models.BilledVehicleItem.ALL(select, index, count) + " WHERE " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// whereClause is appended directly after ALL's output with no space added, so it must
        /// carry its own leading space and keyword. It must also pass IsFilterCondition first.
        /// </summary>
        public async static Task<List<BilledVehicleItem>> BilledVehicleItem(string select, int index, int count, string whereClause)
        {
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            return DTO.BilledVehicleItem(await Utils.V(Models.BilledVehicleItem.ALL(select, index, count) + whereClause));
        }
		
        /// <summary>
        /// Validates Util for Create, then walks the columns in a fixed order. Each column adds its
        /// name to StrSql1, its value to StrSql2 and "name = value" to stringSql. Key columns also
        /// add " AND name = value" to valToSql, which Utils.I receives as the condition.
        /// </summary>
        public async static Task<List<BilledVehicleItemSchedule>> InertBilledVehicleItemSchedule(BilledVehicleItemSchedule Util)
        {
			await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(Util, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
			
			String StrSql1 = "";
			String StrSql2 = "";
			String valToSql = "";
			String stringVal = "";
			String stringSql = "";
			
			// BilledVehicleFK, BilledVehicleItemFK, BillYear and BillMonth make up the condition.
			// Amount, PostingChartFK, Notes and the audit columns are only inserted and assigned.
			stringVal = Utils.valNull(Util.BilledVehicleFK.ToString(CultureInfo.InvariantCulture), true);
			valToSql += " AND BilledVehicleFK = " + stringVal;
			StrSql1 += ", BilledVehicleFK";
			StrSql2 += ", " + stringVal;
			stringSql += ", BilledVehicleFK = " + stringVal;
			
			stringVal = Utils.valNull(Util.BilledVehicleItemFK.ToString(CultureInfo.InvariantCulture), true);
			valToSql += " AND BilledVehicleItemFK = " + stringVal;
			StrSql1 += ", BilledVehicleItemFK";
			StrSql2 += ", " + stringVal;
			stringSql += ", BilledVehicleItemFK = " + stringVal;
			
			// Invariant formatting keeps the decimal separator a dot, so 12.5 is written as 12.5
			// whatever the server culture is.
			stringVal = Utils.valNull(Convert.ToString(Util.Amount, CultureInfo.InvariantCulture), true);
			StrSql1 += ", Amount";
			StrSql2 += ", " + stringVal;
			stringSql += ", Amount = " + stringVal;
			
			stringVal = Utils.valNull(Util.BillYear.ToString(CultureInfo.InvariantCulture), true);
			valToSql += " AND BillYear = " + stringVal;
			StrSql1 += ", BillYear";
			StrSql2 += ", " + stringVal;
			stringSql += ", BillYear = " + stringVal;
			
			stringVal = Utils.valNull(Util.BillMonth.ToString(CultureInfo.InvariantCulture), true);
			valToSql += " AND BillMonth = " + stringVal;
			StrSql1 += ", BillMonth";
			StrSql2 += ", " + stringVal;
			stringSql += ", BillMonth = " + stringVal;
			
			stringVal = Utils.valNull(Convert.ToString(Util.PostingChartFK), true);
			StrSql1 += ", PostingChartFK";
			StrSql2 += ", " + stringVal;
			stringSql += ", PostingChartFK = " + stringVal;
			
			// Notes and CreatedOn are passed to valNull without the second argument that the
			// numeric columns use.
			stringVal = Utils.valNull(Convert.ToString(Util.Notes));
			StrSql1 += ", Notes";
			StrSql2 += ", " + stringVal;
			stringSql += ", Notes = " + stringVal;
			
			stringVal = Utils.valNull(Convert.ToString(Util.CreatedBy), true);
			StrSql1 += ", CreatedBy";
			StrSql2 += ", " + stringVal;
			stringSql += ", CreatedBy = " + stringVal;
			
			stringVal = Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Util.CreatedOn));
			StrSql1 += ", CreatedOn";
			StrSql2 += ", " + stringVal;
			stringSql += ", CreatedOn = " + stringVal;
			
			// CreatedIPAddress and CreatedMacAddress are always written as SQL null, and CompanyFK
			// as 0, whatever Util holds.
			stringVal = "null";
			StrSql1 += ", CreatedIPAddress";
			StrSql2 += ", " + stringVal;
			stringSql += ", CreatedIPAddress = " + stringVal;
			
			stringVal = "null";
			StrSql1 += ", CreatedMacAddress";
			StrSql2 += ", " + stringVal;
			stringSql += ", CreatedMacAddress = " + stringVal;
			
			stringVal = "0";
			StrSql1 += ", CompanyFK";
			StrSql2 += ", " + stringVal;
			stringSql += ", CompanyFK = " + stringVal;

			// Substring(2) drops the leading ", " from each list, and Substring(5) drops the
			// leading " AND " from the condition. With BilledVehicleFK 7, the condition starts
			// "BilledVehicleFK = 7 AND BilledVehicleItemFK = ...". Any dots in the condition are
			// turned into underscores.
			SqlDataReader info = await Utils.I("BilledVehicleItemSchedule", StrSql1.Substring(2), StrSql2.Substring(2), stringSql.Substring(2), valToSql.Substring(5).Replace(".", "_"));
            return DTO.BilledVehicleItemSchedule(info);
        }
    }
}
