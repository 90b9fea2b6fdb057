/*
 * Builds, from a set of optional filter values, the text of a T-SQL EXEC call to a stored
 * procedure that searches bill headers. Most properties come in _1/_2 pairs, and each pair maps to
 * procedure parameters of the same names. Search appends two arguments taken from the user's
 * session, then walks the properties in a fixed order and adds a named argument only for each one
 * that is not null. The procedure name is held in SysDataSP and defaults to "BillHeader_Search";
 * the MVC Bind attribute excludes it from model binding, so a posted search form can fill the
 * filters but not the procedure name. Search only returns the string, and the caller must execute
 * it.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region BillHeader Search Model

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillHeader_Search
    {
        // Search Model

        public System.Nullable<int> EntryID_1 { get; set; }
        public System.Nullable<int> EntryID_2 { get; set; }
        /// <summary>
        /// Search checks string filters only against null, not against empty. An empty string bound
        /// from a blank form field therefore still produces an argument, while a null one does not.
        /// </summary>
        public string BillRef_1 { get; set; }
        public string BillRef_2 { get; set; }
        /// <summary>
        /// The declared types bound the values that can be sent. BillYear is Int16, so it holds
        /// −32768 to 32767. BillMonth is Byte, so it holds 0 to 255.
        /// </summary>
        public System.Nullable<System.Int16> BillYear_1 { get; set; }
        public System.Nullable<System.Int16> BillYear_2 { get; set; }
        public System.Nullable<System.Byte> BillMonth_1 { get; set; }
        public System.Nullable<System.Byte> BillMonth_2 { get; set; }
        public System.Nullable<int> BillCount_1 { get; set; }
        public System.Nullable<int> BillCount_2 { get; set; }
        /// <summary>
        /// Foreign-key filters such as this pair are sent as their integer text through valNull
        /// with the numeric flag set, so they appear unquoted by this class itself.
        /// </summary>
        public System.Nullable<int> CustomerFK_1 { get; set; }
        public System.Nullable<int> CustomerFK_2 { get; set; }
        public System.Nullable<int> BillGroupFK_1 { get; set; }
        public System.Nullable<int> BillGroupFK_2 { get; set; }
        public System.Nullable<int> BillMeterFK_1 { get; set; }
        public System.Nullable<int> BillMeterFK_2 { get; set; }
        public System.Nullable<int> AddressLocationFK_1 { get; set; }
        public System.Nullable<int> AddressLocationFK_2 { get; set; }
        public System.Nullable<int> BilledCustomerClassFK_1 { get; set; }
        public System.Nullable<int> BilledCustomerClassFK_2 { get; set; }
        public System.Nullable<int> BilledPropertyClassFK_1 { get; set; }
        public System.Nullable<int> BilledPropertyClassFK_2 { get; set; }
        public System.Nullable<int> BilledVehicleClassFK_1 { get; set; }
        public System.Nullable<int> BilledVehicleClassFK_2 { get; set; }
        /// <summary>
        /// Meter reading pairs are emitted in the same way as the key filters. Start and end
        /// readings are separate parameters, and Search does not compare them with each other.
        /// </summary>
        public System.Nullable<int> MeterReadingStart_1 { get; set; }
        public System.Nullable<int> MeterReadingStart_2 { get; set; }
        public System.Nullable<int> MeterReadingEnd_1 { get; set; }
        public System.Nullable<int> MeterReadingEnd_2 { get; set; }
        /// <summary>
        /// Date filters go through ToDateString before valNull. The date text written into the EXEC
        /// string is therefore whatever that helper produces, not DateTime.ToString.
        /// </summary>
        public System.Nullable<System.DateTime> DateBillGenerated_1 { get; set; }
        public System.Nullable<System.DateTime> DateBillGenerated_2 { get; set; }
        public System.Nullable<System.DateTime> DueDate_1 { get; set; }
        public System.Nullable<System.DateTime> DueDate_2 { get; set; }
        public string WebGUID_1 { get; set; }
        public string WebGUID_2 { get; set; }
        /// <summary>
        /// For a non-null bool?, ToString yields "True" or "False". That text is passed to valNull
        /// with the numeric flag set, like the integer filters.
        /// </summary>
        public System.Nullable<bool> IsGenericWebGuid_1 { get; set; }
        public System.Nullable<bool> IsGenericWebGuid_2 { get; set; }
        public System.Nullable<int> BilledPropertyFK_1 { get; set; }
        public System.Nullable<int> BilledPropertyFK_2 { get; set; }
        public System.Nullable<int> BilledVehicleFK_1 { get; set; }
        public System.Nullable<int> BilledVehicleFK_2 { get; set; }
        public System.Nullable<int> BilledCustomerFK_1 { get; set; }
        public System.Nullable<int> BilledCustomerFK_2 { get; set; }
        /// <summary>
        /// The decimal filters are formatted with CultureInfo.InvariantCulture, so the decimal
        /// separator is always a dot. For example, 1234.5m becomes "1234.5" even when the thread
        /// culture uses a comma. With a comma culture, current-culture formatting would give
        /// "1234,5" and place a comma inside the comma-separated argument list.
        /// </summary>
        public System.Nullable<decimal> RatePerSquareMeterLand_1 { get; set; }
        public System.Nullable<decimal> RatePerSquareMeterLand_2 { get; set; }
        public System.Nullable<decimal> RatePerSquareMeterBuilding_1 { get; set; }
        public System.Nullable<decimal> RatePerSquareMeterBuilding_2 { get; set; }
        public System.Nullable<decimal> SquareMeterOccupiedLand_1 { get; set; }
        public System.Nullable<decimal> SquareMeterOccupiedLand_2 { get; set; }
        public System.Nullable<decimal> SquareMeterOccupiedBuilding_1 { get; set; }
        public System.Nullable<decimal> SquareMeterOccupiedBuilding_2 { get; set; }
        /// <summary>
        /// Valuation-related keys below follow the integer pattern. Each null check happens before
        /// ToString, so ToString is only reached on a value that is present.
        /// </summary>
        public System.Nullable<int> AddressStreetValuationFK_1 { get; set; }
        public System.Nullable<int> AddressStreetValuationFK_2 { get; set; }
        public System.Nullable<int> PropertyUsageFK_1 { get; set; }
        public System.Nullable<int> PropertyUsageFK_2 { get; set; }
        public System.Nullable<int> BilledPropertyValuationFK_1 { get; set; }
        public System.Nullable<int> BilledPropertyValuationFK_2 { get; set; }
        public System.Nullable<int> BillItemDiscountFK_1 { get; set; }
        public System.Nullable<int> BillItemDiscountFK_2 { get; set; }
        /// <summary>
        /// ValuationDate uses the same ToDateString path as the other date pairs.
        /// </summary>
        public System.Nullable<System.DateTime> ValuationDate_1 { get; set; }
        public System.Nullable<System.DateTime> ValuationDate_2 { get; set; }
        public System.Nullable<int> BillingOfficerFK_1 { get; set; }
        public System.Nullable<int> BillingOfficerFK_2 { get; set; }
        /// <summary>
        /// IsAdhocBill follows the bool pattern described above, producing "True" or "False" text
        /// for a set value.
        /// </summary>
        public System.Nullable<bool> IsAdhocBill_1 { get; set; }
        public System.Nullable<bool> IsAdhocBill_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        public System.Nullable<int> ParentFK_1 { get; set; }
        public System.Nullable<int> ParentFK_2 { get; set; }
        public System.Nullable<int> BillerFK_1 { get; set; }
        public System.Nullable<int> BillerFK_2 { get; set; }
        /// <summary>
        /// Like the other string filters, PaymentRef_1 is written with a literal "$$" placed
        /// directly after the equals sign and before the valNull result.
        /// </summary>
        public string PaymentRef_1 { get; set; }
        public string PaymentRef_2 { get; set; }
        /// <summary>
        /// The bill period pairs are dates and take the ToDateString path. They are emitted in the
        /// order start _1, start _2, end _1, end _2.
        /// </summary>
        public System.Nullable<System.DateTime> BillPeriodStart_1 { get; set; }
        public System.Nullable<System.DateTime> BillPeriodStart_2 { get; set; }
        public System.Nullable<System.DateTime> BillPeriodEnd_1 { get; set; }
        public System.Nullable<System.DateTime> BillPeriodEnd_2 { get; set; }
        /// <summary>
        /// These are the last pairs in the argument list. Because every argument is named, the
        /// order of the clauses does not bind values to parameter positions.
        /// </summary>
        public System.Nullable<int> BilledMeterClassFK_1 { get; set; }
        public System.Nullable<int> BilledMeterClassFK_2 { get; set; }
        public System.Nullable<int> BilledMeterFK_1 { get; set; }
        public System.Nullable<int> BilledMeterFK_2 { get; set; }

        /// <summary>
        /// Defaults to "BillHeader_Search", and this is the procedure Search calls unless code
        /// assigns another name. Model binding cannot change it because of the Bind exclusion on
        /// the class.
        /// </summary>
        private string sysDataSP = "BillHeader_Search";

        /// <summary>
        /// Whatever this holds is joined directly after "EXEC " with no validation. Setting it
        /// selects which procedure the generated text calls.
        /// </summary>
        public string SysDataSP
        {
            // Returns the backing field, which starts as "BillHeader_Search".
            get { return sysDataSP; }
            // Replaces the procedure name used by every later Search call on this instance.
            set { sysDataSP = value; }
        }

        // Constructor

        public BillHeader_Search()
        {
        }

        // Search Method

        public string Search()
        {
            // Builds the command in one concatenation. First comes "EXEC " plus the procedure
            // name, then @EntityFK from the session's UserEntryID and @SessionID from the session
            // ID. The session ID passes through SingleQuotesExceptNull, while the entry ID is
            // inserted as returned. Each later clause is " , @Name=value" when the property is set
            // and "" otherwise. For example, with only EntryID_1 = 5 and BillMonth_1 = 3 set, the
            // result is the EXEC prefix, the two session arguments, " , @EntryID_1=" followed by
            // valNull's output for "5", and " , @BillMonth_1=" followed by valNull's output for
            // "3". With no filters set, only the two session arguments remain.
            string string_result = "EXEC " + SysDataSP + " @EntityFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                             + " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                                             + ( EntryID_1 != null ? " , @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                                             + ( EntryID_2 != null ? " , @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                                             + ( BillRef_1 != null ? " , @BillRef_1=$$" + MyCode.Utils.valNull(BillRef_1, isNumeric: false) : "")
                                             + ( BillYear_1 != null ? " , @BillYear_1=" + MyCode.Utils.valNull(BillYear_1.ToString(), true) : "")
                                             + ( BillYear_2 != null ? " , @BillYear_2=" + MyCode.Utils.valNull(BillYear_2.ToString(), true) : "")
                                             + ( BillMonth_1 != null ? " , @BillMonth_1=" + MyCode.Utils.valNull(BillMonth_1.ToString(), true) : "")
                                             + ( BillMonth_2 != null ? " , @BillMonth_2=" + MyCode.Utils.valNull(BillMonth_2.ToString(), true) : "")
                                             + ( BillCount_1 != null ? " , @BillCount_1=" + MyCode.Utils.valNull(BillCount_1.ToString(), true) : "")
                                             + ( BillCount_2 != null ? " , @BillCount_2=" + MyCode.Utils.valNull(BillCount_2.ToString(), true) : "")
                                             + ( CustomerFK_1 != null ? " , @CustomerFK_1=" + MyCode.Utils.valNull(CustomerFK_1.ToString(), true) : "")
                                             + ( CustomerFK_2 != null ? " , @CustomerFK_2=" + MyCode.Utils.valNull(CustomerFK_2.ToString(), true) : "")
                                             + ( BillGroupFK_1 != null ? " , @BillGroupFK_1=" + MyCode.Utils.valNull(BillGroupFK_1.ToString(), true) : "")
                                             + ( BillGroupFK_2 != null ? " , @BillGroupFK_2=" + MyCode.Utils.valNull(BillGroupFK_2.ToString(), true) : "")
                                             + ( BillMeterFK_1 != null ? " , @BillMeterFK_1=" + MyCode.Utils.valNull(BillMeterFK_1.ToString(), true) : "")
                                             + ( BillMeterFK_2 != null ? " , @BillMeterFK_2=" + MyCode.Utils.valNull(BillMeterFK_2.ToString(), true) : "")
                                             + ( AddressLocationFK_1 != null ? " , @AddressLocationFK_1=" + MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true) : "")
                                             + ( AddressLocationFK_2 != null ? " , @AddressLocationFK_2=" + MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true) : "")
                                             + ( BilledCustomerClassFK_1 != null ? " , @BilledCustomerClassFK_1=" + MyCode.Utils.valNull(BilledCustomerClassFK_1.ToString(), true) : "")
                                             + ( BilledCustomerClassFK_2 != null ? " , @BilledCustomerClassFK_2=" + MyCode.Utils.valNull(BilledCustomerClassFK_2.ToString(), true) : "")
                                             + ( BilledPropertyClassFK_1 != null ? " , @BilledPropertyClassFK_1=" + MyCode.Utils.valNull(BilledPropertyClassFK_1.ToString(), true) : "")
                                             + ( BilledPropertyClassFK_2 != null ? " , @BilledPropertyClassFK_2=" + MyCode.Utils.valNull(BilledPropertyClassFK_2.ToString(), true) : "")
                                             + ( BilledVehicleClassFK_1 != null ? " , @BilledVehicleClassFK_1=" + MyCode.Utils.valNull(BilledVehicleClassFK_1.ToString(), true) : "")
                                             + ( BilledVehicleClassFK_2 != null ? " , @BilledVehicleClassFK_2=" + MyCode.Utils.valNull(BilledVehicleClassFK_2.ToString(), true) : "")
                                             + ( MeterReadingStart_1 != null ? " , @MeterReadingStart_1=" + MyCode.Utils.valNull(MeterReadingStart_1.ToString(), true) : "")
                                             + ( MeterReadingStart_2 != null ? " , @MeterReadingStart_2=" + MyCode.Utils.valNull(MeterReadingStart_2.ToString(), true) : "")
                                             + ( MeterReadingEnd_1 != null ? " , @MeterReadingEnd_1=" + MyCode.Utils.valNull(MeterReadingEnd_1.ToString(), true) : "")
                                             + ( MeterReadingEnd_2 != null ? " , @MeterReadingEnd_2=" + MyCode.Utils.valNull(MeterReadingEnd_2.ToString(), true) : "")
                                             + ( DateBillGenerated_1 != null ? " , @DateBillGenerated_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateBillGenerated_1)) : "")
                                             + ( DateBillGenerated_2 != null ? " , @DateBillGenerated_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateBillGenerated_2)) : "")
                                             + ( DueDate_1 != null ? " , @DueDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DueDate_1)) : "")
                                             + ( DueDate_2 != null ? " , @DueDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DueDate_2)) : "")
                                             + ( WebGUID_1 != null ? " , @WebGUID_1=$$" + MyCode.Utils.valNull(WebGUID_1, isNumeric: false) : "")
                                             + ( IsGenericWebGuid_1 != null ? " , @IsGenericWebGuid_1=" + MyCode.Utils.valNull(IsGenericWebGuid_1.ToString(), true) : "")
                                             + ( BilledPropertyFK_1 != null ? " , @BilledPropertyFK_1=" + MyCode.Utils.valNull(BilledPropertyFK_1.ToString(), true) : "")
                                             + ( BilledPropertyFK_2 != null ? " , @BilledPropertyFK_2=" + MyCode.Utils.valNull(BilledPropertyFK_2.ToString(), true) : "")
                                             + ( BilledVehicleFK_1 != null ? " , @BilledVehicleFK_1=" + MyCode.Utils.valNull(BilledVehicleFK_1.ToString(), true) : "")
                                             + ( BilledVehicleFK_2 != null ? " , @BilledVehicleFK_2=" + MyCode.Utils.valNull(BilledVehicleFK_2.ToString(), true) : "")
                                             + ( BilledCustomerFK_1 != null ? " , @BilledCustomerFK_1=" + MyCode.Utils.valNull(BilledCustomerFK_1.ToString(), true) : "")
                                             + ( BilledCustomerFK_2 != null ? " , @BilledCustomerFK_2=" + MyCode.Utils.valNull(BilledCustomerFK_2.ToString(), true) : "")
                                             + ( RatePerSquareMeterLand_1 != null ? " , @RatePerSquareMeterLand_1=" + MyCode.Utils.valNull(RatePerSquareMeterLand_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                                             + ( RatePerSquareMeterLand_2 != null ? " , @RatePerSquareMeterLand_2=" + MyCode.Utils.valNull(RatePerSquareMeterLand_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                                             + ( RatePerSquareMeterBuilding_1 != null ? " , @RatePerSquareMeterBuilding_1=" + MyCode.Utils.valNull(RatePerSquareMeterBuilding_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                                             + ( RatePerSquareMeterBuilding_2 != null ? " , @RatePerSquareMeterBuilding_2=" + MyCode.Utils.valNull(RatePerSquareMeterBuilding_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                                             + ( SquareMeterOccupiedLand_1 != null ? " , @SquareMeterOccupiedLand_1=" + MyCode.Utils.valNull(SquareMeterOccupiedLand_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                                             + ( SquareMeterOccupiedLand_2 != null ? " , @SquareMeterOccupiedLand_2=" + MyCode.Utils.valNull(SquareMeterOccupiedLand_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                                             + ( SquareMeterOccupiedBuilding_1 != null ? " , @SquareMeterOccupiedBuilding_1=" + MyCode.Utils.valNull(SquareMeterOccupiedBuilding_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                                             + ( SquareMeterOccupiedBuilding_2 != null ? " , @SquareMeterOccupiedBuilding_2=" + MyCode.Utils.valNull(SquareMeterOccupiedBuilding_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                                             + ( AddressStreetValuationFK_1 != null ? " , @AddressStreetValuationFK_1=" + MyCode.Utils.valNull(AddressStreetValuationFK_1.ToString(), true) : "")
                                             + ( AddressStreetValuationFK_2 != null ? " , @AddressStreetValuationFK_2=" + MyCode.Utils.valNull(AddressStreetValuationFK_2.ToString(), true) : "")
                                             + ( PropertyUsageFK_1 != null ? " , @PropertyUsageFK_1=" + MyCode.Utils.valNull(PropertyUsageFK_1.ToString(), true) : "")
                                             + ( PropertyUsageFK_2 != null ? " , @PropertyUsageFK_2=" + MyCode.Utils.valNull(PropertyUsageFK_2.ToString(), true) : "")
                                             + ( BilledPropertyValuationFK_1 != null ? " , @BilledPropertyValuationFK_1=" + MyCode.Utils.valNull(BilledPropertyValuationFK_1.ToString(), true) : "")
                                             + ( BilledPropertyValuationFK_2 != null ? " , @BilledPropertyValuationFK_2=" + MyCode.Utils.valNull(BilledPropertyValuationFK_2.ToString(), true) : "")
                                             + ( BillItemDiscountFK_1 != null ? " , @BillItemDiscountFK_1=" + MyCode.Utils.valNull(BillItemDiscountFK_1.ToString(), true) : "")
                                             + ( BillItemDiscountFK_2 != null ? " , @BillItemDiscountFK_2=" + MyCode.Utils.valNull(BillItemDiscountFK_2.ToString(), true) : "")
                                             + ( ValuationDate_1 != null ? " , @ValuationDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValuationDate_1)) : "")
                                             + ( ValuationDate_2 != null ? " , @ValuationDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValuationDate_2)) : "")
                                             + ( BillingOfficerFK_1 != null ? " , @BillingOfficerFK_1=" + MyCode.Utils.valNull(BillingOfficerFK_1.ToString(), true) : "")
                                             + ( BillingOfficerFK_2 != null ? " , @BillingOfficerFK_2=" + MyCode.Utils.valNull(BillingOfficerFK_2.ToString(), true) : "")
                                             + ( IsAdhocBill_1 != null ? " , @IsAdhocBill_1=" + MyCode.Utils.valNull(IsAdhocBill_1.ToString(), true) : "")
                                             + ( Notes_1 != null ? " , @Notes_1=$$" + MyCode.Utils.valNull(Notes_1, isNumeric: false) : "")
                                             + ( ParentFK_1 != null ? " , @ParentFK_1=" + MyCode.Utils.valNull(ParentFK_1.ToString(), true) : "")
                                             + ( ParentFK_2 != null ? " , @ParentFK_2=" + MyCode.Utils.valNull(ParentFK_2.ToString(), true) : "")
                                             + ( BillerFK_1 != null ? " , @BillerFK_1=" + MyCode.Utils.valNull(BillerFK_1.ToString(), true) : "")
                                             + ( BillerFK_2 != null ? " , @BillerFK_2=" + MyCode.Utils.valNull(BillerFK_2.ToString(), true) : "")
                                             + ( PaymentRef_1 != null ? " , @PaymentRef_1=$$" + MyCode.Utils.valNull(PaymentRef_1, isNumeric: false) : "")
                                             + ( BillPeriodStart_1 != null ? " , @BillPeriodStart_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BillPeriodStart_1)) : "")
                                             + ( BillPeriodStart_2 != null ? " , @BillPeriodStart_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BillPeriodStart_2)) : "")
                                             + ( BillPeriodEnd_1 != null ? " , @BillPeriodEnd_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BillPeriodEnd_1)) : "")
                                             + ( BillPeriodEnd_2 != null ? " , @BillPeriodEnd_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BillPeriodEnd_2)) : "")
                                             + ( BilledMeterClassFK_1 != null ? " , @BilledMeterClassFK_1=" + MyCode.Utils.valNull(BilledMeterClassFK_1.ToString(), true) : "")
                                             + ( BilledMeterClassFK_2 != null ? " , @BilledMeterClassFK_2=" + MyCode.Utils.valNull(BilledMeterClassFK_2.ToString(), true) : "")
                                             + ( BilledMeterFK_1 != null ? " , @BilledMeterFK_1=" + MyCode.Utils.valNull(BilledMeterFK_1.ToString(), true) : "")
                                             + ( BilledMeterFK_2 != null ? " , @BilledMeterFK_2=" + MyCode.Utils.valNull(BilledMeterFK_2.ToString(), true) : "");

            // Returns the EXEC text unexecuted. Each call rebuilds it from the current property
            // values and session state, so changing a filter or the session between calls changes
            // the result.
            return string_result;
        }
    }
    #endregion
}
