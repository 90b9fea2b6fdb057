/*
 * Read and create helpers for ApplicationSubmittedAttachment records in the CRUD partial class.
 * Reads build SQL from fixed text or from the model's ALL and PKById builders, run it through
 * Utils.V, and map rows with DTO.ApplicationSubmittedAttachment.
 * CreateApplicationSubmittedAttachment first awaits BusinessLogic.ValidateBeforePost. It then
 * builds parallel lists of column names, values and column=value assignments, plus a matching
 * condition, and passes all four to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD 
    
    {

        
        //--Crud_ApplicationSubmittedAttachment Begin--
        public static async Task<List<ApplicationSubmittedAttachment>> ApplicationSubmittedAttachment()
        {
            //--Don't add code at this layer, add it to services-Classlibrary-Crud_ApplicationSubmittedAttachment class
            return DTO.ApplicationSubmittedAttachment(await Utils.V("SELECT * from ApplicationSubmittedAttachment t0"));
        }

        /// <summary>
        /// Takes element [0] of the mapped list, so an id with no matching row throws instead of
        /// returning null.
        /// </summary>
        public static async Task<ApplicationSubmittedAttachment> ApplicationSubmittedAttachmentById(int id)
        {
            //--Don't add code at this layer, add it to services-Classlibrary-Crud_ApplicationSubmittedAttachment class
            return DTO.ApplicationSubmittedAttachment(await Utils.V("SELECT * from ApplicationSubmittedAttachment t0 WHERE id = " + id.ToString(CultureInfo.InvariantCulture)))[0];
        }

        /// <summary>
        /// Unlike the next overload, this one appends specialCondition and values without calling
        /// IsFilterCondition.
        /// </summary>
        public static async Task<List<ApplicationSubmittedAttachment>> ApplicationSubmittedAttachment(string vals, string specialCondition, int Page, int Rows, string values)
        {
            
            return DTO.ApplicationSubmittedAttachment(await Utils.V(ErpWeb.Services.Models.ApplicationSubmittedAttachment.ALL(vals, Page, Rows) + specialCondition + values));
        }

        public static async Task<List<ApplicationSubmittedAttachment>> ApplicationSubmittedAttachment(string vals, string specialCondition, int Page, int Rows)
        {
            
            // The filter is checked before the query is built, so rejected text never reaches
            // Utils.V.
            if (!IsFilterCondition(specialCondition)) throw new Exception("Invalid filter");
            return DTO.ApplicationSubmittedAttachment(await Utils.V(ErpWeb.Services.Models.ApplicationSubmittedAttachment.ALL(vals, Page, Rows) + specialCondition));
        }
        /// <summary>
        /// As with ApplicationSubmittedAttachmentById, indexing [0] throws when PKById finds no
        /// row.
        /// </summary>
        public static async Task<ApplicationSubmittedAttachment> ApplicationSubmittedAttachment_GET(int id, string vals)
        {

            //--Don't add code at this layer, add it to services-Classlibrary-Crud_Config class
            return DTO.ApplicationSubmittedAttachment(await Utils.V(ErpWeb.Services.Models.ApplicationSubmittedAttachment.PKById(vals, id) + ";"))[0];

        }
        public static async Task<List<ApplicationSubmittedAttachment>> CreateApplicationSubmittedAttachment(ApplicationSubmittedAttachment vals)
        {


            // Awaited before any SQL is assembled, so validation sees the incoming values
            // unchanged.
            await BusinessLogic.ValidateBeforePost(vals, Utils.CrudAction.Create);

            // InsVal collects column names, OriColumnValues the matching values in the same order,
            // MySql the column=value pairs, and Values an and-joined condition. Each entry starts
            // with a separator that is cut off at the end.
            string InsVal = "", MySql = "", OriColumnValues = "",  tmp = "", Values = "";
            tmp = MyCode.Utils.valNull(vals.ApplicationSubmittedFK.ToString(CultureInfo.InvariantCulture), true);
            // Only ApplicationSubmittedFK and Filename are added to Values, so the condition
            // passed to Utils.I uses just these two columns.
            Values += " and ApplicationSubmittedFK=" + tmp;
            InsVal += ", ApplicationSubmittedFK"; OriColumnValues += ", " + tmp; MySql += ", ApplicationSubmittedFK=" + tmp; //Add column ApplicationSubmittedFK
            tmp = MyCode.Utils.valNull(vals.Filename);
            Values += " and Filename=" + tmp;
            InsVal += ", Filename"; OriColumnValues += ", " + tmp; MySql += ", Filename=" + tmp; //Add column Filename
            // FileSize, AttachmentType and CreatedBy are passed to valNull with true, like the
            // foreign key. The text fields use its default.
            tmp = MyCode.Utils.valNull(vals.FileSize.ToString(), true);
            InsVal += ", FileSize"; OriColumnValues += ", " + tmp; MySql += ", FileSize=" + tmp; //Add column FileSize
            tmp = MyCode.Utils.valNull(vals.MimeType);
            InsVal += ", MimeType"; OriColumnValues += ", " + tmp; MySql += ", MimeType=" + tmp; //Add column MimeType
            tmp = MyCode.Utils.valNull(vals.Notes);
            InsVal += ", Notes"; OriColumnValues += ", " + tmp; MySql += ", Notes=" + tmp; //Add column Notes
            tmp = MyCode.Utils.valNull(vals.AttachmentType.ToString(), true);
            InsVal += ", AttachmentType"; OriColumnValues += ", " + tmp; MySql += ", AttachmentType=" + tmp; //Add column AttachmentType
            tmp = MyCode.Utils.valNull(vals.CreatedBy.ToString(), true);
            InsVal += ", CreatedBy"; OriColumnValues += ", " + tmp; MySql += ", CreatedBy=" + tmp; //Add column CreatedBy
            // CreatedOn is converted by Utils.ToDateString before valNull, unlike the other
            // columns.
            tmp = MyCode.Utils.valNull(MyCode.Utils.ToDateString(vals.CreatedOn));
            InsVal += ", CreatedOn"; OriColumnValues += ", " + tmp; MySql += ", CreatedOn=" + tmp; //Add column CreatedOn
            // IsActive, IsDeleted and HasAttachment ignore vals and always get the fixed values
            // null, 0 and 'False'.
            tmp = "null";
            InsVal += ", IsActive"; OriColumnValues += ", " + tmp; MySql += ", IsActive=" + tmp; //Add column IsActive
            tmp = "0";
            InsVal += ", IsDeleted"; OriColumnValues += ", " + tmp; MySql += ", IsDeleted=" + tmp; //Add column IsDeleted
            tmp = "'False'";
            InsVal += ", HasAttachment"; OriColumnValues += ", " + tmp; MySql += ", HasAttachment=" + tmp; //Add column HasAttachment

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and ". For
            // example, " and A=1 and B=2" becomes "A=1 and B=2". Any comma left in Values is
            // widened to " , ".
            return DTO.ApplicationSubmittedAttachment(await Utils.I("ApplicationSubmittedAttachment", InsVal.Substring(2), OriColumnValues.Substring(2), MySql.Substring(2), Values.Substring(5).Replace(",", " , ")));
        }


        //--Crud_ApplicationSubmittedAttachment End--


    }
}
