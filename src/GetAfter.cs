using System.Collections.Generic;
using System.Data;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The rows a DTO reader made from a command, with the command's text and parameters (DTO.CacCompany-CacMeetingType.cs: the
    /// CacXAsync(IDbCommand) readers hand it back so that the caller sees which statement and values gave the rows).
    /// </summary>
    public class GetAfter<T>
    {
        public string Sql { get; set; }
        public IDataParameterCollection Params { get; set; }
        public List<T> List { get; set; }
    }
}
