using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Xunit;

namespace ErpWeb.Services.Tests {
	// An entity's record maintenance through its CRUD methods, on the table that tools/schemagen made for it.
	public class RecordMaintenanceTests {
		[Fact]
		public async Task AnEditOfAHospitalChangedSinceItWasReadIsRefused() {
			Hospital read = Assert.Single(await CRUD.Post(new Hospital { CorporateFK = 1772, DateAdded = new DateTime(2026, 4, 1), CreatedBy = 1 }));
			Hospital other = Assert.Single(await CRUD.Post(new Hospital { CorporateFK = 1773, DateAdded = new DateTime(2026, 4, 2), CreatedBy = 1 }));
			// another user reads the same hospital and edits it: the row's version moves on, the other row's stays
			Hospital theirs = Assert.Single(await CRUD.Hospital(read.EntryID));
			theirs.AnnualRetainerShip = 500m;
			await CRUD.Put(theirs);
			Assert.Equal(other.SysRowVersion, Assert.Single(await CRUD.Hospital(other.EntryID)).SysRowVersion);

			read.IsSuspended = true;
			Exception refused = await Assert.ThrowsAsync<Exception>(() => CRUD.Put(read));
			Assert.Equal("The hospital record has been changed by another user.", refused.Message);
			Hospital stored = Assert.Single(await CRUD.Hospital(read.EntryID));
			Assert.False(stored.IsSuspended);
			Assert.Equal(500m, stored.AnnualRetainerShip);

			// an edit from a new read is taken
			stored.IsSuspended = true;
			await CRUD.Put(stored);
			Assert.True(Assert.Single(await CRUD.Hospital(read.EntryID)).IsSuspended);
			Assert.Equal(1, await Utils.M("Hospital", "EntryID = " + read.EntryID));
		}

		[Fact]
		public async Task ADataPlansEditChangesItsRowAloneAndItsDeleteRemovesIt() {
			int[] ids = new int[2];
			for (int i = 0; i < 2; i++)
				using (var created = await Utils.I("tbDataPlan", "DataPlanName, Price, MobileNetworkFK, SysRef", "N'Daily', 5, 3, " + Utils.valNull("plan-" + i),
					"Price = 5", "SysRef = " + Utils.valNull("plan-" + i))) {
					Assert.True(created.Read());
					ids[i] = Utils.GetDBInt32(created["EntryID"]);
				}
			DataPlan first = Assert.Single(await CRUD.DataPlan(ids[0]));
			DataPlan plan = Assert.Single(await CRUD.DataPlan(ids[1]));
			plan.Price = 7.5m;
			await CRUD.Edit(plan);
			DataPlan stored = Assert.Single(await CRUD.DataPlan(ids[1]));
			Assert.Equal(7.5m, stored.Price);
			Assert.NotEqual(plan.SysRowVersion, stored.SysRowVersion);
			Assert.Equal(first.SysRowVersion, Assert.Single(await CRUD.DataPlan(ids[0])).SysRowVersion);
			Assert.Equal(5m, Assert.Single(await CRUD.DataPlan(ids[0])).Price);

			Assert.Equal(1, await CRUD.Delete(stored));
			Assert.Empty(await CRUD.DataPlan(ids[1]));
			Assert.Equal(1, await Utils.M("tbDataPlan", "EntryID = " + ids[0]));
		}

		[Fact]
		public async Task ATaxFilingPaymentDetailsDeleteRemovesItsRowAlone() {
			// the delete's key text ", entryid=<id>" was cut by five to "ryid=<id>", an unknown column
			int[] ids = new int[2];
			for (int i = 0; i < 2; i++)
				using (var created = await Utils.I("tb_taxfilingpaymentsdetails", "TaxFilingPaymentsFK, TaxFilingDetailsFK, ReconciledAmount, SysRef", "8, " + (20 + i) + ", 100, " + Utils.valNull("detail-" + i),
					"ReconciledAmount = 100", "SysRef = " + Utils.valNull("detail-" + i))) {
					Assert.True(created.Read());
					ids[i] = Utils.GetDBInt32(created["EntryID"]);
				}
			TaxFilingPaymentsDetails removed = Assert.Single(await CRUD.TaxFilingPaymentsDetails(ids[1]));
			Assert.Equal(1, await CRUD.Delete(removed));
			Assert.Empty(await CRUD.TaxFilingPaymentsDetails(ids[1]));
			Assert.Equal(20, Assert.Single(await CRUD.TaxFilingPaymentsDetails(ids[0])).TaxFilingDetailsFK);
			Assert.Equal(1, await Utils.M("tb_taxfilingpaymentsdetails", "EntryID = " + ids[0]));
		}

