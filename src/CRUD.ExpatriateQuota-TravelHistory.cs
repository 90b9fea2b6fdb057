/*
 * Provides ExpatriateQuota reads, a pre-update check for ExpatriateQuota, and creation of
 * TravelHistory rows, all within the partial CRUD class. Reads build SQL text, run it through
 * Utils.V and map the reader with DTO.ExpatriateQuota. The check overload loads the stored row by
 * EntryID and compares SysRowVersion. When updater and creator differ, it consults employee, user
 * and config data. CreateTravelHistory validates the entry, builds parallel field, value, update
 * and uniqueness fragments, and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		//GETTERS--------------------------------------
		//Check ExpatriateQuota before update
		public async static Task<ExpatriateQuota> ExpatriateQuota(ExpatriateQuota Entry)
		{
			// Uses the EntryID overload below, which splices the id as an invariant-culture
			// number.
			List<ExpatriateQuota> li = await CRUD.ExpatriateQuota(Entry.EntryID);
			// Zero rows, several rows or a null list all throw before the version check.
			if (li == null || li.Count != 1) { throw new Exception("Error loading ExpatriateQuota Entry"); }
			ExpatriateQuota expatriateQuota = li[0];

			if (expatriateQuota.SysRowVersion != Entry.SysRowVersion) { throw new Exception("Conflict, the ExpatriateQuota was modified before your request"); } //check update time

			// The extra checks run only when UpdatedBy is set, the stored CreatedBy is set, and
			// the two differ. Otherwise the stored row is returned directly.
			if (Entry.UpdatedBy.HasValue && expatriateQuota.CreatedBy.HasValue && expatriateQuota.CreatedBy.Value != Entry.UpdatedBy.Value)
			{
				//update people of different company
				List<Config> li2 = await DTO.Config("SELECT e.EmployerFK " +
											   "FROM employee AS e " +
											   "WHERE e.EntryID = " + Entry.UpdatedBy.Value.ToString());

				// Any employee row found for the updater's EntryID returns the stored row at once,
				// skipping the user and config checks.
				if (li2 != null && li2.Count > 0) { return expatriateQuota; }

				// DTO.UserData receives a fragment that starts with " AND", built from session
				// values that default to the text "null", plus the creator id.
				List<UserData> userdata = await DTO.UserData(" AND b.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND b.SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " AND a.EntryID = " + expatriateQuota.CreatedBy.Value.ToString() + " AND u.EmployerFK = " + 1.ToString() + " AND batum.EmployerFK = " + 1.ToString());

				// The config check runs only for an active, not-deleted user. An empty or inactive
				// result leaves the method to return the stored row.
				if (userdata != null && userdata.Count > 0 && userdata[0].IsActive && !userdata[0].IsDeleted)
				{
					DataTable dt = await Utils.GetDTAsync("SELECT b.DefaultValue" +
									" FROM employee AS u " +
									" LEFT JOIN config AS b " +
									" ON b.ConfigName='EmployerFK' AND b.DefaultValue='' "
									+ "WHERE u.EntryID = " + Entry.UpdatedBy.Value.ToString() + " AND u.EmployerFK = " + expatriateQuota.CreatedBy.Value.ToString());

					// No table, no rows, or an empty first cell rejects the update.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "") { throw new Exception("Update not allow for this user"); }; //UNAUTHORIZED
					dt = null;
				}
				li2 = null;
				userdata = null;
			}
			return expatriateQuota;
		}

		//Get ExpatriateQuota withoutfilter
		public static async Task<List<ExpatriateQuota>> ExpatriateQuota()
		{
			// Default listing: empty filter with the default page number and page size.
			System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.ExpatriateQuota.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.ExpatriateQuota(reader);
		}

		//Get ExpatriateQuota by EntryID
		public static async Task<List<ExpatriateQuota>> ExpatriateQuota(int EntryID)
		{
			System.Data.SqlClient.SqlDataReader reader = await Utils.V("SELECT * FROM dbo.tbExpatriateQuota c WHERE 1=1 AND c.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.ExpatriateQuota(reader);
		}

		//Get ExpatriateQuota by Page filter
		public static async Task<List<ExpatriateQuota>> ExpatriateQuota(string Filter, int CurrentPageIndex, int Length)
		{
			System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.ExpatriateQuota.ALL(Filter, CurrentPageIndex, Length));
			return DTO.ExpatriateQuota(reader);
		}

		//Get ExpatriateQuota by filter and employerfk
		public static async Task<List<ExpatriateQuota>> ExpatriateQuota(string Filter, string Alias, int EmployerFK, int CurrentPageIndex, int Length)
		{
			// Alias must pass IsFilterCondition because it is used as a table prefix. For example,
			// Alias "q" with EmployerFK 5 appends " AND q.EmployerFK = 5".
			if (!IsFilterCondition(Alias)) throw new Exception("Invalid filter");
			System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.ExpatriateQuota.ALL(Filter, CurrentPageIndex, Length) + " AND " + Alias + ".EmployerFK = " + EmployerFK.ToString(CultureInfo.InvariantCulture));
			return DTO.ExpatriateQuota(reader);
		}

		//Get ExpatriateQuota by QuotaNumber and PassportNo
		public static async Task<List<ExpatriateQuota>> ExpatriateQuotaByQuotaNumberAndPassportNo(string QuotaNumber, string PassportNo)
		{
			// The text "null", in any letter case, turns into an IS NULL test. Otherwise
			// QuotaNumber must parse as an int and PassportNo as a DateTime, or the method throws.
			if (QuotaNumber.ToLower() != "null" && !int.TryParse(QuotaNumber, out _))
			{
				throw new Exception("Invalid Format QuotaNumber");
			}
			if (PassportNo.ToLower() != "null" && !DateTime.TryParse(PassportNo, out _))
			{
				throw new Exception("Invalid Format PassportNo");
			}
			// QuotaNumber is spliced unquoted, while PassportNo is wrapped by
			// SingleQuotesExceptNull.
			System.Data.SqlClient.SqlDataReader reader = await Utils.V("SELECT * FROM dbo.tbExpatriateQuota n WHERE 1=1 AND n.\"nav_No.\"" + (QuotaNumber.ToLower() == "null" ? " IS NULL" : " = " + QuotaNumber) + " AND p.PassportNo" + (PassportNo.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(PassportNo)));
			return DTO.ExpatriateQuota(reader);
		}

		//Get ExpatriateQuota for grouped fields by filter, fields
		public static async Task<List<ExpatriateQuota>> ExpatriateQuotaGroupedField(string Filter, int CurrentPageIndex, int Length, string Fields)
		{
			// Fields is appended straight after the ALL query text, so it is checked with
			// IsFilterCondition first.
			if (!IsFilterCondition(Fields)) throw new Exception("Invalid filter");
			System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.ExpatriateQuota.ALL(Filter, CurrentPageIndex, Length) + Fields);
			return DTO.ExpatriateQuota(reader);
		}

		//Create TravelHistory
		public static async Task<List<TravelHistory>> CreateTravelHistory(TravelHistory Entry)
		{
			// Validation runs before any text is built, so a rejected entry never reaches Utils.I.
			await BusinessLogic.ValidateBeforePost(Entry, Utils.CrudAction.Create);

			string fields = "";
			string uniqueFilter = "";
			string value = "";
			string values = "";
			string updates = "";

			// The first four columns (NoncorporateFK, DepartureTownFK, DestinationTownFK and
			// DapartureDate) also feed uniqueFilter. The remaining columns only go into fields,
			// values and updates.
			value = Utils.valNull(Entry.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
			uniqueFilter += " AND NoncorporateFK = " + value;
			values += ", " + value;
			fields += ", NoncorporateFK";
			updates += ", NoncorporateFK = " + value;

			value = Utils.valNull(Entry.DepartureTownFK.ToString(CultureInfo.InvariantCulture), true);
			uniqueFilter += " AND DepartureTownFK = " + value;
			values += ", " + value;
			fields += ", DepartureTownFK";
			updates += ", DepartureTownFK = " + value;

			value = Utils.valNull(Entry.DestinationTownFK.ToString(CultureInfo.InvariantCulture), true);
			uniqueFilter += " AND DestinationTownFK = " + value;
			values += ", " + value;
			fields += ", DestinationTownFK";
			updates += ", DestinationTownFK = " + value;

			value = Utils.valNull(Utils.ToDateString(Entry.DapartureDate));
			uniqueFilter += " AND DapartureDate = " + value;
			values += ", " + value;
			fields += ", DapartureDate";
			updates += ", DapartureDate = " + value;

			value = Utils.valNull(Utils.ToDateString(Entry.ArrivalDate));
			values += ", " + value;
			fields += ", ArrivalDate";
			updates += ", ArrivalDate = " + value;

			value = Utils.valNull(Entry.TransporterFK.ToString(), true);
			values += ", " + value;
			fields += ", TransporterFK";
			updates += ", TransporterFK = " + value;

			value = Utils.valNull(Entry.TransporterTripRef);
			values += ", " + value;
			fields += ", TransporterTripRef";
			updates += ", TransporterTripRef = " + value;

			value = Utils.valNull(Entry.EmployerFK.ToString(), true);
			values += ", " + value;
			fields += ", EmployerFK";
			updates += ", EmployerFK = " + value;

			value = Utils.valNull(Entry.TravellingPassport.ToString(), true);
			values += ", " + value;
			fields += ", TravellingPassport";
			updates += ", TravellingPassport = " + value;

			value = Utils.valNull(Entry.DepartureResidence.ToString(), true);
			values += ", " + value;
			fields += ", DepartureResidence";
			updates += ", DepartureResidence = " + value;

			value = Utils.valNull(Entry.DestinationResidence.ToString(), true);
			values += ", " + value;
			fields += ", DestinationResidence";
			updates += ", DestinationResidence = " + value;

			value = Utils.valNull(Entry.ExpatriateQuotaFK.ToString(), true);
			values += ", " + value;
			fields += ", ExpatriateQuotaFK";
			updates += ", ExpatriateQuotaFK = " + value;

			value = Utils.valNull(Entry.CreatedBy.ToString(), true);
			values += ", " + value;
			fields += ", CreatedBy";
			updates += ", CreatedBy = " + value;

			value = Utils.valNull(Utils.ToDateString(Entry.CreatedOn));
			values += ", " + value;
			fields += ", CreatedOn";
			updates += ", CreatedOn = " + value;

			// A new row always gets null UpdatedBy and UpdatedOn and IsDeleted 0, whatever the
			// entry carries.
			value = "null";
			values += ", " + value;
			fields += ", UpdatedBy";
			updates += ", UpdatedBy = " + value;

			value = "null";
			values += ", " + value;
			fields += ", UpdatedOn";
			updates += ", UpdatedOn = " + value;

			value = "0";
			values += ", " + value;
			fields += ", IsDeleted";
			updates += ", IsDeleted = " + value;

			// Substring(2) strips the leading ", " and Substring(5) strips the leading " AND ".
			// The replace turns any "= null" into "IS NULL", so a null key such as
			// "DepartureTownFK = null" becomes "DepartureTownFK IS NULL".
			System.Data.SqlClient.SqlDataReader reader = await Utils.I("travelhistory", fields.Substring(2), values.Substring(2), updates.Substring(2), uniqueFilter.Substring(5).Replace("= null", "IS NULL"));
			return DTO.TravelHistory(reader);
		}
	}
}
