/*
 * Reads, inserts, updates and deletes TaxTransTaxNuban rows, and CheckTaxTransTaxNuban is the
 * shared gate for updates and deletes. Every write first awaits BusinessLogic.ValidateBeforePost
 * and then builds its SQL fragments as strings. Updates and deletes reload the stored row by
 * EntryID through TaxTransTaxNuban(int) before changing anything. The check compares
 * SysRowVersion, and when the editor is not the creator it consults Config, UserData and a
 * vacation Config entry, any of which can allow or refuse the change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TaxTransTaxNuban>> TaxTransTaxNuban(int entryID)
        {
            // entryID is an int written with the invariant culture, so the SQL text carries only
            // digits and an optional minus sign.
            SqlDataReader rdr = await Utils.V("SELECT * FROM TaxTransTaxNuban WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTransTaxNuban(rdr);
        }

        public static async Task<List<TaxTransTaxNuban>> TaxTransTaxNuban()
        {
            // Passes an empty string plus Utils.PageNumberDefault and Utils.PageSizeDefault, so
            // the rows returned are whatever ALL selects for those defaults.
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.TaxTransTaxNuban.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxTransTaxNuban(rdr);
        }
    }

    public partial class CRUD
    {
        public static async Task<List<TaxTransTaxNuban>> TaxTransTaxNubanInsert(TaxTransTaxNuban t)
        {
            await BusinessLogic.ValidateBeforePost(t, Utils.CrudAction.Create);

            // set holds column names, reader2 holds the values in the same order, val holds
            // "column = value" pairs, and reader holds the " and "-joined match condition. The
            // column list and the value list pair up by position, so every block must append to
            // both.
            string set = "";
            string fld = "";
            string val = "";
            string reader = "";
            string reader2 = "";

            fld = Utils.valNull(t.TaxTransTaxTypeFK.ToString(CultureInfo.InvariantCulture), true);
            set += ", TaxTransTaxTypeFK";
            reader2 += ", " + fld;
            // Only TaxTransTaxTypeFK, TaxAuthorityFK and Nuban go into the condition; CbnCode and
            // Notes are written but never matched on.
            reader += " and TaxTransTaxTypeFK = " + fld;
            val += ", TaxTransTaxTypeFK = " + fld;

            fld = Utils.valNull(t.TaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            set += ", TaxAuthorityFK";
            reader2 += ", " + fld;
            reader += " and TaxAuthorityFK = " + fld;
            val += ", TaxAuthorityFK = " + fld;

            fld = Utils.valNull(t.CbnCode.ToString(CultureInfo.InvariantCulture), true);
            set += ", CbnCode";
            reader2 += ", " + fld;
            val += ", CbnCode = " + fld;

            fld = Utils.valNull(t.Nuban.ToString(CultureInfo.InvariantCulture), true);
            set += ", Nuban";
            reader2 += ", " + fld;
            reader += " and Nuban = " + fld;
            val += ", Nuban = " + fld;

            fld = Utils.valNull(t.Notes);
            set += ", Notes";
            reader2 += ", " + fld;
            val += ", Notes = " + fld;

            fld = Utils.valNull(t.CreatedBy.ToString(), true);
            set += ", CreatedBy";
            reader2 += ", " + fld;
            val += ", CreatedBy = " + fld;

            fld = Utils.valNull(Utils.ToDateString(t.CreatedOn));
            set += ", CreatedOn";
            reader2 += ", " + fld;
            val += ", CreatedOn = " + fld;

            // UpdatedBy and UpdatedOn are always NULL and IsDeleted is always 0 on insert,
            // whatever t holds.
            fld = "NULL";
            set += ", UpdatedBy";
            reader2 += ", " + fld;
            val += ", UpdatedBy = " + fld;

            fld = "NULL";
            set += ", UpdatedOn";
            reader2 += ", " + fld;
            val += ", UpdatedOn = " + fld;

            fld = "0";
            set += ", IsDeleted";
            reader2 += ", " + fld;
            val += ", IsDeleted = " + fld;

            // Substring(2) drops each list's leading ", ", and Substring(5) drops the condition's
            // leading " and ". For example, " and TaxTransTaxTypeFK = ... and Nuban = ..." becomes
            // "TaxTransTaxTypeFK = ... and Nuban = ...". Replace then removes any "@" that
            // directly follows a comma.
            SqlDataReader rdr = await Utils.I("TaxTransTaxNuban", set.Substring(2), reader2.Substring(2), val.Substring(2), reader.Substring(5).Replace(",@", ","));
            return DTO.TaxTransTaxNuban(rdr);
        }

        public static async Task<List<TaxTransTaxNuban>> TaxTransTaxNubanUpdate(TaxTransTaxNuban a)
        {
            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Edit);
            string set = "";
            string reader = "";
            string fld = "";
            string fld2 = "";

            // b is the stored row returned by the check. The check throws if the row is missing,
            // its version changed, or the ownership rules refuse the edit.
            TaxTransTaxNuban b = await CheckTaxTransTaxNuban(a);

            // EntryID is the only condition, so only that row is updated.
            fld = Utils.valNull(a.EntryID.ToString(CultureInfo.InvariantCulture), true); reader += " and EntryID = " + fld;
            fld = Utils.valNull(a.TaxTransTaxTypeFK.ToString(CultureInfo.InvariantCulture), true);
            // Each column is formatted both ways and added to set only when the strings differ.
            // CreatedBy and CreatedOn are never compared, so an update cannot change them.
            fld2 = Utils.valNull(b.TaxTransTaxTypeFK.ToString(CultureInfo.InvariantCulture), true); if (fld != fld2) set +=
              ", TaxTransTaxTypeFK = " + fld;
            fld = Utils.valNull(a.TaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            fld2 = Utils.valNull(b.TaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true); if (fld != fld2) set +=
              ", TaxAuthorityFK = " + fld;
            fld = Utils.valNull(a.CbnCode.ToString(CultureInfo.InvariantCulture), true);
            fld2 = Utils.valNull(b.CbnCode.ToString(CultureInfo.InvariantCulture), true); if (fld != fld2) set +=
              ", CbnCode = " + fld;
            fld = Utils.valNull(a.Nuban.ToString(CultureInfo.InvariantCulture), true);
            fld2 = Utils.valNull(b.Nuban.ToString(CultureInfo.InvariantCulture), true); if (fld != fld2) set +=
              ", Nuban = " + fld;
            fld = Utils.valNull(a.Notes);
            fld2 = Utils.valNull(b.Notes); if (fld != fld2) set +=
              ", Notes = " + fld;
            fld = Utils.valNull(a.UpdatedBy.ToString(), true);
            fld2 = Utils.valNull(b.UpdatedBy.ToString(), true); if (fld != fld2) set +=
              ", UpdatedBy = " + fld;
            fld = Utils.valNull(Utils.ToDateString(a.UpdatedOn));
            fld2 = Utils.valNull(Utils.ToDateString(b.UpdatedOn)); if (fld != fld2) set +=
              ", UpdatedOn = " + fld;
            fld = Utils.valNull(a.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fld2 = Utils.valNull(b.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (fld != fld2) set +=
              ", IsDeleted = " + fld;

            // If nothing differs, the method returns null without querying.
            if (set == "") return null;
            SqlDataReader rdr = await Utils.K("TaxTransTaxNuban", set.Substring(2), reader.Substring(5).Replace(",@", ","));
            return DTO.TaxTransTaxNuban(rdr);
        }

        public static async Task<int> TaxTransTaxNubanDelete(TaxTransTaxNuban d)
        {
            await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Delete);

            string sqlPre = "";
            string reader = "";
            // The check runs before the delete, so a missing row, a stale SysRowVersion or a
            // refused ownership rule stops it.
            TaxTransTaxNuban z = await CheckTaxTransTaxNuban(d);

            reader = d.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(reader)) reader = "NULL";
            sqlPre += " and EntryID = " + reader;

            // sqlPre " and EntryID = 12" reaches Utils.M as "EntryID = 12", and its integer result
            // is returned.
            int r = await Utils.M("TaxTransTaxNuban", sqlPre.Substring(5).Replace(",@", ","));

            return r;
        }

        public static async Task<TaxTransTaxNuban> CheckTaxTransTaxNuban(TaxTransTaxNuban c)
        {
            List<TaxTransTaxNuban> b = await TaxTransTaxNuban(c.EntryID);
            // Zero rows or more than one row both throw "Record not found", so the caller gets a
            // unique stored row or an exception.
            if (b == null || b.Count != 1) throw new Exception("Record not found");
            TaxTransTaxNuban a = b[0];
            // The caller must send back the SysRowVersion it read; any mismatch means the row was
            // changed since then, and the method throws.
            if (a.SysRowVersion != c.SysRowVersion)
            {
                {
                    throw new Exception("Error: Record has changed");
                }
            }

            // Ownership rules apply only when both UpdatedBy and CreatedBy have values and differ;
            // otherwise the stored row is returned at once.
            if (c.UpdatedBy.HasValue && a.CreatedBy.HasValue && (a.CreatedBy.Value != c.UpdatedBy.Value)) //if not created by current user
            {
                // A Config row keyed 'IsRepUser_' plus the updater's id allows the edit at once,
                // before any UserData lookup.
                List<Config> isRepUserConfig = await DTO.Config("select EntryID, ConfigKey, ConfigValue from Config where ConfigKey = 'IsRepUser_" + c.UpdatedBy.Value.ToString() + "'");
                if (isRepUserConfig != null && isRepUserConfig.Count > 0) return a;

                // The session user id and session id come from Utils.GetSessionValue, with the
                // text NULL used when they are absent. The row must name the creator as a Customer
                // item and be active and not deleted.
                List<UserData> repObj = await DTO.UserData("select * from UserData where UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " and UserWhereClause like '%" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "%' and ItemType = 'Customer' and ItemEntryID = " + a.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and IsDeleted = " + 0.ToString());
                // Only an active, non-deleted first row leads to the vacation check; if no row
                // matches, the edit is allowed.
                if ((repObj != null) && (repObj.Count > 0) && (repObj[0].IsActive) && (!repObj[0].IsDeleted))
                {
                    DataTable dtvac = await Utils.GetDTAsync("select [ConfigKey] from Config where ConfigKey = 'Vacation_" + c.UpdatedBy.Value.ToString() + ", " + a.CreatedBy.Value.ToString() + "' and ConfigValue = 1 and IsVacation = 1", false, "", "");
                    // The edit is refused when no vacation row exists for this updater and creator
                    // pair, or when its first column reads "0".
                    if ((dtvac == null) || (dtvac.Rows.Count == 0) || (dtvac.Rows[0][0].ToString() == "0"))
                    {
                        throw new Exception("Error: You cannot edit other user's EntryID");
                    }
                }
            }
            return a;
        }
    }
}
