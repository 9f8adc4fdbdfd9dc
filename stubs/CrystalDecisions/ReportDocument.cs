// Stand-in for SAP Crystal Reports, a renderer that can't be had here. It keeps what the
// program hands a report (its tables, its subreports' tables and its formula values) and
// ExportToDisk writes them as plain text into the named file; the viewer shows that text.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType { NoFormat, CrystalReport, RichText, WordForWindows, Excel, PortableDocFormat, HTML32, HTML40, ExcelRecord, Text, CharacterSeparatedValues, TabSeperatedText, EditableRTF, Xml, RPTR, ExcelWorkbook }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        private readonly List<object> sources = new List<object>();

        public ReportDocument()
        {
            Subreports = new Subreports();
            DataDefinition = new DataDefinition();
            Name = GetType().Name;
        }

        public string Name { get; set; }
        public Subreports Subreports { get; private set; }
        public DataDefinition DataDefinition { get; private set; }

        public void SetDataSource(object source)
        {
            sources.Add(source);
        }

        /// <summary>Writes the report as text into the file, making its folder when missing.</summary>
        public void ExportToDisk(ExportFormatType format, string fileName)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            File.WriteAllText(fileName, ToText());
        }

        public string ToText()
        {
            StringBuilder b = new StringBuilder();
            b.AppendLine("Report " + Name);
            Write(b);
            for (int i = 0; i < Subreports.Count; i++)
            {
                b.AppendLine("Subreport " + i + " " + Subreports[i].Name);
                Subreports[i].Write(b);
            }
            foreach (KeyValuePair<string, FormulaFieldDefinition> f in DataDefinition.FormulaFields.All)
                b.AppendLine("Formula " + f.Key + " = " + f.Value.Text);
            return b.ToString();
        }

        private void Write(StringBuilder b)
        {
            foreach (object source in sources)
            {
                DataSet ds = source as DataSet;
                if (ds != null)
                    foreach (DataTable t in ds.Tables) Write(b, t);
                else if (source is DataTable)
                    Write(b, (DataTable)source);
            }
        }

        private static void Write(StringBuilder b, DataTable t)
        {
            b.AppendLine("  Table " + t.TableName);
            foreach (DataRow r in t.Rows)
            {
                b.Append("   ");
                foreach (DataColumn c in t.Columns)
                    b.Append(" " + c.ColumnName + "=" + (r[c] is byte[] ? "(image)" : r[c].ToString().Replace("\n", " ")) + ";");
                b.AppendLine();
            }
        }
    }

    public class Subreports
    {
        private readonly List<ReportDocument> list = new List<ReportDocument>();

        public int Count { get { return list.Count; } }

        public ReportDocument this[int index]
        {
            get
            {
                while (list.Count <= index)
                    list.Add(new ReportDocument { Name = "Subreport" + list.Count });
                return list[index];
            }
        }
    }

    public class DataDefinition
    {
        public DataDefinition()
        {
            FormulaFields = new FormulaFieldDefinitions();
        }

        public FormulaFieldDefinitions FormulaFields { get; private set; }
    }

    public class FormulaFieldDefinitions
    {
        internal readonly SortedDictionary<string, FormulaFieldDefinition> All = new SortedDictionary<string, FormulaFieldDefinition>();

        public FormulaFieldDefinition this[string name]
        {
            get
            {
                if (!All.ContainsKey(name)) All[name] = new FormulaFieldDefinition();
                return All[name];
            }
        }
    }

    public class FormulaFieldDefinition
    {
        public string Text { get; set; }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : TextBox
    {
        private object source;

        public CrystalReportViewer()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
            Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
        }

        public object ReportSource
        {
            get { return source; }
            set
            {
                source = value;
                CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = value as CrystalDecisions.CrystalReports.Engine.ReportDocument;
                // The report appears as the plain text of ToText in a read-only text box, unlike
                // the Crystal Reports viewer, which renders the report's layout.
                Text = rpt == null ? "" : rpt.ToText().Replace("\n", "\r\n");
            }
        }
    }
}
