/*
 * Reads FuelSupplier rows and inserts, updates and deletes FuelSupplierOutlet rows by building SQL
 * text. The FuelSupplier overloads extend FuelSupplier.ALL with optional conditions, await
 * MyCode.Utils.V and map the reader with DTO.FuelSupplier. Each outlet writer first runs
 * BusinessLogic.ValidateBeforePost for its action. Update and delete then call
 * BackupFuelSupplierOutlet, which fetches the stored row by a parameterised EntryID lookup and
 * applies the row-version and creator/updater permission checks. The assembled strings go with the
 * table name from Models.R.m8() to Utils.I, Utils.K or Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Globalization;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {   
        // FuelSupplierOutlet
        // ==================
        public static async Task<List<FuelSupplier>> FuelSupplier(string fuelSupplierName, int CreatedBy, int Offs)
		{
            // The third argument to ALL is named Offs here and Top in the other overloads.
            return DTO.FuelSupplier(await MyCode.Utils.V(ErpWeb.Services.Models.FuelSupplier.ALL(fuelSupplierName, CreatedBy, Offs)));
        }
		
		public static async Task<List<FuelSupplier>> FuelSupplier(string fuelSupplierName, string strWhere, int entryID, int CreatedBy, int Top)
		{
            // strWhere is embedded in a LIKE pattern with each single quote doubled, and null is
            // treated as empty. "O'Neil" becomes "%O''Neil%". The result is also restricted to one
            // EntryID.
            return DTO.FuelSupplier(await MyCode.Utils.V(ErpWeb.Services.Models.FuelSupplier.ALL(fuelSupplierName, CreatedBy, Top) + " AND E.FuelSupplierName LIKE '%" + (strWhere ?? "").Replace("'", "''") + "%' AND E.EntryID=" + entryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<FuelSupplier>> FuelSupplier(string fuelSupplierName, int CreatedBy, int Top, string query)
        {
            // query is appended unchanged after the ALL text, so IsFilterCondition must accept it
            // first; a rejected filter throws "Invalid filter".
            if (!IsFilterCondition(query)) throw new Exception("Invalid filter");
            return DTO.FuelSupplier(await MyCode.Utils.V(ErpWeb.Services.Models.FuelSupplier.ALL(fuelSupplierName, CreatedBy, Top) + query));
        }

        public static async Task<List<FuelSupplierOutlet>> InsertFuelSupplierOutlet(FuelSupplierOutlet p)
		{
           
            // colString and valString use a bare "," separator and are trimmed with Substring(1).
            // eqString uses ", " and is trimmed with Substring(2). keyString uses " AND " and is
            // trimmed with Substring(5).
            string colString = "", valString = "", eqString = "", keyString = "";

            await BusinessLogic.ValidateBeforePost(p, MyCode.Utils.CrudAction.Create);
            colString = "";
            valString = "";
            eqString = "";
            keyString = "";
            var FuelSupplierFK = MyCode.Utils.valNull(p.FuelSupplierFK.ToString(CultureInfo.InvariantCulture), true);
            // FuelSupplierFK and Outlet together form the key clause; OutletName and the audit
            // fields go only into the lists.
            keyString += " AND [FuelSupplierFK]=" + FuelSupplierFK;
            colString += ",FuelSupplierFK";
            valString += "," + FuelSupplierFK;
            eqString += ", [FuelSupplierFK]=" + FuelSupplierFK;
            var Outlet = MyCode.Utils.valNull(p.Outlet.ToString(CultureInfo.InvariantCulture), true);
            keyString += " AND [Outlet]=" + Outlet;
            colString += ",Outlet";
            valString += "," + Outlet;
            eqString += ", [Outlet]=" + Outlet;
            var OutletName = MyCode.Utils.valNull(p.OutletName);
            colString += ",OutletName";
            valString += "," + OutletName;
            eqString += ", [OutletName]=" + OutletName;
            var CreatedBy = MyCode.Utils.valNull(p.CreatedBy.ToString(), true);
            colString += ",CreatedBy";
            valString += "," + CreatedBy;
            eqString += ", [CreatedBy]=" + CreatedBy;
            var CreatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(p.CreatedOn));
            colString += ",CreatedOn";
            valString += "," + CreatedOn;
            eqString += ", [CreatedOn]=" + CreatedOn;
            // UpdatedBy and UpdatedOn both take Models.R.g, and IsDeleted takes Models.R.Y,
            // instead of the values on p.
            var UpdatedBy = Models.R.g;
            colString += ",UpdatedBy";
            valString += "," + UpdatedBy;
            eqString += ", [UpdatedBy]=" + UpdatedBy;
            var UpdatedOn = Models.R.g;
            colString += ",UpdatedOn";
            valString += "," + UpdatedOn;
            eqString += ", [UpdatedOn]=" + UpdatedOn;
            var IsDeleted = Models.R.Y;
            colString += ",IsDeleted";
            valString += "," + IsDeleted;
            eqString += ", [IsDeleted]=" + IsDeleted;
            // For example, colString ",FuelSupplierFK,Outlet,..." becomes
            // "FuelSupplierFK,Outlet,...". The Replace call swaps RA() text for RQ() text inside
            // the key clause.
            return DTO.FuelSupplierOutlet(await MyCode.Utils.I(Models.R.m8(), colString.Substring(1), valString.Substring(1), eqString.Substring(2), keyString.Substring(5).Replace(RA(), RQ())));
        }
		
		public static async Task<List<FuelSupplierOutlet>> UpdateFuelSupplierOutlet(FuelSupplierOutlet p)
		{
            
            string eqString = "", keyString = "";

            await BusinessLogic.ValidateBeforePost(p, MyCode.Utils.CrudAction.Edit);
            eqString = "";
            keyString = "";
            // The stored row is kept so that each field can be compared with it; the call throws
            // if the edit is not allowed.
            var backup = await BackupFuelSupplierOutlet(p);
            var E = MyCode.Utils.valNull(p.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keyString += " AND [EntryID]=" + E;
            E = MyCode.Utils.valNull(p.FuelSupplierFK.ToString(CultureInfo.InvariantCulture), true);
            var ET = MyCode.Utils.valNull(backup.FuelSupplierFK.ToString(CultureInfo.InvariantCulture), true);
            // E holds the new formatted value and ET the stored one. Only fields that differ are
            // added to the SET text. CreatedBy and CreatedOn are not compared, so they are never
            // changed here.
            if (ET != E) eqString += ", [FuelSupplierFK]=" + E;
            E = MyCode.Utils.valNull(p.Outlet.ToString(CultureInfo.InvariantCulture), true);
            ET = MyCode.Utils.valNull(backup.Outlet.ToString(CultureInfo.InvariantCulture), true);
            if (ET != E) eqString += ", [Outlet]=" + E;
            E = MyCode.Utils.valNull(p.OutletName);
            ET = MyCode.Utils.valNull(backup.OutletName);
            if (ET != E) eqString += ", [OutletName]=" + E;
            E = MyCode.Utils.valNull(p.UpdatedBy.ToString(), true);
            ET = MyCode.Utils.valNull(backup.UpdatedBy.ToString(), true);
            if (ET != E) eqString += ", [UpdatedBy]=" + E;
            E = MyCode.Utils.valNull(MyCode.Utils.ToDateString(p.UpdatedOn));
            ET = MyCode.Utils.valNull(MyCode.Utils.ToDateString(backup.UpdatedOn));
            if (ET != E) eqString += ", [UpdatedOn]=" + E;
            E = MyCode.Utils.valNull(p.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ET = MyCode.Utils.valNull(backup.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ET != E) eqString += ", [IsDeleted]=" + E;
            // Nothing differs: null is returned and no update is sent.
            if (string.IsNullOrEmpty(eqString)) return null;
            return DTO.FuelSupplierOutlet(await MyCode.Utils.K(Models.R.m8(), eqString.Substring(2), keyString.Substring(5).Replace(RA(), RQ())));
        }
		
		public static async Task<int> DeleteFuelSupplierOutlet(FuelSupplierOutlet p)
		{
            
            string eqString = "";

            await BusinessLogic.ValidateBeforePost(p, MyCode.Utils.CrudAction.Delete);
            // The result is discarded; the call is made so that a missing row, a version mismatch
            // or a refused permission stops the delete.
            await BackupFuelSupplierOutlet(p);
            var entryID = p.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID))
                entryID = Models.R.g;
            eqString += " AND [EntryID]=" + entryID;
            // Substring(5) removes " AND " so Utils.M receives "[EntryID]=n". Its integer result
            // is returned.
            return await MyCode.Utils.M(Models.R.m8(), eqString.Substring(5).Replace(RA(), RQ()));
        }

        /// <summary>
        /// Returns the stored outlet for p.EntryID, or throws. The row must be unique and carry the
        /// same SysRowVersion. When a different user edits a record, a Config entry can allow the
        /// edit, and otherwise a user-data lookup followed by a creator check decides.
        /// </summary>
        private static async Task<FuelSupplierOutlet> BackupFuelSupplierOutlet(FuelSupplierOutlet p)
        {
            var list = await FuelSupplierOutlet(p.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception(Models.R.vl());

            var p1 = list[0];
            // A SysRowVersion mismatch means the row was saved by someone else after p was loaded.
            if (p1.SysRowVersion != p.SysRowVersion)
                throw new Exception("Versão dos dados não confere. Saia do cadastro SEM GRAVAR, atualize a página e inicie a mudança novamente.");

            // Returns early unless both ids are set and the updater differs from the creator, so
            // users editing their own rows skip the queries below.
            if (!(p.UpdatedBy.HasValue && p1.CreatedBy.HasValue && p1.CreatedBy.Value != p.UpdatedBy.Value))
                return p1;
            // Any Config row returned for a key built from the updater's id allows the edit
            // without further checks.
            var config = await DTO.Config("SELECT TOP 1 ConfigStatus FROM Config WHERE Active=1 AND GetDate() BETWEEN ValidFrom and ValidTo AND ConfigKey='ecertificate.overwrite.' + CONVERT(VARCHAR, " + p.UpdatedBy.Value.ToString() + ")" + Models.R.OP());
            if (config != null && config.Count > 0)
                return p1;
            var array = await DTO.UserData("SELECT TOP 1 ISNULL(EntryID, 0) EntryID, IsActive, IsDeleted FROM UserData WHERE Rank<=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND UserDataHandle='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' AND EntryID=" + p1.CreatedBy.Value.ToString() + " AND GetDate() BETWEEN ValidFrom and ValidTo AND IsActive=" + 1.ToString() + " AND IsDeleted<>" + 1.ToString());
            // Only the first user row is inspected. If none comes back, or it is inactive or
            // deleted, the final check is skipped and p1 is returned.
            if (array != null && array.Count > 0 && array[0].IsActive && !array[0].IsDeleted)
            {
                var r = await MyCode.Utils.GetDTAsync("SELECT ISNULL(CreatedBy,0) FROM FuelSupplierOutlet WHERE Active=1 AND GetDate() BETWEEN ValidFrom and ValidTo AND EntryID=" + p.UpdatedBy.Value.ToString() + " AND CreatedBy=" + p1.CreatedBy.Value.ToString() + RA2(), false, "", "");
                // No rows, or a first cell equal to Models.R.Y (the same value written as
                // IsDeleted on insert), throws the Models.R.NotAllowed() message.
                if (r == null || r.Rows.Count == 0 || r.Rows[0][0].ToString() == Models.R.Y)
                    throw new Exception(Models.R.NotAllowed());
            }

            return p1;
        }


        public static async Task<List<FuelSupplierOutlet>> FuelSupplierOutlet(int EntryID)
        {
            // EntryID is passed as a SqlParameter named @EntryID, matching the placeholder in the
            // query text. BackupFuelSupplierOutlet requires exactly one row back.
            return DTO.FuelSupplierOutlet(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbFuelSupplierOutlet] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
