using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Xunit;

namespace ErpWeb.Services.Tests {
	// An entity's first-page read through the read procedure that tools/procgen made for it (Schema.sql), as a logged-in user,
	// on the table its CRUD writes use.
	public class ReadProcedureTests {
		[Fact]
		public async Task ReadsTheFirstPageOfHospitalsThroughServicesHospitals() {
			Utils.SetSessionValue(Sessions.UserEntryID, "1", true);
			Utils.SetSessionValue(Sessions.SessionID, "42", true);
			var stored = Assert.Single(await CRUD.Post(new Hospital { CorporateFK = 31, DateAdded = new DateTime(2026, 4, 1), CreatedBy = 1 }));
			var page = await CRUD.Hospital();
			var read = Assert.Single(page.Where(h => h.EntryID == stored.EntryID));
			Assert.Equal(31, read.CorporateFK);
			Assert.Equal(new DateTime(2026, 4, 1), read.DateAdded);
			// a session id that is a GUID goes into the read as text
			Utils.SetSessionValue(Sessions.SessionID, "3f2b8c1e-9d4a-4e57-a1b2-c3d4e5f60718", true);
			Assert.Contains(await CRUD.Hospital(), h => h.EntryID == stored.EntryID);
			Utils.SetSessionValue(Sessions.SessionID, "42", true);
		}

		// An invoice settlement search whose text runs over two lines: the text goes to the query as a parameter, so its
		// second line is no statement of its own (it ran as one, and the search failed).
		[Fact]
		public async Task AnInvoiceSettlementSearchOfTwoLinesRunsNoLineOfItAsSql() {
			Assert.Empty(await CRUD.SearchInvoiceSettlementsOrdered("Lagos\nAbuja", ""));
		}

		// A list page's search with no criteria: the text its _Search class builds runs the entity's search procedure
		// (AddressState's and CustomerBankAccount's left the session id's quote open; AlertType's selected FROM the procedure;
		// GalriniaClient's bracketed the procedure's name twice; EmployeeRelatives' had no comma between its first two arguments;
		// InspectionAttachment's left the session's quote open and had no commas; Meeting's ran the procedure's name into its first argument).
		[Fact]
		public async Task SearchesWithNoCriteriaRunTheirProcedures() {
			Utils.SetSessionValue(Sessions.UserEntryID, "1", true);
			Utils.SetSessionValue(Sessions.SessionID, "42", true);
			using (await Utils.I("dbo.tbAddressState", "AddressCountryFK, StateName", "5, " + Utils.valNull("Lagos"), "AddressCountryFK = 5", "StateName = " + Utils.valNull("Lagos"))) { }
			using (await Utils.I("dbo.tbAlertType", "AlertTypeName", Utils.valNull("Overdue"), "IsDeleted = 0", "AlertTypeName = " + Utils.valNull("Overdue"))) { }
			Assert.Contains("Lagos", await Column(new AddressState_Search().Search(), "StateName"));
			Assert.Contains("Overdue", await Column(new AlertType_Search().Search(), "AlertTypeName"));
			using (await Utils.I("dbo.tbCustomerBankAccount", "AccountName", Utils.valNull("Ade Ventures"), "IsDeleted = 0", "AccountName = " + Utils.valNull("Ade Ventures"))) { }
			using (await Utils.I("dbo.tbGalriniaClient", "MainEmailAddress", Utils.valNull("desk@example.org"), "IsDeleted = 0", "MainEmailAddress = " + Utils.valNull("desk@example.org"))) { }
			Assert.Contains("Ade Ventures", await Column(new CustomerBankAccount_Search().Search(), "AccountName"));
			Assert.Contains("desk@example.org", await Column(new GalriniaClient_Search().Search(), "MainEmailAddress"));
			using (await Utils.I("dbo.Hris_MV_EmployeeRelatives", "EmployeeFK, Contact", "12, " + Utils.valNull("Next of kin"), "IsDeleted = 0", "Contact = " + Utils.valNull("Next of kin"))) { }
			Assert.Contains("Next of kin", await Column(new EmployeeRelatives_Search().Search(), "Contact"));
			using (await Utils.I("dbo.InspectionAttachment", "InspectionFK, Filename", "7, " + Utils.valNull("site.jpg"), "IsDeleted = 0", "Filename = " + Utils.valNull("site.jpg"))) { }
			using (await Utils.I("dbo.tbMeeting", "MeetingObjective", Utils.valNull("Budget review"), "IsDeleted = 0", "MeetingObjective = " + Utils.valNull("Budget review"))) { }
			Assert.Contains("site.jpg", await Column(new InspectionAttachment_Search().Search(), "Filename"));
			Assert.Contains("Budget review", await Column(new Meeting_Search().Search(), "MeetingObjective"));
		}

		// A list page's search with criteria: the procedure takes each filter the search sends and gives the rows in their
		// range alone (NoncorporateTaxClassification's and SchoolAttachment's filters were tacked onto the EXEC as "and e.X = n";
		// PortLocation's sent both ends of a range under one name, @AddressLocationFK).
		[Fact]
		public async Task ASearchsRangeFilterGivesTheRowsInItsRange() {
			Utils.SetSessionValue(Sessions.UserEntryID, "1", true);
			Utils.SetSessionValue(Sessions.SessionID, "42", true);
			using (await Utils.I("dbo.USP_NoncorporateTaxClassification_INSERT", "NoncorporateFK, TaxClassificationFK", "61, 3", "IsDeleted = 0", "NoncorporateFK = 61")) { }
			using (await Utils.I("dbo.USP_NoncorporateTaxClassification_INSERT", "NoncorporateFK, TaxClassificationFK", "62, 3", "IsDeleted = 0", "NoncorporateFK = 62")) { }
			var search = new NoncorporateTaxClassification_Search { NoncorporateFK_1 = 62, NoncorporateFK_2 = 62 };
			Assert.Equal(new[] { "62" }, await Column(search.Search(), "NoncorporateFK"));
			using (await Utils.I("dbo.tbPortLocation", "AddressLocationFK, PortLocationName", "71, 'Quay 1'", "IsDeleted = 0", "AddressLocationFK = 71")) { }
			using (await Utils.I("dbo.tbPortLocation", "AddressLocationFK, PortLocationName", "72, 'Quay 2'", "IsDeleted = 0", "AddressLocationFK = 72")) { }
			Assert.Equal(new[] { "Quay 2" }, await Column(new PortLocation_Search { AddressLocationFK_1 = 72, AddressLocationFK_2 = 72 }.Search(), "PortLocationName"));
			using (await Utils.I("dbo.tbSchoolAttachment", "SchoolFK, Filename", "81, 'plan.pdf'", "IsDeleted = 0", "SchoolFK = 81")) { }
			using (await Utils.I("dbo.tbSchoolAttachment", "SchoolFK, Filename", "82, 'fees.pdf'", "IsDeleted = 0", "SchoolFK = 82")) { }
			Assert.Equal(new[] { "fees.pdf" }, await Column(new SchoolAttachment_Search { SchoolFK_1 = 82, SchoolFK_2 = 82 }.Search(), "Filename"));
		}

		static async Task<List<string>> Column(string sql, string column) {
			var values = new List<string>();
			using (SqlDataReader read = await Utils.V(sql))
				while (read.Read())
					values.Add(read[column].ToString());
			return values;
		}
	}
}
