/*
 * Holds the criteria of a gateway search form and turns them into one text command for a stored
 * search procedure. MVC binds the posted form onto the _1 and _2 properties, and the data
 * annotations check their lengths, digit patterns and range order. Search then reads the bound
 * values and two session entries. It joins them in a fixed order behind the prefix held in
 * SysDataSP, adding a named argument for a criterion only when that criterion is set. Search
 * changes no state, so calling it again on the same instance builds the same text as long as the
 * properties and session values stay the same.
 */
namespace ErpWeb.Services.Models
{
    #region Imports                                                                                         
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;
    using System;
    using System.Linq.Expressions;
    using System.Web;
    using Newtonsoft.Json;

    #endregion
    /// <summary>
    /// Excluding SysDataSP from model binding means a posted field with that name cannot replace
    /// the prefix that Search puts at the front of the command. Only code can set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class XSysGateway_Search
    {
        /// <summary>
        /// The empty constructor leaves every criterion null, so Search on a fresh instance yields
        /// just the prefix and the two quoted session values.
        /// </summary>
        public XSysGateway_Search()
        {

        }
        /// <summary>
        /// This is the default command prefix. Its trailing space separates the procedure name from
        /// the first quoted argument, which Search appends directly after it.
        /// </summary>
        string SysDataSP_ = "xSysGateway_Search ";


        #region Pub Func
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<Int32> EntryID_1 { get; set; }
        /// <summary>
        /// Each text criterion has a MaxLength that validation checks on the bound value. Search
        /// tests these only against null, so an empty but non-null string still produces its named
        /// argument.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "GatewayName")]
        public string GatewayName_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "ProductID")]
        public string ProductID_1 { get; set; }
        [MaxLength(450)]
        [Display(Name = "FullName")]
        public string FullName_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "HashKey")]
        public string HashKey_1 { get; set; }
        [MaxLength(800)]
        [Display(Name = "MacKey")]
        public string MacKey_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "SimSerialNumber")]
        public string SimSerialNumber_1 { get; set; }
        [MaxLength(800)]
        [Display(Name = "HeaderValues")]
        public string HeaderValues_1 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "PostUrlSample")]
        public string PostUrlSample_1 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "GetUrlSample")]
        public string GetUrlSample_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "DemoPostUrl")]
        public string DemoPostUrl_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "DemoGetUrl")]
        public string DemoGetUrl_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "LivePostUrl")]
        public string LivePostUrl_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "LiveGetUrl")]
        public string LiveGetUrl_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "AltPostUrl")]
        public string AltPostUrl_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "AltGetUrl")]
        public string AltGetUrl_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "CurrencyList")]
        public string CurrencyList_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Key1")]
        public string Key1_1 { get; set; }
        [MaxLength(800)]
        [Display(Name = "Value1")]
        public string Value1_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Key2")]
        public string Key2_1 { get; set; }
        [MaxLength(800)]
        [Display(Name = "Value2")]
        public string Value2_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Key3")]
        public string Key3_1 { get; set; }
        [MaxLength(800)]
        [Display(Name = "Value3")]
        public string Value3_1 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Key4")]
        public string Key4_1 { get; set; }
        [MaxLength(800)]
        [Display(Name = "Value4")]
        public string Value4_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<Int32> EntryID_2 { get; set; }
        /// <summary>
        /// This second set of criteria mirrors the _1 properties with the same display names and
        /// length limits.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "GatewayName")]
        public string GatewayName_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "ProductID")]
        public string ProductID_2 { get; set; }
        [MaxLength(450)]
        [Display(Name = "FullName")]
        public string FullName_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "HashKey")]
        public string HashKey_2 { get; set; }
        [MaxLength(800)]
        [Display(Name = "MacKey")]
        public string MacKey_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "SimSerialNumber")]
        public string SimSerialNumber_2 { get; set; }
        [MaxLength(800)]
        [Display(Name = "HeaderValues")]
        public string HeaderValues_2 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "PostUrlSample")]
        public string PostUrlSample_2 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "GetUrlSample")]
        public string GetUrlSample_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "DemoPostUrl")]
        public string DemoPostUrl_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "DemoGetUrl")]
        public string DemoGetUrl_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "LivePostUrl")]
        public string LivePostUrl_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "LiveGetUrl")]
        public string LiveGetUrl_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "AltPostUrl")]
        public string AltPostUrl_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "AltGetUrl")]
        public string AltGetUrl_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "CurrencyList")]
        public string CurrencyList_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Key1")]
        public string Key1_2 { get; set; }
        [MaxLength(800)]
        [Display(Name = "Value1")]
        public string Value1_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Key2")]
        public string Key2_2 { get; set; }
        [MaxLength(800)]
        [Display(Name = "Value2")]
        public string Value2_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Key3")]
        public string Key3_2 { get; set; }
        [MaxLength(800)]
        [Display(Name = "Value3")]
        public string Value3_2 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Key4")]
        public string Key4_2 { get; set; }
        [MaxLength(800)]
        [Display(Name = "Value4")]
        public string Value4_2 { get; set; }

        #endregion

        /// <summary>
        /// This is the procedure name and any text that must come before the arguments. The getter
        /// is private, so outside code can change the prefix, but only this class reads it back.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return SysDataSP_;
            }

            set
            {
                SysDataSP_ = value;
            }
        }

        #region Main Search

        /// <summary>
        /// Builds the command text from the bound criteria and the session values. The result is
        /// returned as a string, and running it is left to the caller.
        /// </summary>
        public string Search()
        {
            string Ret = "";

            // The user entry ID and the session ID come first, each wrapped in single quotes and
            // separated by a comma. They are the two unnamed arguments, so they must stay ahead of
            // every named one. GetSessionValue receives "Guest" as its second argument for both
            // keys. Each later term adds nothing when its criterion is null. Otherwise it adds a
            // comma, the parameter name and the text returned by valNull. The second valNull
            // argument is true only for the two numeric entry ID bounds.
            Ret = SysDataSP + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Guest") + "'" + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Guest") + "'" + "" +
                        (!EntryID_1.HasValue ? "" : ",@EntryID_1_Start=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ",@EntryID_1_End=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + 
                        (GatewayName_1 == null ? "" : ",@GatewayName_1= " + ErpWeb.Services.MyCode.Utils.valNull(GatewayName_1, false)) + 
                        (ProductID_1 == null ? "" : ",@ProductID_1= " + ErpWeb.Services.MyCode.Utils.valNull(ProductID_1, false)) + 
                        (FullName_1 == null ? "" : ",@FullName_1= " + ErpWeb.Services.MyCode.Utils.valNull(FullName_1, false)) + 
                        (HashKey_1 == null ? "" : ",@HashKey_1= " + ErpWeb.Services.MyCode.Utils.valNull(HashKey_1, false)) + 
                        (MacKey_1 == null ? "" : ",@MacKey_1= " + ErpWeb.Services.MyCode.Utils.valNull(MacKey_1, false)) + 
                        (SimSerialNumber_1 == null ? "" : ",@SimSerialNumber_1= " + ErpWeb.Services.MyCode.Utils.valNull(SimSerialNumber_1, false)) + 
                        (HeaderValues_1 == null ? "" : ",@HeaderValues_1= " + ErpWeb.Services.MyCode.Utils.valNull(HeaderValues_1, false)) + 
                        (DemoPostUrl_1 == null ? "" : ",@DemoPostUrl_1= " + ErpWeb.Services.MyCode.Utils.valNull(DemoPostUrl_1, false)) + 
                        (DemoGetUrl_1 == null ? "" : ",@DemoGetUrl_1= " + ErpWeb.Services.MyCode.Utils.valNull(DemoGetUrl_1, false)) + 
                        (LivePostUrl_1 == null ? "" : ",@LivePostUrl_1= " + ErpWeb.Services.MyCode.Utils.valNull(LivePostUrl_1, false)) + 
                        (LiveGetUrl_1 == null ? "" : ",@LiveGetUrl_1= " + ErpWeb.Services.MyCode.Utils.valNull(LiveGetUrl_1, false)) + 
                        (AltPostUrl_1 == null ? "" : ",@AltPostUrl_1= " + ErpWeb.Services.MyCode.Utils.valNull(AltPostUrl_1, false)) + 
                        (AltGetUrl_1 == null ? "" : ",@AltGetUrl_1= " + ErpWeb.Services.MyCode.Utils.valNull(AltGetUrl_1, false)) + 
                        (CurrencyList_1 == null ? "" : ",@CurrencyList_1= " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyList_1, false)) + 
                        (Key1_1 == null ? "" : ",@Key1_1= " + ErpWeb.Services.MyCode.Utils.valNull(Key1_1, false)) + 
                        (Value1_1 == null ? "" : ",@Value1_1= " + ErpWeb.Services.MyCode.Utils.valNull(Value1_1, false)) + 
                        (Key2_1 == null ? "" : ",@Key2_1= " + ErpWeb.Services.MyCode.Utils.valNull(Key2_1, false)) + 
                        (Value2_1 == null ? "" : ",@Value2_1= " + ErpWeb.Services.MyCode.Utils.valNull(Value2_1, false)) + 
                        (Key3_1 == null ? "" : ",@Key3_1= " + ErpWeb.Services.MyCode.Utils.valNull(Key3_1, false)) + 
                        (Value3_1 == null ? "" : ",@Value3_1= " + ErpWeb.Services.MyCode.Utils.valNull(Value3_1, false)) + 
                        (Key4_1 == null ? "" : ",@Key4_1= " + ErpWeb.Services.MyCode.Utils.valNull(Key4_1, false)) + 
                        (Value4_1 == null ? "" : ",@Value4_1= " + ErpWeb.Services.MyCode.Utils.valNull(Value4_1, false));

            // Take EntryID_1 = 5 and GatewayName_1 = "Main", with everything else null. The text
            // here is the prefix and the two quoted session values, then ",@EntryID_1_Start="
            // followed by valNull("5", true), then ",@GatewayName_1= " followed by valNull("Main",
            // false).
            return Ret;
        }
        #endregion
    }
}
