/*
 * Builds a cloud-layer height fragment of text from a form with two height spinners, SFC and ABV
 * checkboxes and an AGL/AMSL choice. Caption and TextToInsert expose the title and the assembled
 * string through IConstructorForm, and each private property renders one part of that string. One
 * shared value-changed handler snaps either spinner down to a step of 30 below 3000 or 300 from
 * 3000 up. The SFC checkbox disables the lower spinner.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace ClientSocketGUI.ConstructorForm.Airmet
{
    public partial class AirmetPhenomenonCldHeightUserControl : XtraUserControl, IConstructorForm
    {
        private IContainer components;
        private CheckEdit abvCheckEdit;
        private RadioButton aglRadioButton;
        private RadioButton amslRadioButton;
        private SpinEdit HighHeightSpinEdit;
        private LayoutControlGroup item0;
        private LayoutControlGroup item1;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private SpinEdit LowHeightSpinEdit;
        private LabelControl PromptLabelControl;
        private Panel panel1;
        private CheckEdit sfcCheckEdit;

        public string Caption => "Граница облачности";

        /// <summary>
        /// For example, lower 0100, upper 0200 and AGL give " 0100/0200 AGL", while SFC and ABV
        /// checked with AMSL give "SFC/ABV0200 AMSL". The leading space appears only when the lower
        /// height is used.
        /// </summary>
        public string TextToInsert => string.Format("{0}/{1}{2} {3}", LowBorder, Abv, HighHeightSpinEdit.Text, AglAmsl);

        /// <summary>
        /// Takes the spinner's displayed text, so the "0000" mask pads the value to four digits.
        /// </summary>
        private string LowBorder => !sfcCheckEdit.Checked ? " " + LowHeightSpinEdit.Text : "SFC";

        private string Abv => !abvCheckEdit.Checked ? string.Empty : "ABV";

        private string AglAmsl => !aglRadioButton.Checked ? "AMSL" : "AGL";

        public AirmetPhenomenonCldHeightUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles both spinners. It sets the step for the current value and, if the value is off
        /// that grid, walks it down one unit at a time to the nearest valid value, stopping at 0.
        /// For example, 3100 uses step 300, so 3099 down to 3000 are tried and 3000 is kept.
        /// Assigning Value raises the event again, and that call returns early because the value is
        /// now valid.
        /// </summary>
        private void HeightSpinEdit_ValueChanged(object sender, EventArgs e)
        {
            var spinEdit = sender as SpinEdit;
            var value = spinEdit.Value;

            var actualIncrement = GetActualIncrement(value);
            spinEdit.Properties.Increment = actualIncrement;
            if (spinEdit.Properties.Increment != actualIncrement)
            {
                spinEdit.Properties.Increment = actualIncrement;
            }

            var isValid = IsValidDiscreteness(value, actualIncrement);
            if (isValid)
            {
                return;
            }
            while (!isValid)
            {
                if (value == 0)
                {
                    break;
                }
                value -= 1;
                actualIncrement = GetActualIncrement(value);
                isValid = IsValidDiscreteness(value, actualIncrement);
            }

            spinEdit.Value = value;
        }

        /// <summary>
        /// Values of 3000 and above step by 300, and lower values step by 30.
        /// </summary>
        private static int GetActualIncrement(decimal value)
        {
            return value >= 3000 ? 300 : 30;
        }

        private static bool IsValidDiscreteness(decimal value, int actualIncrement)
        {
            return value % actualIncrement == 0;
        }

        /// <summary>
        /// Selecting all the text on click lets typed digits replace the whole value.
        /// </summary>
        private void LowHeightSpinEdit_MouseUp(object sender, MouseEventArgs e)
        {
            var spinEdit = sender as SpinEdit;
            spinEdit?.SelectAll();
        }

        private void HighHeightSpinEdit_MouseUp(object sender, MouseEventArgs e)
        {
            var spinEdit = sender as SpinEdit;
            spinEdit?.SelectAll();
        }

        /// <summary>
        /// With SFC checked, LowBorder ignores the lower spinner, so the spinner is disabled.
        /// </summary>
        private void sfcCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            LowHeightSpinEdit.Enabled = !sfcCheckEdit.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
