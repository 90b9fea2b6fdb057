/*
 * Reads, creates, edits and deletes TaxClearanceAttachmentType rows. Reads take query text from
 * TaxClearanceAttachmentType.ALL, or use a parameterised lookup by EntryID, and hand the reader to
 * DTO.TaxClearanceAttachmentType. Create assembles parallel column, value and column=value lists
 * plus a criterion on the type name. Edit compares the incoming model with the stored row and
 * sends only the changed columns, keyed on EntryID. Edit and Delete first call the row-version
 * check, which reloads the row, rejects a stale SysRowVersion and may apply user-access rules
 * before returning the stored copy.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Retrieve
        /// <summary>
        /// Unfiltered, at the default page number and page size.
        /// </summary>
        public static async Task<List<TaxClearanceAttachmentType>> TaxClearanceAttachmentType()
        {
            var r = await Utils.V(ErpWeb.Services.Models.TaxClearanceAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.TaxClearanceAttachmentType(r);
        }

        public static async Task<List<TaxClearanceAttachmentType>> TaxClearanceAttachmentType(string Params, int StartPg, int PageSize)
        {
            var r = await Utils.V(ErpWeb.Services.Models.TaxClearanceAttachmentType.ALL(Params, StartPg, PageSize));

            return DTO.TaxClearanceAttachmentType(r);
        }

        /// <summary>
        /// EntryID is bound as a SqlParameter rather than concatenated. The row-version check
        /// relies on this overload to reload the stored record.
        /// </summary>
        public static async Task<List<TaxClearanceAttachmentType>> TaxClearanceAttachmentType(int TaxClearanceEntryID)
        {
            var r = await Utils.V("SELECT * FROM TaxClearanceAttachmentType WHERE EntryID=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", TaxClearanceEntryID));

            return DTO.TaxClearanceAttachmentType(r);
        }

        /// <summary>
        /// A name longer than 150 characters throws "Invalid parameters." before any query is run.
        /// </summary>
        public static async Task<List<TaxClearanceAttachmentType>> TaxClearanceAttachmentType(string TaxClearanceAttachmentTypeName)
        {
            if (TaxClearanceAttachmentTypeName.ToLower() != ""
                && (TaxClearanceAttachmentTypeName.Length > 150))
            {
                throw new Exception("Invalid parameters.");
            }

            var r = await Utils.V(""
                + Utils.SingleQuotesExceptNull(TaxClearanceAttachmentTypeName));

            return DTO.TaxClearanceAttachmentType(r);
        }
        #endregion

        #region Create, Update, Delete
        /// <summary>
        /// Fld (columns), FldV (values) and FldVal (column=value pairs) are built in step so that
        /// they stay aligned, and Crit matches on the type name alone. UpdatedBy and UpdatedOn are
        /// always NULL and IsDeleted is always 0 on create, whatever the model holds.
        /// </summary>
        public static async Task<List<TaxClearanceAttachmentType>> Create(TaxClearanceAttachmentType Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Create);

            string Fld = "";
            string FldV = "";
            string FldVal = "";
            string Val = "";
            string Crit = "";

            Val = Utils.valNull(Data.TaxClearanceAttachmentTypeName);
            Crit = Crit + " AND [TaxClearanceAttachmentTypeName]=" + Val;
            FldV = FldV + "," + Val;
            Fld = Fld + ",[TaxClearanceAttachmentTypeName]"; FldVal = FldVal + ",[TaxClearanceAttachmentTypeName]=" + Val;
                FldV = FldV + "," + Utils.valNull(Data.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            Fld = Fld + ",[IsRequired]"; FldVal = FldVal + ",[IsRequired]=" + Utils.valNull(Data.IsRequired.ToString(CultureInfo.InvariantCulture), true);
                FldV = FldV + "," + Utils.valNull(Data.CreatedBy.ToString(), true);
            Fld = Fld + ",[CreatedBy]"; FldVal = FldVal + ",[CreatedBy]=" + Utils.valNull(Data.CreatedBy.ToString(), true);
                FldV = FldV + "," + Utils.valNull(Utils.ToDateString(Data.CreatedOn));
            Fld = Fld + ",[CreatedOn]"; FldVal = FldVal + ",[CreatedOn]=" + Utils.valNull(Utils.ToDateString(Data.CreatedOn));
                FldV = FldV + "," + "NULL";
            Fld = Fld + ",[UpdatedBy]"; FldVal = FldVal + ",[UpdatedBy]=" + "NULL";
                FldV = FldV + "," + "NULL";
            Fld = Fld + ",[UpdatedOn]"; FldVal = FldVal + ",[UpdatedOn]=" + "NULL";
                FldV = FldV + "," + "0";
            Fld = Fld + ",[IsDeleted]"; FldVal = FldVal + ",[IsDeleted]=" + "0";
                // Substring(1) drops the leading comma from each list, and Substring(5) drops "
                // AND " from Crit. Example: Crit " AND [TaxClearanceAttachmentTypeName]=<value>"
                // becomes "[TaxClearanceAttachmentTypeName]=<value>". "@ModTyp" is replaced with 1
                // here, 2 in Edit and 3 in Delete.
                var r = await Utils.I("TaxClearanceAttachmentType", Fld.Substring(1), FldV.Substring(1), FldVal.Substring(1),
                Crit.Substring(5).Replace("@ModTyp", "1"));

            return DTO.TaxClearanceAttachmentType(r);
        }

        /// <summary>
        /// Returns null when nothing differs. Only the name, IsRequired, UpdatedBy, UpdatedOn and
        /// IsDeleted are compared, so CreatedBy and CreatedOn are never changed by Edit.
        /// </summary>
        public static async Task<List<TaxClearanceAttachmentType>> Edit(TaxClearanceAttachmentType Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Edit);

            string Upd = "";
            string Crit = "";

            // Must run before the comparisons, because Ex is the baseline and any exception it
            // raises stops the edit before an update is sent.
            var Ex = await CheckIfTheRecordTheUserIsTryingToUpdateHasTheSameRowVersionStampWithWhatIsInTheDatabaseRecord(Data);

            // Begins with a comma that Substring(1) strips when the criterion is passed on.
            Crit = Crit + ",[EntryID]=" + Utils.valNull(Data.EntryID.ToString(CultureInfo.InvariantCulture), true);

            string v, evl;

            v = Utils.valNull(Data.TaxClearanceAttachmentTypeName);
            evl = Utils.valNull(Ex.TaxClearanceAttachmentTypeName);
            if (v != evl) Upd = Upd + ",[TaxClearanceAttachmentTypeName]=" + v;

            v = Utils.valNull(Data.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            evl = Utils.valNull(Ex.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (v != evl) Upd = Upd + ",[IsRequired]=" + v;

            v = Utils.valNull(Data.UpdatedBy.ToString(), true);
            evl = Utils.valNull(Ex.UpdatedBy.ToString(), true);
            if (v != evl) Upd = Upd + ",[UpdatedBy]=" + v;

            // Dates are compared as rendered strings, so values that render identically count as
            // unchanged.
            v = Utils.valNull(Utils.ToDateString(Data.UpdatedOn));
            evl = Utils.valNull(Utils.ToDateString(Ex.UpdatedOn));
            if (v != evl) Upd = Upd + ",[UpdatedOn]=" + v;

            v = Utils.valNull(Data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            evl = Utils.valNull(Ex.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v != evl) Upd = Upd + ",[IsDeleted]=" + v;

            if (Upd == "") return null;

            var r = await Utils.K("TaxClearanceAttachmentType", Upd.Substring(1), Crit.Substring(1).Replace("@ModTyp", "2"));

            return DTO.TaxClearanceAttachmentType(r);
        }

        /// <summary>
        /// The stored row is unused; the check runs for its exceptions, so a stale or inaccessible
        /// record is never deleted.
        /// </summary>
        public static async Task<int> Delete(TaxClearanceAttachmentType Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Delete);

            string Crit = "";
            string v = "";

            var Ex = await CheckIfTheRecordTheUserIsTryingToUpdateHasTheSameRowVersionStampWithWhatIsInTheDatabaseRecord(Data);

            v = Data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(v)) v = "NULL";
            Crit = Crit + ",[EntryID]=" + v;

            return await Utils.M("TaxClearanceAttachmentType", Crit.Substring(1).Replace("@ModTyp", "3"));
        }
        #endregion

        #region Methods for internal use only
        /// <summary>
        /// Throws unless exactly one row matches the EntryID, and throws when SysRowVersion
        /// differs. The ownership rules apply only when UpdatedBy and CreatedBy are both set and
        /// differ.
        /// </summary>
        public static async Task<TaxClearanceAttachmentType> CheckIfTheRecordTheUserIsTryingToUpdateHasTheSameRowVersionStampWithWhatIsInTheDatabaseRecord(TaxClearanceAttachmentType Data)
        {
            var L = await TaxClearanceAttachmentType(Data.EntryID);

            if (L == null || (L.Count != 1)) throw new Exception("Unable to retrieve existing record from database.");

            TaxClearanceAttachmentType Ex = L[0];

            if (Ex.SysRowVersion != Data.SysRowVersion)
                throw new Exception("Unable to modify current record as it has been edited or deleted by another user after you retrieved its data.");

            if (Data.UpdatedBy.HasValue && Ex.CreatedBy.HasValue && Ex.CreatedBy.Value != Data.UpdatedBy.Value)
            {
                var Cfg = await DTO.Config("" + Data.UpdatedBy.Value.ToString() + "");
                // Any config entry returns the stored row at once, skipping the user and access
                // lookups.
                if (Cfg != null && Cfg.Count > 0) return Ex;

                var Usr = await DTO.UserData(""
                    + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + "" + Utils.GetSessionValue(Sessions.SessionID, "NULL")
                    + "" + Ex.CreatedBy.Value.ToString()
                    + "" + 1.ToString()
                    + "" + 1.ToString());

                // The access lookup runs only for an active, undeleted first user row. A null or
                // empty result, or a first cell of "0", throws.
                if (Usr != null && Usr.Count > 0 && Usr[0].IsActive && !Usr[0].IsDeleted)
                {
                    var Dt = await Utils.GetDTAsync("" + Data.UpdatedBy.Value.ToString() + "," + Ex.CreatedBy.Value.ToString() + "", false, "", "");

                    if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == "0")
                        throw new Exception("");
                }
            }

            return Ex;
        }
        #endregion
    }
}
