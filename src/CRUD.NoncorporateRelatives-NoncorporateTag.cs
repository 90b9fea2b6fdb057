/*
 * Lists NoncorporateRelatives through a checked filter, and creates, updates, deletes and reads
 * NoncorporateTag rows. It builds bracketed SQL text for the Utils helpers and maps the readers
 * through DTO. Update and Delete both go through CheckNoncorporateTag, which reloads the row by
 * EntryID, requires one match and an equal SysRowVersion, and for a user other than the creator
 * consults Config, UserData and dbo.CanEditRecordOf. Update sends only the columns that changed
 * and returns null when none did.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<NoncorporateRelatives>> NoncorporateRelatives(string sortby, int filterScheme = 0, int filterWhat = 0, string filterValue = "")
        {
            // The default filterValue is empty. Whatever the value, IsFilterCondition must accept
            // it before it is appended after ALL(sortby, filterScheme, filterWhat).
            if (!IsFilterCondition(filterValue)) throw new Exception("Invalid filter");
            SqlDataReader myReader = await Utils.V(ErpWeb.Services.Models.NoncorporateRelatives.ALL(sortby, filterScheme, filterWhat) + filterValue);
            return DTO.NoncorporateRelatives(myReader);
        }

        #region "Create, Edit, Delete & Helpers"
        /// <summary>
        /// sWhere collects NoncorporateFK, NoncorporateTypeFK and DateAchieved, for example " AND
        /// [NoncorporateFK] = 4 AND [NoncorporateTypeFK] = 2 AND [DateAchieved] = ...". Cols, Vals
        /// and sNewNames hold every column in the same order.
        /// </summary>
        public static async Task<List<NoncorporateTag>> CreateNoncorporateTag(NoncorporateTag theNew)
        {
            await BusinessLogic.ValidateBeforePost(theNew, Utils.CrudAction.Create);

            string Cols = "";
            string sWhere = "";
            string sNew = "";
            string Vals = "";
            string sNewNames = "";

            // valNull and ToDateString are called here as extension methods, and at CreatedBy as
            // Utils.valNull, with the same true flag for numeric values.
            sNew = theNew.NoncorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            sWhere = sWhere + " AND [NoncorporateFK] = " + sNew;
            Vals = Vals + ", " + sNew;
            Cols = Cols + ", [NoncorporateFK]";
            sNewNames = sNewNames + ", [NoncorporateFK] = " + sNew;

            sNew = theNew.NoncorporateTypeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            sWhere = sWhere + " AND [NoncorporateTypeFK] = " + sNew;
            Vals = Vals + ", " + sNew;
            Cols = Cols + ", [NoncorporateTypeFK]";
            sNewNames = sNewNames + ", [NoncorporateTypeFK] = " + sNew;

            sNew = theNew.DateAchieved.ToDateString().valNull();
            sWhere = sWhere + " AND [DateAchieved] = " + sNew;
            Vals = Vals + ", " + sNew;
            Cols = Cols + ", [DateAchieved]";
            sNewNames = sNewNames + ", [DateAchieved] = " + sNew;

            sNew = Utils.valNull(theNew.CreatedBy.ToString(), true);
            Vals = Vals + ", " + sNew;
            Cols = Cols + ", [CreatedBy]";
            sNewNames = sNewNames + ", [CreatedBy] = " + sNew;

            sNew = theNew.CreatedOn.ToDateString().valNull();
            Vals = Vals + ", " + sNew;
            Cols = Cols + ", [CreatedOn]";
            sNewNames = sNewNames + ", [CreatedOn] = " + sNew;

            // On insert, UpdatedBy and UpdatedOn are always NULL and IsDeleted is 0, whatever
            // theNew carries.
            sNew = "NULL";
            Vals = Vals + ", " + sNew;
            Cols = Cols + ", [UpdatedBy]";
            sNewNames = sNewNames + ", [UpdatedBy] = " + sNew;

            sNew = "NULL";
            Vals = Vals + ", " + sNew;
            Cols = Cols + ", [UpdatedOn]";
            sNewNames = sNewNames + ", [UpdatedOn] = " + sNew;

            sNew = "0";
            Vals = Vals + ", " + sNew;
            Cols = Cols + ", [IsDeleted]";
            sNewNames = sNewNames + ", [IsDeleted] = " + sNew;

            // Substring(2) removes the leading ", " and Substring(5) the leading " AND ". Any
            // quoted 'NULL' left in the filter text becomes a bare NULL.
            SqlDataReader myReader = await Utils.I("[NoncorporateTag]", Cols.Substring(2), Vals.Substring(2), sNewNames.Substring(2), sWhere.Substring(5).Replace("'NULL'", "NULL"));
            return DTO.NoncorporateTag(myReader);
        }

        public static async Task<List<NoncorporateTag>> UpdateNoncorporateTag(NoncorporateTag theNew)
        {
            // Validation uses CrudAction.Edit. CheckNoncorporateTag then supplies the stored row
            // and throws if the row is missing, stale or blocked for this user.
            await BusinessLogic.ValidateBeforePost(theNew, Utils.CrudAction.Edit);

            string Vals = "";
            string sWhere = "";
            string sNew = "";
            string sOld = "";

            NoncorporateTag theOld = await CRUD.CheckNoncorporateTag(theNew);

            // sWhere holds only the EntryID condition, trimmed by Substring(5) like the other
            // filters.
            sNew = theNew.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            sWhere = sWhere + " AND [EntryID] = " + sNew;

            // Each column is normalized the same way for new and stored values and added only when
            // the texts differ. For example, NoncorporateTypeFK 3 against a stored 2 adds ",
            // [NoncorporateTypeFK] = 3".
            sNew = theNew.NoncorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            sOld = theOld.NoncorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (sNew != sOld)
            {
                Vals = Vals + ", [NoncorporateFK] = " + sNew;
            }

            sNew = theNew.NoncorporateTypeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            sOld = theOld.NoncorporateTypeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (sNew != sOld)
            {
                Vals = Vals + ", [NoncorporateTypeFK] = " + sNew;
            }

            sNew = theNew.DateAchieved.ToDateString().valNull();
            sOld = theOld.DateAchieved.ToDateString().valNull();
            if (sNew != sOld)
            {
                Vals = Vals + ", [DateAchieved] = " + sNew;
            }

            // CreatedBy and CreatedOn are never compared or sent, so an update cannot change them.
            sNew = theNew.UpdatedBy.ToString().valNull(true);
            sOld = theOld.UpdatedBy.ToString().valNull(true);
            if (sNew != sOld)
            {
                Vals = Vals + ", [UpdatedBy] = " + sNew;
            }

            sNew = theNew.UpdatedOn.ToDateString().valNull();
            sOld = theOld.UpdatedOn.ToDateString().valNull();
            if (sNew != sOld)
            {
                Vals = Vals + ", [UpdatedOn] = " + sNew;
            }

            sNew = theNew.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            sOld = theOld.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (sNew != sOld)
            {
                Vals = Vals + ", [IsDeleted] = " + sNew;
            }

            // With no changed column, Utils.K is not called and the method returns null.
            if (Vals != "")
            {
                SqlDataReader myReader = await Utils.K("[NoncorporateTag]", Vals.Substring(2), sWhere.Substring(5).Replace("'NULL'", "NULL"));
                return DTO.NoncorporateTag(myReader);
            }

            return null;
        }

        public static async Task<int> DeleteNoncorporateTag(NoncorporateTag theNew)
        {
            await BusinessLogic.ValidateBeforePost(theNew, Utils.CrudAction.Delete);

            string sNewNames = "";
            string sValue = "";
            // CheckNoncorporateTag runs for its checks. A missing row, a version mismatch or a
            // refused cross-user edit throws before Utils.M.
            NoncorporateTag theOld = await CRUD.CheckNoncorporateTag(theNew);

            sValue = theNew.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sValue)) sValue = "NULL";

            sNewNames = sNewNames + " AND [EntryID] = " + sValue;

            // The int result of Utils.M is returned as is.
            int iRetVal = await Utils.M("[NoncorporateTag]", sNewNames.Substring(5).Replace("'NULL'", "NULL"));

            return iRetVal;
        }

        /// <summary>
        /// Shared by Update and Delete: reloads the tag by EntryID and throws unless exactly one
        /// row comes back.
        /// </summary>
        private static async Task<NoncorporateTag> CheckNoncorporateTag(NoncorporateTag theNew)
        {
            List<NoncorporateTag> theList = await CRUD.NoncorporateTag(theNew.EntryID);
            if (theList == null || theList.Count != 1) throw new Exception("The record could not be found.");

            NoncorporateTag theOld = theList[0];
            // A SysRowVersion mismatch means the row changed after the caller read it.
            if (theOld.SysRowVersion != theNew.SysRowVersion) throw new Exception("The record has been changed by another user.");

            // Further checks run only when UpdatedBy and CreatedBy both have values and differ.
            // Otherwise the stored row is returned.
            if (theNew.UpdatedBy.HasValue && theOld.CreatedBy.HasValue && theOld.CreatedBy.Value != theNew.UpdatedBy.Value)
            {
                List<Config> theConfig = await DTO.Config(" AND Config.UserFK = " + theNew.UpdatedBy.Value.ToString() + " AND Config.IsDeleted = 0");
                // Any non-deleted Config row for the updater ends the checks and allows the
                // change.
                if (theConfig != null && theConfig.Count > 0)
                {
                    return theOld;
                }

                List<UserData> theUser = await DTO.UserData(" AND UserData.RequestedBy = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND UserData.SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "NULL") + " AND UserData.EntryID = " + theOld.CreatedBy.Value.ToString() + " AND UserData.PageNumber = " + 1 + " AND UserData.PageSize = " + 1);
                // Only an active, non-deleted creator row leads to the function call. A missing or
                // inactive creator lets the change through.
                if (theUser != null && theUser.Count > 0 && theUser[0].IsActive && !theUser[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + theNew.UpdatedBy.Value.ToString() + ", " + theOld.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A bool cell converts to "True" or "False". An empty table or any value other
                    // than "True" throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "True")
                    {
                        throw new Exception("You are not allowed to change a record entered by another user.");
                    }
                }
            }

            return theOld;
        }

        public static async Task<List<NoncorporateTag>> NoncorporateTag()
        {
            // Returns the first page using an empty filter and Utils' default page number and
            // size.
            SqlDataReader myReader = await Utils.V(ErpWeb.Services.Models.NoncorporateTag.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NoncorporateTag(myReader);
        }

        public static async Task<List<NoncorporateTag>> NoncorporateTag(int EntryID)
        {
            // Selects the row or rows whose EntryID equals the given int. CheckNoncorporateTag
            // relies on this returning exactly one.
            SqlDataReader myReader = await Utils.V("SELECT * FROM [NoncorporateTag] WHERE NoncorporateTag.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.NoncorporateTag(myReader);
        }
        #endregion
    }
}
