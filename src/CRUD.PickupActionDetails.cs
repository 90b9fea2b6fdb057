/*
 * Reads PickupActionDetails rows through Utils.V and DTO.PickupActionDetails, partly via
 * stored-procedure calls, and updates or deletes them by EntryID. Put and Delete run
 * BusinessLogic.ValidateBeforePost and then SysRowVersion. SysRowVersion reloads the row through
 * the int overload and throws when the row is missing, its SysRowVersion differs, or the updater
 * may not change another user's row. Put compares each field with that stored copy and sends only
 * changed columns to Utils.K, while Delete passes an EntryId condition to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PickupActionDetails>> PickupActionDetails()
        {
            string sWhere = "";

            SqlDataReader myData = await Utils.V(ErpWeb.Services.Models.PickupActionDetails.ALL(sWhere));
            return DTO.PickupActionDetails(myData);
        }

        public static async Task<List<PickupActionDetails>> PickupActionDetails(string PageNumber, string PageSize)
        {
            // Each page argument must be "null" in any casing or parse as an int. The original
            // text is appended, so ("2","null") gives "exec GetPickupActionDetails
            // @PageNumber=2,@PageSize=null".
            if ((PageNumber.ToLower() != "null") && (!int.TryParse(PageNumber, out int pageNumber)))
                throw new Exception("Error 100+: Page Number must be null or integer.");
            
            if ((PageSize.ToLower() != "null") && (!int.TryParse(PageSize, out int pageSize))) 
                throw new Exception("Error 101+: Page Size must be null or integer.");


                SqlDataReader myData = await Utils.V("exec GetPickupActionDetails  @PageNumber=" + PageNumber + ",@PageSize=" + PageSize);
            return DTO.PickupActionDetails(myData);
        }
        /// <summary>
        /// A call with no arguments binds to the parameterless overload, and a single int argument
        /// binds to the PickupActionFK overload, so this one is reached only with a string first
        /// argument.
        /// </summary>
        public static async Task<List<PickupActionDetails>> PickupActionDetails(string Search = "", int PageNumber = 1, int PageSize = 25)
        {
            SqlDataReader myData = await Utils.V(ErpWeb.Services.Models.PickupActionDetails.ALL(Search, PageNumber, PageSize));
            return DTO.PickupActionDetails(myData);
        }
        public static async Task<List<PickupActionDetails>> PickupActionDetails(string Search, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            // FieldName has its single quotes doubled and null turned into an empty string before
            // it is quoted into the procedure arguments appended after the text from ALL.
            SqlDataReader myData = await Utils.V(ErpWeb.Services.Models.PickupActionDetails.ALL(Search, PageNumber, PageSize) + ",@FieldName='" + (FieldName ?? "").Replace("'", "''") + "',@FieldValue=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.PickupActionDetails(myData);
        }
        public static async Task<List<PickupActionDetails>> PickupActionDetails(string Search, int PageNumber, int PageSize, string Filter)
        {
            // Filter is appended raw, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader myData = await Utils.V(ErpWeb.Services.Models.PickupActionDetails.ALL(Search, PageNumber, PageSize) + Filter);
            return DTO.PickupActionDetails(myData);
        }

        public static async Task<List<PickupActionDetails>> PickupActionDetails(int PickupActionFK)
        {
            SqlDataReader myData = await Utils.V("exec GETPickupActionDetailsBy @PickupActionFK=" + PickupActionFK.ToString(CultureInfo.InvariantCulture));
            return DTO.PickupActionDetails(myData);
        }

        public static async Task<List<PickupActionDetails>> Put(PickupActionDetails o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);
            // For each field in turn, n holds the incoming value and m the stored one.
            // FieldsDescription carries the EntryId condition and FieldChanges carries the SET
            // list.
            string FieldsDescription = "", FieldChanges = "", n = "", m = "";

            //VALIDATIONS
            PickupActionDetails s = await SysRowVersion(o);
            n = Utils.valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
            FieldsDescription += " and [EntryId] " + "=" + n;

            n = Utils.valNull(o.PickupRequestFK.ToString(CultureInfo.InvariantCulture), true);
            m = Utils.valNull(s.PickupRequestFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is added only when its formatted new value differs from the stored one, so
            // unchanged fields are not written.
            if (n != m) FieldChanges += ", " + "[PickupRequestFK]" + "=" + n;

            n = Utils.valNull(o.PickupActionFK.ToString(CultureInfo.InvariantCulture), true);
            m = Utils.valNull(s.PickupActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (n != m) FieldChanges += ", " + "[PickupActionFK]" + "=" + n;
            
            n = Utils.valNull(o.ActionDetails);
            m = Utils.valNull(s.ActionDetails);
            if (n != m) FieldChanges += ", " + "[ActionDetails]" + "=" + n;

            n = Utils.valNull(o.ApplyTo);
            m = Utils.valNull(s.ApplyTo);
            if (n != m) FieldChanges += ", " + "[ApplyTo]" + "=" + n;

            n = Utils.valNull(o.UpdatedBy.ToString(), true);
            m = Utils.valNull(s.UpdatedBy.ToString(), true);
            if (n != m) FieldChanges += ", " + "[UpdatedBy]" + "=" + n;

            n = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            m = Utils.valNull(Utils.ToDateString(s.UpdatedOn));
            if (n != m) FieldChanges += ", " + "[UpdatedOn]" + "=" + n;

            n = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            m = Utils.valNull(s.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (n != m) FieldChanges += ", " + "[IsDeleted]" + "=" + n;

            // Returns null, not an empty list, when no field changed, and no update is sent.
            if (FieldChanges == "") return null;

            //POST
            SqlDataReader myData = await Utils.K("PickupActionDetails", FieldChanges.Substring(2), FieldsDescription.Substring(5).Replace("UPD", ""));
            return DTO.PickupActionDetails(myData);
        }
        public static async Task<int> Delete(PickupActionDetails o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);
            string FieldsDescription = "", myStringId;

            //VALIDATIONS
            PickupActionDetails s = await SysRowVersion(o);
            myStringId = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(myStringId))
                myStringId = "null";
            FieldsDescription = FieldsDescription + " and [EntryId] " + "=" + myStringId;
            
            // Reached only after SysRowVersion has accepted the row. For EntryID 12, Utils.M
            // receives "[EntryId] =12".
            return await Utils.M("PickupActionDetails", FieldsDescription.Substring(5).Replace("UPD", ""));
        }     

        /// <summary>
        /// Returns the stored row only when exactly one row matches o.EntryID and its SysRowVersion
        /// equals o's; otherwise it throws.
        /// </summary>
        public static async Task<PickupActionDetails> SysRowVersion(PickupActionDetails o)
        {
            List<PickupActionDetails> tempList = await PickupActionDetails(o.EntryID);
            if (tempList == null || tempList.Count != 1)
                throw new Exception("Row not found.");

            PickupActionDetails p = tempList[0];

            if (p.SysRowVersion != o.SysRowVersion)
                throw new Exception("Row was modified after your query. Please regenrate the data to avoid loss.");

            // Only an updater who differs from the creator is checked. A non-empty UserSelfOnly
            // config result skips the check, and so does a creator lookup that finds no active,
            // undeleted user.
            if (o.UpdatedBy.HasValue && p.CreatedBy.HasValue && (p.CreatedBy.Value!= o.UpdatedBy.Value))
            {
                List<Config> userSelfOnly = await DTO.Config("exec GetConfig 'UserSelfOnly','" + o.UpdatedBy.Value.ToString() + "','Ascending',null,'',null,null");
                if (userSelfOnly == null || userSelfOnly.Count == 0)
                {

                   
                    List<UserData> myData = await DTO.UserData("exec GetUserData @User='" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "',@SessionId='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "',@UserEntryId=" + p.CreatedBy.Value.ToString() + ",@PageNumber=1,@PageSize=1");
                    if ((myData != null) && (myData.Count > 0) && (myData[0].IsActive) && (!myData[0].IsDeleted))
                    {
                        System.Data.DataTable manager = await Utils.GetDTAsync("exec GetSubordinateIdByUserId @UserId=" + o.UpdatedBy.Value.ToString() + ",@SubordinateId=" + p.CreatedBy.Value.ToString() + ";");

                        // The update is refused unless the first cell of the first row is exactly
                        // "1". No table or no rows also refuse it.
                        if ((manager == null) || (manager.Rows.Count == 0) || (manager.Rows[0][0].ToString() != "1"))
                            throw new Exception("You are not allowed to update the Row.");
                    }
                }

            }
            return p;
        }

    }

   
}
