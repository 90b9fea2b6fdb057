/*
 * Provides update, delete and read operations for rows of the Vendure.JobTransportFare table on
 * the shared CRUD class. PutItem and DeleteItem both validate through
 * BusinessLogic.ValidateBeforePost and then call GetOriginalItem. GetOriginalItem reloads the row
 * by EntryID, enforces the SysRowVersion match, and adds a device check when a different user
 * edits. PutItem sends only the fields whose formatted value changed. Reads build SQL text, run it
 * through Utils.V and map the reader with DTO.JobTransportFare, and SearchItems applies strict
 * per-column filters in which null means IS NULL.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the rows mapped from Utils.K after an update, or null when every compared field
        /// matches the stored row, so null means nothing was written.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<JobTransportFare>> PutItem(JobTransportFare Entry)
        {
            await BusinessLogic.ValidateBeforePost(Entry, Utils.CrudAction.Edit);

            string Fields = "";
            string TableValues = "";
            string NewValue = "";
            string OldValue = "";

            JobTransportFare Original = await GetOriginalItem(Entry);

            var Culture = System.Globalization.CultureInfo.InvariantCulture;

            // TableValues carries the row key built from EntryID and is sent apart from the
            // changed fields.
            NewValue = Utils.valNull(Entry.EntryID.ToString(Culture), true);
            TableValues += ";" + Constants.EntryID + "='" + NewValue;

            // Each block formats the stored and incoming value the same way and appends ',Name='
            // plus the new value only when they differ. Key, numeric and flag fields get a single
            // quote after the equals sign, while date and text fields are appended directly.
            NewValue = Utils.valNull(Entry.JobFK.ToString(Culture), true);
            OldValue = Utils.valNull(Original.JobFK.ToString(Culture), true);
            if (NewValue != OldValue) Fields += ",JobFK='" + NewValue;
            NewValue = Utils.valNull(Entry.NoncorporateFK.ToString(Culture), true);
            OldValue = Utils.valNull(Original.NoncorporateFK.ToString(Culture), true);
            if (NewValue != OldValue) Fields += ",NoncorporateFK='" + NewValue;
            NewValue = Utils.valNull(Entry.TransportModeFK.ToString(Culture), true);
            OldValue = Utils.valNull(Original.TransportModeFK.ToString(Culture), true);
            if (NewValue != OldValue) Fields += ",TransportModeFK='" + NewValue;
            NewValue = Utils.valNull(Entry.StartLocationFK.ToString(Culture), true);
            OldValue = Utils.valNull(Original.StartLocationFK.ToString(Culture), true);
            if (NewValue != OldValue) Fields += ",StartLocationFK='" + NewValue;
            NewValue = Utils.valNull(Entry.EndLocationFK.ToString(Culture), true);
            OldValue = Utils.valNull(Original.EndLocationFK.ToString(Culture), true);
            if (NewValue != OldValue) Fields += ",EndLocationFK='" + NewValue;
            NewValue = Utils.valNull(Entry.Amount.ToString(Culture), true);
            OldValue = Utils.valNull(Original.Amount.ToString(Culture), true);
            if (NewValue != OldValue) Fields += ",Amount='" + NewValue;
            NewValue = Utils.valNull(Entry.CurrencyFK.ToString(), true);
            OldValue = Utils.valNull(Original.CurrencyFK.ToString(), true);
            if (NewValue != OldValue) Fields += ",CurrencyFK='" + NewValue;
            NewValue = Utils.valNull(Utils.ToDateString(Entry.TransDate));
            OldValue = Utils.valNull(Utils.ToDateString(Original.TransDate));
            if (NewValue != OldValue) Fields += ",TransDate=" + NewValue;
            NewValue = Utils.valNull(Entry.Reference);
            OldValue = Utils.valNull(Original.Reference);
            if (NewValue != OldValue) Fields += ",Reference=" + NewValue;
            NewValue = Utils.valNull(Entry.Notes);
            OldValue = Utils.valNull(Original.Notes);
            if (NewValue != OldValue) Fields += ",Notes=" + NewValue;
            NewValue = Utils.valNull(Entry.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(Original.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) Fields += ",UpdatedBy='" + NewValue;
            NewValue = Utils.valNull(Utils.ToDateString(Entry.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(Original.UpdatedOn));
            if (NewValue != OldValue) Fields += ",UpdatedOn=" + NewValue;
            // IsDeleted is compared as its invariant-culture text, so only a real flag change is
            // written.
            NewValue = Utils.valNull(Entry.IsDeleted.ToString(Culture), true);
            OldValue = Utils.valNull(Original.IsDeleted.ToString(Culture), true);
            if (NewValue != OldValue) Fields += ",IsDeleted='" + NewValue;
            NewValue = Utils.valNull(Entry.CostAllocation.ToString(), true);
            OldValue = Utils.valNull(Original.CostAllocation.ToString(), true);
            if (NewValue != OldValue) Fields += ",CostAllocation='" + NewValue;
            NewValue = Utils.valNull(Entry.ItemCount.ToString(), true);
            OldValue = Utils.valNull(Original.ItemCount.ToString(), true);
            if (NewValue != OldValue) Fields += ",ItemCount='" + NewValue;
            // With JobFK changed to 5 and Amount to 10, Fields is ",JobFK='5,Amount='10", and
            // Substring(1) drops the leading comma. The key text loses its first five characters,
            // and any UpdatedBy text becomes ModifiedBy before the call.
            if (Fields != "")
            {
                var DataReader = await Utils.K("Vendure.JobTransportFare", Fields.Substring(1), TableValues.Substring(5).Replace("UpdatedBy", "ModifiedBy"));
                var List = DTO.JobTransportFare(DataReader);
                return List;
            }
            return null;
        }

        /// <summary>
        /// The stored row is loaded only to run the existence, version and device checks; any
        /// failure throws before Utils.M is reached. The returned int is passed through unchanged.
        /// </summary>
        public async static System.Threading.Tasks.Task<int> DeleteItem(JobTransportFare Entry)
        {
            await BusinessLogic.ValidateBeforePost(Entry, Utils.CrudAction.Delete);

            string Fields = "";
            JobTransportFare Original = await GetOriginalItem(Entry);
            int ReturnedValue = 0;

            string eid = Entry.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(eid)) eid = "null";
            Fields += ";" + Constants.EntryID + "='" + eid;

            ReturnedValue = await Utils.M("Vendure.JobTransportFare", Fields.Substring(5).Replace("UpdatedBy", "ModifiedBy"));

            return ReturnedValue;
        }

        /// <summary>
        /// Throws when the by-id lookup does not return exactly one row, or when the stored
        /// SysRowVersion differs from the incoming one. As a result, PutItem and DeleteItem never
        /// act on a missing or changed row.
        /// </summary>
        private async static System.Threading.Tasks.Task<JobTransportFare> GetOriginalItem(JobTransportFare Entry)
        {
            List<JobTransportFare> Items = await JobTransportFare(Entry.EntryID);
            if (Items == null || Items.Count != 1)
                throw new Exception("");

            JobTransportFare Original = Items[0];
            if (Original.SysRowVersion != Entry.SysRowVersion)
                throw new Exception("");

            // These checks run only when the editor is known and differs from the creator. Any
            // config row found for the editor accepts the edit at once. Otherwise, if the
            // creator's user record is found active and not deleted, the device query must return
            // a non-empty first value or the call throws.
            if (Entry.UpdatedBy.HasValue && Original.CreatedBy.HasValue && Original.CreatedBy.Value != Entry.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("" + Entry.UpdatedBy.Value.ToString() + "");
                if (Configs != null && Configs.Count > 0)
                    return Original;

                List<UserData> Users = await DTO.UserData(""
                    + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ""
                    + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + ""
                    + Original.CreatedBy.Value.ToString()
                    + ""
                    + 1.ToString()
                    + ""
                    + 1.ToString());

                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    System.Data.DataTable Table = await Utils.GetDTAsync("" + Entry.UpdatedBy.Value.ToString() + "" + Original.CreatedBy.Value.ToString() + "", false, "", "");
                    if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == "")
                        throw new Exception("");
                }
            }
            return Original;
        }

        /// <summary>
        /// Unfiltered listing with the default page number and size from Utils.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<JobTransportFare>> GetItems()
        {
            var DataReader = await Utils.V(ErpWeb.Services.Models.JobTransportFare.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var DTL = DTO.JobTransportFare(DataReader);
            return DTL;
        }

        /// <summary>
        /// PageOrder is handed to ALL in the same position where the other listings pass search
        /// text.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<JobTransportFare>> JobTransportFare(string PageOrder, int PageIndex, int PageSize)
        {
            var DataReader = await Utils.V(ErpWeb.Services.Models.JobTransportFare.ALL(PageOrder, PageIndex, PageSize));
            var DTL = DTO.JobTransportFare(DataReader);
            return DTL;

        }
        public async static System.Threading.Tasks.Task<List<JobTransportFare>> JobTransportFare(int EntryID)
        {
            // EntryID is formatted with the invariant culture and quoted. The list is empty or
            // holds the single matching row.
            var DataReader = await Utils.V("SELECT * FROM Vendure.JobTransportFare WHERE EntryID = '" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'");
            var DTL = DTO.JobTransportFare(DataReader);
            return DTL;

        }
        /// <summary>
        /// Every argument is a required filter: the word null in any case matches IS NULL, and
        /// anything else must parse (as an int, or as a date for TransDate) and is matched exactly.
        /// No column can be left unfiltered, and the strings must not be null since ToLower is
        /// called on each.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<JobTransportFare>> SearchItems(


        string Job_FK

        , string Noncorporate_FK

        , string TransportMode_FK

        , string StartLocation_FK

        , string EndLocation_FK

        , string TransDate

        , string UpdatedBy

        , string IsDeleted

        )
        {
            {
                int oData;
                DateTime dDate;

                if (Job_FK.ToLower() != "null" && !Int32.TryParse(Job_FK, out oData))
                    throw new Exception("Job (FK) is not in a corrent integer format");

                if (Noncorporate_FK.ToLower() != "null" && !Int32.TryParse(Noncorporate_FK, out oData))
                    throw new Exception("Noncorporate (FK) is not in a corrent integer format");

                if (TransportMode_FK.ToLower() != "null" && !Int32.TryParse(TransportMode_FK, out oData))
                    throw new Exception("Transport Mode (FK) is not in a corrent integer format");

                if (StartLocation_FK.ToLower() != "null" && !Int32.TryParse(StartLocation_FK, out oData))
                    throw new Exception("Start Location (FK) is not in a corrent integer format");

                if (EndLocation_FK.ToLower() != "null" && !Int32.TryParse(EndLocation_FK, out oData))
                    throw new Exception("End Location (FK) is not in a corrent integer format");

                if (TransDate.ToLower() != "null" && !DateTime.TryParse(TransDate, out dDate))
                    throw new Exception("Trans Date is not in a corrent date format");

                if (UpdatedBy.ToLower() != "null" && !Int32.TryParse(UpdatedBy, out oData))
                    throw new Exception("Updated By is not in a corrent integer format");

                // IsDeleted is parsed as an int, so callers pass 0 or 1 rather than true or false.
                if (IsDeleted.ToLower() != "null" && !Int32.TryParse(IsDeleted, out oData))
                    throw new Exception("Is Deleted is not in a corrent integer format");


                // For Job_FK '7' and every other argument 'null', the clause reads 'JobFK =7  and
                // NoncorporateFK IS NULL  and ...' through 'IsDeleted IS NULL'. Only TransDate is
                // passed through Utils.SingleQuotesExceptNull.
                string Sql = @"Select * From Vendure.JobTransportFare Where "


                        +"JobFK"+ (Job_FK.ToLower() == "null" ? " IS NULL" : " ="+ Job_FK)

                        +"  and "


                        +"NoncorporateFK"+ (Noncorporate_FK.ToLower() == "null" ? " IS NULL" : " ="+ Noncorporate_FK)

                        +"  and "


                        +"TransportModeFK"+ (TransportMode_FK.ToLower() == "null" ? " IS NULL" : " ="+ TransportMode_FK)

                        +"  and "


                        +"StartLocationFK"+ (StartLocation_FK.ToLower() == "null" ? " IS NULL" : " ="+ StartLocation_FK)

                        +"  and "


                        +"EndLocationFK"+ (EndLocation_FK.ToLower() == "null" ? " IS NULL" : " ="+ EndLocation_FK)

                        +"  and "


                        +"TransDate"+ (TransDate.ToLower() == "null" ? " IS NULL" : " ="+ Utils.SingleQuotesExceptNull(TransDate))

                        +"  and "


                        +"UpdatedBy"+ (UpdatedBy.ToLower() == "null" ? " IS NULL" : " ="+ UpdatedBy)

                        +"  and "


                        +"IsDeleted"+ (IsDeleted.ToLower() == "null" ? " IS NULL" : " ="+ IsDeleted)

                        ;

                var DataReader = await Utils.V(Sql);
                var DTL = DTO.JobTransportFare(DataReader);
                return DTL;
            }

        }
    }
}
