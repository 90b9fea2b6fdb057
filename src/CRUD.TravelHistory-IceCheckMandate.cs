/*
 * Pages TravelHistory rows with a checked suffix, and creates, edits, deletes and reads
 * IceCheckMandate rows. Create and edit assemble column lists, values and conditions as strings
 * prefixed by ', ' or ' and '. They strip the first separator before handing the strings to
 * Utils.I or Utils.K, and delete builds an EntryID condition for Utils.M. Edit and delete both
 * call BusinessLogic.ValidateBeforePost first and then TestRowVersion, which reloads the stored
 * row through IceCheckMandate(int) and throws on a missing row, a changed SysRowVersion or a
 * refused owner check. The row it returns is the baseline that edit compares against.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TravelHistory>> TravelHistory(string where, int rp, int page, string suffix = "")
        {
            // rp comes before page in this signature, but ALL takes the page number second and the
            // page size third, so the call swaps the two. The suffix must pass IsFilterCondition
            // before it is appended to ALL's text.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            return DTO.TravelHistory(await Utils.V(ErpWeb.Services.Models.TravelHistory.ALL(where, page, rp) + suffix));
        }

        public static async Task<List<IceCheckMandate>> CreateIceCheckMandate(IceCheckMandate c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);

            // f gathers column names, v the matching values and ff column=value pairs, each behind
            // ', '. w gathers ' and column =value' conditions, and only for IceCheckFK and
            // IcePaymentLastEid. The leading separators are cut at the end with Substring(2) and
            // Substring(5).
            var f = "";
            var w = "";
            var v = "";
            var ff = "";

            string fieldValue = "";
f += ", " + Tables.IceCheckMandate.IceCheckFK;
// Numeric and id fields go through valNull with true. Dates are first turned into text by
// ToDateString and go through valNull without that flag.
fieldValue = Utils.valNull(c.IceCheckFK.ToString(CultureInfo.InvariantCulture)
                                                , true);
w += " and " + Tables.IceCheckMandate.IceCheckFK + @" =" + fieldValue;
v += ", " + fieldValue;
ff += ", " + Tables.IceCheckMandate.IceCheckFK + "=" + fieldValue;
f += ", " + Tables.IceCheckMandate.CustomerMandateFK;
fieldValue = Utils.valNull(c.CustomerMandateFK.ToString()
                                                , true);
v += ", " + fieldValue;
ff += ", " + Tables.IceCheckMandate.CustomerMandateFK + "=" + fieldValue;
f += ", " + Tables.IceCheckMandate.DateConfirmed;
fieldValue = Utils.valNull(Utils.ToDateString(c.DateConfirmed)
                                                );
v += ", " + fieldValue;
ff += ", " + Tables.IceCheckMandate.DateConfirmed + "=" + fieldValue;
f += ", " + Tables.IceCheckMandate.IcePaymentLastEid;
fieldValue = Utils.valNull(c.IcePaymentLastEid.ToString(CultureInfo.InvariantCulture)
                                                , true);
w += " and " + Tables.IceCheckMandate.IcePaymentLastEid + @" =" + fieldValue;
v += ", " + fieldValue;
ff += ", " + Tables.IceCheckMandate.IcePaymentLastEid + "=" + fieldValue;
f += ", " + Tables.IceCheckMandate.CreatedBy;
fieldValue = Utils.valNull(c.CreatedBy.ToString()
                                                , true);
v += ", " + fieldValue;
ff += ", " + Tables.IceCheckMandate.CreatedBy + "=" + fieldValue;
f += ", " + Tables.IceCheckMandate.CreatedOn;
fieldValue = Utils.valNull(Utils.ToDateString(c.CreatedOn)
                                                );
v += ", " + fieldValue;
ff += ", " + Tables.IceCheckMandate.CreatedOn + "=" + fieldValue;
f += ", " + Tables.IceCheckMandate.UpdatedBy;
// Whatever c holds, UpdatedBy and UpdatedOn are written as the literal null and IsDeleted as 0, so
// every created row starts unedited and not deleted.
fieldValue = @"null";
v += ", " + fieldValue;
ff += ", " + Tables.IceCheckMandate.UpdatedBy + "=" + fieldValue;
f += ", " + Tables.IceCheckMandate.UpdatedOn;
fieldValue = @"null";
v += ", " + fieldValue;
ff += ", " + Tables.IceCheckMandate.UpdatedOn + "=" + fieldValue;
f += ", " + Tables.IceCheckMandate.IsDeleted;
fieldValue = "0";
v += ", " + fieldValue;
ff += ", " + Tables.IceCheckMandate.IsDeleted + "=" + fieldValue;
f += ", " + Tables.IceCheckMandate.RequestedAmount;
// A null RequestedAmount reaches valNull as the empty string.
fieldValue = Utils.valNull(c.RequestedAmount?.ToString(CultureInfo.InvariantCulture) ?? ""
                                                , true);
v += ", " + fieldValue;
ff += ", " + Tables.IceCheckMandate.RequestedAmount + "=" + fieldValue;

            // With X and Y as the valNull texts of IceCheckFK and IcePaymentLastEid, w is ' and
            // <IceCheckFK column> =X and <IcePaymentLastEid column> =Y'. Substring(5) cuts the
            // first ' and ', and Replace turns each ', ' into ','. The result of Utils.I is
            // converted by DTO.IceCheckMandate and returned.
            return DTO.IceCheckMandate(await Utils.I(Tables.T_IceCheckMandate,
  f.Substring(2), v.Substring(2)
, ff.Substring(2)
, w.Substring(5).Replace(", ", ",")
                                    ));
        }

        public static async Task<List<IceCheckMandate>> EditIceCheckMandate(IceCheckMandate c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Edit);

            // TestRowVersion throws when the row is gone, when its SysRowVersion differs from c's,
            // or when the owner check refuses. The row it returns holds the stored values that are
            // compared below.
            var IceCheckMandate = await TestRowVersion(c);
            var IceCheckMandateOld = IceCheckMandate;
            IceCheckMandate = null;

            var ff = "";
            var setting = "";
            string fieldValue = "";

            // ff holds only the EntryID condition. That condition selects the row to update once
            // its leading ' and ' is cut.
            fieldValue = Utils.valNull(c.EntryID.ToString(CultureInfo.InvariantCulture)
                                                , true);
ff += " and " + Tables.IceCheckMandate.EntryID + @" =" + fieldValue;
// Each field is formatted the same way for c and for the stored row, and only a difference in the
// text adds ', column=value' to setting. CreatedBy and CreatedOn are not compared, so an edit
// never writes them.
fieldValue = Utils.valNull(c.IceCheckFK.ToString(CultureInfo.InvariantCulture)
                                                , true);
var fieldValueOld = Utils.valNull(IceCheckMandateOld.IceCheckFK.ToString(CultureInfo.InvariantCulture)
                                                , true);
if (fieldValue != fieldValueOld) setting += ", " + Tables.IceCheckMandate.IceCheckFK + "=" + fieldValue;
fieldValue = Utils.valNull(c.CustomerMandateFK.ToString()
                                                , true);
fieldValueOld = Utils.valNull(IceCheckMandateOld.CustomerMandateFK.ToString()
                                                , true);
if (fieldValue != fieldValueOld) setting += ", " + Tables.IceCheckMandate.CustomerMandateFK + "=" + fieldValue;
fieldValue = Utils.valNull(Utils.ToDateString(c.DateConfirmed)
                                                );
fieldValueOld = Utils.valNull(Utils.ToDateString(IceCheckMandateOld.DateConfirmed)
                                                );
if (fieldValue != fieldValueOld) setting += ", " + Tables.IceCheckMandate.DateConfirmed + "=" + fieldValue;
fieldValue = Utils.valNull(c.IcePaymentLastEid.ToString(CultureInfo.InvariantCulture)
                                                , true);
fieldValueOld = Utils.valNull(IceCheckMandateOld.IcePaymentLastEid.ToString(CultureInfo.InvariantCulture)
                                                , true);
if (fieldValue != fieldValueOld) setting += ", " + Tables.IceCheckMandate.IcePaymentLastEid + "=" + fieldValue;
fieldValue = Utils.valNull(c.UpdatedBy.ToString()
                                                , true);
fieldValueOld = Utils.valNull(IceCheckMandateOld.UpdatedBy.ToString()
                                                , true);
if (fieldValue != fieldValueOld) setting += ", " + Tables.IceCheckMandate.UpdatedBy + "=" + fieldValue;
fieldValue = Utils.valNull(Utils.ToDateString(c.UpdatedOn)
                                                );
fieldValueOld = Utils.valNull(Utils.ToDateString(IceCheckMandateOld.UpdatedOn)
                                                );
if (fieldValue != fieldValueOld) setting += ", " + Tables.IceCheckMandate.UpdatedOn + "=" + fieldValue;
fieldValue = Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture)
                                                , true);
fieldValueOld = Utils.valNull(IceCheckMandateOld.IsDeleted.ToString(CultureInfo.InvariantCulture)
                                                , true);
if (fieldValue != fieldValueOld) setting += ", " + Tables.IceCheckMandate.IsDeleted + "=" + fieldValue;
fieldValue = Utils.valNull(c.RequestedAmount?.ToString(CultureInfo.InvariantCulture) ?? ""
                                                , true);
fieldValueOld = Utils.valNull(IceCheckMandateOld.RequestedAmount?.ToString(CultureInfo.InvariantCulture) ?? ""
                                                , true);
if (fieldValue != fieldValueOld) setting += ", " + Tables.IceCheckMandate.RequestedAmount + "=" + fieldValue;

            // When no field differs, null is returned and Utils.K is not called, so callers must
            // handle a null list.
            if (setting == "") return null;
            // If only RequestedAmount changed, setting is ', <RequestedAmount column>=<value>' and
            // Substring(2) leaves '<RequestedAmount column>=<value>'.
            return DTO.IceCheckMandate(await Utils.K(Tables.T_IceCheckMandate, setting.Substring(2),
    ff.Substring(5).Replace(", ", ",")
                                     ));
        }

        public static async Task<int> DeleteIceCheckMandate(IceCheckMandate c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);

            // Called for its checks, so a stale or refused delete throws before Utils.M is
            // reached.
            var IceCheckMandate = await TestRowVersion(c);
            var IceCheckMandateOld = IceCheckMandate;
            IceCheckMandate = null;
            var f = "";
            string fieldValue = c.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fieldValue)) fieldValue = @"null";
            f += " and " + Tables.IceCheckMandate.EntryID + @" =" + fieldValue;
            // The ' and EntryID =id' condition loses its first five characters, ' and ', before it
            // goes to Utils.M with the table name. The int from Utils.M is returned unchanged.
            return await Utils.M(Tables.T_IceCheckMandate,
    f.Substring(5).Replace(", ", ",")
    );
        }

        private static async Task<IceCheckMandate> TestRowVersion(IceCheckMandate c)
        {
            // Loads the stored row through IceCheckMandate(int), which selects by a.EntryID.
            var irr = await IceCheckMandate(c.EntryID);
            if (irr == null || irr.Count != 1) throw new Exception("Fatal Error[ACD-001], call support.");
            var iic = irr[0];

            if (iic.SysRowVersion != c.SysRowVersion)
                throw new Exception(
                "Could not save, this record has been changed since you last retrieved it.");


            // The owner check runs only when UpdatedBy and CreatedBy are both set and differ. In
            // the Config filter SQL binds AND before OR, so it matches EntryID 2, or ConfigCatFK 1
            // together with Num1 equal to the updater. Any match skips every further check.
            if (c.UpdatedBy.HasValue && iic.CreatedBy.HasValue && iic.CreatedBy.Value != c.UpdatedBy.Value)
            {
                // user is not the owner;
                var cfg = await DTO.Config(

                    "WHERE (a." + Tables.Config.EntryID + @"=2
                 or a." + Tables.Config.ConfigCatFK + @"=1 " +
                @"AND a." + Tables.Config.Num1 + @"=" +
                    c.UpdatedBy.Value.ToString() + @")");
                if (cfg == null || cfg.Count == 0)
                {
                    // The session values default to the text null when missing, and their single
                    // quotes are doubled before they are placed inside quotes. The creator must
                    // match by EntryID together with the session's user name and session hash, and
                    // must be flagged for the combo box and enabled.
                    var usr = await DTO.UserData(

                    "WHERE a." + Tables.UserData.IsActive + @"=1
                AND a." + Tables.UserData.IsDeleted + @"=0
                AND a." + Tables.UserData.UserName + @"='" + (Utils.GetSessionValue(Sessions.UserEntryID, @"null") + "").Replace("'", "''")
                 + @"' AND a." + Tables.UserData.SessionHashCode + @"='" + (Utils.GetSessionValue(Sessions.SessionID, @"null") + "").Replace("'", "''")
                 + @"' AND a." + Tables.UserData.EntryID + @"=" + iic.CreatedBy.Value.ToString() + @"
                AND a." + Tables.UserData.ShowInComboBox + @"=" + 1.ToString() + @"
                AND a." + Tables.UserData.IsEnabled + @"=" + 1.ToString()
                    );

                    // Only a found, active and undeleted user leads to the dbo.CanAmendRecord
                    // query. When no such user is found, the method returns the row without it.
                    if (usr != null && usr.Count > 0 && usr[0].IsActive && (!usr[0].IsDeleted))
                    {
                        var dt = await Utils.GetDTAsync(
                            "SELECT dbo.CanAmendRecord(" + c.UpdatedBy.Value.ToString() + ", " + iic.CreatedBy.Value.ToString() + @")"
                            , false, "", ""
                            );
                        // A missing table, no rows, or a first cell of '0' all count as a refusal.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            throw new Exception("You cannot amend other uaser's record");

                        dt = null;
                    }

                    usr = null;
                }

                cfg = null;
            }

            return iic;
        }

        public static async Task<List<IceCheckMandate>> IceCheckMandate()
        {
            return DTO.IceCheckMandate(
                await Utils.V(ErpWeb.Services.Models.IceCheckMandate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }


        /// <summary>The condition on the EntryID of the row aliased a (CRUD.TravelHistory-IceCheckMandate.cs).</summary>
        private static string whereID(string id)
        {
            // id is placed into the text exactly as given, after 'a.EntryID = '.
            return "a.EntryID = " + id;
        }

        public static async Task<List<IceCheckMandate>> IceCheckMandate(int id)
        {
            // Selects every column of T_IceCheckMandate, aliased a, filtered by the condition
            // whereID builds from the int id.
            var row = DTO.IceCheckMandate(await Utils.V(
            "SELECT * FROM " + Tables.T_IceCheckMandate + @" a WHERE " + whereID(id.ToString()
                )));

            return row;
        }
    }
}
