/*
 * Reads TaxAuditTeamStaff records and creates, updates and deletes TaxAuthority records, all as
 * SQL text run through Utils and mapped through DTO. The staff reads either execute
 * flp_TaxAuditTeamStaff with checked arguments or extend the query from TaxAuditTeamStaff.ALL with
 * paging and an optional filter that IsFilterCondition must accept. Each TaxAuthority write first
 * awaits BusinessLogic.ValidateBeforePost. U and D then load the stored record with GetForEdit, so
 * its exceptions stop the write. C hands column, value, assignment and match strings to Utils.I, U
 * sends only changed fields to Utils.K, and D sends the key to Utils.M.
 */
using System ;
using System.IO ;
using System.Collections.Generic ;
using System.Web ;
using System.Web.Mvc ;
using System.Data.SqlClient ;
using System.Web.UI.WebControls ;
using System.Threading.Tasks ;
using System.Globalization ;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils ;

namespace ErpWeb.Services.Models
{
   public partial class CRUD
   {

      #region TaxAuditTeamStaff

      /// <summary>
      /// Retrieve List of records for TaxAuditTeamStaff
      /// </summary>
      /// <param name="EntryID"></param>
      /// <returns></returns>
      public static async Task<List<TaxAuditTeamStaff>> TaxAuditTeamStaff ( int EntryID )
      {
         // Runs flp_TaxAuditTeamStaff with the id as its single argument and maps every row
         // returned.
         List<TaxAuditTeamStaff> lstTaxAuditTeamStaff = new List<TaxAuditTeamStaff>();

         SqlDataReader dr = await Utils.V(@"EXEC flp_TaxAuditTeamStaff " + EntryID.ToString(CultureInfo.InvariantCulture)); 
         
         lstTaxAuditTeamStaff = DTO.TaxAuditTeamStaff(dr);          

         return lstTaxAuditTeamStaff;
      }

      /// <summary>
      /// Retrieve List of records for TaxAuditTeamStaff
      /// </summary>
      /// <param name="EntryID"></param>
      /// <param name="EntryRef"></param>
      /// <param name="EntryDate"></param>
      /// <returns></returns>
      public static async Task<List<TaxAuditTeamStaff>> TaxAuditTeamStaff ( string EntryID, string EntryRef, string EntryDate ) 
      {
         List<TaxAuditTeamStaff> lstTaxAuditTeamStaff = new List<TaxAuditTeamStaff>();

         // Each argument must be "all" in any letter case or parse as an int (a date for
         // EntryDate), or the method throws before any query runs; a null argument throws at
         // ToLower. For ("ALL", "17", "all") every check passes and the command becomes "EXEC
         // flp_TaxAuditTeamStaff ALL, 17, all", with each text passed on as given.
         if ( EntryID.ToLower() != "all" && ! int.TryParse(EntryID, out int n) )
         {
            throw new Exception("EntryID is requested and it was not provided");
         }
           
         if ( EntryRef.ToLower() != "all" && ! int.TryParse(EntryRef, out n) )
         {
            throw new Exception("EntryRef is requested and it was not provided");
         }
           
         if ( EntryDate.ToLower() != "all" && ! DateTime.TryParse(EntryDate, out DateTime d) )
         {
            throw new Exception("EntryDate is requested and it was not provided");
         }                 
                    
         SqlDataReader dr = await Utils.V(@"EXEC flp_TaxAuditTeamStaff " + EntryID + @", " + EntryRef + @", " + EntryDate + @""); 
            
         lstTaxAuditTeamStaff = DTO.TaxAuditTeamStaff(dr);          

         return lstTaxAuditTeamStaff;
      }

      /// <summary>
      /// Get all records with offset pagination
      /// </summary>
      /// <param name="xColumn"></param>
      /// <param name="nextModifier"></param>
      /// <param name="recordsToRetrieve"></param>
      /// <returns></returns>
      public static async Task<List<TaxAuditTeamStaff>> TaxAuditTeamStaff ( string xColumn, int nextModifier, int recordsToRetrieve )
      {
         List<TaxAuditTeamStaff> lstTaxAuditTeamStaff = new List<TaxAuditTeamStaff>();

         // xColumn and both ints go straight to TaxAuditTeamStaff.ALL, which builds the query
         // text.
         SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxAuditTeamStaff.ALL( xColumn, nextModifier, recordsToRetrieve ) ); 
         
