/*
 * Reads TaxFilingParties rows, provides the pre-write check TaxFilingPartiesAsync(model), and
 * creates TaxFilingPayments rows. The reads format their arguments into query text built from
 * A.OTWB.B pieces, hand it to Utils.V and map it through DTO.TaxFilingParties. The check loads the
 * row by EntryID and requires one match and an equal SysRowVersion. When the editor is not the
 * creator, it runs the same config, user-data and approval lookups as the other entity checks.
 * PostTaxFilingPayments validates with Create and then builds parallel column, value, update and
 * condition lists for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.ViewModels;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region TaxFilingParties

        /// <summary>
        /// Default page of all parties: empty type with Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<TaxFilingParties>> TaxFilingPartiesAsync()
        {
            return DTO.TaxFilingParties(await Utils.V(ErpWeb.Services.Models.TaxFilingParties.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Returns the stored row when an update or delete may proceed. UpdateTaxFilingParties
        /// compares against the returned row, and DeleteTaxFilingParties calls this only for its
        /// exceptions.
        /// </summary>
        public async static Task<TaxFilingParties> TaxFilingPartiesAsync(TaxFilingParties model)
        {
            List<TaxFilingParties> found = await TaxFilingParties(model.EntryID);
            // A lookup with no row, or with more than one, throws.
            if ((found == null || found.Count != 1)) throw new Exception(A.OTWB.B(1492669));
            TaxFilingParties current = found[0];
            // A different SysRowVersion means the row changed after the client read it, so the
            // request is refused.
            if (current.SysRowVersion != model.SysRowVersion) throw new Exception(A.OTWB.B(1492740));

            // The approval path runs only when both UpdatedBy and CreatedBy are set and differ.
            if (model.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != model.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(A.OTWB.B(14533) + model.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                // A non-empty config result for the updating user skips the user lookup and the
                // approval query.
                if (configs == null || configs.Count == 0)
                {
                    var users = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
                    // Only an active, non-deleted creator triggers the approval query; any other
                    // lookup result lets the row through.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable approval = await Utils.GetDTAsync(A.OTWB.B(1492892) + model.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false);
                        // It throws when the query gives no rows or its first cell equals the text
                        // from A.OTWB.B(1534).
                        if ((approval == null || approval.Rows.Count == 0) || (approval.Rows[0][0].ToString() == A.OTWB.B(1534))) throw new Exception(A.OTWB.B(1492988));
                    }
                }
            }

            return current;
        }
        public async static Task<List<TaxFilingParties>> TaxFilingParties(int EntryID)
        {
            return DTO.TaxFilingParties(await Utils.V(A.OTWB.B(2880197) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Each key must either equal, case-insensitively, the text from A.OTWB.B(1525) or parse as
        /// an int. SecondKey and ThirdKey follow the same pieces that CreateTaxFilingParties uses
        /// for the FilingPartyFK and FilingRoleFK conditions.
        /// </summary>
        public async static Task<List<TaxFilingParties>> TaxFilingParties(string FirstKey, string SecondKey, string ThirdKey)
        {
            int parsed;
            if (FirstKey.ToLower() != A.OTWB.B(1525) && !int.TryParse(FirstKey, out parsed)) throw new Exception(A.OTWB.B(1602909));
            if (SecondKey.ToLower() != A.OTWB.B(1525) && !int.TryParse(SecondKey, out parsed)) throw new Exception(A.OTWB.B(2880316));
            if (ThirdKey.ToLower() != A.OTWB.B(1525) && !int.TryParse(ThirdKey, out parsed)) throw new Exception(A.OTWB.B(2880403));
            return DTO.TaxFilingParties(await Utils.V(A.OTWB.B(2880488) + FirstKey + A.OTWB.B(2879936) + SecondKey + A.OTWB.B(2880047) + ThirdKey));
        }
        /// <summary>
        /// A call with only type, page and size binds here, because C# prefers the overload that
        /// needs no default parameter. The next overload is reached only when Xtra is passed
        /// explicitly.
        /// </summary>
        public async static Task<List<TaxFilingParties>> TaxFilingParties(string type, int PageNo, int PageSize)
        {
            return DTO.TaxFilingParties(await Utils.V(ErpWeb.Services.Models.TaxFilingParties.ALL(type, PageNo, PageSize)));
        }
        public async static Task<List<TaxFilingParties>> TaxFilingParties(string type, int PageNo, int PageSize, string Xtra = "")
        {
            // Xtra is appended verbatim after ALL's text once IsFilterCondition accepts it.
            if (!IsFilterCondition(Xtra)) throw new Exception("Invalid filter");
            return DTO.TaxFilingParties(await Utils.V(ErpWeb.Services.Models.TaxFilingParties.ALL(type, PageNo, PageSize) + Xtra));
        }
        public async static Task<List<TaxFilingParties>> TaxFilingParties(string type, string FieldName, int FieldValue, int PageNo, int PageSize)
        {
            // FieldName must pass IsColumnName before being spliced, and FieldValue is appended as
            // invariant digits.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.TaxFilingParties(await Utils.V(ErpWeb.Services.Models.TaxFilingParties.ALL(type, PageNo, PageSize) + A.OTWB.B(1493668) + FieldName + A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }
        #endregion

        #region TaxFilingPayments

        /// <summary>
        /// Validates with Create, then appends each field to values, columns and updates in one
        /// fixed order. TaxFilingFK, CurrencyFK and ExpectedDate also go into conditions, so those
        /// three form the match key passed to Utils.I.
        /// </summary>
        public async static Task<List<TaxFilingPayments>> PostTaxFilingPayments(TaxFilingPayments model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);
            string columns = "";
            string conditions = "";
            string value = "";
            string values = "";
            string updates = "";
            value = Utils.valNull((model.TaxFilingFK).ToString(CultureInfo.InvariantCulture), true);
            conditions = conditions + A.OTWB.B(1602597) + value;
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(1602636);
            updates = updates + A.OTWB.B(1602663) + value;
            // ExpectedAmount is formatted with the invariant culture so decimals keep a dot
            // separator whatever the thread culture is.
            value = Utils.valNull((model.ExpectedAmount).ToString(CultureInfo.InvariantCulture), true);
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(1991836);
            updates = updates + A.OTWB.B(1991869) + value;
            value = Utils.valNull((model.CurrencyFK).ToString(), true);
            conditions = conditions + A.OTWB.B(1852210) + value;
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(1506533);
            updates = updates + A.OTWB.B(1506558) + value;
            value = Utils.valNull(Utils.ToDateString(model.ExpectedDate));
            conditions = conditions + A.OTWB.B(2230052) + value;
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(1991908);
            updates = updates + A.OTWB.B(1991937) + value;
            value = Utils.valNull((model.RemittingBankFK).ToString(), true);
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(2880615);
            updates = updates + A.OTWB.B(2880650) + value;
            value = Utils.valNull((model.ReceivingBankFK).ToString(), true);
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(2880691);
            updates = updates + A.OTWB.B(2880726) + value;
            value = Utils.valNull(model.PaymentRef);
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(1560111);
            updates = updates + A.OTWB.B(1560136) + value;
            value = Utils.valNull(model.ReceiptRef);
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(2497271);
            updates = updates + A.OTWB.B(2497296) + value;
            value = Utils.valNull(model.Notes);
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(1493949);
            updates = updates + A.OTWB.B(1493964) + value;
            // A null AmountReceived becomes an empty string before Utils.valNull; a value is
            // formatted with the invariant culture.
            value = Utils.valNull((model.AmountReceived)?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(1888351);
            updates = updates + A.OTWB.B(1888384) + value;
            value = Utils.valNull(Utils.ToDateString(model.DateReceived));
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(1888464);
            updates = updates + A.OTWB.B(1888493) + value;
            value = Utils.valNull(Utils.ToDateString(model.DateConfirmed));
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(1507285);
            updates = updates + A.OTWB.B(1507316) + value;
            value = Utils.valNull((model.PaidBy).ToString(), true);
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(2296033);
            updates = updates + A.OTWB.B(2296050) + value;
            value = Utils.valNull((model.IceCheckFK).ToString(), true);
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(1547705);
            updates = updates + A.OTWB.B(1547730) + value;
            value = Utils.valNull((model.CreatedBy).ToString(), true);
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(1492285);
            updates = updates + A.OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(1492337);
            updates = updates + A.OTWB.B(1492360) + value;
            // The last three columns take the same fixed A.OTWB.B texts as CreateTaxFilingParties
            // rather than model values.
            value = A.OTWB.B(1525);
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(1492389);
            updates = updates + A.OTWB.B(1492412) + value;
            value = A.OTWB.B(1525);
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(1492441);
            updates = updates + A.OTWB.B(1492464) + value;
            value = A.OTWB.B(1534);
            values = values + A.OTWB.B(2226) + value;
            columns += A.OTWB.B(1492493);
            updates = updates + A.OTWB.B(1492516) + value;

            // Substring(2) trims the lead of each comma list, and Substring(5) trims the lead of
            // conditions, which always holds the three key pieces. The target table comes from
            // A.OTWB.B(2880767).
            return DTO.TaxFilingPayments(await Utils.I(A.OTWB.B(2880767), columns.Substring(2), values.Substring(2), updates.Substring(2), conditions.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
        }
        #endregion
    }
}
