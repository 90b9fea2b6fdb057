/*
 * Adds lazily loaded parent objects to a group-membership row: each getter turns its integer key
 * into a one-row SELECT through DTO, keeps the first match in a private field and returns that
 * field on later reads.
 */
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class EmployeeGroupMembers
    {
        private Employee employeeEmployeeFK;
        private EmployeeGroup employeeGroupEmployeeGroupFK;

        [ForeignKey("EmployeeFK")][InverseProperty("EmployeeGroupMembersEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                // Keys below 1 count as unset, so no query runs.
                if (EmployeeFK < 1) return null;
                // A missing row gives null, which ?? does not keep, so each later read queries
                // again.
                return employeeEmployeeFK ?? (employeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + EmployeeFK.ToString()).FirstOrDefault());
            }
        }
        
        [ForeignKey("EmployeeGroupFK")][InverseProperty("EmployeeGroupMembersEmployeeGroupFKs")]
        public virtual EmployeeGroup EmployeeGroupEmployeeGroupFK
        {
            get
            {
                if (EmployeeGroupFK < 1) return null;
                return employeeGroupEmployeeGroupFK ?? (employeeGroupEmployeeGroupFK = DTO.EmployeeGroup_X("SELECT * FROM tbEmployeeGroup WHERE EntryID=" + EmployeeGroupFK.ToString()).FirstOrDefault());
            }
        }
    }
}
