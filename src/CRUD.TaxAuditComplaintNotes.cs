/*
 * Creates, updates and deletes TaxAuditComplaintNotes rows. It builds SQL text fragments for I, K
 * and M with the name spTaxAuditComplaintNotes and turns the returned reader into a list with DTO.
 * Every write first runs BusinessLogic.ValidateBeforePost. U and D then call
 * FillTaxAuditComplaintNotes, which reloads the stored row and rejects stale row versions; when
 * someone other than the creator is updating, it also checks manager relations before anything is
 * written. U sends only the columns whose formatted value differs from the stored copy, and
 * returns null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds four lists for the insert: item holds column names, Item the values, name the
        /// column=value assignments and values the match conditions. Only TaxAuditComplaintsFK and
        /// ComplaintTitle enter values.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<TaxAuditComplaintNotes>> C(TaxAuditComplaintNotes TaxAuditComplaintNotes)
        {
            await BusinessLogic.ValidateBeforePost(TaxAuditComplaintNotes, CrudAction.Create);
            String item = "";
            String values = "";
            String value = "";
            String Item = "";
            String name = "";
            // Numeric fields use valNull with true and strings use the one-argument form; the same
            // value text goes into Item and name so the lists stay aligned column by column.
            value = valNull(TaxAuditComplaintNotes.TaxAuditComplaintsFK.ToString(CultureInfo.InvariantCulture), true);
            values = values + " AND [TaxAuditComplaintsFK]=" + value;
            Item = Item + "," + value;
            item += ",[TaxAuditComplaintsFK]";
            name = name + ",[TaxAuditComplaintsFK]=" + value;
            value = valNull(TaxAuditComplaintNotes.ComplaintTitle);
            values = values + " AND [ComplaintTitle] = " + value;
            Item = Item + "," + value;
            item += ",[ComplaintTitle]";
            name = name + ",[ComplaintTitle]=" + value;
            value = valNull(TaxAuditComplaintNotes.ComplaintDetails);
            Item = Item + "," + value;
            item += ",[ComplaintDetails]";
            name = name + ",[ComplaintDetails]=" + value;
            value = valNull(TaxAuditComplaintNotes.CreatedBy.ToString(), true);
            Item = Item + "," + value;
            item += ",[CreatedBy]";
            name = name + ",[CreatedBy]=" + value;
            // CreatedOn is converted with ToDateString before valNull.
            value = valNull(ToDateString(TaxAuditComplaintNotes.CreatedOn));
            Item = Item + "," + value;
            item += ",[CreatedOn]";
            name = name + ",[CreatedOn]=" + value;
            // On create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // whatever the caller set.
            value = "null";
            Item = Item + "," + value;
            item += ",[UpdatedBy]";
            name = name + ",[UpdatedBy]=" + value;
            value = "null";
            Item = Item + "," + value;
            item += ",[UpdatedOn]";
            name = name + ",[UpdatedOn]=" + value;
            value = "0";
            Item = Item + "," + value;
            item += ",[IsDeleted]";
            name = name + ",[IsDeleted]=" + value;

            // Substring(1) drops the leading comma of item, Item and name, and Substring(5) drops
            // the leading " AND " of values. For example, " AND [TaxAuditComplaintsFK]=v AND
            // [ComplaintTitle] = t" becomes "[TaxAuditComplaintsFK]=v AND [ComplaintTitle] = t".
            // The Replace then turns any "[]=null" into "[]=''".
            System.Data.SqlClient.SqlDataReader sqlDataReader = await I("spTaxAuditComplaintNotes", item.Substring(1), Item.Substring(1), name.Substring(1), values.Substring(5).Replace("[]=null", "[]=''"));
            List<TaxAuditComplaintNotes> TaxAuditComplaintNotes_ = DTO.TaxAuditComplaintNotes(sqlDataReader);
            return TaxAuditComplaintNotes_;
        }

        /// <summary>
        /// Collects in Item only the assignments whose value differs from the stored copy; values
        /// holds just the EntryID key.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<TaxAuditComplaintNotes>> U(TaxAuditComplaintNotes TaxAuditComplaintNotes)
        {
            await BusinessLogic.ValidateBeforePost(TaxAuditComplaintNotes, CrudAction.Edit);
            String Item = "";
            String values = "";
            // Throws when the row is missing, its version changed or the updater lacks rights, and
            // no SQL is built before this check.
            TaxAuditComplaintNotes CurrentDBvalues = await FillTaxAuditComplaintNotes(TaxAuditComplaintNotes);
            TaxAuditComplaintNotes DBvalues = CurrentDBvalues;
            String value = "";
            String Item_1;
            String Item_0;
            value = valNull(TaxAuditComplaintNotes.EntryID.ToString(CultureInfo.InvariantCulture), true);
            values = values + ",[EntryID]=" + value;
            Item_1 = valNull(TaxAuditComplaintNotes.TaxAuditComplaintsFK.ToString(CultureInfo.InvariantCulture), true);
            Item_0 = valNull(DBvalues.TaxAuditComplaintsFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides are formatted identically, so equal values give equal text and are
            // skipped.
            if (Item_1 != Item_0)
                Item += ",[TaxAuditComplaintsFK]=" + Item_1;
            Item_1 = valNull(TaxAuditComplaintNotes.ComplaintTitle);
            Item_0 = valNull(DBvalues.ComplaintTitle);
            if (Item_1 != Item_0)
                Item += ",[ComplaintTitle]=" + Item_1;
            Item_1 = valNull(TaxAuditComplaintNotes.ComplaintDetails);
            Item_0 = valNull(DBvalues.ComplaintDetails);
            if (Item_1 != Item_0)
                Item += ",[ComplaintDetails]=" + Item_1;
            // UpdatedBy, UpdatedOn and IsDeleted count as changes too; changing only IsDeleted
            // produces a single-column update.
            Item_1 = valNull(TaxAuditComplaintNotes.UpdatedBy.ToString(), true);
            Item_0 = valNull(DBvalues.UpdatedBy.ToString(), true);
            if (Item_1 != Item_0)
                Item += ",[UpdatedBy]=" + Item_1 + "";
            Item_1 = valNull(ToDateString(TaxAuditComplaintNotes.UpdatedOn));
            Item_0 = valNull(ToDateString(DBvalues.UpdatedOn));
            if (Item_1 != Item_0)
                Item += ",[UpdatedOn]=" + Item_1 + "";
            Item_1 = valNull(TaxAuditComplaintNotes.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Item_0 = valNull(DBvalues.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Item_1 != Item_0)
                Item += ",[IsDeleted]=" + Item_1 + "";

            // No field differs: nothing is sent, and null is returned rather than an empty list.
            if (Item == "") return null;
            // Substring(1) strips the leading comma from both the assignment list and the key
            // condition.
            System.Data.SqlClient.SqlDataReader sqlDataReader = await K("spTaxAuditComplaintNotes", Item.Substring(1), values.Substring(1).Replace("[]=null", "[]=''"));
            List<TaxAuditComplaintNotes> TaxAuditComplaintNotes_ = DTO.TaxAuditComplaintNotes(sqlDataReader);
            return TaxAuditComplaintNotes_;
        }

        public async static System.Threading.Tasks.Task<int> D(TaxAuditComplaintNotes TaxAuditComplaintNotes)
        {
            await BusinessLogic.ValidateBeforePost(TaxAuditComplaintNotes, CrudAction.Delete);
            String values = "";
            String value = "";
            // The reloaded copy is not used; the call matters only for its checks, which throw
            // before the delete.
            TaxAuditComplaintNotes CurrentDBvalues = await FillTaxAuditComplaintNotes(TaxAuditComplaintNotes);
            TaxAuditComplaintNotes DBvalues = CurrentDBvalues;
            value = TaxAuditComplaintNotes.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty key text falls back to null.
            if (string.IsNullOrEmpty(value)) value = "null";
            values = values + ",[EntryID]=" + value;
            // Returns the int from M unchanged.
            int result = await M("spTaxAuditComplaintNotes", values.Substring(1).Replace("[]=null", "[]=''"));
            return result;
        }

        /// <summary>
        /// Returns the stored copy of a note after the consistency and rights checks that U and D
        /// rely on.
        /// </summary>
        private async static System.Threading.Tasks.Task<TaxAuditComplaintNotes> FillTaxAuditComplaintNotes(TaxAuditComplaintNotes TaxAuditComplaintNotes)
        {
            List<TaxAuditComplaintNotes> TaxAuditComplaintNotesList;
            TaxAuditComplaintNotesList = await CRUD.TaxAuditComplaintNotes(TaxAuditComplaintNotes.EntryID);
            // Exactly one stored row must come back; none or several both throw.
            if (TaxAuditComplaintNotesList == null || TaxAuditComplaintNotesList.Count != 1) throw new Exception("Cannot Refind Current DB Copy");
            TaxAuditComplaintNotes db = TaxAuditComplaintNotesList[0];
            // Row versions must match, so a change based on a stale read is refused until the
            // caller reloads.
            if (!(db.SysRowVersion == TaxAuditComplaintNotes.SysRowVersion))
            {
                throw new Exception("Record modified by someone else. Refresh and try again. Click on Refresh button at the bottom.");
            }
            // The rights checks run only when UpdatedBy is set, the stored row has a creator and
            // the two differ; a creator editing their own note skips them.
            if (TaxAuditComplaintNotes.UpdatedBy.HasValue && db.CreatedBy != null && db.CreatedBy.Value != TaxAuditComplaintNotes.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("Select [UserId],[PrimaryOrganizationId] From [Users] Where [EntryID]=" + TaxAuditComplaintNotes.UpdatedBy.Value + "");
                // Any Users row returned for the updater ends the checks, and the stored copy is
                // returned.
                if (configs != null && configs.Count > 0) return db;
                // The creator is loaded only if active and not deleted; when no such row comes
                // back, the relation check is skipped and the stored copy is returned.
                List<UserData> userData = await DTO.UserData("select '" + GetSessionValue(Sessions.UserEntryID, "") + "' as 'EntryID', '" + GetSessionValue(Sessions.SessionID, "") + "' as 'UserId',GETDATE() as 'CurrentDateTime',0 as 'IsNew','' as 'id',-1 as 'PageSize',(select DM2.EntryID from Users DM2 ,  [Users] DM1 where DM1.DefaultManagerId=DM2.EntryID AND DM1.EntryID=U.EntryID) as 'DirectManagerUserEntryID' from Users U Where [EntryID]=" + db.CreatedBy.Value.ToString() + " AND [IsActive]=" + 1.ToString() + " AND [IsDeleted]=" + 0.ToString());
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {

                    // Requires a UserRelations row in which the updater is the creator's direct or
                    // functional manager; no row, or a first value of 0, throws.
                    DataTable dataTable = await GetDTAsync("Select UserEntryID From dbo.UserRelations Where (UserEntryID=" + TaxAuditComplaintNotes.UpdatedBy.Value + " AND UserRelatedEntryID=" + db.CreatedBy.Value + " AND (Relationship= 'DirectManagerUserEntryID' OR Relationship= 'FunctionalManagerUserEntryID'))", false, "", "");
                    if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == "0") throw new Exception("You do not have permission to edit. Only owner's direct manager or functional manger is authorized.");
                }
            }
            return db;
        }

    }
}
