/*
 * Reads hospital ward records and checks whether a stored ward may be edited. Most read methods
 * take query text from HospitalWards.ALL with a filter, page number and page size, sometimes add a
 * further condition, pass the text to Utils.V and map the reader with DTO.HospitalWards into a
 * list. CreateOrUpdateAsync works differently. It loads the stored row through the EntryID
 * overload, rejects a stale SysRowVersion, and runs config, user and admin lookups before an
 * editor other than the creator may go on. It writes nothing and returns the stored row.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using sdm = System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD

        /// <summary>
        /// Returns the database copy of the record, not T. It throws instead of returning null when
        /// any check fails.
        /// </summary>
        static async Task<HospitalWards> CreateOrUpdateAsync(HospitalWards T)
        {
            // in case of update, check if rowversion is same as db
            HospitalWards OldRecord;
            // Uses the parameterised EntryID lookup at the end of this class. A null list or any
            // count other than one (none, or duplicates) stops the method.
            var OutDated = await HospitalWards(T.EntryID);
            if (OutDated == null || OutDated.Count != 1) throw new Exception("----------------Record meant to update is found zero/multiple times in database!!!-----------------------");
            OldRecord = OutDated[0];
            // Optimistic concurrency check. If another save changed the row after T was read, the
            // SysRowVersion values differ and the caller has to reload.
            if (OldRecord.SysRowVersion != T.SysRowVersion) throw new Exception("Can't update outdated Record. Try Refreshing page and repeat process");

            // The permission checks run only when UpdatedBy and CreatedBy are both set and differ.
            // A creator editing their own row, or a row with no creator, skips them.
            if (T.UpdatedBy != null && OldRecord.CreatedBy != null && OldRecord.CreatedBy.Value != T.UpdatedBy.Value)//prevent self reference
            {
                // If a Config row under the key ReadOnlyDSAdminstrator has the editor's id as its
                // value, the inner block is skipped and the edit is allowed.
                var Config = await DTO.Config($"SELECT * FROM dbo.Config where ConfigValue='{T.UpdatedBy.Value.ToString()}' and ConfigKey = 'ReadOnlyDSAdminstrator'");
                if (Config == null || Config.Count == 0)
                {//don't do when ReadOnlyDSAdministrator
                    // Looks up the creator through WUserGet, passing the session user id and the
                    // session id, which goes through SingleQuotesExceptNull. If the creator comes
                    // back missing, inactive or deleted, no further check is made.
                    var Lst = await DTO.UserData($"EXEC WUserGet @AtUserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")},@AtSessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))} ,@atEntryID={OldRecord.CreatedBy.Value.ToString()},@atIsActive=1,@atIsDeleted=0");
                    if (Lst != null && Lst.Count > 0 && Lst[0].IsActive == true && Lst[0].IsDeleted == false)
                    {
                        // The editor must be listed as ImmediateUpperAdmin in the same Config
                        // Grouping as the Config row whose EntryID equals the creator's id. If no
                        // row is found, or the value is '0', the method throws.
                        var Dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync($"Select ISNULL(ConfigValue,'0') from Config where ConfigKey='ImmediateUpperAdmin' and ConfigValue='{T.UpdatedBy.Value}' and ( IsDeleted=0 and SysRowVersion=SysRowVersion  and Grouping=(select Grouping from Config where EntryID={OldRecord.CreatedBy.Value}) ) ");
                        if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == "0")
                            throw new Exception("You are not allowed to update this record!");
                    }
                }
            }
            return OldRecord;
        }

        public static async Task<List<HospitalWards>> HospitalWards()
        {
            // Returns the unfiltered first page, using the default page number and size from
            // Utils.
            var R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.HospitalWards.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.HospitalWards(R);
        }

        public static async Task<List<HospitalWards>> AllWhereModifiedOn(int V)
        {
            // The integer is formatted in invariant culture and appended straight after the
            // AllWhereModifiedOn query text. No separator is added here.
            var R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.HospitalWards.AllWhereModifiedOn + V.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.HospitalWards(R);
        }
        public static async Task<List<HospitalWards>> Retrieve(string EntryID, string UserEntryID = "")
        {
            // The literal "null", in any case, skips the integer check and is inserted as written,
            // giving A.EntryID=null. Any other value must parse as an int. A null argument throws
            // at ToLower.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int id)) throw new Exception("Invalid ID passed");
            // UserEntryID is limited to 150 characters unless it is "null". It then goes through
            // SingleQuotesExceptNull before being appended.
            if (UserEntryID.ToLower() != "null" && UserEntryID.Length > 150) throw new Exception("Invalid LoginID");
            var R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.HospitalWards.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + $" AND A.EntryID={EntryID} AND A.UserEntryID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(UserEntryID)}");
            return DTO.HospitalWards(R);
        }

        public static async Task<List<HospitalWards>> HospitalWards(string FilterPara, int CurrentPage, int PageRecords)
        {
            var R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.HospitalWards.ALL(FilterPara, CurrentPage, PageRecords));
            return DTO.HospitalWards(R);
        }
        public static async Task<List<HospitalWards>> GetPageWhere(string FilterPara, string FieldName, int FieldValue, int CurrentPage, int PageRecords)
        {
            // FieldName is joined into the query as a column, so it must pass IsColumnName.
            // FieldValue is formatted in invariant culture; for example, 42 appends " AND
            // FieldName=42".
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            var R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.HospitalWards.ALL(FilterPara, CurrentPage, PageRecords) + " AND " + FieldName + "=" + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.HospitalWards(R);
        }
        public static async Task<List<HospitalWards>> GetPageWhereModifiedOn(string FilterPara, int CurrentPage, int PageRecords, string filterPara)
        {
            // The last parameter, filterPara, differs from FilterPara only in case. It is the one
            // checked by IsFilterCondition and appended after the page query, while FilterPara
            // goes to ALL.
            if (!IsFilterCondition(filterPara)) throw new Exception("Invalid filter");
            var R = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.HospitalWards.ALL(FilterPara, CurrentPage, PageRecords) + filterPara);
            return DTO.HospitalWards(R);
        }
        #endregion

        public static async Task<List<HospitalWards>> HospitalWards(int EntryID)
        {
            // Only this lookup binds EntryID as a SqlParameter. It reads tbHospitalWards directly
            // instead of going through ALL, so paging does not apply. CreateOrUpdateAsync depends
            // on it.
            return DTO.HospitalWards(await Utils.V("SELECT * FROM [dbo].[tbHospitalWards] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
