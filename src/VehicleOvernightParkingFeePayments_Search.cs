using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class VehicleOvernightParkingFeePayments_Search
    {
        public VehicleOvernightParkingFeePayments_Search()
        {

        }

        string _SqlSP = "EXEC [zfn_VehicleOvernightParkingFeePaymentsSearch]";

        #if REPEAT // built in VehicleOvernightParkingFeePayments_Search.Criteria.cs
        public string Search()
        {
            return $"{_SqlSP} '{SysDataSP}', '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'," +
                $"{MyCode.Utils.valNull(EntryID_1.ToString(), exactMatch: true)}, {MyCode.Utils.valNull(EntryID_2.ToString(), exactMatch: true)}," +
                $"{MyCode.Utils.valNull(VehicleOvernightParkingFeeFK_1.ToString(), exactMatch: true)}, {MyCode.Utils.valNull(VehicleOvernightParkingFeeFK_2.ToString(), exactMatch: true)}," +
                $"{MyCode.Utils.valNull(Utils.ToDateString(TransDate_1))}, {MyCode.Utils.valNull(Utils.ToDateString(TransDate_2))}," +
                $"{MyCode.Utils.valNull(Utils.ToDateString(ValueDate_1))}, {MyCode.Utils.valNull(Utils.ToDateString(ValueDate_2))}," +
                $"{MyCode.Utils.valNull(BankAccountFK_1.ToString(), exactMatch: true)}, {MyCode.Utils.valNull(BankAccountFK_2.ToString(), exactMatch: true)}," +
                $"{MyCode.Utils.valNull(Amount_1.ToString(), exactMatch: true)}, {MyCode.Utils.valNull(Amount_2.ToString(), exactMatch: true)}," +
                $"{MyCode.Utils.valNull(PaymentRef_1, exactMatch: false)}, {MyCode.Utils.valNull(ReceiptRef_1, exactMatch: false)}," +
                $"{MyCode.Utils.valNull(CurrencyFK_1.ToString(), exactMatch: true)}, {MyCode.Utils.valNull(CurrencyFK_2.ToString(), exactMatch: true)}," +
                $"{MyCode.Utils.valNull(PaidBy_1.ToString(), exactMatch: true)}, {MyCode.Utils.valNull(PaidBy_2.ToString(), exactMatch: true)}"
                ;

        }
        #endif
    }
}
