// Stand-in for Microsoft Excel and its interop assembly, which cannot run on this machine.
// Excel is a host program: this keeps only what Commander calls (Application, Workbooks.Add,
// Workbook.Worksheets[1], Worksheet.Cells[row, column] with a value and a NumberFormat), holds
// the written cells in memory and prints each written cell on standard output, as the visible
// sheet would show it.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        private readonly List<Workbook> books = new List<Workbook>();

        public Workbook Add()
        {
            var book = new Workbook("Book" + (books.Count + 1));
            books.Add(book);
            return book;
        }
    }

    public class Workbook
    {
        public Workbook(string name)
        {
            Worksheets = new Sheets(name);
        }

        public Sheets Worksheets { get; }
    }

    public class Sheets
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        public Sheets(string bookName)
        {
            sheets.Add(new Worksheet(bookName + "!Sheet1"));
        }

        // Excel counts sheets from 1.
        public Worksheet this[int index] => sheets[index - 1];
    }

    public class Worksheet
    {
        public Worksheet(string name)
        {
            Cells = new Range(name);
        }

        public Range Cells { get; }
    }

    // The sheet's cells. Reading Cells[row, column] gives the cell, whose NumberFormat and Value
    // can be set; assigning to Cells[row, column] sets the cell's value and keeps its format.
    public class Range
    {
        private readonly string sheetName;
        private readonly Dictionary<string, Cell> cells = new Dictionary<string, Cell>();

        public Range(string sheetName)
        {
            this.sheetName = sheetName;
        }

        public dynamic this[int row, int column]
        {
            get
            {
                string address = Address(row, column);
                Cell cell;
                if (!cells.TryGetValue(address, out cell))
                {
                    cell = new Cell();
                    cells[address] = cell;
                }
                return cell;
            }
            set
            {
                Cell cell = this[row, column];
                cell.Value = value;
                Console.WriteLine(sheetName + " " + Address(row, column) + ": " + cell.Text);
            }
        }

        // A1-style address: column 1 is A, 27 is AA.
        private static string Address(int row, int column)
        {
            if (row < 1 || column < 1)
                throw new ArgumentOutOfRangeException("row, column", "Excel has no row or column " + Math.Min(row, column));
            string letters = "";
            for (int c = column; c > 0; c = (c - 1) / 26)
                letters = (char)('A' + (c - 1) % 26) + letters;
            return letters + row;
        }
    }

    public class Cell
    {
        public object NumberFormat { get; set; } = "General";
        public object Value { get; set; }

        // What the cell shows: a text cell ("@") shows what was written; a general cell shows
        // text that reads as a number as that number.
        public string Text
        {
            get
            {
                string s = Convert.ToString(Value);
                double d;
                if ((NumberFormat as string) != "@" && double.TryParse(s, System.Globalization.NumberStyles.Float,
                    System.Globalization.CultureInfo.InvariantCulture, out d))
                    return d.ToString(System.Globalization.CultureInfo.InvariantCulture);
                return s;
            }
        }
    }
}