         lstTaxAuditTeamStaff = DTO.TaxAuditTeamStaff(dr);          

         return lstTaxAuditTeamStaff;
      }

      /// <summary>
      /// Retrieve List of records for TaxAuditTeamStaff
      /// </summary>
      /// <param name="xColumn"></param>
      /// <param name="xOp"></param>
      /// <param name="orderBy"></param>
      /// <param name="nextModifier"></param>
      /// <param name="recordsToRetrieve"></param>
      /// <returns></returns>
      public static async Task<List<TaxAuditTeamStaff>> TaxAuditTeamStaff (string xColumn, string xOp, int orderBy, int nextModifier, int recordsToRetrieve)
      {
          // xOp must pass IsFilterCondition first; it is then joined after ALL's text with AND.
          // orderBy becomes an integer ORDER BY, which SQL Server reads as a column position, so 2
          // sorts by the second selected column.
          if (!IsFilterCondition(xOp)) throw new Exception("Invalid filter");
         List<TaxAuditTeamStaff> lstTaxAuditTeamStaff = new List<TaxAuditTeamStaff>();

         SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxAuditTeamStaff.ALL( xColumn, nextModifier, recordsToRetrieve ) + @" AND " + xOp + @" ORDER BY " + orderBy.ToString(CultureInfo.InvariantCulture)); 
            
         lstTaxAuditTeamStaff = DTO.TaxAuditTeamStaff(dr);          

