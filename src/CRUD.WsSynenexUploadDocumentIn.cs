/*
 * Edits, deletes and reads WsSynenexUploadDocumentIn records for the partial CRUD class. Edit and
 * Delete both run BusinessLogic.ValidateBeforePost first and then call Get. Get reloads the stored
 * row by EntryID, rejects a stale SysRowVersion and, when the updater is not the creator, checks
 * whether the updater may act for that user. Any failure is an exception, so nothing is sent. Edit
 * then builds a text of changed fields, Delete builds a text holding the entry ID, and each passes
 * its text on through Utils. The read overloads build query text, pass it to Utils.V and map the
 * returned reader through DTO.WsSynenexUploadDocumentIn.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data;
using ErpWeb.Services.MyCode;
using Utils = ErpWeb.Services.MyCode.Utils;
using Sessions = ErpWeb.Services.Models.Sessions;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null, without calling Utils.K, when no compared field differs. Otherwise it
        /// returns the rows mapped from the reader that call gives back. An exception from
        /// validation or from Get stops the edit before anything is sent.
        /// </summary>
        public static async Task< List<WsSynenexUploadDocumentIn> > Edit(WsSynenexUploadDocumentIn i)
        {     
            await BusinessLogic.ValidateBeforePost(i, Utils.CrudAction.Edit);
            
            //FIND OLD RECORD, COMPARE THE TWO AND GENERATE DESCRIPTION OF CHNAGES
            string returnStr = "";
            string logChanges = "";
            string strOld;
            string strNew;

            // Get throws if the record is missing, was changed since the caller loaded it, or
            // belongs to a user the updater may not act for, so a stale or unauthorised edit never
            // reaches the change comparison.
            WsSynenexUploadDocumentIn ord = await Get(i);
            WsSynenexUploadDocumentIn ordOriginal = ord;
            ord = null;                               

            // The entry ID goes into logChanges whether or not anything changed. For example,
            // EntryID 42 gives " | 42", which the Substring(3) further down turns into "42".
            strOld = Utils.valNull(i.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            logChanges = logChanges + " | " + strOld;
             
            // Each block formats the incoming value (strOld) and the stored value (strNew) the
            // same way. When they differ, it appends " / NAME:" plus the incoming value. Numbers
            // use the invariant culture, so a culture-specific decimal separator cannot make equal
            // values look different.
            strOld =Utils.valNull(i.WsSynenexUploadDocumentHdrFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strNew =Utils.valNull(ordOriginal.WsSynenexUploadDocumentHdrFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strOld != strNew)
            {
                returnStr = returnStr + " / WSNIBSSUPLOADDOCUMENTHDRFK:" + strOld;
            }
            strOld = Utils.valNull(i.DocumentNumber);
            strNew = Utils.valNull(ordOriginal.DocumentNumber);
            if (strOld != strNew) returnStr = returnStr + " / DOCUMENTNUMBER:" + strOld;
            
            
            strOld = Utils.valNull(i.URL);
            strNew = Utils.valNull(ordOriginal.URL);
            if (strOld != strNew) returnStr = returnStr + " / URL:" + strOld;
            
            
            strOld = Utils.valNull(i.Description);
            strNew = Utils.valNull(ordOriginal.Description);
            if (strOld != strNew) returnStr = returnStr + " / DESCRIPTION:" + strOld;
            
            
            strOld = Utils.valNull(i.Narration);
            strNew = Utils.valNull(ordOriginal.Narration);
            if (strOld != strNew) returnStr = returnStr + " / NARRATION:" + strOld;
            
            
            strOld = Utils.valNull(i.VendorName);
            strNew = Utils.valNull(ordOriginal.VendorName);
            if (strOld != strNew) returnStr = returnStr + " / VENDORNAME:" + strOld;
            
            
            // Dates are compared as the text from Utils.ToDateString, so two values that give the
            // same text count as unchanged.
            strOld = Utils.valNull(Utils.ToDateString(i.InvoiceDate));
            strNew = Utils.valNull(Utils.ToDateString(ordOriginal.InvoiceDate));
            if (strOld != strNew) returnStr = returnStr + " / INVOICEDATE:" + strOld;
            
            
            strOld = Utils.valNull(i.AmountPayable.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strNew = Utils.valNull(ordOriginal.AmountPayable.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strOld != strNew) returnStr = returnStr + " / AMOUNTPAYABLE:" + strOld;
            
            
            strOld = Utils.valNull(i.Status);
            strNew = Utils.valNull(ordOriginal.Status);
            if (strOld != strNew) returnStr = returnStr + " / STATUS:" + strOld;
            
            
            strOld = Utils.valNull(i.ErrorReason);
            strNew = Utils.valNull(ordOriginal.ErrorReason);
            if (strOld != strNew) returnStr = returnStr + " / ERRORREASON:" + strOld;
            
            
            strOld = Utils.valNull(i.TransactionId);
            strNew = Utils.valNull(ordOriginal.TransactionId);
            if (strOld != strNew) returnStr = returnStr + " / TRANSACTIONID:" + strOld;
            
            
            strOld = Utils.valNull(i.VendorFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strNew = Utils.valNull(ordOriginal.VendorFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strOld != strNew) returnStr = returnStr + " / VENDORFK:" + strOld;
            
            
            // UpdatedBy is converted with plain ToString(). The HasValue checks in Get show it is
            // nullable, and a nullable with no value gives an empty string here.
            strOld = Utils.valNull(i.UpdatedBy.ToString(), true);
            strNew = Utils.valNull(ordOriginal.UpdatedBy.ToString(), true);
            if (strOld != strNew) returnStr = returnStr + " / UPDATEDBY:" + strOld;
            
            
            strOld = Utils.valNull(Utils.ToDateString(i.UpdatedOn));
            strNew = Utils.valNull(Utils.ToDateString(ordOriginal.UpdatedOn));
            if (strOld != strNew) returnStr = returnStr + " / UPDATEDON:" + strOld;
            
            
            // IsDeleted is compared like any other field, so a change to it alone is enough to
            // send an update.
            strOld = Utils.valNull(i.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strNew = Utils.valNull(ordOriginal.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strOld != strNew) returnStr = returnStr + " / ISDELETED:" + strOld;
            
            
                        
            //UPDATE RECORD
            List<WsSynenexUploadDocumentIn> returnData = null;
            // Only a non-empty change list triggers the write. returnStr always starts with " / ",
            // so Substring(2) drops the leading " /": " / URL:x / STATUS:y" becomes " URL:x /
            // STATUS:y". The Replace turns every pair of single quotes in the entry-ID text into
            // four.
            if (returnStr != "")
            {
                SqlDataReader dr = await Utils.K("CRUD",
                    returnStr.Substring(2),
                    logChanges.Substring(3).Replace("''", "''''")  
                    );
                returnData = DTO.WsSynenexUploadDocumentIn(dr);
            }

            return returnData;
        }
        
        
        
        /// <summary>
        /// Returns the integer that Utils.M gives back for the delete text. A failed validation or
        /// Get check throws before that call is made.
        /// </summary>
        public static async Task< int > Delete(WsSynenexUploadDocumentIn i)
        {     
            await BusinessLogic.ValidateBeforePost(i, Utils.CrudAction.Delete);

            //FIND OLD RECORD AND GENERATE DESCRIPTION OF CHNAGES
            string returnStr = "";
            string strOld = "";

            // Get is awaited for its checks: it throws on a missing, stale or unauthorised record,
            // which stops the delete.
            WsSynenexUploadDocumentIn ord = await Get(i);
            WsSynenexUploadDocumentIn ordOriginal = ord;
            ord = null;
            
            // Falls back to the text NULL if the conversion yields an empty string. The value is
            // then prefixed with " / ", and Substring(3) removes that prefix again, so EntryID 42
            // is sent as "42".
            strOld = i.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strOld)) strOld =  "NULL";

            returnStr = returnStr + " / " + strOld;
            

            int retVal = await Utils.M("CRUD",
                returnStr.Substring(3).Replace("''", "''''")
                );
                           
            return retVal;
        }


        /// <summary>
        /// Reads the first page, using an empty filter and the default page number and size.
        /// </summary>
        public static async Task< List<WsSynenexUploadDocumentIn> > WsSynenexUploadDocumentIn()
        {     
            SqlDataReader dr = await Utils.V(Models.WsSynenexUploadDocumentIn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            
            List<WsSynenexUploadDocumentIn> i = DTO.WsSynenexUploadDocumentIn(dr);            
            return i;
        }


        public static async Task< List<WsSynenexUploadDocumentIn> > WsSynenexUploadDocumentIn(int intEntryID)
        {
            // Exactly one row is expected for an existing entry; Get treats zero rows or several
            // rows as not found.
            SqlDataReader dr = await Utils.V("EXEC  [dbo].[sp_WsSynenexUploadDocumentInGetByEntryID] " + intEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            
            List<WsSynenexUploadDocumentIn> i = DTO.WsSynenexUploadDocumentIn(dr);
                        
            return i;
        }

        /// <summary>
        /// Either argument may be the literal text "null" in any letter case; that skips its check
        /// and is passed on as is. A null reference throws from ToLower before any query runs.
        /// </summary>
        public static async Task< List<WsSynenexUploadDocumentIn> > GetByWsSynenexUploadDocumentHdrFKAndDocumentNumber(string strWsSynenexUploadDocumentHdrFK, string strDocumentNumber)
        {
            int intWsSynenexUploadDocumentHdrFK;
            // The parsed number serves only to validate; the original string is what goes into the
            // command. For example, "12" and "INV-7" give the argument 12, followed by the
            // document number as returned by SingleQuotesExceptNull.
            if (strWsSynenexUploadDocumentHdrFK.ToLower() != "null" && !int.TryParse(strWsSynenexUploadDocumentHdrFK, out intWsSynenexUploadDocumentHdrFK))
            {
                throw new Exception("WsSynenexUploadDocumentHdrFK must be a whole number.");
            }
            // A length over 50 is rejected, so a 50-character document number passes and a
            // 51-character one throws.
            if (strDocumentNumber.ToLower() != "null" && strDocumentNumber.Length > 50)
            {
                throw new Exception("DocumentNumber cannot be longer than 50 characters.");
            }

            SqlDataReader dr = await Utils.V("EXEC  [dbo].[sp_WsSynenexUploadDocumentInGetByWsSynenexUploadDocumentHdrFKAndDocumentNumber] " + strWsSynenexUploadDocumentHdrFK + ", " + Utils.SingleQuotesExceptNull(strDocumentNumber));

            List<WsSynenexUploadDocumentIn> i = DTO.WsSynenexUploadDocumentIn(dr);
            return i;
        }

        /// <summary>
        /// where, currentPageNo and pageSize go unchanged to WsSynenexUploadDocumentIn.ALL, and the
        /// text it returns is what reaches Utils.V.
        /// </summary>
        public static async Task< List<WsSynenexUploadDocumentIn> > WsSynenexUploadDocumentIn(string where, int currentPageNo, int pageSize)
        {
            SqlDataReader dr = await Utils.V(Models.WsSynenexUploadDocumentIn.ALL(where, currentPageNo, pageSize));

            List<WsSynenexUploadDocumentIn> i = DTO.WsSynenexUploadDocumentIn(dr);
            return i;
        }
        
        /// <summary>
        /// Returns the stored record when the checks pass. The caller's object is used only for
        /// EntryID, SysRowVersion and UpdatedBy.
        /// </summary>
        public static async Task< WsSynenexUploadDocumentIn > Get(WsSynenexUploadDocumentIn i)
        {     
            List<WsSynenexUploadDocumentIn> ii = await WsSynenexUploadDocumentIn(i.EntryID);

            if (ii == null || ii.Count != 1) throw new Exception("The record could not be found.");

            WsSynenexUploadDocumentIn ordOriginal = ii[0];
            if (!(ordOriginal.SysRowVersion == i.SysRowVersion)) throw new Exception("The record has been changed by another user. Reload it and try again.");

            // The ownership check runs only when UpdatedBy and the stored CreatedBy both have
            // values and differ. An edit by the creator, or one with either ID missing, skips it.
            if (i.UpdatedBy.HasValue && ordOriginal.CreatedBy.HasValue && ordOriginal.CreatedBy.Value != i.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the updater allows the change at once, before the
                // creator is looked up.
                List<Config> config = await DTO.Config("UserFK = " + i.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (config != null && config.Count > 0) return ordOriginal;

                // Looks up the creator's UserData by EntryID, passing the session's user and
                // session IDs, or the text NULL when the session lacks them.
                List<UserData> creator = await DTO.UserData("EXEC [dbo].[sp_UserDataGet] " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", 'EntryID = " + ordOriginal.CreatedBy.Value.ToString() + "', " + 1.ToString() + ", " + 1.ToString());

                // The fn_CanActForUser check runs only for an active, non-deleted creator. If the
                // creator is not found, is inactive or is deleted, the stored record is returned
                // without that check.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT [dbo].[fn_CanActForUser](" + i.UpdatedBy.Value.ToString() + ", " + ordOriginal.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No rows, or a first value whose text is "0", denies the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record created by another user.");
                    }
                }
            }

            return ordOriginal;
        }

        
                
                
    }
}
