/*
 * Reads error log rows through the pErrorLogging procedure and builds create, update and delete
 * requests for the tbErrorLogging table. Reads pass exec or ALL text to Utils.V and convert the
 * reader with DTO.ErrorLogging. Create builds parallel column, value and assignment lists plus a
 * match condition for Utils.I. Update and Delete first call GetCurrent, which loads the row by
 * EntryID and checks SysRowVersion. When someone other than the creator edits, it also consults
 * pConfig, pUserData and dbo.fCanEditUserData before either method builds anything for Utils.K or
 * Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ErrorLogging>> ErrorLoggingList()
        {
            List<ErrorLogging> list = new List<ErrorLogging>();

            // Returns the first page of all error log rows, using the shared default page number
            // and page size with no search text.
            var v = await Utils.V( ErpWeb.Services.Models.ErrorLogging.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) );

            list = DTO.ErrorLogging(v);

            return list;
        }

        public static async Task<List<ErrorLogging>> ErrorLogging(int id)
        {
            List<ErrorLogging> list = new List<ErrorLogging>();

            // Passes an exec of pErrorLogging with the id as its only argument, in invariant form;
            // GetCurrent relies on this overload to load a single row.
            var v = await Utils.V("exec pErrorLogging "+ id.ToString(System.Globalization.CultureInfo.InvariantCulture));

            list = DTO.ErrorLogging(v);

            return list;
        }

        public static async Task<List<ErrorLogging>> ErrorLogging(string userDataFK, string errordate)
        {
            int userDataFKValue;
            DateTime errordateValue;

            // Each argument must be the text null (in any case) or parse as its type; the parsed
            // values are discarded, and the original strings go into the command. A C# null
            // argument throws NullReferenceException at ToLower.
            if (userDataFK.ToLower() != "null" && !int.TryParse(userDataFK, out userDataFKValue))
                throw new Exception("UserDataFK must be a number or null.");

            // DateTime.TryParse uses the current culture, so which date strings pass depends on
            // the server's culture settings.
            if (errordate.ToLower() != "null" && !DateTime.TryParse(errordate, out errordateValue))
                throw new Exception("Errordate must be a date or null.");

            // errordate goes through Utils.SingleQuotesExceptNull, while userDataFK is inserted
            // unquoted.
            var v = await Utils.V("exec pErrorLogging @UserDataFK=" + userDataFK + "@Errordate=" + Utils.SingleQuotesExceptNull(errordate));

            return DTO.ErrorLogging(v);
        }

        public static async Task<List<ErrorLogging>> Create(ErrorLogging info)
        {
            await BusinessLogic.ValidateBeforePost(info, Utils.CrudAction.Create);
            // paramaters gathers the match condition, vals the values, cols the column names and
            // wheres the assignments; every entry starts with a separator that the Substring calls
            // at the end trim.
            string paramaters = "";
            string cols = "";
            string vals = "";
            string wheres = "";

            string tmp = "";

            // UserDataFK and Errordate are the only columns added to paramaters, so the condition
            // passed to Utils.I tests those two columns alone.
            tmp = Utils.valNull( info.UserDataFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            paramaters = paramaters + " AND UserDataFK=" + tmp;
            vals = vals + ", " + tmp;
            cols = cols + Environment.NewLine + ",UserDataFK" ;
            wheres = wheres + Environment.NewLine + ", UserDataFK=" + tmp ;

            tmp = Utils.valNull( Utils.ToDateString(info.Errordate) );
            paramaters = paramaters + " AND Errordate=" + tmp;
            vals = vals + ", " + tmp;
            cols = cols + Environment.NewLine + ",Errordate" ;
            wheres = wheres + Environment.NewLine + ", Errordate=" + tmp ;

            // MenuName, ErrorMessage and DateResolved are inserted and assigned but take no part
            // in the match condition.
            tmp = Utils.valNull( info.MenuName); 
            vals = vals + ", " + tmp;
            cols = cols + Environment.NewLine + ",MenuName" ;
            wheres = wheres + Environment.NewLine + ", MenuName=" + tmp ;

            tmp = Utils.valNull( info.ErrorMessage); 
            vals = vals + ", " + tmp;
            cols = cols + Environment.NewLine + ",ErrorMessage" ;
            wheres = wheres + Environment.NewLine + ", ErrorMessage=" + tmp ;

            tmp = Utils.valNull( Utils.ToDateString(info.DateResolved) );
            vals = vals + ", " + tmp;
            cols = cols + Environment.NewLine + ",DateResolved" ;
            wheres = wheres + Environment.NewLine + ", DateResolved=" + tmp ;

            tmp = Utils.valNull( info.CreatedBy.ToString(), true);
            vals = vals + ", " + tmp;
            cols = cols + Environment.NewLine + ",CreatedBy" ;
            wheres = wheres + Environment.NewLine + ", CreatedBy=" + tmp ;

            tmp = Utils.valNull( Utils.ToDateString(info.CreatedOn));
            vals = vals + ", " + tmp;
            cols = cols + Environment.NewLine + ",CreatedOn" ;
            wheres = wheres + Environment.NewLine + ", CreatedOn=" + tmp ;

            // UpdatedBy, UpdatedOn and IsDeleted are fixed on create as null, null and 0, whatever
            // the record holds.
            tmp = "null";
            vals = vals + ", " + tmp;
            cols = cols + Environment.NewLine + ",UpdatedBy" ;
            wheres = wheres + Environment.NewLine + ", UpdatedBy=" + tmp ;

            tmp = "null";
            vals = vals + ", " + tmp;
            cols = cols + Environment.NewLine + ",UpdatedOn" ;
            wheres = wheres + Environment.NewLine + ", UpdatedOn=" + tmp ;

            tmp = "0";
            vals = vals + ", " + tmp;
            cols = cols + Environment.NewLine + ",IsDeleted" ;
            wheres = wheres + Environment.NewLine + ", IsDeleted=" + tmp ;

            // paramaters loses its first five characters, the leading " AND ", so " AND
            // UserDataFK=5 AND Errordate=x" becomes "UserDataFK=5 AND Errordate=x".
            var value_0 = await Utils.I("tbErrorLogging", cols.Substring(2), vals.Substring(2), wheres.Substring(2), paramaters.Substring(5).Replace("pymntPmtMethodName=", "pymntPmtMethodName='"));

            return DTO.ErrorLogging(value_0);
        }

        public static async Task<List<ErrorLogging>> Update(ErrorLogging _ErrorLogging)
        {
            await BusinessLogic.ValidateBeforePost(_ErrorLogging, Utils.CrudAction.Edit);

            string cols = "";
            string paramaters = "";

            string tmp = "";
            string tmp2 = "";

            ErrorLogging _tmpValues ;
            // GetCurrent throws on a missing row, a stale SysRowVersion or a refused cross-user
            // edit, so nothing is compared until those pass; its result supplies the stored
            // values.
            _tmpValues = await GetCurrent(_ErrorLogging);

            tmp = Utils.valNull( _ErrorLogging.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // The condition is just "EntryID=n" with no leading separator, which is why it is
            // passed whole through Substring(0).
            paramaters = paramaters + "EntryID=" + tmp;

            // Each column is added only when its formatted new value differs from the stored one;
            // for example, changing just DateResolved yields a single DateResolved assignment.
            // CreatedBy and CreatedOn are not compared, so Update never changes them.
            tmp = Utils.valNull(_ErrorLogging.UserDataFK.ToString(System.Globalization.CultureInfo.InvariantCulture) , true);
            tmp2 = Utils.valNull(_tmpValues.UserDataFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if( tmp != tmp2 )
                cols = cols + Environment.NewLine + ", UserDataFK=" + tmp ;

            tmp = Utils.valNull(Utils.ToDateString(_ErrorLogging.Errordate) );
            tmp2 = Utils.valNull(Utils.ToDateString(_tmpValues.Errordate));
            if( tmp != tmp2 )
                cols = cols + Environment.NewLine + ", Errordate=" + tmp ;

            tmp = Utils.valNull(_ErrorLogging.MenuName); 
            tmp2 = Utils.valNull(_tmpValues.MenuName);
            if( tmp != tmp2 )
                cols = cols + Environment.NewLine + ", MenuName=" + tmp ;

            tmp = Utils.valNull(_ErrorLogging.ErrorMessage); 
            tmp2 = Utils.valNull(_tmpValues.ErrorMessage);
            if( tmp != tmp2 )
                cols = cols + Environment.NewLine + ", ErrorMessage=" + tmp ;

            tmp = Utils.valNull(Utils.ToDateString(_ErrorLogging.DateResolved) );
            tmp2 = Utils.valNull(Utils.ToDateString(_tmpValues.DateResolved));
            if( tmp != tmp2 )
                cols = cols + Environment.NewLine + ", DateResolved=" + tmp ;

            tmp = Utils.valNull(_ErrorLogging.UpdatedBy.ToString(), true);
            tmp2 = Utils.valNull(_tmpValues.UpdatedBy.ToString(), true);
            if( tmp != tmp2 )
                cols = cols + Environment.NewLine + ", UpdatedBy=" + tmp ;

            tmp = Utils.valNull(Utils.ToDateString(_ErrorLogging.UpdatedOn));
            tmp2 = Utils.valNull(Utils.ToDateString(_tmpValues.UpdatedOn));
            if( tmp != tmp2 )
                cols = cols + Environment.NewLine + ", UpdatedOn=" + tmp ;

            tmp = Utils.valNull(_ErrorLogging.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            tmp2 = Utils.valNull(_tmpValues.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if( tmp != tmp2 )
                cols = cols + Environment.NewLine + ", IsDeleted=" + tmp ;

            // With nothing changed, the method returns null and skips Utils.K.
            if (cols == "")
                return null;

            // cols loses its first two characters and is passed to Utils.K with the EntryID
            // condition.
            var reader = await Utils.K(  "tbErrorLogging", cols.Substring(2), paramaters.Substring(0).Replace("pymntPmtMethodName=", "pymntPmtMethodName='"));

            return DTO.ErrorLogging(reader);
        }

        public static async Task<int> Delete(ErrorLogging info)
        {
            await BusinessLogic.ValidateBeforePost(info, Utils.CrudAction.Delete);
            string paramaters = "";
            string value = "";

            ErrorLogging _tmpValues;

            // GetCurrent runs for its checks, so a stale or refused delete throws before Utils.M
            // is called.
            _tmpValues = await GetCurrent(info);

            value = info.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = "null";
            paramaters = paramaters + "EntryID=" + value;

            // Returns the integer that Utils.M gives for the EntryID condition.
            int result = await Utils.M( "tbErrorLogging", paramaters.Substring(0).Replace("pymntPmtMethodName=", "pymntPmtMethodName='"));

            return (result);
        }

        private static async Task<ErrorLogging> GetCurrent(ErrorLogging info)
        {
            // Uses the pErrorLogging-by-id overload; anything other than exactly one row throws.
            List<ErrorLogging> list = await ErrorLogging(info.EntryID);

            if (list == null || list.Count != 1)
                throw new Exception("The record could not be found.");

            ErrorLogging current = list[0];

            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one.
            if (current.SysRowVersion != info.SysRowVersion)
                throw new Exception("The record has been changed by another user.");

            // The further checks run only when both IDs are present and the updater is not the
            // creator.
            if (info.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != info.UpdatedBy.Value)
            {
                // Any pConfig row returned for the updater as @AdminUserID with @Active=1 grants
                // the change at once.
                List<Config> admins = await DTO.Config("exec pConfig @AdminUserID=" + info.UpdatedBy.Value.ToString() + ", @Active=1");

                if (admins != null && admins.Count > 0)
                    return current;

                // Requests the creator's user data as one row on page 1, passing the session's
                // user ID and session ID, each falling back to the text null when absent.
                List<UserData> users = await DTO.UserData("exec pUserData @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + "', @EntryID=" + current.CreatedBy.Value.ToString()
                    + ", @PageNumber=" + 1.ToString()
                    + ", @PageSize=" + 1.ToString());

                // If no user data comes back, or the creator is inactive or deleted, the change is
                // allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // dbo.fCanEditUserData receives the updater first and the creator second; no
                    // row, or a "0" result, refuses the change.
                    DataTable dt = await Utils.GetDTAsync("select dbo.fCanEditUserData(" + info.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");

                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You do not have permission to change this record.");
                }
            }

            // Returns the stored record, not the caller's copy.
            return current;
        }
    }
}
