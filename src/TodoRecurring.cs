using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TodoRecurring.Mapped.cs
    [Table("tbTodoRecurring", Schema = "dbo")]
    #endif
    public partial class TodoRecurring
    {
        #if REPEAT // built in TodoRecurring.Mapped.cs
        public int EntryID { get; set; }
        public int TodoFK { get; set; }
        public int FrequencyFK { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        static string _SysDataSP = "Services.PZ_TodoRecurring_List";
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string _ModelName { get { return "TodoRecurring"; } }
        public string _TableName    { get { return "tbTodoRecurring"; } }
        public string _SelectSQL { get { return "SELECT * FROM TodoRecurring"; } }
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("new TodoRecurring {", "{").Replace("{ ", "{ ").Replace(",", "");
        }
        #endif
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("new TodoRecurring {", "{").Replace("{ ", "{ ")
                .Replace("=", ":")
                .Replace("null", "\"\"")
                .Replace("true", "-1")
            ;
        }
        #if REPEAT // built in TodoRecurring.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{ "
                + (EntryID >= 1 ? "EntryID =" + EntryID.ToString() + "," : "EntryID = 0,")
                + (TodoFK < 1 ? "" : (withParents ? "TodoTodoFK = " + TodoTodoFK.ToStringUrlParameters(withParents) + "," : "TodoFK = " + TodoFK.ToString() + ","))
                + (FrequencyFK < 1 ? "" : (withParents ? "FrequencyFrequencyFK = " + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "," : "FrequencyFK = " + FrequencyFK.ToString() + ","))
                + "StartDate = " + StartDate.ToString() + ","
                + (!EndDate.HasValue ? "EndDate = null" : "EndDate = " + EndDate.ToString() + ",")
                + (!CreatedBy.HasValue ? "CreatedBY = null" : "CreatedBY = " + CreatedBy.ToString() + ",")
                + (!CreatedOn.HasValue ? "CreatedON = null" : "CreatedON = " + CreatedOn.ToString() + ",")
                + (!UpdatedBy.HasValue ? "UpdatedBY = null" : "UpdatedBY = " + UpdatedBy.ToString() + ",")
                + (!UpdatedOn.HasValue ? "UpdatedON = null" : "UpdatedON = " + UpdatedOn.ToString() + ",")
                + "IsDeleted = " + IsDeleted.ToString() + ","
                + "SysRowVersion = " + SysRowVersion.ToString() + ","
                + (String.IsNullOrEmpty(SysRef) ? "SysRef = null" : "SysRef = " + SysRef + ",")
            + " }";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{ ", "").Replace(" }", "").Replace(",", "");
        }
        #endif
          
         [InverseProperty("TodoRecurringTodoFKs")]
         [ForeignKey("TodoFK")]
         public virtual Todo TodoTodoFK
         {
         get
         {
         return TodoFK >= 1 ? _TodoTodoFK_X ?? 
                        (_TodoTodoFK_X = DTO.Todo_X($"SELECT * FROM tbTodo WHERE EntryID = {TodoFK.ToString()}").FirstOrDefault()) 
                            : null;
         }
         }
         Todo _TodoTodoFK_X;
         [InverseProperty("TodoRecurringFrequencyFKs")]
         [ForeignKey("FrequencyFK")]
         public virtual Frequency FrequencyFrequencyFK
         {
         get
         {
         return FrequencyFK >= 1 ? _FrequencyFrequencyFK_X ?? 
                        (_FrequencyFrequencyFK_X = DTO.Frequency_X($"SELECT * FROM tbFrequency WHERE EntryID = {FrequencyFK.ToString()}").FirstOrDefault()) 
                            : null;
         }
         }
         Frequency _FrequencyFrequencyFK_X;
 
        #if REPEAT // built in TodoRecurring.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'," + MyCode.Utils.valNull(search) + ",'" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "','" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        #endif
      
        #if REPEAT // built in TodoRecurring.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'," + MyCode.Utils.valNull(search) + ",'First','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
            }
        #endif
      
        #if REPEAT // built in TodoRecurring.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'," + MyCode.Utils.valNull(search) + ",'Last','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
            }
        #endif
      
        #if REPEAT // built in TodoRecurring.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'," + MyCode.Utils.valNull(search) + ",'Prev','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
            }
        #endif
      
        #if REPEAT // built in TodoRecurring.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'," + MyCode.Utils.valNull(search) + ",'Next','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
            }
        #endif
    }
}
