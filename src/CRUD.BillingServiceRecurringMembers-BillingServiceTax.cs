/*
 * Covers recurring billing member reads and the create and edit paths for billing service tax
 * rows. All of them assemble SQL text from named string constants and pass it to Utils.V, Utils.I
 * or UpdateBillingServiceTax. IsUpdateValid reloads a member row by EntryID and enforces a
 * matching SysRowVersion plus a creator, config and manager check before returning the stored row.
 * The read overloads either wrap the model's ALL query with conditions and paging or validate
 * filter text first. Create builds column, value, assignment and key lists in one pass, while Edit
 * records each field's new and stored value before updating and reading the row back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The key must match exactly one stored row with an equal SysRowVersion. When UpdatedBy
        /// and CreatedBy differ and no config row is found for the editor, the creator is looked
        /// up. Only an active, undeleted creator triggers the final query, which throws when it
        /// returns no row or a first cell equal to IsActiveDefaultValue.
        /// </summary>
        public static async Task<BillingServiceRecurringMembers> IsUpdateValid(BillingServiceRecurringMembers C) 
        {
            List<BillingServiceRecurringMembers> A = await BillingServiceRecurringMembers(C.EntryID);
            if (A == null || A.Count != 1) throw new Exception("Invalid ID");
            BillingServiceRecurringMembers D = A[0];
            if (D.SysRowVersion != C.SysRowVersion) throw new Exception("Data Modified in DB.");
            if (C.UpdatedBy != null && D.CreatedBy != null && D.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> B = await DTO.Config(EntryIDExistsConfig + C.UpdatedBy.Value + EntryIDExistsConfig2);
                if (B == null || B.Count == 0)
                {
                    List<UserData> F = await DTO.UserData(UserIsAdminConfig + Utils.GetSessionValue(Sessions.UserEntryID, Stars) + UserIsAdminConfig2 + Utils.GetSessionValue(Sessions.SessionID, Stars) + UserIsAdminConfig3 + D.CreatedBy.Value + UserIsAdminConfig4 + 1.ToString() + UserIsAdminConfig5 + 1.ToString());
                    if (F != null && F.Count > 0 && F[0].IsActive && !F[0].IsDeleted)
                    {
                        DataTable G = await Utils.GetDTAsync(UserIsAdminConfig6 + C.UpdatedBy.Value + Comma + D.CreatedBy.Value + UserIsAdminConfig8, false, "", "");
                        if (G == null || G.Rows.Count == 0 || G.Rows[0][0].ToString() == IsActiveDefaultValue)
                        {
                            throw new Exception("Invalid user. Only owner or admin can update.");
                        }
                        G = null;
                    }
                    F = null;
                }
                B = null;
            }
            return D;
        }

        public static async Task<List<BillingServiceRecurringMembers>> BillingServiceRecurringMembers()
        {
            return DTO.BillingServiceRecurringMembers(await Utils.V(Models.BillingServiceRecurringMembers.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Key lookup used by IsUpdateValid: EntryIDConditionFilter followed by the
        /// invariant-culture id.
        /// </summary>
        public static async Task<List<BillingServiceRecurringMembers>> BillingServiceRecurringMembers(int EntryID)
        {
            return DTO.BillingServiceRecurringMembers(await Utils.V(EntryIDConditionFilter + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each filter must either equal Stars after lowering or parse, the first three as int and
        /// the last two as DateTime. The first failing filter throws its own error constant.
        /// </summary>
        public static async Task<List<BillingServiceRecurringMembers>> BillingServiceRecurringMembers(string EntryIDFilter, string PaymentDateFromFilter, string PaymentDateToFilter,
        string DateBillingInvoicedFilter, string DueDateFilter)
        {
            if (EntryIDFilter.ToLower() != Stars && !int.TryParse(EntryIDFilter, out int EntryID)) throw new Exception(EntryIDFilterParseIntError);

            if (PaymentDateFromFilter.ToLower() != Stars && !int.TryParse(PaymentDateFromFilter, out int PaymentDateFrom)) throw new Exception(PaymentDateFromFilterParseIntError);

            if (PaymentDateToFilter.ToLower() != Stars && !int.TryParse(PaymentDateToFilter, out int PaymentDateTo)) throw new Exception(PaymentDateToFilterParseIntError);

            if (DateBillingInvoicedFilter.ToLower() != Stars && !DateTime.TryParse(DateBillingInvoicedFilter, out DateTime DateBillingInvoiced)) throw new Exception(DateBillingInvoicedFilterParseIntError);

            if (DueDateFilter.ToLower() != Stars && !DateTime.TryParse(DueDateFilter, out DateTime DueDate)) throw new Exception(DueDateFilterParseIntError);

            // The accepted strings are spliced between their label constants in a fixed order,
            // ending with QueryBillingServiceRecurringMembersAll2.
            return DTO.BillingServiceRecurringMembers(await Utils.V(

            QueryBillingServiceRecurringMembersAll + EntryIDFilterString + EntryIDFilter + PaymentDateFromFilterString + PaymentDateFromFilter + PaymentDateToFilterString + PaymentDateToFilter + DateBillingInvoicedFilterString + DateBillingInvoicedFilter + DueDateFilterString + DueDateFilter + QueryBillingServiceRecurringMembersAll2
            ));
        }

        public static async Task<List<BillingServiceRecurringMembers>> BillingServiceRecurringMembers(string Conditions, int PageNumber, int PageSize)
        {
            return DTO.BillingServiceRecurringMembers(await Utils.V(Models.BillingServiceRecurringMembers.ALL(Conditions, PageNumber, PageSize)));
        }

        /// <summary>
        /// Appends FieldNameString, the field name, FieldValueString and the invariant-culture
        /// value after the paged ALL query.
        /// </summary>
        public static async Task<List<BillingServiceRecurringMembers>> BillingServiceRecurringMembers(string Conditions, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            return DTO.BillingServiceRecurringMembers(await Utils.V(Models.BillingServiceRecurringMembers.ALL(Conditions, PageNumber, PageSize) + FieldNameString + FieldName + FieldValueString + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// OrderBy is appended after the paged query and must pass IsFilterCondition first.
        /// </summary>
        public static async Task<List<BillingServiceRecurringMembers>> BillingServiceRecurringMembers(string Conditions, int PageNumber, int PageSize, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.BillingServiceRecurringMembers(await Utils.V(Models.BillingServiceRecurringMembers.ALL(Conditions, PageNumber, PageSize) + OrderBy));
        }

        /// <summary>
        /// Grows four lists field by field: FdVlHlpr names the columns, LV3 holds the values and
        /// LV4 holds the column-value pairs. LN collects only the BillingServiceFK and TaxTypeFK
        /// pairs, which serve as the match key.
        /// </summary>
        public static async Task<List<BillingServiceTax>> Create(BillingServiceTax C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string LN = "", LV = "", LV3 = "", LV4 = "";

            string FdVlHlpr = "";
            LV = valNull(C.BillingServiceFK.ToString(CultureInfo.InvariantCulture), true); LN = LN + BillingServiceFKLNString + LV; LV3 = LV3 + Comma + LV; FdVlHlpr += BillingServiceFKFString; LV4 = LV4 + BillingServiceFKString + LV;
            LV = valNull(C.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true); LN = LN + TaxTypeFKLNString + LV; LV3 = LV3 + Comma + LV; FdVlHlpr += TaxTypeFKFString; LV4 = LV4 + TaxTypeFKString + LV;
            LV = valNull(C.TaxAmount.ToString(CultureInfo.InvariantCulture), true); LV3 = LV3 + Comma + LV; FdVlHlpr += TaxAmountFString; LV4 = LV4 + TaxAmountString + LV;
            LV = valNull(C.CreatedBy.ToString(), true); LV3 = LV3 + Comma + LV; FdVlHlpr += CreatedByFString; LV4 = LV4 + CreatedByString + LV;
            LV = valNull(ToDateString(C.CreatedOn)); LV3 = LV3 + Comma + LV; FdVlHlpr += CreatedOnFString; LV4 = LV4 + CreatedOnString + LV;
            // On insert, UpdatedOn and UpdatedBy are sent as Stars and IsActive as
            // IsActiveDefaultValue rather than taken from the model.
            LV = Stars; LV3 = LV3 + Comma + LV; FdVlHlpr += UpdatedOnFString; LV4 = LV4 + UpdatedOnString + LV;
            LV = Stars; LV3 = LV3 + Comma + LV; FdVlHlpr += UpdatedByFString; LV4 = LV4 + UpdatedByString + LV;
            LV = IsActiveDefaultValue; LV3 = LV3 + Comma + LV; FdVlHlpr += IsActiveFString; LV4 = LV4 + IsActiveString + LV;

            // Substring(2) drops the first two characters of each list and Substring(5) the first
            // five of LN. SingleQuote occurrences in LN are then replaced with TwoSingleQuotes
            // before Utils.I gets it.
            var SR = await Utils.I(LNInsertBillingServiceTax, FdVlHlpr.Substring(2), LV3.Substring(2), LV4.Substring(2), LN.Substring(5).Replace(SingleQuote, TwoSingleQuotes));
            return DTO.BillingServiceTax(SR);
        }

        /// <summary>
        /// Loads the stored row through BusinessLogic.IsUpdateValid. For each of BillingServiceFK,
        /// TaxTypeFK and TaxAmount, it adds a 'name = value' pair to LN and a new-versus-stored
        /// entry to LV2 through ColonSpaceFK or ColonSpaceNumber.
        /// </summary>
        public static async Task<List<BillingServiceTax>> Edit(BillingServiceTax C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            BillingServiceTax E = await BusinessLogic.IsUpdateValid(C); ///Gets the exisitng Object from the DB
            string LN = "", LV = "", LV2 = "";
            LV = valNull(C.BillingServiceFK.ToString(CultureInfo.InvariantCulture)); LV2 = LV2 + ColonSpaceFK(BillingServiceFKString, LV, E.BillingServiceFK.ToString(CultureInfo.InvariantCulture)); LN = LN + CommaSpace + BillingServiceFKString + Utils.Equals + LV;
            LV = valNull(C.TaxTypeFK.ToString(CultureInfo.InvariantCulture)); LV2 = LV2 + ColonSpaceFK(TaxTypeFKString, LV, E.TaxTypeFK.ToString(CultureInfo.InvariantCulture)); LN = LN + CommaSpace + TaxTypeFKString + Utils.Equals + LV;
            LV = valNull(C.TaxAmount.ToString(CultureInfo.InvariantCulture)); LV2 = LV2 + ColonSpaceNumber(TaxAmountString, LV, E.TaxAmount.ToString(CultureInfo.InvariantCulture)); LN = LN + CommaSpace + TaxAmountString + Utils.Equals + LV;
            // All three fields are written whether or not they changed. The statement is
            // LNUpdateBillingServiceTax, LN without its first two characters, WHError and LV2, in
            // that order.
            await UpdateBillingServiceTax(LNUpdateBillingServiceTax + LN.Substring(2) + WHError + LV2);
            // The result is a fresh read of the row by EntryID, so callers get the values as
            // stored after the update.
            return DTO.BillingServiceTax(await V(
                GetBillingServiceTax + EntryIDConditionFilter + C.EntryID.ToString(CultureInfo.InvariantCulture)));
        }

    }
}
