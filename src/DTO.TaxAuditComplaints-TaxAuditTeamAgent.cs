using A;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Collections.Generic;
using static ErpWeb.Services.MyCode.Utils;
using System.Runtime.CompilerServices;
using System.Data.Common;
namespace ErpWeb.Services.Models
{
  public static partial class DTO
  {
    //------------------------------------------------------------------------
    public static List<TaxAuditComplaints> TaxAuditComplaints(SqlDataReader rdr)
    {
      // The reader is disposed when this block ends, whether it returns or throws, so the caller
      // must not use it afterwards. The using statement accepts a null reader, which is why the
      // null check can sit inside it.
      using (rdr)
      {
        // A null reader gives a null list rather than an empty one. Callers must tell "no reader"
        // (null) apart from "no rows" (an empty list).
        if (rdr == null) return null;

        // The list exists as soon as the reader is known, so a query that matches nothing returns
        // an empty list, not null.
        List<TaxAuditComplaints> lst = new List<TaxAuditComplaints>();

        // Only the first result set is read. Each row becomes one record, and rows keep the order
        // the query returned them in.
        while (rdr.Read())
        {
          // Columns are looked up by name, so their position in the query does not matter, but
          // every named column must be in the result. Plain converters fill fields the record
          // treats as required; the ...Null converters fill optional ones. The row version is read
          // as a 64-bit value.
          var M = new TaxAuditComplaints
          {
            EntryID = rdr[OTWB.B(29234)].GetDBInt32(),
            TaxAuditFK = rdr[OTWB.B(42797)].GetDBInt32(),
            TaxAuditComplaintTypeFK = rdr[OTWB.B(171042)].GetDBInt32(),
            ComplaintDate = rdr[OTWB.B(139832)].GetDBDateTime(),
            ComplaintTitle = rdr[OTWB.B(139764)].GetDBString(),
            ComplaintDetails = rdr[OTWB.B(51565)].GetDBString(),
            ResolvedDate = rdr[OTWB.B(139886)].GetDBDateTimeNull(),
            AssignedToStaffFK = rdr[OTWB.B(139911)].GetDBInt32Null(),
            CreatedBy = rdr[OTWB.B(29451)].GetDBInt32Null(),
            CreatedOn = rdr[OTWB.B(29470)].GetDBDateTimeNull(),
            UpdatedBy = rdr[OTWB.B(29489)].GetDBInt32Null(),
            UpdatedOn = rdr[OTWB.B(29508)].GetDBDateTimeNull(),
            IsDeleted = rdr[OTWB.B(29527)].GetDBBool(),
            SysRowVersion = rdr[OTWB.B(29546)].GetDBInt64(),
            SysRef = rdr[OTWB.B(29573)].GetDBString(),
          };
          // A row is added only after all of its columns have converted. If any conversion throws,
          // the whole call fails and no partial list comes back.
          lst.Add(M);
        }

        // Returning from inside the using block still disposes the reader before the caller gets
        // the list.
        return lst;
      }
    }
    //------------------------------------------------------------------------
    //------------------------------------------------------------------------
    public static async Task<List<TaxAuditDetails>> TaxAuditDetails(string sql)
    {
      // Runs the query text through W and maps the reader it yields with the reader overload
      // below. That overload disposes the reader, so the caller never owns it.
      return TaxAuditDetails(sql.W());
    }
    //------------------------------------------------------------------------
    public static List<TaxAuditDetails> TaxAuditDetails_X(string sql)
    {
      // Synchronous form of the same mapping: the same query path and the same null or empty
      // results as the overload above.
      return TaxAuditDetails(sql.W());
    }

