/*
 * Reads PaymentCheckout rows and writes them, and reads InvoiceRequestQuotesRanking rows. It
 * builds SQL text, hands it to Utils helpers, and DTO turns the returned reader into a list.
 * Create, update and delete each await BusinessLogic.ValidateBeforePost first. Update and delete
 * then load the stored row through GetPaymentCheckoutForChange, which stops the change if the row
 * is missing, if its SysRowVersion differs from the caller's, or if the editor may not change
 * another user's row. Update sends only columns whose text differs from the stored row, so an
 * unchanged record makes no call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The filter is appended raw after the ALL query, so IsFilterCondition must accept it
        /// first. A rejected filter throws before any query text is built.
        /// </summary>
        public async static Task<List<InvoiceRequestQuotesRanking>> InvoiceRequestQuotesRanking(string sOrderId, int iProductFK, int iProductBrandTypeFK, string sWhere)
        {
            if (!IsFilterCondition(sWhere)) throw new Exception("Invalid filter");
            SqlDataReader drResult = await Utils.V(ErpWeb.Services.Models.InvoiceRequestQuotesRanking.ALL(sOrderId, iProductFK, iProductBrandTypeFK) + sWhere);
            return DTO.InvoiceRequestQuotesRanking(drResult);
        }
        #region "PaymentCheckout Stored Procedure Only"

        public async static Task<List<PaymentCheckout>> PaymentCheckout(int EntryID)
        {
            // Looks up by key. The int is formatted with the invariant culture so its text does
            // not depend on the server culture. GetPaymentCheckoutForChange calls this and expects
            // exactly one row back.
            SqlDataReader drResult = await Utils.V(ErpWeb.Services.Models.PaymentCheckout.ALL("WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture) + ""));
            return DTO.PaymentCheckout(drResult);
        }
        
        public async static Task<List<PaymentCheckout>> PaymentCheckoutALL()
        {
            // Reads only the default page (Utils.PageNumberDefault, Utils.PageSizeDefault) with no
            // filter, not every row.
            SqlDataReader drResult = await Utils.V(ErpWeb.Services.Models.PaymentCheckout.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PaymentCheckout(drResult);
        }


        /// <summary>
        /// Create adds each column to four parallel strings: sCols for column names, sVals for
        /// values, sColVals for col=value pairs, and sLog for an AND-joined match. Every piece
        /// starts with its separator, and the Substring calls at the end cut it off.
        /// </summary>
        public async static Task<List<PaymentCheckout>> PaymentCheckout(PaymentCheckout PaymentCheckout)
        {
            await BusinessLogic.ValidateBeforePost(PaymentCheckout, Utils.CrudAction.Create);
        string sCols="";
        string sVals ="";
        string sColVals="";
        string sLog="";
            sCols=sCols + ", UserDataFK";
            string strUserDataFK = Utils.valNull(PaymentCheckout.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            sVals = sVals + ", " + strUserDataFK;
            sColVals=sColVals + ", UserDataFK=" + strUserDataFK;
            // Only UserDataFK and PaymentRef are added to sLog, so these two columns alone make up
            // the match text passed with the insert.
            sLog=sLog + " AND [UserDataFK]=" + strUserDataFK;
            sCols=sCols + ", OrderId";
        
            string strOrderId = Utils.valNull(PaymentCheckout.OrderId);
            sVals = sVals + ", " + strOrderId;
            sColVals=sColVals + ", OrderId=" + strOrderId;
            
            sCols=sCols + ", PaymentType";
            string strPaymentType =Utils.valNull(PaymentCheckout.PaymentType);
            sVals = sVals + ", " + strPaymentType;
            sColVals=sColVals + ", PaymentType=" + strPaymentType;
    		sCols=sCols + ", PaymentRef";
            string strPaymentRef = Utils.valNull(PaymentCheckout.PaymentRef);
            sVals = sVals + ", " + strPaymentRef;
            sColVals=sColVals + ", PaymentRef=" + strPaymentRef;
            sLog=sLog + " AND [PaymentRef]=" + strPaymentRef;

            sCols=sCols + ", Amount";
            string strAmount = Utils.valNull(PaymentCheckout.Amount.ToString(CultureInfo.InvariantCulture), true);
            sVals = sVals + ", " + strAmount;
            sColVals=sColVals + ", Amount=" + strAmount;
            sCols=sCols + ", Notes";
            string strNotes = Utils.valNull(PaymentCheckout.Notes);
            sVals = sVals + ", " + strNotes;
            sColVals=sColVals + ", Notes=" + strNotes;

            sCols=sCols + ", CreatedBy";
            string strCreatedBy = Utils.valNull(PaymentCheckout.CreatedBy.ToString(), true);
            sVals = sVals + ", " + strCreatedBy;
            sColVals=sColVals + ", CreatedBy=" + strCreatedBy;
    		sCols=sCols + ", CreatedOn";
            string strCreatedOn = Utils.valNull(Utils.ToDateString(PaymentCheckout.CreatedOn));
            sVals = sVals + ", " + strCreatedOn;
            sColVals=sColVals + ", CreatedOn=" + strCreatedOn;
            sCols=sCols + ", UpdatedBy";
            // A new row always starts with UpdatedBy and UpdatedOn null and IsDeleted 0, whatever
            // the caller's object holds.
            string strUpdatedBy = "null";
            sVals = sVals + ", " + strUpdatedBy;
            sColVals=sColVals + ", UpdatedBy=" + strUpdatedBy;
    		sCols=sCols + ", UpdatedOn";
            string strUpdatedOn = "null";
            sVals = sVals + ", " + strUpdatedOn;
            sColVals=sColVals + ", UpdatedOn=" + strUpdatedOn;
            sCols=sCols + ", IsDeleted";
            string strIsDeleted = "0";
            sVals = sVals + ", " + strIsDeleted;
            sColVals=sColVals + ", IsDeleted=" + strIsDeleted;
            // Substring(2) drops the leading ", " of the three lists, and Substring(5) drops the
            // leading " AND " of sLog. For example, ", UserDataFK, OrderId, ..." becomes
            // "UserDataFK, OrderId, ...". None of the strings is empty here, because every column
            // is always appended.
            SqlDataReader drResult =await Utils.I("PaymentCheckout", sCols.Substring(2), sVals.Substring(2), sColVals.Substring(2), sLog.Substring(5));
            return DTO.PaymentCheckout(drResult);
        }
            /// <summary>
            /// Update compares each column's valNull text with the stored row and appends ",
            /// col=value" to sCols only when they differ. CreatedBy and CreatedOn are never
            /// compared, so this method cannot change them.
            /// </summary>
            public async static Task<List<PaymentCheckout>> PaymentCheckoutU(PaymentCheckout PaymentCheckout)
        {
            await BusinessLogic.ValidateBeforePost(PaymentCheckout, Utils.CrudAction.Edit);
            string sCols = "";
            string sLog = "";
            // Must run before the comparisons, because they read the stored values. It throws if
            // the row is gone, was changed since it was read, or may not be edited by UpdatedBy.
            PaymentCheckout PaymentCheckoutOld = await CRUD.GetPaymentCheckoutForChange(PaymentCheckout);

            string strEntryID = Utils.valNull(PaymentCheckout.EntryID.ToString(CultureInfo.InvariantCulture), true);
            
            // sLog carries the key for Utils.K. Substring(5) later removes ",<br>", which is
            // exactly five characters, so ",<br>[EntryID]42" becomes "[EntryID]42".
            sLog=sLog + ",<br>[EntryID]" + strEntryID;
            string strUserDataFK = Utils.valNull(PaymentCheckout.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            string strUserDataFKOld = Utils.valNull(PaymentCheckoutOld.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
    		if (strUserDataFK != strUserDataFKOld) sCols=sCols + ", UserDataFK=" + strUserDataFK ;

            string strOrderId = Utils.valNull(PaymentCheckout.OrderId);
            string strOrderIdOld = Utils.valNull(PaymentCheckoutOld.OrderId);
            if (strOrderId != strOrderIdOld) sCols=sCols + ", OrderId=" + strOrderId ;


            string strPaymentType = Utils.valNull(PaymentCheckout.PaymentType);
            string strPaymentTypeOld = Utils.valNull(PaymentCheckoutOld.PaymentType);
            if (strPaymentType != strPaymentTypeOld) sCols=sCols + ", PaymentType=" + strPaymentType ;
    		
            string strPaymentRef = Utils.valNull(PaymentCheckout.PaymentRef);
            string strPaymentRefOld = Utils.valNull(PaymentCheckoutOld.PaymentRef);
            if (strPaymentRef != strPaymentRefOld) sCols=sCols + ", PaymentRef=" + strPaymentRef ;
            

            string strAmount = Utils.valNull(PaymentCheckout.Amount.ToString(CultureInfo.InvariantCulture), true);
            string strAmountOld = Utils.valNull(PaymentCheckoutOld.Amount.ToString(CultureInfo.InvariantCulture), true);
    		if (strAmount != strAmountOld) sCols=sCols + ", Amount=" + strAmount ;
            string strNotes = Utils.valNull(PaymentCheckout.Notes);
            string strNotesOld = Utils.valNull(PaymentCheckoutOld.Notes);
            if (strNotes != strNotesOld) sCols=sCols + ", Notes=" + strNotes ;
            string strUpdatedBy = Utils.valNull(PaymentCheckout.UpdatedBy.ToString(), true);
            string strUpdatedByOld = Utils.valNull(PaymentCheckoutOld.UpdatedBy.ToString(), true);
            if (strUpdatedBy != strUpdatedByOld) sCols=sCols + ", UpdatedBy=" + strUpdatedBy ;
    		string strUpdatedOn = Utils.valNull(Utils.ToDateString(PaymentCheckout.UpdatedOn));
            string strUpdatedOnOld = Utils.valNull(Utils.ToDateString(PaymentCheckoutOld.UpdatedOn));
            if (strUpdatedOn != strUpdatedOnOld) sCols=sCols + ", UpdatedOn=" + strUpdatedOn ;
            string strIsDeleted = Utils.valNull(PaymentCheckout.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string strIsDeletedOld = Utils.valNull(PaymentCheckoutOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
    		if (strIsDeleted != strIsDeletedOld) sCols=sCols + ", IsDeleted=" + strIsDeleted ;
            // When nothing differs from the stored row, no write is made and null, not an empty
            // list, is returned.
            if (sCols == "") return null;
            // Single quotes in the key text are doubled before it is passed to Utils.K.
            SqlDataReader drResult = await Utils.K("PaymentCheckout", sCols.Substring(2), sLog.Substring(5).Replace("'", "''"));
            return DTO.PaymentCheckout(drResult);
        }
        /// <summary>
        /// Delete returns the count that Utils.M reports. The stored row is loaded only so
        /// GetPaymentCheckoutForChange can run its checks; its value is not used afterwards.
        /// </summary>
        public async static Task<int> PaymentCheckoutD(PaymentCheckout PaymentCheckout)
        {
            await BusinessLogic.ValidateBeforePost(PaymentCheckout, Utils.CrudAction.Delete);
            string sLog = "";
            PaymentCheckout PaymentCheckoutOld = await CRUD.GetPaymentCheckoutForChange(PaymentCheckout);
            string strEntryID = PaymentCheckout.EntryID.ToString(CultureInfo.InvariantCulture);
            if(string.IsNullOrEmpty(strEntryID)) strEntryID = ""; 
            
            sLog=sLog + ",<br>[EntryID]" + strEntryID;

            int AffectedRow = await Utils.M("PaymentCheckout", sLog.Substring(5).Replace("'", "''"));
            return AffectedRow;
        }

        /// <summary>
        /// Reloads the row by EntryID and checks in order: exactly one row must come back, its
        /// SysRowVersion must equal the caller's, and when UpdatedBy differs from the stored
        /// CreatedBy the editor needs permission.
        /// </summary>
        private async static Task<PaymentCheckout> GetPaymentCheckoutForChange(PaymentCheckout PaymentCheckout)
        {
            List<PaymentCheckout> lstPaymentCheckout = await CRUD.PaymentCheckout(PaymentCheckout.EntryID);
            if (lstPaymentCheckout == null || lstPaymentCheckout.Count != 1) throw new Exception("The record was not found.");
            PaymentCheckout PaymentCheckoutOld = lstPaymentCheckout[0];
            if (PaymentCheckoutOld.SysRowVersion != PaymentCheckout.SysRowVersion) throw new Exception("The record was changed by another user.");

            // The permission branch runs only when UpdatedBy and the stored CreatedBy both have
            // values and differ. Editing your own row, or a row with no creator, skips it.
            if (PaymentCheckout.UpdatedBy.HasValue && PaymentCheckoutOld.CreatedBy.HasValue && PaymentCheckoutOld.CreatedBy.Value != PaymentCheckout.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config("WHERE UserDataFK=" + PaymentCheckout.UpdatedBy.Value.ToString() + " AND ConfigKey='AllowEditOthers'");
                // Any AllowEditOthers config row for the editor allows the change at once, before
                // the creator is looked up.
                if (lstConfig != null && lstConfig.Count > 0) return PaymentCheckoutOld;

                List<UserData> lstUserData = await DTO.UserData("EXEC UserData_Get @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @EntryID=" + PaymentCheckoutOld.CreatedBy.Value.ToString() + ", @PageIndex=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // Only an active, not deleted creator goes on to the dbo.CanEditUserRecords check.
                // If UserData_Get returns no such user, the change is allowed.
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    DataTable dtResult = await Utils.GetDTAsync("SELECT dbo.CanEditUserRecords(" + PaymentCheckout.UpdatedBy.Value.ToString() + ", " + PaymentCheckoutOld.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows, or a first cell of "0" all count as a refusal.
                    if (dtResult == null || dtResult.Rows.Count == 0 || dtResult.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }
            return PaymentCheckoutOld;
        }

        #endregion
    }
}
