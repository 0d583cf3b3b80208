using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// This class converts boolean values to visibility values.
    /// </summary>
    public class BoolToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Convert the boolean into a visibility value.
        /// True returns Visible, false returns Collapsed.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool visibilityValue = (bool)value;
            if (visibilityValue == true)
                return Visibility.Visible;
            else
                return Visibility.Collapsed;
        }
        /// <summary>
        /// Unused.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("Not implemented.");
        }
    }
    
}