    //------------------------------------------------------------------------
    public static List<TaxAuditDetails> TaxAuditDetails(SqlDataReader rdr)
    {
      // The reader is disposed on every exit, including a throw from a missing or unconvertible
      // column.
      using (rdr)
      {
        // A null reader gives null; a reader with no rows gives an empty list.
        if (rdr == null) return null;

        List<TaxAuditDetails> lst = new List<TaxAuditDetails>();

        while (rdr.Read())
        {
          // The currency and bill-details links are optional. The income source, taxable item,
          // amounts and due date are read as required values.
          var M = new TaxAuditDetails
          {
            EntryID = rdr[OTWB.B(29234)].GetDBInt32(),
            TaxAuditFK = rdr[OTWB.B(42797)].GetDBInt32(),
            IncomeSourceFK = rdr[OTWB.B(133501)].GetDBInt32(),
            TaxableItemFK = rdr[OTWB.B(133530)].GetDBInt32(),
            CurrencyFK = rdr[OTWB.B(31846)].GetDBInt32Null(),
            TaxableAmount = rdr[OTWB.B(171089)].GetDBDecimal(),
            TaxPayableAmount = rdr[OTWB.B(171116)].GetDBDecimal(),
            PayableDueDate = rdr[OTWB.B(171149)].GetDBDateTime(),
            Notes = rdr[OTWB.B(29674)].GetDBString(),
            BillDetailsFK = rdr[OTWB.B(36672)].GetDBInt32Null(),
            CreatedBy = rdr[OTWB.B(29451)].GetDBInt32Null(),
            CreatedOn = rdr[OTWB.B(29470)].GetDBDateTimeNull(),
            UpdatedBy = rdr[OTWB.B(29489)].GetDBInt32Null(),
            UpdatedOn = rdr[OTWB.B(29508)].GetDBDateTimeNull(),
            IsDeleted = rdr[OTWB.B(29527)].GetDBBool(),
            SysRowVersion = rdr[OTWB.B(29546)].GetDBInt64(),
            SysRef = rdr[OTWB.B(29573)].GetDBString(),
          };
          lst.Add(M);
        }

        return lst;
      }
    }
    //------------------------------------------------------------------------
    //------------------------------------------------------------------------
    public static async Task<List<TaxAuditPayments>> TaxAuditPayments(string sql)
    {
      // Runs the query through W and hands the reader to the overload below, which disposes it.
      return TaxAuditPayments(sql.W());
    }
    //------------------------------------------------------------------------
    public static List<TaxAuditPayments> TaxAuditPayments_X(string sql)
    {
      return TaxAuditPayments(sql.W());
    }

    //------------------------------------------------------------------------
    public static List<TaxAuditPayments> TaxAuditPayments(SqlDataReader rdr)
    {
      // The reader is disposed on every exit, including a failed column conversion.
      using (rdr)
      {
        // A null reader gives null, not an empty list.
        if (rdr == null) return null;

        List<TaxAuditPayments> lst = new List<TaxAuditPayments>();

        while (rdr.Read())
        {
          // The value date and payer are optional. The transaction date and bank account are read
          // as required.
          var M = new TaxAuditPayments
          {
            EntryID = rdr[OTWB.B(29234)].GetDBInt32(),
            TaxAuditFK = rdr[OTWB.B(42797)].GetDBInt32(),
            AmountPaid = rdr[OTWB.B(73150)].GetDBDecimal(),
            CurrencyFK = rdr[OTWB.B(31846)].GetDBInt32Null(),
            TransDate = rdr[OTWB.B(31095)].GetDBDateTime(),
            ValueDate = rdr[OTWB.B(36182)].GetDBDateTimeNull(),
            BankAccountFK = rdr[OTWB.B(29605)].GetDBInt32(),
            PaymentRef = rdr[OTWB.B(38371)].GetDBString(),
            ReceiptRef = rdr[OTWB.B(133807)].GetDBString(),
            PaidBy = rdr[OTWB.B(114724)].GetDBInt32Null(),
            CreatedBy = rdr[OTWB.B(29451)].GetDBInt32Null(),
            CreatedOn = rdr[OTWB.B(29470)].GetDBDateTimeNull(),
            UpdatedBy = rdr[OTWB.B(29489)].GetDBInt32Null(),
            UpdatedOn = rdr[OTWB.B(29508)].GetDBDateTimeNull(),
            IsDeleted = rdr[OTWB.B(29527)].GetDBBool(),
            SysRowVersion = rdr[OTWB.B(29546)].GetDBInt64(),
            SysRef = rdr[OTWB.B(29573)].GetDBString(),
          };
          lst.Add(M);
        }

        return lst;
      }
    }
    //------------------------------------------------------------------------
    //------------------------------------------------------------------------
    public static async Task<List<TaxAuditPaymentsBeneficiaries>> TaxAuditPaymentsBeneficiaries(string sql)
    {
      // Runs the query through W and hands the reader to the overload below, which disposes it.
      return TaxAuditPaymentsBeneficiaries(sql.W());
    }
    //------------------------------------------------------------------------
    public static List<TaxAuditPaymentsBeneficiaries> TaxAuditPaymentsBeneficiaries_X(string sql)
    {
      return TaxAuditPaymentsBeneficiaries(sql.W());
    }

