/*
 * Builds text fragments that the constructor form inserts into a message. One fragment is a
 * location phrase taken from a text box and an options combo box, and the other is an optional
 * time range.
 */
using ClientSocketGUI.ConstructorForm;
using DevExpress.XtraEditors;
using Meteo.Domain.Model;

namespace ClientSocketGUI.Extensions
{
    public static class ConstructorFormExtensions
    {
        public static string LocationTextToInsert(this IConstructorForm member, TextEdit locationTextEdit, ComboBoxEdit locationOptionsComboBoxEdit)
        {
            if(locationTextEdit.Text.Length > 0)
            {
                var lastValue = locationOptionsComboBoxEdit.Properties.Items.Count - 1;
                // Empty location text gives an empty string. With the combo's last item selected,
                // the result is " " + location. Any other item gives " " + item text + " " +
                // location.
                return locationOptionsComboBoxEdit.SelectedIndex != lastValue ?
                    " " + locationOptionsComboBoxEdit.Text + " " + locationTextEdit.Text : " " + locationTextEdit.Text;
            }

            return string.Empty;
        }

        public static string TimeRangeTextToInsert(this IConstructorForm member, bool isWithoutTimeRange, string timeFrom, string timeTo)
        {
            // Gives "from/to " with a trailing space, or an empty string when there is no time
            // range.
            return !isWithoutTimeRange ? $"{timeFrom}/{timeTo} " : string.Empty;
        }
    }
}
