using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class Employee
    {
        #if REPEAT // built in Employee.Children.EmployeeEquipment-CustomerMandateLimit.cs
        public async Task<ICollection<EmployeeGroupMembers>> EmployeeGroupMembers(string Filter){ if( Filter.Trim() != String.Empty && !Filter.Trim().ToLower().StartsWith( A.OTWB.B(1490789) ) ){ Filter = A.OTWB.B(1479106) + Filter; } var EmployeeGroupMembersData = await DTO.EmployeeGroupMembers( A.OTWB.B(4017970) + this.EntryID.ToString() + Filter + A.OTWB.B(1490921) ); return EmployeeGroupMembersData;}
        #endif

        public async Task<ICollection<EmployeeGuarantor>> EmployeeGuarantor(string Filter){ if( Filter.Trim() != String.Empty && !Filter.Trim().ToLower().StartsWith( A.OTWB.B(1490789) ) ){ Filter = A.OTWB.B(1479106) + Filter; } var EmployeeGuarantorData = await DTO.EmployeeGuarantor( A.OTWB.B(4018097) + this.EntryID.ToString() + Filter + A.OTWB.B(1490921) ); return EmployeeGuarantorData;}

        public async Task<ICollection<EmployeeKpi>> EmployeeKpi(string Filter){ if( Filter.Trim() != String.Empty && !Filter.Trim().ToLower().StartsWith( A.OTWB.B(1490789) ) ){ Filter = A.OTWB.B(1479106) + Filter; } var EmployeeKpiData = await DTO.EmployeeKpi( A.OTWB.B(4018218) + this.EntryID.ToString() + Filter + A.OTWB.B(1490921) ); return EmployeeKpiData;}

        public async Task<ICollection<EmployeeNetpay>> EmployeeNetpay(string Filter){ if( Filter.Trim() != String.Empty && !Filter.Trim().ToLower().StartsWith( A.OTWB.B(1490789) ) ){ Filter = A.OTWB.B(1479106) + Filter; } var EmployeeNetpayData = await DTO.EmployeeNetpay( A.OTWB.B(4018327) + this.EntryID.ToString() + Filter + A.OTWB.B(1490921) ); return EmployeeNetpayData;}

        public async Task<ICollection<EmployeePencom>> EmployeePencom(string Filter){ if( Filter.Trim() != String.Empty && !Filter.Trim().ToLower().StartsWith( A.OTWB.B(1490789) ) ){ Filter = A.OTWB.B(1479106) + Filter; } var EmployeePencomData = await DTO.EmployeePencom( A.OTWB.B(4018442) + this.EntryID.ToString() + Filter + A.OTWB.B(1490921) ); return EmployeePencomData;}

        public async Task<ICollection<EmployeePromotionsProcessing>> EmployeePromotionsProcessing(string Filter){ if( Filter.Trim() != String.Empty && !Filter.Trim().ToLower().StartsWith( A.OTWB.B(1490789) ) ){ Filter = A.OTWB.B(1479106) + Filter; } var EmployeePromotionsProcessingData = await DTO.EmployeePromotionsProcessing( A.OTWB.B(4018822) + this.EntryID.ToString() + Filter + A.OTWB.B(1490921) ); return EmployeePromotionsProcessingData;}

        public async Task<ICollection<EmployeeSuspended>> EmployeeSuspended(string Filter){ if( Filter.Trim() != String.Empty && !Filter.Trim().ToLower().StartsWith( A.OTWB.B(1490789) ) ){ Filter = A.OTWB.B(1479106) + Filter; } var EmployeeSuspendedData = await DTO.EmployeeSuspended( A.OTWB.B(4019334) + this.EntryID.ToString() + Filter + A.OTWB.B(1490921) ); return EmployeeSuspendedData;}

        public async Task<ICollection<EmployeeTerminated>> EmployeeTerminated(string Filter){ if( Filter.Trim() != String.Empty && !Filter.Trim().ToLower().StartsWith( A.OTWB.B(1490789) ) ){ Filter = A.OTWB.B(1479106) + Filter; } var EmployeeTerminatedData = await DTO.EmployeeTerminated( A.OTWB.B(4019582) + this.EntryID.ToString() + Filter + A.OTWB.B(1490921) ); return EmployeeTerminatedData;}

        public async Task<ICollection<EmployeeTerminatedProcessing>> EmployeeTerminatedProcessing(string Filter){ if( Filter.Trim() != String.Empty && !Filter.Trim().ToLower().StartsWith( A.OTWB.B(1490789) ) ){ Filter = A.OTWB.B(1479106) + Filter; } var EmployeeTerminatedProcessingData = await DTO.EmployeeTerminatedProcessing( A.OTWB.B(4019705) + this.EntryID.ToString() + Filter + A.OTWB.B(1490921) ); return EmployeeTerminatedProcessingData;}

        public async Task<ICollection<EmployeeVerification>> EmployeeVerification(string Filter){ if( Filter.Trim() != String.Empty && !Filter.Trim().ToLower().StartsWith( A.OTWB.B(1490789) ) ){ Filter = A.OTWB.B(1479106) + Filter; } var EmployeeVerificationData = await DTO.EmployeeVerification( A.OTWB.B(4019962) + this.EntryID.ToString() + Filter + A.OTWB.B(1490921) ); return EmployeeVerificationData;}
    }
}