    //------------------------------------------------------------------------
    public static List<TaxAuditPaymentsBeneficiaries> TaxAuditPaymentsBeneficiaries(SqlDataReader rdr)
    {
      // The reader is disposed on every exit.
      using (rdr)
      {
        // A null reader gives null; a reader with no rows gives an empty list.
        if (rdr == null) return null;

        List<TaxAuditPaymentsBeneficiaries> lst = new List<TaxAuditPaymentsBeneficiaries>();

        while (rdr.Read())
        {
          // Each row links to its parent payment through TaxAuditPaymentsFK. The beneficiary and
          // amount are required values.
          var M = new TaxAuditPaymentsBeneficiaries
          {
            EntryID = rdr[OTWB.B(29234)].GetDBInt32(),
            TaxAuditPaymentsFK = rdr[OTWB.B(171178)].GetDBInt32(),
            Beneficiary = rdr[OTWB.B(31331)].GetDBInt32(),
            Amount = rdr[OTWB.B(14227)].GetDBDecimal(),
            CreatedBy = rdr[OTWB.B(29451)].GetDBInt32Null(),
            CreatedOn = rdr[OTWB.B(29470)].GetDBDateTimeNull(),
            UpdatedBy = rdr[OTWB.B(29489)].GetDBInt32Null(),
            UpdatedOn = rdr[OTWB.B(29508)].GetDBDateTimeNull(),
            IsDeleted = rdr[OTWB.B(29527)].GetDBBool(),
            SysRowVersion = rdr[OTWB.B(29546)].GetDBInt64(),
            SysRef = rdr[OTWB.B(29573)].GetDBString(),
          };
          lst.Add(M);
        }

        return lst;
      }
    }
    //------------------------------------------------------------------------
    //------------------------------------------------------------------------
    public static async Task<List<TaxAuditProcessing>> TaxAuditProcessing(string sql)
    {
      // Runs the query through W and hands the reader to the overload below, which disposes it.
      return TaxAuditProcessing(sql.W());
    }
    //------------------------------------------------------------------------
    public static List<TaxAuditProcessing> TaxAuditProcessing_X(string sql)
    {
      return TaxAuditProcessing(sql.W());
    }

