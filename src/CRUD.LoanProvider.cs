/*
 * Reads and changes LoanProvider rows. Query text is built from fixed OTWB.B fragments and caller
 * values, passed to Utils.V, Utils.K or Utils.M, and readers are mapped by DTO.LoanProvider. Reads
 * come by key, by two ids, or from LoanProvider.ALL with paging and optional ordering text.
 * LoanProviderCheckOld fetches the stored row and applies the row-version and creator checks.
 * LoanProviderEDIT and LoanProviderADD both call it after BusinessLogic.ValidateBeforePost and
 * before building their statements.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region LoanProvider

        /// <summary>
        /// Passes an empty filter and Utils' default page number and size to LoanProvider.ALL.
        /// </summary>
        public static async Task<List<LoanProvider>> LoanProvider()
        {
            //Read all ...
            List<LoanProvider> _obj = DTO.LoanProvider(await Utils.V(ErpWeb.Services.Models.LoanProvider.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return _obj;
        }

        public static async Task<List<LoanProvider>> LoanProvider(int EntryID)
        {
            //Read where ...
            List<LoanProvider> _obj = DTO.LoanProvider(await Utils.V(global::A.OTWB.B(2474413) + EntryID.ToString(CultureInfo.InvariantCulture)));
            return _obj;
        }

        public static async Task<List<LoanProvider>> LoanProvider(string FirstEntryID, string SecondEntryID)
        {
            //Read where ...
            int _id;
            // Each id must parse as an int or equal the OTWB.B(1525) value once lowercased. The
            // original strings, not the parsed numbers, go into the query, and a null id throws at
            // ToLower.
            if (FirstEntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(FirstEntryID, out _id))
            {
                throw new Exception(global::A.OTWB.B(1495302));
            }
            if (SecondEntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(SecondEntryID, out _id))
            {
                throw new Exception(global::A.OTWB.B(2427601));
            }
            List<LoanProvider> _obj = DTO.LoanProvider(await Utils.V(global::A.OTWB.B(2474478) + FirstEntryID + global::A.OTWB.B(2426219) + SecondEntryID));
            return _obj;
        }

        /// <summary>
        /// PageIndex defaults to 1 and PageSize to 25 when omitted; FilterWhereCondition goes to
        /// LoanProvider.ALL as given.
        /// </summary>
        public static async Task<List<LoanProvider>> LoanProvider(string FilterWhereCondition, int PageIndex = 1, int PageSize = 25)
        {
            //Read ...
            List<LoanProvider> _obj = DTO.LoanProvider(await Utils.V(ErpWeb.Services.Models.LoanProvider.ALL(FilterWhereCondition, PageIndex, PageSize)));
            return _obj;
        }

        public static async Task<List<LoanProvider>> LoanProvider(string FilterWhereCondition, string OrderBy, int SortDirection, int PageIndex, int PageSize)
        {
            // Only OrderBy is checked with IsFilterCondition. SortDirection is an int formatted
            // with the invariant culture, so its text is only digits and a possible minus sign.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            //Read ...
            List<LoanProvider> _obj = DTO.LoanProvider(await Utils.V(ErpWeb.Services.Models.LoanProvider.ALL(FilterWhereCondition, PageIndex, PageSize) + global::A.OTWB.B(1493668) + OrderBy + global::A.OTWB.B(1493675) + SortDirection.ToString(CultureInfo.InvariantCulture)));
            return _obj;
        }

        public static async Task<List<LoanProvider>> LoanProvider(string FilterWhereCondition, int PageIndex, int PageSize, string OrderBy)
        {
            // In this overload the accepted OrderBy is appended right after the ALL text, with no
            // fragments around it.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            //Read ...
            List<LoanProvider> _obj = DTO.LoanProvider(await Utils.V(ErpWeb.Services.Models.LoanProvider.ALL(FilterWhereCondition, PageIndex, PageSize) + OrderBy));
            return _obj;
        }

        /// <summary>
        /// Returns the stored row for the model's EntryID. It throws unless exactly one row comes
        /// back and that row's SysRowVersion equals the model's.
        /// </summary>
        private static async Task<LoanProvider> LoanProviderCheckOld(LoanProvider LoanProvider)
        {
            List<LoanProvider> _list = await CRUD.LoanProvider(LoanProvider.EntryID);
            if ((_list == null) || (_list.Count != 1))
                throw new Exception(global::A.OTWB.B(1492669));

            LoanProvider _old = _list[0];

            if (_old.SysRowVersion != LoanProvider.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The inner condition holds when DTO.Config returns null or an empty list, since ?.
            // and ?? turn null into 0; only then is the creator looked up. When updater and
            // creator are equal, or either is unset, no lookup runs.
            if (LoanProvider.UpdatedBy.HasValue && _old.CreatedBy.HasValue && _old.CreatedBy.Value != LoanProvider.UpdatedBy.Value)
                if (((await DTO.Config(global::A.OTWB.B(14533) + LoanProvider.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705)))?.Count ?? 0) == 0)
                {
                    List<UserData> _obj = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + _old.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + (1).ToString() + global::A.OTWB.B(16477) + (1).ToString());
                    if ((_obj != null) && (_obj.Count > 0) && _obj[0].IsActive && !_obj[0].IsDeleted)
                    {
                        // Runs only for an active, non-deleted creator and throws when there is no
                        // table, no row, or a first cell equal to the OTWB.B(1534) value. If no
                        // creator record is found, the edit goes through.
                        DataTable _dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + LoanProvider.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + _old.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        if ((_dt == null) || (_dt.Rows.Count == 0) || (_dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        _dt = null;
                    }
                    _obj = null;
                }

            return _old;
        }

        public static async Task<List<LoanProvider>> LoanProviderEDIT(LoanProvider LoanProvider)
        {
            // ActualData1 holds the EntryID condition and ActualData2 collects the changed
            // column=value pairs. NewData1 and NewData2 are reused for each field's new and stored
            // text.
            await BusinessLogic.ValidateBeforePost(LoanProvider, Utils.CrudAction.Edit);

            string ActualData1 = "", ActualData2 = "", NewData1 = "", NewData2 = "";

            // Check and Save Old Data
            LoanProvider _old = await LoanProviderCheckOld(LoanProvider);

            // EntryID
            NewData1 = Utils.valNull(LoanProvider.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID appears only in the condition and is never compared.
            ActualData1 = ActualData1 + global::A.OTWB.B(1492638) + NewData1;

            // CustomerBankAccountFK
            NewData1 = Utils.valNull(LoanProvider.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            NewData2 = Utils.valNull(_old.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field joins ActualData2 only when its valNull text differs from the stored
            // row's.
            if (NewData1 != NewData2)
            {
                ActualData2 = ActualData2 + global::A.OTWB.B(1494491) + NewData1;
            }

            // LoanPurposeFK
            NewData1 = Utils.valNull(LoanProvider.LoanPurposeFK.ToString(CultureInfo.InvariantCulture), true);
            NewData2 = Utils.valNull(_old.LoanPurposeFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewData1 != NewData2)
            {
                ActualData2 = ActualData2 + global::A.OTWB.B(2426293) + NewData1;
            }

            // Common Audit Fields
            NewData1 = Utils.valNull(LoanProvider.UpdatedBy.ToString(), true);
            NewData2 = Utils.valNull(_old.UpdatedBy.ToString(), true);
            if (NewData1 != NewData2) ActualData2 = ActualData2 + global::A.OTWB.B(1492412) + NewData1;

            NewData1 = Utils.valNull(Utils.ToDateString(LoanProvider.UpdatedOn));
            NewData2 = Utils.valNull(Utils.ToDateString(_old.UpdatedOn));
            if (NewData1 != NewData2) ActualData2 = ActualData2 + global::A.OTWB.B(1492464) + NewData1;

            NewData1 = Utils.valNull(LoanProvider.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewData2 = Utils.valNull(_old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewData1 != NewData2) ActualData2 = ActualData2 + global::A.OTWB.B(1492516) + NewData1;

            //3 InterestRatePerMonth decimal(18,2) = NULL,
            NewData1 = Utils.valNull(LoanProvider.InterestRatePerMonth?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            // A null rate becomes "" before valNull, so when both the old and new rates are null
            // they compare equal and nothing is sent. For example, a new 1.5 against a stored null
            // differs and is sent.
            NewData2 = Utils.valNull(_old.InterestRatePerMonth?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (NewData1 != NewData2) ActualData2 = ActualData2 + global::A.OTWB.B(2474229) + NewData1;

            //4 InterestRatePerAnnum decimal(18,2) = NULL,
            NewData1 = Utils.valNull(LoanProvider.InterestRatePerAnnum?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            NewData2 = Utils.valNull(_old.InterestRatePerAnnum?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (NewData1 != NewData2) ActualData2 = ActualData2 + global::A.OTWB.B(2474325) + NewData1;

            // No changed fields: nothing to save
            if (ActualData2 == "") return null;

            // Substring(2) and Substring(5) cut leading characters that come from the first piece
            // appended to each string. The reader from Utils.K is mapped to the returned list.
            List<LoanProvider> _obj = DTO.LoanProvider(await Utils.K(global::A.OTWB.B(2474376), ActualData2.Substring(2), ActualData1.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
            return _obj;
        }

        public static async Task<int> LoanProviderADD(LoanProvider LoanProvider)
        {
            // Validates with CrudAction.Delete, then passes Utils.M only the table text and an
            // EntryID condition and returns its int; no other model fields are used.
            await BusinessLogic.ValidateBeforePost(LoanProvider, Utils.CrudAction.Delete);

            string ActualData1 = "", NewID = "";
            // Runs the row-version and creator checks; a mismatched SysRowVersion throws here and
            // Utils.M is never called.
            LoanProvider _old = await LoanProviderCheckOld(LoanProvider);

            NewID = LoanProvider.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(NewID))
            {
                NewID = global::A.OTWB.B(1525);
            }

            ActualData1 = ActualData1 + global::A.OTWB.B(1492638) + NewID;
            int ret = await Utils.M(global::A.OTWB.B(2474376), ActualData1.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return ret;
        }

        #endregion
    }
}
