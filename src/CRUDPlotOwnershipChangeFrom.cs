/*
 * Reads, inserts, updates and deletes PlotOwnershipChangeFrom rows by building SQL text and
 * running it through the Utils helpers: V for queries that return a reader, M for statements that
 * return an integer, and K for the update. Every read or update result is passed to
 * DTO.PlotOwnershipChangeFrom, which turns the reader into a list. Add, Edit and Delete first
 * await BusinessLogic.ValidateBeforePost with the matching CrudAction, so validation runs before
 * any SQL is built. Each method catches any exception and throws it again, so callers see the
 * failure from validation or the database call directly.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.Web.Mvc;
using Newtonsoft.Json;

using System.Security.Principal;
using System.Linq;




namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        

        #region Get
        
        
        
        /// <summary>
        /// Loads the rows for one EntryID by building the query text with DB.SelectSQL, which takes
        /// the column list, the table and the WHERE text. The key is an int, so only digits and a
        /// possible minus sign reach the SQL. The filter is on EntryID alone, so rows marked
        /// deleted are returned as well.
        /// </summary>
        public static async Task<List<PlotOwnershipChangeFrom>> GetPlotOwnershipChangeFrom(int EntryID)
        {
            try
            {
               // The SelectSQL arguments are padded with spaces so the pieces stay separated when
               // they are joined into one statement.
               SqlDataReader dr = await Utils.V(DB.SelectSQL(" * " , " PlotOwnershipChangeFrom " , " EntryID = " + EntryID.ToString() + "" ));

                return DTO.PlotOwnershipChangeFrom(dr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }   
        
        
        
        #endregion
        
        
        #region Add


        
        /// <summary>
        /// Inserts one record and returns the same object with EntryID set to the key produced by
        /// the database. The value list must follow the table's column order, because the values
        /// are passed by position and not by column name.
        /// </summary>
        public static async Task<PlotOwnershipChangeFrom> AddPlotOwnershipChangeFrom(PlotOwnershipChangeFrom _PlotOwnershipChangeFrom)
        {
            try
            {
           // Validation must come first: if it throws, no SQL is built or sent.
           await BusinessLogic.ValidateBeforePost(_PlotOwnershipChangeFrom, Utils.CrudAction.New);

            
            
            // The creator is recorded as the user posting the change, so callers only need to fill
            // UpdatedBy.
            _PlotOwnershipChangeFrom.CreatedBy = _PlotOwnershipChangeFrom.UpdatedBy;

            // Each value is formatted with the invariant culture, so decimals and dates do not
            // pick up the server's locale. When the formatted text is empty, the key and size
            // columns fall back to '1', the flags IsActive and Undone fall back to '0', and the
            // text columns fall back to SQL null. Only text columns go through EscapeSqlLiteral.
            // The final '0' is the last positional value, and the whole insert is wrapped in BEGIN
            // TRAN ... COMMIT so it runs as one batch.
            string sqlupd = $"BEGIN TRAN " + DB.InsertSQLWithIdentityReturn($" PlotOwnershipChangeFrom ", 
                                                                        $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.EntryID).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? $"'1'" : $"'{((_PlotOwnershipChangeFrom.EntryID).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.LandAcquisitionID).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? $"'1'" : $"'{((_PlotOwnershipChangeFrom.LandAcquisitionID).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.BlockID).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? $"'1'" : $"'{((_PlotOwnershipChangeFrom.BlockID).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.PlotNo).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? $"'1'" : $"'{EscapeSqlLiteral((_PlotOwnershipChangeFrom.PlotNo).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.TotalSizeSQF).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? $"'1'" : $"'{((_PlotOwnershipChangeFrom.TotalSizeSQF).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.CurrentPlotOwnerPhone1).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? "null" : $"'{EscapeSqlLiteral((_PlotOwnershipChangeFrom.CurrentPlotOwnerPhone1).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.CurrentPlotOwnerPhone2).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? "null" : $"'{EscapeSqlLiteral((_PlotOwnershipChangeFrom.CurrentPlotOwnerPhone2).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.CurrentPlotOwnerEmail).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? "null" : $"'{EscapeSqlLiteral((_PlotOwnershipChangeFrom.CurrentPlotOwnerEmail).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.CurrentPlotOwnerName).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? "null" : $"'{EscapeSqlLiteral((_PlotOwnershipChangeFrom.CurrentPlotOwnerName).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.CurrentPlotOwnerCNIC).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? "null" : $"'{EscapeSqlLiteral((_PlotOwnershipChangeFrom.CurrentPlotOwnerCNIC).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.IsActive).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? $"'0'" : $"'{((_PlotOwnershipChangeFrom.IsActive).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.Remarks).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? "null" : $"'{EscapeSqlLiteral((_PlotOwnershipChangeFrom.Remarks).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.OldTransferBarCode).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? "null" : $"'{EscapeSqlLiteral((_PlotOwnershipChangeFrom.OldTransferBarCode).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.CreatedBy).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? "null" : $"'{((_PlotOwnershipChangeFrom.CreatedBy).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.CreatedOn).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? "null" : $"'{((_PlotOwnershipChangeFrom.CreatedOn).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.UpdatedBy).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? "null" : $"'{((_PlotOwnershipChangeFrom.UpdatedBy).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.UpdatedOn).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? "null" : $"'{((_PlotOwnershipChangeFrom.UpdatedOn).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                $" {(string.IsNullOrEmpty(((_PlotOwnershipChangeFrom.Undone).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? $"'0'" : $"'{((_PlotOwnershipChangeFrom.Undone).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
               $"'0'")+" COMMIT";


            
            
            // The integer returned for this batch is taken as the new identity value.
            int newEntryID = await Utils.M(sqlupd);

            // The key passed in by the caller is overwritten. It was written into the insert text,
            // but the identity returned by the database is what the caller gets back.
            _PlotOwnershipChangeFrom.EntryID  = newEntryID;

           return _PlotOwnershipChangeFrom;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        #endregion
        
        #region  Edit
        

         
         /// <summary>
         /// Updates one record found by EntryID and returns the row or rows the update call hands
         /// back. Every listed column is written on each call, so a property left unset still
         /// overwrites its column. CreatedBy and CreatedOn are not in the SET list, so they keep
         /// their original values.
         /// </summary>
         public static async Task<List<PlotOwnershipChangeFrom>> EditPlotOwnershipChangeFrom(PlotOwnershipChangeFrom _PlotOwnershipChangeFrom)
         {
            try
            {
            // Validation runs before the SET list is built, so a rejected edit sends nothing to
            // the database.
            await BusinessLogic.ValidateBeforePost(_PlotOwnershipChangeFrom, Utils.CrudAction.Edit);



                // str holds the SET list and EntryIDstr the WHERE clause. Each piece is added with
                // a leading separator (" ," or " and "), and the separator is cut off before use.
                string str="",EntryIDstr="" ;


                          
                          // Keys, sizes, phones and flags are passed to valNull with true, while
                          // free-text columns such as email, name, CNIC, remarks and bar code are
                          // passed without it. Keep this split when adding a column.
                          var EntryIDstr1 = Utils.valNull((_PlotOwnershipChangeFrom.EntryID).ToString(System.Globalization.CultureInfo.InvariantCulture), true);

                            EntryIDstr = EntryIDstr+ " and EntryID=" + EntryIDstr1;
             
             
               
              
                             var LandAcquisitionID1 = Utils.valNull(  (_PlotOwnershipChangeFrom.LandAcquisitionID).ToString(System.Globalization.CultureInfo.InvariantCulture), true);    
                                                    
                              str=str+ " ,LandAcquisitionID = "+ LandAcquisitionID1 ;     
             
             
              
                             var BlockID1 = Utils.valNull(  (_PlotOwnershipChangeFrom.BlockID).ToString(System.Globalization.CultureInfo.InvariantCulture), true);    
                                                    
                              str=str+ " ,BlockID = "+ BlockID1 ;     
             
             
              
                             var PlotNo1 = Utils.valNull(  (_PlotOwnershipChangeFrom.PlotNo).ToString(System.Globalization.CultureInfo.InvariantCulture), true);    
                                                    
                              str=str+ " ,PlotNo = "+ PlotNo1 ;     
             
             
              
                             var Size1 = Utils.valNull(  (_PlotOwnershipChangeFrom.TotalSizeSQF).ToString(System.Globalization.CultureInfo.InvariantCulture), true);    
                                                    
                              str=str+ " ,TotalSizeSQF = "+ Size1 ;     
             
             
             
                             var Phone1 = Utils.valNull(  (_PlotOwnershipChangeFrom.CurrentPlotOwnerPhone1).ToString(System.Globalization.CultureInfo.InvariantCulture), true);    
                                                    
                              str=str+ " ,CurrentPlotOwnerPhone1 = "+ Phone1 ;     
             
             
             
             
              
                             var Phone12 = Utils.valNull(  (_PlotOwnershipChangeFrom.CurrentPlotOwnerPhone2).ToString(System.Globalization.CultureInfo.InvariantCulture), true);    
                                                    
                              str=str+ " ,CurrentPlotOwnerPhone2 = "+ Phone12 ;     
             
             
              
                             // From here to OldTransferBarCode the columns use the single-argument
                             // valNull form.
                             var Email1 = Utils.valNull(  (_PlotOwnershipChangeFrom.CurrentPlotOwnerEmail).ToString(System.Globalization.CultureInfo.InvariantCulture));    
                                                    
                              str=str+ " ,CurrentPlotOwnerEmail = "+ Email1 ;     
             
             
              
                             var OwnerName1 = Utils.valNull(  (_PlotOwnershipChangeFrom.CurrentPlotOwnerName).ToString(System.Globalization.CultureInfo.InvariantCulture));    
                                                    
                              str=str+ " ,CurrentPlotOwnerName = "+ OwnerName1 ;     
             
             
              
                             var NIC1 = Utils.valNull(  (_PlotOwnershipChangeFrom.CurrentPlotOwnerCNIC).ToString(System.Globalization.CultureInfo.InvariantCulture));    
                                                    
                              str=str+ " ,CurrentPlotOwnerCNIC = "+ NIC1 ;     
              
             
                             var IsActive1 = Utils.valNull(  (_PlotOwnershipChangeFrom.IsActive.ToString(System.Globalization.CultureInfo.InvariantCulture)), true);    
                                                    
                              str=str+ " ,IsActive = "+ IsActive1 ;     
             
             
              
                             var Remarks1 = Utils.valNull(  (_PlotOwnershipChangeFrom.Remarks).ToString(System.Globalization.CultureInfo.InvariantCulture));    
                                                    
                              str=str+ " ,Remarks = "+ Remarks1 ;     
             
             
              
                             var OldTransferBarCode1 = Utils.valNull(  (_PlotOwnershipChangeFrom.OldTransferBarCode).ToString(System.Globalization.CultureInfo.InvariantCulture));    
                                                    
                              str=str+ " ,OldTransferBarCode = "+ OldTransferBarCode1 ;     
             
             
              
             
                             var UpdatedBy1 = Utils.valNull(  (_PlotOwnershipChangeFrom.UpdatedBy.ToString()), true);    
                                                    
                              str=str+ " ,UpdatedBy = "+ UpdatedBy1 ;     
             
             
              
                             // UpdatedOn is formatted by Utils.ToDateString rather than ToString,
                             // so the date format sent matches that helper's output.
                             var UpdatedOn1 = Utils.valNull(  Utils.ToDateString(_PlotOwnershipChangeFrom.UpdatedOn) );    
                                                    
                              str=str+ " ,UpdatedOn = "+ UpdatedOn1 ;
                              
                              
                      var Undone1 = Utils.valNull(  (_PlotOwnershipChangeFrom.Undone.ToString(System.Globalization.CultureInfo.InvariantCulture)), true);    
                               str=str+ " ,Undone = "+ Undone1 ;
                              
                              
                      // IsDeleted is part of the update, so an edit can mark a row deleted or
                      // bring it back.
                      var IsDeleted1 = Utils.valNull(  (_PlotOwnershipChangeFrom.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture)), true);    
                                                    
                              str=str+ " ,IsDeleted = "+ IsDeleted1 ;     
                              
                                   
                 if(str=="")
                   {
                       return null;
                   }

                 // Substring(2) removes the leading " ," from the SET list, and Substring(5)
                 // removes the leading " and " from the key clause. For EntryID 7 this gives a
                 // WHERE text of EntryID= followed by valNull's output for "7". If that output is
                 // the quoted text '0', the Replace turns it into '1', so a zero key updates row
                 // 1.
                 SqlDataReader dr = await Utils.K("PlotOwnershipChangeFrom"  ,  str.Substring(2)  ,  (EntryIDstr.Substring(5)).Replace("'0'","'1'"));

                 return DTO.PlotOwnershipChangeFrom(dr);
         }
          catch (Exception ex)
            {
                
                throw ex;
            }
        }
         
         
         #endregion


    #region Delete

                
        
        /// <summary>
        /// Deletes one record by EntryID through the two-argument M overload and returns the status
        /// it reports. A status of 0 is treated as failure and raised as an exception, so callers
        /// never receive 0.
        /// </summary>
        public static async Task<int> DeletePlotOwnershipChangeFrom(PlotOwnershipChangeFrom _PlotOwnershipChangeFrom)
        {
            try
            {
            // As with Add and Edit, validation with CrudAction.Delete must pass before the row is
            // looked up or removed.
            await BusinessLogic.ValidateBeforePost(_PlotOwnershipChangeFrom, Utils.CrudAction.Delete);


            
            
            string str="",EntryIDstr="";

           // The row is read before deletion, and the call throws if that read fails.
           var N = await GetPlotOwnershipChangeFrom(_PlotOwnershipChangeFrom.EntryID);

         
         
              // The key comes from an int, so the text is plain digits without quotes.
              EntryIDstr =_PlotOwnershipChangeFrom.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);


            // If the key text were empty, the WHERE clause would read EntryID=0.
            if(string.IsNullOrEmpty(EntryIDstr)) 
            EntryIDstr ="0";
            str = str+ " and EntryID=" + EntryIDstr;

              // Substring(5) removes the leading " and ", leaving a WHERE text such as EntryID=12
              // for M, which is given only the table and the condition. The Replace looks for the
              // quoted text '0', which this unquoted key text never contains.
              int status = await Utils.M("PlotOwnershipChangeFrom"  ,  (str.Substring(5)).Replace("'0'","'1'"));


               // The message treats a zero status as either no matching row or a row the user may
               // not change.
               if(status==0)
               throw new Exception ("Plot Ownership Change From is not Updated or you are not authorise for this Plot Ownership Change From");

              return status;
             }
          catch (Exception ex)
            {
                throw ex;
               
            }
        }
        
                
        #endregion



        #region ALL

        /// <summary>
        /// Returns every record using the query text built by the model's ALL method with an empty
        /// first argument.
        /// </summary>
        public static async Task<List<PlotOwnershipChangeFrom>> GetPlotOwnershipChangeFrom()
        {
            try
            {
               SqlDataReader dr = await Utils.V(Models.PlotOwnershipChangeFrom.ALL(""));

                return DTO.PlotOwnershipChangeFrom(dr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }   



        #endregion
        
        
        #region ALLPaging
        
        /// <summary>
        /// Same query as the full list, with firstResult and maxResults passed to ALL so the
        /// model's query text limits the rows returned.
        /// </summary>
        public static async Task<List<PlotOwnershipChangeFrom>> GetPlotOwnershipChangeFromPaging(int firstResult, int maxResults)
        {
            try
            {
               SqlDataReader dr = await Utils.V(Models.PlotOwnershipChangeFrom.ALL("",  firstResult, maxResults));


                return DTO.PlotOwnershipChangeFrom(dr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
     
     
        #region ALLPagingwithOrder
        
        /// <summary>
        /// Paged list with a caller-supplied ORDER BY. The text is checked by IsFilterCondition
        /// before the try block, so a rejected value raises "Invalid filter" before any query is
        /// built.
        /// </summary>
        public static async Task<List<PlotOwnershipChangeFrom>> GetPlotOwnershipChangeFromPagingwithOrder(int firstResult, int maxResults, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            try
            {
               // The ORDER BY clause is added after the whole paged query text from ALL.
               SqlDataReader dr = await Utils.V(Models.PlotOwnershipChangeFrom.ALL("",  firstResult, maxResults) + " order by " + OrderBy );

                return DTO.PlotOwnershipChangeFrom(dr);
            }
            catch (Exception ex)
            {
                throw ex;

            }

        }
        
        #endregion
        
        #region ALLOrder
        
        /// <summary>
        /// Lists rows not marked deleted (IsDeleted=0), sorted by the caller's ORDER BY text once
        /// it passes IsFilterCondition.
        /// </summary>
        public static async Task<List<PlotOwnershipChangeFrom>> GetPlotOwnershipChangeFromOrder(string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            try
            {
               // The OrderBy string is added to the query as it stands, so the IsFilterCondition
               // check above is the only check on it.
               SqlDataReader dr = await Utils.V(@" select PlotOwnershipChangeFrom.* from PlotOwnershipChangeFrom  where IsDeleted=0 order by " + OrderBy);

                return DTO.PlotOwnershipChangeFrom(dr);
            }
            catch (Exception ex)
            {
                throw ex;

            }
        } 
        #endregion
        
        
        #region GetPlotOwnershipChangeFromByEntryID
        
        /// <summary>
        /// Looks up rows by EntryID with a handwritten query and no IsDeleted filter, so deleted
        /// rows are returned too. This matches what the int overload of GetPlotOwnershipChangeFrom
        /// returns.
        /// </summary>
        public static async Task<List<PlotOwnershipChangeFrom>> GetPlotOwnershipChangeFromByEntryID(int EntryID)
        {
            try
            {
               SqlDataReader dr = await Utils.V(@" select PlotOwnershipChangeFrom.* from PlotOwnershipChangeFrom  where PlotOwnershipChangeFrom.EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture) );

                return DTO.PlotOwnershipChangeFrom(dr);
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }


        #endregion
        
        

        
    }
}
