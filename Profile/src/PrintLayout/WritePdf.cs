/*
 * Builds a PDF report with iTextSharp. The constructor prepares an A4 document with 70-point
 * margins. OpenDocument binds the document to a file stream and writes a right-aligned logo and a
 * generated-report line. Derived classes then add elements and tables through the protected
 * helpers, and CloseDocument ends the document and closes the stream. The cell helpers turn
 * strings into styled cells, and FillTable lays out a TableData's flat entry list row by row after
 * checking that it fits the target table. CleanTempDir separately removes old PDF files from the
 * system temp folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;

using iTextSharp.text;
using iTextSharp.text.pdf;
using Color = iTextSharp.text.BaseColor;
using Welrevia.Profile.Resources;
using Welrevia.Utility.Exceptions;

namespace Welrevia.Profile.PrintLayout
{
    public class WritePdf
    {
        const int OFFSET = 10;
        const int DEFAULT_VALUE = 0x00;
        Color pdfFontColor;
        Document outputPdfFile;
        FileStream outputStream;
        string filePath;

        public WritePdf(string fileName)
        {
            pdfFontColor = Color.Black;
            this.filePath = fileName;
            this.outputPdfFile = new Document(PageSize.A4, 70, 70, 70, 70);
        }

        public void OpenDocument()
        {
            try
            {
                // FileMode.Create replaces any existing file at this path, so reopening the same
                // name starts an empty report.
                outputStream = new FileStream(filePath, FileMode.Create);
                // The writer has to be attached before Open, so that content added afterwards is
                // written to outputStream.
                PdfWriter.GetInstance(outputPdfFile, outputStream);
                outputPdfFile.Open();
                this.InitialSetup();
            }
            catch (Exception exc)
            {
                // Any failure while creating the file or writing the header is rethrown with the
                // target path attached.
                throw new WelreviaProfileServiceException(filePath, exc);
            }
        }

        /// <summary>
        /// Runs right after Open, so the logo and the generated-report phrase come before anything
        /// a derived class adds.
        /// </summary>
        private void InitialSetup()
        {
            //Load image into the PDF's memory
            Image ralsatraImage = Image.GetInstance(Images.ralsatra_logo);
            ralsatraImage.ScaleAbsoluteHeight(35);
            ralsatraImage.ScaleAbsoluteWidth(35);
            ralsatraImage.Alignment = Image.ALIGN_RIGHT;
            outputPdfFile.Add(ralsatraImage);

            Chunk chunk = new Chunk(Messages.Report_Generated_Option);
            Phrase phrase = new Phrase(chunk);
            outputPdfFile.Add(phrase);
        }

        protected string GetPdfFileName()
        {
            return filePath;
        }

        private Cell CreateCell(string content, Font font)
        {
            Chunk chunk = new Chunk(content, font);
            return new Cell(chunk);
        }

        /// <summary>
        /// Unlike the overload that takes a font, this one passes content through Convert, so null
        /// becomes empty and true/false text becomes yes/no. Header cells built with an explicit
        /// font skip that mapping.
        /// </summary>
        private Cell CreateCell(string content)
        {
            Chunk chunk = new Chunk(Convert(content));
            chunk.Font.SetStyle(Font.NORMAL);
            chunk.Font.Size = 10;
            chunk.Font.Color = pdfFontColor;
            return new Cell(chunk);
        }

        /// <summary>
        /// The comparisons use the current culture and ignore case, so any casing of the
        /// Report_True text maps to Report_Yes. Other text, including empty strings, is returned
        /// unchanged.
        /// </summary>
        string Convert(string val)
        {
            if (null == val) return string.Empty;
            if (val.Equals(Messages.Report_True, StringComparison.CurrentCultureIgnoreCase)) return Messages.Report_Yes;
            if (val.Equals(Messages.Report_False, StringComparison.CurrentCultureIgnoreCase)) return Messages.Report_No;
            return val;
        }

        /// <summary>
        /// Same styling and conversion as a text cell, only right-aligned so that numbers line up.
        /// </summary>
        private Cell CreateNumericCell(string content)
        {
            Cell cell = CreateCell(content);
            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
            return cell;
        }

        /// <summary>
        /// The colspan comes from the caller. AddHeaderType1 passes the table's column count, so
        /// the blue title bar spans the whole table.
        /// </summary>
        private Cell CreateTableHeaderCellType1(string content, int colSpan)
        {
            Font font = this.GetDefaultFont();
            font.Color = Color.White;
            font.Size = 12;
            font.SetStyle(Font.BOLD);
            Cell cell = CreateCell(content, font);
            cell.Header = true;
            cell.BackgroundColor = new Color(System.Drawing.Color.Blue);
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Colspan = colSpan;
            return cell;
        }

        private Cell CreateTableHeaderCellType2(string content, int colSpan)
        {
            Font font = this.GetDefaultFont();
            font.Size = 11;
            Cell cell = CreateCell(content, font);
            cell.Header = true;
            cell.BackgroundColor = new Color(System.Drawing.Color.DarkGray);
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Colspan = colSpan;
            return cell;
        }

        private Cell CreateColumnHeaderCell(string content)
        {
            Cell cell = CreateCell(content);
            cell.Header = true;
            cell.BackgroundColor = Color.LightGray;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            return cell;
        }

        /// <summary>
        /// Gives the header builders a normal 10-point base font in the report colour, which they
        /// then adjust.
        /// </summary>
        private Font GetDefaultFont()
        {
            Chunk chunk = new Chunk();
            chunk.Font.SetStyle(Font.NORMAL);
            chunk.Font.Size = 10;
            chunk.Font.Color = pdfFontColor;
            return chunk.Font;
        }

        /// <summary>
        /// Requires a successful OpenDocument first, because outputStream is only assigned there.
        /// </summary>
        public void CloseDocument()
        {
            outputPdfFile.Close();
            // The writer of iTextSharp.LGPLv2.Core flushes the stream but does not close it.
            outputStream.Close();
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Must catch general exceptions here.")]
        private void DeleteFile(string fileToDelete)
        {
            // Files that have vanished since the directory listing are skipped.
            if (File.Exists(fileToDelete))
            {
                try
                {
                    DateTime createdTime = File.GetCreationTime(fileToDelete);
                    double s = (DateTime.Now - createdTime).TotalSeconds;
                    // Age is measured from creation time, and only files older than 3600 seconds
                    // are removed. For example, a file created 30 minutes ago is 1800 seconds old
                    // and is kept.
                    if (s > 3600)
                    {
                        File.Delete(fileToDelete);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public void CleanTempDir()
        {
            // This matches every file with the PDF extension in the temp folder, not only those
            // written by this class.
            string[] filePaths = Directory.GetFiles(Path.GetTempPath(), "*" + ProfilePrintLayout.PdfFileExtension);
            foreach (string fileToDelete in filePaths)
                DeleteFile(fileToDelete);
        }

        [CLSCompliant(false)]
        protected void AddHeaderType1(Table table, string content, int row, int column)
        {
            if (null == table) return;
            table.AddCell(CreateTableHeaderCellType1(content, table.Columns), row, column);
        }

        [CLSCompliant(false)]
        protected void AddHeaderType2(Table table, string content, int row, int column)
        {
            if (null == table) return;
            table.AddCell(CreateTableHeaderCellType2(content, table.Columns), row, column);
        }

        [CLSCompliant(false)]
        protected void AddColumnHeader(Table table, string content, int row, int column)
        {
            if (null == table) return;
            table.AddCell(CreateColumnHeaderCell(content), row, column);
        }

        [CLSCompliant(false)]
        protected void AddCell(Table table, string content, int row, int column)
        {
            if (null == table) return;
            table.AddCell(CreateCell(content), row, column);
        }

        [CLSCompliant(false)]
        protected void AddNumericCell(Table table, string content, int row, int column)
        {
            if (null == table) return;
            table.AddCell(CreateNumericCell(content), row, column);
        }

        [CLSCompliant(false)]
        protected void Add(IElement element)
        {
            if (null == element) return;
            outputPdfFile.Add(element);
        }

        [CLSCompliant(false)]
        protected void InsertTable(Table parentTable, Table childTable, int row, int column)
        {
            if (null == parentTable || null == childTable) return;
            // If the cell at row 0, column 0 is a header, it is widened to cover the columns the
            // nested table adds. The target cell is replaced by the child's columns, so a 3-column
            // parent with a 4-column child gives a colspan of (3 - 1) + 4 = 6.
            Cell header = (Cell)parentTable.GetElement(0, 0);
            if (null != header && header.Header)
                header.Colspan = (parentTable.Columns - 1) + childTable.Columns;
            parentTable.InsertTable(childTable, row, column);
        }

        [CLSCompliant(false)]
        protected bool FillTable(Table table, TableData tableData)
        {
            // The checks short-circuit in order. IsEmpty rejects a zero column count before
            // IsValid would divide by it. On any failed check nothing is added and false is
            // returned.
            if (null == table || null == tableData || tableData.IsEmpty || !tableData.IsValid || !tableData.IsCompatible(table))
                return false;

            // The entries form one flat list read row-major. Each time the index reaches a
            // multiple of ColumnCount, a new row is taken from table.NextRow, while columns come
            // from table.NextColumn. With 3 columns and 6 entries, entries 0 to 2 fill one row and
            // entries 3 to 5 fill the next.
            int parentRow = 1;
            for (int i = 0; i < tableData.TableEntries.Count; i++)
            {
                if (i % tableData.ColumnCount == 0)
                    parentRow = table.NextRow;

                // Text entries become ordinary cells, and any other content style becomes a
                // right-aligned numeric cell.
                if (tableData.TableEntries[i].ContentType == ContentStyle.Text)
                    AddCell(table, tableData.TableEntries[i].Content, parentRow, table.NextColumn);
                else
                    AddNumericCell(table, tableData.TableEntries[i].Content, parentRow, table.NextColumn);
            }
            return true;
        }

        [CLSCompliant(false)]
        protected void SetTableProperties(Table table)
        {
            // The table is set to width 100 with no offset. Small spacing and padding keep cells
            // apart, and AutoFillEmptyCells pads any unfilled positions with empty cells.
            table.Width = 100;
            table.Cellspacing = 2;
            table.Cellpadding = 2;
            table.Offset = 0;
            table.AutoFillEmptyCells = true;
        }
    }

    /// <summary>
    /// Holds table content as a flat list of entries plus the column count used to split them into
    /// rows. FillTable only uses it when it is non-empty, divides evenly and matches the target
    /// table.
    /// </summary>
    public class TableData
    {
        int columnCount;
        List<TableEntry> tableEntryList;

        public TableData()
        {
            tableEntryList = new List<TableEntry>();
        }

        public int ColumnCount
        {
            get
            {
                return columnCount;
            }
            set
            {
                columnCount = value;
            }
        }

        public List<TableEntry> TableEntries
        {
            get { return tableEntryList; }
        }

        public bool IsValid
        {
            get
            {
                // Divides by ColumnCount, so reading this when ColumnCount is 0 throws. FillTable
                // avoids that by checking IsEmpty first.
                if (TableEntries.Count % ColumnCount == 0) return true;
                return false;
            }
        }

        public bool IsEmpty
        {
            get
            {
                // Either a zero column count or no entries counts as empty.
                if (ColumnCount == 0 || TableEntries.Count == 0) return true;
                return false;
            }
        }

        public void AddTableEntry(TableEntry tableEntry)
        {
            tableEntryList.Add(tableEntry);
        }

        [CLSCompliant(false)]
        public bool IsCompatible(Table table)
        {
            // Entries are placed one per column, so the table must have exactly ColumnCount
            // columns for the rows to line up.
            if (table.Columns == ColumnCount)
                return true;
            return false;
        }
    }
}
