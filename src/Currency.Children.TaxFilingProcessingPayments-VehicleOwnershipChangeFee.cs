using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    public partial class Currency
    {
         public async Task<ICollection<TaxFilingProcessingPayments>> TaxFilingProcessingPayments(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and "))
            {
                filter = " and " + filter;
            }

            List<TaxFilingProcessingPayments> lst = await DTO.TaxFilingProcessingPayments("Select * from dbo.tbTaxFilingProcessingPayment Where CurrencyID=" + EntryID.ToString() + filter + " Order By EntryDate Desc");
            return lst;
        }



         public async Task<ICollection<TopupGloTrans>> TopupGloTrans(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and "))
            {
                filter = " and " + filter;
            }

            List<TopupGloTrans> lst = await DTO.TopupGloTrans("Select * from dbo.tbTopupGloTrans Where CurrencyID=" + EntryID.ToString() + filter + " Order By EntryDate Desc");
            return lst;
        }



         public async Task<ICollection<TrafficViolationCharge>> TrafficViolationCharge(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and "))
            {
                filter = " and " + filter;
            }

            List<TrafficViolationCharge> lst = await DTO.TrafficViolationCharge("Select * from dbo.tbTrafficViolationCharge Where CurrencyID=" + EntryID.ToString() + filter + " Order By EntryDate Desc");
            return lst;
        }



         public async Task<ICollection<Vacancylocation>> Vacancylocation(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and "))
            {
                filter = " and " + filter;
            }

            List<Vacancylocation> lst = await DTO.Vacancylocation("Select * from dbo.tbVacancyLocation Where CurrencyID=" + EntryID.ToString() + filter + " Order By EntryDate Desc");
            return lst;
        }



         public async Task<ICollection<VatCollection>> VatCollection(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and "))
            {
                filter = " and " + filter;
            }

            List<VatCollection> lst = await DTO.VatCollection("Select * from dbo.tbVatCollection Where CurrencyID=" + EntryID.ToString() + filter + " Order By EntryDate Desc");
            return lst;
        }



         public async Task<ICollection<VatFiling>> VatFiling(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and "))
            {
                filter = " and " + filter;
            }

            List<VatFiling> lst = await DTO.VatFiling("Select * from dbo.tbVatFiling Where CurrencyID=" + EntryID.ToString() + filter + " Order By EntryDate Desc");
            return lst;
        }



         public async Task<ICollection<VatIn>> VatIn(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and "))
            {
                filter = " and " + filter;
            }

            List<VatIn> lst = await DTO.VatIn("Select * from dbo.tbVatIn Where CurrencyID=" + EntryID.ToString() + filter + " Order By EntryDate Desc");
            return lst;
        }



         public async Task<ICollection<VatOut>> VatOut(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and "))
            {
                filter = " and " + filter;
            }

            List<VatOut> lst = await DTO.VatOut("Select * from dbo.tbVatOut Where CurrencyID=" + EntryID.ToString() + filter + " Order By EntryDate Desc");
            return lst;
        }



         public async Task<ICollection<VatRemittance>> VatRemittance(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and "))
            {
                filter = " and " + filter;
            }

            List<VatRemittance> lst = await DTO.VatRemittance("Select * from dbo.tbVatRemittance Where CurrencyID=" + EntryID.ToString() + filter + " Order By EntryDate Desc");
            return lst;
        }



         public async Task<ICollection<Vehicle>> Vehicle(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and "))
            {
                filter = " and " + filter;
            }

            List<Vehicle> lst = await DTO.Vehicle("Select * from vehicle Where CurrencyID=" + EntryID.ToString() + filter + " Order By EntryDate Desc");
            return lst;
        }



         public async Task<ICollection<VehicleHackneyFee>> VehicleHackneyFee(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and "))
            {
                filter = " and " + filter;
            }

            List<VehicleHackneyFee> lst = await DTO.VehicleHackneyFee("Select * from tbVehicleHackneyFee Where CurrencyID=" + EntryID.ToString() + filter + " Order By EntryDate Desc");
            return lst;
        }



         public async Task<ICollection<VehicleLicenseFee>> VehicleLicenseFee(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and "))
            {
                filter = " and " + filter;
            }

            List<VehicleLicenseFee> lst = await DTO.VehicleLicenseFee("Select * from tbVehicleLicenseFee Where CurrencyID=" + EntryID.ToString() + filter + " Order By EntryDate Desc");
            return lst;
        }



         public async Task<ICollection<VehicleModel>> VehicleModel(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and "))
            {
                filter = " and " + filter;
            }

            List<VehicleModel> lst = await DTO.VehicleModel("Select * from tbVehicleModel Where CurrencyID=" + EntryID.ToString() + filter + " Order By EntryDate Desc");
            return lst;
        }



         public async Task<ICollection<VehicleOwnershipChange>> VehicleOwnershipChange(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and "))
            {
                filter = " and " + filter;
            }

            List<VehicleOwnershipChange> lst = await DTO.VehicleOwnershipChange("Select * from tbVehicleOwnershipChange Where CurrencyID=" + EntryID.ToString() + filter + " Order By EntryDate Desc");
            return lst;
        }



         public async Task<ICollection<VehicleOwnershipChangeFee>> VehicleOwnershipChangeFee(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and "))
            {
                filter = " and " + filter;
            }

            List<VehicleOwnershipChangeFee> lst = await DTO.VehicleOwnershipChangeFee("Select * from tbVehicleOwnershipChangeFee Where CurrencyID=" + EntryID.ToString() + filter + " Order By EntryDate Desc");
            return lst;
        }



         #if REPEAT // built in Currency.Children.VehicleParkingRate-WsSynenexCppTrans.cs
         public async Task<ICollection<VehicleParkingRate>> VehicleParkingRate(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and "))
            {
                filter = " and " + filter;
            }

            List<VehicleParkingRate> lst = await DTO.VehicleParkingRate("Select * from tbVehicleParkingRate Where CurrencyID=" + EntryID.ToString() + filter + " Order By EntryDate Desc");
            return lst;
        }
         #endif


    }
}
