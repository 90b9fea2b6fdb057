/*
 * Edits, deletes and reads payment request transaction rows. Edit and Delete first await
 * ValidateBeforePost and then GetForChange. GetForChange reloads the row by EntryID and throws on
 * a missing or duplicated row, a SysRowVersion mismatch or a failed rights check. Only after that
 * is SQL text assembled for Utils.K or Utils.M on the WsBrarerexApiPaymentRequestTrans table. Edit
 * sends only the columns whose formatted value differs from the stored copy. The read methods hand
 * their reader to DTO.WsBrarerexApiPaymentRequestTrans inside a using block, so the reader is
 * disposed once the list is built.
 */
using System; 
using System.Collections.Generic; 
using System.Data.SqlClient; 
using System.Web; 
using System.Web.Mvc; 
using System.Data; 
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		
		public static async Task<List<WsBrarerexApiPaymentRequestTrans>> Edit(WsBrarerexApiPaymentRequestTrans WsBrarerexApiPaymentRequestTransData)
		{
		    //Validate the before posting of data	
            await BusinessLogic.ValidateBeforePost(WsBrarerexApiPaymentRequestTransData, Utils.CrudAction.Edit);
            
            // sSQL gathers the key pairs and sValues the changed SET pairs. Both use a leading ",
            // " separator that is removed before the call.
            string sSQL = "";
            string sValues = "";
            string sData1 = "";
            string sData2 = "";

            // Loaded before any comparison, so a stale SysRowVersion or a failed rights check
            // throws before any SQL is built. The loaded copy is also the baseline each column is
            // compared against.
            WsBrarerexApiPaymentRequestTrans WsBrarerexApiPaymentRequestTransDataBeforeEdit = await GetForChange(WsBrarerexApiPaymentRequestTransData);			

                
            // EntryID goes into sSQL, not sValues, so it selects the row and is never itself
            // updated.
            sData1 = WsBrarerexApiPaymentRequestTransData.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
			sSQL = sSQL + ", EntryID = " + sData1;
            sData1 = WsBrarerexApiPaymentRequestTransData.WsBrarerexApiPaymentRequestFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            sData2 = WsBrarerexApiPaymentRequestTransDataBeforeEdit.WsBrarerexApiPaymentRequestFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
			// Each column is written only when its formatted new text differs from the stored
			// text; otherwise it is left out of the SET list.
			if (sData1 != sData2) sValues = sValues + ", WsBrarerexApiPaymentRequestFK = " + sData1;
            // Amount is formatted with the invariant culture, so a value such as 150.5 is never
            // written as 150,5 under a comma-decimal locale. Stored 150.5 against new 150.5 adds
            // nothing, while a new 200 adds an Amount assignment.
            sData1 = WsBrarerexApiPaymentRequestTransData.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            sData2 = WsBrarerexApiPaymentRequestTransDataBeforeEdit.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
			if (sData1 != sData2) sValues = sValues + ", Amount = " + sData1;
            // Dates are compared as ToDateString text, so any difference that the text does not
            // show is neither detected nor written.
            sData1 = WsBrarerexApiPaymentRequestTransData.PaymentDate.ToDateString().valNull();
            sData2 = WsBrarerexApiPaymentRequestTransDataBeforeEdit.PaymentDate.ToDateString().valNull();
			if (sData1 != sData2) sValues = sValues + ", PaymentDate = " + sData1;
            sData1 = WsBrarerexApiPaymentRequestTransData.Reference.valNull();
            sData2 = WsBrarerexApiPaymentRequestTransDataBeforeEdit.Reference.valNull();
			if (sData1 != sData2) sValues = sValues + ", Reference = " + sData1;
            sData1 = WsBrarerexApiPaymentRequestTransData.Remarks.valNull();
            sData2 = WsBrarerexApiPaymentRequestTransDataBeforeEdit.Remarks.valNull();
			if (sData1 != sData2) sValues = sValues + ", Remarks = " + sData1;
            sData1 = WsBrarerexApiPaymentRequestTransData.BeneficiaryCode.valNull();
            sData2 = WsBrarerexApiPaymentRequestTransDataBeforeEdit.BeneficiaryCode.valNull();
			if (sData1 != sData2) sValues = sValues + ", BeneficiaryCode = " + sData1;
            sData1 = WsBrarerexApiPaymentRequestTransData.BeneficiaryName.valNull();
            sData2 = WsBrarerexApiPaymentRequestTransDataBeforeEdit.BeneficiaryName.valNull();
			if (sData1 != sData2) sValues = sValues + ", BeneficiaryName = " + sData1;
            sData1 = WsBrarerexApiPaymentRequestTransData.BeneficiaryAcctNumber.valNull();
            sData2 = WsBrarerexApiPaymentRequestTransDataBeforeEdit.BeneficiaryAcctNumber.valNull();
			if (sData1 != sData2) sValues = sValues + ", BeneficiaryAcctNumber = " + sData1;
            sData1 = WsBrarerexApiPaymentRequestTransData.BeneficiaryBankCode.valNull();
            sData2 = WsBrarerexApiPaymentRequestTransDataBeforeEdit.BeneficiaryBankCode.valNull();
			if (sData1 != sData2) sValues = sValues + ", BeneficiaryBankCode = " + sData1;
            sData1 = WsBrarerexApiPaymentRequestTransData.ResponseDescription.valNull();
            sData2 = WsBrarerexApiPaymentRequestTransDataBeforeEdit.ResponseDescription.valNull();
			if (sData1 != sData2) sValues = sValues + ", ResponseDescription = " + sData1;
            sData1 = WsBrarerexApiPaymentRequestTransData.ResponseCode.valNull();
            sData2 = WsBrarerexApiPaymentRequestTransDataBeforeEdit.ResponseCode.valNull();
			if (sData1 != sData2) sValues = sValues + ", ResponseCode = " + sData1;
            sData1 = WsBrarerexApiPaymentRequestTransData.BeneficiaryFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            sData2 = WsBrarerexApiPaymentRequestTransDataBeforeEdit.BeneficiaryFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
			if (sData1 != sData2) sValues = sValues + ", BeneficiaryFK = " + sData1;
            // UpdatedBy uses ToString() without a culture and valNull with the true flag. For a
            // nullable id with no value, ToString yields an empty string before valNull.
            sData1 = WsBrarerexApiPaymentRequestTransData.UpdatedBy.ToString().valNull(true);
            sData2 = WsBrarerexApiPaymentRequestTransDataBeforeEdit.UpdatedBy.ToString().valNull(true);
			if (sData1 != sData2) sValues = sValues + ", UpdatedBy = " + sData1;
            sData1 = WsBrarerexApiPaymentRequestTransData.UpdatedOn.ToDateString().valNull();
            sData2 = WsBrarerexApiPaymentRequestTransDataBeforeEdit.UpdatedOn.ToDateString().valNull();
			if (sData1 != sData2) sValues = sValues + ", UpdatedOn = " + sData1;
            sData1 = WsBrarerexApiPaymentRequestTransData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            sData2 = WsBrarerexApiPaymentRequestTransDataBeforeEdit.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
			if (sData1 != sData2) sValues = sValues + ", IsDeleted = " + sData1;
            sData1 = WsBrarerexApiPaymentRequestTransData.PaymentStatusRef.valNull();
            sData2 = WsBrarerexApiPaymentRequestTransDataBeforeEdit.PaymentStatusRef.valNull();
			if (sData1 != sData2) sValues = sValues + ", PaymentStatusRef = " + sData1;

            // With no changes the method returns null instead of a list, which also stops
            // Substring(2) from throwing on an empty sValues.
            if (sValues == "") return null;

            // The key text has its leading ", " cut and any remaining ", " turned into AND. With
            // the single EntryID pair, ", EntryID = 5" becomes "EntryID = 5". The list is built
            // inside the using block, so it is complete before the reader is disposed.
            using (SqlDataReader oSqlDataReader = await Utils.K("WsBrarerexApiPaymentRequestTrans", sValues.Substring(2), sSQL.Substring(2).Replace(", ", " AND ")))
            return  DTO.WsBrarerexApiPaymentRequestTrans(oSqlDataReader);
		}

		
        /// <summary>
        /// Runs the same validation and GetForChange checks as Edit, then passes the table name and
        /// an EntryID condition to Utils.M and returns its integer result.
        /// </summary>
        public static async Task<int> Delete(WsBrarerexApiPaymentRequestTrans WsBrarerexApiPaymentRequestTransData)
        {
		    //Validate the before posting of data	
            await BusinessLogic.ValidateBeforePost(WsBrarerexApiPaymentRequestTransData, Utils.CrudAction.Delete);
            
            string sSQL = "";
            string sIDFK = "";

            // Called for its checks: it throws on a missing row, a changed SysRowVersion or a
            // failed rights check, and that stops the delete.
            WsBrarerexApiPaymentRequestTrans WsBrarerexApiPaymentRequestTransDataBeforeDelete = await GetForChange(WsBrarerexApiPaymentRequestTransData);			

			sIDFK = WsBrarerexApiPaymentRequestTransData.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(sIDFK)) sIDFK = "NULL";
			sSQL = sSQL + ", " + "EntryID" + " = " + sIDFK;				

            // Uses the same cut and AND join as Edit, leaving EntryID = <id> as the condition.
            return await Utils.M("WsBrarerexApiPaymentRequestTrans", sSQL.Substring(2).Replace(", ", " AND "));
        }

        /// <summary>
        /// Returns the stored copy for Edit and Delete to compare against, after requiring exactly
        /// one row and an equal SysRowVersion. Rights are checked only when UpdatedBy is set and
        /// differs from the stored CreatedBy. Config rows for the updater allow the change at once.
        /// Otherwise, if the creator's first UserData entry is active and not deleted, GetDTAsync
        /// must return a first cell with text.
        /// </summary>
        private static async Task<WsBrarerexApiPaymentRequestTrans> GetForChange(WsBrarerexApiPaymentRequestTrans WsBrarerexApiPaymentRequestTransData)
        {
            List<WsBrarerexApiPaymentRequestTrans> lstCurrent = await WsBrarerexApiPaymentRequestTrans(WsBrarerexApiPaymentRequestTransData.EntryID);
            if (lstCurrent == null || lstCurrent.Count != 1) throw new Exception("");

            WsBrarerexApiPaymentRequestTrans oCurrent = lstCurrent[0];
            if (oCurrent.SysRowVersion != WsBrarerexApiPaymentRequestTransData.SysRowVersion) throw new Exception("");

            if (WsBrarerexApiPaymentRequestTransData.UpdatedBy.HasValue && oCurrent.CreatedBy.HasValue && oCurrent.CreatedBy.Value != WsBrarerexApiPaymentRequestTransData.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config("" + WsBrarerexApiPaymentRequestTransData.UpdatedBy.Value.ToString() + "");
                if (lstConfig != null && lstConfig.Count > 0) return oCurrent;

                List<UserData> lstUserData = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "" + oCurrent.CreatedBy.Value.ToString() + "" + "1" + "" + "1");
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    DataTable dtAccess = await Utils.GetDTAsync("" + WsBrarerexApiPaymentRequestTransData.UpdatedBy.Value.ToString() + "" + oCurrent.CreatedBy.Value.ToString() + "", false, "", "");
                    // A null table, no rows, or a first cell with empty text refuses the change. A
                    // database NULL also fails, since DBNull.ToString returns an empty string. If
                    // the creator's user entry is missing or inactive, this query is skipped and
                    // the row is returned.
                    if (dtAccess == null || dtAccess.Rows.Count == 0 || dtAccess.Rows[0][0].ToString() == "") throw new Exception("");
                }
            }

            return oCurrent;
        }
		
        public static async Task<List<WsBrarerexApiPaymentRequestTrans>> WsBrarerexApiPaymentRequestTrans(int ID)
        {
            // ID is formatted with the invariant culture and appended to the text passed to
            // Utils.V. The reader is disposed after the list is mapped.
            using (SqlDataReader oSqlDataReader = await ErpWeb.Services.MyCode.Utils.V("WsBrarerexApiPaymentRequestTrans_Get | EntryID = " + ID.ToString(System.Globalization.CultureInfo.InvariantCulture)))
                return DTO.WsBrarerexApiPaymentRequestTrans(oSqlDataReader);
        }
		
        public static async Task<List<WsBrarerexApiPaymentRequestTrans>> WsBrarerexApiPaymentRequestTrans()
        {
            // Uses fixed arguments for ALL: an empty search, page 1 and a page size of 25.
            using (SqlDataReader oSqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsBrarerexApiPaymentRequestTrans.ALL("",1,25)))
                return DTO.WsBrarerexApiPaymentRequestTrans(oSqlDataReader);
        }

        /// <summary>
        /// ID must be the word NULL in any letter case or a whole number, and Code must be NULL or
        /// at most 50 characters; anything else throws before any query text is built. For example,
        /// ID 12 with Code AB1 passes, while ID 12a throws. Code must be non-null, because a null
        /// Code reaches Code.Length.
        /// </summary>
        public static async Task<List<WsBrarerexApiPaymentRequestTrans>> WsBrarerexApiPaymentRequestTransLookup(string ID, string Code)
        {
            int iID;
            if (!string.Equals(ID, "NULL", StringComparison.OrdinalIgnoreCase) && !int.TryParse(ID, out iID)) throw new Exception("");
            if (!string.Equals(Code, "NULL", StringComparison.OrdinalIgnoreCase) && Code.Length > 50) throw new Exception("");

            // Code passes through Utils.SingleQuotesExceptNull before it is joined to the ID text.
            using (SqlDataReader oSqlDataReader = await ErpWeb.Services.MyCode.Utils.V("" + ID + "" + Utils.SingleQuotesExceptNull(Code)))
                return DTO.WsBrarerexApiPaymentRequestTrans(oSqlDataReader);
        }

		
        /// <summary>
        /// WhereSQL is passed as the first ALL argument, where the other methods pass their search
        /// text. PageNo and PageSize are passed through unchanged.
        /// </summary>
        public static async Task<List<WsBrarerexApiPaymentRequestTrans>> WsBrarerexApiPaymentRequestTransPaging(string WhereSQL, int PageNo, int PageSize)
        {
            using (SqlDataReader oSqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsBrarerexApiPaymentRequestTrans.ALL(WhereSQL,PageNo,PageSize)))
                return DTO.WsBrarerexApiPaymentRequestTrans(oSqlDataReader);
        }
    }
}
