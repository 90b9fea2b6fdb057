/*
 * Provides AnniversaryProfile queries and AnniversaryType create, update and delete methods. Most
 * SQL text here comes from OTWB.B calls with numeric arguments and is concatenated with caller
 * values before being passed to Utils.V, Utils.I, Utils.K or Utils.M. Each write awaits
 * BusinessLogic.ValidateBeforePost first. Update and delete then fetch the stored record through
 * AnniversaryType(item), and update compares against it so that only changed fields are sent.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using A;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
    public static async Task<List<AnniversaryProfile>> GetAllAnniversaryProfiles()
    {
    SqlDataReader reader; 
    // Passes an empty filter with the default page number and page size.
    reader = await Utils.V(Models.AnniversaryProfile.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
    return DTO.AnniversaryProfile(reader);
    }

    public static async Task<List<AnniversaryProfile>> GetAnniversaryProfilesByCreator(int createdBy)
    {
    SqlDataReader reader; 
    // createdBy is formatted with the invariant culture and appended after the OTWB.B text.
    reader = await Utils.V(OTWB.B(2521973) + createdBy.ToString(CultureInfo.InvariantCulture));
    return DTO.AnniversaryProfile(reader);
    }

    public static async Task<List<AnniversaryProfile>> GetAnniversaryProfilesByFilter(string pageNumber, string pageSize, string date)
    {
    SqlDataReader reader; 
    int number;
    DateTime parsedDate;
    // Each argument must either equal the OTWB.B(1525) text once lowercased or parse, as an int
    // for the page values and with DateTime.TryParse for date. Otherwise a separate Exception is
    // thrown for that argument. For example, pageNumber "3" passes, while "3a" throws.
    if (pageNumber.ToLower() != OTWB.B(1525) && !int.TryParse(pageNumber, out number))
        throw new Exception(OTWB.B(1617408));
	if (pageSize.ToLower() != OTWB.B(1525) && !int.TryParse(pageSize, out number))
        throw new Exception(OTWB.B(2522096));
    if (date.ToLower() != OTWB.B(1525) && !DateTime.TryParse(date, out parsedDate))
        throw new Exception(OTWB.B(2522191));
    // The three arguments are concatenated exactly as given, not as the parsed values, so they
    // reach the statement in their original text.
    reader = await Utils.V(OTWB.B(2522282) + pageNumber + OTWB.B(2521789) + pageSize + OTWB.B(1577887) + date);
    return DTO.AnniversaryProfile(reader);
    }


    public static async Task<List<AnniversaryProfile>> SearchAnniversaryProfiles(string keyword, int pageNumber, int pageSize)
    {
    SqlDataReader reader; 
    // keyword is passed to ALL as its filter, along with the page values.
    reader = await Utils.V(Models.AnniversaryProfile.ALL(keyword, pageNumber, pageSize));
    return DTO.AnniversaryProfile(reader);
    }

    

 	public static async Task<List<AnniversaryProfile>> GetAnniversaryProfilesByCreatorByPaging(string keyword, string createdBy, int id, int pageNumber, int pageSize)
    {
    SqlDataReader reader;
    // A null createdBy becomes an empty string and every single quote is doubled, so "a'b" is sent
    // as "a''b". id is formatted with the invariant culture.
    reader = await Utils.V(Models.AnniversaryProfile.ALL(keyword, pageNumber, pageSize) + OTWB.B(1493668) + (createdBy ?? "").Replace("'", "''") + OTWB.B(1493675) + id.ToString(CultureInfo.InvariantCulture));
    return DTO.AnniversaryProfile(reader);
    }

    public static async Task<List<AnniversaryProfile>> GetAnniversaryProfiles(string keyword, int pageNumber, int pageSize, string orderDirection)
    {
    // orderDirection is appended raw after the ALL text, so it must pass IsFilterCondition first.
    if (!IsFilterCondition(orderDirection)) throw new Exception("Invalid filter");
    SqlDataReader reader;
    reader = await Utils.V(Models.AnniversaryProfile.ALL(keyword, pageNumber, pageSize) + orderDirection);
    return DTO.AnniversaryProfile(reader);
    }

    public static async Task<List<AnniversaryType>> CreateAnniversaryType(AnniversaryType item)
    {
    SqlDataReader reader; 
    await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
    // The lists grow in step: fields for columns, values for values and assignments for pairs.
    // keys receives only the AnniversaryTypeName entry.
    string fields = "";
	string keys = "";
	string value = "";
	string values = "";
	string assignments = "";
	value = Utils.valNull(item.AnniversaryTypeName);
	keys = keys + OTWB.B(2522420) + value;
    values = values + OTWB.B(2226) + value;
	fields += OTWB.B(2522475);
    assignments = assignments + OTWB.B(2522518) + value;
	value = Utils.valNull(item.CreatedBy.ToString(), true);
	values = values + OTWB.B(2226) + value;
	fields += OTWB.B(1492285);
    assignments = assignments + OTWB.B(1492308) + value;
	value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
	values = values + OTWB.B(2226) + value;
	fields += OTWB.B(1492337);
    assignments = assignments + OTWB.B(1492360) + value;
	// The last three columns take fixed values from OTWB.B(1525) and OTWB.B(1534) instead of
	// anything on item.
	value = OTWB.B(1525);
	values = values + OTWB.B(2226) + value;
	fields += OTWB.B(1492389);
    assignments = assignments + OTWB.B(1492412) + value;
	value = OTWB.B(1525);
	values = values + OTWB.B(2226) + value;
	fields += OTWB.B(1492441);
    assignments = assignments + OTWB.B(1492464) + value;
	value = OTWB.B(1534);
	values = values + OTWB.B(2226) + value;
	fields += OTWB.B(1492493);
    assignments = assignments + OTWB.B(1492516) + value;
    // Substring(2) cuts the first two characters of fields, values and assignments, and
    // Substring(5) cuts the first five of keys before the Replace.
    reader = await Utils.I(OTWB.B(2522567), fields.Substring(2), values.Substring(2), assignments.Substring(2), keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
    return DTO.AnniversaryType(reader);
    }

    public static async Task<List<AnniversaryType>> UpdateAnniversaryType(AnniversaryType item)
    {
    SqlDataReader reader; 
    await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
    string assignments = "";
    string keys = "";
	string newValue = "";
	string oldValue = "";
    AnniversaryType fetched;
    // The fetched record becomes existing, the baseline that every field below is compared
    // against.
    fetched = await AnniversaryType(item);
    AnniversaryType existing;
    existing = fetched;
    fetched = null;
	newValue = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
	keys = keys + OTWB.B(1492638) + newValue;
    newValue = Utils.valNull(item.AnniversaryTypeName);
	oldValue = Utils.valNull(existing.AnniversaryTypeName);
	// A field is added only when its formatted new text differs from the stored text.
	if(newValue != oldValue) assignments = assignments + OTWB.B(2522518) + newValue;
    newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
	oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
	if(newValue != oldValue) assignments = assignments + OTWB.B(1492412) + newValue;
    newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
	oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
	if(newValue != oldValue) assignments = assignments + OTWB.B(1492464) + newValue;
	newValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
	oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
	if(newValue != oldValue) assignments = assignments + OTWB.B(1492516) + newValue;



    // When nothing changed there is no write, and the result is null instead of an empty list.
    if (assignments == "")
        return null;
    else
    {
        reader = await Utils.K(OTWB.B(2522567), assignments.Substring(2), keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        return DTO.AnniversaryType(reader);
    }
    }

    
    public static async Task<int> DeleteAnniversaryType(AnniversaryType item)
    {
    await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
    string keys = "";
	string value = "";
    AnniversaryType fetched;
    fetched = await AnniversaryType(item);
    AnniversaryType existing;
    existing = fetched;
    fetched = null;
    // The key is built from item.EntryID, formatted with the invariant culture.
    value = item.EntryID.ToString(CultureInfo.InvariantCulture);
	if(string.IsNullOrEmpty(value)) value = OTWB.B(1525);
    keys = keys + OTWB.B(1492638) + value;
    // keys loses its first five characters before the Replace, and the int result is returned
    // unchanged.
    var result = await Utils.M(OTWB.B(2522567), keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
    return result;  
    }

    }

}
