using System;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace BTSDALib.Export
{
    /// <summary>
    /// The reports' PDF helper (on the served iTextSharp.LGPLv2.Core): an A4 document opened on a
    /// file, filled with tables that span the page width, one table a row of the report, their
    /// cells in the data font or the bold title font. Chinese text needs a font that has it: the
    /// system's SimSun when there is one, else Helvetica.
    /// </summary>
    public class BtsPdf
    {
        private Document _doc;
        private FileStream _stream;
        private PdfWriter _writer;
        private Font _fontData;
        private Font _fontTitleBold;

        /// <summary>Size of the data font in points (set before Init).</summary>
        public float FontDataSize { get; set; } = 9f;

        /// <summary>Size of the bold title font in points (set before Init).</summary>
        public float FontTitleBoldSize { get; set; } = 12f;

        /// <summary>
        /// The open document (null before Init).
        /// </summary>
        public Document Doc
        {
            get { return _doc; }
        }

        public Font FontData
        {
            get { return _fontData; }
        }

        public Font FontTitleBold
        {
            get { return _fontTitleBold; }
        }

        /// <summary>
        /// Opens an A4 document on strPath with the given title and makes the two fonts.
        /// </summary>
        public void Init(string strPath, string strTitle)
        {
            BaseFont baseFont = CreateBaseFont();
            _fontData = new Font(baseFont, FontDataSize, Font.NORMAL);
            _fontTitleBold = new Font(baseFont, FontTitleBoldSize, Font.BOLD);
            _doc = new Document(PageSize.A4, 36f, 36f, 36f, 36f);
            _stream = new FileStream(strPath, FileMode.Create, FileAccess.Write);
            _writer = PdfWriter.GetInstance(_doc, _stream);
            _doc.AddTitle(strTitle ?? string.Empty);
            _doc.AddCreator(strTitle ?? string.Empty);
            _doc.Open();
        }

        private static BaseFont CreateBaseFont()
        {
            string simsun = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "simsun.ttc");
            if (File.Exists(simsun))
            {
                return BaseFont.CreateFont(simsun + ",0", BaseFont.IDENTITY_H, BaseFont.EMBEDDED);
            }
            return BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
        }

        /// <summary>
        /// A table of nColumns equal columns as wide as the page.
        /// </summary>
        public PdfPTable NewFullPdfPTable(int nColumns)
        {
            PdfPTable table = new PdfPTable(Math.Max(1, nColumns));
            table.WidthPercentage = 100f;
            return table;
        }

        /// <summary>
        /// Adds a cell of text to the table, aligned as Element says (centred unless given),
        /// spanning colspan columns.
        /// </summary>
        public void AddPdfSingleCell(string text, PdfPTable table, Font font, int align = Element.ALIGN_CENTER, int colspan = 1)
        {
            PdfPCell cell = new PdfPCell(new Phrase(text ?? string.Empty, font ?? _fontData));
            cell.HorizontalAlignment = align;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            cell.Colspan = Math.Max(1, colspan);
            table.AddCell(cell);
        }

        /// <summary>
        /// Puts the table into the document as the next row of the report.
        /// </summary>
        public void AddRow(PdfPTable table)
        {
            _doc.Add(table);
        }

        /// <summary>
        /// Closes the document and its file.
        /// </summary>
        public void Close()
        {
            if (_doc != null && _doc.IsOpen())
            {
                _doc.Close();
            }
            if (_stream != null)
            {
                _stream.Dispose();
                _stream = null;
            }
        }

        private Font _fontDataRed;

        /// <summary>
        /// The data font in red (cells of a faulty row).
        /// </summary>
        public Font FontDataRed
        {
            get
            {
                if (_fontDataRed == null && _fontData != null)
                {
                    _fontDataRed = new Font(_fontData.BaseFont, FontDataSize, Font.NORMAL, BaseColor.Red);
                }
                return _fontDataRed;
            }
        }
    }
}
