using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Net.Http;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<InvoiceItemAttachment>> R_InvoiceItemAttachment(string invoiceID, string idFilter)
        {


            if (invoiceID.ToLower() != "null" && !int.TryParse(invoiceID, out var val))
            {
                throw new Exception("بروز خطا در شناسایی پریود فاکتور");
            }
            if (idFilter.ToLower() != "null" && idFilter.Length > 250)
            {
                throw new Exception("سند بانکی موردنظر یافت نشد");
            }
            SqlDataReader dr = await Utils.GetDataReaderAsync("Select * FROM InvoiceItemAttachment " +
                "WHERE InvoiceID" + (invoiceID.ToLower() == "null" ? " IS NULL" : "=" + invoiceID) +
                " AND EntryID IN (0" + SingleQuotesExceptNull(idFilter));
            return DTO.InvoiceItemAttachment(dr);
        }


        public static async Task<List<InvoiceItemAttachment>> R_InvoiceItemAttachment(string invoiceID, int offset, int innerLoop)
        {
            SqlDataReader dr = await Utils.GetDataReaderAsync(Models.InvoiceItemAttachment.ALL(invoiceID, offset, innerLoop));
            return DTO.InvoiceItemAttachment(dr);
        }


        public static async Task<List<InvoiceItemAttachment>> R_InvoiceItemAttachment(string invoiceID, string searchQuery, int start, int offset, int innerLoop)
        {
            if (!IsFilterCondition(searchQuery)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.GetDataReaderAsync(Models.InvoiceItemAttachment.ALL(invoiceID, offset, innerLoop) +
                " WHERE " + searchQuery +
                " ORDER BY EntryID DESC OFFSET " + start.ToString(CultureInfo.InvariantCulture) + " ROWS");
            return DTO.InvoiceItemAttachment(dr);
        }


        public static async Task<List<InvoiceItemAttachment>> R_InvoiceItemAttachment(string invoiceID, int offset, int innerLoop, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.GetDataReaderAsync(Models.InvoiceItemAttachment.ALL(invoiceID, offset, innerLoop) + condition);
            return DTO.InvoiceItemAttachment(dr);
        }





        public static async Task<List<InvoiceItemAttachmentType>> C(InvoiceItemAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            /////////////////////////////////////////////////////////////////////////////////////
            string s_Columns_Query = "", s_Rows_Query = "";
            string s_IDColumns_Query = "", s_IDRows_Query = "";

            ////////////////////////////  NOT IDENTITY
            string val;
            val = Utils.valNull(item.InvoiceItemAttachmentTypeName);
            s_IDColumns_Query += " AND InvoiceItemAttachmentTypeName=N" + val;
            s_Rows_Query += ", " + (val == "null" ? val : "N" + val);
            s_Columns_Query += " ,InvoiceItemAttachmentTypeName";
            s_IDRows_Query += ", InvoiceItemAttachmentTypeName=N" + val;





            ////////////////////////////// NORMAL ////////////////////////////////
            val = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            s_Columns_Query += ", [IsRequired]";
            s_Rows_Query += ", " + val;
            s_IDRows_Query += ", IsRequired=" + val;

            ////////////////////////////// NORMAL ////////////////////////////////
            val = Utils.valNull(item.CreatedBy.ToString(), true);
            s_Columns_Query += ", [CreatedBy]";
            s_Rows_Query += ", " + val;
            s_IDRows_Query += ", CreatedBy=" + val;

            ////////////////////////////// NORMAL ////////////////////////////////
            val = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            s_Columns_Query += ", [CreatedOn]";
            s_Rows_Query += ", " + val;
            s_IDRows_Query += ", CreatedOn=" + val;

            ////////////////////////////// NORMAL ////////////////////////////////
            val = "null";
            s_Columns_Query += ", [UpdatedBy]";
            s_Rows_Query += ", " + val;
            s_IDRows_Query += ", UpdatedBy=" + val;

            ////////////////////////////// NORMAL ////////////////////////////////
            val = "null";
            s_Columns_Query += ", [UpdatedOn]";
            s_Rows_Query += ", " + val;
            s_IDRows_Query += ", UpdatedOn=" + val;

            ////////////////////////////// NORMAL ////////////////////////////////
            val = "0";
            s_Columns_Query += ", [IsDeleted]";
            s_Rows_Query += ", " + val;
            s_IDRows_Query += ", IsDeleted=" + val;

            /////////////////////////////////////////////////////////////////////////////////////

            SqlDataReader dr = await Utils.I("InvoiceItemAttachmentType", s_Columns_Query.Substring(2), s_Rows_Query.Substring(2), s_IDRows_Query.Substring(2), s_IDColumns_Query.Substring(5).Replace(" AND ", " "));

            return DTO.InvoiceItemAttachmentType(dr);
        }

        public static async Task<List<InvoiceItemAttachmentType>> U(InvoiceItemAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            /////////////////////////////////////////////////////////////////////////////////////
            string s_Columns_Query = "", s_Rows_Query = "";

            InvoiceItemAttachmentType old = await InvoiceItemAttachmentTypeCheck(item);


            ////////////////////////////// IDENTITY ////////////////////////////////
            string val, oldVal;
            val = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            s_Rows_Query += " AND EntryID=" + val;

            ///////////////////////////// NOT IDENTITY /////////////////////////////
            oldVal = Utils.valNull(old.InvoiceItemAttachmentTypeName);
            val = Utils.valNull(item.InvoiceItemAttachmentTypeName);
            if (oldVal != val) s_Columns_Query += ", InvoiceItemAttachmentTypeName=N" + val;

            oldVal = Utils.valNull(old.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            val = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (oldVal != val) s_Columns_Query += ", IsRequired=" + val;




            oldVal = Utils.valNull(old.UpdatedBy.ToString(), true);
            val = Utils.valNull(item.UpdatedBy.ToString(), true);
            if (oldVal != val) s_Columns_Query += ", UpdatedBy=" + val;

            oldVal = Utils.valNull(ToDateString(old.UpdatedOn));
            val = Utils.valNull(ToDateString(item.UpdatedOn));
            if (oldVal != val) s_Columns_Query += ", UpdatedOn=" + val;

            oldVal = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (oldVal != val) s_Columns_Query += ", IsDeleted=" + val;

            /////////////////////////////////////////////////////////////////////////////////////

            if (s_Columns_Query == "") return null;
            SqlDataReader dr = await Utils.K("InvoiceItemAttachmentType", s_Columns_Query.Substring(2), s_Rows_Query.Substring(5).Replace(" AND ", " "));
            return DTO.InvoiceItemAttachmentType(dr);
        }

        public static async Task<int> D(InvoiceItemAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            /////////////////////////////////////////////////////////////////////////////////////
            string s_Rows_Query = "";



            InvoiceItemAttachmentType old = await InvoiceItemAttachmentTypeCheck(item);


            string val;
            val = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = "null";
            s_Rows_Query += " AND EntryID=" + val;


            /////////////////////////////////////////////////////////////////////////////////////
            return await Utils.M("InvoiceItemAttachmentType", s_Rows_Query.Substring(5).Replace(" AND ", " "));
        }



        public static async Task<InvoiceItemAttachmentType> InvoiceItemAttachmentTypeCheck(InvoiceItemAttachmentType param)
        {


            return (await InvoiceItemAttachmentType()).Select(x => x).Where(x => x.EntryID == param.EntryID).FirstOrDefault();
        }



        #if REPEAT // built in CRUD.InvoiceItemAttachmentType-InvoiceItemCategory.cs
        public static async Task<List<InvoiceItemAttachmentType>> InvoiceItemAttachmentType()
        {
            SqlDataReader dr = await GetDataReaderAsync(Models.InvoiceItemAttachmentType.ALL());
            return DTO.InvoiceItemAttachmentType(dr);
        }
        #endif


        public static async Task<List<InvoiceItemAttachmentType>> InvoiceItemAttachmentType(int offset, int innerLoop)
        {
            SqlDataReader dr = await GetDataReaderAsync(Models.InvoiceItemAttachmentType.ALL(offset, innerLoop));
            return DTO.InvoiceItemAttachmentType(dr);
        }


        #if REPEAT // built in CRUD.InvoiceItemAttachmentType-InvoiceItemCategory.cs
        public static async Task<List<InvoiceItemAttachmentType>> InvoiceItemAttachmentType(string searchQuery, int offset, int innerLoop)
        {
            if (!IsFilterCondition(searchQuery)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.GetDataReaderAsync(Models.InvoiceItemAttachmentType.ALL(offset, innerLoop) +
                " WHERE " + searchQuery +
                " ORDER BY EntryID DESC OFFSET " + offset.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + innerLoop + " ROWS ONLY");
            return DTO.InvoiceItemAttachmentType(dr);
        }
        #endif






        public static async Task<List<Config>> CONFIG(string configcat)
        {
            ConfigCat _config = new ConfigCat();
            _config.ParentCatName = "InvoiceItemAttachmentType";

            SqlDataReader dr = await Utils.GetDataReaderAsync(Models.InvoiceItemAttachmentType.CONFIG(_config.ParentCatName, configcat));
            return DTO.Config(dr);
        }


        public static async Task<List<UserData>> CONFIG(string configcat, string configcatUsers)
        {
            ConfigCat _config = new ConfigCat();
            _config.ParentCatName = "InvoiceItemAttachmentType";

            SqlDataReader dr = await Utils.GetDataReaderAsync(Models.InvoiceItemAttachmentType.CONFIG(_config.ParentCatName, configcat, configcatUsers));
            return DTO.UserData(dr);
        }

        public static async Task<ReportMetadata> REPORT(Filterable param)
        {
            List<Config> TextSearch = await CONFIG(Utils.ConfigCategory.TextSearch);
            List<Config> SelectField = await CONFIG(Utils.ConfigCategory.SelectField);
            List<UserData> UserDetails = await CONFIG(Utils.ConfigCategory.CreatedBy, Utils.ConfigCategory.UpdatedBy);
            DataTable ViewAttribute = await SYS.A("InvoiceItemAttachmentType");


            return new ReportMetadata
            {
                TextSearch = TextSearch,
                SelectField = SelectField,
                UserDetails = UserDetails,
                ViewAttribute = ViewAttribute,
            };
        }
    }
}
