/*
 * Maps rows of dbo.tbAddressStreet to a model whose attributes drive validation and display. It
 * turns a street into one delimited text in three flavours, finds child rows in other tables
 * through DTO query helpers, and builds exec strings for a paging and navigation stored procedure.
 * Parent objects are fetched on first read and kept in private fields, while child lists are
 * queried again on every call. Each child method checks its caller filter with
 * CRUD.IsFilterCondition before joining it into the SQL text. The serializers read the lazy parent
 * properties, so serializing with parents can set off database reads.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbAddressStreet", Schema = "dbo")]
    public partial class AddressStreet
    {
        #region "Fields"

        //--------------------
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { get; set; } = 0;
        //--------------------
        [ForeignKey(nameof(AddressTownAddressTownFK))]
        [Display(Name = "Address Town")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int AddressTownFK { get; set; }
        //--------------------
        [Display(Name = "Street Area Name")]
        [MaxLength(850)]
        [DataType(DataType.MultilineText)]
        [Required]
        public string StreetAreaName { get; set; }
        //--------------------
        [Display(Name = "Google Street Name")]
        [MaxLength(850)]
        [DataType(DataType.MultilineText)]
        public string GoogleStreetName { get; set; }
        //--------------------
        [Display(Name = "Zip Code")]
        [MaxLength(10)]
        public string ZipCode { get; set; }
        //--------------------
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        //--------------------
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        //--------------------
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        //--------------------
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        //--------------------
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; } = false;
        //--------------------
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; } = 0;
        //--------------------
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        //--------------------
        [Display(Name = "Adjoining Street1")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AdjoiningStreet1 { get; set; }
        //--------------------
        [Display(Name = "Adjoining Street2")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AdjoiningStreet2 { get; set; }
        //--------------------
        [Display(Name = "Previous Street Name")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PreviousStreetNameFK { get; set; }
        //--------------------
        [Display(Name = "Adjoining Count")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Byte? AdjoiningCount { get; set; } 
        //--------------------
        [Display(Name = "Address Street Adjoin")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressStreetAdjoinFK { get; set; }

        //--------------------
        #endregion Fields

        //####################
        #region "Dependancy Injection"
        public AddressStreet()
        {
        }
        #endregion Dependancy Injection

        //####################
        #region Other Properties
        // ....................
        public string _ModelName { get { return "AddressStreet"; } }
        /// <summary>
        /// _SelectSQL reads this name, so renaming the table here changes the generated SELECT.
        /// </summary>
        public string _TableName { get { return "tbAddressStreet"; } }

        // ....................
        public string _SelectSQL { get 
        { 
            // The table name goes through DALBase._TableName_ first. The literal tokens {Filter}
            // and {OrderBy} are passed in place of real values, so the text returned still holds
            // those tokens.
            return MyWeb.SelectStatement(DALBase._TableName_(_TableName), "*", "{Filter}", "{OrderBy}");
            }         

        }
        // ....................
        public override string ToString() { return ToStringUrlParameters().Replace(MyWeb.Field_Editor_Begin, MyWeb.Field_Editor_Begin_Template).Replace(MyWeb.Field_Editor_End, MyWeb.Field_Editor_End_Template).Replace("&", ""); }
        /// <summary>
        /// withParents defaults to true here but to false in ToStringUrlParameters. The editor
        /// markers become their template forms before &amp; turns into |, so any &amp; that a
        /// template brings in also becomes |. After that, % becomes ˙ and $ becomes /.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(MyWeb.Field_Editor_Begin, MyWeb.Field_Editor_Begin_Template).Replace(MyWeb.Field_Editor_End, MyWeb.Field_Editor_End_Template).Replace("&", "|").Replace("%", "˙").Replace("$", "/"); }
        /// <summary>
        /// A field is written as Name:value plus Field_Separator, wrapped in Field_Editor_Begin and
        /// Field_Editor_End. Integer keys of 0 or less, null or empty strings and null nullables
        /// are left out. IsDeleted and SysRowVersion are always written. Example with withParents
        /// false, EntryID 5, AddressTownFK 3, StreetAreaName "Main" and the rest unset: Begin,
        /// EntryID:5, AddressTownFK:3, StreetAreaName:Main, IsDeleted:False, SysRowVersion:0, each
        /// followed by the separator, then End.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // With withParents true, each set key becomes {…} around the parent's own
            // serialization, read through the lazy parent properties. The town and the adjoin
            // object get withParents passed on. The three street links pass false, so a nested
            // street lists its own keys as plain numbers and nesting stops one level down.
            return
                MyWeb.Field_Editor_Begin
                + (EntryID <= 0 ? "" : "EntryID:" + EntryID.ToString() + MyWeb.Field_Separator)
                + (AddressTownFK <= 0 ? "" : !withParents ? "AddressTownFK:" + AddressTownFK.ToString() + MyWeb.Field_Separator : "AddressTownFK:{" + AddressTownAddressTownFK.ToStringUrlParameters(withParents) + "}" + MyWeb.Field_Separator)
                + (String.IsNullOrEmpty(StreetAreaName) ? "" : "StreetAreaName:" + StreetAreaName + MyWeb.Field_Separator)
                + (String.IsNullOrEmpty(GoogleStreetName) ? "" : "GoogleStreetName:" + GoogleStreetName + MyWeb.Field_Separator)
                + (String.IsNullOrEmpty(ZipCode) ? "" : "ZipCode:" + ZipCode + MyWeb.Field_Separator)
                + (!CreatedBy.HasValue ? "" : "CreatedBy:" + CreatedBy.ToString() + MyWeb.Field_Separator)
                + (!CreatedOn.HasValue ? "" : "CreatedOn:" + CreatedOn.ToString() + MyWeb.Field_Separator)
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy:" + UpdatedBy.ToString() + MyWeb.Field_Separator)
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn:" + UpdatedOn.ToString() + MyWeb.Field_Separator)
                + "IsDeleted:" + IsDeleted + MyWeb.Field_Separator
                + "SysRowVersion:" + SysRowVersion.ToString() + MyWeb.Field_Separator
                + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef:" + SysRef + MyWeb.Field_Separator)
                + (!AdjoiningStreet1.HasValue ? "" : !withParents ? "AdjoiningStreet1:" + AdjoiningStreet1.ToString() + MyWeb.Field_Separator : "AdjoiningStreet1:{" + AddressStreetAdjoiningStreet1.ToStringUrlParameters(false) + "}" + MyWeb.Field_Separator)
                + (!AdjoiningStreet2.HasValue ? "" : !withParents ? "AdjoiningStreet2:" + AdjoiningStreet2.ToString() + MyWeb.Field_Separator : "AdjoiningStreet2:{" + AddressStreetAdjoiningStreet2.ToStringUrlParameters(false) + "}" + MyWeb.Field_Separator)
                + (!PreviousStreetNameFK.HasValue ? "" : !withParents ? "PreviousStreetNameFK:" + PreviousStreetNameFK.ToString() + MyWeb.Field_Separator : "PreviousStreetNameFK:{" + AddressStreetPreviousStreetNameFK.ToStringUrlParameters(false) + "}" + MyWeb.Field_Separator)
                + (!AdjoiningCount.HasValue ? "" : "AdjoiningCount:" + AdjoiningCount.ToString() + MyWeb.Field_Separator)
                + (!AddressStreetAdjoinFK.HasValue ? "" : !withParents ? "AddressStreetAdjoinFK:" + AddressStreetAdjoinFK.ToString() + MyWeb.Field_Separator : "AddressStreetAdjoinFK:{" + AddressStreetAdjoinAddressStreetAdjoinFK.ToStringUrlParameters(withParents) + "}" + MyWeb.Field_Separator)
                + MyWeb.Field_Editor_End;
        }
        /// <summary>
        /// Uses withParents false, then strips both editor markers and every &amp; character,
        /// leaving the Name:value pairs and separators.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace(MyWeb.Field_Editor_Begin, "").Replace(MyWeb.Field_Editor_End, "").Replace("&", ""); }

        //--------------------
		public virtual async Task<ICollection<AddressBookCustomer>> AddressBookCustomerAddressStreetFKs(string sqlFilter = "")
		{
			// The filter must pass CRUD.IsFilterCondition before it is joined into the SQL text.
			// If it fails, a plain Exception with the message "Invalid filter" is thrown and no
			// query runs.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // A non-blank filter gets "and " put in front unless its trimmed, lower-cased text
            // already starts with "and". For example, "IsDeleted=0" becomes "and IsDeleted=0". A
            // blank filter is left as it is, so only the key condition applies.
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and") ) { sqlFilter = "and " + sqlFilter; }
            // Finds customer address rows that point at this street through AddressStreetFK,
            // sorted by FirstName, Surname and then MobileNumber. The query runs on every call and
            // is not cached.
            return await DTO.AddressBookCustomer("SELECT * FROM tbAddressBookCustomer WHERE AddressStreetFK=" + EntryID.ToString() + sqlFilter + " Order By FirstName, Surname, MobileNumber");
        }
        //-------------------
		public virtual async Task<ICollection<AddressBookEmployee>> AddressBookEmployeeAddressStreetFKs(string sqlFilter = "")
		{
			// Same filter check as the other child lookups, done before any SQL is built.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Adds the "and " prefix so the filter can follow the key condition.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and") ) { sqlFilter = "and " + sqlFilter; }
            // Finds employee address rows for this street, sorted by name and then mobile number.
            return await DTO.AddressBookEmployee("SELECT * FROM tbAddressBookEmployee WHERE AddressStreetFK=" + EntryID.ToString() + sqlFilter + " Order By FirstName, Surname, MobileNumber");
        }
        //-------------------
		public virtual async Task<ICollection<AddressBookUser>> AddressBookUserAddressStreetFKs(string sqlFilter = "")
		{
			// Filter check. A rejected filter throws before the query is built.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Adds the "and " prefix unless the filter is blank or already has one.
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and") ) { sqlFilter = "and " + sqlFilter; }
            // Finds user address rows for this street, with the same name-based sort as the
            // customer and employee lists.
            return await DTO.AddressBookUser("SELECT * FROM tbAddressBookUser WHERE AddressStreetFK=" + EntryID.ToString() + sqlFilter + " Order By FirstName, Surname, MobileNumber");
        }
        //-------------------
		public virtual async Task<ICollection<AddressBuilding>> AddressBuildingAddressStreetFKs(string sqlFilter = "")
		{
			// Filter check as above.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // The prefix is checked without regard to case, so "AND x=1" is left unchanged.
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and") ) { sqlFilter = "and " + sqlFilter; }
            // Finds buildings on this street, sorted by BuildingName.
            return await DTO.AddressBuilding("SELECT * FROM tbAddressBuilding WHERE AddressStreetFK=" + EntryID.ToString() + sqlFilter + " Order By BuildingName");
        }
        //-------------------
		public virtual async Task<ICollection<AddressLocation>> AddressLocationAddressStreetFKs(string sqlFilter = "")
		{
			// Filter check as above.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Adds the "and " prefix as in the other lookups.
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and") ) { sqlFilter = "and " + sqlFilter; }
            // Finds location rows for this street, sorted by StreetNumber. The table is named here
            // without the tb prefix that the other lookups use.
            return await DTO.AddressLocation("SELECT * FROM AddressLocation WHERE AddressStreetFK=" + EntryID.ToString() + sqlFilter + " Order By StreetNumber");
        }
        //-------------------
		public virtual async Task<ICollection<AddressStreet>> AddressStreetAdjoiningStreet1s(string sqlFilter = "")
		{
			// Filter check as above.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Adds the "and " prefix as in the other lookups.
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and") ) { sqlFilter = "and " + sqlFilter; }
            // Self-reference: finds the streets whose AdjoiningStreet1 holds this street's
            // EntryID, sorted by StreetAreaName. It is the reverse of the
            // AddressStreetAdjoiningStreet1 property.
            return await DTO.AddressStreet("SELECT * FROM tbAddressStreet WHERE AdjoiningStreet1=" + EntryID.ToString() + sqlFilter + " Order By StreetAreaName");
        }
        //-------------------
        public virtual async Task<ICollection<AddressStreet>> AddressStreetAdjoiningStreet2s(string sqlFilter = "")
		{
			// Filter check as above.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Adds the "and " prefix as in the other lookups.
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and") ) { sqlFilter = "and " + sqlFilter; }
            // Finds the streets that list this one in AdjoiningStreet2. The first and second
            // adjoining slots are searched apart, so a caller who wants both must call both
            // methods.
            return await DTO.AddressStreet("SELECT * FROM tbAddressStreet WHERE AdjoiningStreet2=" + EntryID.ToString() + sqlFilter + " Order By StreetAreaName");
        }
        //-------------------
		public virtual async Task<ICollection<AddressStreet>> AddressStreetPreviousStreetNameFKs(string sqlFilter = "")
		{
			// Filter check as above.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Adds the "and " prefix as in the other lookups.
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and") ) { sqlFilter = "and " + sqlFilter; }
            // Finds the streets whose PreviousStreetNameFK points at this one, sorted by
            // StreetAreaName.
            return await DTO.AddressStreet("SELECT * FROM tbAddressStreet WHERE PreviousStreetNameFK=" + EntryID.ToString() + sqlFilter + " Order By StreetAreaName");
        }
        //-------------------
		public virtual async Task<ICollection<AddressStreetList>> AddressStreetListAddressStreetFKs(string sqlFilter = "")
		{
			// Filter check as above.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Adds the "and " prefix as in the other lookups.
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and") ) { sqlFilter = "and " + sqlFilter; }
            // Finds street list rows for this street, sorted by ReadByName.
            return await DTO.AddressStreetList("SELECT * FROM tbAddressStreetList WHERE AddressStreetFK=" + EntryID.ToString() + sqlFilter + " Order By ReadByName");
        }
        //-------------------
		public virtual async Task<ICollection<AddressStreetValuation>> AddressStreetValuationAddressStreetFKs(string sqlFilter = "")
		{
			// Filter check as above.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Adds the "and " prefix as in the other lookups.
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and") ) { sqlFilter = "and " + sqlFilter; }
            // Finds valuation rows for this street, sorted by StreetNumber.
            return await DTO.AddressStreetValuation("SELECT * FROM tbAddressStreetValuation WHERE AddressStreetFK=" + EntryID.ToString() + sqlFilter + " Order By StreetNumber");
        }
        //-------------------
		public virtual async Task<ICollection<EnumerationArea>> EnumerationAreaAddressStreetFKs(string sqlFilter = "")
		{
			// Filter check as above.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Adds the "and " prefix as in the other lookups.
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and") ) { sqlFilter = "and " + sqlFilter; }
            // Finds enumeration areas linked to this street, sorted by AreaName.
            return await DTO.EnumerationArea("SELECT * FROM tbEnumerationArea WHERE AddressStreetFK=" + EntryID.ToString() + sqlFilter + " Order By AreaName");
        }
		//-------------------
		public virtual async Task<ICollection<LucRate>> LucRateAddressStreetFks(string sqlFilter = "")
		{
			// Filter check as above.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Adds the "and " prefix as in the other lookups.
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and") ) { sqlFilter = "and " + sqlFilter; }
            // Finds rate rows for this street, sorted by FinYear.
            return await DTO.LucRate("SELECT * FROM tbLucRate WHERE AddressStreetFK=" + EntryID.ToString() + sqlFilter + " Order By FinYear");
        }
        //-------------------
		public virtual async Task<ICollection<TruckRouting>> TruckRoutingAddressStreetFKs(string sqlFilter = "")
		{
			// Filter check as above.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Adds the "and " prefix as in the other lookups.
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and") ) { sqlFilter = "and " + sqlFilter; }
            // Finds routing rows for this street, sorted by RoutingGroup.
            return await DTO.TruckRouting("SELECT * FROM tbTruckRouting WHERE AddressStreetFK=" + EntryID.ToString() + sqlFilter + " Order By RoutingGroup");
        }
        //-------------------
		public virtual async Task<ICollection<WasteBillingRate>> WasteBillingRateAddressStreetFks(string sqlFilter = "")
		{
			// Filter check as above.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Adds the "and " prefix as in the other lookups.
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and") ) { sqlFilter = "and " + sqlFilter; }
            // Finds billing rate rows for this street, sorted by RateEffectiveMonth.
            return await DTO.WasteBillingRate("SELECT * FROM tbWasteBillingRate WHERE AddressStreetFK=" + EntryID.ToString() + sqlFilter + " Order By RateEffectiveMonth");
		}

        //--------------------
        [ForeignKey(nameof(AddressTownFK))]
        [InverseProperty(nameof(AddressTown.AddressStreetAddressTownFKs))]
        public virtual AddressTown AddressTownAddressTownFK
        {
            // Read-only: the town is found through AddressTownFK and cannot be set through this
            // property.
            get
            {
                // AddressTownFK is a plain int, so 0 or less means "no town" and returns null
                // without a query. The first read with a positive key queries tbAddressTown and
                // stores the first row. If no row is found, FirstOrDefault gives null, nothing is
                // stored, and every later read queries again.
                return (AddressTownFK <= 0 ? null : _AddressTownAddressTownFK ?? (_AddressTownAddressTownFK = DTO.AddressTown_X("SELECT * FROM tbAddressTown WHERE EntryID=" + AddressTownFK.ToString()).FirstOrDefault()));
            }
        }
        /// <summary>
        /// Cache for the town. Null means it has not been loaded yet or the last lookup found no
        /// row.
        /// </summary>
        private AddressTown _AddressTownAddressTownFK;
        //--------------------
        [ForeignKey(nameof(AdjoiningStreet1))]
        [InverseProperty(nameof(AddressStreet.AddressStreetAdjoiningStreet1s))]
        public virtual AddressStreet AddressStreetAdjoiningStreet1
        {
            // Read-only link to the street named in AdjoiningStreet1.
            get
            {
                // AdjoiningStreet1 is nullable, so HasValue decides whether to query. A key of 0
                // still runs a query, unlike the town check. The row found is stored and later
                // reads use it.
                return (!AdjoiningStreet1.HasValue ? null : _AddressStreetAdjoiningStreet1 ?? (_AddressStreetAdjoiningStreet1 = DTO.AddressStreet_X("SELECT * FROM tbAddressStreet WHERE EntryID=" + AdjoiningStreet1.ToString()).FirstOrDefault()));
            }
        }
        /// <summary>
        /// Cache for the first adjoining street, set only by the getter above.
        /// </summary>
        private AddressStreet _AddressStreetAdjoiningStreet1;
        //--------------------
        [ForeignKey(nameof(AdjoiningStreet2))]
        [InverseProperty(nameof(AddressStreet.AddressStreetAdjoiningStreet2s))]
        public virtual AddressStreet AddressStreetAdjoiningStreet2
        {
            // Read-only link to the street named in AdjoiningStreet2.
            get
            {
                // Same load-once pattern as the first adjoining street, keyed on AdjoiningStreet2.
                return (!AdjoiningStreet2.HasValue ? null : _AddressStreetAdjoiningStreet2 ?? (_AddressStreetAdjoiningStreet2 = DTO.AddressStreet_X("SELECT * FROM tbAddressStreet WHERE EntryID=" + AdjoiningStreet2.ToString()).FirstOrDefault()));
            }
        }
        /// <summary>
        /// Cache for the second adjoining street.
        /// </summary>
        private AddressStreet _AddressStreetAdjoiningStreet2;
        //--------------------
        [ForeignKey(nameof(PreviousStreetNameFK))]
        [InverseProperty(nameof(AddressStreet.AddressStreetPreviousStreetNameFKs))]
        public virtual AddressStreet AddressStreetPreviousStreetNameFK
        {
            // Read-only link to the street named in PreviousStreetNameFK.
            get
            {
                // Loads the street whose EntryID equals PreviousStreetNameFK on first read and
                // keeps it. Null is returned with no query when the key is unset.
                return (!PreviousStreetNameFK.HasValue ? null : _AddressStreetPreviousStreetNameFK ?? (_AddressStreetPreviousStreetNameFK = DTO.AddressStreet_X("SELECT * FROM tbAddressStreet WHERE EntryID=" + PreviousStreetNameFK.ToString()).FirstOrDefault()));
            }
        }
        /// <summary>
        /// Cache for the previous-name street.
        /// </summary>
        private AddressStreet _AddressStreetPreviousStreetNameFK;
        //--------------------
        [ForeignKey(nameof(AddressStreetAdjoinFK))]
        [InverseProperty(nameof(AddressStreetAdjoin.AddressStreetAddressStreetAdjoinFKs))]
        public virtual AddressStreetAdjoin AddressStreetAdjoinAddressStreetAdjoinFK
        {
            // Read-only link to the adjoin row named in AddressStreetAdjoinFK.
            get
            {
                // Queries tbAddressStreetAdjoin once per instance when AddressStreetAdjoinFK has a
                // value, and keeps the row for later reads.
                return (!AddressStreetAdjoinFK.HasValue ? null : _AddressStreetAdjoinAddressStreetAdjoinFK ?? (_AddressStreetAdjoinAddressStreetAdjoinFK = DTO.AddressStreetAdjoin_X("SELECT * FROM tbAddressStreetAdjoin WHERE EntryID=" + AddressStreetAdjoinFK.ToString()).FirstOrDefault()));
            }
        }
        /// <summary>
        /// Cache for the adjoin row. It stays null when the key is unset or the lookup found
        /// nothing.
        /// </summary>
        private AddressStreetAdjoin _AddressStreetAdjoinAddressStreetAdjoinFK;

        #endregion Other Properties
        
        //#################################################
        #region "Stored Procedures"
        private static string _SysDataSP = "spAddressStreetGet";
        /// <summary>
        /// The setter is public but the getter is private, so outside code can point every builder
        /// below at another procedure name but cannot read it back. Being static, a change applies
        /// to every later call in the process.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Builds the text of a paged listing call. It is not run here, so the caller must execute
        /// it.
        /// </summary>
        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            // The arguments are positional: user id, quoted session id, search value, page number,
            // page size. The session values fall back to "0" when missing. The numbers use the
            // invariant culture, so pageNo 2 and pageSize 25 always end the text with ",2,25".
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds a call to move to the first row around id.
        /// </summary>
        public static String RowFirst(int id, String search = "")
        {
            // The page number and size positions get null, followed by the literal 2 and the id.
            // Only that literal differs between the four navigation builders.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ",null,null,2," + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds a call to move to the last row.
        /// </summary>
        public static String RowLast(int id, String search = "")
        {
            // Same layout as RowFirst, with 3 in the action position.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ",null,null,3," + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds a call to move to the previous row.
        /// </summary>
        public static String RowPrevious(int id, String search = "")
        {
            // Same layout, with 4 in the action position, and the id written with the invariant
            // culture.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ",null,null,4," + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds a call to move to the next row.
        /// </summary>
        public static String RowNext(int id, String search = "")
        {
            // Same layout, with 5 in the action position.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ",null,null,5," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion "Stored Procedures"
        /// <summary>
        /// Carries no validation or display attributes and is not written by ToStringUrlParameters
        /// or the other serializers.
        /// </summary>
        public int? AddressStreetFK { get; set; }
        /// <summary>
        /// Latitude value. It carries no attributes and is left out of the serialized text.
        /// </summary>
        public decimal? Lat { get; set; }
        /// <summary>
        /// Longitude value, handled like Lat. It is not part of ToStringUrlParameters output.
        /// </summary>
        public decimal? Lng { get; set; }
    }
}
