// A stand-in for Microsoft Excel, which cannot run here. It holds only the members Tez calls and
// shows what is written: every cell assignment prints one line on standard output, tab-separated:
// sheet number, row, column, value.
using System;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform
    {
        xlWindows
    }

    public class Application
    {
        public bool Visible;
        public Workbooks Workbooks = new Workbooks();
    }

    public class Workbooks
    {
        /// <summary>
        /// No file is read: the workbook starts empty and its cells go to standard output.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        public Sheets Worksheets = new Sheets();
    }

    public class Sheets
    {
        public object get_Item(object Index)
        {
            return new Worksheet((int)Index);
        }
    }

    public class Worksheet
    {
        public Range Cells;

        public Worksheet(int index)
        {
            Cells = new Range(index);
        }
    }

    public class Range
    {
        private int sheet;

        public Range(int sheet)
        {
            this.sheet = sheet;
        }

        public object this[object row, object column]
        {
            set { Console.WriteLine(sheet + "\t" + row + "\t" + column + "\t" + value); }
        }
    }
}
