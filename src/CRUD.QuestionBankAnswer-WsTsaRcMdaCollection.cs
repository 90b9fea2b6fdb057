using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Create
        public static async Task<List<QuestionBankAnswer>> Create(QuestionBankAnswer QuestionBankAnswer)
        {
            await BusinessLogic.ValidateBeforePost(QuestionBankAnswer, CrudAction.Create);

            var fieldsValues = "";
            var fields = "";
            var fieldNames = "";
            var fieldsValuesParams = "";
            var value = "";

            value = valNull(QuestionBankAnswer.QuestionBankFK.ToString(CultureInfo.InvariantCulture), true);
            fieldsValuesParams += @" AND QuestionBankFK = " + value;
            fields += @", " + value;
            fieldNames += @", QuestionBankFK";
            fieldsValues += @", @QuestionBankFK = " + value;

            value = valNull(QuestionBankAnswer.QuestionBankOptionFK.ToString(CultureInfo.InvariantCulture), true);
            fields += @", " + value;
            fieldNames += @", QuestionBankOptionFK";
            fieldsValues += @", @QuestionBankOptionFK = " + value;

            value = valNull(QuestionBankAnswer.CreatedBy.ToString(), true);
            fields += @", " + value;
            fieldNames += @", CreatedBy";
            fieldsValues += @", @CreatedBy = " + value;

            value = valNull(ToDateString(QuestionBankAnswer.CreatedOn));
            fields += @", " + value;
            fieldNames += @", CreatedOn";
            fieldsValues += @", @CreatedOn = " + value;

            // A new answer starts with UpdatedBy and UpdatedOn set to Utils.ErpNull and IsDeleted
            // set to 0.
            value = ErpWeb.Services.MyCode.Utils.ErpNull;
            fields += @", " + value;
            fieldNames += @", UpdatedBy";
            fieldsValues += @", @UpdatedBy = " + value;

            value = ErpWeb.Services.MyCode.Utils.ErpNull;
            fields += @", " + value;
            fieldNames += @", UpdatedOn";
            fieldsValues += @", @UpdatedOn = " + value;

            value = "0";
            fields += @", " + value;
            fieldNames += @", IsDeleted";
            fieldsValues += @", @IsDeleted = " + value;

            var reader = await I(Models.SP.SPName.QuestionBankAnswerINS.ToString(),
                            fieldNames.Substring(2),
                            fields.Substring(2),
                            fieldsValues.Substring(2),
                            fieldsValuesParams.Substring(5).Replace(@"'#",@"")
                            );
            return DTO.QuestionBankAnswer(reader);
        }
        #endregion

        #region Read
        public static async Task<List<WsTsaRcMdaCollection>> WsTsaRcMdaCollection(int EntryID)
        {
            // Delegates to the string overload with ErpNull as AllData, which also bypasses that
            // overload's length check.
            return await WsTsaRcMdaCollection(EntryID.ToString(CultureInfo.InvariantCulture), ErpWeb.Services.MyCode.Utils.ErpNull);
        }
        public static async Task<List<WsTsaRcMdaCollection>> WsTsaRcMdaCollection(string EntryID, string AllData)
        {
            // ErpNull in any letter case is accepted for EntryID or AllData in place of a value.
            // Otherwise EntryID must parse as an int, and AllData may have at most 25 characters.
            if (EntryID.ToLower()!=ErpWeb.Services.MyCode.Utils.ErpNull.ToLower() && !int.TryParse(EntryID,out int EntryIDInt))
            {
                throw new Exception(@"EntryID in not int");
            }
            if (AllData.ToLower() != ErpWeb.Services.MyCode.Utils.ErpNull.ToLower() && AllData.Length>25)
            {
                throw new Exception(@"AllData max lenght is 25");
            }
            // For EntryID 42 the text is "EXEC GetWsTsaRcMdaCollection @EntryID = 42 ,@AllData = "
            // followed by SingleQuotesExceptNull(AllData), with line breaks between the parts.
            return DTO.WsTsaRcMdaCollection(await V(@"
            EXEC GetWsTsaRcMdaCollection 
                @EntryID = " + EntryID + @"
                ,@AllData = " + SingleQuotesExceptNull(AllData)));
        }
        public static async Task<List<WsTsaRcMdaCollection>> WsTsaRcMdaCollection( string AllData, int Page, int RecordsPerPage)
        {
            return DTO.WsTsaRcMdaCollection(await V(
                Models.WsTsaRcMdaCollection.ALL( AllData, Page, RecordsPerPage)
            ));
        }
        public static async Task<List<WsTsaRcMdaCollection>> WsTsaRcMdaCollection( string AllData, string FieldName, int FieldValue, int Page, int RecordsPerPage)
        {
            // FieldName must begin with a letter or underscore and contain only letters, digits,
            // underscores and dots. So "t.CreatedBy" passes and "Created-By" throws; a null or
            // empty FieldName skips the test.
            if (!string.IsNullOrEmpty(FieldName) && !Regex.IsMatch(FieldName, @"^[A-Za-z_][A-Za-z0-9_\.]*$"))
            {
                throw new ArgumentException(@"Invalid field name", nameof(FieldName));
            }
            return DTO.WsTsaRcMdaCollection(await V(
                Models.WsTsaRcMdaCollection.ALL( AllData, Page, RecordsPerPage) + @" AND " + FieldName + @" = " + FieldValue.ToString(CultureInfo.InvariantCulture)
            ));
        }
        public static async Task<List<WsTsaRcMdaCollection>> WsTsaRcMdaCollection( string AllData, int Page, int RecordsPerPage, string Filter)
        {
            // Filter is appended with no separator, so any connector must be part of Filter.
            return DTO.WsTsaRcMdaCollection(await V(
                Models.WsTsaRcMdaCollection.ALL( AllData, Page, RecordsPerPage) + Filter
            ));
        }
        #endregion

        #region Delete
        /// <summary>
        /// Returns M's result for the WsTsaRcMdaCollectionDEL call, which is reached only after
        /// validation and CheckPrivileges both return.
        /// </summary>
        public static async Task<int> Delete(WsTsaRcMdaCollection WsTsaRcMdaCollection)
        {
            await BusinessLogic.ValidateBeforePost(WsTsaRcMdaCollection, CrudAction.Delete);

            var fieldsValues = "";
            var value = "";
            var oldWStmsTSAReqCollection = await CheckPrivileges(WsTsaRcMdaCollection);

            value = WsTsaRcMdaCollection.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
            {
                value = ErpWeb.Services.MyCode.Utils.ErpNull;
            }
            // The leading " AND " is removed by Substring(5), so id 42 gives "EntryID = 42".
            fieldsValues += @" AND EntryID = " + value;

            return await M(@"WsTsaRcMdaCollectionDEL", fieldsValues.Substring(5).Replace(@"'#",@""));
        }
        #endregion

        /// <summary>
        /// Returns the stored row when exactly one row matches and its SysRowVersion is unchanged.
        /// A version mismatch throws Messages.DataChanged.
        /// </summary>
        private static async Task<WsTsaRcMdaCollection> CheckPrivileges(WsTsaRcMdaCollection WsTsaRcMdaCollection)
        {
            var oldEntry = await CRUD.WsTsaRcMdaCollection(WsTsaRcMdaCollection.EntryID);
            if (oldEntry==null || oldEntry.Count!=1)
            {
                throw new Exception("Entry don't exist");
            }
            var oldWStmsTSAReqCollection = oldEntry[0];
            if (oldWStmsTSAReqCollection.SysRowVersion!= WsTsaRcMdaCollection.SysRowVersion)
            {
                throw new Exception(Messages.DataChanged);
            }

            #region Check Privileges
            if (WsTsaRcMdaCollection.UpdatedBy.HasValue && oldWStmsTSAReqCollection.CreatedBy.HasValue && oldWStmsTSAReqCollection.CreatedBy.Value!= WsTsaRcMdaCollection.UpdatedBy.Value) //mean not own record
            {
                // Looks for a Config entry under a key matching __SEC% whose value contains the
                // CanDelete grant for this updater. Updater 7 must match
                // '%"userId":"7","CanDelete":true}%' literally, key order included.
                var oldUserPrivileges = await DTO.Config(@"authConfigKey like '__SEC%' and ConfigValue like 
                    '%""userId"":""" + WsTsaRcMdaCollection.UpdatedBy.Value.ToString() + @""",""CanDelete"":true}%'");
                if (oldUserPrivileges == null || oldUserPrivileges.Count == 0)//means no Privileges
                {
                    // Loads the creator's user data for the current session, asking for page 1
                    // with one record per page. Missing session values are passed as ErpNull.
                    var userData = await DTO.UserData(@"EXEC GetUserData @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, ErpWeb.Services.MyCode.Utils.ErpNull)
                        + @", @SessionID = " + GetSessionValue(Sessions.SessionID, ErpWeb.Services.MyCode.Utils.ErpNull)
                        + @", @EntryID = " + oldWStmsTSAReqCollection.CreatedBy.Value.ToString()
                        + @", @Page = " + 1.ToString()
                        + @", @RecordsPerPage = " + 1.ToString());
                    // If that user is not found, inactive or deleted, no further test is made and
                    // the stored row is returned.
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        // dbo.CanEditRecordsOf receives the updater first and the creator second.
                        // A result of "0", no row or a null table throws Messages.NoPrivileges.
                        var columnExist = await GetDTAsync(@"SELECT dbo.CanEditRecordsOf(" + WsTsaRcMdaCollection.UpdatedBy.Value.ToString() + ", " + oldWStmsTSAReqCollection.CreatedBy.Value.ToString() + @")", false, "", "");
                        if (columnExist == null || columnExist.Rows.Count == 0 || columnExist.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception(Messages.NoPrivileges);
                        }
                    }
                }
            }
            #endregion

            return oldWStmsTSAReqCollection;
        }

        /// <summary>
        /// Reads tbWsTsaRcMdaCollection directly by EntryID instead of through
        /// GetWsTsaRcMdaCollection, so no AllData value is involved.
        /// </summary>
        public static async Task<List<WsTsaRcMdaCollection>> CollectionList(int EntryID)
        {
            return DTO.WsTsaRcMdaCollection(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM tbWsTsaRcMdaCollection WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