         return lstTaxAuditTeamStaff;
      }

      /// <summary>
      /// Get all records with offset pagination and an extra condition
      /// </summary>
      /// <param name="xColumn"></param>
      /// <param name="nextModifier"></param>
      /// <param name="recordsToRetrieve"></param>
      /// <param name="xOp"></param>
      /// <returns></returns>
      public static async Task<List<TaxAuditTeamStaff>> TaxAuditTeamStaff ( string xColumn, int nextModifier, int recordsToRetrieve, string xOp )
      {
         // After the same IsFilterCondition check, xOp is appended with no joining word, so its
         // own text has to begin with whatever connects it to ALL's query.
         if (!IsFilterCondition(xOp)) throw new System.Exception("Invalid filter");
         List<TaxAuditTeamStaff> lstTaxAuditTeamStaff = new List<TaxAuditTeamStaff>();

         SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxAuditTeamStaff.ALL( xColumn, nextModifier, recordsToRetrieve ) + xOp ); 
         
         lstTaxAuditTeamStaff = DTO.TaxAuditTeamStaff(dr);          

         return lstTaxAuditTeamStaff;
      }

      #endregion

      #region TaxAuthority

      /// <summary>
      /// Insert new/create record for TaxAuthority
      /// </summary>
      /// <param name="pTaxAuthorityObj"></param>
      /// <returns></returns>
      public static async Task<List<TaxAuthority>> C ( TaxAuthority pTaxAuthorityObj )
      {
         // validate to ensure no vital data is missing before proceeding ...
         await BusinessLogic.ValidateBeforePost(pTaxAuthorityObj, Utils.CrudAction.Create );

         // Five strings grow in step: cFW is the column list, cF the values, cFV2 the column =
         // value assignments, and cFV the OR-joined match on name, country, state and town. Each
         // piece starts with " , " or " OR ", which the trims at the call remove from the first
         // one.
         string cF, cFV, cFW, cFV1, cFV2 ;
         cF = ""; cFV = ""; cFW = ""; cFV1 = ""; cFV2 = "" ; 

         cFV1 = valNull(pTaxAuthorityObj.TaxAuthorityName);
         cFV += " OR TaxAuthorityName = " + cFV1 ; 
         cFW += " , TaxAuthorityName" ; 
         cF += " , " + cFV1 ; 
         cFV2 += " , TaxAuthorityName = " + cFV1 ;

         cFV1 = valNull(pTaxAuthorityObj.AddressCountryFK.ToString(CultureInfo.InvariantCulture), true);
         cFV += " OR AddressCountryFK = " + cFV1 ; 
         cFW += " , AddressCountryFK" ; 
         cF += " , " + cFV1 ; 
         cFV2 += " , AddressCountryFK = " + cFV1 ;

         cFV1 = valNull(pTaxAuthorityObj.AddressStateFK.ToString(), true);
         cFV += " OR AddressStateFK = " + cFV1 ; 
         cFW += " , AddressStateFK" ; 
         cF += " , " + cFV1 ; 
         cFV2 += " , AddressStateFK = " + cFV1 ;

         cFV1 = valNull(pTaxAuthorityObj.AddressTownFK.ToString(), true);
         cFV += " OR AddressTownFK = " + cFV1 ; 
         cFW += " , AddressTownFK" ; 
         cF += " , " + cFV1 ; 
         cFV2 += " , AddressTownFK = " + cFV1 ;

         // Fields from CreatedBy on are left out of cFV, so the match condition tests only the
         // four fields above.
         cFV1 = valNull(pTaxAuthorityObj.CreatedBy.ToString(), true);
         cFW += " , CreatedBy" ; 
         cF += " , " + cFV1 ; 
         cFV2 += " , CreatedBy = " + cFV1 ;

         cFV1 = valNull(ToDateString(pTaxAuthorityObj.CreatedOn));
         cFW += " , CreatedOn" ; 
         cF += " , " + cFV1 ; 
         cFV2 += " , CreatedOn = " + cFV1 ;

         // UpdatedBy and UpdatedOn are written as NULL and IsDeleted as 0, whatever the object
         // holds.
         cFV1 = "NULL";
         cFW += " , UpdatedBy" ; 
         cF += " , " + cFV1 ; 
         cFV2 += " , UpdatedBy = " + cFV1 ;

         cFV1 = "NULL";
         cFW += " , UpdatedOn" ; 
         cF += " , " + cFV1 ; 
         cFV2 += " , UpdatedOn = " + cFV1 ;

         cFV1 = "0";
         cFW += " , IsDeleted" ; 
         cF += " , " + cFV1 ; 
         cFV2 += " , IsDeleted = " + cFV1 ;

         // CorporateFK follows the audit fields, so it is the last column, value and assignment in
         // each list.
         cFV1 = valNull(pTaxAuthorityObj.CorporateFK.ToString(), true);
         cFW += " , CorporateFK" ; 
         cF += " , " + cFV1 ; 
         cFV2 += " , CorporateFK = " + cFV1 ;

         // Substring(2) trims the leading " ," so " , TaxAuthorityName , AddressCountryFK" becomes
         // " TaxAuthorityName , AddressCountryFK". Substring(4) trims " OR " from the first match
         // term, leaving "TaxAuthorityName = ... OR AddressCountryFK = ...". Utils.I receives
         // table, columns, values, assignments and condition in that order.
         SqlDataReader dr = await Utils.I( 
                  @"TaxAuthority", cFW.Substring(2), cF.Substring(2), cFV2.Substring(2), cFV.Substring(4).Replace(" AND ", " OR "));
        
         List<TaxAuthority> lstTaxAuthority = DTO.TaxAuthority(dr);          

         return lstTaxAuthority;
      }

      /// <summary>
      /// Update record for TaxAuthority
      /// </summary>
      /// <param name="pTaxAuthorityObj"></param>
      /// <returns></returns>
      public static async Task<List<TaxAuthority>> U ( TaxAuthority pTaxAuthorityObj )
      {
         // validate to ensure no vital data is missing before proceeding ...
         await BusinessLogic.ValidateBeforePost(pTaxAuthorityObj, Utils.CrudAction.Edit );

         string cF, cFV, cFV1, cFV2 ;
         cF = ""; cFV = ""; cFV1 = ""; cFV2 = "" ; 
         
         // GetForEdit loads the stored record that serves as the old values; if it throws, no
         // update is built.
         TaxAuthority lTaxAuthority = await CRUD.GetForEdit (pTaxAuthorityObj) ;            
         TaxAuthority cTaxAuthority = lTaxAuthority ;
         lTaxAuthority = null ;

         // cF holds only the key, " AND EntryID = " plus the id; for id 5 the trim at the call
         // leaves "EntryID = 5".
         cFV1 = valNull(pTaxAuthorityObj.EntryID.ToString(CultureInfo.InvariantCulture), true);
         cF += " AND EntryID = " + cFV1 ; 

         // Each field is compared through valNull on both sides, and only a difference adds " ,
         // Column = new value" to cFV. CreatedBy and CreatedOn are never compared, so this method
         // never writes them.
         cFV1 = valNull(pTaxAuthorityObj.TaxAuthorityName) ; 
         cFV2 = valNull(cTaxAuthority.TaxAuthorityName) ;
         if ( cFV1 != cFV2 ) cFV += " , TaxAuthorityName = " + cFV1 ;

         cFV1 = valNull(pTaxAuthorityObj.AddressCountryFK.ToString(CultureInfo.InvariantCulture), true); 
         cFV2 = valNull(cTaxAuthority.AddressCountryFK.ToString(CultureInfo.InvariantCulture), true);
         if ( cFV1 != cFV2 ) cFV += " , AddressCountryFK = " + cFV1 ;

         cFV1 = valNull(pTaxAuthorityObj.AddressStateFK.ToString(), true); 
         cFV2 = valNull(cTaxAuthority.AddressStateFK.ToString(), true);
         if ( cFV1 != cFV2 ) cFV += " , AddressStateFK = " + cFV1 ;

         cFV1 = valNull(pTaxAuthorityObj.AddressTownFK.ToString(), true); 
         cFV2 = valNull(cTaxAuthority.AddressTownFK.ToString(), true);
         if ( cFV1 != cFV2 ) cFV += " , AddressTownFK = " + cFV1 ;

         cFV1 = valNull(pTaxAuthorityObj.UpdatedBy.ToString(), true); 
         cFV2 = valNull(cTaxAuthority.UpdatedBy.ToString(), true);
         if ( cFV1 != cFV2 ) cFV += " , UpdatedBy = " + cFV1 ;

         cFV1 = valNull(ToDateString(pTaxAuthorityObj.UpdatedOn));
         cFV2 = valNull(ToDateString(cTaxAuthority.UpdatedOn));
         if ( cFV1 != cFV2 ) cFV += " , UpdatedOn = " + cFV1 ;

         cFV1 = valNull(pTaxAuthorityObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true); 
         cFV2 = valNull(cTaxAuthority.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
         if ( cFV1 != cFV2 ) cFV += " , IsDeleted = " + cFV1 ;

         cFV1 = valNull(pTaxAuthorityObj.CorporateFK.ToString(), true); 
         cFV2 = valNull(cTaxAuthority.CorporateFK.ToString(), true);
         if ( cFV1 != cFV2 ) cFV += " , CorporateFK = " + cFV1 ;

         // With no changed field this returns null and calls nothing, so callers get null rather
         // than a list.
         if ( cFV == "" )
         {
            return null;
         }

         // Substring(2) strips the " ," before the first assignment, so " , AddressTownFK = X"
         // goes out as " AddressTownFK = X"; Utils.K gets table, assignments and key.
         SqlDataReader dr = await Utils.K(
               @"TaxAuthority", cFV.Substring(2), cF.Substring(5).Replace(" AND ", " OR "));

         List<TaxAuthority> lstTaxAuthority = DTO.TaxAuthority(dr);          

         return lstTaxAuthority;
      }

      /// <summary>
      /// Delete record for TaxAuthority
      /// </summary>
      /// <param name="pTaxAuthorityObj"></param>
      /// <returns></returns>
      public static async Task<int> D ( TaxAuthority pTaxAuthorityObj )
      {
         // validate to ensure no vital data is missing before proceeding ...
         await BusinessLogic.ValidateBeforePost(pTaxAuthorityObj, Utils.CrudAction.Delete );

         string cF, cEntryIDV1 ; 
         cF = ""; cEntryIDV1 = "" ;

         // GetForEdit runs before the key is built, so whatever it throws stops the delete.
         TaxAuthority lTaxAuthority = await CRUD.GetForEdit(pTaxAuthorityObj);
         TaxAuthority cTaxAuthority = lTaxAuthority ;
         lTaxAuthority = null ;

         cEntryIDV1 = pTaxAuthorityObj.EntryID.ToString(CultureInfo.InvariantCulture);
         if ( string.IsNullOrEmpty(cEntryIDV1) )
         { cEntryIDV1 = @"0" ; }
         // For id 5, cF is " AND EntryID = 5" and Substring(5) passes "EntryID = 5" to Utils.M,
         // whose int result is returned unchanged.
         cF += " AND EntryID = " + cEntryIDV1 ;

         int dr = await Utils.M(
            @"TaxAuthority", cF.Substring(5).Replace(" AND ", " OR "));

         return dr;
      }

      #endregion
   }
}