		[Fact]
		public async Task ANoncorporateRelativesEditChangesItsRowAlone() {
			// the edit cut its empty column texts with Substring, so every call threw ArgumentOutOfRangeException
			int[] ids = new int[2];
			for (int i = 0; i < 2; i++)
				using (var created = await Utils.I("tbNoncorporateRelatives", "NoncorporateFK, Relative, RelationTypeFK, CreatedBy, SysRef", "31, " + (40 + i) + ", 2, 1, " + Utils.valNull("relative-" + i),
					"RelationTypeFK = 2", "SysRef = " + Utils.valNull("relative-" + i))) {
					Assert.True(created.Read());
					ids[i] = Utils.GetDBInt32(created["EntryID"]);
				}
			NoncorporateRelatives first = Assert.Single(await CRUD.NoncorporateRelatives(ids[0]));
			NoncorporateRelatives relative = Assert.Single(await CRUD.NoncorporateRelatives(ids[1]));
			relative.RelationTypeFK = 5;
			relative.UpdatedBy = 1;
			await CRUD.Update(relative);
			NoncorporateRelatives stored = Assert.Single(await CRUD.NoncorporateRelatives(ids[1]));
			Assert.Equal(5, stored.RelationTypeFK);
			Assert.Equal(41, stored.Relative);
			Assert.NotEqual(relative.SysRowVersion, stored.SysRowVersion);

			// a second edit, from a new read, is taken too; the other row keeps its values and version
			stored.IsNextOfKin = true;
			await CRUD.Update(stored);
			Assert.True(Assert.Single(await CRUD.NoncorporateRelatives(ids[1])).IsNextOfKin);
			NoncorporateRelatives other = Assert.Single(await CRUD.NoncorporateRelatives(ids[0]));
			Assert.Equal(2, other.RelationTypeFK);
			Assert.False(other.IsNextOfKin);
			Assert.Equal(first.SysRowVersion, other.SysRowVersion);
			Assert.Equal(2, await Utils.M("tbNoncorporateRelatives", "EntryID IN (" + ids[0] + ", " + ids[1] + ")"));
		}

		[Fact]
		public async Task ATaxAuditAttachmentsDeleteRemovesItsRowAloneAndLeavesTheAudit() {
			// the read, edit and delete worked on the parent table TaxAudit, so deleting an attachment hit the audit with its EntryID
			int[] ids = new int[2];
			for (int i = 0; i < 2; i++)
				using (var created = await Utils.I("tbTaxAuditAttachment", "TaxAuditFK, Filename, CreatedBy, SysRef", "9, " + Utils.valNull("report-" + i + ".pdf") + ", 1, " + Utils.valNull("attachment-" + i),
					"TaxAuditFK = 9", "SysRef = " + Utils.valNull("attachment-" + i))) {
					Assert.True(created.Read());
					ids[i] = Utils.GetDBInt32(created["EntryID"]);
				}
			// an audit whose EntryID is that of the attachment deleted below
			using (var audit = await Utils.I("tbTaxAudit", "EntryID, CustomerTaxAuthorityFK, AuditTypeFK, AssignedBy, SysRef", ids[1] + ", 4, 2, 1, " + Utils.valNull("audit-of-attachments"),
				"AuditTypeFK = 2", "SysRef = " + Utils.valNull("audit-of-attachments")))
				Assert.True(audit.Read());
			TaxAuditAttachment removed = Assert.Single(await CRUD.TaxAuditAttachment(ids[1]));
			Assert.Equal("report-1.pdf", removed.Filename);
			Assert.Equal(1, await CRUD.DELETE(removed));
			Assert.Empty(await CRUD.TaxAuditAttachment(ids[1]));
			Assert.Equal("report-0.pdf", Assert.Single(await CRUD.TaxAuditAttachment(ids[0])).Filename);
			Assert.Equal(1, await Utils.M("tbTaxAuditAttachment", "EntryID = " + ids[0]));
			// the audit with the deleted attachment's EntryID is still there
			Assert.Equal(1, await Utils.M("tbTaxAudit", "EntryID = " + ids[1] + " AND CustomerTaxAuthorityFK = 4"));
		}

