using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {  // CRUD of Corporate


        public async static Task<List<Corporate>> Corporate()
        {
            return DTO.Corporate(await Utils.V(ErpWeb.Services.Models.Corporate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// Each argument may be the text null in any letter case, which skips its check; a null
        /// reference throws on ToLower instead.
        /// </summary>
        public async static Task<List<Corporate>> Corporate(string CorporateName, string IsActive, string IsDeleted)
        {
            if (CorporateName.ToLower() != "null" && CorporateName.Length > 550)
                throw new Exception("Corporate name cannot be more than 550 characters.");

            // IsActive and IsDeleted are placed unquoted in the query, so they must pass
            // int.TryParse unless they are the text null.
            if (IsActive.ToLower() != "null")
            {
                int valx = 0;
                if (!int.TryParse(IsActive, out valx)) throw new Exception("Is active must be boolean.");
            }

            if (IsDeleted.ToLower() != "null")
            {
                int valx = 0;
                if (!int.TryParse(IsDeleted, out valx)) throw new Exception("Is deleted must be boolean.");
            }

            // CorporateName passes through Utils.ReplaceQuote and is wrapped in %, so it matches
            // anywhere in dbo.CorporateName. ISNULL lets the text null turn a flag filter off:
            // IsActive null gives Corporate.IsActive = ISNULL(null, Corporate.IsActive), which
            // compares the column with itself, while 1 gives ISNULL(1, Corporate.IsActive), which
            // is 1.
            return DTO.Corporate(await Utils.V("SELECT * FROM Corporate WHERE dbo.CorporateName(Corporate.EntryID) LIKE N'%" + Utils.ReplaceQuote(CorporateName) + "%' AND Corporate.IsActive = ISNULL(" +
           IsActive + ", Corporate.IsActive) AND Corporate.IsDeleted = ISNULL(" +
           IsDeleted + ", Corporate.IsDeleted)"));


        }//Corporate with filter
        public async static Task<List<Corporate>> Corporate(string SearchTerm, int IsActive, int IsDeleted)
        {
            return DTO.Corporate(await Utils.V(ErpWeb.Services.Models.Corporate.ALL(SearchTerm, IsActive, IsDeleted)));
        }
        public async static Task<List<Corporate>> Corporate(string SearchTerm, string ColumnName, int Value, int IsActive, int IsDeleted)
        {
            // The column name is checked before it is joined into the AND clause; Value is an int
            // formatted with InvariantCulture.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            return DTO.Corporate(await Utils.V(ErpWeb.Services.Models.Corporate.ALL(SearchTerm, IsActive, IsDeleted) + " AND " + ColumnName + " = " + Value.ToString(CultureInfo.InvariantCulture)));
        }
        public async static Task<List<Corporate>> Corporate(string SearchTerm, int IsActive, int IsDeleted, string Condition)
        {
            // Condition is appended directly to the ALL query with no separator added, so the
            // condition text has to start with its own.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.Corporate(await Utils.V(ErpWeb.Services.Models.Corporate.ALL(SearchTerm, IsActive, IsDeleted) + Condition));
        }

        //Checks row version and rights before a record is modified
        private async static Task<Corporate> CheckModifyRights(Corporate Collection)
        {
            //Notice: Versioning column is must for Microsoft Sql Server. Because it needs versioning for every updated row.


            //Step 1: Select the row that you want to update
            var list = await Corporate(Collection.EntryID);
            // No row and several rows are both reported as not found.
            if (list == null || list.Count != 1)
                throw new Exception("Record not found.");
            var Collection_DB = list[0];

            //Step 2: Get database object and check if versioning is matching
            if (Collection_DB.SysRowVersion != Collection.SysRowVersion)
                //if not match
                throw new Exception("Data has been changed by another user.");
            
            //Step 3: If matching, then update is allowed

            //Line 1: Check if record is created by anyone

            if (Collection.UpdatedBy != null && Collection_DB.CreatedBy != null && Collection_DB.CreatedBy.Value != Collection.UpdatedBy.Value)
            {
                //created by another person
                var Configs = await DTO.Config($"select * from Config where EntryID = {Collection.UpdatedBy.Value}");

                //Line 1.1: Now check if the person have been granted.
                if (Configs != null && Configs.Count > 0) return Collection_DB;//returning instantly because it is admin

                //Line 1.2: get some user data query
                var usersData = await DTO.UserData("select (select Route from Config where EntryID = CorporateFK) as RouteCorp from Users where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + " and SessionTracking='" + Utils.GetSessionValue(Sessions.SessionID) + "' and EntryID = " + Collection_DB.CreatedBy.Value.ToString() + " and  StateID = 1 and  RecStatusID = 1");

                //Line 1.3: if user data is okay then only
                if (usersData != null && usersData.Count > 0 && usersData[0].IsActive && !usersData[0].IsDeleted)
                {
                    //Line 1.4: Check authorization of the updating user over the creator
                    var corpAuthorization = await Utils.GetDTAsync(@"select dbo.Authorize(" + Collection.UpdatedBy.Value.ToString() + ", " + Collection_DB.CreatedBy.Value.ToString() + ") ", false);
                    // A missing result, an empty table or a first cell of 0 all deny the change;
                    // any other value lets it through.
                    if (corpAuthorization == null || corpAuthorization.Rows.Count == 0 || corpAuthorization.Rows[0][0].ToString() == "0") throw new Exception("Not enough rights.");
                    corpAuthorization = null;
                }//line 1.3
            }//line 1

            // Callers get the stored copy, which holds the database values as read during the
            // check.
            return Collection_DB;
        }//CheckModifyRights Corporate




        //CRUD Methods - DELETE
        public async static Task<int> Delete(Corporate Collection)
        {
            await BusinessLogic.ValidateBeforePost(Collection, Utils.CrudAction.Delete);

            var where = "";
            var myEntryID = "";

            // Runs before the delete is sent; its exceptions for a missing row, a stale
            // SysRowVersion or missing rights abort the delete.
            await CheckModifyRights(Collection);

            //Col: EntryID
            myEntryID = Collection.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(myEntryID)) myEntryID = "null";
            where += " AND EntryID = " + myEntryID;

            return await Utils.M("Corporate", where.Substring(5).Replace(" = null", " IS NULL"));
        }//Delete Corporate

        /// <summary>
        /// Builds four strings column by column: cols, valsInsert and sets get a piece for every
        /// column, and where only for CorporateFK and Filename. Utils.I receives the table name and
        /// these four strings; the first three lose their leading comma and space and where loses
        /// its leading AND. Example: CorporateFK 12 makes where begin " AND CorporateFK = 12" and
        /// valsInsert begin ", 12".
        /// </summary>
        public async static Task<List<CorporateAttachment>> Create(CorporateAttachment Collection)
        {
            await BusinessLogic.ValidateBeforePost(Collection, Utils.CrudAction.Create);

            //Notice: this is how you write your insert code
            var cols = "";
            var where = "";
            var valsInsert = "";
            var sets = "";

            //Col: CorporateFK
            var myCorporateFK = Collection.CorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            cols += ", CorporateFK";
            where += " AND CorporateFK = " + myCorporateFK;
            valsInsert += ", " + myCorporateFK;
            sets += ", CorporateFK = " + myCorporateFK;

            //Col: Filename
            var myFilename = Collection.Filename.valNull();
            cols += ", Filename";
            where += " AND Filename = " + myFilename;
            valsInsert += ", " + myFilename;
            sets += ", Filename = " + myFilename;

            //Col: FileSize
            var myFileSize = Collection.FileSize.ToString().valNull(true);
            cols += ", FileSize";
            valsInsert += ", " + myFileSize;
            sets += ", FileSize = " + myFileSize;

            //Col: MimeType
            var myMimeType = Collection.MimeType.valNull();
            cols += ", MimeType";
            valsInsert += ", " + myMimeType;
            sets += ", MimeType = " + myMimeType;

            //Col: Notes
            var myNotes = Collection.Notes.valNull();
            cols += ", Notes";
            valsInsert += ", " + myNotes;
            sets += ", Notes = " + myNotes;

            //Col: AttachmentType
            var myAttachmentType = Collection.AttachmentType.ToString().valNull(true);
            cols += ", AttachmentType";
            valsInsert += ", " + myAttachmentType;
            sets += ", AttachmentType = " + myAttachmentType;

            //Col: CreatedBy
            var myCreatedBy = Collection.CreatedBy.ToString().valNull(true);
            cols += ", CreatedBy";
            valsInsert += ", " + myCreatedBy;
            sets += ", CreatedBy = " + myCreatedBy;

            //Col: CreatedOn
            var myCreatedOn = Collection.CreatedOn.ToDateString().valNull();
            cols += ", CreatedOn";
            valsInsert += ", " + myCreatedOn;
            sets += ", CreatedOn = " + myCreatedOn;

            //Col: UpdatedBy
            var myUpdatedBy = "null";
            cols += ", UpdatedBy";
            valsInsert += ", " + myUpdatedBy;
            sets += ", UpdatedBy = " + myUpdatedBy;

            //Col: UpdatedOn
            var myUpdatedOn = "null";
            cols += ", UpdatedOn";
            valsInsert += ", " + myUpdatedOn;
            sets += ", UpdatedOn = " + myUpdatedOn;

            //Col: IsDeleted
            var myIsDeleted = "0";
            cols += ", IsDeleted";
            valsInsert += ", " + myIsDeleted;
            sets += ", IsDeleted = " + myIsDeleted;

            // The Replace makes a null value in the two-column condition compare with IS NULL
            // instead of = null.
            var ret = await Utils.I("CorporateAttachment", cols.Substring(2), valsInsert.Substring(2), sets.Substring(2), where.Substring(5).Replace(" = null", " IS NULL"));
            return DTO.CorporateAttachment(ret);
        }//Create CorporateAttachment

        public async static Task<List<Corporate>> CorporateResident(int EntryID)
        {
            // Returns the Corporate rows whose CorporateFK equals the given ID; the int is
            // formatted with InvariantCulture.
            var query = "SELECT * FROM Corporate WHERE CorporateFK = " + EntryID.ToString(CultureInfo.InvariantCulture) + "";

            var res = await Utils.V(query);
            return DTO.Corporate(res);
        }//CorporateResident

        public static async Task<List<Corporate>> Corporate(int EntryID)
        {
            // The ID goes in as a SqlParameter instead of being concatenated; CheckModifyRights
            // loads rows through this overload.
            return DTO.Corporate(await Utils.V("SELECT * FROM [dbo].[tbCorporate] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }//Class
}//Namespace
