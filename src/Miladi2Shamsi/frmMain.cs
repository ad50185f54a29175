/*
 * Converts the date picked in dtpMiladi to the Persian calendar when btnConvert raises clicked,
 * and shows it in lblShamsi.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Miladi2Shamsi
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        private void btnConvert_clicked(object sender, EventArgs e)
        {
            PersianCalendar pc = new PersianCalendar();
            DateTime miladi = dtpMiladi.Value;
            // Month and day are padded to two digits but the year is not, so 20 March 2024 shows
            // as 1403/01/01.
            lblShamsi.Text = pc.GetYear(miladi) + "/" + pc.GetMonth(miladi).ToString("00") + "/" + pc.GetDayOfMonth(miladi).ToString("00");
        }
    }
}