    //------------------------------------------------------------------------
    public static List<TaxAuditProcessing> TaxAuditProcessing(SqlDataReader rdr)
    {
      // The reader is disposed on every exit.
      using (rdr)
      {
        // A null reader gives null; a reader with no rows gives an empty list.
        if (rdr == null) return null;

        List<TaxAuditProcessing> lst = new List<TaxAuditProcessing>();

        while (rdr.Read())
        {
          // The completion date is optional, so a step can be recorded before it finishes. The
          // start date and actor are required.
          var M = new TaxAuditProcessing
          {
            EntryID = rdr[OTWB.B(29234)].GetDBInt32(),
            TaxAuditFK = rdr[OTWB.B(42797)].GetDBInt32(),
            TaxAuditProcessingActionFK = rdr[OTWB.B(171215)].GetDBInt32(),
            ActionBy = rdr[OTWB.B(34394)].GetDBInt32(),
            DateStarted = rdr[OTWB.B(29728)].GetDBDateTime(),
            DateCompleted = rdr[OTWB.B(32238)].GetDBDateTimeNull(),
            Notes = rdr[OTWB.B(29674)].GetDBString(),
            CreatedBy = rdr[OTWB.B(29451)].GetDBInt32Null(),
            CreatedOn = rdr[OTWB.B(29470)].GetDBDateTimeNull(),
            UpdatedBy = rdr[OTWB.B(29489)].GetDBInt32Null(),
            UpdatedOn = rdr[OTWB.B(29508)].GetDBDateTimeNull(),
            IsDeleted = rdr[OTWB.B(29527)].GetDBBool(),
            SysRowVersion = rdr[OTWB.B(29546)].GetDBInt64(),
            SysRef = rdr[OTWB.B(29573)].GetDBString(),
          };
          lst.Add(M);
        }

        return lst;
      }
    }
    //------------------------------------------------------------------------
    //------------------------------------------------------------------------
    public static async Task<List<TaxAuditProcessingAction>> TaxAuditProcessingAction(string sql)
    {
      // Runs the query through W and hands the reader to the overload below, which disposes it.
      return TaxAuditProcessingAction(sql.W());
    }
    //------------------------------------------------------------------------
    public static List<TaxAuditProcessingAction> TaxAuditProcessingAction_X(string sql)
    {
      return TaxAuditProcessingAction(sql.W());
    }

    //------------------------------------------------------------------------
    public static List<TaxAuditProcessingAction> TaxAuditProcessingAction(SqlDataReader rdr)
    {
      // The reader is disposed on every exit.
      using (rdr)
      {
        // A null reader gives null; a reader with no rows gives an empty list.
        if (rdr == null) return null;

        List<TaxAuditProcessingAction> lst = new List<TaxAuditProcessingAction>();

        while (rdr.Read())
        {
          // ParentFK is optional, so top-level actions have no parent. SortOrder is read as a
          // string, so any ordering built on it compares text, not numbers.
          var M = new TaxAuditProcessingAction
          {
            EntryID = rdr[OTWB.B(29234)].GetDBInt32(),
            ProcessingActionFK = rdr[OTWB.B(41535)].GetDBInt32(),
            ParentFK = rdr[OTWB.B(32796)].GetDBInt32Null(),
            ActionBy = rdr[OTWB.B(34394)].GetDBInt32(),
            ActionRequired = rdr[OTWB.B(41572)].GetDBString(),
            ExpectedDuration = rdr[OTWB.B(41601)].GetDBInt32(),
            DurationUnit = rdr[OTWB.B(41634)].GetDBInt32(),
            SortOrder = rdr[OTWB.B(41659)].GetDBString(),
            IsRequired = rdr[OTWB.B(32477)].GetDBBool(),
            CreatedBy = rdr[OTWB.B(29451)].GetDBInt32Null(),
            CreatedOn = rdr[OTWB.B(29470)].GetDBDateTimeNull(),
            UpdatedBy = rdr[OTWB.B(29489)].GetDBInt32Null(),
            UpdatedOn = rdr[OTWB.B(29508)].GetDBDateTimeNull(),
            IsDeleted = rdr[OTWB.B(29527)].GetDBBool(),
            SysRowVersion = rdr[OTWB.B(29546)].GetDBInt64(),
            SysRef = rdr[OTWB.B(29573)].GetDBString(),
          };
          lst.Add(M);
        }

        return lst;
      }
    }
    //------------------------------------------------------------------------
    //------------------------------------------------------------------------
    #if REPEAT // built in DTO.TaxAuditProcessingAssessment-TaxFilingProcessingAction.cs
    public static async Task<List<TaxAuditProcessingAssessment>> TaxAuditProcessingAssessment(string sql)
    {
      // Runs the query through W and hands the reader to the overload below, which disposes it.
      return TaxAuditProcessingAssessment(sql.W());
    }
    #endif
    //------------------------------------------------------------------------
    public static List<TaxAuditProcessingAssessment> TaxAuditProcessingAssessment_X(string sql)
    {
      return TaxAuditProcessingAssessment(sql.W());
    }

