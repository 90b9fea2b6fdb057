/*
 * This file holds two groups of data access. The first is read overloads for
 * BankDepositBeneficiaries, which append checked pieces to that model's query text, plus
 * GetOldData, which reloads a row and applies a version check and a cross-user check. The second
 * is create, edit and delete for PaymentChannel. Create and edit await ValidateBeforePost first;
 * edit then loads the stored row with ReadForUpdate, writes only the fields whose formatted value
 * changed, and returns null when nothing differs. Query pieces come from constants on the model
 * classes, and the Config and UserData constants are joined with user IDs for the permission
 * lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        public static async Task<List<BankDepositBeneficiaries>> BankDepositBeneficiaries() {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankDepositBeneficiaries.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BankDepositBeneficiaries(dr);
        }
        /// <summary>
        /// Limit is appended straight after BankDepositBeneficiaries.A as invariant-culture digits,
        /// so 1000 becomes "1000" and never "1,000".
        /// </summary>
        public static async Task<List<BankDepositBeneficiaries>> BankDepositBeneficiaries(int Limit) {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankDepositBeneficiaries.A + Limit.ToString(CultureInfo.InvariantCulture));
            return DTO.BankDepositBeneficiaries(dr);
        }
        /// <summary>
        /// Each non-empty argument must parse as an int; an empty one passes and leaves its slot
        /// blank in the text. With wc "5", sort "2" and order "1", the appended part is "5 ORDER BY
        /// 2 1". A null argument fails at ToLower.
        /// </summary>
        public static async Task<List<BankDepositBeneficiaries>> Index(string wc, string sort, string order) {
            if (wc.ToLower() != "" && !int.TryParse(wc, out _))
                throw new Exception("Parameter wc is not valid.");
            if (sort.ToLower() != "" && !int.TryParse(sort, out _))
                throw new Exception("Parameter sort is not valid.");
            if (order.ToLower() != "" && !int.TryParse(order, out _))
                throw new Exception("Parameter order is not valid.");

            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankDepositBeneficiaries.A + wc + " ORDER BY " + sort + " " + order);
            return DTO.BankDepositBeneficiaries(dr);
        }
        public static async Task<List<BankDepositBeneficiaries>> BankDepositBeneficiaries(string wc, int PageNumber, int PageSize) {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankDepositBeneficiaries.ALL(wc, PageNumber, PageSize));
            return DTO.BankDepositBeneficiaries(dr);
        }
        public static async Task<List<BankDepositBeneficiaries>> BankDepositBeneficiaries(string wc, string sort, int order, int PageNumber, int PageSize) {
            // sort may contain only letters, digits, underscores, dots and square brackets. So
            // "[dbo].[Name]" passes, while "Name DESC" fails on the space. The direction comes
            // separately as the int order, placed after OrderRule.
            if (!string.IsNullOrEmpty(sort) && !Regex.IsMatch(sort, @"^[A-Za-z0-9_\.\[\]]+$"))
                throw new Exception("Parameter sort is not valid.");

            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankDepositBeneficiaries.ALL(wc, PageNumber, PageSize) + ErpWeb.Services.Models.BankDepositBeneficiaries.OrderBy + sort + ErpWeb.Services.Models.BankDepositBeneficiaries.OrderRule + order.ToString(CultureInfo.InvariantCulture));
            return DTO.BankDepositBeneficiaries(dr);
        }
        public static async Task<List<BankDepositBeneficiaries>> BankDepositBeneficiaries(string wc, int PageNumber, int PageSize, string Filters) {
            // Once IsFilterCondition accepts Filters, the text is appended unchanged after the ALL
            // text.
            if (!IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankDepositBeneficiaries.ALL(wc, PageNumber, PageSize) + Filters);
            return DTO.BankDepositBeneficiaries(dr);
        }

        /// <summary>
        /// Edit guard: exactly one row must come back and SysRowVersion must match. A cross-user
        /// check runs only when UpdatedBy and the stored CreatedBy are both set and differ.
        /// </summary>
        public static async Task<BankDepositBeneficiaries> GetOldData(BankDepositBeneficiaries NewData) // FOR EDIT
        {
            // With a single int argument, this call resolves to the Limit overload above. So
            // EntryID is appended after BankDepositBeneficiaries.A, and the result must hold
            // exactly one row.
            List<BankDepositBeneficiaries> DataCollection = await BankDepositBeneficiaries(NewData.EntryID); // PASS DATA BY EntryID
            if (DataCollection == null || DataCollection.Count != 1)
                throw new Exception(ErpWeb.Services.Message.Gen_Recheck);

            BankDepositBeneficiaries Data = DataCollection[0];

            if (Data.SysRowVersion != NewData.SysRowVersion)
                throw new Exception(ErpWeb.Services.Message.Gen_RowVersion + " <br />SysRowVersion is not equal.");

            if (NewData.UpdatedBy.HasValue && Data.CreatedBy.HasValue && Data.CreatedBy.Value != NewData.UpdatedBy.Value) {
                // When this lookup returns rows, the checks below are skipped and the stored row
                // is returned.
                List<Config> ConfigData = await DTO.Config(ErpWeb.Services.Models.Config.R + NewData.UpdatedBy.Value.ToString() + ErpWeb.Services.Models.Config.Far);
                if (ConfigData == null || ConfigData.Count == 0) {
                    // Missing session values are replaced by Message.Dash. The DataTable check
                    // runs only when the first returned user is active and not deleted.
                    List<UserData> UDCollection = await DTO.UserData(ErpWeb.Services.Models.UserData.U + Utils.GetSessionValue(Sessions.UserEntryID, ErpWeb.Services.Message.Dash) + ErpWeb.Services.Models.UserData.W + Utils.GetSessionValue(Sessions.SessionID, ErpWeb.Services.Message.Dash) + ErpWeb.Services.Models.UserData.AND + Data.CreatedBy.Value.ToString() + ErpWeb.Services.Models.UserData.YYC + 1.ToString() + ErpWeb.Services.Models.UserData.NMY + 1.ToString());
                    if (UDCollection != null && UDCollection.Count > 0 && UDCollection[0].IsActive && !UDCollection[0].IsDeleted) {
                        DataTable DT = await Utils.GetDTAsync(ErpWeb.Services.Models.Config.R + NewData.UpdatedBy.Value.ToString() + ErpWeb.Services.Models.Config.Raz + Data.CreatedBy.Value.ToString() + ErpWeb.Services.Models.Config.Far, false);
                        // Throws when the query yields no rows or its first cell reads "True". Any
                        // other value allows the change.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "True") {
                            throw new Exception(Message.Gen_NoEdit);
                        }
                    }
                }
            }

            return Data;
        }

        /// <summary>
        /// C collects column names, E the matching values and G the assignments, all built in the
        /// same field order, while D carries only the name value. New rows get UpdatedBy and
        /// UpdatedOn as 0 and IsDeleted as the literal null.
        /// </summary>
        public static async Task<List<PaymentChannel>> Create(PaymentChannel Data) {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Create);
            string C = "", D = "", E = "", F = "", G = "";

            F = Utils.valNull(Data.PaymentChannelName);
            D = D + "." + F;
            E = E + ", " + F;
            C = C + ", PaymentChannelName";
            G = G + ".PaymentChannelName = " + F;
            F = Utils.valNull(Data.CreatedBy.ToString(), true);
            E = E + ", " + F;
            C = C + ", CreatedBy";
            G = G + ", CreatedBy = " + F;
            F = Utils.valNull(Utils.ToDateString(Data.CreatedOn));
            E = E + ", " + F;
            C = C + ", CreatedOn";
            G = G + ", CreatedOn = " + F;
            F = "0";
            E = E + ", " + F;
            C = C + ", UpdatedBy";
            G = G + ErpWeb.Services.Models.PaymentChannel.D + F;
            F = "0";
            E = E + ", " + F;
            C = C + ", UpdatedOn";
            G = G + ErpWeb.Services.Models.PaymentChannel.E + F;
            F = "null";
            E = E + ", " + F;
            C = C + ", IsDeleted";
            G = G + ErpWeb.Services.Models.PaymentChannel.F + F;

            // Substring(2) cuts the first two characters of C, E and G, and Substring(5) the first
            // five of D. D then has PaymentChannel.K replaced with PaymentChannel.L before all
            // four strings go to Utils.I.
            SqlDataReader dr = await Utils.I(ErpWeb.Services.Models.PaymentChannel.I, C.Substring(2), E.Substring(2), G.Substring(2), D.Substring(5).Replace(ErpWeb.Services.Models.PaymentChannel.K, ErpWeb.Services.Models.PaymentChannel.L));
            return DTO.PaymentChannel(dr);
        }
        public static async Task<List<PaymentChannel>> Edit(PaymentChannel Data) {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Edit);
            string C = "", D = "", F = "", G = "";

            // This is awaited before any comparison, so its stored values decide the change list.
            PaymentChannel OldData = await ReadForUpdate(Data);

            F = Utils.valNull(Data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            D = D + ErpWeb.Services.Models.PaymentChannel.B + F;

            F = Utils.valNull(Data.PaymentChannelName);
            G = Utils.valNull(OldData.PaymentChannelName);
            // As in the other edit methods, changes are detected on valNull text. Only
            // PaymentChannelName, UpdatedBy, UpdatedOn and IsDeleted can be written here.
            if (F != G) C = C + ".PaymentChannelName = " + F;
            F = Utils.valNull(Data.UpdatedBy.ToString(), true);
            G = Utils.valNull(OldData.UpdatedBy.ToString(), true);
            if (F != G) C = C + ErpWeb.Services.Models.PaymentChannel.D + F;
            F = Utils.valNull(Utils.ToDateString(Data.UpdatedOn));
            G = Utils.valNull(Utils.ToDateString(OldData.UpdatedOn));
            if (F != G) C = C + ErpWeb.Services.Models.PaymentChannel.E + F;
            F = Utils.valNull(Data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            G = Utils.valNull(OldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (F != G) C = C + ErpWeb.Services.Models.PaymentChannel.F + F;

            // Null means no field changed and Utils.K was not called.
            if (C == "")
                return null;

            SqlDataReader dr = await Utils.K(ErpWeb.Services.Models.PaymentChannel.I, C.Substring(2), D.Substring(5).Replace(ErpWeb.Services.Models.PaymentChannel.K, ErpWeb.Services.Models.PaymentChannel.L));
            return DTO.PaymentChannel(dr);
        }
        /// <summary>
        /// Only EntryID is used: it is appended to PaymentChannel.W, the text goes to GetExecAsync,
        /// and that call's int result is returned. Unlike Create and Edit, this runs no
        /// ValidateBeforePost call and no stored-row check first.
        /// </summary>
        public static async Task<int> DeleteRecord(PaymentChannel Data) {
            string D = Data.EntryID.ToString(CultureInfo.InvariantCulture);
            return await Utils.GetExecAsync(ErpWeb.Services.Models.PaymentChannel.W + D);
        }
    }
}
