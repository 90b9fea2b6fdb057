namespace ErpWeb.Services.Models
{
    /// <summary>A record rejected before it is saved: the message, the record's id and the field at fault.</summary>
    public class ErpValidationException : ErpException
    {
        public string RecordId { get; private set; }
        public string PropertyName { get; private set; }

        public ErpValidationException(string message, string recordId, string propertyName) : base(message)
        {
            RecordId = recordId;
            PropertyName = propertyName;
        }
    }
}
