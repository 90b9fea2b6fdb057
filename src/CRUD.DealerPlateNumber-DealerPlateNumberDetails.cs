using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;

using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models

{

    public partial class CRUD
    {
        public async Task<List<DealerPlateNumber>> DealerPlateNumber(string iDealerId, string iPlateNumberId)
        {
            if (iDealerId.ToLower() != "false")
                if (!int.TryParse(iDealerId, out int newDealerId))
                    throw new Exception("iDealerId is not an int number.");

            if (iPlateNumberId.ToLower() != "false")
                if (!int.TryParse(iPlateNumberId, out int newPlateNumberId))
                    throw new Exception("iPlateNumberId is not an int number.");

            var reader = await Utils.V("Select * from EmployeePlateNumbers where isDeleted=0 and DealerID =" + iDealerId + " and PlateNumberID =" + iPlateNumberId);
            return DTO.DealerPlateNumber(reader);
        }

        #if REPEAT // built in CRUD.DealerPlateNumber.cs
        public async Task<List<DealerPlateNumber>> DealerPlateNumber(string clauses, int pageSize, int start)
        {
            var reader = await Utils.V(ErpWeb.Services.Models.DealerPlateNumber.ALL(clauses, pageSize, start));
            return DTO.DealerPlateNumber(reader);
        }
        #endif

        public async Task<List<DealerPlateNumber>> DealerPlateNumber(string clauses, string dealer, int groupCode, int pageSize, int start)
        {
            string safeDealer = dealer == null ? null : dealer.Replace("'", "''");
            var reader = await Utils.V(ErpWeb.Services.Models.DealerPlateNumber.ALL(clauses, pageSize, start) + " and DealerName='" + safeDealer + "' and groupcode = " + groupCode.ToString(CultureInfo.InvariantCulture));
            return DTO.DealerPlateNumber(reader);
        }

        public async Task<List<DealerPlateNumber>> DealerPlateNumber(string clauses, int pageSize, int start, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.DealerPlateNumber.ALL(clauses, pageSize, start) + condition);
            return DTO.DealerPlateNumber(reader);
        }

        public async Task<List<DealerPlateNumberDetails>> DealerPlateNumberInsert(DealerPlateNumberDetails Master)
        {
            await BusinessLogic.ValidateBeforePost(Master, Utils.CrudAction.Create);

            string CommaQuoteValue;
            string CommaColumn;
            string CommaEqual;
            string CommaWhere;

            string strValue;

            CommaQuoteValue = "";
            CommaColumn = "";
            CommaEqual = "";
            CommaWhere = "";
            strValue = Utils.valNull(Master.DealerPlateNumberFK.ToString(CultureInfo.InvariantCulture), true);
            CommaEqual += ", [" + "DealerPlateNumberFK" + "] =" + strValue;
            CommaColumn += ", [DealerPlateNumberFK]";
            CommaQuoteValue += ", " + strValue;

            strValue = Utils.valNull(Master.PlateNumberFull);
            CommaWhere += " and [PlateNumberFull]=" + strValue;
            CommaEqual += ", [" + "PlateNumberFull" + "] =" + strValue;
            CommaColumn += ", [PlateNumberFull]";
            CommaQuoteValue += ", " + strValue;

            strValue = Utils.valNull(Master.PlateNumberPrefix);
            CommaEqual += ", [" + "PlateNumberPrefix" + "] =" + strValue;
            CommaColumn += ", [PlateNumberPrefix]";
            CommaQuoteValue += ", " + strValue;

            strValue = Utils.valNull(Master.PlateNumber.ToString(), true);
            CommaEqual += ", [" + "PlateNumber" + "] =" + strValue;
            CommaColumn += ", [PlateNumber]";
            CommaQuoteValue += ", " + strValue;

            strValue = Utils.valNull(Master.PlateNumberSuffix);
            CommaEqual += ", [" + "PlateNumberSuffix" + "] =" + strValue;
            CommaColumn += ", [PlateNumberSuffix]";
            CommaQuoteValue += ", " + strValue;

            strValue = Utils.valNull(Master.CreatedBy.ToString(), true);
            CommaEqual += ", [" + "CreatedBy" + "] =" + strValue;
            CommaColumn += ", [CreatedBy]";
            CommaQuoteValue += ", " + strValue;

            strValue = Utils.valNull(Master.CreatedOn.ToDateString());
            CommaEqual += ", [" + "CreatedOn" + "] =" + strValue;
            CommaColumn += ", [CreatedOn]";
            CommaQuoteValue += ", " + strValue;

            strValue = "false";
            CommaEqual += ", [" + "UpdatedBy" + "] =" + strValue;
            CommaColumn += ", [UpdatedBy]";
            CommaQuoteValue += ", " + strValue;

            strValue = "false";
            CommaEqual += ", [" + "UpdatedOn" + "] =" + strValue;
            CommaColumn += ", [UpdatedOn]";
            CommaQuoteValue += ", " + strValue;

            strValue = "0";
            CommaEqual += ", [" + "IsDeleted" + "] =" + strValue;
            CommaColumn += ", [IsDeleted]";
            CommaQuoteValue += ", " + strValue;


            var reader = await Utils.I("EmployeePlateNumbers", CommaColumn.Substring(2), CommaQuoteValue.Substring(2), CommaEqual.Substring(2), CommaWhere.Substring(5).Replace("=null", " is null"));
            return DTO.DealerPlateNumberDetails(reader);

        }

        public async Task<List<DealerPlateNumberDetails>> DealerPlateNumberUpdate(DealerPlateNumberDetails Value)
        {
            await BusinessLogic.ValidateBeforePost(Value, Utils.CrudAction.Edit);

            string Qry = "";
            string ID;
            string Old;
            string Where;
            DealerPlateNumberDetails Master;
            DealerPlateNumberDetails Detail;

            ID = "";
            Old = "";
            Where = "";
            Master = await DealerPlateNumberSelect(Value);
            Detail = Master;
            Master = null;

            ID = Utils.valNull(Value.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + " and EntryID=" + ID;
            ID = Utils.valNull(Value.DealerPlateNumberFK.ToString(), true);
            Old = Utils.valNull(Detail.DealerPlateNumberFK.ToString(), true);
            if (ID != Old)
            {
                Qry = Qry + ", [" + "DealerPlateNumberFK" + "] =" + ID;
            }
            ID = Utils.valNull(Value.PlateNumberFull);
            Old = Utils.valNull(Detail.PlateNumberFull);
            if (ID != Old)
                Qry = Qry + ", [" + "PlateNumberFull" + "] =" + ID;
            ID = Utils.valNull(Value.PlateNumberPrefix);
            Old = Utils.valNull(Detail.PlateNumberPrefix);
            if (ID != Old)
                Qry = Qry + ", [" + "PlateNumberPrefix" + "] =" + ID;
            ID = Utils.valNull(Value.PlateNumber.ToString(), true);
            Old = Utils.valNull(Detail.PlateNumber.ToString(), true);
            if (ID != Old)
                Qry = Qry + ", [" + "PlateNumber" + "] =" + ID;
            ID = Utils.valNull(Value.PlateNumberSuffix);
            Old = Utils.valNull(Detail.PlateNumberSuffix);
            if (ID != Old)
                Qry = Qry + ", [" + "PlateNumberSuffix" + "] =" + ID;
            ID = Utils.valNull(Value.UpdatedBy.ToString(), true);
            Old = Utils.valNull(Detail.UpdatedBy.ToString(), true);
            if (ID != Old)
                Qry = Qry + ", [" + "UpdatedBy" + "] =" + ID;
            ID = Utils.valNull(Value.UpdatedOn.ToDateString());
            Old = Utils.valNull(Detail.UpdatedOn.ToDateString());
            if (ID != Old)
                Qry = Qry + ", [" + "UpdatedOn" + "] =" + ID;
            ID = Utils.valNull(Value.IsDeleted.ToString(), true);
            Old = Utils.valNull(Detail.IsDeleted.ToString(), true);
            if (ID != Old)
                Qry = Qry + ", [" + "IsDeleted" + "] =" + ID;


            if (Qry == "")
                return null;

            var reader = await Utils.K("EmployeePlateNumbers", Qry.Substring(2), Where.Substring(5).Replace("=null", " is null"));
            return DTO.DealerPlateNumberDetails(reader);

        }

        public async Task<int> DealerPlateNumberDelete(DealerPlateNumberDetails Value)
        {
            await BusinessLogic.ValidateBeforePost(Value, Utils.CrudAction.Delete);

            string Qry = "";
            string ID;

            DealerPlateNumberDetails Master;
            DealerPlateNumberDetails Detail;

            Master = await DealerPlateNumberSelect(Value);
            Detail = Master;
            Master = null;

            ID = Value.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(ID))
                ID = "false";

            Qry = Qry + " and EntryID=" + ID;



            return await Utils.M("EmployeePlateNumbers", Qry.Substring(5).Replace("=null", " is null"));

        }

        static async Task<DealerPlateNumberDetails> DealerPlateNumberSelect(DealerPlateNumberDetails value)
        {
            var reader = await Utils.V("Select * from EmployeePlateNumbers where dealerPlateNumberId=" + value.EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.DealerPlateNumberDetails(reader).FirstOrDefault();
        }



    }



}
