/*
 * Reads PickupAction rows through Utils.V and DTO.PickupAction, inserts PickupActionDetails rows
 * and deletes PickupAction rows by EntryID. Insert and Delete both start with
 * BusinessLogic.ValidateBeforePost for the matching CrudAction. They then build comma- or
 * AND-joined SQL fragments and hand them to Utils.I or Utils.M. Delete first calls
 * GetRecordForChange, which reloads the row through the EntryID overload and throws on a missing
 * row, a changed SysRowVersion or a failed hierarchy check, so nothing is deleted unless those
 * checks pass.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {




        public static async Task<List<PickupAction>> PickupAction ()
        {
            // Uses fixed ALL arguments: an empty search, then 1 and 25.
            var o = Utils.V ( ErpWeb.Services.Models.PickupAction.ALL ("", 1, 25 ) );
            return  DTO.PickupAction( await o ) ;

        }




        public static async Task<List<PickupAction>> PickupAction (int EntryID)
        {
            var o = Utils.V("SELECT * FROM PickupAction where EntryID=" + EntryID.ToString (CultureInfo.InvariantCulture ) );
            return DTO.PickupAction(await o);
        }



        public static async Task<List<PickupAction>> PickupAction(string SearchCriteria)
        {
            // Criteria longer than 250 characters are rejected. A null argument fails at ToLower
            // with a NullReferenceException before any query is built.
            if (SearchCriteria.ToLower() != "" && SearchCriteria.Length > 250) { throw new Exception("Invalid Search Criteria."); }
            var o = Utils.V("SELECT * FROM PickupAction where " + Utils.SingleQuotesExceptNull(SearchCriteria)  );
            return DTO.PickupAction(await o);
        }




        public static async Task<List<PickupAction>> PickupAction(string SearchCriteria, int FirstRec, int LastRec)
        {
            var o = Utils.V(ErpWeb.Services.Models.PickupAction.ALL(SearchCriteria, FirstRec, LastRec));
            return DTO.PickupAction(await o);
        }




        public static async Task<List<PickupAction>> PickupAction(string SearchCriteria, int FirstRec, int LastRec, string OrderBy)
        {
            // OrderBy is appended raw after the text from ALL, so it is accepted only when
            // IsFilterCondition approves it.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            var o = Utils.V(ErpWeb.Services.Models.PickupAction.ALL(SearchCriteria, FirstRec, LastRec) + OrderBy);
            return DTO.PickupAction(await o);
        }




        public static async Task<List<PickupAction>> PickupAction(string SearchCriteria, string OrderBy, int CreatedBy, int FirstRec, int LastRec)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader o = await Utils.V(ErpWeb.Services.Models.PickupAction.ALL(SearchCriteria, FirstRec, LastRec) + " AND " + OrderBy + "ID=" + CreatedBy.ToString( CultureInfo.InvariantCulture));
            return DTO.PickupAction(o);
        }





        /// <summary>
        /// Builds four lists in one pass over the fields: TableColumn holds the names, TableValue
        /// the values, and SQLColumn the name=value pairs. SQLColumnValue holds only the
        /// PickupRequestFK and PickupActionFK conditions, joined by AND.
        /// </summary>
        public static async Task<List<PickupActionDetails>> Insert(PickupActionDetails p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Create);

            //Pickup a New Entry
            string TableColumn = "";
            string TableValue = "";

            string SQLValue;
            string SQLColumn;
            string SQLColumnValue;

            SQLValue = "";
            SQLColumn = "";
            SQLColumnValue = "";


            SQLValue = Utils.valNull(p.PickupRequestFK.ToString( CultureInfo.InvariantCulture), true);
            SQLColumn += ",PickupRequestFK=" + SQLValue;


            SQLColumnValue += " AND PickupRequestFK=" + SQLValue;


            TableColumn += ",PickupRequestFK";
            TableValue += "," + SQLValue;



            SQLValue = Utils.valNull(p.PickupActionFK.ToString ( CultureInfo.InvariantCulture), true);
            SQLColumn += ",PickupActionFK=" + SQLValue;


            SQLColumnValue += " AND PickupActionFK=" + SQLValue;


            TableColumn += ",PickupActionFK";
            TableValue += "," + SQLValue;



            SQLValue = Utils.valNull( p.ActionDetails);
            SQLColumn += ",ActionDetails=" + SQLValue;



            TableColumn += ",ActionDetails";
            TableValue += "," + SQLValue;



            SQLValue = Utils.valNull( p.ApplyTo);
            SQLColumn += ",ApplyTo=" + SQLValue;



            TableColumn += ",ApplyTo";
            TableValue += "," + SQLValue;



            SQLValue = Utils.valNull( p.CreatedBy.ToString(), true);
            SQLColumn += ",CreatedBy=" + SQLValue;



            TableColumn += ",CreatedBy";
            TableValue += "," + SQLValue;



            SQLValue = Utils.valNull( Utils.ToDateString(p.CreatedOn));
            SQLColumn += ",CreatedOn=" + SQLValue;



            TableColumn += ",CreatedOn";
            TableValue += "," + SQLValue;



            // IPAddress and DeviceID get an empty text and IsDeleted a literal 0, rather than
            // values taken from p.
            SQLValue = "";
            SQLColumn += ",IPAddress=" + SQLValue;



            TableColumn += ",IPAddress";
            TableValue += "," + SQLValue;



            SQLValue = "";
            SQLColumn += ",DeviceID=" + SQLValue;



            TableColumn += ",DeviceID";
            TableValue += "," + SQLValue;



            SQLValue = "0";
            SQLColumn += ",IsDeleted=" + SQLValue;



            TableColumn += ",IsDeleted";
            TableValue += "," + SQLValue;


            // Each list starts with its separator, so Substring(1) drops the leading comma and
            // Substring(5) drops the leading " AND ". For example, " AND PickupRequestFK=3 AND
            // PickupActionFK=7" becomes "PickupRequestFK=3 AND PickupActionFK=7" before any '|' is
            // turned into a comma.
            return  DTO.PickupActionDetails(await Utils.I( "PickupActionDetails", TableColumn.Substring(1), TableValue.Substring(1), SQLColumn.Substring(1), SQLColumnValue.Substring(5).Replace("|",",")));
        }




        public static async Task<int> Delete(PickupAction p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Delete);

            String SqlString = "";
            String EntryIDs = "";

            // Called for its checks: it throws when the row is missing, its SysRowVersion differs
            // or the hierarchy check fails, and any of these stops the delete.
            PickupAction pdb = await GetRecordForChange(p);

            EntryIDs = p.EntryID.ToString( CultureInfo.InvariantCulture);

            SqlString = SqlString + " AND EntryID=" + EntryIDs;

            // For EntryID 5, SqlString is " AND EntryID=5" and Substring(5) leaves "EntryID=5" as
            // the criteria for Utils.M, whose int result is returned.
            return await Utils.M("PickupAction",SqlString.Substring(5).Replace ("|",","));

        }




        /// <summary>
        /// Returns the stored row when exactly one row matches p.EntryID and its SysRowVersion
        /// equals p's; otherwise it throws.
        /// </summary>
        private static async Task<PickupAction> GetRecordForChange(PickupAction p)
        {
            List<PickupAction> records = await PickupAction(p.EntryID);

            if (records == null || records.Count != 1) { throw new Exception("Record not found."); }

            PickupAction pdb = records[0];

            if (pdb.SysRowVersion != p.SysRowVersion) { throw new Exception("Concurrency Issues - Data has been updated by another user."); }

            // The hierarchy check applies only when UpdatedBy and CreatedBy are both set and
            // differ. A Config row for the updater returns the stored row early. When the creator
            // lookup finds no active, undeleted user, the row is returned without the designation
            // query.
            if (p.UpdatedBy.HasValue && pdb.CreatedBy.HasValue && pdb.CreatedBy.Value != p.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("EntryID=" + p.UpdatedBy.Value.ToString() + ",IsActive=1");
                if (config != null && config.Count > 0)
                {
                    return pdb;
                }

                List<UserData> users = await DTO.UserData("Quests=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") + ",EntryID=" + pdb.CreatedBy.Value.ToString() + ",IsActive=" + 1.ToString() + ",IsDeleted=" + 0.ToString());

                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var userTable = await Utils.GetDTAsync("SELECT Designation FROM UserRoll WHERE EntryID=" + p.UpdatedBy.Value.ToString() + " AND Designation IN (SELECT * FROM dbo.GetDesignationOfHierarchy(" + pdb.CreatedBy.Value.ToString() + "))", false, "", "");
                    // Permission is refused when the designation query yields no table, no rows or
                    // a first cell of "0".
                    if (userTable == null || userTable.Rows.Count == 0 || userTable.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You do not have permission to update this record. You must be the data creator or in the creator's hierarchy.");
                    }
                }
            }

            return pdb;
        }



    }
}
