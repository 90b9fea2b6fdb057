/*
 * Applies a partial update to a TicketType from a dynamic request, writing only Description and
 * TicketTenorType and only the ones the request contains. The request is bound to a TicketType for
 * validation, and an UPDATE statement is built column by column for the request's EntryID. The
 * saved row is then read back through CRUD.TicketType. Any failure is tagged, logged and rethrown
 * with only its message.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Timers;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.TicketType;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

             /// <summary>
        /// Update<br />
        /// Post Operation Does not Use = Atomic Updates i.e. won't Update<br />
        /// Update if the object doesn't exists
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static async Task<List<TicketType>> UpdateUsingTicketTenorType(dynamic r)
        {
            // Created up front so the catch block can log it even when binding fails.
            TicketType o = new TicketType();
            try
            {
                if (r == null)
                {
                    throw new Exception("Request  Can't Be Empty");
                }
                try
                {
                    o = BindHelper.C<TicketType>(r);
                }
                catch (Exception ex)
                {
                    throw new Exception("TicketType Is Not Well Formed. " + ex.Message);
                }
                
                var error = await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);
                if (error != null)
                    throw new Exception(error.Message);

                string sql = @"				UPDATE [dbo].[TicketType] SET ";

                bool isFirstItem = true;
                var sp = new String[] 
                { 
				  "Description" 
				  ,"TicketTenorType" 
				 };

                String tmpComma;
                // Columns not listed in sp are never written. A listed key that is absent is
                // skipped, but a key that is present with a null value is rejected.
                foreach (var item in sp)
                {
                    if (!r.ContainsKey(item))
                        continue;
                    if (r[item] == null)
                        throw new Exception("Column "+item+" Has Not Defined In The Input Data.");
                    tmpComma = "";
                    // The comma goes before every column after the first one written, so skipped
                    // keys leave no stray separators.
                    if (!isFirstItem)
                        tmpComma = ",";
                    switch (item)
                    { 
                         case "Description":
                             sql = sql + tmpComma+ "   [Description] = " + SingleQuotesExceptNull(Utils.getStringFromDynamic(r[item], "")) + "";
                             break; 
                            default://TicketTenorType
                             sql = sql + tmpComma+ "   [" + item + "] = " + SingleQuotesExceptNull(r[item]==null?"null":r[item].ToString()) + "";
                             break; 
                     }
                    isFirstItem = false;
                }

                // EntryID comes from the request itself, trimmed and quoted, not from the bound
                // object.
                sql = sql + " WHERE [EntryID] = " + SingleQuotesExceptNull(r["EntryID"].ToString().Trim()) + "";
                int affected = await Utils.M(sql);
                if (affected < 0)
                    throw new Exception("Failed With No Reason For Updating Object.");
            }
            catch (Exception ex)
            {
                ex.Data.Add("CoreMethodName", "CRUD.UpdateUsingTicketTenorType");
                await Task.Yield();
                var ax = Logger.Log(ex, "", o.ToString());
                // Only the message carries into the new exception; the CoreMethodName entry stays
                // on the original that was logged.
                throw new Exception($"{ex.Message}");

            }
            // Returns the row as stored after the update, looked up by the bound object's EntryID.
            return await TicketType(o.EntryID);
        }

    }
}
