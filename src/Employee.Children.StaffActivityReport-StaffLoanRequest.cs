/*
 * Each method returns the records of one kind linked to this Employee. It checks the caller's
 * Condition and may put a constant from OTWB.B in front of it. It then joins a per-method leading
 * constant, this Employee's EntryID, the Condition and a shared closing constant into one text,
 * awaits the matching DTO method with it and returns the list that comes back. No state is shared
 * between the methods and they can be called in any order. Two methods call
 * DTO.StaffActivityReport and differ only in their leading constant.
 */
using A;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class Employee
    {
		/// <summary>
		/// The result depends only on EntryID and Condition. A null Condition throws
		/// NullReferenceException at Trim() before DTO is reached.
		/// </summary>
		public async Task < ICollection < StaffActivityReport >> GetStaffActivityReportList(string Condition)
		{
			// A Condition whose trimmed, lower-cased text already starts with B(1490789) is used
			// unchanged. Any other non-blank Condition gets B(1479106) put in front of its
			// untrimmed text. A blank Condition such as "  " passes through with its spaces.
			if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
			{
				Condition = OTWB.B(1479106) + Condition;
			}
			// The DTO result is held as a List and returned as the ICollection without any copying
			// or filtering.
			List < StaffActivityReport > modelList = await DTO.StaffActivityReport(OTWB.B(4027502) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
			return modelList;
		}

		/// <summary>
		/// This method uses the same DTO call as GetStaffActivityReportList and differs only in
		/// leading constant 4027627 instead of 4027502.
		/// </summary>
		public async Task < ICollection < StaffActivityReport >> GetStaffActivityReportListAlternate(string Condition)
		{
			if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
			{
				Condition = OTWB.B(1479106) + Condition;
			}
			List < StaffActivityReport > modelList = await DTO.StaffActivityReport(OTWB.B(4027627) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
			return modelList;
		}

		public async Task < ICollection < StaffIssuesMonitoring >> GetStaffIssueMonitoringList(string Condition)
		{
			if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
			{
				Condition = OTWB.B(1479106) + Condition;
			}
			List < StaffIssuesMonitoring > modelList = await DTO.StaffIssuesMonitoring(OTWB.B(4027875) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
			return modelList;
		}

		/// <summary>
		/// This method and the two plot methods below follow the same pattern and differ only in
		/// their DTO call and leading constant.
		/// </summary>
		public async Task < ICollection < PropertyOwnershipChangeProcessing >> GetPropertyOwnershipChangeProcessingList(string Condition)
		{
			if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
			{
				Condition = OTWB.B(1479106) + Condition;
			}
			List < PropertyOwnershipChangeProcessing > modelList = await DTO.PropertyOwnershipChangeProcessing(OTWB.B(4026588) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
			return modelList;
		}

		public async Task < ICollection < PlotEncumberanceProcessing >> GetPlotEncumberProcessingList(string Condition)
		{
			if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
			{
				Condition = OTWB.B(1479106) + Condition;
			}
			List < PlotEncumberanceProcessing > modelList = await DTO.PlotEncumberanceProcessing(OTWB.B(4026180) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
			return modelList;
		}

		public async Task < ICollection < PlotOwnerShipChangeProcessing >> GetPlotOwnerShipChangeProcessingList(string Condition)
		{
			if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
			{
				Condition = OTWB.B(1479106) + Condition;
			}
			List < PlotOwnerShipChangeProcessing > modelList = await DTO.PlotOwnerShipChangeProcessing(OTWB.B(4026316) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
			return modelList;
		}

		public async Task < ICollection < SoftwareLicenseDeployed >> GetSoftwareLicenseDeployedList(string Condition)
		{
			if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
			{
				Condition = OTWB.B(1479106) + Condition;
			}
			List < SoftwareLicenseDeployed > modelList = await DTO.SoftwareLicenseDeployed(OTWB.B(4027366) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
			return modelList;
		}

		/// <summary>
		/// The leading constant 4026876 selects what DTO.ReversalRequestProcessing returns for this
		/// employee.
		/// </summary>
		public async Task < ICollection < ReversalRequestProcessing >> GetPlotReversalRequestProcessingList(string Condition)
		{
			if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
			{
				Condition = OTWB.B(1479106) + Condition;
			}
			List < ReversalRequestProcessing > modelList = await DTO.ReversalRequestProcessing(OTWB.B(4026876) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
			return modelList;
		}

		public async Task < ICollection < SearchWarrant >> GetSearchWarrantList(string Condition)
		{
			if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
			{
				Condition = OTWB.B(1479106) + Condition;
			}
			List < SearchWarrant > modelList = await DTO.SearchWarrant(OTWB.B(4027010) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
			return modelList;
		}

		public async Task < ICollection < SearchWarrantProcessing >> GetSearchWarrantProcessingList(string Condition)
		{
			if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
			{
				Condition = OTWB.B(1479106) + Condition;
			}
			List < SearchWarrantProcessing > modelList = await DTO.SearchWarrantProcessing(OTWB.B(4027236) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
			return modelList;
		}

        /// <summary>
        /// The blank line inside the guard has no effect, and the logic matches the methods above
        /// it.
        /// </summary>
        public async Task<ICollection<PayRollProcessProcessing>> GetPayrollProcessingList(string Condition)
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;

            }
            List<PayRollProcessProcessing> modelList = await DTO.PayRollProcessProcessing(OTWB.B(4026048) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return modelList;
        }


        /// <summary>
        /// The last method of the set uses the same shared closing constant B(1490921), so a change
        /// to that constant affects every method here.
        /// </summary>
        public async Task<ICollection<StaffLoanRequest>> GetStaffLoanRequestList(string Condition)
        {
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            {
                Condition = OTWB.B(1479106) + Condition;

            }
            List<StaffLoanRequest> modelList = await DTO.StaffLoanRequest(OTWB.B(4028005) + this.EntryID.ToString() + Condition + OTWB.B(1490921));
            return modelList;
        }
    }
 }
