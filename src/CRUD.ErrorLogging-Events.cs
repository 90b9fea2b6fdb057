/*
 * Reads ErrorLogging rows, and creates, edits, deletes and loads Events rows, by building SQL text
 * and passing it to the Utils helpers. Each reader that comes back is turned into a typed list by
 * the matching DTO method. Every write first awaits BusinessLogic.ValidateBeforePost with its
 * action. Edit and Delete then call Get, which must succeed before any SQL is built, so a stale
 * row version or a refused cross-user edit stops the write. Get loads the stored row through the
 * Events(int) overload, which is the only query here that binds its value as a SqlParameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		/// <summary>
		/// Passes the search text and row bounds straight to ErrorLogging.ALL and gives the
		/// resulting SQL to Utils.V, with no sort or extra filter.
		/// </summary>
		public static async Task<List<ErrorLogging>> ErrorLogging(string Searchtext, int StartRow, int EndRows)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ErrorLogging.ALL(Searchtext, StartRow, EndRows)); 
            return DTO.ErrorLogging(dr);
        }

        /// <summary>
        /// Only letters, digits, whitespace, underscore, comma, dot and square brackets may appear
        /// in OrderBy; any other character throws ArgumentException before SQL is built. A null
        /// OrderBy skips the check and concatenates as empty. Example: OrderBy "CreatedOn" with
        /// OrderIn 1 appends " Order By CreatedOn 1".
        /// </summary>
        public static async Task<List<ErrorLogging>> ErrorLogging(string Searchtext, string OrderBy, int OrderIn, int StartRow, int EndRows)
        {
            if (OrderBy != null && OrderBy.Any(c => !(char.IsLetterOrDigit(c) || char.IsWhiteSpace(c) || c == '_' || c == ',' || c == '.' || c == '[' || c == ']')))
                throw new ArgumentException("Invalid sort column.", "OrderBy");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ErrorLogging.ALL(Searchtext, StartRow, EndRows)
                + " Order By " + OrderBy + " " + OrderIn.ToString(CultureInfo.InvariantCulture));
            return DTO.ErrorLogging(dr);
        }

        /// <summary>
        /// The last argument is appended directly after the ALL text with no separator, so it must
        /// carry its own leading space and keyword. If IsFilterCondition rejects it, an Exception
        /// "Invalid filter" is thrown.
        /// </summary>
        public static async Task<List<ErrorLogging>> ErrorLogging(string Searchtext, int StartRow, int EndRows, string OrderBy) 
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ErrorLogging.ALL(Searchtext, StartRow, EndRows) + OrderBy);
            return DTO.ErrorLogging(dr);
        }

        public static async Task<List<Events>> Create(Events Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Create);
            // Four strings grow side by side: vals holds values, cols column names, converted
            // "column =value" pairs and updatecolconditions the match condition. Each piece starts
            // with a separator that is trimmed just before the call.
            string cols = "",vals="",converted="",val="",updatecolconditions="";
			val = Utils.valNull(Record.EventName);
            vals = vals + ", " + val;
            // EventName is the only column placed in the match condition.
            updatecolconditions = updatecolconditions+ " and EventName = "+val;
            cols += ", EventName";
            // Only EventName's value gets the N prefix in the assignment list.
            converted = converted + ", EventName =N" + val;            
            val = Utils.valNull(Record.CreatedBy.ToString(), true);
            vals = vals + ", " + val  ;
            cols += ", CreatedBy";
            converted = converted + ", CreatedBy =" + val;            
            val = Utils.valNull(Utils.ToDateString(Record.CreatedOn));
            vals = vals + ", " + val;
            cols += ", CreatedOn";
            converted = converted + ", CreatedOn =" + val;            
            // On create, UpdatedBy and UpdatedOn are written as SQL null and IsDeleted as 0,
            // whatever the record holds.
            val = "null";
            vals = vals + ", " + val  ;
            cols += ", UpdatedBy";
            converted = converted + ", UpdatedBy =" + val;            
            val = "null";
            vals = vals + ", " + val  ;
            cols += ", UpdatedOn";
            converted = converted + ", UpdatedOn =" + val;            
            val = "0";
            vals = vals + ", " + val  ;
            cols += ", IsDeleted";
            converted = converted + ", IsDeleted =" + val;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and "; the
            // Replace then turns " =" into ";=". Example: " and EventName = X" becomes
            // "EventName;= X".
            SqlDataReader dr = await Utils.I(ErpWeb.Services.Models.Events.SqlPK, cols.Substring(2), vals.Substring(2), converted.Substring(2), updatecolconditions.Substring(5).Replace(" =",";=")); 
            return DTO.Events(dr);
        }

        public static async Task<List<Events>> Edit(Events Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Edit); 
            string updatecols="",condition="",valnew="",valold="";
            // Get throws on a missing row, a row-version mismatch or a refused cross-user edit, so
            // nothing below runs in those cases; its result is the stored row used for comparison.
            Events before = await Get(Record);
            valnew = Utils.valNull(Record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + " and EntryID = " + valnew;
			valnew = Utils.valNull(Record.EventName);
            valold = Utils.valNull(before.EventName);
            // New and stored values are formatted the same way, and only fields that differ enter
            // updatecols. CreatedBy and CreatedOn are never compared, so an edit leaves them as
            // stored.
            if (valnew!=valold)
				updatecols = updatecols + ", EventName =N" + valnew;
			valnew = Utils.valNull(Record.UpdatedBy.ToString(), true);
            valold = Utils.valNull(before.UpdatedBy.ToString(), true);
            if (valnew!=valold)
				updatecols = updatecols + ", UpdatedBy =" + valnew;
			valnew = Utils.valNull(Utils.ToDateString(Record.UpdatedOn));
            valold = Utils.valNull(Utils.ToDateString(before.UpdatedOn));
            if (valnew!=valold)
				updatecols = updatecols + ", UpdatedOn =" + valnew;
			valnew = Utils.valNull(Record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valold = Utils.valNull(before.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valnew!=valold)
				updatecols = updatecols + ", IsDeleted =" + valnew;            
            // When no column changed, no SQL is sent and the caller receives null rather than an
            // empty list.
            if (updatecols == "")
                return null;
            else
            {
                // condition holds only the EntryID test, trimmed and rewritten with the same
                // Substring and Replace steps as in Create.
                SqlDataReader dr = await Utils.K(ErpWeb.Services.Models.Events.SqlPK,updatecols.Substring(2),condition.Substring(5).Replace(" =",";="));                    
                return DTO.Events(dr);
            }
        }

        public static async Task<int> Delete(Events Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Delete);
            string condition = "", val = "";
            // Get runs here only for its checks; its returned row is not used further.
            Events before = await Get(Record);
            val = Record.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = "1";
            condition = condition + " and EntryID = " + val;

            // Returns the int given back by Utils.M for the EntryID condition, for example
            // "EntryID;= 7" for EntryID 7.
            return await Utils.M(ErpWeb.Services.Models.Events.SqlPK ,condition.Substring(5).Replace(" =", ";="));
		}

        public static async Task<Events> Get(Events Record)
        { 
            List<Events> recs= await Events(Record.EntryID);
            // Zero rows and more than one row both count as missing.
            if (recs == null ||  recs.Count!=1) throw new Exception("Data does not exist / Load.");            
            Events val = recs[0];
            // SysRowVersion must equal the value the caller loaded; any difference is treated as a
            // concurrent change.
            if (val.SysRowVersion != Record.SysRowVersion)
                throw new Exception("Concurrent Exception");
        
            // The cross-user checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ; editing one's own record skips them.
            if (Record.UpdatedBy.HasValue && val.CreatedBy.HasValue && val.CreatedBy.Value != Record.UpdatedBy.Value)
            {
		        // A Config row valid for today whose EmployeeID is the editor lets the edit
		        // through at once.
		        List<Config> config= await DTO.Config(" and CONVERT(DATE,GETDATE()) BETWEEN ValidFrom AND ValidTill and EmployeeID = " + Record.UpdatedBy.Value.ToString() + " ");

			    // check user call only if config is null
			    if (config != null && config.Count > 0)
                    return val;

				List<UserData> user= await DTO.UserData(" and SessionID = "+
									  Utils.GetSessionValue(Sessions.UserEntryID, "1")+" and "+
									  Utils.GetSessionValue(Sessions.SessionID, "1")+
									" and  UserData.UserLoginID in ( select  UserLogins.EntryID from  UserLogins where UserLogins.EmployeeID="+val.CreatedBy.Value.ToString()+") , "+
									1.ToString()+", "+1.ToString());

                // If no matching user comes back, or the user is inactive or deleted, Get returns
                // the stored row without the manager check.
                if (user != null && user.Count > 0)
                {
                    if (user[0].IsActive== true && user[0].IsDeleted== false)
                    {
                        // Both the editor and the creator are looked up, but only the first column
                        // of the first returned row is read.
                        DataTable dt = await Utils.GetDTAsync(@"select ManagerFlag from Employees where EntryID in ("+
                                        Record.UpdatedBy.Value.ToString()+", "+
                                        val.CreatedBy.Value.ToString()+")", false, "", "");

                        // No rows, or a ManagerFlag of "0", refuses the edit with an exception.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Unable to Concurrently edit an Entity, which is edited by another User with not having Manager roles.");
                        }
                    }
                }
		    }
            return val;
        }

        public static async Task<List<Events>> Events(int EntryID)
        {
            // EntryID is bound as @EntryID, and the filter relies on the select text using the
            // alias a.
            SqlDataReader dr = await Utils.V(new ErpWeb.Services.Models.Events()._SelectSQL + " WHERE a.EntryID = @EntryID", new SqlParameter("@EntryID", EntryID));
            return DTO.Events(dr);
        }

        public static async Task<List<Events>> Events()
        {
            // Loads one default page, using Utils.PageNumberDefault and Utils.PageSizeDefault with
            // no search text.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.Events.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Events(dr);
        }

    }
}
