/*
 * Static read and update helpers for ApplicationSubmitted records, part of the CRUD partial class.
 * Each overload builds SQL text, either written here or produced by the model's ALL and PKById
 * builders. It runs that text through Utils.V and maps the rows with DTO.ApplicationSubmitted.
 * UpdateApplicationSubmitted writes nothing. It reloads the stored row by EntryID and rejects the
 * call when the SysRowVersion differs. It then decides whether a user other than the creator may
 * change the record, and returns the stored values when no check throws.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	public partial class CRUD {

		//--Crud_ApplicationSubmitted Begin--
		public static async Task<List<ApplicationSubmitted>> ApplicationSubmitted()
		{
			//--Don't add code at this layer, add it to services-Classlibrary-Crud_ApplicationSubmitted class
			return DTO.ApplicationSubmitted(await Utils.V(ErpWeb.Services.Models.ApplicationSubmitted.ALL("",1,25)));
		}

		 /// <summary>
		 /// The id is formatted with the invariant culture, so it always becomes plain digits.
		 /// UpdateApplicationSubmitted calls this overload and rejects any result that is not
		 /// exactly one row.
		 /// </summary>
		 public static async Task<List<ApplicationSubmitted>> ApplicationSubmitted(int id)
		{
			//--Don't add code at this layer, add it to services-Classlibrary-Crud_ApplicationSubmitted class
			return DTO.ApplicationSubmitted(await Utils.V("select * from applicationsubmitted where id =" + id.ToString(CultureInfo.InvariantCulture)));
		} 
		public static async Task<List<ApplicationSubmitted>> ApplicationSubmitted(string firstFK, string secondFK, string onDate)
		{
			int tmpInt;
			DateTime tmpDate;
			// Each argument must be either the word null, in any case, or a value that parses. For
			// example, firstFK "Null" passes because ToLower turns it into "null", while "abc"
			// throws before any query runs.
			if (firstFK.ToLower() != "null" && !int.TryParse(firstFK, out tmpInt))
			{
				throw (new System.Exception("First parameter doesn't contain a valid integer"));
			}
			if (secondFK.ToLower() != "null" && !int.TryParse(secondFK, out tmpInt))
			{
				throw (new System.Exception("Second parameter doesn't contain a valid integer"));
			}
			if (onDate.ToLower() != "null" && !DateTime.TryParse(onDate, out tmpDate))
			{
				throw (new System.Exception("Third parameter doesn't contain a valid date"));
			}
			// The two integer arguments are inserted unquoted, so "null" reaches the stored
			// procedure as SQL NULL. Only the date goes through Utils.SingleQuotesExceptNull.
			return DTO.ApplicationSubmitted(await Utils.V("exec [SPG_ApplicationSubmitted] @First_FK = " + firstFK + ", @Second_FK = " + secondFK + ", @OnDate = " + Utils.SingleQuotesExceptNull(onDate)));
		}

		public static async Task<List<ApplicationSubmitted>> ApplicationSubmitted(string vals, int Page, int Rows)
		{
				return DTO.ApplicationSubmitted(await Utils.V(ErpWeb.Services.Models.ApplicationSubmitted.ALL(vals, Page, Rows)));
		}

		public static async Task<List<ApplicationSubmitted>> ApplicationSubmitted(string vals, string column, int value, int Page, int Rows)    
		{
				// SqlCommandBuilder.QuoteIdentifier wraps the column in square brackets and
				// doubles any closing bracket, so the text is read as a column name.
				string quotedColumn;
				using (SqlCommandBuilder builder = new SqlCommandBuilder())
				{
					quotedColumn = builder.QuoteIdentifier(column);
				}
				// The extra filter starts with "and", so it depends on the ALL output ending where
				// another condition can follow.
				return DTO.ApplicationSubmitted(await Utils.V(ErpWeb.Services.Models.ApplicationSubmitted.ALL(vals, Page, Rows) + " and t0." + quotedColumn + " = " + value.ToString(CultureInfo.InvariantCulture)));
		}

		public static async Task<List<ApplicationSubmitted>> ApplicationSubmitted(string vals, int Page, int Rows, string specialCondition)    
		{
				// specialCondition is appended verbatim only after IsFilterCondition accepts it.
				// Otherwise an exception is thrown before Utils.V is called.
				if (!IsFilterCondition(specialCondition)) throw new Exception("Invalid filter");
				return DTO.ApplicationSubmitted(await Utils.V(ErpWeb.Services.Models.ApplicationSubmitted.ALL(vals, Page, Rows) + specialCondition));
		}
		public static async Task<List<ApplicationSubmitted>> ApplicationSubmitted_GET(int id, string vals)
		{

			//--Don't add code at this layer, add it to services-Classlibrary-Crud_ApplicationSubmitted class
			return DTO.ApplicationSubmitted(await Utils.V(ErpWeb.Services.Models.ApplicationSubmitted.PKById(vals, id) + ";"));
		}

        /// <summary>
        /// Returns the previously stored row, not vals, so callers get the values as they were
        /// before the update.
        /// </summary>
        public static async Task<ApplicationSubmitted> UpdateApplicationSubmitted(ApplicationSubmitted vals)
        {
            List<ApplicationSubmitted> PrevList = (await CRUD.ApplicationSubmitted(vals.EntryID));
                if (PrevList == null || PrevList.Count != 1)
                {
                    throw (new System.Exception("Update aborted! Record not found"));
                }
            ApplicationSubmitted PrevVals = PrevList[0];
                // Optimistic concurrency: a different row version means the record was saved after
                // the caller loaded it.
                if (PrevVals.SysRowVersion != vals.SysRowVersion)
                {
                    throw (new System.Exception("Update aborted! Another user already changed this record"));
                }
                // The ownership checks only run when both the updater and the creator are known
                // and are different users. In every other case the method returns without them.
                if(vals.UpdatedBy.HasValue && PrevVals.CreatedBy.HasValue)
                { 
                if(PrevVals.CreatedBy.Value != vals.UpdatedBy.Value)
                { 
                // A config row named UsersCanModifyOwnRecords followed by the updater's id, such
                // as UsersCanModifyOwnRecords12 for user 12, skips the admin check entirely.
                List<Config> configs = (await DTO.Config("select * from config where [name] = 'UsersCanModifyOwnRecords" + vals.UpdatedBy.Value.ToString() + "'"));
                if (configs == null || configs.Count == 0)
                { 
                //--Check user Admin
                List<UserData> userData = await DTO.UserData("exec [SPG_userData] @UserEntry_FK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionEntry_FK = " + Utils.GetSessionValue(Sessions.SessionID) + ", @UserEntry_FK_Owner = " + PrevVals.CreatedBy.Value.ToString() + ", @UserEntry_FK_UserGroupHasUser = " + 1.ToString() + ", @ApplyWhoCanPreview_In_usergrouphasuser = " + 1.ToString());
                // The admin query only runs when the user data lookup returns a first row that is
                // active and not deleted. Otherwise no permission error is raised.
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    // Looks for an Admin authorization granted through a user group that contains
                    // both the updater and the record's creator.
                    System.Data.DataTable dt = await Utils.GetDTAsync(@"SELECT ua.Admin 
                                          from vClientWebUserAuthorization ua 
                                          inner join vReferenceField r on ua.ReferenceField_FK = r.EntryID 
                                          inner join vUserGroupHasUser g1 on g1.UserGroup_FK = ua.UserGroup_FK 
                                          inner join vUserGroupHasUser g2 on g1.UserGroup_FK = g2.UserGroup_FK 
                                          where r.ReferenceTable_FK = 22 
                                            and g1.UserEntry_FK = " + vals.UpdatedBy.Value.ToString() + @" 
                                            and g2.UserEntry_FK = " + PrevVals.CreatedBy.Value.ToString() + @"
                                            and ua.Admin = 1", false); //Referencetable 22 = ApplicationSubmitted

                    // If no row matches, the updater is not treated as an admin, and the update is
                    // refused.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "'False'") //Admin
                        {
                        throw (new System.Exception("AUTHORIZATION ERROR: You don't have permission to update ApplicationSubmitted created by another user"));
                    }
                }
                }

                }
                }    

			return PrevVals;
			
		}

		 
	    

		//--Crud_ApplicationSubmitted End--
	}
}
