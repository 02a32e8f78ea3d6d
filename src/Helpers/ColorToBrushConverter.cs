using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Data;

namespace parkMe.Helpers
{
    public class ColorToBrushConverter : IValueConverter
    {  
        /// <summary>
        /// The value must be a boxed Color; any other non-null type throws InvalidCastException.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {   
            if (value != null)
            {
                return new SolidColorBrush((System.Windows.Media.Color)value);
            }

            // A null color yields no brush, so the bound property is cleared instead of failing.
            return null;
        }
        
        /// <summary>
        /// One-way only: bindings must not write back through this converter.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {   
            //We don't need to worry about this because our color model will never be updated directly in the UI   

            throw new NotSupportedException();
        }
    }
}
