/*
 * Deletes and reads courier charge premiums. DeleteCourierChargesPremium validates the record,
 * confirms through CheckCourierChargesPremium that it exists, is unchanged and passes the
 * updater/creator checks, then passes the table name and an EntryID key to Utils.M and returns its
 * int. Every reader builds a query text, passes it to Utils.V and disposes the SqlDataReader in a
 * using block once DTO.CourierChargesPremium has mapped it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
   
    {

        #region CourierChargesPremium

        /// <summary>
        /// Validation and then the record check run before the key is built. Either one can throw
        /// and stop the delete.
        /// </summary>
        public static async Task<int> DeleteCourierChargesPremium(CourierChargesPremium c)
        {
            //Validations
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);

            string Values = "";
            string M = "";

            //Check record before deleting
            await CheckCourierChargesPremium(c);

            M = c.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty id text would be replaced by Consts.M before being joined after
            // CRUDColumns.EntryID.
            if (String.IsNullOrEmpty(M)) { M = Consts.M; }
            Values = Values + CRUDColumns.EntryID + M;

            // Substring(5) cuts five characters from the key text, and Replace swaps
            // Consts.CommaSp for Consts.Sp before the text reaches Utils.M.
            return await Utils.M(ErpWeb.Services.Models.CourierChargesPremium.TABLE, Values.Substring(5).Replace(Consts.CommaSp, Consts.Sp));
        }

        /// <summary>
        /// Throws Strings.RecordNotFound unless exactly one row comes back, and
        /// Strings.RecordChanged when SysRowVersion differs.
        /// </summary>
        private static async Task<CourierChargesPremium> CheckCourierChargesPremium(CourierChargesPremium c)
        {
            List<CourierChargesPremium> G = await CourierChargesPremium(c.EntryID);
            if (G == null || G.Count != 1) throw new Exception(Strings.RecordNotFound);

            CourierChargesPremium f = G[0];
            if (f.SysRowVersion != c.SysRowVersion) throw new Exception(Strings.RecordChanged);

            // Runs only when both ids exist and differ. Any config row for the updater returns f
            // at once.
            if (c.UpdatedBy.HasValue && f.CreatedBy.HasValue && f.CreatedBy.Value != c.UpdatedBy.Value)
            {
                List<Config> Cfg = await DTO.Config(QO.ConfigByUser + c.UpdatedBy.Value.ToString() + QO.ConfigByUserEnd);
                if (Cfg != null && Cfg.Count > 0)
                {
                    return f;
                }

                List<UserData> U = await DTO.UserData(QO.UserDataUser + Utils.GetSessionValue(Sessions.UserEntryID, Consts.M) +
                    QO.UserDataSession + Utils.GetSessionValue(Sessions.SessionID, Consts.M) +
                    QO.UserDataTarget + f.CreatedBy.Value.ToString() +
                    QO.UserDataPageStart + 1.ToString() + QO.UserDataPageEnd + 1.ToString());

                // With an active, non-deleted creator, the pair lookup must give a first cell
                // equal to Consts.CRUDTurnOn. A null table, no rows or any other value throws
                // Strings.NotAuthorized, while a missing or inactive creator skips this check.
                if (U != null && U.Count > 0 && U[0].IsActive && !U[0].IsDeleted)
                {
                    DataTable Dt = await Utils.GetDTAsync(QO.CanOverride + c.UpdatedBy.Value.ToString() + Consts.Comma +
                        f.CreatedBy.Value.ToString() + QO.CanOverrideEnd, false, "", "");
                    if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() != Consts.CRUDTurnOn)
                    {
                        throw new Exception(Strings.NotAuthorized);
                    }
                }
            }
            return f;
        }

        public static async Task<List<CourierChargesPremium>> CourierChargesPremiums()
        {
            // The reader is disposed when the using block ends, so DTO.CourierChargesPremium must
            // finish reading before it returns.
            using (SqlDataReader Rdr = await Utils.V(ErpWeb.Services.Models.CourierChargesPremium.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
            {
                return DTO.CourierChargesPremium(Rdr);
            }
        }

        public static async Task<List<CourierChargesPremium>> CourierChargesPremium(int ID)
        {
            // ID is written in invariant form after CC.CourierChargesPremium and an [EntryID]
            // comparison.
            using (SqlDataReader Rdr = await Utils.V(QO.CourierChargesPremium + CC.CourierChargesPremium + ".[EntryID] = " + ID.ToString(CultureInfo.InvariantCulture)))
            {
                return DTO.CourierChargesPremium(Rdr);
            }
        }

        /// <summary>
        /// Each argument must equal Consts.M after ToLower or parse, the first three as int and
        /// AsOf as DateTime. Failures throw their own Strings message, and a null argument throws
        /// at ToLower. The original strings, not the parsed values, go into the query text.
        /// </summary>
        public static async Task<List<CourierChargesPremium>> CourierChargesPremium(string BranchID, string CustomerID, string Distance, string AsOf)
        {
            int N;
            DateTime D;

            if (BranchID.ToLower() != Consts.M && !int.TryParse(BranchID, out N))
            {
                throw new Exception(Strings.InvalidBranchID);
            }
            if (CustomerID.ToLower() != Consts.M && !int.TryParse(CustomerID, out N))
            {
                throw new Exception(Strings.InvalidCustomerID);
            }
            if (Distance.ToLower() != Consts.M && !int.TryParse(Distance, out N))
            {
                throw new Exception(Strings.InvalidDistance);
            }
            if (AsOf.ToLower() != Consts.M && !DateTime.TryParse(AsOf, out D))
            {
                throw new Exception(Strings.InvalidDate);
            }

            using (SqlDataReader Rdr = await Utils.V(QO.CourierChargesPremiumFilter + BranchID + QO.CustomerIDParam + CustomerID +
                QO.DistanceParam + Distance + QO.AsOfParam + AsOf + QO.FilterEnd))
            {
                return DTO.CourierChargesPremium(Rdr);
            }
        }

        /// <summary>
        /// Start and End go to ALL as its paging arguments.
        /// </summary>
        public static async Task<List<CourierChargesPremium>> CourierChargesPremium(string Criteria, int Start, int End)
        {
            using (SqlDataReader Rdr = await Utils.V(ErpWeb.Services.Models.CourierChargesPremium.ALL(Criteria, Start, End)))
            {
                return DTO.CourierChargesPremium(Rdr);
            }
        }

        public static async Task<List<CourierChargesPremium>> CourierChargesPremium(string Criteria, string Field, int Value, int Start, int End)
        {
            // Field and Value are appended after the ALL text between Consts.And and Consts.Eq,
            // with Value in invariant form.
            using (SqlDataReader Rdr = await Utils.V(ErpWeb.Services.Models.CourierChargesPremium.ALL(Criteria, Start, End) +
                Consts.And + Field + Consts.Eq + Value.ToString(CultureInfo.InvariantCulture)))
            {
                return DTO.CourierChargesPremium(Rdr);
            }
        }

        public static async Task<List<CourierChargesPremium>> CourierChargesPremium(string Criteria, int Start, int End, string Extra)
        {
            // Extra must pass IsFilterCondition before it is appended.
            if (!IsFilterCondition(Extra)) throw new Exception("Invalid filter");
            using (SqlDataReader Rdr = await Utils.V(ErpWeb.Services.Models.CourierChargesPremium.ALL(Criteria, Start, End) + Extra))
            {
                return DTO.CourierChargesPremium(Rdr);
            }
        }
        #endregion
    } // End class
} // End namespace
