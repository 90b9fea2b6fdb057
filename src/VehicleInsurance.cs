using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleInsurance", Schema = "dbo")]
    public class VehicleInsurance
    {

        public int EntryID { get; set; }
        public int VehicleFK { get; set; }
        public int InsuranceCompany { get; set; }
        public int InsuranceTypeFK { get; set; }
        public DateTime CoverageStartDate { get; set; }
        public DateTime CoverageExpiryDate { get; set; }
        public string InsuranceRef { get; set; }
        public int? BillDetailsFK { get; set; }
        public int VehicleTypeFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        private Vehicle vehicleVehicleFK;
        private Corporate corporateInsuranceCompany;
        private InsuranceType insuranceTypeInsuranceTypeFK;
        private BillDetails billDetailsBillDetailsFK;
        private VehicleType vehicleTypeVehicleTypeFK;

        public string _ModelName { get => "VehicleInsurance"; }
        public string _TableName { get => "dbo.tbVehicleInsurance"; }

        public string _SelectSQL { get => "SELECT... "; }

        // Overrides ..

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("'", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "").Replace("'", "").Replace("\"", "").Replace("\\", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"?" +
                    $"{(EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=&")}" +
                    $"{(VehicleFK < 1 ? "" : (withParents ? "VehicleVehicleFK=" + VehicleVehicleFK.ToStringUrlParameters(withParents) + "&" : $"VehicleFK={VehicleFK.ToString()}&"))}" +
                    $"{(this.InsuranceCompany < 1 ? "" : (withParents ? "CorporateInsuranceCompany=" + CorporateInsuranceCompany.ToStringUrlParameters(withParents) + "&" : $"InsuranceCompany={this.InsuranceCompany.ToString()}&"))}" +
                    $"{(InsuranceTypeFK < 1 ? "" : (withParents ? "InsuranceTypeInsuranceTypeFK=" + InsuranceTypeInsuranceTypeFK.ToStringUrlParameters(withParents) + "&" : $"InsuranceTypeFK={InsuranceTypeFK.ToString()}&"))}" +
                    $"CoverageStartDate={CoverageStartDate.ToString()}&" +
                    $"CoverageExpiryDate={CoverageExpiryDate.ToString()}&" +
                    $"{(string.IsNullOrEmpty(InsuranceRef) ? "InsuranceRef=&" : $"InsuranceRef={InsuranceRef}&")}" +
                    $"{(!BillDetailsFK.HasValue ? "" : (withParents ? "BillDetailsBillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : $"BillDetailsFK={BillDetailsFK.ToString()}&"))}" +
                    $"{(VehicleTypeFK < 1 ? "" : (withParents ? "VehicleTypeVehicleTypeFK=" + VehicleTypeVehicleTypeFK.ToStringUrlParameters(withParents) + "&" : $"VehicleTypeFK={VehicleTypeFK.ToString()}&"))}" +
                    $"{(!CreatedBy.HasValue ? "CreatedBy=&" : $"CreatedBy={CreatedBy.ToString()}&")}" +
                    $"{(!CreatedOn.HasValue ? "CreatedOn=&" : $"CreatedOn={CreatedOn.ToString()}&")}" +
                    $"{(!UpdatedBy.HasValue ? "UpdatedBy=&" : $"UpdatedBy={UpdatedBy.ToString()}&")}" +
                    $"{(!UpdatedOn.HasValue ? "UpdatedOn=&" : $"UpdatedOn={UpdatedOn.ToString()}&")}" +
                    $"IsDeleted={IsDeleted.ToString()}&" +
                    $"SysRowVersion={SysRowVersion.ToString()}&" +
                    $"{(string.IsNullOrEmpty(SysRef) ? "SysRef=&" : $"SysRef={SysRef}&")}" +
                    $"";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("'", "");
        }

        // Children ..

        public virtual async Task<ICollection<Models.JobVehicleInsurance>> JobVehicleInsuranceVehicleInsuranceFKs(string sqlFilter = "") =>
            await Task.FromResult(DTO.JobVehicleInsurance_X($"EXEC dbo.spGetJobVehicleInsuranceByVehicleInsuranceFK @VehicleInsuranceFK = {EntryID}, @SqlFilter = '{(sqlFilter ?? "").Replace("'", "''")}'"));


        // Parents ..
        [ForeignKey(nameof(VehicleFK))]
        [InverseProperty(nameof(Vehicle.VehicleInsuranceVehicleFKs))]
        public virtual Vehicle VehicleVehicleFK 
        {
            get {
                    return  (VehicleFK < 1 ? null : vehicleVehicleFK ?? (vehicleVehicleFK =
                                                DTO
                                                .Vehicle_X($"EXEC dbo.spGetVehicleByEntryID @EntryID = {VehicleFK.ToString()}").FirstOrDefault()));
            }
        }

        [ForeignKey(nameof(InsuranceCompany))]
        [InverseProperty(nameof(Corporate.VehicleInsuranceInsuranceCompanys))]
        public virtual Corporate CorporateInsuranceCompany
        {
            get {
                    return  (InsuranceCompany < 1 ? null : corporateInsuranceCompany ?? (corporateInsuranceCompany =
                                                DTO
                                                .Corporate_X($"EXEC dbo.spGetCorporateByEntryID @EntryID = {InsuranceCompany.ToString()}").FirstOrDefault()));
            }
        }

        [ForeignKey(nameof(InsuranceTypeFK))]
        [InverseProperty(nameof(InsuranceType.VehicleInsuranceInsuranceTypeFKs))]
        public virtual InsuranceType InsuranceTypeInsuranceTypeFK 
        {
            get {
                    return  (InsuranceTypeFK < 1 ? null : insuranceTypeInsuranceTypeFK ?? (insuranceTypeInsuranceTypeFK =
                                                DTO
                                                .InsuranceType_X($"EXEC dbo.spGetInsuranceTypeByEntryID @EntryID = {InsuranceTypeFK.ToString()}").FirstOrDefault()));
            }
        }

        [ForeignKey(nameof(BillDetailsFK))]
        [InverseProperty(nameof(BillDetails.VehicleInsuranceBillDetailsFKs))]
        public virtual BillDetails BillDetailsBillDetailsFK 
        {
            get {
                    return  (!BillDetailsFK.HasValue ? null : billDetailsBillDetailsFK ?? (billDetailsBillDetailsFK =
                                                DTO
                                                .BillDetails_X($"EXEC dbo.spGetBillDetailsByEntryID @EntryID = {BillDetailsFK.ToString()}").FirstOrDefault()));
            }
        }

        [ForeignKey(nameof(VehicleTypeFK))]
        [InverseProperty(nameof(VehicleType.VehicleInsuranceVehicleTypeFKs))]
        public virtual VehicleType VehicleTypeVehicleTypeFK 
        {
            get {
                    return  (VehicleTypeFK < 1 ? null : vehicleTypeVehicleTypeFK ?? (vehicleTypeVehicleTypeFK =
                                                DTO
                                                .VehicleType_X($"EXEC dbo.spGetVehicleTypeByEntryID @EntryID = {VehicleTypeFK.ToString()}").FirstOrDefault()));
            }
        }

        // Statics ..

        static string SysDataSP = "dbo.spGetVehicleInsurance";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"EXEC {SysDataSP} @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {MyCode.Utils.valNull(search)}, @PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        public static string RowFirst(int id, string search = "") => $"EXEC {SysDataSP} @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {MyCode.Utils.valNull(search)}, @IDFirst = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        public static string RowLast(int id, string search = "") => $"EXEC {SysDataSP} @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {MyCode.Utils.valNull(search)}, @IDLast = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        public static string RowPrevious(int id, string search = "") => $"EXEC {SysDataSP} @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {MyCode.Utils.valNull(search)}, @IDPrevious = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        public static string RowNext(int id, string search = "") => $"EXEC {SysDataSP} @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {MyCode.Utils.valNull(search)}, @IDNext = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

    }

    // SEARCH

    public partial class VehicleInsurance_Search
    {

        #if REPEAT // built in VehicleInsurance_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? VehicleFK_1 { get; set; }
        public int? VehicleFK_2 { get; set; }
        public int? InsuranceCompany_1 { get; set; }
        public int? InsuranceCompany_2 { get; set; }
        public int? InsuranceTypeFK_1 { get; set; }
        public int? InsuranceTypeFK_2 { get; set; }
        public DateTime? CoverageStartDate_1 { get; set; }
        public DateTime? CoverageStartDate_2 { get; set; }
        public DateTime? CoverageExpiryDate_1 { get; set; }
        public DateTime? CoverageExpiryDate_2 { get; set; }
        public string InsuranceRef_1 { get; set; }
        public string InsuranceRef_2 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        public int? VehicleTypeFK_1 { get; set; }
        public int? VehicleTypeFK_2 { get; set; }
        #endif

        #if REPEAT // built in VehicleInsurance_Search.cs
        private string SysDataSP = "dbo.spGetVehicleInsurance";
        #endif

        public VehicleInsurance_Search()
        {
        }

        #if REPEAT // built in VehicleInsurance_Search.cs
        public string Search() =>
            $"EXEC {SysDataSP}" +
            $" @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}" +
            $", @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
            $"{(!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))}" +
            $"{(!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))}" +
            $"{(!VehicleFK_1.HasValue ? "" : ", @VehicleFK_1 = " + MyCode.Utils.valNull(VehicleFK_1.ToString(), true))}" +
            $"{(!VehicleFK_2.HasValue ? "" : ", @VehicleFK_2 = " + MyCode.Utils.valNull(VehicleFK_2.ToString(), true))}" +
            $"{(!InsuranceCompany_1.HasValue ? "" : ", @InsuranceCompany_1 = " + MyCode.Utils.valNull(InsuranceCompany_1.ToString(), true))}" +
            $"{(!InsuranceCompany_2.HasValue ? "" : ", @InsuranceCompany_2 = " + MyCode.Utils.valNull(InsuranceCompany_2.ToString(), true))}" +
            $"{(!InsuranceTypeFK_1.HasValue ? "" : ", @InsuranceTypeFK_1 = " + MyCode.Utils.valNull(InsuranceTypeFK_1.ToString(), true))}" +
            $"{(!InsuranceTypeFK_2.HasValue ? "" : ", @InsuranceTypeFK_2 = " + MyCode.Utils.valNull(InsuranceTypeFK_2.ToString(), true))}" +
            $"{(!CoverageStartDate_1.HasValue ? "" : ", @CoverageStartDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(CoverageStartDate_1)))}" +
            $"{(!CoverageStartDate_2.HasValue ? "" : ", @CoverageStartDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(CoverageStartDate_2)))}" +
            $"{(!CoverageExpiryDate_1.HasValue ? "" : ", @CoverageExpiryDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(CoverageExpiryDate_1)))}" +
            $"{(!CoverageExpiryDate_2.HasValue ? "" : ", @CoverageExpiryDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(CoverageExpiryDate_2)))}" +
            $"{(InsuranceRef_1 == null ? "" : ", @InsuranceRef_1 = " + MyCode.Utils.valNull(InsuranceRef_1, false))}" +
            $"{(!BillDetailsFK_1.HasValue ? "" : ", @BillDetailsFK_1 = " + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true))}" +
            $"{(!BillDetailsFK_2.HasValue ? "" : ", @BillDetailsFK_2 = " + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true))}" +
            $"{(!VehicleTypeFK_1.HasValue ? "" : ", @VehicleTypeFK_1 = " + MyCode.Utils.valNull(VehicleTypeFK_1.ToString(), true))}" +
            $"{(!VehicleTypeFK_2.HasValue ? "" : ", @VehicleTypeFK_2 = " + MyCode.Utils.valNull(VehicleTypeFK_2.ToString(), true))}" +
            "";
        #endif

    }

}
