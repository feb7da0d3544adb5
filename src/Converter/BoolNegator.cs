/*
 * WPF value converters for XAML bindings. One negates a bool and one swaps Visible and Hidden.
 * Three map a Visibility to a fixed width or margin, so a hidden element takes no space. Their
 * ConvertBack methods return Visible only for that exact constant and Hidden for anything else.
 * Inputs are unboxed by cast, so a value of another type throws InvalidCastException and null
 * throws NullReferenceException.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace KWL_45_BEU.Converter
{
    /// <summary>
    /// Both directions negate, so a two-way binding round-trips: true becomes false and back to
    /// true.
    /// </summary>
    class BoolNegator : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((bool)value)
                return false;
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((bool)value)
                return false;
            return true;
        }
    }

    /// <summary>
    /// Visible gives a boxed int 85, while Hidden and Collapsed both give 0.
    /// </summary>
    class Label_VisibilityToWidth : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((Visibility)value == Visibility.Visible)
                return 85;
            else
                return 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Expects a boxed int: 85 maps back to Visible, and any other value, e.g. 0, maps to
            // Hidden rather than Collapsed.
            if ((int)value == 85)
                return Visibility.Visible;
            else
                return Visibility.Hidden;
        }
    }

    /// <summary>
    /// Visible gives a uniform Thickness of 2 on all sides, and anything else gives no margin.
    /// </summary>
    class PWM_VisibilityToMargin : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((Visibility)value == Visibility.Visible)
                return new Thickness(2);
            else
                return new Thickness(0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Thickness equality compares all four sides, so Thickness(2,2,2,0) maps to Hidden.
            if ((Thickness)value == new Thickness(2))
                return Visibility.Visible;
            else
                return Visibility.Hidden;
        }
    }

    /// <summary>
    /// Same pattern as Label_VisibilityToWidth with the width 50: Visible gives 50 and anything
    /// else gives 0.
    /// </summary>
    class PWM_VisibilityToWidth : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((Visibility)value == Visibility.Visible)
                return 50;
            else
                return 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((int)value == 50)
                return Visibility.Visible;
            else
                return Visibility.Hidden;
        }
    }

    /// <summary>
    /// Visible becomes Hidden, while Hidden and Collapsed both become Visible; ConvertBack applies
    /// the same mapping.
    /// </summary>
    class VisibilityNegator : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((Visibility)value == Visibility.Visible)
                return Visibility.Hidden;
            else
                return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((Visibility)value == Visibility.Visible)
                return Visibility.Hidden;
            else
                return Visibility.Visible;
        }
    }
}