    //------------------------------------------------------------------------
    public static List<TaxAuditProcessingAssessment> TaxAuditProcessingAssessment(SqlDataReader rdr)
    {
      // The reader is disposed on every exit.
      using (rdr)
      {
        // A null reader gives null; a reader with no rows gives an empty list.
        if (rdr == null) return null;

        List<TaxAuditProcessingAssessment> lst = new List<TaxAuditProcessingAssessment>();

        while (rdr.Read())
        {
          // The columns match the audit-details mapping except that the parent is a processing
          // step (TaxAuditProcessingFK). Keep the two mappings in step when columns change.
          var M = new TaxAuditProcessingAssessment
          {
            EntryID = rdr[OTWB.B(29234)].GetDBInt32(),
            TaxAuditProcessingFK = rdr[OTWB.B(171268)].GetDBInt32(),
            IncomeSourceFK = rdr[OTWB.B(133501)].GetDBInt32(),
            TaxableItemFK = rdr[OTWB.B(133530)].GetDBInt32(),
            CurrencyFK = rdr[OTWB.B(31846)].GetDBInt32Null(),
            TaxableAmount = rdr[OTWB.B(171089)].GetDBDecimal(),
            TaxPayableAmount = rdr[OTWB.B(171116)].GetDBDecimal(),
            PayableDueDate = rdr[OTWB.B(171149)].GetDBDateTime(),
            Notes = rdr[OTWB.B(29674)].GetDBString(),
            BillDetailsFK = rdr[OTWB.B(36672)].GetDBInt32Null(),
            CreatedBy = rdr[OTWB.B(29451)].GetDBInt32Null(),
            CreatedOn = rdr[OTWB.B(29470)].GetDBDateTimeNull(),
            UpdatedBy = rdr[OTWB.B(29489)].GetDBInt32Null(),
            UpdatedOn = rdr[OTWB.B(29508)].GetDBDateTimeNull(),
            IsDeleted = rdr[OTWB.B(29527)].GetDBBool(),
            SysRowVersion = rdr[OTWB.B(29546)].GetDBInt64(),
            SysRef = rdr[OTWB.B(29573)].GetDBString(),
          };
          lst.Add(M);
        }

        return lst;
      }
    }
    //------------------------------------------------------------------------
    //------------------------------------------------------------------------
    public static async Task<List<TaxAuditProcessingPayments>> TaxAuditProcessingPayments(string sql)
    {
      // Runs the query through W and hands the reader to the overload below, which disposes it.
      return TaxAuditProcessingPayments(sql.W());
    }
    //------------------------------------------------------------------------
    public static List<TaxAuditProcessingPayments> TaxAuditProcessingPayments_X(string sql)
    {
      return TaxAuditProcessingPayments(sql.W());
    }

