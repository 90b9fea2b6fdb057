/*
 * Reads, filters and deletes InvoiceRequestProcessingAction rows. It builds SQL text, runs it
 * through Utils.V or Utils.M, and maps each reader into a list with
 * DTO.InvoiceRequestProcessingAction. Delete runs BusinessLogic.ValidateBeforePost and then
 * CheckAccess before sending its statement. CheckAccess reloads the row by EntryID and compares
 * SysRowVersion, and when the editor is not the creator it checks admin status, a user listing and
 * the CreateProforma flag. InvoiceRequestQuotesByUserAccess joins creator data and lets
 * UserAccess.GetWhereStr append access filtering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Data;
using Newtonsoft.Json.Linq;
using System.Globalization;
using System.Net.Http;
using Newtonsoft.Json.Converters;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

       
          /// <summary>
          /// Returns whatever Utils.M returns for the delete statement. An exception from
          /// validation or CheckAccess stops the method before any SQL is sent.
          /// </summary>
          public static async Task<int> Delete(InvoiceRequestProcessingAction A)
          {
                await BusinessLogic.ValidateBeforePost(A, Utils.CrudAction.Delete);

                string Q = "";

                string B = "";

                // CheckAccess throws when the row is missing, stale or not permitted for the
                // editor, so reaching the next step means all its checks passed.
                InvoiceRequestProcessingAction C = await CheckAccess(A);

                B = A.EntryID.ToString(CultureInfo.InvariantCulture);

                if(string.IsNullOrEmpty(B))
                {
                    B = "null";
                }

                // For EntryID 15 this gives " delete from InvoiceRequestProcessingAction where
                // EntryID in ( 15 )", with a leading space.
                Q += " delete from InvoiceRequestProcessingAction where EntryID in ( " + B + " )";

                // Substring(1) drops the leading space left by the += above. Replace only changes
                // the exact text " in ()" into " = 0".
                return await Utils.M("<erp-connection-string>", Q.Substring(1).Replace(" in ()", " = 0"));
          }



    /// <summary>
    /// Returns the stored row loaded by EntryID when every check passes.
    /// </summary>
    public static async Task<InvoiceRequestProcessingAction> CheckAccess(InvoiceRequestProcessingAction A)
    {
               List<InvoiceRequestProcessingAction> B = await InvoiceRequestProcessingAction(A.EntryID);
               // Zero matching rows and more than one matching row are both treated as not found.
               if(B == null || B.Count != 1)
               {
                   throw new Exception("سطری یافت نشد");
               }

                InvoiceRequestProcessingAction C = B[0];

                // The caller's SysRowVersion must equal the stored one, so an edit made from an
                // older read of the row is rejected.
                if(C.SysRowVersion != A.SysRowVersion)
                {
                    throw new Exception("خطای اطلاعات قدیمی و جدید");
                }

                // The permission checks run only when UpdatedBy and CreatedBy are both set and
                // differ. A creator acting on their own row passes straight through.
                if(A.UpdatedBy.HasValue && C.CreatedBy.HasValue && C.CreatedBy.Value != A.UpdatedBy.Value)
                {
                     // Any returned row means UpdatedBy is a system admin, and the remaining
                     // checks are skipped.
                     List<Config> D = await DTO.Config("SELECT IsSystemAdmin FROM UserData WHERE EntryID = " + A.UpdatedBy.Value.ToString() + " AND IsSystemAdmin = 1");

                     if(D == null || D.Count == 0)
                     {
                             // Session values fall back to the text "null" when missing. The
                             // creator's id is passed as @ExceptEntryID.
                             List<UserData> E = await DTO.UserData("USP_L_UserData @Top = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @ExceptEntryID = " + C.CreatedBy.Value.ToString() + ", @ParentEntryID =  " + 1.ToString() + ", @Status = " + 1.ToString());
                             
                             // The CreateProforma flag is required only when the first returned
                             // user is active and not deleted. An empty result lets the call
                             // through.
                             if(E != null && E.Count > 0 && E[0].IsActive && !E[0].IsDeleted)
                             {
                                    DataTable F = await Utils.GetDTAsync("SELECT CreateProforma FROM UserData WHERE EntryID = " + A.UpdatedBy.Value.ToString() + " AND CreateProforma = 1");
                           
                                    if(F == null || F.Rows.Count <= 0)
                                    {
                                        throw new Exception("شما به اقدام مربوطه دسترسی ندارید");
                                    }
                           
                                    F = null;
                             }     

                        E = null;
                      
                     }

                    D = null;
                }

                return C;
                  

 
    }




            

    public static async Task<List<InvoiceRequestProcessingAction>> InvoiceRequestProcessingAction()
    {    
            // Fetches the default page with empty filter text.
            SqlDataReader A = await Utils.V(Models.InvoiceRequestProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.InvoiceRequestProcessingAction(A);
    }

    public static async Task<List<InvoiceRequestProcessingAction>> InvoiceRequestProcessingAction(int A)
    {    
            // EntryID is formatted with the invariant culture, so the filter is a plain integer
            // literal.
            SqlDataReader B = await Utils.V(@"SELECT * FROM InvoiceRequestProcessingAction WHERE EntryID = " + A.ToString(CultureInfo.InvariantCulture));

            return DTO.InvoiceRequestProcessingAction(B);
    }
     
     public static async Task<List<InvoiceRequestProcessingAction>> InvoiceRequestProcessingAction(string A, string B, string C)
    {
            // Each argument must be "null" in any letter case, which becomes IS NULL, or parse as
            // int; otherwise the exception names the column. For example, "12", "NULL", "3" gives
            // InvoiceRequestEntryID = 12 AND ProcessingManEntryID IS NULL AND ActionID = 3.
            if(A.ToLower() != "null" && !int.TryParse(A, out int p)) 
            {
                throw new Exception("مقدار ورودی با فرمت عددی وارد نشده است » InvoiceRequestEntryID");
            }
          
            if(B.ToLower() != "null" && !int.TryParse(B, out p)) 
            {
                throw new Exception("مقدار ورودی با فرمت عددی وارد نشده است » ProcessingManEntryID");
            }

            if(C.ToLower() != "null" && !int.TryParse(C, out p)) 
            {
                throw new Exception("مقدار ورودی با فرمت عددی وارد نشده است » ActionID");
            }

            SqlDataReader D = await Utils.V(@"SELECT * FROM InvoiceRequestProcessingAction WHERE InvoiceRequestEntryID" + (A.ToLower() == "null" ? " IS NULL" : " = " + A) + @" AND ProcessingManEntryID" + (B.ToLower() == "null" ? " IS NULL" : " = " + B) + @" AND ActionID" + (C.ToLower() == "null" ? " IS NULL" : " = " + C));

            return DTO.InvoiceRequestProcessingAction(D);
    }


     public static async Task<List<InvoiceRequestProcessingAction>> InvoiceRequestProcessingAction(string A, int B, int C)
    {    
            // Passes filter text, page number and page size, in that order, to ALL.
            SqlDataReader D = await Utils.V(Models.InvoiceRequestProcessingAction.ALL(A, B, C));

            return DTO.InvoiceRequestProcessingAction(D);
    }



    public static async Task<List<InvoiceRequestProcessingAction>> InvoiceRequestProcessingAction(string A, string B, int C, int D, int E)
    {    
            // Trims the entries and keeps only those that parse as int, so " 4, x,7 " becomes
            // "4,7". A null input yields an empty list.
            B = string.Join(",", (B ?? "").Split(',').Select(x => x.Trim()).Where(x => int.TryParse(x, out int q)));

            SqlDataReader F = await Utils.V(Models.InvoiceRequestProcessingAction.ALL(A, D, E) + " AND InvoiceRequestEntryID IN (" + B + ") AND ActionID = " + C.ToString(CultureInfo.InvariantCulture));

            return DTO.InvoiceRequestProcessingAction(F);
    }


     public static async Task<List<InvoiceRequestProcessingAction>> InvoiceRequestProcessingAction(string A, int B, int C, string D)
    {    
            // D is checked by IsFilterCondition before it is appended to the text from ALL.
            if (!IsFilterCondition(D)) throw new Exception("Invalid filter");
            SqlDataReader E = await Utils.V(Models.InvoiceRequestProcessingAction.ALL(A, B, C) + D);

            return DTO.InvoiceRequestProcessingAction(E);
    }




    public static async Task<List<InvoiceRequestQuotes>> InvoiceRequestQuotesByUserAccess(InvoiceRequestQuotes A)
    {
               string B = " left join UsersExtended ON InvoiceRequestQuotes.CreatedBy = UsersExtended.EntryID";

               // Each quote is joined to its creator's UsersExtended fields, and Expr_1 is the
               // constant 0.
               string C = @"SELECT InvoiceRequestQuotes.*," + UsersExtended.ALLFields + ", Expr_1 = 0" + @" 
                         FROM InvoiceRequestQuotes " + B;

               string D = " left join InvoiceRequestQuoteItemUser_UserAccess ON InvoiceRequestQuotes.EntryID = InvoiceRequestQuoteItemUser_UserAccess.InvoiceRequestQuoteItemEntryID ";
           		 string E = " AND InvoiceRequestQuoteItemUser_UserAccess.CreatedBy = ";

               // Gets the access filter text from the base query, the access join, the creator
               // condition prefix, the WhereAnd mode and 3, then appends it to the query.
               string F = UserAccess.GetWhereStr(C, D, E, UserAccess.WhereMode.WhereAnd, 3);

               C = C + F;

               SqlDataReader G = await Utils.V(C);

               return DTO.InvoiceRequestQuotes(G);
   }
   
    }

}