		[Fact]
		public async Task AHotelRoomsCreateStoresANewRowAndLeavesTheStoredOneAlone() {
			// the create's re-read filter compared EntryID with the category key, so a room whose category key was another room's EntryID updated and returned that room
			int stored;
			using (var created = await Utils.I("HotelRoom", "HotelRoomCategoryFK, RoomID, MaxAdults, CreatedBy, SysRef", "700, N'101', 2, 1, " + Utils.valNull("room-0"),
				"MaxAdults = 2", "SysRef = " + Utils.valNull("room-0"))) {
				Assert.True(created.Read());
				stored = Utils.GetDBInt32(created["EntryID"]);
			}
			HotelRoom before = Assert.Single(await CRUD.HotelRoom(stored));
			HotelRoom room = Assert.Single(await CRUD.Create(new HotelRoom { HotelRoomCategoryFK = stored, RoomID = "101", MaxAdults = 3, CreatedBy = 1, CreatedOn = new DateTime(2026, 4, 1) }));
			Assert.NotEqual(stored, room.EntryID);
			Assert.Equal(stored, room.HotelRoomCategoryFK);
			Assert.Equal((short)3, Assert.Single(await CRUD.HotelRoom(room.EntryID)).MaxAdults);
			HotelRoom after = Assert.Single(await CRUD.HotelRoom(stored));
			Assert.Equal(700, after.HotelRoomCategoryFK);
			Assert.Equal((short)2, after.MaxAdults);
			Assert.Equal(before.SysRowVersion, after.SysRowVersion);
			Assert.Equal(2, await Utils.M("HotelRoom", "EntryID IN (" + stored + ", " + room.EntryID + ")"));
		}

		[Fact]
		public async Task ABillDeliverysEditChangesItsRowAlone() {
			// the edit's read by id sent "Select Top <id>" with no table, so every edit failed
			int[] ids = new int[2];
			for (int i = 0; i < 2; i++)
				using (var created = await Utils.I("[Bills].[Complaints]", "BillHeaderFK, DateDelivered, DeliveredBy, CreatedBy, SysRef", (60 + i) + ", '2026-04-01', 7, 1, " + Utils.valNull("delivery-" + i),
					"DeliveredBy = 7", "SysRef = " + Utils.valNull("delivery-" + i))) {
					Assert.True(created.Read());
					ids[i] = Utils.GetDBInt32(created["EntryID"]);
				}
			BillDelivery first = Assert.Single(await CRUD.BillDelivery(ids[0]));
			BillDelivery delivery = Assert.Single(await CRUD.BillDelivery(ids[1]));
			delivery.Notes = "Left at the gate";
			delivery.UpdatedBy = 1;
			await CRUD.UpdateBillDelivery(delivery);
			BillDelivery stored = Assert.Single(await CRUD.BillDelivery(ids[1]));
			Assert.Equal("Left at the gate", stored.Notes);
			Assert.Equal(61, stored.BillHeaderFK);
			Assert.NotEqual(delivery.SysRowVersion, stored.SysRowVersion);

			// a second edit, from a new read, is taken too; the other row keeps its values and version
			stored.ReceivedBy = 9;
			await CRUD.UpdateBillDelivery(stored);
			Assert.Equal(9, Assert.Single(await CRUD.BillDelivery(ids[1])).ReceivedBy);
			BillDelivery other = Assert.Single(await CRUD.BillDelivery(ids[0]));
			Assert.Equal("", other.Notes);
			Assert.Null(other.ReceivedBy);
			Assert.Equal(first.SysRowVersion, other.SysRowVersion);
			Assert.Equal(2, await Utils.M("[Bills].[Complaints]", "EntryID IN (" + ids[0] + ", " + ids[1] + ")"));
		}

		[Fact]
		public async Task AnEmployeeTerminatedProcessingsDeleteRemovesItsRowAlone() {
			// the delete's key text ", <id>" was cut by five, so it named no column (or no key at all) and the delete failed or hit the wrong rows
			int[] ids = new int[2];
			for (int i = 0; i < 2; i++)
				using (var created = await Utils.I("EmployeeTerminatedProcessing", "EmployeeTerminatedFK, EmployeeTerminatedProcessingActionFK, ActionBy, DateStarted, CreatedBy, SysRef", (70 + i) + ", 4, 7, '2026-04-01', 1, " + Utils.valNull("processing-" + i),
					"ActionBy = 7", "SysRef = " + Utils.valNull("processing-" + i))) {
					Assert.True(created.Read());
					ids[i] = Utils.GetDBInt32(created["EntryID"]);
				}
			EmployeeTerminatedProcessing first = Assert.Single(await CRUD.EmployeeTerminatedProcessing(ids[0]));
			EmployeeTerminatedProcessing removed = Assert.Single(await CRUD.EmployeeTerminatedProcessing(ids[1]));
			Assert.Equal(1, await new CRUD().Delete(removed, "delete"));
			Assert.Empty(await CRUD.EmployeeTerminatedProcessing(ids[1]));

			// the other row stays, with its values and version
			EmployeeTerminatedProcessing other = Assert.Single(await CRUD.EmployeeTerminatedProcessing(ids[0]));
			Assert.Equal(70, other.EmployeeTerminatedFK);
			Assert.Equal("processing-0", other.SysRef);
			Assert.Equal(first.SysRowVersion, other.SysRowVersion);
			Assert.Equal(1, await Utils.M("EmployeeTerminatedProcessing", "EntryID = " + ids[0]));
		}

