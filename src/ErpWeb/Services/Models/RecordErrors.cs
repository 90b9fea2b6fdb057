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

        /// <summary>Whether errors were added to the record of table: the hook then returns early, so that the logic after it sees only valid input.</summary>
        public bool BlockProcessIfErrors(string table)
        {
            return errors.Count > 0;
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
