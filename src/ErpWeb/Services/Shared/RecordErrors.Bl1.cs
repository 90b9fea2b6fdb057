using System;
using System.Collections.Generic;

namespace ErpWeb.Services.Models
{
    /// <summary>A record that keeps the errors found on it before it is saved (cc.ObjectContext).</summary>
    public interface IHasRecordErrors
    {
        RecordErrors ObjectContext { get; }
    }

    /// <summary>
    /// The errors added to one record by its ValidateBeforePost hook (Validator.AddError), and the check that stops
    /// the save on them (BusinessLogic.WsWrittenPaymentTrans.cs, BusinessLogic.SelectionRows.cs).
    /// </summary>
    public class RecordErrors
    {
        private readonly List<string> errors = new List<string>();

        internal void Add(string error)
        {
            errors.Add(error);
        }

        /// <summary>Stops the save of the record of table when errors were added to it: throws them as one ErpValidationException.</summary>
        public bool BlockProcessIfErrors(string table)
        {
            if (errors.Count == 0) return false;
            throw new ErpValidationException(table + ": " + string.Join("; ", errors), null, null);
        }
    }

    public static class Validator
    {
        /// <summary>Adds the error code to the record's errors.</summary>
        public static void AddError(IHasRecordErrors record, Enum code)
        {
            record.ObjectContext.Add(code.GetType().Name + "." + code);
        }
    }
}