		[Fact]
		public async Task APhysicalVerificationAttachmentTypesDeleteRemovesItsRowAlone() {
			// the delete's key text was the id alone ("WHERE <id>"), so the delete failed, or removed every row where the database took the number as true
			int[] ids = new int[2];
			for (int i = 0; i < 2; i++)
				using (var created = await Utils.I("VerificationType", "PhysicalVerificationAttachmentTypeName, CreatedBy", Utils.valNull("verification-" + i) + ", 1",
					"CreatedBy = 1", "PhysicalVerificationAttachmentTypeName = " + Utils.valNull("verification-" + i))) {
					Assert.True(created.Read());
					ids[i] = Utils.GetDBInt32(created["EntryID"]);
				}
			PhysicalVerificationAttachmentType first = Assert.Single(await CRUD.PhysicalVerificationAttachmentType(ids[0]));
			PhysicalVerificationAttachmentType removed = Assert.Single(await CRUD.PhysicalVerificationAttachmentType(ids[1]));
			Assert.Equal(1, await CRUD.delete(removed));
			Assert.Empty(await CRUD.PhysicalVerificationAttachmentType(ids[1]));

			// the other row stays, with its values and version
			PhysicalVerificationAttachmentType other = Assert.Single(await CRUD.PhysicalVerificationAttachmentType(ids[0]));
			Assert.Equal("verification-0", other.PhysicalVerificationAttachmentTypeName);
			Assert.Equal(first.SysRowVersion, other.SysRowVersion);
			Assert.Equal(1, await Utils.M("VerificationType", "EntryID = " + ids[0]));
		}

		[Fact]
		public async Task AVesselRegistersCreateStoresItsRowAndASecondCreateOfItsKeysUpdatesIt() {
			// the create's lookup by key was the bare values (",<vessel>,<registry>,'<date>'"), so every create failed
			VesselRegister stored = Assert.Single(await CRUD.VesselRegister(new VesselRegister { VesselFK = 31, VesselRegistryFK = 7, DateStarted = new DateTime(2026, 5, 1), CreatedBy = 1 }));
			Assert.Equal(31, stored.VesselFK);
			Assert.Equal(7, stored.VesselRegistryFK);
			VesselRegister other = Assert.Single(await CRUD.VesselRegister(new VesselRegister { VesselFK = 31, VesselRegistryFK = 8, DateStarted = new DateTime(2026, 5, 1), CreatedBy = 1 }));
			Assert.NotEqual(stored.EntryID, other.EntryID);

			// the same keys again: the stored row takes the new values, the other row stays as it was
			VesselRegister again = Assert.Single(await CRUD.VesselRegister(new VesselRegister { VesselFK = 31, VesselRegistryFK = 7, DateStarted = new DateTime(2026, 5, 1), DateStopped = new DateTime(2026, 6, 1), CreatedBy = 1 }));
			Assert.Equal(stored.EntryID, again.EntryID);
			Assert.Equal(new DateTime(2026, 6, 1), again.DateStopped);
			Assert.Equal(2, await Utils.M("VesselRegister", "VesselFK = 31"));
		}

