/*
 * Checks one member against another member of the same object by fetching the second one through
 * reflection at validation time and comparing the two with IComparable.CompareTo, read as value OP
 * other. For example, with GreaterThanOrEqual an end of 10 against a start of 5 gives CompareTo >
 * 0 and passes, while 3 against 5 fails.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Compares the property it stands on with the property named by CompareToPropertyName
    /// (on the _Search classes: the end bound X_2 against the start bound X_1).
    /// A null on either side passes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class GenericCompareAttribute : ValidationAttribute
    {
        /// <summary>
        /// This constructor leaves CompareToPropertyName null and OperatorName at GreaterThan, the
        /// enum's first value, so every value passes until CompareToPropertyName is set.
        /// </summary>
        public GenericCompareAttribute()
        {
        }

        public GenericCompareAttribute(Common.GenericCompareOperator operatorName, string compareToPropertyName)
        {
            OperatorName = operatorName;
            CompareToPropertyName = compareToPropertyName;
        }

        public Common.GenericCompareOperator OperatorName { get; set; }

        public string CompareToPropertyName { get; set; }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null || string.IsNullOrEmpty(CompareToPropertyName))
                return ValidationResult.Success;

            // Type.GetProperty finds only public properties and matches case exactly. A field, a
            // non-public property or a misspelt name yields the unknown-property error, which
            // names no member.
            var property = validationContext.ObjectType.GetProperty(CompareToPropertyName);
            if (property == null)
                return new ValidationResult(string.Format("Unknown property {0}", CompareToPropertyName));

            object other = property.GetValue(validationContext.ObjectInstance, null);
            if (other == null)
                return ValidationResult.Success;

            IComparable left = value as IComparable;
            if (left == null)
                return ValidationResult.Success;
            // Boxed nullable values arrive as their underlying type, so two DateTime? values
            // compare directly. Otherwise Convert.ChangeType converts other to the type of value,
            // so a long 3 becomes an int 3, and it throws for a type it cannot convert or a number
            // out of range.
            if (other.GetType() != value.GetType())
                other = Convert.ChangeType(other, value.GetType());

            int result = left.CompareTo(other);
            bool ok;
            switch (OperatorName)
            {
                case Common.GenericCompareOperator.GreaterThan:
                    ok = result > 0;
                    break;
                case Common.GenericCompareOperator.GreaterThanOrEqual:
                    ok = result >= 0;
                    break;
                case Common.GenericCompareOperator.LessThan:
                    ok = result < 0;
                    break;
                // Covers LessThanOrEqual and any undefined enum number.
                default:
                    ok = result <= 0;
                    break;
            }
            if (ok)
                return ValidationResult.Success;

            // Passing the member name attaches the error to that field. FormatErrorMessage uses
            // the attribute's ErrorMessage, or its default text, with the display name.
            string[] memberNames = validationContext.MemberName != null ? new[] { validationContext.MemberName } : null;
            return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), memberNames);
        }
    }
}
