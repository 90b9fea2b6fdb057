/*
 * Reads, creates, updates and deletes bank payment batch rows by building text from the MyCode.DB
 * constants and handing it to the Utils helpers, with each SqlDataReader mapped through
 * DTO.BankPaymentBatch. Reads go by default page, by EntryID or by BatchName. Update and delete
 * keep one order: BusinessLogic.ValidateBeforePost, then CheckRowVersion reloads the stored row
 * through the EntryID read and applies the version and user checks, then the write. Create has no
 * stored row to check and instead passes a BatchName-only condition with its lists.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace ErpWeb.Services.Models
{
    #region [ C.R.U.D & Methods ]

    public partial class CRUD
    {
        #region [ READ ]

        #region [ ( ALL ) ]

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<BankPaymentBatch>> BankPaymentBatch()
        {
            //--
            System.Data.SqlClient.SqlDataReader Dr = await Utils.V(
                ErpWeb.Services.Models.BankPaymentBatch.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)
            //--
            );

            //--
            return DTO.BankPaymentBatch(Dr);
        }

        /// <summary>
        /// The id is formatted with the invariant culture. CheckRowVersion relies on this read and
        /// expects exactly one row.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<BankPaymentBatch>> BankPaymentBatch(int EntryID)
        {
            //--
            System.Data.SqlClient.SqlDataReader Dr = await Utils.V(
                "Select * From " + MyCode.DB.__D_BankPaymentBatch + " Where" + MyCode.DB.__F_IsDeleted + "And" + MyCode.DB.__F_EntryID + "Is" + EntryID.ToString(CultureInfo.InvariantCulture)
            //--
            );

            //--
            return DTO.BankPaymentBatch(Dr);
        }

        /// <summary>
        /// A BatchName equal, after ToLower, to MyCode.DB._Row_ passes whatever its length. Any
        /// other value passes at up to 150 characters, and one of 151 throws. A null argument fails
        /// at ToLower.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<BankPaymentBatch>> BankPaymentBatch(string BatchName)
        {
            //| Switch Param |
            if (BatchName.ToLower() != MyCode.DB._Row_ && BatchName.Length > 150) { throw new Exception("Invalid parameter value <BatchName>"); }

            System.Data.SqlClient.SqlDataReader Dr = await Utils.V(
                "Select * From " + MyCode.DB.__D_BankPaymentBatch + " Where" + MyCode.DB.__F_IsDeleted + "And" + MyCode.DB.__F_BatchName + "Is" + Utils.SingleQuotesExceptNull(BatchName)
            //--
            );

            //--
            return DTO.BankPaymentBatch(Dr);
        }
        #endregion

        #endregion

        #region [ Version.'Row/SysRowVersion' ]

        /// <summary>
        /// Throws when the EntryID read does not return exactly one row, or when the stored
        /// SysRowVersion differs from S's. Otherwise it returns the stored row that the update
        /// compares against. The user checks below run only when S.UpdatedBy and the stored
        /// CreatedBy both have values and differ.
        /// </summary>
        public static async System.Threading.Tasks.Task<BankPaymentBatch> CheckRowVersion(BankPaymentBatch S)
        {
            var O = await CRUD.BankPaymentBatch(S.EntryID);
            if (O == null || (O.Count != 1)) { throw new Exception("Row Was Not Found."); }
            var R = O[0];
            if (R.SysRowVersion != S.SysRowVersion) { throw new Exception("Values Have Been Modified Before By Another user."); }

            if ((S.UpdatedBy == null) || (R.CreatedBy == null) || (R.CreatedBy.Value == S.UpdatedBy.Value)) { return R; }

            // Matches rows whose UserEntryFK is the updating user, MyCode.DB.__All_ or
            // MyCode.DB.__Auto_. Any row found lets the change through without the user-data
            // lookup.
            var U = await DTO.Config(
                "Where" + MyCode.DB.__F_IsDeleted + "And" + MyCode.DB.__F_UserEntryFK + "Is" + S.UpdatedBy.Value.ToString() + "Or" + MyCode.DB.__F_UserEntryFK + "Is" + MyCode.DB.__All_ + "Or" + MyCode.DB.__F_UserEntryFK + "Is" + MyCode.DB.__Auto_
            );
            if (U != null && U.Count > 0) { return R; }
            //-- Currently Edit.User != Create.User |
            var L = await DTO.UserData(
                "Select" + MyCode.DB.__F_IsActive + "," + MyCode.DB.__F_IsDeleted + "From" + MyCode.DB.__D_UserData + "Where" + MyCode.DB.__F_EntryID + "Is" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, MyCode.DB._Row_) + "And" + MyCode.DB.__F_SessionID + "Is" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, MyCode.DB._Row_) + "And" + MyCode.DB.__F_CompanyFK + "Is" + R.CreatedBy.Value.ToString() + "And" + MyCode.DB.__F_UserCategory + "Is" + 1.ToString() + "And" + MyCode.DB.__F_IsActive + "Is" + 1.ToString()
            );
            // If the lookup finds no row, or an inactive or deleted one, the permission query is
            // skipped and the row is returned without error.
            if (L != null && L.Count > 0 && L[0].IsActive && !L[0].IsDeleted)
            {
                // The updating user and the creator are passed as a comma-separated pair. No rows,
                // or a first cell equal to MyCode.DB._0_, refuses the change.
                var A = await Utils.GetDTAsync(
                    MyCode.DB.__H_CompSecurables + "And" + MyCode.DB.__F_UserID + "Is" + S.UpdatedBy.Value.ToString() + "," + R.CreatedBy.Value.ToString() + MyCode.DB.__H_SelectValueFrom, false, "", ""
                );

                if (A == null || A.Rows.Count == 0 || A.Rows[0][0].ToString() == MyCode.DB._0_) { throw new Exception(@"The User must be authorized by the company manager."); }
                A = null;
            }
            U = null;
            L = null;

            return R;
        
        }
        #endregion [ VBe ]

        #region [ CREATE ]

        /// <summary>
        /// Only BatchName goes into W, so the condition handed to Utils.I is keyed on BatchName
        /// alone. UpdatedBy and UpdatedOn are always written as MyCode.DB._Row_ and IsDeleted as
        /// MyCode.DB._0_, whatever S holds.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<BankPaymentBatch>> BankPaymentBatch(BankPaymentBatch S)
        {
            await BusinessLogic.ValidateBeforePost(S, Utils.CrudAction.Create); //| DataType & DataLength |

            //--
            string Q = "";
            // Q collects column names, V the values in the same order, C the column-is-value pairs
            // and W the match condition. P holds each value once so that all four receive
            // identical text.
            string V = "";
            string C = "";
            string W = "";
            string P = "";

            //--
            P = Utils.valNull(S.BatchName); W += " And " + MyCode.DB.__F_BatchName + MyCode.DB.__H_Is + P; V += "," + P; Q += "," + MyCode.DB.__F_BatchName; C += "," + MyCode.DB.__F_BatchName + MyCode.DB.__H_Is + P;
            P = Utils.valNull(S.BankAccountFK.ToString(CultureInfo.InvariantCulture), true); V += "," + P; Q += "," + MyCode.DB.__F_BankAccountFK; C += "," + MyCode.DB.__F_BankAccountFK + MyCode.DB.__H_Is + P;
            P = Utils.valNull(Utils.ToDateString(S.ReviewDate)); V += "," + P; Q += "," + MyCode.DB.__F_ReviewDate; C += "," + MyCode.DB.__F_ReviewDate + MyCode.DB.__H_Is + P;
            P = Utils.valNull(S.ReviewedBy.ToString(), true); V += "," + P; Q += "," + MyCode.DB.__F_ReviewedBy; C += "," + MyCode.DB.__F_ReviewedBy + MyCode.DB.__H_Is + P;
            P = Utils.valNull(S.Notes); V += "," + P; Q += "," + MyCode.DB.__F_Notes; C += "," + MyCode.DB.__F_Notes + MyCode.DB.__H_Is + P;
            P = Utils.valNull(S.CreatedBy.ToString(), true); V += "," + P; Q += "," + MyCode.DB.__F_CreatedBy; C += "," + MyCode.DB.__F_CreatedBy + MyCode.DB.__H_Is + P;
            P = Utils.valNull(Utils.ToDateString(S.CreatedOn)); V += "," + P; Q += "," + MyCode.DB.__F_CreatedOn; C += "," + MyCode.DB.__F_CreatedOn + MyCode.DB.__H_Is + P;
            P = MyCode.DB._Row_; V += "," + P; Q += "," + MyCode.DB.__F_UpdatedBy; C += "," + MyCode.DB.__F_UpdatedBy + MyCode.DB.__H_Is + P;
            P = MyCode.DB._Row_; V += "," + P; Q += "," + MyCode.DB.__F_UpdatedOn; C += "," + MyCode.DB.__F_UpdatedOn + MyCode.DB.__H_Is + P;
            P = MyCode.DB._0_; V += "," + P; Q += "," + MyCode.DB.__F_IsDeleted; C += "," + MyCode.DB.__F_IsDeleted + MyCode.DB.__H_Is + P;

            // W.Substring(5) drops the leading " And " from its only entry, leaving __F_BatchName
            // + __H_Is + P. V.Substring(1) drops its single leading comma, and Q and C are trimmed
            // by two characters each.
            System.Data.SqlClient.SqlDataReader Dr = await Utils.I(
                MyCode.DB.__D_BankPaymentBatch, Q.Substring(2), V.Substring(1), C.Substring(2), W.Substring(5).Replace(MyCode.DB.__H_Insert, Common._ALLWide_)
            );
            return DTO.BankPaymentBatch(Dr);
        }
        #endregion

        #region [ UPDATE ]

        /// <summary>
        /// Returns null, not an empty list, when nothing compared differs. CreatedBy and CreatedOn
        /// are never compared, so this path cannot change them. EntryID goes only into W as the
        /// key.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<BankPaymentBatch>> BankPaymentBatch(BankPaymentBatch S, bool B)
        {
            await BusinessLogic.ValidateBeforePost(S, Utils.CrudAction.Edit); //| DataType & DataLength |

            //--
            string U = "";
            string W = "";
            string C = "";
            string S1 = "";
            //--
            var O = await CRUD.CheckRowVersion(S);

            //--
            C = Utils.valNull(S.EntryID.ToString(CultureInfo.InvariantCulture), true);
            W += MyCode.DB.__H_WhereEntryIs + C;

            //--
            C = Utils.valNull(S.BatchName); S1 = Utils.valNull(O.BatchName); if (C != S1) { U += "," + MyCode.DB.__F_BatchName + MyCode.DB.__H_Is + C; }
            // Both sides get identical formatting, and a null nullable field formats to an empty
            // string, so two nulls compare equal and add nothing to U. Example: if only Notes
            // differs, U holds one __F_Notes entry.
            C = Utils.valNull(S.BankAccountFK.ToString(CultureInfo.InvariantCulture), true); S1 = Utils.valNull(O.BankAccountFK.ToString(CultureInfo.InvariantCulture), true); if (C != S1) { U += "," + MyCode.DB.__F_BankAccountFK + MyCode.DB.__H_Is + C; }
            C = Utils.valNull(Utils.ToDateString(S.ReviewDate)); S1 = Utils.valNull(Utils.ToDateString(O.ReviewDate)); if (C != S1) { U += "," + MyCode.DB.__F_ReviewDate + MyCode.DB.__H_Is + C; }
            C = Utils.valNull(S.ReviewedBy.ToString(), true); S1 = Utils.valNull(O.ReviewedBy.ToString(), true); if (C != S1) { U += "," + MyCode.DB.__F_ReviewedBy + MyCode.DB.__H_Is + C; }
            C = Utils.valNull(S.Notes); S1 = Utils.valNull(O.Notes); if (C != S1) { U += "," + MyCode.DB.__F_Notes + MyCode.DB.__H_Is + C; }
            C = Utils.valNull(S.UpdatedBy.ToString(), true); S1 = Utils.valNull(O.UpdatedBy.ToString(), true); if (C != S1) { U += "," + MyCode.DB.__F_UpdatedBy + MyCode.DB.__H_Is + C; }
            C = Utils.valNull(Utils.ToDateString(S.UpdatedOn)); S1 = Utils.valNull(Utils.ToDateString(O.UpdatedOn)); if (C != S1) { U += "," + MyCode.DB.__F_UpdatedOn + MyCode.DB.__H_Is + C; }
            C = Utils.valNull(S.IsDeleted.ToString(CultureInfo.InvariantCulture), true); S1 = Utils.valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (C != S1) { U += "," + MyCode.DB.__F_IsDeleted + MyCode.DB.__H_Is + C; }

            if (U == "")
            {
                return null;
            }
            else 
            {
                System.Data.SqlClient.SqlDataReader Dr = await Utils.K(
                    MyCode.DB.__D_BankPaymentBatch, U.Substring(2), W.Substring(5).Replace(MyCode.DB.__H_Insert, Common._ALLWide_)
                );
                //--
                return DTO.BankPaymentBatch(Dr);
            }
        }
        #endregion

        #region [ DELETE ]

        /// <summary>
        /// CheckRowVersion runs only for its exceptions; the returned row O is not read. The int
        /// from Utils.M is passed back unchanged.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> BankPaymentBatchDLT(BankPaymentBatch S)
        {
            await BusinessLogic.ValidateBeforePost(S, Utils.CrudAction.Delete); //| DataType & DataLength |
            //--
            string U = "";
            string C = "";
            
            //--
            var O = await CRUD.CheckRowVersion(S);

            //--
            C = S.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(C))
            {
                C = MyCode.DB._Row_;
            }

            U += MyCode.DB.__H_WhereEntryIs + C;

            //--
            int I = await Utils.M(
                MyCode.DB.__D_BankPaymentBatch, U.Substring(5).Replace(MyCode.DB.__H_Insert, Common._ALLWide_)
            );
            return I;
        }
        #endregion
    }
    #endregion
}
