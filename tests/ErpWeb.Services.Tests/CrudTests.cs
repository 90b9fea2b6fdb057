using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Xunit;

// One test at a time: Mono crashes now and then when two test threads load this project's assembly at once
// (a fault of the runtime's loader, seen as a crash in the middle of a run).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ErpWeb.Services.Tests {
	// The CRUD chain (CRUD -> Utils -> SQL Server stand-in -> DTO) as the program joins it, on tbHealthInsuranceBenefit.
	public class CrudTests {
		[Fact]
		public async Task ReadsABenefitByItsEntryID() {
			int id;
			using (SqlDataReader created = await Utils.I("dbo.tbHealthInsuranceBenefit", "HealthInsurancePlanFK, BillItemFK, BenefitAmount, DateStarted, SysRef",
				"3, 4, 12.50, " + Utils.valNull(Utils.ToDateString(new DateTime(2026, 1, 2))) + ", " + Utils.valNull("crud-test"),
				"BenefitAmount = 12.50", "SysRef = " + Utils.valNull("crud-test"))) {
				Assert.True(created.Read());
				id = Utils.GetDBInt32(created["EntryID"]);
			}
			var benefits = await CRUD.HealthInsuranceBenefit(id);
			var benefit = Assert.Single(benefits);
			Assert.Equal(3, benefit.HealthInsurancePlanFK);
			Assert.Equal(12.50m, benefit.BenefitAmount);
			Assert.Equal(new DateTime(2026, 1, 2), benefit.DateStarted);
			Assert.Null(benefit.DateStopped);
			Assert.Equal(1, await Utils.M("dbo.tbHealthInsuranceBenefit", "EntryID = " + id));
		}

		[Fact]
		public async Task InsertsRegistryFeesAndReadsThemBack() {
			var stored = Assert.Single(await CRUD.Insert(new RegistryFees { RegistrationTypeFK = 7, RegistryFee = 150.25m, CurrencyFK = 2,
				StartDate = new DateTime(2026, 3, 1), AccountNameFK = 9, CreatedBy = 1, CreatedOn = new DateTime(2026, 3, 1, 8, 0, 0) }));
			var read = Assert.Single(await CRUD.RegistryFees(stored.EntryID));
			Assert.Equal(7, read.RegistrationTypeFK);
			Assert.Equal(150.25m, read.RegistryFee);
			Assert.Equal(new DateTime(2026, 3, 1), read.StartDate);
			Assert.Null(read.EndDate);
			Assert.Equal(1, await Utils.M("RegistryFees", "EntryID = " + stored.EntryID));
		}

		[Fact]
		public async Task ABillBoardBookingsFilterByDateFindsTheRowOfThatDate() {
			// the date went into the WHERE unquoted (2026-01-05 read as the number 2020), so no row was found
			foreach (var day in new[] { "2026-01-05", "2026-01-06" })
				using (await Utils.I("BillBoardBooking", "BillBoardRateFK, CustomerFK, AddressLocationFK, DisplayStartDate, DueDate",
					"3, 4, 5, " + Utils.valNull(day) + ", " + Utils.valNull("2026-02-01"), "IsDeleted = 0", "DisplayStartDate = " + Utils.valNull(day))) { }
			var found = Assert.Single(await CRUD.ALL("3", "4", "5", "2026-01-06", "null", "2026-02-01"));
			Assert.Equal(new DateTime(2026, 1, 6), found.DisplayStartDate);
			Assert.Equal(2, await Utils.M("BillBoardBooking", "CustomerFK = 4"));
		}

		[Fact]
		public async Task ABillBoardSizeAttachmentsReadEditAndDeleteTakeItsRowAlone() {
			// the read by EntryID selected no CreatedBy, CreatedOn or SysRef, so the DTO threw IndexOutOfRange and every edit and delete failed
			int[] ids = new int[2];
			for (int i = 0; i < 2; i++)
				using (var created = await Utils.I("dbo.BillBoardSizesAttachment", "BillBoardSizeFK, Filename, CreatedBy, CreatedOn, SysRef",
					"6, " + Utils.valNull("size-" + i + ".pdf") + ", " + (1 + i) + ", " + Utils.valNull(Utils.ToDateString(new DateTime(2026, 5, 1 + i))) + ", " + Utils.valNull("size-" + i),
					"BillBoardSizeFK = 6", "SysRef = " + Utils.valNull("size-" + i))) {
					Assert.True(created.Read());
					ids[i] = Utils.GetDBInt32(created["EntryID"]);
				}
			BillBoardSizeAttachment attachment = Assert.Single(await CRUD.BillBoardSizeAttachment(ids[1]));
			Assert.Equal("size-1.pdf", attachment.Filename);
			Assert.Equal(2, attachment.CreatedBy);
			Assert.Equal(new DateTime(2026, 5, 2), attachment.CreatedOn);
			Assert.Equal("size-1", attachment.SysRef);
			BillBoardSizeAttachment first = Assert.Single(await CRUD.BillBoardSizeAttachment(ids[0]));
			attachment.Notes = "resized";
			await CRUD.Update(attachment);
			BillBoardSizeAttachment stored = Assert.Single(await CRUD.BillBoardSizeAttachment(ids[1]));
			Assert.Equal("resized", stored.Notes);
			Assert.NotEqual(attachment.SysRowVersion, stored.SysRowVersion);
			Assert.Equal(first.SysRowVersion, Assert.Single(await CRUD.BillBoardSizeAttachment(ids[0])).SysRowVersion);
			Assert.Equal(1, await CRUD.Delete(stored));
			Assert.Empty(await CRUD.BillBoardSizeAttachment(ids[1]));
			Assert.Equal(1, await Utils.M("dbo.BillBoardSizesAttachment", "BillBoardSizeFK = 6"));
		}

		[Fact]
		public async Task AnInvoiceRequestAttachmentsEditChangesItsRowAloneAndItsDeleteRemovesIt() {
			// the edit's sets were joined by "|" and its key "|ENTRY_ID:<id>" was cut by five to "Y_ID:<id>", so every edit and delete was refused as invalid SQL
			int[] ids = new int[2];
			for (int i = 0; i < 2; i++)
				using (var created = await Utils.I("INVOICE_REQUEST_ATTACHMENT", "InvoiceRequestFK, Filename, Notes, SysRef",
					"11, " + Utils.valNull("invoice-" + i + ".pdf") + ", " + Utils.valNull("scan") + ", " + Utils.valNull("invoice-" + i),
					"InvoiceRequestFK = 11", "SysRef = " + Utils.valNull("invoice-" + i))) {
					Assert.True(created.Read());
					ids[i] = Utils.GetDBInt32(created["EntryID"]);
				}
			InvoiceRequestAttachment first = Assert.Single(await CRUD.InvoiceRequestAttachment(ids[0]));
			InvoiceRequestAttachment attachment = Assert.Single(await CRUD.InvoiceRequestAttachment(ids[1]));
			attachment.Filename = "invoice-1b.pdf";
			attachment.Notes = "rescanned";
			await CRUD.Edit(attachment);
			InvoiceRequestAttachment stored = Assert.Single(await CRUD.InvoiceRequestAttachment(ids[1]));
			Assert.Equal("invoice-1b.pdf", stored.Filename);
			Assert.Equal("rescanned", stored.Notes);
			Assert.NotEqual(attachment.SysRowVersion, stored.SysRowVersion);
			InvoiceRequestAttachment untouched = Assert.Single(await CRUD.InvoiceRequestAttachment(ids[0]));
			Assert.Equal("invoice-0.pdf", untouched.Filename);
			Assert.Equal("scan", untouched.Notes);
			Assert.Equal(first.SysRowVersion, untouched.SysRowVersion);

			Assert.Equal(1, await CRUD.Delete(stored));
			Assert.Empty(await CRUD.InvoiceRequestAttachment(ids[1]));
			Assert.Equal(1, await Utils.M("INVOICE_REQUEST_ATTACHMENT", "EntryID = " + ids[0]));
		}
	}
}
