/*
 * Instance members of CRUD for reading payment gateway redirects and writing OwnershipTitleType
 * rows. Each read builds SQL text, passes it to Utils.V and maps the reader with
 * DTO.PaymentGatewayRedirect. The insert, edit and delete methods first call
 * BusinessLogic.ValidateBeforePost with the matching action. They then build column, value,
 * assignment or key strings and pass them to Utils.I, Utils.K or Utils.M against
 * TXT_OwnershipTitleType. Every catch block rethrows with a bare throw, so callers see the
 * original exception and stack trace.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {



        public async Task<List<PaymentGatewayRedirect>> XML(int Value)
        {
            try
            {

                // Value is appended, in invariant culture, to the end of the fixed query text.
                SqlDataReader rdr = await Utils.V("UU887u286785v76|1616770usta1615349|16480" + Value.ToString(CultureInfo.InvariantCulture));


                return DTO.PaymentGatewayRedirect(rdr);




            }
            catch

            {
                throw;
            }



        }





        /// <summary>
        /// MerchantID and PaymentID accept the word null in any case, and that word turns the
        /// matching condition into IS NULL.
        /// </summary>
        public async Task<List<PaymentGatewayRedirect>> YML(string MerchantID,string PaymentID)
        {
            try
            {

                int MerchantIDNum;
                

                // A MerchantID other than null must parse as an int, because it is written into
                // the HAVING clause unquoted.
                if (MerchantID.ToLower() != "null" && !int.TryParse(MerchantID,out MerchantIDNum))
                {
                    throw new Exception("MerchantID does not appear to be a valid INT");

                }

                // A PaymentID over 500 characters is refused; otherwise PaymentID is quoted
                // through Utils.SingleQuotesExceptNull.
                if (PaymentID.ToLower()!="null" && PaymentID.Length>500)
                {
                    throw new Exception("Value for PaymentID exceeds the maximum allowed number of Characters");

                }


                    // Joins locations to projects and keeps groups whose ProjectID and LocationID
                    // match. For MerchantID "NULL" and PaymentID "A1", the clause reads ProjectID
                    // IS NULL AND LocationID = the quoted A1.
                    SqlDataReader rdr = await Utils.V("SELECT TOP 100 PERCENT dbo.Projects_v40.ProjectID,dbo.v4_Locations_v40.LocationID, dbo.v4_Locations_v40.ProjectID "
                        + "FROM dbo.v4_Locations_v40 INNER JOIN dbo.Projects_v40 ON dbo.v4_Locations_v40.ProjectID = dbo.Projects_v40.ProjectID "
                        + "GROUP BY dbo.Projects_v40.ProjectID, dbo.v4_Locations_v40.LocationID, dbo.v4_Locations_v40.ProjectID "
                        + "HAVING(dbo.v4_Locations_v40.ProjectID" + (MerchantID.ToLower() == "null" ? " IS NULL" : " = " + MerchantID) +" AND dbo.v4_Locations_v40.LocationID"+(PaymentID.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(PaymentID)) + ")");
                        return DTO.PaymentGatewayRedirect(rdr);
                        





            }
            catch

            {
                throw;
            }




        }







        public async Task<List<PaymentGatewayRedirect>> ZML(string Grd, int Pg, int RPP)
        {
            try
            {

                SqlDataReader rdr;

                // Grd, Pg and RPP go straight to PaymentGatewayRedirect.ALL, which builds the
                // paged query.
                rdr = await Utils.V(ErpWeb.Services.Models.PaymentGatewayRedirect.ALL(Grd, Pg, RPP));


                return DTO.PaymentGatewayRedirect(rdr);



            }
            catch

            {
                throw;
            }
        }






        public async Task<List<PaymentGatewayRedirect>> ANL(string Grd, string q, int Num, int Pg, int RPP)
        {
            try
            {

                SqlDataReader rdr;



                // Single quotes in q are doubled, and a null q becomes empty, so it matches every
                // non-null AccountName through LIKE '%%'. For q O'Neil the pattern is '%O''Neil%'.
                rdr = await Utils.V(
                    ErpWeb.Services.Models.PaymentGatewayRedirect.ALL(Grd, Pg, RPP) + 
                    " WHERE PaymentGatewayRedirect.AccountName LIKE '%" + (q ?? "").Replace("'", "''") +
                "%' ORDER BY PaymentGatewayRedirect.ID DESC" + Num.ToString(CultureInfo.InvariantCulture)
                );


                return DTO.PaymentGatewayRedirect(rdr);



            }
            catch

            {
                throw;
            }
        }



        public async Task<List<PaymentGatewayRedirect>> BNL(string Grd, int Pg, int RPP, string wc)
        {
            // The filter check runs before the try block, so an invalid wc throws before any query
            // runs.
            if (!IsFilterCondition(wc)) throw new Exception("Invalid filter");
            {
                try
                {

                    SqlDataReader rdr;


                    // wc is appended verbatim after the paged query.
                    rdr = await Utils.V(ErpWeb.Services.Models.PaymentGatewayRedirect.ALL(Grd, Pg, RPP) + wc);
                    List<PaymentGatewayRedirect> lst;

                    return lst = DTO.PaymentGatewayRedirect(rdr);

                }
                catch

                {
                    throw;
                }
            }
        }





        public async Task<List<OwnershipTitleType>> CNL(OwnershipTitleType OwnershipTitleType)
        {

            string strICols = "", strIVals = "", str1, str2, str3;
            
            {
                try
                {

                    // Validation as Create runs before any string is built.
                    await BusinessLogic.ValidateBeforePost(OwnershipTitleType, Utils.CrudAction.Create);
                    
                    strICols = ""; 
                    strIVals = ""; 
                    str1 = ""; 
                    str2 = ""; 
                    str3 = ""; 


                    // strICols collects column names, str2 the values and str3 the column = value
                    // pairs, each starting with ", " that Substring(2) removes. strIVals holds
                    // only the name value and becomes Utils.I's last argument once MthL7 is
                    // removed.
                    str1 = Utils.valNull(OwnershipTitleType.OwnershipTitleTypeName); strIVals = strIVals + ", " + str1; str2 = str2 + ", " + str1; strICols = strICols + ", OwnershipTitleTypeName"; str3 = str3 + ", OwnershipTitleTypeName = " + str1;
                    str1 = Utils.valNull(OwnershipTitleType.CreatedBy.ToString(), true); str2 = str2 + ", '" + str1; strICols = strICols + ", CreatedBy"; str3 = str3 + ", CreatedBy = '" + str1;
                    str1 = Utils.valNull(Utils.ToDateString(OwnershipTitleType.CreatedOn)); str2 = str2 + ", " + str1; strICols = strICols + ", CreatedOn"; str3 = str3 + ", CreatedOn = " + str1;
                    // UpdatedBy and UpdatedOn are written as null and IsDeleted as 0, whatever the
                    // incoming model holds.
                    str1 = "null"; str2 = str2 + ", '" + str1; strICols = strICols + ", UpdatedBy"; str3 = str3 + ", UpdatedBy = '" + str1;
                    str1 = "null"; str2 = str2 + ", '" + str1; strICols = strICols + ", UpdatedOn"; str3 = str3 + ", UpdatedOn = '" + str1;
                    str1 = "0"; str2 = str2 + ", '" + str1; strICols = strICols + ", IsDeleted"; str3 = str3 + ", IsDeleted = '" + str1;


                    SqlDataReader rdr = await Utils.I("TXT_OwnershipTitleType", strICols.Substring(2), str2.Substring(2), str3.Substring(2), strIVals.Substring(2).Replace("MthL7", ""));

                    return DTO.OwnershipTitleType(rdr);

                }
                catch

                {
                    throw;
                }
            }
        }








        public async Task<List<OwnershipTitleType>> DNL(OwnershipTitleType OwnershipTitleType)
        {
            {
                string strUCols = "", strWCols = "", str1, str2;

                try
                {

                    // Validates as Edit, then compares each editable field with the entity
                    // returned by IUD, so only changed fields reach the SET list.
                    await BusinessLogic.ValidateBeforePost(OwnershipTitleType, Utils.CrudAction.Edit);

                    strUCols = "";
                    strWCols = "";
                    str1 = "";
                    str2 = "";

                    //fetch model before new data
                    OwnershipTitleType maif = await IUD(OwnershipTitleType);
                    OwnershipTitleType main = maif; maif = null;

                    // The key condition starts with " AND ", which Substring(5) strips before the
                    // call to Utils.K.
                    str1 = Utils.valNull(OwnershipTitleType.EntryID.ToString(CultureInfo.InvariantCulture), true); strWCols = strWCols + " AND EntryID = " + str1;

                    // Both sides go through the same valNull formatting, so a field counts as
                    // changed only when the formatted strings differ.
                    str1 = Utils.valNull(OwnershipTitleType.OwnershipTitleTypeName);
                    str2 = Utils.valNull(main.OwnershipTitleTypeName);
                    if (str1 != str2) strUCols = strUCols + ", OwnershipTitleTypeName = " + str1;

                    str1 = Utils.valNull(OwnershipTitleType.UpdatedBy.ToString(), true);
                    str2 = Utils.valNull(main.UpdatedBy.ToString(), true);
                    if (str1 != str2) strUCols = strUCols + ", UpdatedBy = '" + str1;

                    str1 = Utils.valNull(Utils.ToDateString(OwnershipTitleType.UpdatedOn));
                    str2 = Utils.valNull(Utils.ToDateString(main.UpdatedOn));
                    if (str1 != str2) strUCols = strUCols + ", UpdatedOn = " + str1;

                    str1 = Utils.valNull(OwnershipTitleType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                    str2 = Utils.valNull(main.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                    if (str1 != str2) strUCols = strUCols + ", IsDeleted = '" + str1;


                    // If no field differs, the method returns null without calling Utils.K. A
                    // change to only OwnershipTitleTypeName yields a single assignment after
                    // Substring(2).
                    if (strUCols != "")
                    {
                        SqlDataReader rdr = await Utils.K("TXT_OwnershipTitleType", strUCols.Substring(2), strWCols.Substring(5).Replace("MthL7", ""));

                        return DTO.OwnershipTitleType(rdr);

                    }
                    else

                        return null;
                }
                catch

                {
                    throw;
                }

                
            }
        }







        public async Task<int> ENL(OwnershipTitleType OwnershipTitleType)
        {
            {
                string strWCols = "", str2;
                try
                {


                    // Validates as Delete, then awaits IUD and discards its result before deleting
                    // by EntryID.
                    await BusinessLogic.ValidateBeforePost(OwnershipTitleType, Utils.CrudAction.Delete);

                    strWCols = "";
                    str2 = "";



                    OwnershipTitleType maif = await IUD(OwnershipTitleType);
                    OwnershipTitleType maix = maif; maif = null;


                    // EntryID is formatted in invariant culture, and Substring(5) later drops the
                    // leading " AND " from the key condition.
                    str2 = OwnershipTitleType.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(str2)) str2 = "null";
                    strWCols = strWCols + " AND EntryID = " + str2;


                    // Returns the int that Utils.M produces for the delete.
                    return await Utils.M("TXT_OwnershipTitleType", strWCols.Substring(5).Replace("MthL7", ""));


                }
                catch

                {
                    throw;
                }
            }
        }





    }
}
