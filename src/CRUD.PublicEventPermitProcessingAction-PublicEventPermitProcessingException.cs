/*
 * Adds PublicEventPermitProcessingAction queries, plus insert, update and delete paths for
 * PublicEventPermitProcessingException, to CRUD. Every read is SQL text run through Utils.V and
 * mapped by the matching DTO method. The exception insert validates, then builds a column list, a
 * values list, an assignment list and a match condition for Utils.I. The update validates, loads
 * the stored row with GetPublicEventPermitProcessingException, sends only changed fields to
 * Utils.K and returns null when nothing changed. The delete loads the row first and then runs a
 * DELETE by EntryID.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PublicEventPermitProcessingAction>> PublicEventPermitProcessingActionAll()
        {
            // Returns the first page with an empty search and the default paging from Utils.
            var reader = await Utils.V(PublicEventPermitProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<PublicEventPermitProcessingAction> _items = DTO.PublicEventPermitProcessingAction(reader);
            return _items;
        }
        public static async Task<List<PublicEventPermitProcessingAction>> PublicEventPermitProcessingActionByFLNo(int FLNo)
        {
            // FLNo is matched against PublicEventPermitProcessingFK, and the selected column list
            // leaves that column out.
            var reader = await Utils.V("SELECT EntryID, ActionTypeFK, DateAssigned, DateCompleted, ActionTaken, NextStepDescription, ActionDeadline, AssignedBy, AssignedTo, IsDeleted, CreatedBy, CreatedOn FROM parkevents.PublicEventPermitProcessingAction WHERE PublicEventPermitProcessingFK = " + FLNo.ToString());
            List<PublicEventPermitProcessingAction> _items = DTO.PublicEventPermitProcessingAction(reader);
            return _items;
        }
        public static async Task<List<PublicEventPermitProcessingAction>> PublicEventPermitProcessingActionAllPaginated(string _Search, int _PageNumber, int pageSize)
        {
            // Passes the search text and paging straight to ALL.
            var reader = await Utils.V(PublicEventPermitProcessingAction.ALL(_Search, _PageNumber, pageSize));
            List<PublicEventPermitProcessingAction> _items = DTO.PublicEventPermitProcessingAction(reader);
            return _items;
        }
        public static async Task<List<PublicEventPermitProcessingAction>> PublicEventPermitProcessingActionAllPaginated(string _Search, int _PageNumber, int pageSize, string orderBy)
        {
            // orderBy is appended raw after the ALL text, so it must pass IsFilterCondition or an
            // exception is thrown before the query.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            var reader = await Utils.V(PublicEventPermitProcessingAction.ALL(_Search, _PageNumber, pageSize) + orderBy);
            List<PublicEventPermitProcessingAction> _items = DTO.PublicEventPermitProcessingAction(reader);
            return _items;
        }
        public static async Task<List<PublicEventPermitProcessingAction>> PublicEventPermitProcessingActionAllPaginated(int _PageNumber, int pageSize, string col, string s, string u, string z)
        {
            // Each of s, u and z is either "all", in any letter case, meaning no filter on that
            // column, or text that must parse as an int; anything else throws "Invalid query
            // call".
            if (s.ToLower() != "all" && !int.TryParse(s, out _))
                throw new Exception("Invalid query call");

            if (u.ToLower() != "all" && !int.TryParse(u, out _))
                throw new Exception("Invalid query call");

            if (z.ToLower() != "all" && !int.TryParse(z, out _))
                throw new Exception("Invalid query call");

            // Starts from WHERE 1 = 1 and adds one AND for each filter that is not "all". For
            // example, s=12, u=all, z=4 adds AND PublicEventPermitProcessingFK = '12' AND
            // AssignedTo = 4. ActionDeadline and CreatedOn come back as yyyy-MM-dd text.
            var reader = await Utils.V("SELECT EntryID, PublicEventPermitProcessingFK, ActionTypeFK, DateAssigned, DateCompleted, ActionTaken, NextStepDescription, FORMAT(ActionDeadline, 'yyyy-MM-dd') As ActionDeadline, AssignedBy, AssignedTo, IsDeleted, CreatedBy, FORMAT(CreatedOn, 'yyyy-MM-dd') As CreatedOn FROM parkevents.PublicEventPermitProcessingAction WHERE 1 = 1" + (s.ToLower() != "all" ? " AND PublicEventPermitProcessingFK = '" + s + "'" : "") + (u.ToLower() != "all" ? " AND ActionTypeFK = " + u : "") + (z.ToLower() != "all" ? " AND AssignedTo = " + z : ""));

            List<PublicEventPermitProcessingAction> _items = DTO.PublicEventPermitProcessingAction(reader);
            return _items;
        }
        public static async Task<List<PublicEventPermitProcessingAction>> PublicEventPermitProcessingActionAllPaginated(string _Search, string u, int z, int _PageNumber, int pageSize)
        {
            // Only u needs parsing because z is already an int. Both are added as AND conditions
            // after the ALL text, so that text must end in a WHERE clause that can take them.
            if (!int.TryParse(u, out _))
                throw new Exception("Invalid query call");

            var reader = await Utils.V(PublicEventPermitProcessingAction.ALL(_Search, _PageNumber, pageSize) + @" AND ActionTypeFK = " + u + " AND AssignedTo = " + z);
            List<PublicEventPermitProcessingAction> _items = DTO.PublicEventPermitProcessingAction(reader);
            return _items;
        }
        public static async Task<List<PublicEventPermitProcessingException>> PublicEventPermitProcessingExceptionPost(PublicEventPermitProcessingException _PublicEventPermitProcessingException)
        {
            await BusinessLogic.ValidateBeforePost(_PublicEventPermitProcessingException, Utils.CrudAction.Create);
            //beware! the following code does not logically check for NaN of primitive data types (ex. Int32, Int64...)
            string sqlCommaFields = "";
            // sqlCommaFields is the column list, logVal the values list, logFields the column =
            // value pairs, and sqlCommaValues the match condition.
            string sqlCommaValues = "";
            string val = "";
            string logVal = "";
            string logFields = "";
            // Only PublicEventPermitFK, ExceptionTypeFK and DateRaised are added to the match
            // condition; the remaining fields are inserted but not matched.
            val = Utils.valNull(_PublicEventPermitProcessingException.PublicEventPermitFK.ToString(), true);
            sqlCommaValues += " AND PublicEventPermitFK = " + val;
            logVal += ", " + val;
            sqlCommaFields += "PublicEventPermitFK, ";
            logFields += ", PublicEventPermitFK = " + val;
            val = Utils.valNull(_PublicEventPermitProcessingException.ExceptionTypeFK.ToString(), true);
            sqlCommaValues += " AND ExceptionTypeFK = " + val;
            logVal += ", " + val;
            sqlCommaFields += "ExceptionTypeFK, ";
            logFields += ", ExceptionTypeFK = " + val;
            val = Utils.valNull(_PublicEventPermitProcessingException.DateRaised.ToDateString());
            sqlCommaValues += " AND DateRaised = " + val;
            logVal += ", " + val;
            sqlCommaFields += "DateRaised, ";
            logFields += ", DateRaised = " + val;
            val = Utils.valNull(_PublicEventPermitProcessingException.DateResolved.ToDateString());
            logVal += ", " + val;
            sqlCommaFields += "DateResolved, ";
            logFields += ", DateResolved = " + val;
            val = Utils.valNull(_PublicEventPermitProcessingException.ExceptionNotes);
            logVal += ", " + val;
            sqlCommaFields += "ExceptionNotes, ";
            logFields += ", ExceptionNotes = " + val;
            val = Utils.valNull(_PublicEventPermitProcessingException.ResolutionNotes);
            logVal += ", " + val;
            sqlCommaFields += "ResolutionNotes, ";
            logFields += ", ResolutionNotes = " + val;
            val = Utils.valNull(_PublicEventPermitProcessingException.CreatedBy.ToString(), true);
            logVal += ", " + val;
            sqlCommaFields += "CreatedBy, ";
            logFields += ", CreatedBy = " + val;
            val = Utils.valNull(_PublicEventPermitProcessingException.CreatedOn.ToDateString());
            logVal += ", " + val;
            sqlCommaFields += "CreatedOn, ";
            logFields += ", CreatedOn = " + val;
            // On insert, UpdatedBy is fixed to 0, UpdatedOn to NULL and IsDeleted to 0, whatever
            // the object holds.
            val = "0";
            logVal += ", " + val;
            sqlCommaFields += "UpdatedBy, ";
            logFields += ", UpdatedBy = " + val;
            val = "NULL";
            logVal += ", " + val;
            sqlCommaFields += "UpdatedOn, ";
            logFields += ", UpdatedOn = " + val;
            val = "0";
            logVal += ", " + val;
            // The last column has no trailing ", ", unlike the ones before it.
            sqlCommaFields += "IsDeleted";
            logFields += ", IsDeleted = " + val;

            // TrimEnd removes any trailing comma or space from the columns. Substring(2) and
            // Substring(5) drop the leading ", " and " AND ", and ", NULL" in the match text
            // becomes " NULL".
            var reader = await Utils.I("parkevents.PublicEventPermitProcessingException", sqlCommaFields.TrimEnd(',', ' '), logVal.Substring(2), logFields.Substring(2), sqlCommaValues.Substring(5).Replace(", NULL", " NULL"));
            List<PublicEventPermitProcessingException> _items = DTO.PublicEventPermitProcessingException(reader);
            return _items;
        }
        public static async Task<List<PublicEventPermitProcessingException>> PublicEventPermitProcessingExceptionPut(PublicEventPermitProcessingException _PublicEventPermitProcessingException)
        {
            // Edit validation runs before the stored row is loaded or any text is built.
            await BusinessLogic.ValidateBeforePost(_PublicEventPermitProcessingException, Utils.CrudAction.Edit);
            //beware! the following code does not logically check for NaN of primitive data types (ex. Int32, Int64...)
            string sqlCommaValues = "";
            string val = "";
            string logVal = "";
            string logFields = "";
            // The loaded row becomes _new, the baseline that each incoming field is compared
            // against.
            PublicEventPermitProcessingException _old = await CRUD.GetPublicEventPermitProcessingException(_PublicEventPermitProcessingException);
            PublicEventPermitProcessingException _new = _old;
            _old = null;
            // logFields holds only the EntryID and becomes the key passed to K.
            logFields += ", " + Utils.valNull(_PublicEventPermitProcessingException.EntryID.ToString(), true);
            val = Utils.valNull(_PublicEventPermitProcessingException.PublicEventPermitFK.ToString(), true);
            logVal = Utils.valNull(_new.PublicEventPermitFK.ToString(), true);
            // logVal is reused here for the stored value, and a field is written only when its
            // valNull text differs. CreatedBy and CreatedOn are never updated.
            if (val != logVal) sqlCommaValues += ", PublicEventPermitFK = " + val;
            val = Utils.valNull(_PublicEventPermitProcessingException.ExceptionTypeFK.ToString(), true);
            logVal = Utils.valNull(_new.ExceptionTypeFK.ToString(), true);
            if (val != logVal) sqlCommaValues += ", ExceptionTypeFK = " + val;
            val = Utils.valNull(_PublicEventPermitProcessingException.DateRaised.ToDateString());
            logVal = Utils.valNull(_new.DateRaised.ToDateString());
            if (val != logVal) sqlCommaValues += ", DateRaised = " + val;
            val = Utils.valNull(_PublicEventPermitProcessingException.DateResolved.ToDateString());
            logVal = Utils.valNull(_new.DateResolved.ToDateString());
            if (val != logVal) sqlCommaValues += ", DateResolved = " + val;
            val = Utils.valNull(_PublicEventPermitProcessingException.ExceptionNotes);
            logVal = Utils.valNull(_new.ExceptionNotes);
            if (val != logVal) sqlCommaValues += ", ExceptionNotes = " + val;
            val = Utils.valNull(_PublicEventPermitProcessingException.ResolutionNotes);
            logVal = Utils.valNull(_new.ResolutionNotes);
            if (val != logVal) sqlCommaValues += ", ResolutionNotes = " + val;
            val = Utils.valNull(_PublicEventPermitProcessingException.UpdatedBy.ToString(), true);
            logVal = Utils.valNull(_new.UpdatedBy.ToString(), true);
            if (val != logVal) sqlCommaValues += ", UpdatedBy = " + val;
            val = Utils.valNull(_PublicEventPermitProcessingException.UpdatedOn.ToDateString());
            logVal = Utils.valNull(_new.UpdatedOn.ToDateString());
            if (val != logVal) sqlCommaValues += ", UpdatedOn = " + val;
            val = Utils.valNull(_PublicEventPermitProcessingException.IsDeleted.ToString(), true);
            logVal = Utils.valNull(_new.IsDeleted.ToString(), true);
            if (val != logVal) sqlCommaValues += ", IsDeleted = " + val;

            // When no field differs, the method returns null and sends no update.
            if (sqlCommaValues == "") //nothing to save
            {
                sqlCommaValues = null;
                return null;
            }
           
            // Drops the leading ", " from both strings before K runs the update; ", NULL" in the
            // key text becomes " NULL".
            var reader = await Utils.K("parkevents.PublicEventPermitProcessingException", sqlCommaValues.Substring(2), logFields.Substring(2).Replace(", NULL", " NULL"));
            sqlCommaValues = null;
            List<PublicEventPermitProcessingException> _items = DTO.PublicEventPermitProcessingException(reader);
            return _items;
        }
        public static async Task<int> PublicEventPermitProcessingExceptionDelete(PublicEventPermitProcessingException _PublicEventPermitProcessingException)
        {
            // The row is loaded before the DELETE runs, so any exception from that load stops the
            // delete.
            PublicEventPermitProcessingException _old = await CRUD.GetPublicEventPermitProcessingException(_PublicEventPermitProcessingException);
            // The DELETE matches on EntryID only, and the statement itself carries no version
            // condition.
            var reader = await Utils.V("DELETE FROM parkevents.PublicEventPermitProcessingException WHERE EntryID = " + _PublicEventPermitProcessingException.EntryID + ";");
            List<PublicEventPermitProcessingException> _items = DTO.PublicEventPermitProcessingException(reader);
            return _items.Count; //# of records affected by the delete
        }
    }
}
