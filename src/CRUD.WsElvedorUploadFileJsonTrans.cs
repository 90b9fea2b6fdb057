/*
 * Loads, edits, deletes and reads WsElvedorUploadFileJsonTrans rows. Get is the shared gate: it
 * reloads the row by EntryID through the int read overload and rejects a stale SysRowVersion. When
 * the editor is not the creator, it also applies a chain of Config, user and Configuration checks.
 * Delete and Put both call BusinessLogic.ValidateBeforePost and then Get, before passing a
 * procedure name and delimited parameter text to Utils.M or Utils.K. Put sends only the columns
 * whose converted value differs from the stored row. The read overloads build query text for
 * Utils.V and convert the result with DTO.WsElvedorUploadFileJsonTrans.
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

        public static async Task<WsElvedorUploadFileJsonTrans> Get(WsElvedorUploadFileJsonTrans transaction) 
        {
            List<WsElvedorUploadFileJsonTrans> Records = await WsElvedorUploadFileJsonTrans(transaction.EntryID);
            // Zero rows and duplicate rows for the EntryID both throw, so only a single exact
            // match continues.
            if (Records == null || Records.Count != 1) throw new Exception("Failed to Retrieve record for the specified Entry ID.");
            WsElvedorUploadFileJsonTrans result = Records[0];
            // An unequal SysRowVersion means the caller's copy is outdated, and the operation
            // stops here.
            if (result.SysRowVersion != transaction.SysRowVersion) throw new Exception("Update Failed! You are working on an outdated copy of this document.");
            // The permission chain runs only when UpdatedBy and CreatedBy are both set and differ.
            if (transaction.UpdatedBy.HasValue && result.CreatedBy.HasValue && result.CreatedBy.Value != transaction.UpdatedBy.Value)
            {
                // A Config entry for the editor with ConfigurationOption 100 ends the checks, and
                // the row is returned.
                List<Config> IsValidated = await DTO.Config(@"WHERE Entryid = " + transaction.UpdatedBy.Value.ToString() + @" AND ConfigurationOption = 100");
                if (IsValidated == null || IsValidated.Count == 0)
                {
                    // Session user and session id fall back to an empty string. The session id is
                    // quoted through SingleQuotesExceptNull, while the creator's id and the two 1
                    // values are added as plain numbers.
                    List<UserData> Users = await DTO.UserData("SELECT " +
                        " Entryid , " +
                        "null [Action] , " +
                        "convert(bit,case when [SubEnty1] in ( select max(subenty1) from useroptions where SubEnty1 in " +
                        "(select distinct SubEnty1 from useroptions where CompanyEntryID IN (select distinct Entryid from company) AND UserEnty1 = " 
                        + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ") AND SubEnty2 = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                        " AND UserEnty2 =" + result.CreatedBy.Value.ToString() + " AND Category = " + 1.ToString() + " AND OptionType = " + 1.ToString());  
                    // Only an active, undeleted first user leads to the Configuration test;
                    // otherwise the row is returned without it.
                    if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                    {
                        // The creator's ConfigurationOption 100 VALUE is split on commas by
                        // wrapping each item in an XML RowData node. The editor's VALUE is
                        // selected only when 0 is one of those items. With a creator value of
                        // '3,0,5' the items are 3, 0 and 5, so the editor's row is read; with
                        // '3,5' no row comes back.
                        DataTable  User = await  Utils.GetDTAsync(@"SELECT VALUE  FROM Configuration WITH (NOLOCK) WHERE 
                        Entryid = " + transaction.UpdatedBy.Value.ToString() + @" AND 0 IN     
                        (   
                        SELECT     
                            T.item.value('.', 'VARCHAR(1000)')     
                        FROM 
                        (
                            SELECT 
                                CAST('<XMLRoot><RowData>' + 
                                    REPLACE("+
                                        "(SELECT TOP 1 VALUE FROM Configuration WITH (NOLOCK) WHERE Entryid = " + result.CreatedBy.Value.ToString() + @" AND ConfigurationOption = 100)
                                        ,',', '</RowData><RowData>') + 
                                    '</RowData></XMLRoot>' AS XML) AS x   
                        ) t    
                        CROSS APPLY x.nodes('/XMLRoot/RowData')t(item)    
                    )", false, "", "");
                        // No row, or an editor VALUE of '1', denies the change; any other first
                        // value lets it through.
                        if (User == null || User.Rows.Count == 0 || User.Rows[0][0].ToString() == "1") 
                        {
                            throw new Exception(@"You do not have the right to this mararo, Please contact your Administrator");
                        }
                        else
                        {
                            User = null;
                        }
                    }
                    Users = null;

                }
                IsValidated = null;
                
            }
            return result;
        }
        public static async Task<int> Delete(WsElvedorUploadFileJsonTrans transaction) 
        {
            string SqlColumns = "", EntryId = "";
            // Business validation runs before Get, so a rule failure stops the delete before the
            // version and permission checks.
            await BusinessLogic.ValidateBeforePost(transaction, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            // The loaded row is not used; Get is called for its checks, which throw on a stale
            // version or missing rights.
            WsElvedorUploadFileJsonTrans existingRec = await Get(transaction);

            EntryId = transaction.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryId)) EntryId = "-1";
            // For EntryID 42 the text is '|@RecID|42'. Substring(1) drops the first '|', and
            // Replace turns it into '@RecID#42', which goes to Utils.M with usp_DeleteRecord.
            SqlColumns = SqlColumns + "|@RecID|" + EntryId;
            return await Utils.M("usp_DeleteRecord", SqlColumns.Substring(1).Replace("|", "#"));
        }

        public static async Task<List<WsElvedorUploadFileJsonTrans>> Put(WsElvedorUploadFileJsonTrans transaction) 
        {
            await BusinessLogic.ValidateBeforePost(transaction, Utils.CrudAction.Edit);
            string SqlColumns = "", SqlValues = "";
            // Get supplies the stored row that every incoming column is compared with, and it
            // throws first if the copy is stale or the editor lacks rights.
            WsElvedorUploadFileJsonTrans existingRec = await Get(transaction);
            WsElvedorUploadFileJsonTrans oldsys = existingRec;
            existingRec = null;
            string strNew = Utils.valNull(transaction.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID is always placed in SqlColumns as the key, apart from the changed values.
            SqlColumns = SqlColumns + "|@EntryID|" + strNew;

            // Both sides of each column pass through the same valNull conversion, so only a real
            // difference appends '|@Column|' and the new value to SqlValues.
            strNew = Utils.valNull(transaction.WsElvedorUploadFileJsonFK.ToString(CultureInfo.InvariantCulture), true);
            string strOld = Utils.valNull(oldsys.WsElvedorUploadFileJsonFK.ToString(CultureInfo.InvariantCulture), true);
            if (strNew != strOld) SqlValues = SqlValues + "|@WsElvedorUploadFileJsonFK|" + strNew;
            strNew = Utils.valNull(transaction.Amount.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(oldsys.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (strNew != strOld) SqlValues = SqlValues + "|@Amount|" + strNew;
            strNew = Utils.valNull(Utils.ToDateString(transaction.PaymentDate));
            strOld = Utils.valNull(Utils.ToDateString(oldsys.PaymentDate));
            if (strNew != strOld) SqlValues = SqlValues + "|@PaymentDate|" + strNew;
            strNew = Utils.valNull(transaction.Reference);
            strOld = Utils.valNull(oldsys.Reference);
            if (strNew != strOld) SqlValues = SqlValues + "|@Reference|" + strNew;
            strNew = Utils.valNull(transaction.Remarks);
            strOld = Utils.valNull(oldsys.Remarks);
            if (strNew != strOld) SqlValues = SqlValues + "|@Remarks|" + strNew;
            strNew = Utils.valNull(transaction.VendorCode);
            strOld = Utils.valNull(oldsys.VendorCode);
            if (strNew != strOld) SqlValues = SqlValues + "|@VendorCode|" + strNew;
            strNew = Utils.valNull(transaction.VendorName);
            strOld = Utils.valNull(oldsys.VendorName);
            if (strNew != strOld) SqlValues = SqlValues + "|@VendorName|" + strNew;
            strNew = Utils.valNull(transaction.VendorAcctNumber);
            strOld = Utils.valNull(oldsys.VendorAcctNumber);
            if (strNew != strOld) SqlValues = SqlValues + "|@VendorAcctNumber|" + strNew;
            strNew = Utils.valNull(transaction.VendorBankCode);
            strOld = Utils.valNull(oldsys.VendorBankCode);
            if (strNew != strOld) SqlValues = SqlValues + "|@VendorBankCode|" + strNew;
            strNew = Utils.valNull(transaction.Hash);
            strOld = Utils.valNull(oldsys.Hash);
            if (strNew != strOld) SqlValues = SqlValues + "|@Hash|" + strNew;
            strNew = Utils.valNull(transaction.VendorFK.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(oldsys.VendorFK.ToString(CultureInfo.InvariantCulture), true);
            if (strNew != strOld) SqlValues = SqlValues + "|@VendorFK|" + strNew;
            strNew = Utils.valNull(transaction.Responsecode);
            strOld = Utils.valNull(oldsys.Responsecode);
            if (strNew != strOld) SqlValues = SqlValues + "|@Responsecode|" + strNew;
            strNew = Utils.valNull(transaction.Responsedesc);
            strOld = Utils.valNull(oldsys.Responsedesc);
            if (strNew != strOld) SqlValues = SqlValues + "|@Responsedesc|" + strNew;
            // UpdatedBy and UpdatedOn count as changes too, so a new editor or timestamp alone
            // produces an update.
            strNew = Utils.valNull(transaction.UpdatedBy.ToString(), true);
            strOld = Utils.valNull(oldsys.UpdatedBy.ToString(), true);
            if (strNew != strOld) SqlValues = SqlValues + "|@UpdatedBy|" + strNew;
            strNew = Utils.valNull(Utils.ToDateString(transaction.UpdatedOn));
            strOld = Utils.valNull(Utils.ToDateString(oldsys.UpdatedOn));
            if (strNew != strOld) SqlValues = SqlValues + "|@UpdatedOn|" + strNew;
            strNew = Utils.valNull(transaction.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(oldsys.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strNew != strOld) SqlValues = SqlValues + "|@IsDeleted|" + strNew;

            // With no differing column the method returns null and Utils.K is not called.
            // Otherwise Substring(2) strips the leading '|@' from SqlValues, so a change to Amount
            // alone sends 'Amount|' followed by its value. SqlColumns becomes '@EntryID#' followed
            // by the id.
            if (SqlValues == "")
                return null;
            else
                return DTO.WsElvedorUploadFileJsonTrans(await Utils.K(@"usp_UpdateRecord", SqlValues.Substring(2), SqlColumns.Substring(1).Replace("|", "#")));
        }
        public static async Task<List<WsElvedorUploadFileJsonTrans>> WsElvedorUploadFileJsonTrans() 
        {
            // Reads page 1 with 25 rows and an empty filter.
            return DTO.WsElvedorUploadFileJsonTrans(await Utils.V(ErpWeb.Services.Models.WsElvedorUploadFileJsonTrans.ALL("",1,25)));
        }

            public static async Task<List<WsElvedorUploadFileJsonTrans>> WsElvedorUploadFileJsonTrans(int Entryid) 
        {
            // The LEFT JOINs keep the row even when its file or vendor parent is missing; the
            // joined FileName, FilePath and VendorName columns are then null.
            return DTO.WsElvedorUploadFileJsonTrans(await Utils.V(@"SELECT tblWsElvedorUploadFileJsonTrans.* 
                , tblWsElvedorUploadFileJsonFK.FileName WsElvedorUploadFileJsonFK_FK, tblWsElvedorUploadFileJsonFK.FilePath WsElvedorUploadFileJsonFK_FK_FilePath
                ,  tblVendorFK.VendorName VendorFK_FK 
                FROM dbo.tblWsElvedorUploadFileJsonTrans tblWsElvedorUploadFileJsonTrans 
                LEFT JOIN dbo.tblWsElvedorUploadFileJsonFK tblWsElvedorUploadFileJsonFK ON tblWsElvedorUploadFileJsonTrans.WsElvedorUploadFileJsonFK = tblWsElvedorUploadFileJsonFK.Entryid  
                LEFT JOIN dbo.tblVendorFK tblVendorFK ON tblWsElvedorUploadFileJsonTrans.VendorFK = tblVendorFK.Entryid   
                WHERE tblWsElvedorUploadFileJsonTrans.Entryid = " + Entryid.ToString(CultureInfo.InvariantCulture)));
        }

            public static async Task<List<WsElvedorUploadFileJsonTrans>> WsElvedorUploadFileJsonTrans(string EntryidLowerLimit, string EntryidUpperLimit) 
        {
            int EntryidValue;
            // The lower limit must be empty or a whole number, so '10' passes and '1.5' throws.
            // The upper limit may be empty or any text up to 50 characters.
            if (EntryidLowerLimit.ToLower() != "" && !int.TryParse(EntryidLowerLimit, out EntryidValue))
            {
                throw new Exception("EntryidLowerLimit must be a whole number.");
            }
            if (EntryidUpperLimit.ToLower() != "" && EntryidUpperLimit.Length > 50)
            {
                throw new Exception("EntryidUpperLimit must not be longer than 50 characters.");
            }
            // An empty lower limit becomes NULL, and a number is inserted as given; the upper
            // limit is quoted by SingleQuotesExceptNull.
            return DTO.WsElvedorUploadFileJsonTrans(await Utils.V(@"dbo.usp_Get_tblWsElvedorUploadFileJsonTrans @EntryidLowerLimit = " + (EntryidLowerLimit == "" ? "NULL" : EntryidLowerLimit) + @",@EntryidUpperLimit = " + Utils.SingleQuotesExceptNull(EntryidUpperLimit)));
        }

            public static async Task<List<WsElvedorUploadFileJsonTrans>> WsElvedorUploadFileJsonTrans(string whereClause, int PageNumber, int PageSize) 
        {
            return DTO.WsElvedorUploadFileJsonTrans(await Utils.V(ErpWeb.Services.Models.WsElvedorUploadFileJsonTrans.ALL(whereClause,PageNumber,PageSize)));
        }
    }
}
