/*
 * Adds list reads of legal proceeding roles and the create and update of license applications to
 * the CRUD class. Each read builds SQL from LegalProceedingRole.ALL or an OTWB.B fragment plus
 * caller values, runs it through Utils.V and maps the reader with DTO.LegalProceedingRole.
 * CreateAsync validates the application, assembles parallel field, value and key strings and hands
 * them to Utils.I. UpdateAndReturnAsync sends the statement from GetSQLForUpdate through Utils.U
 * and then rereads the row by its ID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Passes an empty filter with the page number and page size defaults to ALL.
        /// </summary>
        public async Task<List<LegalProceedingRole>> ReadLegalProceedingRoles() =>
            DTO.LegalProceedingRole(await Utils.V(Models.LegalProceedingRole.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        /// <summary>
        /// Formats the int ID in invariant culture and appends it to a fixed fragment.
        /// </summary>
        public async Task<List<LegalProceedingRole>> ReadFilteredLegalProceedingRole(int LegalProceedingRoleID) =>
            DTO.LegalProceedingRole(await Utils.V(global::A.OTWB.B(2728804) + LegalProceedingRoleID.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// Role must be the OTWB.B(1525) token, compared after lowercasing, or at most 150
        /// characters; a 151-character value throws before any query. It is then passed through
        /// SingleQuotesExceptNull.
        /// </summary>
        public async Task<List<LegalProceedingRole>> ReadFilteredLegalRoles(string Role)
        {
            if (Role.ToLower() != global::A.OTWB.B(1525) && Role.Length > 150) throw new Exception(global::A.OTWB.B(2728883));
            return DTO.LegalProceedingRole(await Utils.V(global::A.OTWB.B(2729025) + Utils.SingleQuotesExceptNull(Role)));
        }

        /// <summary>
        /// _filter, skipped and PageSize go to ALL unchanged; skipped defaults to 0 and PageSize to
        /// 25.
        /// </summary>
        public async Task<List<LegalProceedingRole>> ReadLegalProceedingRole(string _filter, int skipped = 0, int PageSize = 25) =>
            DTO.LegalProceedingRole(await Utils.V(Models.LegalProceedingRole.ALL(_filter, skipped, PageSize)));

        /// <summary>
        /// IsFilterCondition checks WHERE inside the expression, and a rejected value throws before
        /// V runs. The accepted text is placed between two fixed fragments after the ALL query,
        /// followed by Offset in invariant culture.
        /// </summary>
        public async Task<List<LegalProceedingRole>> ReadFilteredLegalProceedingRole(string _Filter, string WHERE = "", int Offset = 0, int skipped = 0, int PageSize = 25) =>
            DTO.LegalProceedingRole(await Utils.V(Models.LegalProceedingRole.ALL(_Filter, skipped, PageSize) + global::A.OTWB.B(1493668) + (IsFilterCondition(WHERE) ? WHERE : throw new Exception("Invalid filter")) + global::A.OTWB.B(1493675) + Offset.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// OrderBy is appended directly after the ALL query once IsFilterCondition accepts it, with
        /// no fragment in between, so it must supply its own leading keyword and spacing.
        /// </summary>
        public async Task<List<LegalProceedingRole>> ReadFilteredLegalProceedingRole(string _Filter, int skipped, int PageSize, string OrderBy) =>
            DTO.LegalProceedingRole(await Utils.V(Models.LegalProceedingRole.ALL(_Filter, skipped, PageSize) + (IsFilterCondition(OrderBy) ? OrderBy : throw new Exception("Invalid filter"))));

        /// <summary>
        /// Creates a license application after Create validation. Every field adds a bare value to
        /// Updates, a column fragment to AllFields, and a fragment plus value to Values. Only
        /// LicensedCustomerFK, LicenseStartDate and ApplicantFK also add to Keys, which becomes the
        /// last argument to I.
        /// </summary>
        public static async Task<List<LicenseApplication>> CreateAsync(LicenseApplication P)
        {
            await BusinessLogic.ValidateBeforePost(P, Utils.CrudAction.Create);

            string Keys = "", Values = "", v = "", Updates = "", AllFields = "";

            v = Utils.valNull(P.LicensedCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            Keys = Keys + global::A.OTWB.B(2472872) + v;
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(2472925);
            Values = Values + global::A.OTWB.B(2472966) + v;


            v = Utils.valNull(ToDateString(P.LicenseStartDate));
            Keys = Keys + global::A.OTWB.B(2729183) + v;
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(2729232);
            Values = Values + global::A.OTWB.B(2729269) + v;

            v = Utils.valNull(ToDateString(P.LicenseEndDate));
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(2729312);
            Values = Values + global::A.OTWB.B(2729345) + v;

            v = Utils.valNull(ToDateString(P.ActualStartDate));
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(1815630);
            Values = Values + global::A.OTWB.B(1815665) + v;

            v = Utils.valNull(P.IsApproved.ToString(CultureInfo.InvariantCulture), true);
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(2287309);
            Values = Values + global::A.OTWB.B(2287334) + v;

            v = Utils.valNull(ToDateString(P.DateApproved));
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(1993461);
            Values = Values + global::A.OTWB.B(1993490) + v;

            v = Utils.valNull(P.ApprovedBy.ToString(), true);
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(1556826);
            Values = Values + global::A.OTWB.B(1556851) + v;

            v = Utils.valNull(P.IsListed.ToString(CultureInfo.InvariantCulture), true);
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(2729384);
            Values = Values + global::A.OTWB.B(2729405) + v;

            v = Utils.valNull(P.ProfessionalMembershipCorporateFK.ToString(), true);
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(2729432);
            Values = Values + global::A.OTWB.B(2729503) + v;

            v = Utils.valNull(P.ProfessionalMembershipNoncorporateFK.ToString(), true);
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(2729580);
            Values = Values + global::A.OTWB.B(2729657) + v;

            v = Utils.valNull(P.BillDetailsFK.ToString(), true);
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(1547161);
            Values = Values + global::A.OTWB.B(1547192) + v;

            v = Utils.valNull(P.Notes);
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(1493949);
            Values = Values + global::A.OTWB.B(1493964) + v;

            v = Utils.valNull(P.ApplicantFK.ToString(CultureInfo.InvariantCulture), true);
            Keys = Keys + global::A.OTWB.B(1654516) + v;
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(1654555);
            Values = Values + global::A.OTWB.B(1654582) + v;


            v = Utils.valNull(P.CreatedBy.ToString(), true);
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(1492285);
            Values = Values + global::A.OTWB.B(1492308) + v;

            v = Utils.valNull(ToDateString(P.CreatedOn));
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(1492337);
            Values = Values + global::A.OTWB.B(1492360) + v;

            // The last three columns take fixed values, not fields of P, and use the same
            // fragments the role edit uses for UpdatedBy, UpdatedOn and IsDeleted.
            v = global::A.OTWB.B(1525);
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(1492389);
            Values = Values + global::A.OTWB.B(1492412) + v;

            v = global::A.OTWB.B(1525);
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(1492441);
            Values = Values + global::A.OTWB.B(1492464) + v;

            v = global::A.OTWB.B(1534);
            Updates = Updates + global::A.OTWB.B(2226) + v;
            AllFields += global::A.OTWB.B(1492493);
            Values = Values + global::A.OTWB.B(1492516) + v;

            // Substring(5) assumes the first key fragment is five characters long. The Replace
            // then swaps one fragment for another in the rest of the key text, where the three
            // keys are joined.
            string KeysA = Keys.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621));

            string SQL = global::A.OTWB.B(2729740);
            return DTO.LicenseApplication(await Utils.I(SQL,
                                                        AllFields.Substring(2),//Fields
                                                        Updates.Substring(2),//Updates
                                                        Values.Substring(2),//Values
                                                        KeysA));
        }

        /// <summary>
        /// Sends the statement from GetSQLForUpdate to U and then rereads by LicenseApplicationID,
        /// so the returned list reflects the stored row rather than P.
        /// </summary>
        public async Task<List<LicenseApplication>> UpdateAndReturnAsync(LicenseApplication P)
        {
            await Utils.U(GetSQLForUpdate(P));

            var reader = await Utils.V(Models.LicenseApplication.ById(P.LicenseApplicationID));

            return DTO.LicenseApplication(reader);

        }
    }
}
