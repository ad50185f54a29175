/*
 * Opens the real frmMain, finds its controls by name, sets a Gregorian date and clicks the inner
 * button to check the Shamsi text shown. The assembly attribute turns off parallel runs, so tests
 * that show forms run one at a time.
 */
using System;
using System.Windows.Forms;
using specialButtons;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Miladi2Shamsi.Tests
{
    public class frmMainTests
    {
        [Fact]
        public void clicked_shows_the_shamsi_date_of_the_picked_miladi_date()
        {
            using (frmMain form = new frmMain())
            {
                form.Show();
                DateTimePicker dtpMiladi = (DateTimePicker)form.Controls.Find("dtpMiladi", true)[0];
                SpecialButton btnConvert = (SpecialButton)form.Controls.Find("btnConvert", true)[0];
                Label lblShamsi = (Label)form.Controls.Find("lblShamsi", true)[0];

                dtpMiladi.Value = new DateTime(2024, 3, 20);
                btnConvert.btn.PerformClick();
                Assert.Equal("1403/01/01", lblShamsi.Text);

                // 20 March 2025 is the last day of 1403, a leap year whose last month has 30 days.
                dtpMiladi.Value = new DateTime(2025, 3, 20);
                btnConvert.btn.PerformClick();
                Assert.Equal("1403/12/30", lblShamsi.Text);
            }
        }
    }
}
