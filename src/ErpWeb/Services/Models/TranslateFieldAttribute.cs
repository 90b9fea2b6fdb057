using System;

namespace ErpWeb.Services.Models
{
    /// <summary>A text of a field's label that is to be translated.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class TranslateFieldAttribute : Attribute
    {
        public TranslateFieldAttribute(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}
