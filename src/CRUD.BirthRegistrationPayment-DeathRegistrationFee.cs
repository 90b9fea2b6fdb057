/*
 * Reads BirthRegistrationPayment rows with caller-chosen ordering and paging, and reads, inserts,
 * updates and deletes DeathRegistrationFee rows. Every method builds its SQL text by string
 * concatenation, hands it to a Utils helper and maps the returned SqlDataReader through DTO.
 * Update and delete first call DeathRegistrationFeeEditRecord, which reloads the stored row,
 * compares SysRowVersion and checks whether the caller may change a record another user created.
 * Callers must therefore pass a record as it was read, with its row version, or these calls throw.
 */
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
        /// <summary>
        /// Only OrderBy is checked with IsFilterCondition. WHR is appended straight after the table
        /// name, so a non-empty WHR must begin with a space and its own WHERE, for example " WHERE
        /// Amount &gt; 0".
        /// </summary>
        public static async Task<List<BirthRegistrationPayment>> BirthRegistrationPayment(string WHR, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader x = (await Utils.V("SELECT * FROM tbBirthRegistrationPayment" + WHR + " ORDER BY " + OrderBy));

            return DTO.BirthRegistrationPayment(x);
        }
        /// <summary>
        /// Filtering, and ordering by column number and direction, are left entirely to the SQL
        /// text built by BirthRegistrationPayment.ALL.
        /// </summary>
        public static async Task<List<BirthRegistrationPayment>> BirthRegistrationPayment(string WHR, int OrderBy, int OrderDir)
        {
            SqlDataReader x = (await Utils.V(ErpWeb.Services.Models.BirthRegistrationPayment.ALL(WHR, OrderBy, OrderDir)));

            return DTO.BirthRegistrationPayment(x);
        }

        public static async Task<List<BirthRegistrationPayment>> BirthRegistrationPayment(string WHR, string Offset, int PageSize, int OrderBy, int OrderDir)
        {
            // SQL Server accepts OFFSET ... FETCH only after an ORDER BY, so the text from ALL
            // must end in one. Offset is inserted as given, while PageSize is formatted with the
            // invariant culture. Offset "20" with PageSize 10 returns rows 21 to 30.
            SqlDataReader x = (await Utils.V(ErpWeb.Services.Models.BirthRegistrationPayment.ALL(WHR, OrderBy, OrderDir) + " OFFSET " + Offset + " ROWS FETCH NEXT " + PageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY"));

            return DTO.BirthRegistrationPayment(x);
        }

        public static async Task<List<BirthRegistrationPayment>> BirthRegistrationPayment(string WHR, int OrderBy, int OrderDir, string Paging)
        {
            // The whole paging clause comes from the caller, so it must pass IsFilterCondition
            // before it is appended to the text from ALL.
            if (!IsFilterCondition(Paging)) throw new Exception("Invalid filter");
            SqlDataReader x = (await Utils.V(ErpWeb.Services.Models.BirthRegistrationPayment.ALL(WHR, OrderBy, OrderDir) + Paging));

            return DTO.BirthRegistrationPayment(x);
        }
        /// <summary>
        /// Returns the list only when exactly one non-deleted row has this EntryID. No match, or
        /// several matches, both give null, which DeathRegistrationFeeEditRecord turns into an
        /// error.
        /// </summary>
        public static async Task<List<DeathRegistrationFee>> DeathRegistrationFee(int EntryID)
        {
            SqlDataReader x = await Utils.V("SELECT * FROM dbo.DeathRegistrationFee WHERE IsDeleted=0 AND EntryID=" + EntryID.ToString());
            List<DeathRegistrationFee> ss = DTO.DeathRegistrationFee(x);
            if (ss.Count == 1)
            {
                return ss;
            }
            return null;
        }
        /// <summary>
        /// Builds four parallel strings in one pass over the fields: final holds the column names,
        /// Three the values, Four "column=value" pairs, and First a condition that uses DeathsFK
        /// alone. Each piece starts with ", " or " AND ", and the leading separator is cut off once
        /// at the end. The column order in final and the value order in Three must stay matched.
        /// </summary>
        public static async Task<List<DeathRegistrationFee>> DeathRegistrationFee(DeathRegistrationFee AddedRecord)
        {
            string final = "", First = "", Three = "", Four = "";
            string K;

            // This local carries the foreign key DeathsFK, not the record's own EntryID.
            int EntryID = AddedRecord.DeathsFK;

            K = Utils.valNull(EntryID.ToString(CultureInfo.InvariantCulture), true);
            First = First + " AND DeathsFK=" + K;
            Three = Three + ", " + K;
            final = final + ", DeathsFK";
            Four = Four + ", DeathsFK=" + K;

            decimal Amount = AddedRecord.Amount;

            K = Utils.valNull(Amount.ToString(CultureInfo.InvariantCulture), true);
            Three = Three + ", " + K;
            final = final + ", Amount";
            Four = Four + ", Amount=" + K;

            K = Utils.valNull(Utils.ToDateString(AddedRecord.DueDate));
            Three = Three + ", " + K;
            final = final + ", DueDate";
            Four = Four + ", DueDate=" + K;

            K = Utils.valNull(AddedRecord?.WebGUID);
            Three = Three + ", " + K;
            final = final + ", WebGUID";
            Four = Four + ", WebGUID=" + K;

            K = Utils.valNull(AddedRecord?.Notes);
            Three = Three + ", " + K;
            final = final + ", Notes";
            Four = Four + ", Notes=" + K;

            K = Utils.valNull(AddedRecord?.CreatedBy.ToString(), true);
            Three = Three + ", " + K;
            final = final + ", CreatedBy";
            Four = Four + ", CreatedBy=" + K;

            K = Utils.valNull(Utils.ToDateString(AddedRecord.CreatedOn));
            Three = Three + ", " + K;
            final = final + ", CreatedOn";
            Four = Four + ", CreatedOn=" + K;

            // UpdatedBy, UpdatedOn and IsDeleted get the literal 0 on insert. IsDeleted 0 makes
            // the new row visible to DeathRegistrationFee(int), which reads only rows with
            // IsDeleted=0.
            K = "0";
            Three = Three + ", " + K;
            final = final + ", UpdatedBy";
            Four = Four + ", UpdatedBy=" + K;

            K = "0";
            Three = Three + ", " + K;
            final = final + ", UpdatedOn";
            Four = Four + ", UpdatedOn=" + K;

            K = "0";
            Three = Three + ", " + K;
            final = final + ", IsDeleted";
            Four = Four + ", IsDeleted=" + K;

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ", so " AND
            // DeathsFK=7" becomes "DeathsFK=7". The Replace turns any "=NULL" into " IS NULL",
            // because an = comparison with NULL never matches in SQL.
            SqlDataReader x = await Utils.I("DeathRegistrationFee", final.Substring(2), Three.Substring(2), Four.Substring(2), First.Substring(5).Replace("=NULL", " IS NULL"));

            return DTO.DeathRegistrationFee(x);
        }
        /// <summary>
        /// Sends only the columns whose formatted new value differs from the stored one. CreatedBy
        /// and CreatedOn are never compared, so they cannot be changed here.
        /// DeathRegistrationFeeEditRecord throws on a missing row, a row version mismatch or denied
        /// access before any SQL is built.
        /// </summary>
        public static async Task<List<DeathRegistrationFee>> DeathRegistrationFeeUpdate(DeathRegistrationFee newRecord)
        {
            string final = "";
            string WHR = "";
            string S1, S2;

            DeathRegistrationFee oldRecord = await DeathRegistrationFeeEditRecord(newRecord);

            int EntryID = newRecord.EntryID;

            S1 = Utils.valNull(EntryID.ToString(CultureInfo.InvariantCulture), true);
            WHR = WHR + " AND EntryID=" + S1;

            EntryID = newRecord.DeathsFK;

            S1 = Utils.valNull(EntryID.ToString(CultureInfo.InvariantCulture), true);
            EntryID = oldRecord.DeathsFK;

            S2 = Utils.valNull(EntryID.ToString(CultureInfo.InvariantCulture), true);
            if (S1 != S2) final = final + ", DeathsFK=" + S1;

            decimal Amount = newRecord.Amount;

            S1 = Utils.valNull(Amount.ToString(CultureInfo.InvariantCulture), true);
            Amount = oldRecord.Amount;

            S2 = Utils.valNull(Amount.ToString(CultureInfo.InvariantCulture), true);
            if (S1 != S2) final = final + ", Amount=" + S1;

            S1 = Utils.valNull(Utils.ToDateString(newRecord.DueDate));
            S2 = Utils.valNull(Utils.ToDateString(oldRecord.DueDate));
            if (S1 != S2) final = final + ", DueDate=" + S1;

            S1 = Utils.valNull(newRecord.WebGUID);
            S2 = Utils.valNull(oldRecord.WebGUID);
            if (S1 != S2) final = final + ", WebGUID=" + S1;

            S1 = Utils.valNull(newRecord.Notes);
            S2 = Utils.valNull(oldRecord.Notes);
            if (S1 != S2) final = final + ", Notes=" + S1;

            S1 = Utils.valNull(newRecord.UpdatedBy.ToString(), true);
            S2 = Utils.valNull(oldRecord.UpdatedBy.ToString(), true);
            if (S1 != S2) final = final + ", UpdatedBy=" + S1;

            S1 = Utils.valNull(Utils.ToDateString(newRecord.UpdatedOn));
            S2 = Utils.valNull(Utils.ToDateString(oldRecord.UpdatedOn));
            if (S1 != S2) final = final + ", UpdatedOn=" + S1;

            S1 = Utils.valNull(newRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            S2 = Utils.valNull(oldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (S1 != S2) final = final + ", IsDeleted=" + S1;

            // With no changed column the method returns null without touching the database, so
            // null here means nothing was updated.
            if (final == "") return null;

            // The condition is " AND EntryID=<id>" with its five-character prefix removed, so only
            // that EntryID is targeted.
            SqlDataReader x = await Utils.K("DeathRegistrationFee", final.Substring(2), WHR.Substring(5).Replace("=NULL", " IS NULL"));

            return DTO.DeathRegistrationFee(x);
        }
        public static async Task<int> DeathRegistrationFeeDelete(DeathRegistrationFee DeletedRecord)
        {
            string final = "";
            string K = "";

            // The stored row is loaded first, so a missing row, a stale row version or denied
            // access throws before Utils.M is called. The condition names only EntryID, and the
            // method returns the int Utils.M gives back.
            DeathRegistrationFee OldDBRecord = await DeathRegistrationFeeEditRecord(DeletedRecord);

            int EntryID = DeletedRecord.EntryID;

            K = EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(K))
            {
                K = "0";
            }
            final = final + " AND EntryID=" + K;

            int x = await Utils.M("DeathRegistrationFee", final.Substring(5).Replace("=NULL", " IS NULL"));

            return x;
        }
        public static async Task<DeathRegistrationFee> DeathRegistrationFeeEditRecord(DeathRegistrationFee newRecord)
        {

            // Reloads the stored row by EntryID and compares SysRowVersion, so an edit based on an
            // outdated copy fails.
            List<DeathRegistrationFee> RetrvedFinalRecrod = await DeathRegistrationFee(newRecord.EntryID);
            if (RetrvedFinalRecrod == null || RetrvedFinalRecrod.Count != 1) throw new Exception("The record was changed or removed by another user.");
            DeathRegistrationFee OldDBRecord = RetrvedFinalRecrod[0];
            if (OldDBRecord.SysRowVersion != newRecord.SysRowVersion) throw new Exception("The record version does not match the stored one.");


            #region "Security Validations"

            // The access check runs only when UpdatedBy and the stored CreatedBy are both set and
            // differ. A user editing their own record, or a record with no recorded creator, skips
            // it.
            if (newRecord.UpdatedBy.HasValue && OldDBRecord.CreatedBy.HasValue && OldDBRecord.CreatedBy.Value != newRecord.UpdatedBy.Value)
            {
                List<UserData> CurrentUser = await DTO.UserData("EXEC dbo.UT_USR_GetUserData @CurrentUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @EntryID=" + OldDBRecord.CreatedBy.Value.ToString() + ", @ActiveOnly=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // UT_USR_CanSeeCreatedByRecordID is asked only when the creator lookup finds a
                // user who is active and not deleted. A creator who is missing or inactive lets
                // the edit through.
                if (CurrentUser != null && CurrentUser.Count > 0 && CurrentUser[0].IsActive && !CurrentUser[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("Select dbo.UT_USR_CanSeeCreatedByRecordID(" + newRecord.UpdatedBy.Value.ToString() + "," + OldDBRecord.CreatedBy.Value.ToString() + ")");
                    // A null table, no row, or a first value of "0" all count as no access.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You have no access to the record modified.");
                    }
                    dt = null;
                }
                CurrentUser = null;
            }
            #endregion


            return OldDBRecord;

        }
    }
}
