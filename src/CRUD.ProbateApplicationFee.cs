/*
 * Adds, updates, deletes and reads ProbateApplicationFee records by assembling SQL fragments from
 * OTWB.B strings and entry values and passing them to the Utils helpers, whose readers
 * DTO.ProbateApplicationFee maps to lists. Add builds four strings side by side: a column list, a
 * value list, an audit string and a where string. Each segment carries a leading separator that
 * the Substring calls strip at the end. Update and Delete both call ProbateApplicationFeeValidate
 * first, so a missing record, a changed row version or a failed user check throws before any write
 * is attempted.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
using A;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Add ProbateApplicationFee.
        /// </summary>
        public static async Task<List<ProbateApplicationFee>> ProbateApplicationFeeAdd(ProbateApplicationFee Entry)
        {
            // These four strings grow in step, one segment per column, so the Nth value in
            // FieldValues lines up with the Nth column in Fields.
            string Fields = "";
            string FieldValues = "";
            string AuditString = "";
            string Value = "";
            string WhereString = "";

            // ProbateFK is the only value put into WhereString, so after the leading characters
            // are stripped it alone forms the where clause passed to Utils.I.
            Value = Utils.valNull(Entry.ProbateFK.ToString(CultureInfo.InvariantCulture), true); WhereString += OTWB.B(2013221) + Value; FieldValues += OTWB.B(2226) + Value; AuditString += OTWB.B(2013279) + Value;
            Fields += OTWB.B(2013256);
            Value = Utils.valNull(Entry.Amount.ToString(CultureInfo.InvariantCulture), true); FieldValues += OTWB.B(2226) + Value; AuditString += OTWB.B(1501474) + Value;
            Fields += OTWB.B(1501457);
            Value = Utils.valNull(Utils.ToDateString(Entry.DueDate)); FieldValues += OTWB.B(2226) + Value; AuditString += OTWB.B(1508837) + Value;
            Fields += OTWB.B(1508818);
            Value = Utils.valNull(Entry.WebGUID); FieldValues += OTWB.B(2226) + Value; AuditString += OTWB.B(2341809) + Value;
            Fields += OTWB.B(2341790);
            Value = Utils.valNull(Entry.Notes); FieldValues += OTWB.B(2226) + Value; AuditString += OTWB.B(1493964) + Value;
            Fields += OTWB.B(1493949);
            Value = Utils.valNull(Entry.CreatedBy.ToString(), true); FieldValues += OTWB.B(2226) + Value; AuditString += OTWB.B(1492308) + Value;
            Fields += OTWB.B(1492285);
            Value = Utils.valNull(Utils.ToDateString(Entry.CreatedOn)); FieldValues += OTWB.B(2226) + Value; AuditString += OTWB.B(1492360) + Value;
            Fields += OTWB.B(1492337);
            // The last three columns get fixed OTWB.B values rather than properties of Entry, so
            // whatever Entry holds there is ignored on add; their audit keys are the ones Update
            // uses for UpdatedBy, UpdatedOn and IsDeleted.
            Value = OTWB.B(1525); FieldValues += OTWB.B(2226) + Value; AuditString += OTWB.B(1492412) + Value;
            Fields += OTWB.B(1492389);
            Value = OTWB.B(1525); FieldValues += OTWB.B(2226) + Value; AuditString += OTWB.B(1492464) + Value;
            Fields += OTWB.B(1492441);
            Value = OTWB.B(1534); FieldValues += OTWB.B(2226) + Value; AuditString += OTWB.B(1492516) + Value;
            Fields += OTWB.B(1492493);

            // Substring(2) drops the separator in front of the first segment of each list, and
            // Substring(5) drops the prefix in front of the where fragment. A string shorter than
            // that would throw ArgumentOutOfRangeException, but every string here has had at least
            // one segment added.
            SqlDataReader dataReader = await Utils.I(OTWB.B(2500424), Fields.Substring(2), FieldValues.Substring(2), AuditString.Substring(2), WhereString.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.ProbateApplicationFee(dataReader);
        }

        /// <summary>
        /// Update ProbateApplicationFee.
        /// </summary>
        public static async Task<List<ProbateApplicationFee>> ProbateApplicationFeeUpdate(ProbateApplicationFee Entry)
        {
            // audit
            string AuditString = "";
            string WhereString = "";
            string Value = "";
            string PrevValue = "";
            // Validation must run first: it throws on concurrency or permission failures and
            // returns the stored copy that each field below is compared against.
            ProbateApplicationFee PrevEntry = await ProbateApplicationFeeValidate(Entry);
            // The where clause is keyed on EntryID only and is never part of the audit string.
            Value = Utils.valNull(Entry.EntryID.ToString(CultureInfo.InvariantCulture), true); WhereString += OTWB.B(1492638) + Value;
            // A field is added to the audit string only when its formatted new value differs from
            // the formatted stored value; for example an Amount of 12 against a stored 10.5 adds a
            // segment, while an equal value adds nothing.
            Value = Utils.valNull(Entry.ProbateFK.ToString(CultureInfo.InvariantCulture), true); PrevValue = Utils.valNull(PrevEntry.ProbateFK.ToString(CultureInfo.InvariantCulture), true); if (Value != PrevValue) AuditString += OTWB.B(2013279) + Value;
            Value = Utils.valNull(Entry.Amount.ToString(CultureInfo.InvariantCulture), true); PrevValue = Utils.valNull(PrevEntry.Amount.ToString(CultureInfo.InvariantCulture), true); if (Value != PrevValue) AuditString += OTWB.B(1501474) + Value;
            Value = Utils.valNull(Utils.ToDateString(Entry.DueDate)); PrevValue = Utils.valNull(Utils.ToDateString(PrevEntry.DueDate)); if (Value != PrevValue) AuditString += OTWB.B(1508837) + Value;
            Value = Utils.valNull(Entry.WebGUID); PrevValue = Utils.valNull(PrevEntry.WebGUID); if (Value != PrevValue) AuditString += OTWB.B(2341809) + Value;
            Value = Utils.valNull(Entry.Notes); PrevValue = Utils.valNull(PrevEntry.Notes); if (Value != PrevValue) AuditString += OTWB.B(1493964) + Value;
            // UpdatedBy is nullable, so a null value formats as an empty string before valNull,
            // and going from null to a user id counts as a change.
            Value = Utils.valNull(Entry.UpdatedBy.ToString(), true); PrevValue = Utils.valNull(PrevEntry.UpdatedBy.ToString(), true); if (Value != PrevValue) AuditString += OTWB.B(1492412) + Value;
            Value = Utils.valNull(Utils.ToDateString(Entry.UpdatedOn)); PrevValue = Utils.valNull(Utils.ToDateString(PrevEntry.UpdatedOn)); if (Value != PrevValue) AuditString += OTWB.B(1492464) + Value;
            Value = Utils.valNull(Entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true); PrevValue = Utils.valNull(PrevEntry.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (Value != PrevValue) AuditString += OTWB.B(1492516) + Value;

            // no changes saved
            if (AuditString == "")
            {
                // Returning null rather than an empty list tells the caller that nothing differed
                // and that Utils.K was never called.
                return null;
            }
            else
            {
                // Only the changed fields, in the audit string, are passed to Utils.K together
                // with the EntryID where clause.
                SqlDataReader dataReader = await Utils.K(OTWB.B(2500424), AuditString.Substring(2), WhereString.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
                return DTO.ProbateApplicationFee(dataReader);
            }
        }

        /// <summary>
        /// validates the probate applicationfee against the stored one and returns the stored one.
        /// </summary>
        private static async Task<ProbateApplicationFee> ProbateApplicationFeeValidate(ProbateApplicationFee Entry)
        {
            // get object
            List<ProbateApplicationFee> Entities = await ProbateApplicationFee(Entry.EntryID);

            // validate
            if (Entities == null || Entities.Count != 1)
            {
                // The lookup by EntryID must return exactly one row; none or several both end
                // here.
                throw new Exception(OTWB.B(1492669));
            }

            ProbateApplicationFee Entity = Entities[0];

            // validate if data has changed since then
            if (Entity.SysRowVersion != Entry.SysRowVersion)
            {
                // A differing SysRowVersion means the stored row changed after the caller read it,
                // so the stale entry is rejected.
                throw new Exception(OTWB.B(1492740));
            }
            else
            {
                // validate users when they are not the same
                if (Entry.UpdatedBy.HasValue && Entity.CreatedBy.HasValue && Entity.CreatedBy.Value != Entry.UpdatedBy.Value)
                {
                    // The extra check runs only when both UpdatedBy and CreatedBy are set and
                    // differ; the query combines the session's user id and session id with the
                    // creator's id and two literal 1 values.
                    var User = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + Entity.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    // If no active, non-deleted user row comes back, the further check is skipped
                    // and the stored entity is returned.
                    if (User != null && User.Count > 0 && User[0].IsActive && !User[0].IsDeleted)
                    {
                        DataTable dataTable1 = await Utils.GetDTAsync(OTWB.B(1492892) + Entry.UpdatedBy.Value.ToString() + OTWB.B(2226) + Entity.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                        // No rows, or a first cell equal to the OTWB.B(1534) string, blocks the
                        // change.
                        if (dataTable1 == null || dataTable1.Rows.Count == 0 || dataTable1.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }
                    }
                }

                // The stored entity is returned, not the caller's entry, so callers compare
                // against database values.
                return Entity;
            }
        }

        /// <summary>
        /// deletes the probate applicationfee.
        /// </summary>
        public static async Task<int> ProbateApplicationFeeDelete(ProbateApplicationFee Entry)
        {
            string sqlStatement = "";
            string Value = "";

            ProbateApplicationFee PrevEntry = await ProbateApplicationFeeValidate(Entry);

            // An int always formats to a non-empty string, so the where clause is built from
            // EntryID.
            Value = Entry.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Value))
            {
                Value = OTWB.B(1525);
            }
            sqlStatement += OTWB.B(1492638) + Value;

            // Delete returns the integer result of Utils.M rather than a mapped list.
            return await Utils.M(OTWB.B(2500424), sqlStatement.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }

        /// <summary>
        /// Reads the default page through the model's ALL builder with no filter text.
        /// </summary>
        public static async Task<List<ProbateApplicationFee>> ProbateApplicationFee()
        {
            // get object
            SqlDataReader dataReader = await Utils.V(Models.ProbateApplicationFee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ProbateApplicationFee(dataReader);
        }

        /// <summary>
        /// EntryID is an int formatted with the invariant culture before it is appended to the
        /// query text.
        /// </summary>
        public static async Task<List<ProbateApplicationFee>> ProbateApplicationFee(int EntryID)
        {
            // get object
            SqlDataReader dataReader = await Utils.V(OTWB.B(2500479) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ProbateApplicationFee(dataReader);
        }

        /// <summary>
        /// SQLWhere is appended to the query text exactly as given.
        /// </summary>
        public static async Task<List<ProbateApplicationFee>> ProbateApplicationFee(string SQLWhere)
        {
            // get object
            SqlDataReader dataReader = await Utils.V(OTWB.B(2500609) + SQLWhere);
            return DTO.ProbateApplicationFee(dataReader);
        }

        public static async Task<List<ProbateApplicationFee>> ProbateApplicationFee(string SQLWhere, int Page, int RowsPerPage)
        {
            // get object
            SqlDataReader dataReader = await Utils.V(Models.ProbateApplicationFee.ALL(SQLWhere, Page, RowsPerPage));
            return DTO.ProbateApplicationFee(dataReader);
        }

        /// <summary>
        /// sortColumn must pass IsColumnName before it is appended; sortType is appended as an
        /// invariant-culture integer.
        /// </summary>
        public static async Task<List<ProbateApplicationFee>> ProbateApplicationFee(string SQLWhere, string sortColumn, int sortType, int Page, int RowsPerPage)
        {
            if (!IsColumnName(sortColumn)) throw new ArgumentException("Invalid column name.", nameof(sortColumn));
            // get object
            SqlDataReader dataReader = await Utils.V(Models.ProbateApplicationFee.ALL(SQLWhere, Page, RowsPerPage) + OTWB.B(1493668) + sortColumn + OTWB.B(1493675) + sortType.ToString(CultureInfo.InvariantCulture));
            return DTO.ProbateApplicationFee(dataReader);
        }

    }
}
