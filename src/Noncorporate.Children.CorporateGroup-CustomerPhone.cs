/*
 * Loads the child records of one Noncorporate record, one collection per related type. Each method
 * first passes the caller's options text to CRUD.IsFilterCondition and throws if it is rejected.
 * It then turns a non-empty value into an ORDER BY clause and hands the DTO loader for that type a
 * WHERE clause that matches xTbNoncorporate to this record's EntryID. Apart from its own argument,
 * each call reads only EntryID, and the methods share no other state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
public partial class Noncorporate
{
    /// <summary>
    /// Every method below follows the same three steps, so a change to the filter rule or to the
    /// link column has to be repeated in each of them.
    /// </summary>
    public async Task<ICollection<CorporateGroup>> CorporateGroupsAsync(string options)
    {
        // The check runs on the raw options text before any ORDER BY prefix is added. A rejected
        // value never reaches the loader, and the caller gets a plain Exception with the message
        // Invalid filter.
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(options)) throw new System.Exception("Invalid filter");
        // The test trims and lowercases the text, but the prefix is added to the untrimmed value.
        // For example, "Name desc" becomes "order by Name desc", " Name" becomes "order by  Name",
        // and "  ORDER BY Name" is left as it is. Empty or whitespace-only options are left
        // unchanged, so the loader gets no sort clause.
        if (options.Trim() != "" && !options.Trim().ToLower().StartsWith("order by")) options = "order by " + options;
        // EntryID is inserted between single quotes, as text. For EntryID 42 and options "order by
        // Name", the loader receives "where xTbNoncorporate = '42' order by Name". With empty
        // options, the clause ends in a trailing space.
        return await DTO.CorporateGroup($"where xTbNoncorporate = '{EntryID}' {options}");
    }
    public async Task<ICollection<CorporateLink>> CorporateLinksAsync(string options)
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(options)) throw new System.Exception("Invalid filter");
        if (options.Trim() != "" && !options.Trim().ToLower().StartsWith("order by")) options = "order by " + options;
        return await DTO.CorporateLink($"where xTbNoncorporate = '{EntryID}' {options}");
    }

    public async Task<ICollection<CorporateLocation>> CorporateLocationsAsync(string options)
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(options)) throw new System.Exception("Invalid filter");
        if (options.Trim() != "" && !options.Trim().ToLower().StartsWith("order by")) options = "order by " + options;
        return await DTO.CorporateLocation($"where xTbNoncorporate = '{EntryID}' {options}");
    }
    public async Task<ICollection<CorporateStaffing>> CorporateStaffingsAsync(string options)
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(options)) throw new System.Exception("Invalid filter");
        if (options.Trim() != "" && !options.Trim().ToLower().StartsWith("order by")) options = "order by " + options;
        return await DTO.CorporateStaffing($"where xTbNoncorporate = '{EntryID}' {options}");
    }
    public async Task<ICollection<CourseAttendance>> CourseAttendancesAsync(string options)
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(options)) throw new System.Exception("Invalid filter");
        if (options.Trim() != "" && !options.Trim().ToLower().StartsWith("order by")) options = "order by " + options;
        return await DTO.CourseAttendance($"where xTbNoncorporate = '{EntryID}' {options}");
    }

    /// <summary>
    /// The same steps load CourseRegistration rows here, even though the method name does not
    /// follow the type name the way the others do.
    /// </summary>
    public async Task<ICollection<CourseRegistration>> CourseregSAsync(string options)
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(options)) throw new System.Exception("Invalid filter");
        if (options.Trim() != "" && !options.Trim().ToLower().StartsWith("order by")) options = "order by " + options;
        return await DTO.CourseRegistration($"where xTbNoncorporate = '{EntryID}' {options}");
    }
    public async Task<ICollection<CourseTeacher>> CourseTeachersAsync(string options)
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(options)) throw new System.Exception("Invalid filter");
        if (options.Trim() != "" && !options.Trim().ToLower().StartsWith("order by")) options = "order by " + options;
        return await DTO.CourseTeacher($"where xTbNoncorporate = '{EntryID}' {options}");
    }
    public async Task<ICollection<CourseToDoList>> CourseToDoListsAsync(string options)
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(options)) throw new System.Exception("Invalid filter");
        if (options.Trim() != "" && !options.Trim().ToLower().StartsWith("order by")) options = "order by " + options;
        return await DTO.CourseToDoList($"where xTbNoncorporate = '{EntryID}' {options}");
    }
    public async Task<ICollection<CourseVenue>> CourseVenuesAsync(string options)
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(options)) throw new System.Exception("Invalid filter");
        if (options.Trim() != "" && !options.Trim().ToLower().StartsWith("order by")) options = "order by " + options;
        return await DTO.CourseVenue($"where xTbNoncorporate = '{EntryID}' {options}");
    }
    public async Task<ICollection<CrimeVictims>> CrimeVictimsAsync(string options)
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(options)) throw new System.Exception("Invalid filter");
        if (options.Trim() != "" && !options.Trim().ToLower().StartsWith("order by")) options = "order by " + options;
        return await DTO.CrimeVictims($"where xTbNoncorporate = '{EntryID}' {options}");
    }
    public async Task<ICollection<Customer>> CustomersAsync(string options)
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(options)) throw new System.Exception("Invalid filter");
        if (options.Trim() != "" && !options.Trim().ToLower().StartsWith("order by")) options = "order by " + options;
        return await DTO.Customer($"where xTbNoncorporate = '{EntryID}' {options}");
    }
    public async Task<ICollection<CustomerEmail>> CustomerEmailsAsync(string options)
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(options)) throw new System.Exception("Invalid filter");
        if (options.Trim() != "" && !options.Trim().ToLower().StartsWith("order by")) options = "order by " + options;
        return await DTO.CustomerEmail($"where xTbNoncorporate = '{EntryID}' {options}");
    }
    public async Task<ICollection<CustomerGroup>> CustomerGroupsAsync(string options)
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(options)) throw new System.Exception("Invalid filter");
        if (options.Trim() != "" && !options.Trim().ToLower().StartsWith("order by")) options = "order by " + options;
        return await DTO.CustomerGroup($"where xTbNoncorporate = '{EntryID}' {options}");
    }
    /// <summary>
    /// This method and the next one pass the same clause to DTO.CustomerIdentification, so for the
    /// same options they send the same query.
    /// </summary>
    public async Task<ICollection<CustomerIdentification>> CustomerIdenticationsAsync(string options)
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(options)) throw new System.Exception("Invalid filter");
        if (options.Trim() != "" && !options.Trim().ToLower().StartsWith("order by")) options = "order by " + options;
        return await DTO.CustomerIdentification($"where xTbNoncorporate = '{EntryID}' {options}");
    }
    public async Task<ICollection<CustomerIdentification>> CustomerIdentificationsAsync(string options)
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(options)) throw new System.Exception("Invalid filter");
        if (options.Trim() != "" && !options.Trim().ToLower().StartsWith("order by")) options = "order by " + options;
        return await DTO.CustomerIdentification($"where xTbNoncorporate = '{EntryID}' {options}");
    }
    public async Task<ICollection<CustomerPhone>> CustomerPhonesAsync(string options)
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(options)) throw new System.Exception("Invalid filter");
        if (options.Trim() != "" && !options.Trim().ToLower().StartsWith("order by")) options = "order by " + options;
        // As in every method here, a record whose EntryID is still 0 produces the clause "where
        // xTbNoncorporate = '0'".
        return await DTO.CustomerPhone($"where xTbNoncorporate = '{EntryID}' {options}");
    }
}
}
