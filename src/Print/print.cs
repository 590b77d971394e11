/*
 * Prints a DataGridView under a title. PrintDgv shows a print dialog and continues only if the
 * user confirms. On confirmation it configures the shared PrintDocument and builds a
 * DataGridViewPrinter, then starts the job. The PrintPage handler, wired once in the constructor,
 * draws each page through that printer until it stops asking for more pages.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace MaxTool.Print
{
    public class print
    {
        DataGridViewPrinter MyDataGridViewPrinter;
        PrintDocument MyPrintDocument;

      
        public print()
        {
            MyPrintDocument = new PrintDocument();
            // Subscribed once here, so the same handler serves every later print job of this
            // instance.
            MyPrintDocument.PrintPage += new PrintPageEventHandler(MyPrintDocument_PrintPage);
        }

        public void PrintDgv(string dgvTitel, DataGridView dgv)
        {
            if (SetupThePrinting(dgvTitel, dgv))
                MyPrintDocument.Print();
        }

        bool SetupThePrinting(string dgvTitel, DataGridView dgv)
        {
            PrintDialog MyPrintDialog = new PrintDialog();
            MyPrintDialog.AllowCurrentPage = false;
            MyPrintDialog.AllowPrintToFile = false;
            MyPrintDialog.AllowSelection = false;
            MyPrintDialog.AllowSomePages = false;
            MyPrintDialog.PrintToFile = false;
            MyPrintDialog.ShowHelp = false;
            MyPrintDialog.ShowNetwork = false;
            MyPrintDialog.UseEXDialog = true;

            if (MyPrintDialog.ShowDialog() != DialogResult.OK)
                return false;

            MyPrintDocument.DocumentName = "Configuratie";
            MyPrintDocument.PrinterSettings = MyPrintDialog.PrinterSettings;
            MyPrintDocument.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            // Margins are in hundredths of an inch, so 40 gives 0.4 inch on every side.
            MyPrintDocument.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);

            // The PrintPage handler reads this field, so it must be assigned before Print is
            // called.
            MyDataGridViewPrinter = new DataGridViewPrinter(dgv, MyPrintDocument, true, true, dgvTitel, new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);

            return true;
        }

        void MyPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // A true result sets HasMorePages, so PrintDocument raises PrintPage again for the
            // next page; otherwise the job ends after this page.
            bool more = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
            if (more == true)
                e.HasMorePages = true;
        }

    }
}