		[Fact]
		public async Task APlotAttachmentsEditChangesItsRowAloneAndAStaleEditIsRefused() {
			// the edit read the stored row by PlotFK with the attachment's EntryID, so it found no row and every edit failed
			int[] ids = new int[2];
			for (int i = 0; i < 2; i++)
				using (var created = await Utils.I("PlotAttachment", "PlotFK, Notes, CreatedBy", "9400, " + Utils.valNull("plot-" + i) + ", 1",
					"CreatedBy = 1", "PlotFK = 9400 AND Notes = " + Utils.valNull("plot-" + i))) {
					Assert.True(created.Read());
					ids[i] = Utils.GetDBInt32(created["EntryID"]);
				}
			PlotAttachment[] read = new PlotAttachment[2];
			foreach (PlotAttachment row in await CRUD.PlotAttachment(9400))
				read[Array.IndexOf(ids, row.EntryID)] = row;
			PlotAttachment edited = read[1];
			edited.Notes = "edited";
			PlotAttachment stored = Assert.Single(await CRUD.EditPlotAttachment(edited));
			Assert.Equal("edited", stored.Notes);
			Assert.NotEqual(edited.SysRowVersion, stored.SysRowVersion);

			// the copy read before that edit is refused; the other row keeps its values and version
			edited.Notes = "stale";
			await Assert.ThrowsAsync<Exception>(() => CRUD.EditPlotAttachment(edited));
			List<PlotAttachment> rows = await CRUD.PlotAttachment(9400);
			Assert.Equal("edited", rows.Find(row => row.EntryID == ids[1]).Notes);
			PlotAttachment other = rows.Find(row => row.EntryID == ids[0]);
			Assert.Equal("plot-0", other.Notes);
			Assert.Equal(read[0].SysRowVersion, other.SysRowVersion);
			Assert.Equal(2, await Utils.M("PlotAttachment", "PlotFK = 9400"));
		}

		[Fact]
		public async Task AnEmergencyReportAttachmentsEditAndDeleteTakeItsRowAloneAndAStaleCopyIsRefused() {
			// the current-row check read by EmergencyReportFK with the attachment's EntryID, so two attachments of one report failed it
			int[] ids = new int[2];
			for (int i = 0; i < 2; i++)
				using (var created = await Utils.I("EmergencyReportAttachment", "EmergencyReportFK, Filename, Notes", "9300, " + Utils.valNull("report-" + i + ".pdf") + ", N'first'",
					"Notes = N'first'", "EmergencyReportFK = 9300 AND Filename = " + Utils.valNull("report-" + i + ".pdf"))) {
					Assert.True(created.Read());
					ids[i] = Utils.GetDBInt32(created["EntryID"]);
				}
			List<EmergencyReportAttachment> read = await CRUD.EmergencyReportAttachment(9300);
			EmergencyReportAttachment edited = read.Find(row => row.EntryID == ids[1]);
			edited.Notes = "edited";
			EmergencyReportAttachment stored = Assert.Single(await CRUD.SP_Edit(edited));
			Assert.Equal("edited", stored.Notes);
			// the copy read before that edit is refused; the stored one is deleted
			await Assert.ThrowsAsync<Exception>(() => CRUD.SP_Delete(edited));
			Assert.Equal(1, await CRUD.SP_Delete(stored));
			EmergencyReportAttachment other = Assert.Single(await CRUD.EmergencyReportAttachment(9300));
			Assert.Equal(ids[0], other.EntryID);
			Assert.Equal("first", other.Notes);
			Assert.Equal(read.Find(row => row.EntryID == ids[0]).SysRowVersion, other.SysRowVersion);
			Assert.Equal(1, await Utils.M("EmergencyReportAttachment", "EmergencyReportFK = 9300"));
		}

		[Fact]
		public async Task AMenuIsCreatedAndItsParentCleared() {
			// the create sent a broken insert to a delete, and clearing the parent read the empty key's Value
			MenuMaster[] menus = new MenuMaster[2];
			for (int i = 0; i < 2; i++)
				menus[i] = await CRUD.MenuMasterCreate(new MenuMaster { MenuMasterName = "Reports " + i, MenuTypeMstEntryID = 9200, PageName = "R.aspx",
					Parent_ID = 3, IsActive = true, IsDeleted = false, CreatedBy = 1, CreatedOn = new DateTime(2026, 12, 1) }, DateTime.Now, "", "");
			Assert.Equal("Reports 1", menus[1].MenuMasterName);
			Assert.Equal(3, menus[1].Parent_ID);

			MenuMaster edited = Assert.Single(await CRUD.MenuMaster(menus[1].EntryID));
			edited.Parent_ID = null;
			await CRUD.MenuMasterUpdate(edited, DateTime.Now, "", "");
			Assert.Null(Assert.Single(await CRUD.MenuMaster(menus[1].EntryID)).Parent_ID);
			MenuMaster other = Assert.Single(await CRUD.MenuMaster(menus[0].EntryID));
			Assert.Equal(3, other.Parent_ID);
			Assert.Equal(menus[0].SysRowVersion, other.SysRowVersion);
			Assert.Equal(2, await Utils.M("MenuMaster", "MenuTypeMstEntryID = 9200"));
		}
	}
}
