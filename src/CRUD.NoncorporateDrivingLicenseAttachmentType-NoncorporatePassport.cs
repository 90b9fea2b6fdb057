/*
 * Loads, checks and creates records for two entity types by passing query text to Utils.V and
 * Utils.I, and DTO maps each returned reader into a typed list. ValidateForUpdate runs before a
 * change. It re-reads the stored record by EntryID and rejects a caller copy whose SysRowVersion
 * differs. When the updater is not the creator, it also checks configuration, user data and one
 * more lookup before allowing the change. The NoncorporateDrivingLicenseAttachmentType overloads
 * differ only in how they build the query text: default paging, ID, name, filter and paging,
 * column match, or checked order. Create gathers column, value, pair and condition fragments
 * through one local helper and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // ValidateForUpdate
        public static async Task<NoncorporateDrivingLicenseAttachmentType> ValidateForUpdate(NoncorporateDrivingLicenseAttachmentType _Entity)
        {
            // Test if Entity exists
            List<NoncorporateDrivingLicenseAttachmentType> Entities = await NoncorporateDrivingLicenseAttachmentType(_Entity.EntryID);
            // Exactly one stored match is required; zero rows or several rows throw, so a caller
            // holding an unknown or duplicated EntryID cannot proceed.
            if (Entities == null || Entities.Count != 1) throw new Exception("{YmwhQVh8QFhdfERWc0d8S1Rctr9jtL5juQ==}");
            // On every successful path the method returns this stored copy, not the caller's
            // object.
            var Entity = Entities[0];

            // Perform concurrency check: make sure that the entity was not stale when it was retrieved from the user
            if (Entity.SysRowVersion != _Entity.SysRowVersion)
            {
                throw new Exception("{YmwhQVh8QFhdfERWc0d8S1Rctr9jtL5juUf8YS8AxLTFZr9gSrpDvg==}");
            }

            // These ownership checks run only when UpdatedBy and CreatedBy both have values and
            // differ; a creator editing their own record, or a record missing either value, goes
            // straight to the final return.
            if (_Entity.UpdatedBy.HasValue && Entity.CreatedBy.HasValue && Entity.CreatedBy.Value != _Entity.UpdatedBy.Value)
            {
                List<Config> ColConfig = await DTO.Config("[Config](" + _Entity.UpdatedBy.Value.ToString() + ",0)");
                if (ColConfig != null && ColConfig.Count > 0)
                {
                    // Any configuration row found for the updater ends the check early and allows
                    // the update, skipping the user and relation lookups below.
                    return Entity;
                }

                // The user lookup text combines the session's user entry ID and session ID (each
                // with a fixed fallback when unset), the creator's ID and two literal "1" flags.
                List<UserData> ColUdt = await DTO.UserData("[UDT](" + Utils.GetSessionValue(Sessions.UserEntryID, "{YmwhRHwh}") + "" + Utils.GetSessionValue(Sessions.SessionID, "{YmwhRHwh}") + "{YmwhQVh8QFhlfENWeX985tuN6o0=}" + Entity.CreatedBy.Value.ToString() + "{YmwhQVh8QFhlfENWeX9496qV7YSi7W8=}" + "1" + "" + "1");

                // User was active and not deleted
                if (ColUdt != null && ColUdt.Count > 0 && ColUdt[0].IsActive && !ColUdt[0].IsDeleted)
                {
                    // This relation lookup is built from the updater ID followed by the creator
                    // ID. If the creator's user row is missing, inactive or deleted, the whole
                    // block is skipped and the update is allowed.
                    DataTable ColResult = await Utils.GetDTAsync("" + _Entity.UpdatedBy.Value.ToString() + "" + Entity.CreatedBy.Value.ToString() + "", false, "", "");

                    // A null table, an empty result, or a first cell equal to the fixed marker
                    // string all reject the update.
                    if (ColResult == null || ColResult.Rows.Count == 0 || ColResult.Rows[0][0].ToString() == "{YmwhQVh8QFhlfEQ=}")
                    {
                        throw new Exception("{YmwhQVh8QFhlfENWeX985tuN6o1Q+otPUSqj6mdXgiZA38pe+Ijt8HgtUco=}");
                    }
                }
            }

            return Entity;
        }

        public static async Task<List<NoncorporateDrivingLicenseAttachmentType>> NoncorporateDrivingLicenseAttachmentType()
        {
            // Uses an empty filter with the shared default page number and page size.
            SqlDataReader Data = await Utils.V(global::ErpWeb.Services.Models.NoncorporateDrivingLicenseAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NoncorporateDrivingLicenseAttachmentType(Data);
        }

        public static async Task<List<NoncorporateDrivingLicenseAttachmentType>> NoncorporateDrivingLicenseAttachmentType(int _ID)
        {
            // Invariant culture formats the ID as plain digits, with a leading minus when
            // negative, whatever the server's regional settings are.
            SqlDataReader Data = await Utils.V("{YmwhRHw=}" + _ID.ToString(CultureInfo.InvariantCulture));
            return DTO.NoncorporateDrivingLicenseAttachmentType(Data);
        }

        public static async Task<List<NoncorporateDrivingLicenseAttachmentType>> NoncorporateDrivingLicenseAttachmentType(string _Name)
        {
            // Names longer than 150 characters are rejected unless the lowercased name equals a
            // fixed marker value; _Name must not be null, because ToLower is called on it first.
            if (_Name.ToLower() != "{YmwhRHwh}" && _Name.Length > 150) throw new Exception("{YmwhRHwh/w1Rky0o+k0uuN6o1Q+ogg3vQ/WWLX10K3aCD43+Janz6/QXDqmd3N2o4wNbK6XOBgio8El9aGTqjftKRRk8Z6VSbeg==}");
            SqlDataReader Data = await Utils.V("{YmwhRHwh/w1wQw==}" + Utils.SingleQuotesExceptNull(_Name));
            return DTO.NoncorporateDrivingLicenseAttachmentType(Data);
        }

        public static async Task<List<NoncorporateDrivingLicenseAttachmentType>> NoncorporateDrivingLicenseAttachmentType(string _Filter, int _PageNumber, int _PageSize)
        {
            SqlDataReader Data = await Utils.V(global::ErpWeb.Services.Models.NoncorporateDrivingLicenseAttachmentType.ALL(_Filter, _PageNumber, _PageSize));
            return DTO.NoncorporateDrivingLicenseAttachmentType(Data);
        }

        public static async Task<List<NoncorporateDrivingLicenseAttachmentType>> NoncorporateDrivingLicenseAttachmentType(string _Filter, string _Column, int _ID, int _PageNumber, int _PageSize)
        {
            // The column name and the ID follow the paged base query, joined by a fixed fragment.
            SqlDataReader Data = await Utils.V(global::ErpWeb.Services.Models.NoncorporateDrivingLicenseAttachmentType.ALL(_Filter, _PageNumber, _PageSize) + "" + _Column + "{YmwhRHxRX3ZKc1p0RQ==}" + _ID.ToString(CultureInfo.InvariantCulture));
            return DTO.NoncorporateDrivingLicenseAttachmentType(Data);
        }

        public static async Task<List<NoncorporateDrivingLicenseAttachmentType>> NoncorporateDrivingLicenseAttachmentType(string _Filter, int _PageNumber, int _PageSize, string _Order)
        {
            // The order text is appended raw to the query, so it must pass IsFilterCondition; a
            // rejected value throws before any query runs.
            if (!IsFilterCondition(_Order)) throw new Exception("Invalid filter");
            SqlDataReader Data = await Utils.V(global::ErpWeb.Services.Models.NoncorporateDrivingLicenseAttachmentType.ALL(_Filter, _PageNumber, _PageSize) + _Order);
            return DTO.NoncorporateDrivingLicenseAttachmentType(Data);
        }

        public static async Task<List<NoncorporatePassport>> Create(NoncorporatePassport _Entity)
        {
            // Business validation for a create is awaited before any query text is built.
            await BusinessLogic.ValidateBeforePost(_Entity, Utils.CrudAction.Create);

            string Columns = "";
            string Conditions = "";
            string Values = "";
            string Pairs = "";

            // Append grows all four strings together. Condition is used only when it is not null,
            // so Conditions receives just the AddressCountryFK and PassportNumber values from the
            // calls below.
            void Append(string Column, string Pair, string Value, string Condition = null)
            {
                if (Condition != null) Conditions = Conditions + Condition + Value;
                Values = Values + "" + Value;
                Columns += Column;
                Pairs = Pairs + Pair + Value;
            }

            // Key and user-ID values pass true as valNull's second argument, while text and date
            // values use the one-argument form; the last three fields are fixed literals rather
            // than entity values.
            Append("", "", Utils.valNull(_Entity.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true));
            Append("", "", Utils.valNull(_Entity.AddressCountryFK.ToString(CultureInfo.InvariantCulture), true), "");
            Append("", "", Utils.valNull(_Entity.PassportNumber), "");
            Append("", "", Utils.valNull(Utils.ToDateString(_Entity.DateIssued)));
            Append("", "", Utils.valNull(Utils.ToDateString(_Entity.ExpiryDate)));
            Append("", "", Utils.valNull(Utils.ToDateString(_Entity.DateCancelled)));
            Append("", "", Utils.valNull(Utils.ToDateString(_Entity.DateVerified)));
            Append("", "", Utils.valNull(_Entity.VerifiedBy.ToString(), true));
            Append("", "", Utils.valNull(_Entity.Notes));
            Append("", "", Utils.valNull(_Entity.CreatedBy.ToString(), true));
            Append("", "", Utils.valNull(Utils.ToDateString(_Entity.CreatedOn)));
            Append("", "", "{YmwhRHwh}");
            Append("", "", "{YmwhRHwh}");
            Append("", "", "{YmwhQVh8QFhlfEQ=}");

            // Substring(2) and Substring(5) drop a leading prefix of that length from each
            // accumulated string, and a string shorter than that throws
            // ArgumentOutOfRangeException; Conditions is the only one cut by five characters.
            SqlDataReader Data = await Utils.I("tbNoncorporatePassport", Columns.Substring(2), Values.Substring(2), Pairs.Substring(2), Conditions.Substring(5));
            return DTO.NoncorporatePassport(Data);
        }
    }
}
