/*
 * Maps a dbo.tbAssetType row to a model that renders its own field values as JSON-like or
 * URL-style text, and builds SQL text that calls getJsonOrDefault under the SysDataSP prefix,
 * passing the user and session ids that Utils.GetSessionValue returns at call time.
 * AssetType_Search holds optional range and text criteria from a bound form and turns them into
 * filter text. GoodsReceivedNotesAssetTypeFKs fetches child rows through DTO by filtering on this
 * row's EntryID. Two validation attributes check a property against a named sibling property, one
 * as DateTime and one as decimal.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Data;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbAssetType", Schema = "dbo")]
    public partial class AssetType
    {
        #region Properties

        /// <summary>
        /// Prefix placed before .sch.getJsonOrDefault in every statement the static builders
        /// return; being static, it is shared by all AssetType instances.
        /// </summary>
        private static String SysDataSP = "db_teldalin";

        #endregion

        #region Model

            public string _ModelName { get { return "AssetType"; } }
            public string _TableName { get { return "dbo.tbAssetType"; } }
            /// <summary>
            /// Column names use underscores where the properties do not (Asset_Type_Name for
            /// AssetTypeName), and they follow the same order as the keys ToStringUrlParameters
            /// emits.
            /// </summary>
            public string _SelectSQL { 
                get { 		
              		return "Entry_ID, Asset_Type_Name, Depreciation_Policy, Notes, Created_By, Created_On, Updated_By, Updated_On, Is_Deleted, Sys_Row_Version"; 
                }
            }
        #endregion

        #region Childrens
        /// <summary>
        /// The filter is "Asset_Type_ID =  " plus EntryID, a space, then sqlFilter, so any extra
        /// condition must start with a connector: EntryID 7 with "And Is_Deleted = 0" gives
        /// "Asset_Type_ID =  7 And Is_Deleted = 0".
        /// </summary>
        public virtual async Task<ICollection<GoodsReceivedNotes>> GoodsReceivedNotesAssetTypeFKs(string sqlFilter = "") {
            return await DTO.GoodsReceivedNotes("Asset_Type_ID =  " + EntryID + " " + sqlFilter);
        }

        #endregion

        #region C.R.U.D.

            /// <summary>
            /// Turns the quoted key list into bare key: value pairs, e.g. {"Entry_ID": "3",...
            /// becomes {Entry_ID: 3,...; any '=', '&amp;' or '"' inside a field value is rewritten
            /// or removed as well.
            /// </summary>
            public override string ToString() {
                return ToStringUrlParameters(false).Replace("=", ":").Replace("&", ",").Replace("\"", "");
            }
            /// <summary>
            /// Like ToString, but the braces become square brackets and doubled commas are
            /// collapsed to one.
            /// </summary>
            public string ToStringJson(bool withParents=true) {
                return ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ",").Replace("\"", "").Replace("{", "[").Replace("}", "]") .Replace(",,", ",");
            }
            /// <summary>
            /// Emits every column, always in the same order: EntryID below 1, null or empty strings
            /// and nullable fields without a value become null. IsDeleted and SysRowVersion are
            /// always quoted values, so a new row still shows "False" and "0". Dates use the
            /// current culture's DateTime.ToString format.
            /// </summary>
            public string ToStringUrlParameters(bool withParents=false) {
                return "{"
                + (EntryID < 1 ? "\"Entry_ID\": null," : "\"Entry_ID\": \"" + EntryID + "\",")
                + (string.IsNullOrEmpty(AssetTypeName) ? "\"Asset_Type_Name\": null," : "\"Asset_Type_Name\": \"" + AssetTypeName + "\",")
                + (string.IsNullOrEmpty(DepreciationPolicy) ? "\"Depreciation_Policy\": null," : "\"Depreciation_Policy\": \"" + DepreciationPolicy + "\",")
                + (string.IsNullOrEmpty(Notes) ? "\"Notes\": null," : "\"Notes\": \"" + Notes + "\",")
                + (CreatedBy == null ? "\"Created_By\": null," : "\"Created_By\": \"" + CreatedBy + "\",")
                + (CreatedOn == null ? "\"Created_On\": null," : "\"Created_On\": \"" + CreatedOn + "\",")
                + (UpdatedBy == null ? "\"Updated_By\": null," : "\"Updated_By\": \"" + UpdatedBy + "\",")
                + (UpdatedOn == null ? "\"Updated_On\": null," : "\"Updated_On\": \"" + UpdatedOn + "\",")
                + "\"Is_Deleted\": \""+ IsDeleted +"\","
                + "\"Sys_Row_Version\":\""+ SysRowVersion +"\"}";
            }
            /// <summary>
            /// Strips braces and quotes but keeps ':' and ',', so EntryID 3 yields Entry_ID:
            /// 3,Asset_Type_Name: ... with no '=' or '&amp;'.
            /// </summary>
            public string ToStringUrl() {
                return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"", "");
            }
            /// <summary>
            /// Pages newest-first by Entry_ID; the offset is (pageNo - 1) * pageSize, so pageNo 3
            /// with pageSize 25 skips 50 rows and fetches 25, and pageNo 1 gives OFFSET 0.
            /// InvariantCulture keeps the numbers free of culture-specific digit grouping.
            /// </summary>
            public static string ALL(string search="", int pageNo=1, int pageSize=25) {
                return "Select  " + SysDataSP + ".sch.getJsonOrDefault('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', 'SELECT " + Utils.valNull(search) + " Order by  Entry_ID desc OFFSET " + ((pageNo - 1) * pageSize).ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS ONLY";
            }
            /// <summary>
            /// Adds " Where Entry_ID = id" after the search text, so it selects one exact row.
            /// </summary>
            public static string RowFirst(int id, string search="") {
                return "Select  " + SysDataSP + ".sch.getJsonOrDefault('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', 'SELECT " + Utils.valNull(search) + " Where Entry_ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            /// <summary>
            /// Builds the same condition as RowPrevious, rows with Entry_ID below id.
            /// </summary>
            public static string RowLast(int id, string search="") {
                return "Select  " + SysDataSP + ".sch.getJsonOrDefault('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', 'SELECT " + Utils.valNull(search) + " And Entry_ID < " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            /// <summary>
            /// Adds " And Entry_ID &lt; id", so the search text must already end in a WHERE
            /// condition for the "And" to attach to.
            /// </summary>
            public static string RowPrevious(int id, string search="") {
                return "Select  " + SysDataSP + ".sch.getJsonOrDefault('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', 'SELECT " + Utils.valNull(search) + " And Entry_ID < " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            /// <summary>
            /// Mirror of RowPrevious: " And Entry_ID &gt; id", with the same need for a preceding
            /// WHERE condition.
            /// </summary>
            public static string RowNext(int id, string search="") {
                return "Select  " + SysDataSP + ".sch.getJsonOrDefault('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', 'SELECT " + Utils.valNull(search) + " And Entry_ID > " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        #endregion
        public string AssetTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DepreciationPolicy { get; set; }
        /// <summary>
        /// ToStringUrlParameters treats values below 1 as unsaved and renders them as null; the
        /// child lookup still inserts the raw value.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
    /// <summary>
    /// MVC model binding skips SysDataSP, so request data cannot set the prefix; only code can
    /// change it through the setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AssetType_Search {
            /// <summary>
            /// EntryID_1 and EntryID_2 are the inclusive lower and upper bounds of an Entry_ID
            /// range; either may be left null.
            /// </summary>
            public int? EntryID_1                	{ get; set; }
            public int? EntryID_2                	{ get; set; }
            public string AssetTypeName_1           	{ get; set; }
            public string DepreciationPolicy_1      	{ get; set; }
            public string Notes_1                   	{ get; set; }
            private string _SysDataSP = "db_teldalin";

            // Constructor 
            public AssetType_Search() { }

            /// <summary>
            /// The getter is private, so Search is the only reader; the public setter still lets
            /// code replace the prefix.
            /// </summary>
            public string SysDataSP {
                private get { return _SysDataSP; }
                set { _SysDataSP = value; }
            }

            /// <summary>
            /// Each criterion adds its clause only when it is non-null, so an empty form adds
            /// nothing after the session id. With EntryID_1 = 5 and the others null, only "
            /// Entry_ID &gt;=  " plus Utils.valNull("5", true) is appended. Text fields become
            /// "like '%' + value + '%'" contains-matches, and an empty string still counts as set.
            /// </summary>
            public string Search() {
                return "Select  " + SysDataSP + ".sch.getJsonOrDefault('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID)
                        + (EntryID_1 == null ? "" : " Entry_ID >=  " + Utils.valNull(EntryID_1.ToString(), true))
                        + ( EntryID_2 == null ? "" : " And Entry_ID <=  " + Utils.valNull(EntryID_2.ToString(), true))
                        + (AssetTypeName_1 == null ? "" : " And Asset_Type_Name like '%' + " + Utils.valNull(AssetTypeName_1, false) + " + '%'")
                        + (DepreciationPolicy_1 == null ? "" : " And Depreciation_Policy like '%' + " + Utils.valNull(DepreciationPolicy_1, false) + " + '%'")
                        + (Notes_1 == null ? "" : " And Notes like '%' + " + Utils.valNull(Notes_1, false) + " + '%'");
            }
    }
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public partial class CompareDatesAttribute : ValidationAttribute, IClientValidatable {
        public CompareDatesAttribute(string otherPropertyName, bool allowEquality = true) {
            this.AllowEquality = allowEquality;
            this.OtherPropertyName = otherPropertyName;
        }

        /// <summary>
        /// OtherPropertyName must name a public property of the validated type; otherwise
        /// GetProperty returns null and GetValue throws. A null or non-DateTime value passes, a
        /// null other value fails, and a non-DateTime other value passes. When the other name ends
        /// in "from" (any case), a value earlier than the other fails, e.g. DateTo one day before
        /// DateFrom. Equal dates fail only when AllowEquality is false, whatever the name.
        /// </summary>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext) {
            ValidationResult validationResult = ValidationResult.Success;

            System.Reflection.PropertyInfo otherProp = validationContext.ObjectType.GetProperty(this.OtherPropertyName);
            object otherValue = otherProp.GetValue(validationContext.ObjectInstance, null);

            if (value != null) {
                if (value is DateTime) {
                    if (otherValue != null) {
                        if (otherValue is DateTime) {
                            if (this.OtherPropertyName.ToLower().EndsWith("from")) {
                                if (((DateTime)value) < ((DateTime)otherValue)) {
                                    validationResult = new ValidationResult(ErrorMessage);
                                }
                            }

                            if (((DateTime)value) == ((DateTime)otherValue) && !AllowEquality) {
                                validationResult = new ValidationResult(ErrorMessage);
                            }
                        }
                    } else {
                        validationResult = new ValidationResult(ErrorMessage);
                    }
                }
            }
            return validationResult;
        }
        /// <summary>
        /// Yields one rule carrying only the message and the "compareProperties" type name, with no
        /// parameters such as the other property's name.
        /// </summary>
        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(System.Web.Mvc.ModelMetadata metadata, System.Web.Mvc.ControllerContext context) {
            yield return new ModelClientValidationRule {
                ErrorMessage = ErrorMessage,
                ValidationType = "compareProperties"
            };
        }
        /// <summary>
        /// Defaults to true through the constructor, so equal values pass unless the attribute
        /// passes false.
        /// </summary>
        public bool AllowEquality { get; set; }
        public string OtherPropertyName { get; set; }
    }
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public partial class CompareNumbersAttribute : ValidationAttribute, IClientValidatable {
        public CompareNumbersAttribute(string otherPropertyName, bool allowEquality = true) {
            this.AllowEquality = allowEquality;
            this.OtherPropertyName = otherPropertyName;
        }

        /// <summary>
        /// Same rules as CompareDatesAttribute, but both values are parsed from their ToString text
        /// as decimals using the current culture. A value that does not parse passes, and so does
        /// an other value that does not parse; a null other value fails. With OtherPropertyName
        /// "PriceFrom", PriceTo 5 against PriceFrom 10 fails because 5 &lt; 10.
        /// </summary>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext) {
            ValidationResult validationResult = ValidationResult.Success;

            System.Reflection.PropertyInfo otherProp = validationContext.ObjectType.GetProperty(this.OtherPropertyName);
            object otherValue = otherProp.GetValue(validationContext.ObjectInstance, null);

            if (value != null) {
                decimal decValue = 0; 
                if (decimal.TryParse(value.ToString(), out decValue)) {
                    if (otherValue != null) {
                        decimal decOtherValue = 0;
                        if (decimal.TryParse(otherValue.ToString(), out decOtherValue)) {
                            if (this.OtherPropertyName.ToLower().EndsWith("from")) {
                                if (decValue < decOtherValue) {
                                    validationResult = new ValidationResult(ErrorMessage);
                                }
                            }

                            if (decValue == decOtherValue && !AllowEquality) {
                                validationResult = new ValidationResult(ErrorMessage);
                            }
                        }
                    } else {
                        validationResult = new ValidationResult(ErrorMessage);
                    }
                }
            }

            return validationResult;
        }
        /// <summary>
        /// Yields one rule with the "comparenumbers" type name and the message only, with no
        /// parameters.
        /// </summary>
        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(System.Web.Mvc.ModelMetadata metadata, System.Web.Mvc.ControllerContext context) {
            yield return new ModelClientValidationRule {
                ErrorMessage = ErrorMessage,
                ValidationType = "comparenumbers"
            };
        }
        public bool AllowEquality { get; set; }
        public string OtherPropertyName { get; set; }
    }
}
