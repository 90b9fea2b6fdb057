/*
 * Lists courier customer attachments and maintains attachment types. ByCustomerID runs one
 * parameterised sp_executesql statement that joins each attachment to its type and computes a
 * Reminder code. The other attachment reads append to the text returned by
 * CourierCustomerAttachment.ALL. The type methods validate with BusinessLogic.ValidateBeforePost;
 * Edit and Delete then fetch the stored type through CRUD.CheckConcurrency. Each builds prefixed
 * lists, trims them and passes them to Utils.I, Utils.K or Utils.M for
 * CourierCustomerAttachmentsTypes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Utils = ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// CustomerID must be an int or "null"; "null" lists attachments for every customer. Search
        /// is matched against the attachment Comment or the type name. Rows come back newest
        /// EntryID first.
        /// </summary>
        public static async Task<List<CourierCustomerAttachment>> ByCustomerID(string CustomerID, string Search = "")
        {
            int intCustomerID = 0;
            SqlDataReader reader = default;
            // The parse only validates the input. The validated CustomerID text is what is
            // embedded as @CustomerID.
            if (CustomerID.ToLower() != "null" && !int.TryParse(CustomerID, out intCustomerID)) throw new Exception("Având în vedere că ClientID nu este null, atunci trebuie specificat valoarea lui!");
            if (Search.ToLower() != "null" && Search.Length > 250) throw new Exception("Parametrul 'Search' este mai mare decat permite valoarea campului!");
            // Reminder codes: required with no expiry gives 1, optional with no expiry gives 0,
            // optional and expired gives 1, optional and still valid gives 2, required and expired
            // gives 3, required and valid gives 4, anything else gives 5. Example: IsRequired=1
            // and ExpiryDate yesterday makes DATEDIFF -1, so the code is 3. The quotes are doubled
            // because the SQL sits inside an N'...' literal.
            reader = await Utils.V(
                "EXEC sp_executesql N'SELECT " +
                    "A.*, " +
                    "B.CourierCustomerAttachmentTypeName, " +
                    "Reminder=CASE WHEN IsRequired=1 AND ExpiryDate IS NULL THEN 1 " +
                        "WHEN IsRequired=0 AND ExpiryDate IS NULL THEN 0 " +
                        "WHEN IsRequired=0 AND ExpiryDate IS NOT NULL AND DATEDIFF(day, GETDATE(), ExpiryDate) <0 THEN 1 " +
                        "WHEN IsRequired=0 AND ExpiryDate IS NOT NULL AND DATEDIFF(day, GETDATE(), ExpiryDate) >=0 THEN 2 " +
                        "WHEN IsRequired=1 AND ExpiryDate IS NOT NULL AND DATEDIFF(day, GETDATE(), ExpiryDate) <0 THEN 3 " +
                        "WHEN IsRequired=1 AND ExpiryDate IS NOT NULL AND DATEDIFF(day, GETDATE(), ExpiryDate) >= 0 THEN 4 " +
                    "ELSE 5 END " +
                    "FROM LoadsCourierCustomerAttachments A "+
                        "INNER JOIN LoadsCourierCustomerAttachmentsTypes B ON A.CourierCustomerAttachmentTypeID = B.CourierCustomerAttachmentTypeID "+
                        "WHERE A.IsDeleted=0 AND B.IsDeleted=0 "+
                        "AND (@CustomerID IS NULL OR A.CourierCustomerID = @CustomerID) " + 
                        "AND (A.Comment LIKE ''%''+@Search+''%'' OR B.CourierCustomerAttachmentTypeName LIKE ''%''+@Search+''%'') " +
                    "ORDER BY A.EntryID DESC;', N'@CustomerID INT, @Search VARCHAR(250)', @CustomerID=" + CustomerID + ", @Search=" + Utils.SingleQuotesExceptNull(Search)
            );
            return DTO.CourierCustomerAttachment(reader);
        }

        /// <summary>
        /// A page number and page size of 0 are passed to ALL unchanged when the caller omits them.
        /// </summary>
        public static async Task<List<CourierCustomerAttachment>> CourierCustomerAttachment(string CustomerID, int PageNumber = 0, int PageSize = 0)
        {
            SqlDataReader reader = await Utils.V(
                ErpWeb.Services.Models.CourierCustomerAttachment.ALL(CustomerID, PageNumber, PageSize)
            );
            return DTO.CourierCustomerAttachment(reader);
        }

        /// <summary>
        /// extraWhere is appended verbatim to ALL's text.
        /// </summary>
        public static async Task<List<CourierCustomerAttachment>> CourierCustomerAttachment(string CustomerID, int PageNumber, int PageSize, string extraWhere)
        {
            SqlDataReader reader = await Utils.V(
                ErpWeb.Services.Models.CourierCustomerAttachment.ALL(CustomerID, PageNumber, PageSize) + extraWhere
            );
            return DTO.CourierCustomerAttachment(reader);
        }
        /// <summary>
        /// Throws ArgumentException unless IsColumnName accepts FieldName, so only accepted names
        /// are concatenated. The condition is joined to ALL's text with AND.
        /// </summary>
        public static async Task<List<CourierCustomerAttachment>> CourierCustomerAttachment(string CustomerID, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CourierCustomerAttachment.ALL(CustomerID, PageNumber, PageSize) + " AND " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CourierCustomerAttachment(reader);
        }
    }
}
#region CourierCustomerAttachmentType
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CourierCustomerAttachmentType>> Create(CourierCustomerAttachmentType N)
        {
            await BusinessLogic.ValidateBeforePost(N, Utils.CrudAction.Create);
            string C = "";
            string V = "";
            string val = "";
            string I = "";
            string O = "";
            val = Utils.valNull(N.CourierCustomerAttachmentTypeName);
            V = V + " AND CourierCustomerAttachmentTypeName=" + val;
            I = I + ", " + val;
            C = C + ", "+"CourierCustomerAttachmentTypeName";
            O = O + ", CourierCustomerAttachmentTypeName=" + val;
            
            val = Utils.valNull(N.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            I = I + ", " + val;
            C = C + ", "+"IsRequired";
            O = O + ", IsRequired=" + val;
            
            val = Utils.valNull(N.CreatedBy.ToString(), true);
            I = I + ", " + val;
            C = C + ", "+"CreatedBy";
            O = O + ", CreatedBy=" + val;
            
            val = Utils.valNull(Utils.ToDateString(N.CreatedOn));
            I = I + ", " + val;
            C = C + ", "+"CreatedOn";
            O = O + ", CreatedOn=" + val;
            
            val = "null";
            I = I + ", " + val;
            C = C + ", "+"UpdatedBy";
            O = O + ", UpdatedBy=" + val;
            
            val = "null";
            I = I + ", " + val;
            C = C + ", "+"UpdatedOn";
            O = O + ", UpdatedOn=" + val;
            
            val = "0";
            I = I + ", " + val;
            C = C + ", "+"IsDeleted";
            O = O + ", IsDeleted=" + val;
            
            // Substring(2) and Substring(5) drop the leading separators. The Replace removes every
            // "[" from the condition text.
            SqlDataReader r = await Utils.I(
                "CourierCustomerAttachmentsTypes",
                C.Substring(2),
                I.Substring(2),
                O.Substring(2),
                V.Substring(5).Replace("[","")
            );
            return DTO.CourierCustomerAttachmentType(r);
        }

        /// <summary>
        /// Writes only the fields that differ from the stored type, keyed by EntryID, and returns
        /// null when nothing differs. CreatedBy and CreatedOn are not written.
        /// </summary>
        public static async Task<List<CourierCustomerAttachmentType>> Edit(CourierCustomerAttachmentType N)
        {
            await BusinessLogic.ValidateBeforePost(N, Utils.CrudAction.Edit);
            
            string C = "";
            string C_ = "";
            CourierCustomerAttachmentType _N;
            string val = "";
            string new_val = "";
            // The stored type must be loaded before the comparisons, because it supplies every
            // new_val.
            _N= await CRUD.CheckConcurrency(N); 
            val = Utils.valNull(N.EntryID.ToString(CultureInfo.InvariantCulture), true);
            C_ = C_ + " AND EntryID="+val;
            
            val = Utils.valNull(N.CourierCustomerAttachmentTypeName);
            new_val = Utils.valNull(_N.CourierCustomerAttachmentTypeName);
            if(val != new_val) C = C + ", CourierCustomerAttachmentTypeName=" + val;
            
            val = Utils.valNull(N.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            new_val = Utils.valNull(_N.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if(val != new_val) C = C + ", IsRequired=" + val;
            
            val = Utils.valNull(N.UpdatedBy.ToString(), true);
            new_val = Utils.valNull(_N.UpdatedBy.ToString(), true);
            if(val != new_val) C = C + ", UpdatedBy=" + val;
            
            val = Utils.valNull(Utils.ToDateString(N.UpdatedOn));
            new_val = Utils.valNull(Utils.ToDateString(_N.UpdatedOn));
            if(val != new_val) C = C + ", UpdatedOn=" + val;
            
            val = Utils.valNull(N.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            new_val = Utils.valNull(_N.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if(val != new_val) C = C + ", IsDeleted=" + val;
            
            // Returning before Utils.K also avoids calling Substring(2) on an empty list.
            if (C == "") return null;
            SqlDataReader r = await Utils.K(
                "CourierCustomerAttachmentsTypes",
                C.Substring(2),
                C_.Substring(5).Replace("[","")
            );
            return DTO.CourierCustomerAttachmentType(r);
        }

        /// <summary>
        /// CheckConcurrency is awaited first, so anything it throws stops the delete. The row is
        /// deleted by EntryID, and Utils.M's count is returned.
        /// </summary>
        public static async Task<int> Delete(CourierCustomerAttachmentType N)
        {
            await BusinessLogic.ValidateBeforePost(N, Utils.CrudAction.Delete);
            string C = "";
            string ID = "";

            CourierCustomerAttachmentType _N;
            _N = await CRUD.CheckConcurrency(N);
            ID = N.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ID)) ID = "null";
            C = C + " AND EntryID="+ID;
            
            int r = await Utils.M(
                "CourierCustomerAttachmentsTypes",
                C.Substring(5).Replace("[","")
            );
            return r;
        }
    }
}
#endregion
