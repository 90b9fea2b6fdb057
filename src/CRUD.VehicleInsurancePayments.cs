/*
 * Handles vehicle insurance payment records. Delete reloads the stored payment by EntryID and
 * checks its row version and the editor's standing; Edit and Edit_IV both call it first, so a
 * failed check stops them. Edit then compares each field of the incoming object with the stored
 * copy and collects only the changed fields into an assignment list for Utils.K, while Edit_IV
 * passes just a key condition to Utils.M. The read overloads build SQL from StringTable fragments
 * or from VehicleInsurancePayments.ALL, pass it to Utils.V and map the awaited reader through
 * DTO.VehicleInsurancePayments.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VehicleInsurancePayments>> Edit(VehicleInsurancePayments I)
        {
            string Z = "", W = "", D = "", H = "";
            VehicleInsurancePayments G = null;
            // Delete performs only reads and checks, and returns the stored row. It throws when
            // that row is missing or stale, so from here on G is the current database copy.
            G = await Delete(I);
            // J is dynamic, so one variable can hold values of different types, and the
            // ToString(CultureInfo) call on it is bound at run time for each.
            dynamic J;
            J = I.EntryID;
            D = MyCode.Utils.valNull(J.ToString(CultureInfo.InvariantCulture), true);
            // W gets a StringTable fragment followed by the rendered key, forming the condition
            // that selects the row to change.
            W += StringTable.Get(1492638) + D;
            J = I.VehicleInsuranceFK;
            D = MyCode.Utils.valNull(J.ToString(CultureInfo.InvariantCulture), true);
            J = G.VehicleInsuranceFK;
            H = MyCode.Utils.valNull(J.ToString(CultureInfo.InvariantCulture), true);
            // Both sides of each field are rendered the same way through valNull, and the field's
            // fragment and new value are appended to Z only when the two texts differ. For
            // example, an Amount of 120 against a stored 100 adds Amount's fragment and the
            // rendered 120, while an unchanged Amount adds nothing.
            if (D != H) Z += StringTable.Get(2153760) + D;
            D = MyCode.Utils.valNull(MyCode.Utils.ToDateString(I.TransDate));
            H = MyCode.Utils.valNull(MyCode.Utils.ToDateString(G.TransDate));
            if (D != H) Z += StringTable.Get(1499653) + D;
            D = MyCode.Utils.valNull(MyCode.Utils.ToDateString(I.ValueDate));
            H = MyCode.Utils.valNull(MyCode.Utils.ToDateString(G.ValueDate));
            if (D != H) Z += StringTable.Get(1545806) + D;
            J = I.BankAccountFK;
            D = MyCode.Utils.valNull(J.ToString(CultureInfo.InvariantCulture), true);
            J = G.BankAccountFK;
            H = MyCode.Utils.valNull(J.ToString(CultureInfo.InvariantCulture), true);
            if (D != H) Z += StringTable.Get(1493800) + D;
            J = I.Amount;
            D = MyCode.Utils.valNull(J.ToString(CultureInfo.InvariantCulture), true);
            J = G.Amount;
            H = MyCode.Utils.valNull(J.ToString(CultureInfo.InvariantCulture), true);
            if (D != H) Z += StringTable.Get(1501474) + D;
            D = MyCode.Utils.valNull(I.PaymentRef);
            H = MyCode.Utils.valNull(G.PaymentRef);
            if (D != H) Z += StringTable.Get(1560136) + D;
            D = MyCode.Utils.valNull(I.ReceiptRef);
            H = MyCode.Utils.valNull(G.ReceiptRef);
            if (D != H) Z += StringTable.Get(2497296) + D;
            D = MyCode.Utils.valNull(I.CurrencyFK.ToString(), true);
            H = MyCode.Utils.valNull(G.CurrencyFK.ToString(), true);
            if (D != H) Z += StringTable.Get(1506558) + D;
            D = MyCode.Utils.valNull(I.PaidBy.ToString(), true);
            H = MyCode.Utils.valNull(G.PaidBy.ToString(), true);
            if (D != H) Z += StringTable.Get(2296050) + D;
            // CreatedBy and CreatedOn are never compared, so creation data never reaches Z, while
            // UpdatedBy, UpdatedOn and IsDeleted can.
            D = MyCode.Utils.valNull(I.UpdatedBy.ToString(), true);
            H = MyCode.Utils.valNull(G.UpdatedBy.ToString(), true);
            if (D != H) Z += StringTable.Get(1492412) + D;
            D = MyCode.Utils.valNull(MyCode.Utils.ToDateString(I.UpdatedOn));
            H = MyCode.Utils.valNull(MyCode.Utils.ToDateString(G.UpdatedOn));
            if (D != H) Z += StringTable.Get(1492464) + D;
            J = I.IsDeleted;
            D = MyCode.Utils.valNull(J.ToString(CultureInfo.InvariantCulture), true);
            J = G.IsDeleted;
            H = MyCode.Utils.valNull(J.ToString(CultureInfo.InvariantCulture), true);
            if (D != H) Z += StringTable.Get(1492516) + D;
            // When no field differs, the method returns null rather than an empty list and never
            // calls Utils.K, so callers must check for null.
            if (Z == "") return null;
            // Substring(2) and Substring(5) drop the leading characters that the first added
            // fragment put in Z and W. The Replace then swaps one StringTable fragment for another
            // inside the key condition before both go to Utils.K.
            SqlDataReader N = await MyCode.Utils.K(StringTable.Get(2919157), Z.Substring(2), W.Substring(5).Replace(StringTable.Get(1492606), StringTable.Get(1492621)));
            return DTO.VehicleInsurancePayments(N);
        }
        /// <summary>
        /// Runs Delete's checks, then passes a key condition built from EntryID to Utils.M and
        /// returns the int it yields.
        /// </summary>
        public static async Task<int> Edit_IV(VehicleInsurancePayments I)
        {
            string Z = "", W = "";
            VehicleInsurancePayments G = null;
            G = await Delete(I);
            dynamic J;
            J = I.EntryID;
            W = J.ToString(CultureInfo.InvariantCulture);
            // If the rendered key is empty, a StringTable fallback string takes its place.
            if (string.IsNullOrEmpty(W)) W = StringTable.Get(1525);
            Z += StringTable.Get(1492638) + W;
            return await MyCode.Utils.M(StringTable.Get(2919157), Z.Substring(5).Replace(StringTable.Get(1492606), StringTable.Get(1492621)));
        }
        /// <summary>
        /// Loads the payment through the parameterized EntryID overload. It throws when that call
        /// does not return exactly one row, or when the stored row version differs from the
        /// caller's copy.
        /// </summary>
        public static async Task<VehicleInsurancePayments> Delete(VehicleInsurancePayments I)
        {
            List<VehicleInsurancePayments> G = null;
            G = await VehicleInsurancePayments(I.EntryID);
            if (G == null || G.Count != 1) throw new Exception(StringTable.Get(1492669));
            VehicleInsurancePayments D = G[0];
            if (!(D.SysRowVersion == I.SysRowVersion)) throw new Exception(StringTable.Get(1492740));
            // Returns at once unless UpdatedBy and the stored CreatedBy are both set and differ.
            // Unlike UpdateVehicleInsurance, there is no Config lookup that lets the updater skip
            // the manager test.
            if (!(I.UpdatedBy.HasValue && D.CreatedBy.HasValue && D.CreatedBy.Value != I.UpdatedBy.Value))
                return D;
            List<UserData> H = null;
            // The lookup joins StringTable fragments with the session's user id and session id and
            // with the record's creator id.
            List<UserData> U = await DTO.UserData(StringTable.Get(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, StringTable.Get(1525)) + StringTable.Get(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, StringTable.Get(1525)) + StringTable.Get(393186) + D.CreatedBy.Value.ToString() + StringTable.Get(16452) + 1.ToString() + StringTable.Get(16477) + 1.ToString());
            H = U;
            // The manager test runs only when the first returned user row is active and not
            // deleted; otherwise the stored row is returned without it.
            if (H != null && H.Count > 0 && H[0].IsActive && !H[0].IsDeleted)
            {
                // A count query over the updater and creator ids follows. A null or empty table,
                // or a first cell equal to the StringTable string it is compared with, throws.
                System.Data.DataTable V = await MyCode.Utils.GetDTAsync(StringTable.Get(1492892) + I.UpdatedBy.Value.ToString() + StringTable.Get(2226) + D.CreatedBy.Value.ToString() + StringTable.Get(1492969), false, "", "");
                if (V == null || V.Rows.Count == 0 || V.Rows[0][0].ToString() == StringTable.Get(1534))
                    throw new Exception(StringTable.Get(1492988));
            }
            return D;
        }
        public static async Task<List<VehicleInsurancePayments>> VehicleInsurancePayments()
        {
            SqlDataReader D = await MyCode.Utils.V(ErpWeb.Services.Models.VehicleInsurancePayments.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.VehicleInsurancePayments(D);
        }
        public static async Task<List<VehicleInsurancePayments>> ALLOfTransactions(int T)
        {
            // The query is a StringTable prefix followed by T written with the invariant culture.
            SqlDataReader D = await MyCode.Utils.V(StringTable.Get(2919218) + T.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleInsurancePayments(D);
        }
        public static async Task<List<VehicleInsurancePayments>> ALLWithStatus(string T, int P, int A, string S)
        {
            // S is appended straight after the ALL text once IsFilterCondition accepts it.
            if (!IsFilterCondition(S)) throw new Exception("Invalid filter");
            SqlDataReader D = await MyCode.Utils.V(ErpWeb.Services.Models.VehicleInsurancePayments.ALL(T, P, A) + S);
            return DTO.VehicleInsurancePayments(D);
        }
        public static async Task<List<VehicleInsurancePayments>> ALLWithCrit(string P, string A)
        {
            // P and A are placed between StringTable fragments exactly as given.
            SqlDataReader D = await MyCode.Utils.V(StringTable.Get(2919354) + P + StringTable.Get(1499595) + A);
            return DTO.VehicleInsurancePayments(D);
        }
        public static async Task<List<VehicleInsurancePayments>> ALLWhere(string T, string F, int V, int P, int A)
        {
            // F and V are appended after the ALL text between two StringTable fragments, with V
            // written in the invariant culture.
            SqlDataReader D = await MyCode.Utils.V(ErpWeb.Services.Models.VehicleInsurancePayments.ALL(T, P, A) + StringTable.Get(1493668) + F + StringTable.Get(1493675) + V.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleInsurancePayments(D);
        }
        public static async Task<List<VehicleInsurancePayments>> VehicleInsurancePayments(string T, int P, int A)
        {
            SqlDataReader D = await MyCode.Utils.V(ErpWeb.Services.Models.VehicleInsurancePayments.ALL(T, P, A));
            return DTO.VehicleInsurancePayments(D);
        }

        public static async Task<List<VehicleInsurancePayments>> VehicleInsurancePayments(int EntryID)
        {
            return DTO.VehicleInsurancePayments(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVehicleInsurancePayments] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }

}
