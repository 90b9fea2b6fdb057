using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
    public partial class Formq_Search
    {

        

        #if REPEAT // built in Formq_Search.Criteria.cs
        private string _SysDataSP = "[admp].[Entry_X]";
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        public string Search() {



            return "exec " + SysDataSP
                + " @Mode='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"

                                + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (ApplicantFK_1 == null ? "" : ",@ApplicantFK_1=" + Utils.valNull(ApplicantFK_1.ToString(), true))
                + (ApplicantFK_2 == null ? "" : ",@ApplicantFK_2=" + Utils.valNull(ApplicantFK_2.ToString(), true))
                + (ApplicationDate_1 == null ? "" : ",@ApplicationDate_1=" + Utils.valNull(Utils.ToDateString(ApplicationDate_1)))
                + (ApplicationDate_2 == null ? "" : ",@ApplicationDate_2=" + Utils.valNull(Utils.ToDateString(ApplicationDate_2)))
                + (ImportValue_1 == null ? "" : ",@ImportValue_1=" + Utils.valNull(ImportValue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (ImportValue_2 == null ? "" : ",@ImportValue_2=" + Utils.valNull(ImportValue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CurrencyFK_1 == null ? "" : ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true))
                + (CurrencyFK_2 == null ? "" : ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true))
                + (ApplicantBankAccountFK_1 == null ? "" : ",@ApplicantBankAccountFK_1=" + Utils.valNull(ApplicantBankAccountFK_1.ToString(), true))
                + (ApplicantBankAccountFK_2 == null ? "" : ",@ApplicantBankAccountFK_2=" + Utils.valNull(ApplicantBankAccountFK_2.ToString(), true))
                + (SupplierFK_1 == null ? "" : ",@SupplierFK_1=" + Utils.valNull(SupplierFK_1.ToString(), true))
                + (SupplierFK_2 == null ? "" : ",@SupplierFK_2=" + Utils.valNull(SupplierFK_2.ToString(), true))
                + (SupplierBankAccountFK_1 == null ? "" : ",@SupplierBankAccountFK_1=" + Utils.valNull(SupplierBankAccountFK_1.ToString(), true))
                + (SupplierBankAccountFK_2 == null ? "" : ",@SupplierBankAccountFK_2=" + Utils.valNull(SupplierBankAccountFK_2.ToString(), true))
                + (SupplierInvoiceRef_1 == null ? "" : ",@SupplierInvoiceRef_1=" + Utils.valNull(SupplierInvoiceRef_1))
                + (OriginPortFK_1 == null ? "" : ",@OriginPortFK_1=" + Utils.valNull(OriginPortFK_1.ToString(), true))
                + (OriginPortFK_2 == null ? "" : ",@OriginPortFK_2=" + Utils.valNull(OriginPortFK_2.ToString(), true))
                + (ShipmentDate_1 == null ? "" : ",@ShipmentDate_1=" + Utils.valNull(Utils.ToDateString(ShipmentDate_1)))
                + (ShipmentDate_2 == null ? "" : ",@ShipmentDate_2=" + Utils.valNull(Utils.ToDateString(ShipmentDate_2)))
                + (ArrivalDate_1 == null ? "" : ",@ArrivalDate_1=" + Utils.valNull(Utils.ToDateString(ArrivalDate_1)))
                + (ArrivalDate_2 == null ? "" : ",@ArrivalDate_2=" + Utils.valNull(Utils.ToDateString(ArrivalDate_2)))
                + (CarriageModeFK_1 == null ? "" : ",@CarriageModeFK_1=" + Utils.valNull(CarriageModeFK_1.ToString(), true))
                + (CarriageModeFK_2 == null ? "" : ",@CarriageModeFK_2=" + Utils.valNull(CarriageModeFK_2.ToString(), true))
                + (BillDetailsFK_1 == null ? "" : ",@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true))
                + (BillDetailsFK_2 == null ? "" : ",@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true))

            ;

        }
    }
}
