/*
 * Static CRUD helpers read AddressGroup rows and write AffidavitFee rows. GetForUpdate reloads an
 * AddressGroup by EntryID, requires exactly one row with a matching SysRowVersion, and, when the
 * updater is not the creator, runs further config, user and table lookups that can throw. The read
 * methods build query text, run it through Utils.V and map the reader with DTO.AddressGroup.
 * Insert builds parallel column, value, assignment and filter strings for Utils.I. Update compares
 * each field with the stored row and sends only the differing assignments to Utils.K, returning
 * null when nothing changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// GetForUpdate - Get the stored AddressGroup record and check that it may be edited
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static async Task<AddressGroup> GetForUpdate(AddressGroup Data)
        {
            // Uses the AddressGroup(int) lookup in this class; zero rows or more than one row both
            // end in the exception below.
            List<AddressGroup> Existing = await AddressGroup(Data.EntryID);
            if (Existing == null || Existing.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            AddressGroup Current = Existing[0];
            // A different SysRowVersion means the stored row changed after the caller read it, so
            // the edit is refused instead of overwriting it.
            if (Current.SysRowVersion != Data.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));
            // The extra checks run only when both user ids are present and differ; if either is
            // missing or they match, Current is returned at once.
            if (Data.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != Data.UpdatedBy.Value)
            {
                // Any row returned by this config lookup ends the checks and lets the edit
                // through; only an empty or null result moves on to the user lookup.
                List<Config> Configs = await DTO.Config(global::A.OTWB.B(14533) + Data.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (Configs == null || Configs.Count == 0)
                {
                    // The current session's user id and session id are read with the B(1525)
                    // string as their fallback, and the creator's id goes into the same query
                    // text.
                    List<UserData> Users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + Current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // The third query runs only when the creator's user record is found, active
                    // and not deleted; otherwise the edit is allowed.
                    if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                    {
                        var dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + Data.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + Current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // Throws when the query gives no table, no rows, or a first cell whose
                        // text equals the B(1534) string.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }
            return Current;
        }
        /// <summary>
        /// AddressGroupALL - Get all record of AddressGroup table
        /// </summary>
        /// <returns></returns>
        public static async Task<List<AddressGroup>> AddressGroupALL()
        {
            // Search text is empty and the page number and size are Utils' defaults, so the result
            // holds whatever ALL returns for those values.
            SqlDataReader SDR = await Utils.V(ErpWeb.Services.Models.AddressGroup.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AddressGroup(SDR);
        }
        /// <summary>
        /// AddressGroupALL - Get a page of records of AddressGroup table
        /// </summary>
        /// <param name="SearchString"></param>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public static async Task<List<AddressGroup>> AddressGroupALL(string SearchString, int PageIndex, int PageSize)
        {
            SqlDataReader SDR = await Utils.V(ErpWeb.Services.Models.AddressGroup.ALL(SearchString, PageIndex, PageSize));
            return DTO.AddressGroup(SDR);
        }
        /// <summary>
        /// AddressGroupALL - Get a page of records of AddressGroup table filtered by a field value
        /// </summary>
        /// <param name="SearchString"></param>
        /// <param name="FieldName"></param>
        /// <param name="FieldValue"></param>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public static async Task<List<AddressGroup>> AddressGroupALL(string SearchString, string FieldName, int FieldValue, int PageIndex, int PageSize)
        {
            // FieldName is spliced straight into the query text, so it must first pass
            // IsColumnName.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            // The invariant culture keeps the integer's text free of culture-specific formatting
            // before it is appended after FieldName.
            SqlDataReader SDR = await Utils.V(ErpWeb.Services.Models.AddressGroup.ALL(SearchString, PageIndex, PageSize) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.AddressGroup(SDR);
        }
        /// <summary>
        /// AddressGroupALL - Get a page of records of AddressGroup table with an extra condition
        /// </summary>
        /// <param name="SearchString"></param>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="Condition"></param>
        /// <returns></returns>
        public static async Task<List<AddressGroup>> AddressGroupALL(string SearchString, int PageIndex, int PageSize, string Condition)
        {
            // Condition is appended verbatim after the ALL text, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader SDR = await Utils.V(ErpWeb.Services.Models.AddressGroup.ALL(SearchString, PageIndex, PageSize) + Condition);
            return DTO.AddressGroup(SDR);
        }
        /// <summary>
        /// AddressGroup - Get record of AddressGroup by EntryID from AddressGroup table
        /// </summary>
        /// <param name="EntryID"></param>
        /// <returns></returns>
        public static async Task<List<AddressGroup>> AddressGroup(int EntryID)
        {
            // Returns a list rather than a single row; callers such as GetForUpdate check its
            // count themselves.
            SqlDataReader SDR = await Utils.V(global::A.OTWB.B(2496520) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.AddressGroup(SDR);
        }
        /// <summary>
        /// SearchAddressGroup - Search all record of AddressGroup table
        /// </summary>
        /// <param name="EntryID"></param>
        /// <param name="AddressGroupName"></param>
        /// <param name="IsActive"></param>
        /// <param name="IsDeleted"></param>
        /// <returns></returns>
        public static async Task<List<AddressGroup>> SearchAddressGroup(string EntryID, string AddressGroupName, string IsActive, string IsDeleted)
        {
            // Each argument may equal the B(1525) string, compared case-insensitively through
            // ToLower, to skip its check; otherwise it must parse as an integer, though the
            // original text, not Parsed, is what goes into the query.
            if (EntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(EntryID, out int Parsed))
            {
                throw new Exception(global::A.OTWB.B(1516294));
            }
            // A name longer than 250 characters is rejected unless it is the B(1525) string.
            if (AddressGroupName.ToLower() != global::A.OTWB.B(1525) && AddressGroupName.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(2496631));
            }
            if (IsActive.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(IsActive, out Parsed))
            {
                throw new Exception(global::A.OTWB.B(1712443));
            }
            if (IsDeleted.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(IsDeleted, out Parsed))
            {
                throw new Exception(global::A.OTWB.B(1832391));
            }
            // Only AddressGroupName goes through SingleQuotesExceptNull; the three numeric
            // arguments are inserted as the caller's text.
            SqlDataReader SDR = await Utils.V(global::A.OTWB.B(2496758) + EntryID + global::A.OTWB.B(2496908) + Utils.SingleQuotesExceptNull(AddressGroupName) + global::A.OTWB.B(1712639) + IsActive + global::A.OTWB.B(1832693) + IsDeleted + global::A.OTWB.B(1508159));
            return DTO.AddressGroup(SDR);
        }

        /// <summary>
        /// Insert - Insert record AffidavitFee table data
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static async Task<List<AffidavitFee>> Insert(AffidavitFee Data)
        {
            // Every field prepends its piece to Columns, Values and Assignments, so each string
            // starts with a leading prefix that Substring cuts off before Utils.I is called.
            string Columns = "", Filter = "", Value = "", Values = "", Assignments = "";
            // The two-argument valNull form with true is used for numeric values, the one-argument
            // form for text and date strings.
            Value = Utils.valNull(Data.AffidavitFK.ToString(CultureInfo.InvariantCulture), true);
            // Only AffidavitFK is added to Filter, so it is the sole condition handed to Utils.I.
            Filter = Filter + global::A.OTWB.B(2496965) + Value;
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(2475182);
            Assignments = Assignments + global::A.OTWB.B(2475209) + Value;
            Value = Utils.valNull(Data.Amount.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1501457);
            Assignments = Assignments + global::A.OTWB.B(1501474) + Value;
            Value = Utils.valNull(Utils.ToDateString(Data.DueDate));
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1508818);
            Assignments = Assignments + global::A.OTWB.B(1508837) + Value;
            Value = Utils.valNull(Data.WebGUID);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(2341790);
            Assignments = Assignments + global::A.OTWB.B(2341809) + Value;
            Value = Utils.valNull(Data.Notes);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1493949);
            Assignments = Assignments + global::A.OTWB.B(1493964) + Value;
            Value = Utils.valNull(Data.CreatedBy.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1492285);
            Assignments = Assignments + global::A.OTWB.B(1492308) + Value;
            Value = Utils.valNull(Utils.ToDateString(Data.CreatedOn));
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1492337);
            Assignments = Assignments + global::A.OTWB.B(1492360) + Value;
            // The last three columns get fixed values instead of Data's; their assignment prefixes
            // are the ones Update uses for UpdatedBy, UpdatedOn and IsDeleted.
            Value = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1492389);
            Assignments = Assignments + global::A.OTWB.B(1492412) + Value;
            Value = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1492441);
            Assignments = Assignments + global::A.OTWB.B(1492464) + Value;
            Value = global::A.OTWB.B(1534);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1492493);
            Assignments = Assignments + global::A.OTWB.B(1492516) + Value;
            // Substring(5) and the Replace finish the filter text; the reader Utils.I returns is
            // mapped into AffidavitFee rows.
            SqlDataReader SDR = await Utils.I(global::A.OTWB.B(2497004), Columns.Substring(2), Values.Substring(2), Assignments.Substring(2), Filter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.AffidavitFee(SDR);
        }

        /// <summary>
        /// Update - Update the changed fields of AffidavitFee table data
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static async Task<List<AffidavitFee>> Update(AffidavitFee Data)
        {
            string Changes = "", Filter = "", NewValue = "", OldValue = "";
            // The stored row that every new value is compared with; fields whose text matches it
            // are left out of the update.
            AffidavitFee Current = await AffidavitFee(Data);
            // EntryID goes only into Filter, so it locates the row and is never itself changed.
            NewValue = Utils.valNull(Data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Filter = Filter + global::A.OTWB.B(1492638) + NewValue;
            NewValue = Utils.valNull(Data.AffidavitFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(Current.AffidavitFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides are formatted the same way, so an assignment is added only when the
            // rendered text differs.
            if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(2475209) + NewValue;
            NewValue = Utils.valNull(Data.Amount.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(Current.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1501474) + NewValue;
            NewValue = Utils.valNull(Utils.ToDateString(Data.DueDate));
            OldValue = Utils.valNull(Utils.ToDateString(Current.DueDate));
            if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1508837) + NewValue;
            NewValue = Utils.valNull(Data.WebGUID);
            OldValue = Utils.valNull(Current.WebGUID);
            if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(2341809) + NewValue;
            NewValue = Utils.valNull(Data.Notes);
            OldValue = Utils.valNull(Current.Notes);
            if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1493964) + NewValue;
            // CreatedBy and CreatedOn are not compared, so Update never changes them.
            NewValue = Utils.valNull(Data.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(Current.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1492412) + NewValue;
            NewValue = Utils.valNull(Utils.ToDateString(Data.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(Current.UpdatedOn));
            if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1492464) + NewValue;
            NewValue = Utils.valNull(Data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(Current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1492516) + NewValue;
            // Returning null without calling Utils.K means callers must treat null as "nothing
            // changed".
            if (Changes == "")
            {
                return null;
            }
            SqlDataReader SDR = await Utils.K(global::A.OTWB.B(2497004), Changes.Substring(2), Filter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.AffidavitFee(SDR);
        }

    }
}
