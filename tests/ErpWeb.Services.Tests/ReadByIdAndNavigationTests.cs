using System;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Xunit;

namespace ErpWeb.Services.Tests {
	// With two rows in a table: the read by id through the procedure tools/procgen made for it gives that row alone,
	// and the record navigation builders move through the rows in EntryID order.
	public class ReadByIdAndNavigationTests {
		[Fact]
		public async Task TheReadByIdGivesItsRowAloneAndRowNextOfTheFirstGivesTheSecond() {
			Utils.SetSessionValue(Sessions.UserEntryID, "1", true);
			Utils.SetSessionValue(Sessions.SessionID, "42", true);
			var first = Assert.Single(await CRUD.Create(new LeaveType { LeaveTypeName = "Annual " + Guid.NewGuid(), CreatedBy = 1, CreatedOn = new DateTime(2026, 5, 1) }));
			var second = Assert.Single(await CRUD.Create(new LeaveType { LeaveTypeName = "Sick " + Guid.NewGuid(), CreatedBy = 1, CreatedOn = new DateTime(2026, 5, 2) }));

			var read = Assert.Single(await CRUD.LeaveType(second.EntryID));
			Assert.Equal(second.EntryID, read.EntryID);
			Assert.Equal(second.LeaveTypeName, read.LeaveTypeName);

			var next = Assert.Single(DTO.LeaveType(await Utils.V(LeaveType.RowNext(first.EntryID))));
			Assert.Equal(second.EntryID, next.EntryID);
			Assert.Equal(first.EntryID, Assert.Single(DTO.LeaveType(await Utils.V(LeaveType.RowPrevious(second.EntryID)))).EntryID);
		}

		// the read by id put " AND ...EntryID=<id>" after the EXEC that ALL builds, so it failed, and so did the edit and delete that read with it
		[Fact]
		public async Task APayRollProcessingExceptionIsReadByItsIdAlone() {
			int[] ids = new int[2];
			for (int i = 0; i < 2; i++)
				using (var created = await Utils.I("ESS_PayRollProcessProcessingException", "ExceptionNotes, CreatedBy", Utils.valNull("exception-" + i) + ", 1",
					"CreatedBy = 1", "ExceptionNotes = " + Utils.valNull("exception-" + i))) {
					Assert.True(created.Read());
					ids[i] = Utils.GetDBInt32(created["EntryID"]);
				}
			var read = Assert.Single(await CRUD.PayRollProcessProcessingException(ids[1]));
			Assert.Equal(ids[1], read.EntryID);
			Assert.Equal("exception-1", read.ExceptionNotes);
			Assert.Equal(2, await Utils.M("ESS_PayRollProcessProcessingException", "EntryID IN (" + ids[0] + ", " + ids[1] + ")"));
		}

		// A row's parents are read through its navigation properties, each by its own key (GLTrans handed the chart's reader
		// a bare GLChartID filter, which the reader runs as a whole statement).
		[Fact]
		public async Task ATransactionsDebitAndCreditAccountsAreReadThroughItsNavigationProperties() {
			GLChart cash = Assert.Single(DTO.GLChart(await Utils.I("dbo.tbGLChart", "AccountCode, AccountName", "'1000', 'Cash'", "IsDeleted = 0", "AccountCode = '1000'")));
			GLChart sales = Assert.Single(DTO.GLChart(await Utils.I("dbo.tbGLChart", "AccountCode, AccountName", "'4000', 'Sales'", "IsDeleted = 0", "AccountCode = '4000'")));
			var trans = new GLTrans { AccountDebitFK = cash.EntryID, AccountCreditFK = sales.EntryID };
			Assert.Equal("Cash", trans.GLChartAccountDebitFK.AccountName);
			Assert.Equal("Sales", trans.GLChartAccountCreditFK.AccountName);
		}

