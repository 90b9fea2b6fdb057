using A;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Employee.Mapped.cs
    [Table("tbEmployee", Schema = "dbo")]
    #endif

    public partial class Employee
    {
        public async System.Threading.Tasks.Task<ICollection<EmployeeEquipment>> EmployeeEquipment(string Condition = "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.EmployeeEquipment(OTWB.B(4017849) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }
        public async System.Threading.Tasks.Task<ICollection<EmployeeGroupMembers>> EmployeeGroupMembers(string Condition = "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.EmployeeGroupMembers(OTWB.B(4018170) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }
        public async System.Threading.Tasks.Task<ICollection<Deployment>> Detail_Of_Deployment (string Condition = "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.Deployment(OTWB.B(4016548) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }
        public async System.Threading.Tasks.Task<ICollection<Deployment>> Detail_of_current_Deployment (string Condition = "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.Deployment(OTWB.B(4016441) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }
        public async System.Threading.Tasks.Task<ICollection<EmployeeAttendance>> PostedAttendance (string Condition = "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.EmployeeAttendance(OTWB.B(4017494) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }

        public async System.Threading.Tasks.Task<ICollection<DataChangeRequestProcessing>> OpenDataChangeRequest (string Condition = "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.DataChangeRequestProcessing(OTWB.B(4016303) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }
        public async System.Threading.Tasks.Task<ICollection<DetentionRequestProcessing>> OpenDetentionRequestProcessing (string Condition = "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.DetentionRequestProcessing(OTWB.B(4016776) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }
        public async System.Threading.Tasks.Task<ICollection<CorporateType>> OpenCustomerMandateLimit (string Condition = "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.CorporateType(OTWB.B(4016015) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }
        public async System.Threading.Tasks.Task<ICollection<DrivingLicenseAppnProcessing>> OpenDrivingLicenceApplicationProcessing (string Condition = "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.DrivingLicenseAppnProcessing(OTWB.B(4016912) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }
        
        public async System.Threading.Tasks.Task<ICollection<EmployeeBankAccount>> EmployeeBankAccount (string Condition = "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.EmployeeBankAccount(OTWB.B(4017617) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }
        public async System.Threading.Tasks.Task<ICollection<EmployeeAgent>> CivilAgent (string Condition = "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.EmployeeAgent(OTWB.B(4016129) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }
        public async System.Threading.Tasks.Task<ICollection<EmployeeAgent>> OptionalAgent (string Condition = "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.EmployeeAgent(OTWB.B(4016327) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }
        public async System.Threading.Tasks.Task<ICollection<EmployeeCv>> EmployeeCv (string Condition = "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.EmployeeCv(OTWB.B(4017742) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }
        public async System.Threading.Tasks.Task<ICollection<EmployeeAttachment>> EmployeeAttachment (string Condition = "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.EmployeeAttachment(OTWB.B(4017371) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }
        public async System.Threading.Tasks.Task<ICollection<DeploymentHours>> EmployeeDeploymentHours (string Condition = "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.DeploymentHours(OTWB.B(4017178) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }
        public async System.Threading.Tasks.Task<ICollection<Employee>> Employees(string Condition= "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.Employee(OTWB.B(4017052) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }
        public async System.Threading.Tasks.Task<ICollection<CustomerMandateLimit>> openCustomerMandateLimit(string Condition = "")
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;
            }
            var lst = await DTO.CustomerMandateLimit(OTWB.B(4016015) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return lst;
        }
        

    }
}