    //------------------------------------------------------------------------
    public static List<TaxAuditProcessingPayments> TaxAuditProcessingPayments(SqlDataReader rdr)
    {
      // The reader is disposed on every exit.
      using (rdr)
      {
        // A null reader gives null; a reader with no rows gives an empty list.
        if (rdr == null) return null;

        List<TaxAuditProcessingPayments> lst = new List<TaxAuditProcessingPayments>();

        while (rdr.Read())
        {
          // The columns match the audit-payments mapping except that the parent is a processing
          // step. Keep the two mappings in step when columns change.
          var M = new TaxAuditProcessingPayments
          {
            EntryID = rdr[OTWB.B(29234)].GetDBInt32(),
            TaxAuditProcessingFK = rdr[OTWB.B(171268)].GetDBInt32(),
            AmountPaid = rdr[OTWB.B(73150)].GetDBDecimal(),
            CurrencyFK = rdr[OTWB.B(31846)].GetDBInt32Null(),
            TransDate = rdr[OTWB.B(31095)].GetDBDateTime(),
            ValueDate = rdr[OTWB.B(36182)].GetDBDateTimeNull(),
            BankAccountFK = rdr[OTWB.B(29605)].GetDBInt32(),
            PaymentRef = rdr[OTWB.B(38371)].GetDBString(),
            ReceiptRef = rdr[OTWB.B(133807)].GetDBString(),
            PaidBy = rdr[OTWB.B(114724)].GetDBInt32Null(),
            CreatedBy = rdr[OTWB.B(29451)].GetDBInt32Null(),
            CreatedOn = rdr[OTWB.B(29470)].GetDBDateTimeNull(),
            UpdatedBy = rdr[OTWB.B(29489)].GetDBInt32Null(),
            UpdatedOn = rdr[OTWB.B(29508)].GetDBDateTimeNull(),
            IsDeleted = rdr[OTWB.B(29527)].GetDBBool(),
            SysRowVersion = rdr[OTWB.B(29546)].GetDBInt64(),
            SysRef = rdr[OTWB.B(29573)].GetDBString(),
          };
          lst.Add(M);
        }

        return lst;
      }
    }
    //------------------------------------------------------------------------
    //------------------------------------------------------------------------
    public static async Task<List<TaxAuditProcessingPaymentsBeneficiaries>> TaxAuditProcessingPaymentsBeneficiaries(string sql)
    {
      // Runs the query through W and hands the reader to the overload below, which disposes it.
      return TaxAuditProcessingPaymentsBeneficiaries(sql.W());
    }
    //------------------------------------------------------------------------
    public static List<TaxAuditProcessingPaymentsBeneficiaries> TaxAuditProcessingPaymentsBeneficiaries_X(string sql)
    {
      return TaxAuditProcessingPaymentsBeneficiaries(sql.W());
    }

    //------------------------------------------------------------------------
    public static List<TaxAuditProcessingPaymentsBeneficiaries> TaxAuditProcessingPaymentsBeneficiaries(SqlDataReader rdr)
    {
      // The reader is disposed on every exit.
      using (rdr)
      {
        // A null reader gives null; a reader with no rows gives an empty list.
        if (rdr == null) return null;

        List<TaxAuditProcessingPaymentsBeneficiaries> lst = new List<TaxAuditProcessingPaymentsBeneficiaries>();

        while (rdr.Read())
        {
          // Each row links to its processing payment through TaxAuditProcessingPaymentsFK. The
          // beneficiary and amount are required values.
          var M = new TaxAuditProcessingPaymentsBeneficiaries
          {
            EntryID = rdr[OTWB.B(29234)].GetDBInt32(),
            TaxAuditProcessingPaymentsFK = rdr[OTWB.B(171309)].GetDBInt32(),
            Beneficiary = rdr[OTWB.B(31331)].GetDBInt32(),
            Amount = rdr[OTWB.B(14227)].GetDBDecimal(),
            CreatedBy = rdr[OTWB.B(29451)].GetDBInt32Null(),
            CreatedOn = rdr[OTWB.B(29470)].GetDBDateTimeNull(),
            UpdatedBy = rdr[OTWB.B(29489)].GetDBInt32Null(),
            UpdatedOn = rdr[OTWB.B(29508)].GetDBDateTimeNull(),
            IsDeleted = rdr[OTWB.B(29527)].GetDBBool(),
            SysRowVersion = rdr[OTWB.B(29546)].GetDBInt64(),
            SysRef = rdr[OTWB.B(29573)].GetDBString(),
          };
          lst.Add(M);
        }

        return lst;
      }
    }
    //------------------------------------------------------------------------
    //------------------------------------------------------------------------
    public static async Task<List<TaxAuditTeamAgent>> TaxAuditTeamAgent(string sql)
    {
      // Runs the query through W and passes the reader to a TaxAuditTeamAgent reader overload.
      return TaxAuditTeamAgent(sql.W());
    }
    //------------------------------------------------------------------------
    public static List<TaxAuditTeamAgent> TaxAuditTeamAgent_X(string sql)
    {
      // Synchronous form of the same call.
      return TaxAuditTeamAgent(sql.W());
    }

  }
}
