/*
 * Maps one address-location row to a C# object and builds SQL text and string forms on top of it.
 * Scalar columns live in private backing fields, exposed through the simple properties at the end
 * of the class. ToStringUrlParameters walks those properties to build a query-string-like text,
 * and ToString, ToStringJson and ToStringUrl reshape that text. Each reference key has a parent
 * property that loads its row on first read and then caches it. Each child method builds a capped
 * SELECT keyed on this EntryID and runs it through DTO. The static methods only compose
 * stored-procedure calls from SysDataSP and session values; running them is left to the caller.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Data.SqlClient;
namespace ErpWeb.Services.Models
{
  [Table("tbAddressLocation", Schema = "dbo")]
  public partial class AddressLocation
  {
    /// <summary>
    /// Fixed model name that callers can read from any instance; it matches the class name and
    /// never changes with the row's data.
    /// </summary>
    public string _ModelName
    {
      get { return "AddressLocation"; }
    }
    /// <summary>
    /// Fixed table name, kept as text for code that composes SQL by name. _SelectSQL below repeats
    /// the same string, so a rename has to touch both getters to keep them in step.
    /// </summary>
    public string _TableName
    {
      get { return "tbAddressLocations"; }
    }
    private static string _selectSQL = "Select * from tbAddressLocations";
    /// <summary>
    /// An unfiltered select of every column and every row, with no WHERE or TOP. Any paging or
    /// filtering has to be added by whoever uses the text.
    /// </summary>
    public string _SelectSQL
    {
      get { return "Select * from tbAddressLocations"; }
    }
    /// <summary>
    /// DebuggerBrowsable Never hides each backing field from debugger variable windows, so only the
    /// public property for the same value shows while stepping. It has no effect on runtime
    /// behaviour.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _entryID;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _googleStreetName;
    /// <summary>
    /// StreetNumber is a plain int, so an unset number reads as 0. ToStringUrlParameters treats
    /// anything below 1 as blank rather than printing the number.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _streetNumber;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _locationName;
    /// <summary>
    /// Latitude and longitude are nullable decimals, so a location without coordinates holds null
    /// rather than 0. A null prints as an empty value in the parameter text.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private decimal? _lat;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private decimal? _lng;
    /// <summary>
    /// The country key is a plain int, so "unset" is 0. The parent property and
    /// ToStringUrlParameters both treat any value below 1 as having no country, and neither queries
    /// nor writes it.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _addressCountryFK;
    /// <summary>
    /// Optional keys such as this one are nullable ints, and only null counts as absent. A stored 0
    /// still triggers a parent lookup for EntryID 0 and is still written into the parameter text.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _addressStateFK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _addressTownFK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _addressStreetFK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _addressBuildingFK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _plotFK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private decimal? _floorAreaSquareMeter;
    /// <summary>
    /// MainUsage holds the key of a PropertyUsage row. Like the other required keys it is a plain
    /// int, where a value below 1 means unset.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _mainUsage;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _propertyValuationCodeFK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _addressGroupFK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _fileRef;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _createdBy;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private DateTime? _createdOn;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _updatedBy;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private DateTime? _updatedOn;
    /// <summary>
    /// IsDeleted is written into the parameter text unconditionally, as True or False from bool's
    /// own string form, so it never has a blank case.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _isDeleted;
    /// <summary>
    /// SysRowVersion is a long that is always emitted, including 0 on a new object. In the
    /// parameter text it is followed by a plain ampersand rather than the encoded separator used by
    /// most fields.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private long _sysRowVersion;
    /// <summary>
    /// SysRef is also followed by a plain ampersand. Null and empty both print as an empty value.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _sysRef;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _addressLgaFK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _addressWardFK;
    /// <summary>
    /// Gives a readable key=value listing without expanding parents. ToStringUrlParameters is
    /// called with its default withParents false, so this never queries the database.
    /// </summary>
    public override string ToString()
    {
      // Trace: "?EntryID=5&amp;LocationName=Depot&amp;;" loses its question mark, and each encoded
      // ampersand becomes "&". Any leftover "amp;" text is then dropped, giving
      // "EntryID=5&LocationName=Depot&;". A question mark inside a value such as LocationName is
      // removed as well.
      return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "&").Replace("amp;", "");
    }
    /// <summary>
    /// Turns the parameter text into quoted key/value pairs. Unlike the other string methods,
    /// withParents defaults to true here, so every set reference key loads its parent from the
    /// database and nests that parent's fields in the output.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
      // Starts from the same parameter text that ToString uses, but passes the withParents
      // argument through, so nested parent texts are included when it is true.
      string sJson = ToStringUrlParameters(withParents);
      // Collapsing "&amp;" to "&" must run before the ampersand replacement two lines down.
      // Otherwise each separator would be replaced while the "amp;" remainder stayed in the
      // output.
      sJson = sJson.Replace("?", "").Replace("&amp;", "&");
      // Escapes double quotes already inside values before the next two steps insert their own
      // quotes. If this ran afterwards, it would also escape the delimiters those steps add.
      sJson = sJson.Replace("\"", "\\\"");
      // Every remaining ampersand becomes the pair separator. That includes an ampersand typed
      // inside a value, which then splits that value into a false extra pair.
      sJson = sJson.Replace("&", "\". \"");
      // Every equals sign becomes a key/value separator, so an "=" inside a value such as FileRef
      // is converted too. Trace: "EntryID=5&LocationName=Depot" becomes EntryID":"5".
      // "LocationName":"Depot, with no enclosing braces and no quote added at either end.
      sJson = sJson.Replace("=", "\":\"");
      return sJson;
    }
    /// <summary>
    /// Builds the master text that the other string methods post-process. It always starts with "?"
    /// and appends one segment per column in a fixed order. Scalar columns are always present, even
    /// when blank, while reference keys are left out entirely when unset. With withParents false it
    /// writes raw key numbers and reads nothing from the database. With true it replaces each set
    /// key with that parent's own parameter text, loading the parent on first access.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      // The leading question mark is what ToString, ToStringJson and ToStringUrl strip. Nested
      // parent texts bring their own leading "?", which the same Replace calls remove.
      string sJson = "?";
      // Only positive ids are written as they are. Both 0 and a negative id print as EntryID=0, so
      // an unsaved object and one with id -3 produce the same text here.
      sJson += (EntryID >= 1 ? "EntryID=" + EntryID + "&amp;" : "EntryID=0&amp;;");
      // Null and empty street names both print as an empty value. No escaping is applied, so a
      // name containing "&" or "=" is treated as extra separators by ToStringJson.
      sJson += (string.IsNullOrEmpty(GoogleStreetName) ? "GoogleStreetName=&amp;;" : "GoogleStreetName=" + GoogleStreetName + "&amp;;");
      // A street number of 0 or less prints as a blank value rather than as the number.
      sJson += (StreetNumber < 1 ? "StreetNumber=&amp;;" : "StreetNumber=" + StreetNumber + "&amp;;");
      sJson += (string.IsNullOrEmpty(LocationName) ? "LocationName=&amp;;" : "LocationName=" + LocationName + "&amp;;");
      // The decimal is concatenated through its default ToString, which uses the current thread
      // culture. So 6.45 prints as "6,45" on a thread whose culture uses a comma as the decimal
      // separator.
      sJson += (Lat == null ? "Lat=&amp;;" : "Lat=" + Lat + "&amp;;");
      sJson += (Lng == null ? "Lng=&amp;;" : "Lng=" + Lng + "&amp;;");
      // Pattern shared by every reference key. An absent key writes nothing. With withParents
      // false it writes, for key 3, "AddressCountryFK=3&amp;". With true it calls the parent's
      // ToStringUrlParameters with the same flag and appends "&". If no tbAddressCountry row has
      // that id, the property returns null and this call throws a NullReferenceException.
      sJson += (AddressCountryFK < 1 ? "" : withParents == false ? "AddressCountryFK=" + AddressCountryFK + "&amp;" : AddressCountryAddressCountryFK.ToStringUrlParameters(withParents) + "&");
      // Nullable keys are tested against null only, so a key of 0 is still written or expanded.
      // The country key above skips every value below 1 instead.
      sJson += (AddressStateFK == null ? "" : withParents == false ? "AddressStateFK=" + AddressStateFK + "&amp;" : AddressStateAddressStateFK.ToStringUrlParameters(withParents) + "&");
      sJson += (AddressTownFK == null ? "" : withParents == false ? "AddressTownFK=" + AddressTownFK + "&amp;" : AddressTownAddressTownFK.ToStringUrlParameters(withParents) + "&");
      sJson += (AddressStreetFK < 1 ? "" : withParents == false ? "AddressStreetFK=" + AddressStreetFK + "&amp;" : AddressStreetAddressStreetFK.ToStringUrlParameters(withParents) + "&");
      sJson += (AddressBuildingFK == null ? "" : withParents == false ? "AddressBuildingFK=" + AddressBuildingFK + "&amp;" : AddressBuildingAddressBuildingFK.ToStringUrlParameters(withParents) + "&");
      sJson += (PlotFK == null ? "" : withParents == false ? "PlotFK=" + PlotFK + "&amp;" : PlotPlotFK.ToStringUrlParameters(withParents) + "&");
      // Floor area is a nullable decimal; like Lat, it is formatted with the current culture and
      // prints blank when null.
      sJson += (FloorAreaSquareMeter == null ? "FloorAreaSquareMeter=&amp;;" : "FloorAreaSquareMeter=" + FloorAreaSquareMeter + "&amp;;");
      // MainUsage expands to its PropertyUsage parent, and is skipped below 1 just as that parent
      // property returns null below 1.
      sJson += (MainUsage < 1 ? "" : withParents == false ? "MainUsage=" + MainUsage + "&amp;" : PropertyUsageMainUsage.ToStringUrlParameters(withParents) + "&");
      sJson += (PropertyValuationCodeFK == null ? "" : withParents == false ? "PropertyValuationCodeFK=" + PropertyValuationCodeFK + "&amp;" : PropertyValuationCodePropertyValuationCodeFK.ToStringUrlParameters(withParents) + "&");
      sJson += (AddressGroupFK == null ? "" : withParents == false ? "AddressGroupFK=" + AddressGroupFK + "&amp;" : AddressGroupAddressGroupFK.ToStringUrlParameters(withParents) + "&");
      sJson += (string.IsNullOrEmpty(FileRef) ? "FileRef=&amp;;" : "FileRef=" + FileRef + "&amp;;");
      sJson += (CreatedBy == null ? "CreatedBy=&amp;;" : "CreatedBy=" + CreatedBy + "&amp;;");
      // CreatedOn and UpdatedOn use DateTime's default ToString under the current culture, so the
      // same instant prints in different layouts on differently configured servers.
      sJson += (CreatedOn == null ? "CreatedOn=&amp;;" : "CreatedOn=" + CreatedOn + "&amp;;");
      sJson += (UpdatedBy == null ? "UpdatedBy=&amp;;" : "UpdatedBy=" + UpdatedBy + "&amp;;");
      sJson += (UpdatedOn == null ? "UpdatedOn=&amp;;" : "UpdatedOn=" + UpdatedOn + "&amp;;");
      // IsDeleted is written across three appends with no blank branch, because a bool is always
      // True or False.
      sJson += "IsDeleted=";
      sJson += IsDeleted;
      sJson += "&amp;;";
      // SysRowVersion also has no blank branch and prints 0 for an object that has not been
      // loaded.
      sJson += "SysRowVersion=";
      sJson += SysRowVersion;
      sJson += "&";
      sJson += (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&");
      // Lga and ward keys come after the system columns. The append order is the field order in
      // every string form, so moving a line changes ToString, ToStringJson and ToStringUrl
      // together.
      sJson += (AddressLgaFK == null ? "" : withParents == false ? "AddressLgaFK=" + AddressLgaFK + "&amp;" : AddressLgaAddressLgaFK.ToStringUrlParameters(withParents) + "&");
      sJson += (AddressWardFK == null ? "" : withParents == false ? "AddressWardFK=" + AddressWardFK + "&amp;" : AddressWardAddressWardFK.ToStringUrlParameters(withParents) + "&");
      sJson += "";
      // When withParents is true, the result can hold several nested parent texts, each with its
      // own "?" and separators, placed where their keys would have been.
      return sJson;
    }
    /// <summary>
    /// Produces the most compact form: parents are not expanded, and the question mark and every
    /// ampersand are removed.
    /// </summary>
    public string ToStringUrl()
    {
      string sJson = ToStringUrlParameters();
      // Removing each "&" leaves the "amp;" remainder in place. So
      // "?EntryID=5&amp;StreetNumber=7&amp;;" becomes "EntryID=5amp;StreetNumber=7amp;;", and the
      // only break between fields is that leftover text.
      sJson = sJson.Replace("?", "").Replace("&", "");
      return sJson;
    }
    /// <summary>
    /// Loads the AddressLocationAmenity rows whose AddressLocationFK equals this location's
    /// EntryID, highest id first. The optional sqlFilter is extra T-SQL joined to that condition
    /// with And; null or an empty string adds nothing. Every child loader below follows the same
    /// steps and differs only in table, record type and key column, so a change to the query shape
    /// belongs in all of them.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<AddressLocationAmenity>> AddressLocationAmenityAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      // EntryID is quoted as a string literal. For an unsaved object it is 0, so the query looks
      // for children with key '0'. Trace for EntryID 12: Select Top 500 * from
      // [tbAddressLocationAmenity] Where AddressLocationFK = '12'.
      string sql = "Select Top " + pageSize + " * from [tbAddressLocationAmenity] Where AddressLocationFK = '" + EntryID + "'";
      // The parentheses keep a filter containing Or from widening the match. "A = 1 Or B = 2"
      // becomes "And (A = 1 Or B = 2)", so rows belonging to other locations stay excluded.
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      // Ordering by EntryID descending together with Top means the cap keeps the 500 highest ids
      // and drops the lowest ones when more rows match.
      sql += " Order By EntryID Desc";
      // The new instance is used only for its runtime type; none of its values are read.
      AddressLocationAmenity rec = new AddressLocationAmenity();
      // DTO.TableListSQLAsync receives the finished SQL and the record type. This method awaits it
      // and catches nothing, so any exception it raises reaches the caller.
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      // Cast throws InvalidCastException if any returned item is not an AddressLocationAmenity.
      // ToList copies the items into a new list that callers may modify freely.
      return result.Cast<AddressLocationAmenity>().ToList();
    }
    /// <summary>
    /// Declared virtual like every loader here, so a subclass can override a single relationship
    /// query without touching the rest. This one reads tbAddressLocationAttachment by
    /// AddressLocationFK.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<AddressLocationAttachment>> AddressLocationAttachmentAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbAddressLocationAttachment] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      AddressLocationAttachment rec = new AddressLocationAttachment();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<AddressLocationAttachment>().ToList();
    }
    /// <summary>
    /// Group membership rows are matched on AddressLocationFK. A location in several groups yields
    /// one row per membership, up to the same cap.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<AddressLocationGroupMembers>> AddressLocationGroupMembersAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbAddressLocationGroupMembers] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      AddressLocationGroupMembers rec = new AddressLocationGroupMembers();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<AddressLocationGroupMembers>().ToList();
    }
    /// <summary>
    /// Lease rows keyed on AddressLocationFK. The sqlFilter is the only way to narrow them;
    /// pageSize is local and cannot be changed by callers.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<AddressLocationLease>> AddressLocationLeaseAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbAddressLocationLease] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      AddressLocationLease rec = new AddressLocationLease();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<AddressLocationLease>().ToList();
    }
    /// <summary>
    /// Occupant rows for this location, highest EntryID first, with the same filter and cap rules
    /// as the amenity loader.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<AddressLocationOccupant>> AddressLocationOccupantAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbAddressLocationOccupant] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      AddressLocationOccupant rec = new AddressLocationOccupant();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<AddressLocationOccupant>().ToList();
    }
    /// <summary>
    /// Owner rows keyed on AddressLocationFK. When no row matches, the result is an empty list
    /// rather than null, because ToList always returns a list.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<AddressLocationOwner>> AddressLocationOwnerAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbAddressLocationOwner] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      AddressLocationOwner rec = new AddressLocationOwner();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<AddressLocationOwner>().ToList();
    }
    /// <summary>
    /// Usage rows for this location. Unlike the single PropertyUsage parent reached through
    /// MainUsage, this returns every matching row up to the cap.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<AddressLocationUsage>> AddressLocationUsageAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbAddressLocationUsage] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      AddressLocationUsage rec = new AddressLocationUsage();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<AddressLocationUsage>().ToList();
    }
    /// <summary>
    /// Valuation rows keyed on AddressLocationFK. Since the order is by EntryID descending, the
    /// first item is the row with the highest id, not necessarily the latest by any date column.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<AddressLocationValuation>> AddressLocationValuationAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbAddressLocationValuation] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      AddressLocationValuation rec = new AddressLocationValuation();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<AddressLocationValuation>().ToList();
    }
    /// <summary>
    /// BankName rows also reference locations through a column called AddressLocationFK, so the
    /// same query shape applies to a table outside the address family.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<BankName>> BankNameAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbBankName] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      BankName rec = new BankName();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<BankName>().ToList();
    }
    /// <summary>
    /// Billboard bookings keyed on AddressLocationFK; the shared filter, cap and order rules apply
    /// unchanged.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<BillBoardBooking>> BillBoardBookingAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbBillBoardBooking] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      BillBoardBooking rec = new BillBoardBooking();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<BillBoardBooking>().ToList();
    }
    /// <summary>
    /// Billed meter rows for this location. A sqlFilter here may refer to any tbBilledMeter column,
    /// because it is inserted into the WHERE clause as it stands.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<BilledMeter>> BilledMeterAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbBilledMeter] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      BilledMeter rec = new BilledMeter();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<BilledMeter>().ToList();
    }
    /// <summary>
    /// Billed property rows keyed on AddressLocationFK, capped and ordered like the other loaders.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<BilledProperty>> BilledPropertyAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbBilledProperty] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      BilledProperty rec = new BilledProperty();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<BilledProperty>().ToList();
    }
    /// <summary>
    /// Bill headers referencing this location; a location with more than 500 headers returns only
    /// the 500 with the highest ids.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<BillHeader>> BillHeaderAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbBillHeader] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      BillHeader rec = new BillHeader();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<BillHeader>().ToList();
    }
    /// <summary>
    /// The biometric tables match on EnrollmentLocationFK rather than AddressLocationFK. Copying
    /// another loader onto these tables needs that column name changed.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<BiometricFace>> BiometricFaceEnrollmentLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbBiometricFace] Where EnrollmentLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      BiometricFace rec = new BiometricFace();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<BiometricFace>().ToList();
    }
    /// <summary>
    /// Finger records use the same EnrollmentLocationFK column as the face records above.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<BiometricFinger>> BiometricFingerEnrollmentLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbBiometricFinger] Where EnrollmentLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      BiometricFinger rec = new BiometricFinger();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<BiometricFinger>().ToList();
    }
    /// <summary>
    /// Iris records, likewise matched on EnrollmentLocationFK.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<BiometricIris>> BiometricIrisEnrollmentLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbBiometricIris] Where EnrollmentLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      BiometricIris rec = new BiometricIris();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<BiometricIris>().ToList();
    }
    /// <summary>
    /// Matches on MeetingVenue, a column without the FK suffix, which must hold this location's
    /// EntryID for a row to be returned.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<CacBodMeeting>> CacBodMeetingMeetingVenues(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbCacBodMeeting] Where MeetingVenue = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      CacBodMeeting rec = new CacBodMeeting();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<CacBodMeeting>().ToList();
    }
    /// <summary>
    /// Company rows keyed on the usual AddressLocationFK column.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<CacCompany>> CacCompanyAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbCacCompany] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      CacCompany rec = new CacCompany();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<CacCompany>().ToList();
    }
    /// <summary>
    /// tbCacReturns is read by two loaders. This one matches RegisteredOffice; the next matches
    /// RegistersLocation. A return that uses this location for both appears in both results.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<CacReturns>> CacReturnsRegisteredOffices(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbCacReturns] Where RegisteredOffice = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      CacReturns rec = new CacReturns();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<CacReturns>().ToList();
    }
    /// <summary>
    /// Same table and record type as the loader above, but keyed on RegistersLocation, so each list
    /// is capped separately at 500.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<CacReturns>> CacReturnsRegistersLocations(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbCacReturns] Where RegistersLocation = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      CacReturns rec = new CacReturns();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<CacReturns>().ToList();
    }
    /// <summary>
    /// Shareholder meetings also match on MeetingVenue, mirroring the board-meeting loader above
    /// but on a different table.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<CacShareholdersMeeting>> CacShareholdersMeetingMeetingVenues(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbCacShareholdersMeeting] Where MeetingVenue = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      CacShareholdersMeeting rec = new CacShareholdersMeeting();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<CacShareholdersMeeting>().ToList();
    }
    /// <summary>
    /// Hearings are matched on HearingRoomFK, so this returns hearings whose room is this location.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<CaseHearing>> CaseHearingHearingRoomFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbCaseHearing] Where HearingRoomFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      CaseHearing rec = new CaseHearing();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<CaseHearing>().ToList();
    }
    /// <summary>
    /// Invitations match on InvitedTo, which must contain this location's EntryID.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<CaseInvitation>> CaseInvitationInvitedTos(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbCaseInvitation] Where InvitedTo = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      CaseInvitation rec = new CaseInvitation();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<CaseInvitation>().ToList();
    }
    /// <summary>
    /// Contracts match on the ContractLocation column, while the method name ends in Locations.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<Contract>> ContractLocations(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbContract] Where ContractLocation = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      Contract rec = new Contract();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<Contract>().ToList();
    }
    /// <summary>
    /// Corporate location rows keyed on AddressLocationFK.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<CorporateLocation>> CorporateLocationAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbCorporateLocation] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      CorporateLocation rec = new CorporateLocation();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<CorporateLocation>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<CourseVenue>> CourseVenueAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbCourseVenue] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      CourseVenue rec = new CourseVenue();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<CourseVenue>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<Court>> CourtAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbCourt] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      Court rec = new Court();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<Court>().ToList();
    }
    /// <summary>
    /// Crime reports match on CrimeScene, which must hold this location's EntryID.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<CrimeReporting>> CrimeReportingCrimeScenes(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbCrimeReporting] Where CrimeScene = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      CrimeReporting rec = new CrimeReporting();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<CrimeReporting>().ToList();
    }
    /// <summary>
    /// Dealer plate numbers match on IssuedAt, which must hold this location's EntryID.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<DealerPlateNumber>> DealerPlateNumberIssuedAts(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbDealerPlateNumber] Where IssuedAt = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      DealerPlateNumber rec = new DealerPlateNumber();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<DealerPlateNumber>().ToList();
    }
    /// <summary>
    /// Death records match on PlaceOfBurial, which must hold this location's EntryID.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<Deaths>> DeathsPlaceOfBurials(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbDeaths] Where PlaceOfBurial = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      Deaths rec = new Deaths();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<Deaths>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<Department>> DepartmentAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbDepartment] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      Department rec = new Department();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<Department>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<Deployment>> DeploymentAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbDeployment] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      Deployment rec = new Deployment();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<Deployment>().ToList();
    }
    /// <summary>
    /// Detained suspects match on DetentionRoomFK; like the hearing loader, it treats this location
    /// as a room.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<DetainedSuspect>> DetainedSuspectDetentionRoomFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbDetainedSuspect] Where DetentionRoomFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      DetainedSuspect rec = new DetainedSuspect();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<DetainedSuspect>().ToList();
    }
    /// <summary>
    /// Emergency reports match on EmergencyLocation.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<EmergencyReport>> EmergencyReportEmergencyLocations(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbEmergencyReport] Where EmergencyLocation = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      EmergencyReport rec = new EmergencyReport();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<EmergencyReport>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<EmployeeAttendance>> EmployeeAttendanceAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbEmployeeAttendance] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      EmployeeAttendance rec = new EmployeeAttendance();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<EmployeeAttendance>().ToList();
    }
    /// <summary>
    /// Fare rows match on EventsLocation.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<EventsFare>> EventsFareEventsLocations(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbEventsFare] Where EventsLocation = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      EventsFare rec = new EventsFare();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<EventsFare>().ToList();
    }
    /// <summary>
    /// Filing service rows match on ServiceAddress.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<FilingService>> FilingServiceServiceAddresss(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbFilingService] Where ServiceAddress = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      FilingService rec = new FilingService();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<FilingService>().ToList();
    }
    /// <summary>
    /// Supplier outlet rows match on a column named simply Outlet.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<FuelSupplierOutlet>> FuelSupplierOutletOutlets(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbFuelSupplierOutlet] Where Outlet = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      FuelSupplierOutlet rec = new FuelSupplierOutlet();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<FuelSupplierOutlet>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<Hospital>> HospitalAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbHospital] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      Hospital rec = new Hospital();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<Hospital>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<Hotel>> HotelAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbHotel] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      Hotel rec = new Hotel();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<Hotel>().ToList();
    }
    /// <summary>
    /// Payments match on AssessmentLocationFK rather than AddressLocationFK.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<IcePayment>> IcePaymentAssessmentLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbIcePayment] Where AssessmentLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      IcePayment rec = new IcePayment();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<IcePayment>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<Inspection>> InspectionAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbInspection] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      Inspection rec = new Inspection();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<Inspection>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<JobBandwidth>> JobBandwidthAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbJobBandwidth] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      JobBandwidth rec = new JobBandwidth();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<JobBandwidth>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<JobBuildingMtce>> JobBuildingMtceAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbJobBuildingMtce] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      JobBuildingMtce rec = new JobBuildingMtce();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<JobBuildingMtce>().ToList();
    }
    /// <summary>
    /// Customs clearance jobs match on ClearancePortFK, so this location is treated as the port.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<JobCustomsClearance>> JobCustomsClearanceClearancePortFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbJobCustomsClearance] Where ClearancePortFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      JobCustomsClearance rec = new JobCustomsClearance();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<JobCustomsClearance>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<JobElectricty>> JobElectrictyAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbJobElectricty] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      JobElectricty rec = new JobElectricty();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<JobElectricty>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<JobEquipmentMtce>> JobEquipmentMtceAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbJobEquipmentMtce] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      JobEquipmentMtce rec = new JobEquipmentMtce();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<JobEquipmentMtce>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<JobFuelSupply>> JobFuelSupplyAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbJobFuelSupply] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      JobFuelSupply rec = new JobFuelSupply();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<JobFuelSupply>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<JobGenFuel>> JobGenFuelAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbJobGenFuel] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      JobGenFuel rec = new JobGenFuel();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<JobGenFuel>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<JobGenMtce>> JobGenMtceAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbJobGenMtce] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      JobGenMtce rec = new JobGenMtce();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<JobGenMtce>().ToList();
    }
    /// <summary>
    /// Hotel stays match on HotelLocationFK.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<JobHotelStay>> JobHotelStayHotelLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbJobHotelStay] Where HotelLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      JobHotelStay rec = new JobHotelStay();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<JobHotelStay>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<JobSupplies>> JobSuppliesAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbJobSupplies] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      JobSupplies rec = new JobSupplies();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<JobSupplies>().ToList();
    }
    /// <summary>
    /// tbJobTransportFare has two location columns. This loader matches StartLocationFK, and the
    /// next matches EndLocationFK. A fare that starts and ends here appears in both lists.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<JobTransportFare>> JobTransportFareStartLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbJobTransportFare] Where StartLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      JobTransportFare rec = new JobTransportFare();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<JobTransportFare>().ToList();
    }
    /// <summary>
    /// The end-point counterpart of the loader above; same record type, separate cap.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<JobTransportFare>> JobTransportFareEndLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbJobTransportFare] Where EndLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      JobTransportFare rec = new JobTransportFare();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<JobTransportFare>().ToList();
    }
    /// <summary>
    /// Judicial cases match on PoliceStation, which must hold this location's EntryID.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<JudicialCase>> JudicialCasePoliceStations(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbJudicialCase] Where PoliceStation = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      JudicialCase rec = new JudicialCase();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<JudicialCase>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<JudicialCourt>> JudicialCourtAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbJudicialCourt] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      JudicialCourt rec = new JudicialCourt();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<JudicialCourt>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<LicenseApplicationAddress>> LicenseApplicationAddressAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbLicenseApplicationAddress] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      LicenseApplicationAddress rec = new LicenseApplicationAddress();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<LicenseApplicationAddress>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<LocationServiceProvider>> LocationServiceProviderAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbLocationServiceProvider] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      LocationServiceProvider rec = new LocationServiceProvider();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<LocationServiceProvider>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<MedicalHospital>> MedicalHospitalAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbMedicalHospital] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      MedicalHospital rec = new MedicalHospital();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<MedicalHospital>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<MeetingRoles>> MeetingRolesAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbMeetingRoles] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      MeetingRoles rec = new MeetingRoles();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<MeetingRoles>().ToList();
    }
    /// <summary>
    /// Missing person reports match on MissingLocation.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<MissingPersonReport>> MissingPersonReportMissingLocations(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbMissingPersonReport] Where MissingLocation = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      MissingPersonReport rec = new MissingPersonReport();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<MissingPersonReport>().ToList();
    }
    /// <summary>
    /// Missing vehicle reports use the same MissingLocation column name on their own table.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<MissingVehicleReport>> MissingVehicleReportMissingLocations(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbMissingVehicleReport] Where MissingLocation = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      MissingVehicleReport rec = new MissingVehicleReport();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<MissingVehicleReport>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<NoncorporateLocation>> NoncorporateLocationAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbNoncorporateLocation] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      NoncorporateLocation rec = new NoncorporateLocation();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<NoncorporateLocation>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<ParkingLocation>> ParkingLocationAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbParkingLocation] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      ParkingLocation rec = new ParkingLocation();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<ParkingLocation>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<PortLocation>> PortLocationAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbPortLocation] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      PortLocation rec = new PortLocation();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<PortLocation>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<PropertyInsurance>> PropertyInsuranceAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbPropertyInsurance] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      PropertyInsurance rec = new PropertyInsurance();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<PropertyInsurance>().ToList();
    }
    /// <summary>
    /// Ownership changes match on PropertyFK, so this location is the property whose ownership
    /// changed.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<PropertyOwnershipChange>> PropertyOwnershipChangePropertyFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbPropertyOwnershipChange] Where PropertyFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      PropertyOwnershipChange rec = new PropertyOwnershipChange();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<PropertyOwnershipChange>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<PublicEventPermit>> PublicEventPermitAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbPublicEventPermit] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      PublicEventPermit rec = new PublicEventPermit();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<PublicEventPermit>().ToList();
    }
    /// <summary>
    /// tbRoute is read twice, first on StartLocation and then on EndLocation in the next loader. A
    /// round trip from this location appears in both lists.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<Route>> RouteStartLocations(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbRoute] Where StartLocation = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      Route rec = new Route();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<Route>().ToList();
    }
    /// <summary>
    /// The EndLocation counterpart of the route loader above.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<Route>> RouteEndLocations(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbRoute] Where EndLocation = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      Route rec = new Route();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<Route>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<School>> SchoolAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbSchool] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      School rec = new School();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<School>().ToList();
    }
    /// <summary>
    /// Search warrants match on SearchLocationFK.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<SearchWarrant>> SearchWarrantSearchLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbSearchWarrant] Where SearchLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      SearchWarrant rec = new SearchWarrant();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<SearchWarrant>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<ShipmentTracking>> ShipmentTrackingAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbShipmentTracking] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      ShipmentTracking rec = new ShipmentTracking();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<ShipmentTracking>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<StaffActivityReport>> StaffActivityReportAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbStaffActivityReport] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      StaffActivityReport rec = new StaffActivityReport();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<StaffActivityReport>().ToList();
    }
    /// <summary>
    /// Tax audits match on AuditLocationFK.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<TaxAudit>> TaxAuditAuditLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbTaxAudit] Where AuditLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      TaxAudit rec = new TaxAudit();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<TaxAudit>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<TitleDocValidationAppn>> TitleDocValidationAppnAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbTitleDocValidationAppn] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      TitleDocValidationAppn rec = new TitleDocValidationAppn();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<TitleDocValidationAppn>().ToList();
    }
    /// <summary>
    /// Accident reports match on AccidentLocation.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<VehicleAccidentReport>> VehicleAccidentReportAccidentLocations(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbVehicleAccidentReport] Where AccidentLocation = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      VehicleAccidentReport rec = new VehicleAccidentReport();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<VehicleAccidentReport>().ToList();
    }
    /// <summary>
    /// Verification logs match on VerificationLocationFK.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<VerificationLog>> VerificationLogVerificationLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbVerificationLog] Where VerificationLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      VerificationLog rec = new VerificationLog();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<VerificationLog>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<WasteCharge>> WasteChargeAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbWasteCharge] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      WasteCharge rec = new WasteCharge();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<WasteCharge>().ToList();
    }
    public virtual async System.Threading.Tasks.Task<ICollection<WasteWater>> WasteWaterAddressLocationFKs(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbWasteWater] Where AddressLocationFK = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      WasteWater rec = new WasteWater();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<WasteWater>().ToList();
    }
    /// <summary>
    /// The last loader matches on RentedProperty, so this location is the rented property. Its
    /// shape is the same as every other loader.
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<WhtOnRent>> WhtOnRentRentedPropertys(string sqlFilter = "")
    {
      int pageSize = 500; // ** Returning 'many' records so going to limit records returned to 500, use sqlFilter for better results.
      string sql = "Select Top " + pageSize + " * from [tbWhtOnRent] Where RentedProperty = '" + EntryID + "'";
      if (!string.IsNullOrEmpty(sqlFilter))
        sql += " And (" + sqlFilter + ")";
      sql += " Order By EntryID Desc";
      WhtOnRent rec = new WhtOnRent();
      var result = await DTO.TableListSQLAsync(rec.GetType(), sql);
      return result.Cast<WhtOnRent>().ToList();
    }
    /// <summary>
    /// Loads the AddressCountry row named by AddressCountryFK on first read and caches it in the
    /// private field below. The ForeignKey and InverseProperty attributes describe the relationship
    /// for attribute-driven mapping, while the getter runs its own SQL through
    /// DTO.AddressCountry_X. There is no setter, so the parent can only change by changing
    /// AddressCountryFK, and even then only on an instance that has not cached one yet.
    /// </summary>
    [InverseProperty("AddressLocationAddressCountryFKs")]
    [ForeignKey("AddressCountryFK")]
    public virtual AddressCountry AddressCountryAddressCountryFK
    {
      get
      {
        // A required int key treats 0 and negatives as having no country and returns null without
        // running a query.
        if (AddressCountryFK < 1)
          return null;
        // The cache is checked against null, so a lookup that finds no row leaves it null and the
        // query repeats on every later read. The cache is never cleared when AddressCountryFK
        // changes, so after one successful load, setting a new key still returns the earlier
        // country.
        if (_AddressCountryAddressCountryFK == null)
        {
          // The key is an int, so it is inlined without quotes. For key 3 the query is Select Top
          // 1 * from [tbAddressCountry] Where EntryID = 3.
          string sql = "Select Top 1 * from [tbAddressCountry] Where EntryID = " + AddressCountryFK;
          // FirstOrDefault yields null on an empty result, and that null is what callers and
          // ToStringUrlParameters receive.
          _AddressCountryAddressCountryFK = DTO.AddressCountry_X(sql).FirstOrDefault();
        }
        return _AddressCountryAddressCountryFK;
      }
    }
    /// <summary>
    /// Each AddressLocation object has its own cache, so two objects with the same key run two
    /// separate queries.
    /// </summary>
    private AddressCountry _AddressCountryAddressCountryFK = null;
    /// <summary>
    /// Same pattern for the state, but the key is nullable, so only null skips the query. A key of
    /// 0 still runs a lookup for EntryID 0.
    /// </summary>
    [ForeignKey("AddressStateFK")]
    [InverseProperty("AddressLocationAddressStateFKs")]
    public virtual AddressState AddressStateAddressStateFK
    {
      get
      {
        if (AddressStateFK == null)
          return null;
        if (_AddressStateAddressStateFK == null)
        {
          // This line runs only when AddressStateFK has a value, so concatenating the nullable int
          // always prints a number and the SQL never ends with an empty key.
          string sql = "Select Top 1 * from [tbAddressState] Where EntryID = " + AddressStateFK;
          _AddressStateAddressStateFK = DTO.AddressState_X(sql).FirstOrDefault();
        }
        return _AddressStateAddressStateFK;
      }
    }
    private AddressState _AddressStateAddressStateFK = null;
    /// <summary>
    /// Town parent: nullable key, with the same caching rules as the state parent, including a
    /// cache that never resets.
    /// </summary>
    [ForeignKey("AddressTownFK")]
    [InverseProperty("AddressLocationAddressTownFKs")]
    public virtual AddressTown AddressTownAddressTownFK
    {
      get
      {
        if (AddressTownFK == null)
          return null;
        if (_AddressTownAddressTownFK == null)
        {
          string sql = "Select Top 1 * from [tbAddressTown] Where EntryID = " + AddressTownFK;
          _AddressTownAddressTownFK = DTO.AddressTown_X(sql).FirstOrDefault();
        }
        return _AddressTownAddressTownFK;
      }
    }
    private AddressTown _AddressTownAddressTownFK = null;
    /// <summary>
    /// Street is a required int key like country, so values below 1 mean none, and the first read
    /// with a positive key runs one query.
    /// </summary>
    [ForeignKey("AddressStreetFK")]
    [InverseProperty("AddressLocationAddressStreetFKs")]
    public virtual AddressStreet AddressStreetAddressStreetFK
    {
      get
      {
        if (AddressStreetFK < 1)
          return null;
        if (_AddressStreetAddressStreetFK == null)
        {
          string sql = "Select Top 1 * from [tbAddressStreet] Where EntryID = " + AddressStreetFK;
          _AddressStreetAddressStreetFK = DTO.AddressStreet_X(sql).FirstOrDefault();
        }
        return _AddressStreetAddressStreetFK;
      }
    }
    private AddressStreet _AddressStreetAddressStreetFK = null;
    /// <summary>
    /// Building parent: nullable key, so only null skips the tbAddressBuilding lookup.
    /// </summary>
    [InverseProperty("AddressLocationAddressBuildingFKs")]
    [ForeignKey("AddressBuildingFK")]
    public virtual AddressBuilding AddressBuildingAddressBuildingFK
    {
      get
      {
        if (AddressBuildingFK == null)
          return null;
        if (_AddressBuildingAddressBuildingFK == null)
        {
          string sql = "Select Top 1 * from [tbAddressBuilding] Where EntryID = " + AddressBuildingFK;
          _AddressBuildingAddressBuildingFK = DTO.AddressBuilding_X(sql).FirstOrDefault();
        }
        return _AddressBuildingAddressBuildingFK;
      }
    }
    private AddressBuilding _AddressBuildingAddressBuildingFK = null;
    /// <summary>
    /// Plot parent. When ToStringJson runs with parents, this is one of the lookups it triggers if
    /// PlotFK is set.
    /// </summary>
    [ForeignKey("PlotFK")]
    [InverseProperty("AddressLocationPlotFKs")]
    public virtual Plot PlotPlotFK
    {
      get
      {
        if (PlotFK == null)
          return null;
        if (_PlotPlotFK == null)
        {
          string sql = "Select Top 1 * from [tbPlot] Where EntryID = " + PlotFK;
          _PlotPlotFK = DTO.Plot_X(sql).FirstOrDefault();
        }
        return _PlotPlotFK;
      }
    }
    private Plot _PlotPlotFK = null;
    /// <summary>
    /// The column is MainUsage but the parent type is PropertyUsage. The ForeignKey string must
    /// keep matching the MainUsage property name if either is renamed.
    /// </summary>
    [ForeignKey("MainUsage")]
    [InverseProperty("AddressLocationMainUsages")]
    public virtual PropertyUsage PropertyUsageMainUsage
    {
      get
      {
        // Values below 1 return null, matching the check in ToStringUrlParameters, so an unset
        // usage never reaches the database.
        if (MainUsage < 1)
          return null;
        if (_PropertyUsageMainUsage == null)
        {
          string sql = "Select Top 1 * from [tbPropertyUsage] Where EntryID = " + MainUsage;
          _PropertyUsageMainUsage = DTO.PropertyUsage_X(sql).FirstOrDefault();
        }
        return _PropertyUsageMainUsage;
      }
    }
    private PropertyUsage _PropertyUsageMainUsage = null;
    /// <summary>
    /// Valuation code parent: nullable key, cached per instance like the others.
    /// </summary>
    [ForeignKey("PropertyValuationCodeFK")]
    [InverseProperty("AddressLocationPropertyValuationCodeFKs")]
    public virtual PropertyValuationCode PropertyValuationCodePropertyValuationCodeFK
    {
      get
      {
        if (PropertyValuationCodeFK == null)
          return null;
        if (_PropertyValuationCodePropertyValuationCodeFK == null)
        {
          string sql = "Select Top 1 * from [tbPropertyValuationCode] Where EntryID = " + PropertyValuationCodeFK;
          _PropertyValuationCodePropertyValuationCodeFK = DTO.PropertyValuationCode_X(sql).FirstOrDefault();
        }
        return _PropertyValuationCodePropertyValuationCodeFK;
      }
    }
    private PropertyValuationCode _PropertyValuationCodePropertyValuationCodeFK = null;
    /// <summary>
    /// Address group parent: nullable key, looked up in tbAddressGroup by EntryID.
    /// </summary>
    [InverseProperty("AddressLocationAddressGroupFKs")]
    [ForeignKey("AddressGroupFK")]
    public virtual AddressGroup AddressGroupAddressGroupFK
    {
      get
      {
        if (AddressGroupFK == null)
          return null;
        if (_AddressGroupAddressGroupFK == null)
        {
          string sql = "Select Top 1 * from [tbAddressGroup] Where EntryID = " + AddressGroupFK;
          _AddressGroupAddressGroupFK = DTO.AddressGroup_X(sql).FirstOrDefault();
        }
        return _AddressGroupAddressGroupFK;
      }
    }
    private AddressGroup _AddressGroupAddressGroupFK = null;
    /// <summary>
    /// Lga parent: nullable key. Like the ward below it, ToStringUrlParameters writes it after the
    /// system columns.
    /// </summary>
    [InverseProperty("AddressLocationAddressLgaFKs")]
    [ForeignKey("AddressLgaFK")]
    public virtual AddressLga AddressLgaAddressLgaFK
    {
      get
      {
        if (AddressLgaFK == null)
          return null;
        if (_AddressLgaAddressLgaFK == null)
        {
          string sql = "Select Top 1 * from [tbAddressLga] Where EntryID = " + AddressLgaFK;
          _AddressLgaAddressLgaFK = DTO.AddressLga_X(sql).FirstOrDefault();
        }
        return _AddressLgaAddressLgaFK;
      }
    }
    private AddressLga _AddressLgaAddressLgaFK = null;
    /// <summary>
    /// Ward parent, last of the lazily loaded references; the same rules apply: null key means no
    /// query, and a cache set once is kept.
    /// </summary>
    [InverseProperty("AddressLocationAddressWardFKs")]
    [ForeignKey("AddressWardFK")]
    public virtual AddressWard AddressWardAddressWardFK
    {
      get
      {
        if (AddressWardFK == null)
          return null;
        if (_AddressWardAddressWardFK == null)
        {
          string sql = "Select Top 1 * from [tbAddressWard] Where EntryID = " + AddressWardFK;
          _AddressWardAddressWardFK = DTO.AddressWard_X(sql).FirstOrDefault();
        }
        return _AddressWardAddressWardFK;
      }
    }
    private AddressWard _AddressWardAddressWardFK = null;
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // If SysDataSP was never assigned it is null, and concatenating null yields an empty string.
      // The text then starts " Exec  @EntryID" with no procedure name, so SysDataSP has to be set
      // before any of these builders run.
      string sql = " Exec " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", @SearchString = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
      return sql;
    }
    public static string RowFirst(int id, string search = "")
    {
      string sql = " Exec " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", @SearchString = " + Utils.valNull(search) + ", @FirstIndex = " + id.ToString(CultureInfo.InvariantCulture);
      return sql;
    }
    public static string RowLast(int id, string search = "")
    {
      string sql = " Exec " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", @SearchString = " + Utils.valNull(search) + ", @LastIndex = " + id.ToString(CultureInfo.InvariantCulture);
      return sql;
    }
    public static string RowPrevious(int id, string search = "")
    {
      string sql = " Exec " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", @SearchString = " + Utils.valNull(search) + ", @PreviousIndex = " + id.ToString(CultureInfo.InvariantCulture);
      return sql;
    }
    public static string RowNext(int id, string search = "")
    {
      string sql = " Exec " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", @SearchString = " + Utils.valNull(search) + ", @NextIndex = " + id.ToString(CultureInfo.InvariantCulture);
      return sql;
    }
    /// <summary>
    /// The key properties read and write their backing fields directly, with no validation. Setting
    /// one does not reset the cached parent object held by the matching navigation property.
    /// </summary>
    public int? AddressBuildingFK { get { return _addressBuildingFK; } set { _addressBuildingFK = value; } }
    public int AddressCountryFK { get { return _addressCountryFK; } set { _addressCountryFK = value; } }
    public int? AddressGroupFK { get { return _addressGroupFK; } set { _addressGroupFK = value; } }
    public int? AddressLgaFK { get { return _addressLgaFK; } set { _addressLgaFK = value; } }
    public int? AddressStateFK { get { return _addressStateFK; } set { _addressStateFK = value; } }
    public int AddressStreetFK { get { return _addressStreetFK; } set { _addressStreetFK = value; } }
    public int? AddressTownFK { get { return _addressTownFK; } set { _addressTownFK = value; } }
    public int? AddressWardFK { get { return _addressWardFK; } set { _addressWardFK = value; } }
    /// <summary>
    /// BuildingFootPrintSquareMeter, BuildingNameOrNumber and FloorCount are auto-properties
    /// without the backing fields above. ToStringUrlParameters does not write them, so none of the
    /// string forms include them.
    /// </summary>
    public decimal? BuildingFootPrintSquareMeter { get; set; }
    public string BuildingNameOrNumber { get; set; }
    public static int ByEntryID { get; set; }
    public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
    public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }
    /// <summary>
    /// EntryID drives every child query and the first segment of the text forms. It is a plain int
    /// with no guard, so changing it changes which children the loaders return afterwards.
    /// </summary>
    public int EntryID { get { return _entryID; } set { _entryID = value; } }
    public string FileRef { get { return _fileRef; } set { _fileRef = value; } }
    public decimal? FloorAreaSquareMeter { get { return _floorAreaSquareMeter; } set { _floorAreaSquareMeter = value; } }
    public int? FloorCount { get; set; }
    public string GoogleStreetName { get { return _googleStreetName; } set { _googleStreetName = value; } }
    public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }
    public decimal? Lat { get { return _lat; } set { _lat = value; } }
    public decimal? Lng { get { return _lng; } set { _lng = value; } }
    public string LocationName { get { return _locationName; } set { _locationName = value; } }
    public int MainUsage { get { return _mainUsage; } set { _mainUsage = value; } }
    public int? PlotFK { get { return _plotFK; } set { _plotFK = value; } }
    public int? PropertyValuationCodeFK { get { return _propertyValuationCodeFK; } set { _propertyValuationCodeFK = value; } }
    public int StreetNumber { get { return _streetNumber; } set { _streetNumber = value; } }
    /// <summary>
    /// Static, so one procedure name is shared by every AddressLocation in the process, and
    /// assigning it changes the text of all five static builders at once.
    /// </summary>
    public static string SysDataSP { get; set; }
    public string SysRef { get { return _sysRef; } set { _sysRef = value; } }
    /// <summary>
    /// SysRowVersion is an ordinary settable long here; nothing in this class increments or checks
    /// it.
    /// </summary>
    public long SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }
    public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }
    public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }
  }
}
