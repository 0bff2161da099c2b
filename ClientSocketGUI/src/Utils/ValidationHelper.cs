/*
 * Factory methods that build DevExpress validation rules, each with Warning severity, plus the
 * three rule classes they return. Each rule's Validate decides validity in its own way: a look-up
 * value must be set, a TextEdit's text must fit a length, or a supplied predicate must hold.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace ClientSocketGUI.Utils
{
    public static class ValidationHelper
    {
        public static ValidationRule GetTextMaxLengthValidationRule(string fieldName, int maxLength)
        {
            return new TextMaxLengthValidationRule
            {
                MaxLength = maxLength,
                ErrorText =
                    $@"Значение в поле ""{fieldName}"" превышает максимальную длину символов установленную в {maxLength}.",
                ErrorType = ErrorType.Warning
            };
        }

        public static ValidationRule GetNotEmptyLUEValidationRule(string fieldName)
        {
            return new LookUpEditValidationRule
            {
                ErrorText = "Не выбрано значение для поля \"" + fieldName + "\".",
                ErrorType = ErrorType.Warning
            };
        }

        public static ValidationRule GetCompareExpressionValidationRule(System.Func<bool> comparePredicate, string message)
        {
            return new CompareExpressionValidationRule
            {
                ComparePredicate = comparePredicate,
                ErrorText = message,
                ErrorType = ErrorType.Warning
            };
        }
        
        public class LookUpEditValidationRule : ValidationRule
        {
            /// <summary>
            /// Treats null, an empty string and a zero int, decimal or short as "not selected". Any
            /// other non-null value counts as selected, including a zero of another numeric type
            /// such as long.
            /// </summary>
            public override bool Validate(System.Windows.Forms.Control control, object value)
            {
                if (value is string)
                {
                    if (!string.IsNullOrEmpty((string)value))
                    {
                        return true;
                    }

                    return false;
                }

                if (value is int)
                {
                    if ((int)value != 0)
                    {
                        return true;
                    }

                    return false;
                }

                if (value is decimal)
                {
                    if ((decimal)value != 0)
                    {
                        return true;
                    }

                    return false;
                }

                if (value is short)
                {
                    if ((short)value != 0)
                    {
                        return true;
                    }

                    return false;
                }

                if (value != null)
                {
                    return true;
                }

                return false;
            }
        }

        public class TextMaxLengthValidationRule : ValidationRule
        {
            public int MaxLength { get; set; }

            public override bool Validate(System.Windows.Forms.Control control, object value)
            {
                // The value argument is ignored and the text is read from the control's EditValue,
                // so only TextEdit controls can be validated; any other control throws.
                if (!(control is TextEdit textEdit))
                {
                    throw new System.ArgumentException(@"Invalid contol. Only TextEdit validate.");
                }

                // An empty editor always passes. Otherwise the length of EditValue.ToString() is
                // compared, so 10 characters with a MaxLength of 10 pass.
                if (textEdit.EditValue == null)
                {
                    return true;
                }

                return textEdit.EditValue.ToString().Length <= MaxLength;
            }
        }

        public class CompareExpressionValidationRule : ValidationRule
        {
            public System.Func<bool> ComparePredicate { get; set; }
            /// <summary>
            /// Ignores control and value. The result is whatever the predicate returns at
            /// validation time, so a closure can compare values from several fields.
            /// </summary>
            public override bool Validate(System.Windows.Forms.Control control, object value)
            {
                return ComparePredicate.Invoke();
            }
        }
    }
}
