using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Class for CRUD-Create,Read,Update and delete  operations
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// method to return single row as customs duty(o)
        /// </summary>
        /// <param name="EntryID"></param> as primary key used to get data from customs duty (o)
        /// <returns> customs duty (o)</returns>
        public static async Task<List<CustomsDuty>> CustomsDuty(int EntryID) => DTO.CustomsDuty(
            await Utils.V("SELECT * from CustomsDutyO where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// method to load the stored customs duty (o) and check that it may be changed
        /// </summary>
        /// <param name="oCustomsDuty"></param> as customs duty (o) with EntryID, SysRowVersion and UpdatedBy
        /// <returns> stored customs duty (o)</returns>
        private static async Task<CustomsDuty> GetForUpdate(CustomsDuty oCustomsDuty)
        {
            List<CustomsDuty> records = await CustomsDuty(oCustomsDuty.EntryID);
            if (records == null || records.Count != 1) throw new Exception("Record not found");
            CustomsDuty stored = records[0];
            if (stored.SysRowVersion != oCustomsDuty.SysRowVersion) throw new Exception("Record has been changed by another user");
            if (oCustomsDuty.UpdatedBy.HasValue && stored.CreatedBy.HasValue && stored.CreatedBy.Value != oCustomsDuty.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("WHERE UserFK=" + oCustomsDuty.UpdatedBy.Value.ToString() + " AND IsEditAllowed=1");
                if (configs != null && configs.Count > 0) return stored;
                List<UserData> users = await DTO.UserData("@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
                    + ", @Search=" + stored.CreatedBy.Value.ToString()
                    + ", @draw=" + 1.ToString()
                    + ", @length=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var table = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + oCustomsDuty.UpdatedBy.Value.ToString()
                        + ", " + stored.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record");
                    }
                }
            }
            return stored;
        }

        /// <summary>
        /// method to Update taxation
        /// </summary>
        /// <param name="oCustomsDuty"></param> as oCustomsDuty whose changed fields are written to customs duty(o)
        /// <returns> updated customs duty (o), null if no change</returns>
        public static async Task<List<CustomsDuty>> Edit(CustomsDuty oCustomsDuty)
        {
            await BusinessLogic.ValidateBeforePost(oCustomsDuty, Utils.CrudAction.Edit);
            string sbParameters = "";
            string sbRecordPairs = "";
            string lNew = "";
            string lOld = "";
            CustomsDuty taxationAWS = await GetForUpdate(oCustomsDuty);
            lNew = oCustomsDuty.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            sbRecordPairs = sbRecordPairs + "\"" + Constants.EntryID + "\":\"" + lNew;
            lOld = oCustomsDuty.AWB.valNull();
            lNew = taxationAWS.AWB.valNull();
            if (lOld != lNew) sbParameters = sbParameters + "AWB='" + (oCustomsDuty.AWB == null ? lOld : oCustomsDuty.AWB.Replace("'", "''").valNull());
            lOld = oCustomsDuty.ItemShipmentFK.ToString().valNull(true);
            lNew = taxationAWS.ItemShipmentFK.ToString().valNull(true);
            if (lOld != lNew) sbParameters = sbParameters + ", ItemShipmentFK=" + lOld;
            lOld = oCustomsDuty.ShipperFK.ToString().valNull(true);
            lNew = taxationAWS.ShipperFK.ToString().valNull(true);
            if (lOld != lNew) sbParameters = sbParameters + ", ShipperFK=" + lOld;
            lOld = oCustomsDuty.SourceCountryFK.ToString().valNull(true);
            lNew = taxationAWS.SourceCountryFK.ToString().valNull(true);
            if (lOld != lNew) sbParameters = sbParameters + ", SourceCountryFK=" + lOld;
            lOld = oCustomsDuty.ArrivalDate.ToDateString().valNull();
            lNew = taxationAWS.ArrivalDate.ToDateString().valNull();
            if (lOld != lNew) sbParameters = sbParameters + ", ArrivalDate='" + lOld;
            lOld = oCustomsDuty.ArrivalPort.ToString().valNull(true);
            lNew = taxationAWS.ArrivalPort.ToString().valNull(true);
            if (lOld != lNew) sbParameters = sbParameters + ", ArrivalPort=" + lOld;
            lOld = oCustomsDuty.AssessedDate.ToDateString().valNull();
            lNew = taxationAWS.AssessedDate.ToDateString().valNull();
            if (lOld != lNew) sbParameters = sbParameters + ", AssessedDate='" + lOld;
            lOld = oCustomsDuty.AssessedDuty.ToString().valNull(true);
            lNew = taxationAWS.AssessedDuty.ToString().valNull(true);
            if (lOld != lNew) sbParameters = sbParameters + ", AssessedDuty=" + lOld;
            lOld = oCustomsDuty.CurrencyFK.ToString().valNull(true);
            lNew = taxationAWS.CurrencyFK.ToString().valNull(true);
            if (lOld != lNew) sbParameters = sbParameters + ", CurrencyFK=" + lOld;
            lOld = oCustomsDuty.ClearingAgent.ToString().valNull(true);
            lNew = taxationAWS.ClearingAgent.ToString().valNull(true);
            if (lOld != lNew) sbParameters = sbParameters + ", ClearingAgent=" + lOld;
            lOld = oCustomsDuty.UpdatedBy.ToString().valNull(true);
            lNew = taxationAWS.UpdatedBy.ToString().valNull(true);
            if (lOld != lNew) sbParameters = sbParameters + ",\"" + Constants.UpdatedBy + "\":\"" + lOld;
            lOld = oCustomsDuty.UpdatedOn.ToDateString().valNull();
            lNew = taxationAWS.UpdatedOn.ToDateString().valNull();
            if (lOld != lNew) sbParameters = sbParameters + ",\"" + Constants.UpdatedOn + "\":\"" + lOld;
            lOld = oCustomsDuty.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            lNew = taxationAWS.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (lOld != lNew) sbParameters = sbParameters + ",\"" + Constants.IsDeleted + "\":\"" + lOld;
            lOld = oCustomsDuty.BankTransactionFK.ToString().valNull(true);
            lNew = taxationAWS.BankTransactionFK.ToString().valNull(true);
            if (lOld != lNew) sbParameters = sbParameters + ", BankTransactionFK=" + lOld;
            lOld = oCustomsDuty.BankTransactionObjectFK.ToString().valNull(true);
            lNew = taxationAWS.BankTransactionObjectFK.ToString().valNull(true);
            if (lOld != lNew) sbParameters = sbParameters + ", BankTransactionObjectFK=" + lOld;
            if (sbParameters == "") return null;
            else
            {            
                var reader = await Utils.K(
                "CustomsDutyO", sbParameters.Substring(2), sbRecordPairs.Substring(5).Replace(",", ";"));
                return DTO.CustomsDuty(reader);
            }
        }
        /// <summary>
        /// method to Delete Taxation record
        /// </summary>
        /// <param name="oCustomsDuty"></param> as oCustomsDuty containing EntryID of the record to be deleted
        /// <returns> no of records affected</returns>
        public static async Task<int> Delete(CustomsDuty oCustomsDuty)
        {
            await BusinessLogic.ValidateBeforePost(oCustomsDuty, Utils.CrudAction.Delete);
            string sbRecordPairs = "";
            string lOld = "";
            CustomsDuty taxationAWS = await GetForUpdate(oCustomsDuty);
            lOld = oCustomsDuty.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(lOld)) lOld = "0";
            sbRecordPairs = sbRecordPairs + "\"" + Constants.EntryID + "\":\"" + lOld;
            int total =await Utils.M(
                "CustomsDutyO", sbRecordPairs.Substring(5).Replace(",", ";"));
            return total;
        }

        /// <summary>
        /// To get the first page of CustomsDuty records
        /// </summary>
        /// <returns>list of CustomsDuty</returns>
        public static async Task<List<CustomsDuty>> CustomsDuty()
        {
            var reader = await Utils.V(ErpWeb.Services.Models.CustomsDuty.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CustomsDuty(reader);
        }
      
        /// <summary>
        /// To get  list of grid data from  CustomsDuty using substringsearch key
        /// </summary>
        /// <param name="search"></param> value to search string from field pallet
        /// <param name="draw"></param> number of records to be fetched from database
        /// <returns></returns>
        public static async Task<List<CustomsDuty>> search(string search, string draw)
        {
            if (search.ToLower() != "all" && search.Length > 50)
            {
                throw new Exception("This is not a valid Search key");
            }
            int number;
            if (draw.ToLower() != "all" && !int.TryParse(draw, out number))
            {
                throw new Exception("This is not a valid Search key");
            }
            var reader = await Utils.V("EXEC CustomsDutyOSearch @Search=" + Utils.SingleQuotesExceptNull(search) + ", @Top=" + draw + ";");
            return DTO.CustomsDuty(reader);
        }
    
        /// <summary>
        ///  method to list  CustomsDuty records using pageno as draw and length  content to be fetched from database
        /// </summary>
        /// <param name="search"></param> search key passed from PAGINATE WITH SEARCH
        /// <param name="draw"></param> pageno as number content to be fetched from database
        /// <param name="length"></param> length as number contnet to be fetched from database
        /// <returns>list of CustomsDuty</returns>
        public static async Task<List<CustomsDuty>> pageDraw(string search, int draw, int length) {
            var reader = await Utils.V(ErpWeb.Services.Models.CustomsDuty.ALL(search, draw, length));
            return DTO.CustomsDuty(reader);
        }
    

        /// <summary>
        /// method to list  CustomsDuty records filtered by a field value using pageno as draw and length  content to be fetched from database
        /// </summary>
        /// <param name="search"></param> search key passed from PAGINATE WITH SEARCH
        /// <param name="field"></param> name of the field to filter on
        /// <param name="value"></param> value the field must have
        /// <param name="draw"></param> pageno as number content to be fetched from database
        /// <param name="length"></param> length as number contnet to be fetched from database
        /// <returns>list of CustomsDuty</returns>
        public static async Task<List<CustomsDuty>> pageDrawByField(string search, string field, int value, int draw, int length) {
            if (!string.IsNullOrEmpty(field) && !Regex.IsMatch(field, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                throw new Exception("This is not a valid field name");
            }
            var reader = await Utils.V(ErpWeb.Services.Models.CustomsDuty.ALL(search, draw, length) + " AND " + field + "=" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomsDuty(reader);
        }
    }

}
