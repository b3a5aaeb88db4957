namespace Welrevia.Controls
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Controls;

    /// <summary>
    /// Use this class to specify an int validation rule.  Example use:
    /// <TextBox>                
    ///     <TextBox.Text>
    ///         <Binding NotifyOnValidationError="True">
    ///             <Binding.Path>PropertyName</Binding.Path>
    ///             <Binding.ValidationRules>
    ///                 <controls:ValidationRuleInt/>
    ///             </Binding.ValidationRules>
    ///         </Binding>
    ///     </TextBox.Text>
    /// </TextBox>
    /// Attempting to bind a value that violates the int value rule will result
    /// in the screen turning red and an error context which displays the exception
    /// message.  The exception message is configurable as the error message.
    /// </summary>
    [LicenseProvider(typeof(Controls_License))]

    public class ValidationRuleInt : ValidationRuleView
    {
        public override ValidationResult Validate(
            object value,
            CultureInfo cultureInfo
            )
        {
            String msg = String.Empty;
            Boolean valid = false;
            try
            {
                long intValue = Int64.Parse(
                    (String)value,
                    NumberStyles.Integer,
                    cultureInfo.NumberFormat);
                valid = true;
            }
            catch (FormatException e)
            {
                msg = e.Message;
            }
            catch (OverflowException e)
            {
                msg = e.Message;
            }
            return new ValidationResult(valid, msg);
        }
    }
}
