using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The user a saved record's columns are pushed to: the one who made the save (BusinessLogic.BackupContact-WsBraberexApi.cs takes it from
    /// the posted record with ToAppUser()).
    /// </summary>
    public class AppUser
    {
        public int? UserId { get; set; }
    }

    /// <summary>The rows of one entity, read by key through the entity's DTO reader (X.GetXs().MySearch(id)).</summary>
    public class RecordSet<T>
    {
        private readonly Func<string, List<T>> read;

        public RecordSet(Func<string, List<T>> read)
        {
            this.read = read;
        }

        public List<T> MySearch(int id)
        {
            return read("WHERE EntryID=" + id) ?? new List<T>();
        }
    }

    /// <summary>
    /// Pushes single columns of a record saved from a popup to the user who saved it (the NotifyAfterPost hooks of
    /// BusinessLogic.BackupContact-WsBraberexApi.cs): each pushed column is kept for that user, newest last, until the popup takes it.
    /// </summary>
    public static class RecordPush
    {
        public class PushedColumn
        {
            public string Table { get; set; }
            public string Column { get; set; }
            public object Value { get; set; }
            public DateTime PushedOn { get; set; }
        }

        private static readonly ConcurrentDictionary<int, ConcurrentQueue<PushedColumn>> pushed = new ConcurrentDictionary<int, ConcurrentQueue<PushedColumn>>();

        public static Task NotifyColumn(string table, string column, object item, object oldItem, object target, AppUser user)
        {
            if (user?.UserId == null || item == null) return Task.CompletedTask;
            // a column the record does not have has no value to push
            var values = item as IDictionary<string, object>;
            object value = null;
            if (values == null || !values.TryGetValue(column, out value)) return Task.CompletedTask;
            pushed.GetOrAdd(user.UserId.Value, k => new ConcurrentQueue<PushedColumn>())
                  .Enqueue(new PushedColumn { Table = table, Column = column, Value = value, PushedOn = DateTime.Now });
            return Task.CompletedTask;
        }

        /// <summary>The user who made the save: the record's UpdatedBy, or its CreatedBy on a new record.</summary>
        public static AppUser ToAppUser<T>(this T record) where T : class
        {
            return new AppUser { UserId = (int?)Read(record, "UpdatedBy") ?? (int?)Read(record, "CreatedBy") };
        }

        /// <summary>
        /// The record's column values by name (null for a missing record); withParents adds its loaded parent rows
        /// (the virtual parent properties) by their property names.
        /// </summary>
        public static Dictionary<string, object> GetEntity<T>(this T record, bool withParents) where T : class
        {
            if (record == null) return null;
            var values = new Dictionary<string, object>();
            foreach (var p in record.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.GetIndexParameters().Length > 0 || !p.CanRead) continue;
                var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                bool column = t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid) || t == typeof(byte[]);
                bool parent = withParents && !column && p.GetGetMethod().IsVirtual && !typeof(System.Collections.IEnumerable).IsAssignableFrom(t);
                if (column || parent) values[p.Name] = p.GetValue(record);
            }
            return values;
        }

        private static object Read(object record, string name)
        {
            var p = record.GetType().GetProperty(name);
            if (p != null) return p.GetValue(record);
            var f = record.GetType().GetField(name);
            return f?.GetValue(record);
        }
    }
}
