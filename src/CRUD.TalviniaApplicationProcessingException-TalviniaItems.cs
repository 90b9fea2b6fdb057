/*
 * Queries TalviniaApplicationProcessingException rows in several ways and creates, updates and
 * deletes TalviniaItems rows. The query overloads validate their text arguments and concatenate
 * them with fixed fragments or the model's ALL text. They then await Utils.V and map the
 * SqlDataReader through DTO.TalviniaApplicationProcessingException. The TalviniaItems writes await
 * BusinessLogic.ValidateBeforePost first. Create builds parallel column, value, assignment and
 * key-condition strings for Utils.I. Update compares each field with the entry returned by
 * Talvinia_UPDATE and sends only the differences to Utils.K. Delete builds an EntryID condition
 * for Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //=================================================================
        public static async Task<List<TalviniaApplicationProcessingException>> GetExceptions(int top)
        {
            // top, formatted in the invariant culture, is the only variable part of this query
            // text.
            SqlDataReader oDR =  await Utils.V(global::A.OTWB.B(1821170)+ top.ToString(CultureInfo.InvariantCulture));
            return DTO.TalviniaApplicationProcessingException(oDR);
        }
        //=================================================================
        public static async Task<List<TalviniaApplicationProcessingException>> GetExceptions(string Module, string Action, string Date)
        {
            // Module and Action must each either equal the fixed comparison value once lowercased
            // or parse as Int32, and Date must equal it or parse as DateTime; each failure throws
            // its own message.
            if (Module.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(Module, out _))
            {
                throw new Exception(global::A.OTWB.B(1818961));
            }
            if (Action.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(Action, out _))
            {
                throw new Exception(global::A.OTWB.B(1591069));
            }
            if (Date.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(Date, out _))
            {
                throw new Exception(global::A.OTWB.B(1591160));
            }
            // The parsed values are discarded, so the validated original strings are what get
            // concatenated between the fixed fragments.
            SqlDataReader oDR = await Utils.V(global::A.OTWB.B(1821326) + Module + global::A.OTWB.B(1590279) + Action + global::A.OTWB.B(1590402) + Date);
            return DTO.TalviniaApplicationProcessingException(oDR);
        }
        //=================================================================
        public static async Task<List<TalviniaApplicationProcessingException>> GetExceptions(string Module, string Date, int top, int Action, int LogsID)
        {
            // Only Date is checked here; Module, Action and LogsID go to ALL, and Date and top
            // follow its text.
            if (Date.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(Date, out _))
            {
                throw new Exception(global::A.OTWB.B(1591160));
            }
            return DTO.TalviniaApplicationProcessingException(await Utils.V(Models.TalviniaApplicationProcessingException.ALL(Module, Action, LogsID) + global::A.OTWB.B(1493668) + Date + global::A.OTWB.B(1493675) + top.ToString(CultureInfo.InvariantCulture)));
        }
        //=================================================================
        public static async Task<List<TalviniaApplicationProcessingException>> GetExceptions(string Module, int Action, int LogsID)
        {
            return DTO.TalviniaApplicationProcessingException(await Utils.V(Models.TalviniaApplicationProcessingException.ALL(Module, Action, LogsID)));
        }
        //=================================================================
        public static async Task<List<TalviniaApplicationProcessingException>> GetExceptions(string Module, int Action, int LogsID, string Condition)
        {
            // Condition is appended unchanged, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.TalviniaApplicationProcessingException(await Utils.V(Models.TalviniaApplicationProcessingException.ALL(Module, Action, LogsID) + Condition));
        }
        //=================================================================
        public static async Task<List<TalviniaItems>> Create(TalviniaItems fi)
        {
            // a holds a fixed value that is later written into two of the trailing columns.
            string a = global::A.OTWB.B(1525);
            await BusinessLogic.ValidateBeforePost(fi, Utils.CrudAction.Create);
            string SQL_Col = "";
            string SQL_Val = "";
            string SQL_Col_AL = "";
            string SQL_Set = "";
            // Each field adds to up to four strings: column names, values, assignments and, for
            // TalviniaApplicationFK and ShipmentItemsFK only, the key condition in SQL_Val.
            string value = Utils.valNull(fi.TalviniaApplicationFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            SQL_Val += global::A.OTWB.B(1818625) + value;
            SQL_Col_AL += global::A.OTWB.B(2226) + value;
            SQL_Col += global::A.OTWB.B(1818676);
            SQL_Set += global::A.OTWB.B(1818715) + value;
            value = Utils.valNull(fi.ShipmentItemsFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            SQL_Val += global::A.OTWB.B(1821502) + value;
            SQL_Col_AL += global::A.OTWB.B(2226) + value;
            SQL_Col += global::A.OTWB.B(1821549);
            SQL_Set += global::A.OTWB.B(1821584) + value;
            // From PercentWaiverRequested on, fields are stored but do not join the key condition.
            value = Utils.valNull(fi.PercentWaiverRequested.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            SQL_Col_AL += global::A.OTWB.B(2226) + value;
            SQL_Col += global::A.OTWB.B(1821625);
            SQL_Set += global::A.OTWB.B(1821674) + value;
            // A null PercentWaiverGranted becomes an empty string before valNull instead of being
            // formatted.
            value = Utils.valNull(fi.PercentWaiverGranted?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true);
            SQL_Col_AL += global::A.OTWB.B(2226) + value;
            SQL_Col += global::A.OTWB.B(1821729);
            SQL_Set += global::A.OTWB.B(1821774) + value;
            value = Utils.valNull(fi.CreatedBy.ToString(), isNumeric: true);
            SQL_Col_AL += global::A.OTWB.B(2226) + value;
            SQL_Col += global::A.OTWB.B(1492285);
            SQL_Set += global::A.OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(fi.CreatedOn));
            SQL_Col_AL += global::A.OTWB.B(2226) + value;
            SQL_Col += global::A.OTWB.B(1492337);
            SQL_Set += global::A.OTWB.B(1492360) + value;
            // The last three columns take fixed values, two from a and one from another constant,
            // whatever fi holds.
            value = a;
            SQL_Col_AL += global::A.OTWB.B(2226) + value;
            SQL_Col += global::A.OTWB.B(1492389);
            SQL_Set += global::A.OTWB.B(1492412) + value;
            value = a;
            SQL_Col_AL += global::A.OTWB.B(2226) + value;
            SQL_Col += global::A.OTWB.B(1492441);
            SQL_Set += global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534);
            SQL_Col_AL += global::A.OTWB.B(2226) + value;
            SQL_Col += global::A.OTWB.B(1492493);
            SQL_Set += global::A.OTWB.B(1492516) + value;
            // The first two characters are dropped from each list and the first five from the key
            // condition, which also gets one more text replacement. The arguments follow the same
            // order as the other insert helpers: table, columns, values, assignments, condition.
            return DTO.TalviniaItems(await Utils.I(global::A.OTWB.B(1821825), SQL_Col.Substring(2), SQL_Col_AL.Substring(2), SQL_Set.Substring(2), SQL_Val.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
        //=================================================================
        public static async Task<List<TalviniaItems>> Update(TalviniaItems fi)
        {
            await BusinessLogic.ValidateBeforePost(fi, Utils.CrudAction.Edit);
            string SQL_Set = "";
            string SQL_Where = "";
            string value;
            string value2;
            // Talvinia_UPDATE supplies the entry that each incoming field is compared against.
            TalviniaItems essentialEntry = await Talvinia_UPDATE(fi);
            value = Utils.valNull(fi.EntryID.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            // EntryID forms only the condition and never appears in SQL_Set.
            SQL_Where += global::A.OTWB.B(1492638) + value;
            value = Utils.valNull(fi.TalviniaApplicationFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            value2 = Utils.valNull(essentialEntry.TalviniaApplicationFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            // Both sides use the same valNull formatting, so a field joins SQL_Set only when its
            // SQL text differs; CreatedBy and CreatedOn are never compared or updated.
            if (value != value2) SQL_Set = SQL_Set + global::A.OTWB.B(1818715) + value;
            value = Utils.valNull(fi.ShipmentItemsFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            value2 = Utils.valNull(essentialEntry.ShipmentItemsFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (value != value2) SQL_Set = SQL_Set + global::A.OTWB.B(1821584) + value;
            value = Utils.valNull(fi.PercentWaiverRequested.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            value2 = Utils.valNull(essentialEntry.PercentWaiverRequested.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (value != value2) SQL_Set = SQL_Set + global::A.OTWB.B(1821674) + value;
            value = Utils.valNull(fi.PercentWaiverGranted?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true);
            value2 = Utils.valNull(essentialEntry.PercentWaiverGranted?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true);
            if (value != value2) SQL_Set = SQL_Set + global::A.OTWB.B(1821774) + value;
            value = Utils.valNull(fi.UpdatedBy.ToString(), isNumeric: true);
            value2 = Utils.valNull(essentialEntry.UpdatedBy.ToString(), isNumeric: true);
            if (value != value2) SQL_Set = SQL_Set + global::A.OTWB.B(1492412) + value;
            value = Utils.valNull(Utils.ToDateString(fi.UpdatedOn));
            value2 = Utils.valNull(Utils.ToDateString(essentialEntry.UpdatedOn));
            if (value != value2) SQL_Set = SQL_Set + global::A.OTWB.B(1492464) + value;
            value = Utils.valNull(fi.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            value2 = Utils.valNull(essentialEntry.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (value != value2) SQL_Set = SQL_Set + global::A.OTWB.B(1492516) + value;
            // With no differences no call is made and the result is null, which callers must
            // handle.
            if (SQL_Set == "")
            {
                return null;
            }
            // The leading two characters of SQL_Set and five of SQL_Where are dropped before
            // Utils.K.
            return DTO.TalviniaItems(await Utils.K(global::A.OTWB.B(1821825), SQL_Set.Substring(2), SQL_Where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
        //=================================================================
        public static async Task<int> Delete(TalviniaItems fi)
        {
            string a = global::A.OTWB.B(1525);
            await BusinessLogic.ValidateBeforePost(fi, Utils.CrudAction.Delete);
            string SQL_Where = "";
            string text = "";
            // Talvinia_UPDATE is awaited before the condition is built, and its result is not
            // used.
            await Talvinia_UPDATE(fi);
            text = fi.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(text))
            {
                text = a;
            }
            // The delete condition holds only EntryID.
            SQL_Where += global::A.OTWB.B(1492638) + text;
            // The int returned by Utils.M is passed back to the caller unchanged.
            return await Utils.M(global::A.OTWB.B(1821825), SQL_Where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