		// A subscription's newsletter is read through its navigation property by its key (the reader, which runs its text
		// as a whole statement, was handed a bare NewsLetterID filter).
		[Fact]
		public async Task ASubscriptionsNewsLetterIsReadThroughItsNavigationProperty() {
			Assert.Single(DTO.NewsLetter(await Utils.I("dbo.tbNewsLetter", "NewsLetterName", "'Weekly'", "IsDeleted = 0", "NewsLetterName = 'Weekly'")));
			NewsLetter monthly = Assert.Single(DTO.NewsLetter(await Utils.I("dbo.tbNewsLetter", "NewsLetterName", "'Monthly'", "IsDeleted = 0", "NewsLetterName = 'Monthly'")));
			Assert.Equal("Monthly", new NewsLetterSubscription { NewsLetterFK = monthly.EntryID }.NewsLetterNewsLetterFK.NewsLetterName);
		}

		// The owner a property's ownership passes from is read through its navigation property by its key (the reader, which
		// runs its text as a whole statement, was sent a SELECT from "Customer_X", a table that does not exist).
		[Fact]
		public async Task AnOwnershipChangesOwnerIsReadThroughItsNavigationProperty() {
			Assert.Single(DTO.Customer(await Utils.I("dbo.tbCustomer", "PayerID", "'P-81'", "IsDeleted = 0", "PayerID = 'P-81'")));
			Customer owner = Assert.Single(DTO.Customer(await Utils.I("dbo.tbCustomer", "PayerID", "'P-82'", "IsDeleted = 0", "PayerID = 'P-82'")));
			Assert.Equal("P-82", new PropertyOwnershipChangeFrom { OwnerFK = owner.EntryID }.CustomerOwnerFK.PayerID);
		}

		// A parent read by a nullable key: the row the key names, and none while the key is unset (a payment with no payer
		// ran "WHERE EntryID=" with no value).
		[Fact]
		public async Task APaymentsPayerIsReadByItsKeyAndIsNoneWithoutOne() {
			Assert.Single(DTO.Customer(await Utils.I("dbo.tbCustomer", "PayerID", "'P-71'", "IsDeleted = 0", "PayerID = 'P-71'")));
			Customer payer = Assert.Single(DTO.Customer(await Utils.I("dbo.tbCustomer", "PayerID", "'P-72'", "IsDeleted = 0", "PayerID = 'P-72'")));
			Assert.Equal("P-72", new HealthInsurancePayments { PaidBy = payer.EntryID }.CustomerPaidBy.PayerID);
			Assert.Null(new HealthInsurancePayments().CustomerPaidBy);
		}

		// A parent whose row was deleted reads as none (the lookup took [0] of the empty result and threw).
		[Fact]
		public async Task ADeletedParentIsReadAsNone() {
			SqlChangeDelete kept = Assert.Single(DTO.SqlChangeDelete(await Utils.I("dbo.tbSqlChangeDelete", "RequestNotes", "'Kept'", "IsDeleted = 0", "RequestNotes = 'Kept'")));
			SqlChangeDelete gone = Assert.Single(DTO.SqlChangeDelete(await Utils.I("dbo.tbSqlChangeDelete", "RequestNotes, IsDeleted", "'Gone', 1", "IsDeleted = 1", "RequestNotes = 'Gone'")));
			Assert.Equal("Kept", new SqlChangeDeleteDetails { SqlChangeDeleteFK = kept.EntryID }.SqlChangeDeleteSqlChangeDeleteFK.RequestNotes);
			Assert.Null(new SqlChangeDeleteDetails { SqlChangeDeleteFK = gone.EntryID }.SqlChangeDeleteSqlChangeDeleteFK);
		}

