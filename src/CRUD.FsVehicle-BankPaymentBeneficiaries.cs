/*
 * Reads FsVehicle rows, checks a vehicle before it is changed, and inserts or updates
 * BankPaymentBeneficiaries rows, using fixed text pieces taken from global::A.OTWB.B by number.
 * Each FsVehicle read overload builds a query, awaits Utils.V and maps the reader with
 * DTO.FsVehicle. CheckFsVehicle uses the by-id overload to fetch the stored row, then applies the
 * row-version and creator/updater permission checks that FsVehicleEdit and FsVehicleDel depend on.
 * Insert builds column, value, assignment and key strings for Utils.I. Update compares each field
 * with the record from CheckBeforeUpdate and sends only the changed assignments to Utils.K.
 */
using A;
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
        #region Fs Vehicle Starts Here

        public static async Task<List<FsVehicle>> FsVehicle()
        {
            // Uses an empty search text with the default page number and page size from Utils.
            return DTO.FsVehicle(await Utils.V(Models.FsVehicle.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<FsVehicle>> FsVehicle(int Entry)
        {
            // CheckFsVehicle calls this overload and requires exactly one row back.
            return DTO.FsVehicle(await Utils.V(global::A.OTWB.B(1500916) + Entry.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<FsVehicle>> FsVehicle(string Code)
        {
            // Codes longer than 20 characters throw, unless the lower-cased code equals the fixed
            // text returned by OTWB.B(1525).
            if (Code.ToLower() != global::A.OTWB.B(1525) && Code.Length > 20)
                throw new Exception(global::A.OTWB.B(1501021));

            return DTO.FsVehicle(await Utils.V(global::A.OTWB.B(1501134) + Utils.SingleQuotesExceptNull(Code)));
        }

        public static async Task<List<FsVehicle>> FsVehicle(string Search, int Page, int PageSize)
        {
            return DTO.FsVehicle(await Utils.V(Models.FsVehicle.ALL(Search, Page, PageSize)));
        }

        public static async Task<List<FsVehicle>> FsVehicle(string Search, string Column, int Value, int Page, int PageSize)
        {
            // Column must pass IsColumnName; otherwise an ArgumentException naming Column is
            // thrown before the query is built.
            if (!IsColumnName(Column)) throw new ArgumentException("Invalid column name.", nameof(Column));
            return DTO.FsVehicle(await Utils.V(Models.FsVehicle.ALL(Search, Page, PageSize) + global::A.OTWB.B(1493668) + Column + global::A.OTWB.B(1493675) + Value.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<FsVehicle>> FsVehicle(string Search, int Page, int PageSize, string Filter)
        {
            // Filter is appended directly after the ALL text, so IsFilterCondition must accept it
            // first; a rejected filter throws "Invalid filter".
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.FsVehicle(await Utils.V(Models.FsVehicle.ALL(Search, Page, PageSize) + Filter));
        }

        /// <summary>
        /// Returns the stored vehicle for P.EntryID, or throws. It follows the same steps as
        /// FsPos_APIPut: an exactly-one-row lookup, a SysRowVersion comparison, then the
        /// creator/updater permission checks. FsVehicleEdit uses the returned row for its field
        /// comparison; FsVehicleDel relies only on the exceptions.
        /// </summary>
        public static async Task<FsVehicle> CheckFsVehicle(FsVehicle P)
        {
            List<FsVehicle> rows = await FsVehicle(P.EntryID);

            // Zero rows and several rows raise the same exception.
            if (rows == null || rows.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            FsVehicle c = rows[0];

            // A stale SysRowVersion means the row was saved by someone else after P was loaded, so
            // the change is refused.
            if (c.SysRowVersion != P.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The permission checks run only when both ids are set and the updater is not the
            // creator; otherwise c is returned at once.
            if (P.UpdatedBy.HasValue && c.CreatedBy.HasValue && c.CreatedBy.Value != P.UpdatedBy.Value)
            {
                List<Config> CONFIG = await DTO.Config(global::A.OTWB.B(14533) + P.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row found for the updater's id ends the checks and allows the change.
                if (CONFIG != null && CONFIG.Count > 0)
                {
                    return c;
                }

                List<UserData> ud = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + c.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // Only the first user row is inspected. If none comes back, or it is inactive or
                // deleted, the final check is skipped and c is returned.
                if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + P.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + c.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969));
                    // No rows, or a first cell equal to OTWB.B(1534), counts as no permission and
                    // throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                    else
                    {
                        dt = null;
                    }
                }
            }
            return c;
        }
        #endregion

        #region Bank Payment Beneficiaries Starts Here

        /// <summary>
        /// No ValidateBeforePost call or stored-row check happens here; the strings are built
        /// straight from Source.
        /// </summary>
        public static async Task<List<BankPaymentBeneficiaries>> Insert(BankPaymentBeneficiaries Source)
        {
            string Fields = "";
            string Where = "";
            string Temp = "";
            string Values = "";
            string Set = "";

            // Fields, Values and Set gain one entry per column in the same order, so Utils.I
            // receives matching column, value and assignment lists.
            Temp = Utils.valNull(Source.BankPaymentFK.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + global::A.OTWB.B(1501247) + Temp;
            Values = Values + global::A.OTWB.B(2226) + Temp;
            Fields += global::A.OTWB.B(1501290);
            Set = Set + global::A.OTWB.B(1501321) + Temp;

            Temp = Utils.valNull(Source.Beneficiary.ToString(CultureInfo.InvariantCulture), true);
            // BankPaymentFK and Beneficiary are the two parts of the key clause in Where; the
            // remaining fields go only into the three lists.
            Where = Where + global::A.OTWB.B(1501358) + Temp;
            Values = Values + global::A.OTWB.B(2226) + Temp;
            Fields += global::A.OTWB.B(1501397);
            Set = Set + global::A.OTWB.B(1501424) + Temp;

            Temp = Utils.valNull(Source.Amount.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + global::A.OTWB.B(2226) + Temp;
            Fields += global::A.OTWB.B(1501457);
            Set = Set + global::A.OTWB.B(1501474) + Temp;

            Temp = Utils.valNull(Source.Notes);
            Values = Values + global::A.OTWB.B(2226) + Temp;
            Fields += global::A.OTWB.B(1493949);
            Set = Set + global::A.OTWB.B(1493964) + Temp;

            Temp = Utils.valNull(Source.CreatedBy.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Temp;
            Fields += global::A.OTWB.B(1492285);
            Set = Set + global::A.OTWB.B(1492308) + Temp;

            Temp = Utils.valNull(Utils.ToDateString(Source.CreatedOn));
            Values = Values + global::A.OTWB.B(2226) + Temp;
            Fields += global::A.OTWB.B(1492337);
            Set = Set + global::A.OTWB.B(1492360) + Temp;

            // UpdatedBy, UpdatedOn and IsDeleted get fixed texts from OTWB.B rather than values
            // from Source.
            Temp = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + Temp;
            Fields += global::A.OTWB.B(1492389);
            Set = Set + global::A.OTWB.B(1492412) + Temp;

            Temp = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + Temp;
            Fields += global::A.OTWB.B(1492441);
            Set = Set + global::A.OTWB.B(1492464) + Temp;

            Temp = global::A.OTWB.B(1534);
            Values = Values + global::A.OTWB.B(2226) + Temp;
            Fields += global::A.OTWB.B(1492493);
            Set = Set + global::A.OTWB.B(1492516) + Temp;

            // Substring(2) and Substring(5) cut the first two and first five characters of the
            // accumulated strings before they are passed. Replace then swaps one fixed text for
            // another inside the key clause.
            SqlDataReader SqlDataReader = await Utils.I(
              global::A.OTWB.B(1501497),
              Fields.Substring(2),
              Values.Substring(2),
              Set.Substring(2),
              Where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
            );

            return DTO.BankPaymentBeneficiaries(SqlDataReader);
        }

        public static async Task<List<BankPaymentBeneficiaries>> Update(BankPaymentBeneficiaries Source)
        {
            string Set = "";
            string newVal = "";
            string Temp = "";
            string oldVal = "";

            // CheckBeforeUpdate supplies the stored record that each field is compared against.
            BankPaymentBeneficiaries SourceOld = await CRUD.CheckBeforeUpdate(Source);

            Temp = Utils.valNull(Source.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // newVal holds only the EntryID key clause; EntryID is not compared or updated.
            newVal = newVal + global::A.OTWB.B(1492638) + Temp;

            Temp = Utils.valNull(Source.BankPaymentFK.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(SourceOld.BankPaymentFK.ToString(CultureInfo.InvariantCulture), true);
            // A field joins Set only when its formatted new value differs from the stored one.
            // This includes the key fields BankPaymentFK and Beneficiary, so they can be changed
            // here.
            if (Temp != oldVal) Set = Set + global::A.OTWB.B(1501321) + Temp;

            Temp = Utils.valNull(Source.Beneficiary.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(SourceOld.Beneficiary.ToString(CultureInfo.InvariantCulture), true);
            if (Temp != oldVal) Set = Set + global::A.OTWB.B(1501424) + Temp;

            Temp = Utils.valNull(Source.Amount.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(SourceOld.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (Temp != oldVal) Set = Set + global::A.OTWB.B(1501474) + Temp;

            Temp = Utils.valNull(Source.Notes);
            oldVal = Utils.valNull(SourceOld.Notes);
            if (Temp != oldVal) Set = Set + global::A.OTWB.B(1493964) + Temp;

            Temp = Utils.valNull(Source.UpdatedBy.ToString(), true);
            oldVal = Utils.valNull(SourceOld.UpdatedBy.ToString(), true);
            if (Temp != oldVal) Set = Set + global::A.OTWB.B(1492412) + Temp;

            Temp = Utils.valNull(Utils.ToDateString(Source.UpdatedOn));
            oldVal = Utils.valNull(Utils.ToDateString(SourceOld.UpdatedOn));
            if (Temp != oldVal) Set = Set + global::A.OTWB.B(1492464) + Temp;

            Temp = Utils.valNull(Source.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(SourceOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Temp != oldVal) Set = Set + global::A.OTWB.B(1492516) + Temp;

            // Nothing changed: null is returned and Utils.K is not called.
            if (Set == "") return null;

            SqlDataReader SqlDataReader = await Utils.K(
              global::A.OTWB.B(1501497),

              Set.Substring(2),
              newVal.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
            );

            // The reader Utils.K returns is mapped into a list by DTO.BankPaymentBeneficiaries.
            return DTO.BankPaymentBeneficiaries(SqlDataReader);
        }
        #endregion
    }
}
