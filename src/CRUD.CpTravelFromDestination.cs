/*
 * Reads, creates, edits and removes CpTravelFromDestination rows by building SQL text for Utils.V,
 * Utils.I, Utils.K and Utils.M and converting readers with DTO. Post and Put keep their text
 * pieces in ArrayList slots. In Post, slot 1 holds column names, slot 2 values and slot 3 "column
 * = value" pairs, with the key condition in Between; in Put, slot 1 holds the WHERE and slot 2 the
 * changed columns. Put and Delete await BusinessLogic.ValidateBeforePost and then GetOne, which
 * reloads the row, compares SysRowVersion and checks an editor's rights, throwing before any
 * write. Delete is an instance method, so callers need a CRUD instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The key is formatted with the invariant culture, so the SQL always gets plain digits and
        /// a plain minus sign.
        /// </summary>
        public static async Task<List<CpTravelFromDestination>> CpTravelFromDestination(int EntryID)
        {
            return DTO.CpTravelFromDestination(await Utils.V("SELECT * FROM dbo.CpTravelFromDestination WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Search holds a RiderFK and Value a CpDriverFromDestinationFK, and both must parse as
        /// integers or an exception is thrown before the query is built. ID only serves the parses
        /// and is overwritten by the second one; the original strings are what go into the SQL.
        /// </summary>
        public static async Task<List<CpTravelFromDestination>> CpTravelFromDestination(string Search, string Value)
        {
            int ID;
            if (!int.TryParse(Search, out ID))
                throw new Exception("Invalid entry in Search.");
            if (!int.TryParse(Value, out ID))
                throw new Exception("Invalid entry in Value.");
            return DTO.CpTravelFromDestination(await Utils.V("SELECT * FROM dbo.CpTravelFromDestination WHERE RiderFK = N" + Search + " AND CpDriverFromDestinationFK = N" + Value));
        }


        /// <summary>
        /// Uses an empty search with Utils.PageNumberDefault and Utils.PageSizeDefault as the
        /// arguments to ALL.
        /// </summary>
        public static async Task<List<CpTravelFromDestination>> CpTravelFromDestination()
        {
            return DTO.CpTravelFromDestination(await Utils.V(ErpWeb.Services.Models.CpTravelFromDestination.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }


        /// <summary>
        /// Validates as CrudAction.Create, then appends each column to slots 1 to 3 of c. Only
        /// RiderFK and CpDriverFromDestinationFK also go into Between.
        /// </summary>
        public static async Task<List<CpTravelFromDestination>> Post(CpTravelFromDestination Param)
        {
            await BusinessLogic.ValidateBeforePost(Param, Utils.CrudAction.Create);
            ArrayList c = new ArrayList { "", "", "", "", "" };
            string Between = "";
            string RiderFK = Utils.valNull(Param.RiderFK.ToString(CultureInfo.InvariantCulture), true);
            c[1] += ", RiderFK";
            c[2] += ", " + RiderFK;
            Between += " AND RiderFK = " + RiderFK;
            c[3] += ", RiderFK = " + RiderFK;
            // From here on, the RiderFK variable is reused to hold the CpDriverFromDestinationFK
            // value.
            RiderFK = Utils.valNull(Param.CpDriverFromDestinationFK.ToString(CultureInfo.InvariantCulture), true);
            c[1] += ", CpDriverFromDestinationFK";
            c[2] += ", " + RiderFK;
            Between += " AND CpDriverFromDestinationFK = " + RiderFK;
            c[3] += ", CpDriverFromDestinationFK = " + RiderFK;
            // Dates pass through Utils.ToDateString and then valNull, without the second argument
            // used for the keys.
            string Pickup = Utils.valNull(Utils.ToDateString(Param.Pickup));
            c[1] += ", Pickup";
            c[2] += ", " + Pickup;
            c[3] += ", Pickup = " + Pickup;
            string DropOff = Utils.valNull(Utils.ToDateString(Param.DropOff));
            c[1] += ", DropOff";
            c[2] += ", " + DropOff;
            c[3] += ", DropOff = " + DropOff;
            string CreatedBy = Utils.valNull(Param.CreatedBy.ToString(), true);
            c[1] += ", CreatedBy";
            c[2] += ", " + CreatedBy;
            c[3] += ", CreatedBy = " + CreatedBy;
            string CreatedOn = Utils.valNull(Utils.ToDateString(Param.CreatedOn));
            c[1] += ", CreatedOn";
            c[2] += ", " + CreatedOn;
            c[3] += ", CreatedOn = " + CreatedOn;
            // On create, UpdatedBy and UpdatedOn are always NULL and IsDeleted is 0, whatever
            // Param holds.
            string UpdatedBy = ("NULL");
            c[1] += ", UpdatedBy";
            c[2] += ", " + UpdatedBy;
            c[3] += ", UpdatedBy = " + UpdatedBy;
            string UpdatedOn = ("NULL");
            c[1] += ", UpdatedOn";
            c[2] += ", " + UpdatedOn;
            c[3] += ", UpdatedOn = " + UpdatedOn;
            string IsDeleted = ("0");
            c[1] += ", IsDeleted";
            c[2] += ", " + IsDeleted;
            c[3] += ", IsDeleted = " + IsDeleted;
            // Substring(2) drops the leading ", " from each slot and Substring(5) drops the
            // leading " AND " from Between. For example, " AND RiderFK = 4 AND
            // CpDriverFromDestinationFK = 11" becomes "RiderFK = 4 AND CpDriverFromDestinationFK =
            // 11".
            SqlDataReader SqlDataReader = await Utils.I("CpTravelFromDestination", ((string)c[1]).Substring(2), ((string)c[2]).Substring(2), ((string)c[3]).Substring(2), Between.Substring(5).Replace("    AND ", ""));
            List<CpTravelFromDestination> oCpTravelFromDestination = DTO.CpTravelFromDestination(SqlDataReader);
            return oCpTravelFromDestination;
        }

        /// <summary>
        /// Validates as CrudAction.Edit and reloads the stored row through GetOne, which throws on
        /// a missing row, a SysRowVersion mismatch or an editor without rights.
        /// </summary>
        public static async Task<List<CpTravelFromDestination>> Put(CpTravelFromDestination Param)
        {
            await BusinessLogic.ValidateBeforePost(Param, Utils.CrudAction.Edit);
            ArrayList c = new ArrayList { "", "", "", "" };
            CpTravelFromDestination oCpTravelFromDestination = await GetOne(Param);
            CpTravelFromDestination CpTravelFromDestination = oCpTravelFromDestination;
            oCpTravelFromDestination = null;
            string _EntryID = Utils.valNull(Param.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Slot 1 always holds the single-row condition on EntryID.
            c[1] += " AND EntryID = " + _EntryID;
            string _RiderFK = Utils.valNull(Param.RiderFK.ToString(CultureInfo.InvariantCulture), true);
            // Each column is formatted the same way for Param and for the stored row, and it is
            // added to slot 2 only when the strings differ. CreatedBy and CreatedOn are not
            // compared, so Put never changes them. Example: a new DropOff alone gives ", DropOff =
            // …".
            string __RiderFK = Utils.valNull(CpTravelFromDestination.RiderFK.ToString(CultureInfo.InvariantCulture), true); if (_RiderFK != __RiderFK) c[2] += ", RiderFK = " + _RiderFK;
            // _RiderFK and __RiderFK are reused for the CpDriverFromDestinationFK comparison.
            _RiderFK = Utils.valNull(Param.CpDriverFromDestinationFK.ToString(CultureInfo.InvariantCulture), true);
            __RiderFK = Utils.valNull(CpTravelFromDestination.CpDriverFromDestinationFK.ToString(CultureInfo.InvariantCulture), true); if (_RiderFK != __RiderFK) c[2] += ", CpDriverFromDestinationFK = " + _RiderFK;
            string _Pickup = Utils.valNull(Utils.ToDateString(Param.Pickup));
            string __Pickup = Utils.valNull(Utils.ToDateString(CpTravelFromDestination.Pickup)); if (_Pickup != __Pickup) c[2] += ", Pickup = " + _Pickup;
            string _DropOff = Utils.valNull(Utils.ToDateString(Param.DropOff));
            string __DropOff = Utils.valNull(Utils.ToDateString(CpTravelFromDestination.DropOff)); if (_DropOff != __DropOff) c[2] += ", DropOff = " + _DropOff;
            string _UpdatedBy = Utils.valNull(Param.UpdatedBy.ToString(), true);
            string __UpdatedBy = Utils.valNull(CpTravelFromDestination.UpdatedBy.ToString(), true); if (_UpdatedBy != __UpdatedBy) c[2] += ", UpdatedBy = " + _UpdatedBy;
            string _UpdatedOn = Utils.valNull(Utils.ToDateString(Param.UpdatedOn));
            string __UpdatedOn = Utils.valNull(Utils.ToDateString(CpTravelFromDestination.UpdatedOn)); if (_UpdatedOn != __UpdatedOn) c[2] += ", UpdatedOn = " + _UpdatedOn;
            string _IsDeleted = Utils.valNull(Param.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string __IsDeleted = Utils.valNull(CpTravelFromDestination.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (_IsDeleted != __IsDeleted) c[2] += ", IsDeleted = " + _IsDeleted;
            // No differences means null is returned, not an empty list, and nothing is sent, so
            // callers must test for null.
            if ((string)c[2] == "") return null; //Ojo retorna null
            // Slot 2 loses its leading ", " and slot 1 its leading " AND " before both go to
            // Utils.K.
            SqlDataReader SqlDataReader = await Utils.K("CpTravelFromDestination", ((string)c[2]).Substring(2), ((string)c[1]).Substring(5).Replace("    AND ", ""));
            List<CpTravelFromDestination> oCpTravelFromDestination2 = DTO.CpTravelFromDestination(SqlDataReader);
            return oCpTravelFromDestination2;
        }

        /// <summary>
        /// GetOne is awaited only for its checks, so a missing, changed or not-permitted record
        /// throws before Utils.M runs. The int comes straight from Utils.M.
        /// </summary>
        public async Task<int> Delete(CpTravelFromDestination Param)
        {
            await BusinessLogic.ValidateBeforePost(Param, Utils.CrudAction.Delete);
            string c = ""; 
            CpTravelFromDestination CpTravelFromDestination = await GetOne(Param);
            string EntryID = Param.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "NULL";
            c += " AND EntryID = " + EntryID;
            return await Utils.M("CpTravelFromDestination", c.Substring(5).Replace("    AND ", ""));
        }

        /// <summary>
        /// Loads the row by Param.EntryID and returns it only if exactly one row exists and its
        /// SysRowVersion is equal; either failure throws.
        /// </summary>
        public static async Task<CpTravelFromDestination> GetOne(CpTravelFromDestination Param)
        {
            List<CpTravelFromDestination> CpTravelFromDestination = await CRUD.CpTravelFromDestination(Param.EntryID);
            if (CpTravelFromDestination == null || CpTravelFromDestination.Count != 1)
                throw new Exception("Record not found or not unique.");
            CpTravelFromDestination OC = CpTravelFromDestination[0];
            if (OC.SysRowVersion != Param.SysRowVersion)
                throw new Exception("Record not found or changed by another user.");
            // There are no further checks when UpdatedBy or CreatedBy is missing or when the
            // editor is the creator.
            if (!Param.UpdatedBy.HasValue || !OC.CreatedBy.HasValue || OC.CreatedBy.Value == Param.UpdatedBy.Value) return OC;
            // Looks for a Config entry whose trimmed Key is the editor's id followed by
            // "_CpDriverFromDestination_Update", e.g. "15_CpDriverFromDestination_Update" for
            // editor 15. Any match returns the row.
            List<Config> Rights = await DTO.Config("WHERE RTRIM(LTRIM([Key])) = '" + Param.UpdatedBy.Value.ToString() + "_CpDriverFromDestination_Update'");
            if (Rights != null && Rights.Count > 0) return OC;
            // The creator is looked up through a per-session table whose name is built from the
            // session user id and session id, keeping only rows with RowDisplay and ColDisplay
            // equal to 1.
            List<UserData> UserDataCreateOn = await DTO.UserData(@"   INNER JOIN ERP1.UserDataRead_" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "_" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + @" PD
ON .EntryID = PD.UserDataFK
WHERE .EntryID = " + OC.CreatedBy.Value.ToString() + " AND PD.RowDisplay = " + 1.ToString() + " AND PD.ColDisplay = " + 1.ToString());
            // A creator that is not found, inactive or deleted returns the row without the final
            // rights query.
            if (UserDataCreateOn == null || UserDataCreateOn.Count == 0 || !UserDataCreateOn[0].IsActive || UserDataCreateOn[0].IsDeleted)
                return OC;
            // Reads the creator's row from the editor's own ERP1.UserDataID_ table; its first
            // column is the trimmed TaskCrud, or "_" when TaskCrud is NULL. No row, or a first
            // value of "0", throws, while "_" or any other value lets the row through.
            DataTable UserDataStructure = await Utils.GetDTAsync(@"
                    SELECT RTRIM(LTRIM(ISNULL(TaskCrud ,'_'))) TaskCrudCreatedBy, ''TaskCrudUpdatedBy
                    FROM ERP1.UserDataID_" + Param.UpdatedBy.Value.ToString() + " WHERE UserDataID = " + OC.CreatedBy.Value.ToString() + @"
", false, "", "");
            if (UserDataStructure == null || UserDataStructure.Rows.Count == 0 ||
                UserDataStructure.Rows[0][0].ToString() == "0")
                throw new Exception("Record not authorized.");
            UserDataStructure = null;
            return OC;
        }

    }
}
