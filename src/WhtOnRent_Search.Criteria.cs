/*
 * Holds optional lower and upper bounds for searching WhtOnRent entries and turns them into one
 * concatenated string for a listing procedure. Each filterable column has a pair of nullable
 * properties: the _1 property is the lower bound and the _2 property is the upper bound.
 * Validation attributes check the text form, the display format and the pairing of each bound with
 * its partner. Search reads every bound, tags each non-null one with a pipe-delimited marker, and
 * joins them behind the procedure name and two session values. The procedure name comes from
 * SysDataSP, which is kept out of MVC model binding and defaults to Sp_List_WhtOnRent.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Specialized;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WhtOnRent_Search
    {
        /// <summary>
        /// Backing fields for the range bounds. Every one is nullable, and a null field means no
        /// bound, so Search emits an empty piece for it that is later dropped.
        /// </summary>
        private int? mEntryID_1; private int? mEntryID_2; private int? mWhtDeductionFK_1; private int? mWhtDeductionFK_2; private int? mLandlord_1; private int? mLandlord_2; private int? mRentedProperty_1; private int? mRentedProperty_2; private decimal? mRentalPeriodAmount_1; private decimal? mRentalPeriodAmount_2; private DateTime? mRentalPeriodStart_1; private DateTime? mRentalPeriodStart_2; private DateTime? mRentalPeriodEnd_1; private DateTime? mRentalPeriodEnd_2; private decimal? mWhtDeducted_1; private decimal? mWhtDeducted_2;

        /// <summary>
        /// Default procedure name, which becomes the first piece of the Search string unless
        /// SysDataSP is assigned another name before Search runs.
        /// </summary>
        private string zSysDataSP = "Sp_List_WhtOnRent";

        #region Properties 
        /// <summary>
        /// Lower bounds. The digits-only pattern is checked against the bound's text form during
        /// validation, so a value such as -5 fails with the shown message because of its sign.
        /// </summary>
        [Display(Name = "EntryID")]  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get { return mEntryID_1; } set { this.mEntryID_1 = value; } }

        [Display(Name = "WhtDeductionFK")]  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WhtDeductionFK_1 { get { return mWhtDeductionFK_1; } set { this.mWhtDeductionFK_1 = value; } }

        [Display(Name = "Landlord")]  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Landlord_1 { get { return mLandlord_1; } set { this.mLandlord_1 = value; } }

        [Display(Name = "RentedProperty")]  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RentedProperty_1 { get { return mRentedProperty_1; } set { this.mRentedProperty_1 = value; } }

        /// <summary>
        /// Amounts show and edit with two decimals through the 0.00 format, and unlike the integer
        /// bounds no pattern restricts them.
        /// </summary>
        [Display(Name = "RentalPeriodAmount")] [DataType(DataType.Currency)]  [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? RentalPeriodAmount_1 { get { return mRentalPeriodAmount_1; } set { this.mRentalPeriodAmount_1 = value; } }

        /// <summary>
        /// Dates display and edit as day, abbreviated month name and four-digit year.
        /// </summary>
        [Display(Name = "RentalPeriodStart")]  [DataType(DataType.Date)]   [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? RentalPeriodStart_1 { get { return mRentalPeriodStart_1; } set { this.mRentalPeriodStart_1 = value; } }

        [Display(Name = "RentalPeriodEnd")]  [DataType(DataType.Date)]   [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? RentalPeriodEnd_1 { get { return mRentalPeriodEnd_1; } set { this.mRentalPeriodEnd_1 = value; } }

        [Display(Name = "WhtDeducted")] [DataType(DataType.Currency)]  [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? WhtDeducted_1 { get { return mWhtDeducted_1; } set { this.mWhtDeducted_1 = value; } }
        

        /// <summary>
        /// Upper bounds. Each carries the same display and pattern attributes as its _1 partner,
        /// plus a GenericCompare attribute that names that partner, the GreaterThanOrEqual operator
        /// and the message for an end value below the start.
        /// </summary>
        [Display(Name = "EntryID")]  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get { return mEntryID_2; } set { this.mEntryID_2 = value; } }

        [Display(Name = "WhtDeductionFK")]  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]    [GenericCompare(CompareToPropertyName = "WhtDeductionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? WhtDeductionFK_2 { get { return mWhtDeductionFK_2; } set { this.mWhtDeductionFK_2 = value; } }

        [Display(Name = "Landlord")]  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]    [GenericCompare(CompareToPropertyName = "Landlord_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? Landlord_2 { get { return mLandlord_2; } set { this.mLandlord_2 = value; } }

        [Display(Name = "RentedProperty")]  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]    [GenericCompare(CompareToPropertyName = "RentedProperty_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? RentedProperty_2 { get { return mRentedProperty_2; } set { this.mRentedProperty_2 = value; } }

        [Display(Name = "RentalPeriodAmount")] [DataType(DataType.Currency)]  [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]    [GenericCompare(CompareToPropertyName = "RentalPeriodAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? RentalPeriodAmount_2 { get { return mRentalPeriodAmount_2; } set { this.mRentalPeriodAmount_2 = value; } }

        [Display(Name = "RentalPeriodStart")]  [DataType(DataType.Date)]   [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]    [GenericCompare(CompareToPropertyName = "RentalPeriodStart_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? RentalPeriodStart_2 { get { return mRentalPeriodStart_2; } set { this.mRentalPeriodStart_2 = value; } }

        [Display(Name = "RentalPeriodEnd")]  [DataType(DataType.Date)]   [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]    [GenericCompare(CompareToPropertyName = "RentalPeriodEnd_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? RentalPeriodEnd_2 { get { return mRentalPeriodEnd_2; } set { this.mRentalPeriodEnd_2 = value; } }

        [Display(Name = "WhtDeducted")] [DataType(DataType.Currency)]  [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]    [GenericCompare(CompareToPropertyName = "WhtDeducted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? WhtDeducted_2 { get { return mWhtDeducted_2; } set { this.mWhtDeducted_2 = value; } }

        #endregion

        /// <summary>
        /// The getter is private, so only Search reads the name. Because of the Bind exclusion on
        /// the class, posted form fields do not fill this property, and it is assigned from code
        /// through the public setter.
        /// </summary>
        public string SysDataSP { private get => zSysDataSP; set => zSysDataSP = value; }

        /// <summary>
        /// Builds the criteria string on every call from the current property values and session,
        /// with nothing cached between calls.
        /// </summary>
        public string Search()
        {
            // Maps each bound to its encoded piece: empty text when the bound is null, otherwise a
            // marker followed by valNull of the value's text. Lower bounds get per-column markers,
            // while every upper bound uses the same |16| marker. Decimals are written with the
            // invariant culture, so 1234.5 stays 1234.5 even under a culture whose decimal
            // separator is a comma. Dates pass through ToDateString before valNull.
            var keyNewValue = new NameValueCollection() {
                 { "SP",SysDataSP }
                , {"EntryID_1", EntryID_1 ==null ? "":"|70|"+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)}
                , {"EntryID_2", EntryID_2 ==null ? "":"|16|"+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true)}
                , {"WhtDeductionFK_1", WhtDeductionFK_1 ==null ? "":"|71|"+ErpWeb.Services.MyCode.Utils.valNull(WhtDeductionFK_1.ToString(),true)}
                , {"WhtDeductionFK_2", WhtDeductionFK_2 ==null ? "":"|16|"+ErpWeb.Services.MyCode.Utils.valNull(WhtDeductionFK_2.ToString(),true)}
                , {"Landlord_1", Landlord_1 ==null ? "":"|2|"+ErpWeb.Services.MyCode.Utils.valNull(Landlord_1.ToString(),true)}
                , {"Landlord_2", Landlord_2 ==null ? "":"|16|"+ErpWeb.Services.MyCode.Utils.valNull(Landlord_2.ToString(),true)}
                , {"RentedProperty_1", RentedProperty_1 ==null ? "":"|2|"+ErpWeb.Services.MyCode.Utils.valNull(RentedProperty_1.ToString(),true)}
                , {"RentedProperty_2", RentedProperty_2 ==null ? "":"|16|"+ErpWeb.Services.MyCode.Utils.valNull(RentedProperty_2.ToString(),true)}
                , {"RentalPeriodAmount_1", RentalPeriodAmount_1 ==null ? "":"|3|"+ErpWeb.Services.MyCode.Utils.valNull(RentalPeriodAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)}
                , {"RentalPeriodAmount_2", RentalPeriodAmount_2 ==null ? "":"|16|"+ErpWeb.Services.MyCode.Utils.valNull(RentalPeriodAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)}
                , {"RentalPeriodStart_1", RentalPeriodStart_1 ==null ? "":"|151|"+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RentalPeriodStart_1))}
                , {"RentalPeriodStart_2", RentalPeriodStart_2 ==null ? "":"|16|"+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RentalPeriodStart_2))}
                , {"RentalPeriodEnd_1", RentalPeriodEnd_1 ==null ? "":"|151|"+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RentalPeriodEnd_1))}
                , {"RentalPeriodEnd_2", RentalPeriodEnd_2 ==null ? "":"|16|"+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RentalPeriodEnd_2))}
                , {"WhtDeducted_1", WhtDeducted_1 ==null ? "":"|3|"+ErpWeb.Services.MyCode.Utils.valNull(WhtDeducted_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)}
                , {"WhtDeducted_2", WhtDeducted_2 ==null ? "":"|16|"+ErpWeb.Services.MyCode.Utils.valNull(WhtDeducted_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)}

            };

            // Fixes the order of the pieces: procedure name, user entry ID from the session, the
            // literal |-4| marker, session ID, then each column's lower and upper bound. Null or
            // empty pieces, including a missing session value, are dropped, and the rest are
            // joined with no separator, so each piece's own marker and its place in this order are
            // all that separate it from its neighbours. With only Landlord_1 set to 7, the result
            // is the procedure name, user entry ID, |-4|, session ID, and then |2| followed by
            // valNull's text for 7.
            return (new[] {
                keyNewValue["SP"],ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                  ,"|-4|" , ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                  , keyNewValue["EntryID_1"] , keyNewValue["EntryID_2"] , keyNewValue["WhtDeductionFK_1"] , keyNewValue["WhtDeductionFK_2"] , keyNewValue["Landlord_1"] , keyNewValue["Landlord_2"] , keyNewValue["RentedProperty_1"] , keyNewValue["RentedProperty_2"] , keyNewValue["RentalPeriodAmount_1"] , keyNewValue["RentalPeriodAmount_2"] , keyNewValue["RentalPeriodStart_1"] , keyNewValue["RentalPeriodStart_2"] , keyNewValue["RentalPeriodEnd_1"] , keyNewValue["RentalPeriodEnd_2"] , keyNewValue["WhtDeducted_1"] , keyNewValue["WhtDeducted_2"] 
            }.Where(a => (a ?? "") != "").Aggregate((a, b) => a + "" + b));
        }


    }

}
