/*
 * Gives each row of a list a background brush based on the row's position, cycling through brushes
 * that a subclass supplies. Convert goes from the ListBoxItem container to the ItemsControl that
 * owns it, gets the row's index and picks a brush by index modulo the number of brushes. The
 * alternate-row subclass supplies an even/odd pair, which gives zebra striping.
 */
using Sage.Common.Logging;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Markup;

namespace EvviVel.Controls
{
    public abstract class IntelliboxRowColorizer
        : IValueConverter
    {
        /// <summary>
        /// Brushes are used in order and repeat; a null or empty array makes Convert return null.
        /// </summary>
        protected abstract Brush[] GetBrushes();

        #region IValueConverter Members
        public object Convert(object value, Type targetType,
                              object parameter, CultureInfo culture)
        {
            // The binding's target type must be exactly Brush, so any other target type throws.
            if (targetType != typeof(Brush))
            {
                throw new InvalidOperationException("The target type must be a  System.Windows.Media.Brush");
            }
            // Only a ListBoxItem container works here; any other value returns null.
            ListBoxItem listBoxItem = value as ListBoxItem;
            if (listBoxItem == null)
            {
                return null;
            }
            ItemsControl itemsControl = ItemsControl.ItemsControlFromItemContainer(listBoxItem);
            if (itemsControl == null)
            {
                return null;
            }
            // IndexFromContainer gives -1 when the container was not generated by this control,
            // and the check below handles that case.
            int index = itemsControl.ItemContainerGenerator.IndexFromContainer(listBoxItem); 
            Brush[] brushes = GetBrushes();
            if (brushes == null || brushes.Length < 1 || index < 0)
            {
                return null;
            }
            else
            {
                // For example, index 5 with two brushes gives 5 % 2 = 1, which is the second
                // brush.
                return brushes[index % brushes.Length];
            }
        }

        public object ConvertBack(object value, Type targetType,
                                  object parameter, CultureInfo culture)
        {
            throw new InvalidOperationException("Impossible to convert from a Brush to a ListViewItem!");
        }
        #endregion
    }

    /// <summary>
    /// This class is a converter used to zebra-paint an ItemsControl.
    /// The only requirement is that the itemsControl has an ItemTemplate
    /// with just one container.
    /// Usage: Background="{Binding Path=., 
    /// Converter={StaticResource alternateConverter}}".
    /// </summary>
    public sealed class IntelliboxAlternateRowColorizer
       : IntelliboxRowColorizer
    {
        #region EvenRowBrush
        /// <summary>
        /// Brush used for even rows
        /// </summary>
        public Brush EvenRowBrush { get; set; }
        #endregion

        #region OddRowBrush
        /// <summary>
        /// Brush used for odd rows
        /// </summary>
        public Brush OddRowBrush { get; set; }
        #endregion

        /// <summary>
        /// The array is built again on each call, so a change to either property is used on the
        /// next conversion; an unset brush yields null.
        /// </summary>
        protected override Brush[] GetBrushes()
        {
            return new[] { EvenRowBrush, OddRowBrush };
        }
    }
}