		// A parking fee's frequency is read through its navigation property by its key (the reader, which runs its text as a
		// whole statement, was handed "*[@Key = \"<key>").
		[Fact]
		public async Task AParkingFeesFrequencyIsReadThroughItsNavigationProperty() {
			Assert.Single(DTO.Frequency(await Utils.I("dbo.Frequency", "FrequencyName", "'Daily'", "IsDeleted = 0", "FrequencyName = 'Daily'")));
			Frequency weekly = Assert.Single(DTO.Frequency(await Utils.I("dbo.Frequency", "FrequencyName", "'Weekly'", "IsDeleted = 0", "FrequencyName = 'Weekly'")));
			Assert.Equal("Weekly", new VehicleParkingFee { FeeFrequencyFK = weekly.EntryID }.FrequencyFeeFrequencyFK.FrequencyName);
		}

		// A channel's transactions are the ones whose ChannelFK names it (the query filtered on a Channel column the table lacks).
		[Fact]
		public async Task AChannelsTransactionsAreTheOnesThatNameIt() {
			await Utils.I("dbo.topupgloTrans", "ChannelFK, Amount", "7001, 10", "Amount = 10", "ChannelFK = 7001");
			await Utils.I("dbo.topupgloTrans", "ChannelFK, Amount", "7002, 20", "Amount = 20", "ChannelFK = 7002");
			Assert.Equal(20m, Assert.Single(await new TopupGloChannel { EntryID = 7002 }.TopupGloTransChannelFKs()).Amount);
		}

		// A vendor's cards are the ones whose VendorFK names it (the list read the card whose own EntryID was the vendor's).
		[Fact]
		public async Task AVendorsCardsAreTheOnesThatNameIt() {
			await Utils.I("dbo.tbVendorCard", "VendorFK, NfcCardFK", "7101, 11", "NfcCardFK = 11", "VendorFK = 7101");
			await Utils.I("dbo.tbVendorCard", "VendorFK, NfcCardFK", "7102, 22", "NfcCardFK = 22", "VendorFK = 7102");
			Assert.Equal(22, Assert.Single(await new Vendor { EntryID = 7102 }.VendorCardVendorFKs()).NfcCardFK);
		}

		// A frequency's anniversary profiles are the ones whose FrequencyFK names it (the list asked for a Frequency column the table lacks).
		[Fact]
		public async Task AFrequencysAnniversaryProfilesAreTheOnesThatNameIt() {
			await Utils.I("dbo.AnniversaryProfile", "FrequencyFK, NoncorporateFK", "7201, 1", "NoncorporateFK = 1", "FrequencyFK = 7201");
			await Utils.I("dbo.AnniversaryProfile", "FrequencyFK, NoncorporateFK", "7202, 2", "NoncorporateFK = 2", "FrequencyFK = 7202");
			Assert.Equal(2, Assert.Single(await new Frequency { EntryID = 7202 }.AnniversaryProfileFrequencyFKs()).NoncorporateFK);
		}

		// A payment status request's page and record navigation read its own rows (they ran its header's procedure).
		[Fact]
		public async Task APaymentStatusRequestsPageAndRowNextReadItsOwnRows() {
			Utils.SetSessionValue(Sessions.UserEntryID, "1", true);
			Utils.SetSessionValue(Sessions.SessionID, "42", true);
			var first = Assert.Single(await CRUD.Add(new WsRmtSinglePaymentReqStatusIn { WsRmtSinglePaymentReqStatusHdrFK = 7301, transRef = "R1 " + Guid.NewGuid() }));
			var second = Assert.Single(await CRUD.Add(new WsRmtSinglePaymentReqStatusIn { WsRmtSinglePaymentReqStatusHdrFK = 7301, transRef = "R2 " + Guid.NewGuid() }));
			Assert.Contains(await CRUD.WsRmtSinglePaymentReqStatusIn(), r => r.transRef == second.transRef);
			Assert.Equal(second.EntryID, Assert.Single(DTO.WsRmtSinglePaymentReqStatusIn(await Utils.V(WsRmtSinglePaymentReqStatusIn.RowNext(first.EntryID)))).EntryID);
		}
	}
}
