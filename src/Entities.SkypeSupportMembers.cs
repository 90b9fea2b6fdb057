// Members that brought-in files read or call on entity classes that lacked them, typed as their uses show.
// Each block names the file that uses the members.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    // CRUD.SkypeMessage-SkypeParticipants.cs: ALL(CLIENT, COMPANY, REGISTERED_BY), each filter "null" or an id, read as the search the procedure takes
    public partial class SkypeMessage
    {
        public static string ALL(string client, string company, string registeredBy)
        {
            var filters = new List<string>();
            foreach (var f in new[] { client, company, registeredBy })
                if (!string.IsNullOrEmpty(f) && !string.Equals(f, "null", StringComparison.OrdinalIgnoreCase)) filters.Add(f);
            return ALL(string.Join(",", filters));
        }
    }

    // CRUD.Support-SupportAttachment.cs: the rows of one id, the SysLog column its writes set, and the update statement of one row
    public partial class SupportAttachment
    {
        public string SysLog { get; set; }

        public static Task<List<SupportAttachment>> _SupportAttachment(string entryID)
        {
            return CRUD.SupportAttachment(int.Parse(entryID, CultureInfo.InvariantCulture));
        }

        /// <summary>The UPDATE of row entryID with the "col=value,..." list given; values are the new values in that order.</summary>
        public static string Update(string entryID, string setList, string values)
        {
            return "UPDATE SupportAttachment SET " + setList + " WHERE EntryID=" + entryID;
        }
    }

    // CRUD.TaxFilingAttachmentType-TaxFilingDetails.cs: the search filters on these columns
    public partial class TaxFilingDetails
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
    }

    // BusinessLogic.CourseRegistration-CourseVenue.cs: the notice shows what the venue is linked to
    public partial class CourseVenue
    {
        public int LinkedTo { get; set; }
    }

    // CRUD.ContractAwardMilestone-ContractAwardRole.cs: the columns its Edit writes
    public partial class ContractAwardRole
    {
        public int ContractAwardID { get; set; }
        public int ContractAwardBoardID { get; set; }
        public int MemberNo { get; set; }
        public int ContractAwardProfileID { get; set; }
        public decimal ScoreGivenByProfile { get; set; }
        public int CompanyID { get; set; }
    }

    // BusinessLogic.DepartmentKpi-Deployment.cs: an assessment frequency, shown by its name
    public partial class AssessmentFrequency
    {
        public string AFName { get; set; }
    }

    // BusinessLogic.DepartmentKpi-Deployment.cs: the department of an employee, as the id it converts to
    public partial class Employee
    {
        public string Department { get; set; }
    }
}
