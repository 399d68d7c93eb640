/*
 * Builds a one-page PDF with BtsPdf, holding a one-column title table and a 15-column data row,
 * then reopens it with PdfReader to check the page count, the Title and the text. FontDataSize is
 * set before Init, and Close must come before the file is read.
 */
using System.Text;
using BTSDALib.Export;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace BTSDALib.Tests
{
    public class BtsPdfTests
    {
        /// <summary>
        /// A title row and a 15-column row whose cells span 1 + 4 + 10 columns, as the calibration
        /// report writes them, read back from the file.
        /// </summary>
        [Fact]
        public void TablesAreWrittenAsRowsOfTheDocument()
        {
            string path = TestFiles.NewPath(".pdf");
            BtsPdf pdf = new BtsPdf();
            pdf.FontDataSize = 7;
            pdf.Init(path, "BTS 1.0");
            PdfPTable title = pdf.NewFullPdfPTable(1);
            pdf.AddPdfSingleCell("Base info", title, pdf.FontTitleBold);
            pdf.AddRow(title);
            PdfPTable row = pdf.NewFullPdfPTable(15);
            pdf.AddPdfSingleCell("Dev 1", row, pdf.FontData, Element.ALIGN_LEFT);
            pdf.AddPdfSingleCell("GUID 00AA", row, pdf.FontData, colspan: 4);
            // The spans 1 + 4 + 10 fill all 15 columns, so iText lays this row out as a complete
            // row.
            pdf.AddPdfSingleCell("rest", row, pdf.FontData, colspan: 10);
            pdf.AddRow(row);
            pdf.Close();

            PdfReader reader = new PdfReader(path);
            Assert.Equal(1, reader.NumberOfPages);
            Assert.Equal("BTS 1.0", reader.Info["Title"]);
            // Text drawn on the page sits in the page's content stream as literal strings in
            // parentheses, which is what the checks below match.
            string content = Encoding.ASCII.GetString(reader.GetPageContent(1));
            Assert.Contains("(Base info)", content);
            Assert.Contains("(GUID 00AA)", content);
            reader.Close();
        }
    }
}
