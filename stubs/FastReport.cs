// Stand-in for the FastReport library, which is not served here. It is written from the
// project's callers and does not rebuild a report engine: a Report keeps its .frx layout as
// text, the parameters and the tables the code hands it, and renders them as plain text.
// Show() previews that text, Print() writes it to printed/<printer>-<time>-<n>.txt beside the
// exe (these machines have no printers), and PDFExport writes it to a stream as UTF-8.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace FastReport
{
    /// <summary>Base of the report objects.</summary>
    public class Base
    {
        /// <summary>Releases what the object holds. Report overrides it.</summary>
        public virtual void Delete()
        {
        }
    }

    /// <summary>A band of the page; it keeps its own XML text from the .frx.</summary>
    public abstract class BandBase : Base
    {
        internal BandBase(string xml)
        {
            Xml = xml;
        }

        internal string Xml { get; }

        /// <summary>The Text attributes of the band and its objects, in document order.</summary>
        internal IEnumerable<string> Texts()
        {
            return XElement.Parse(Xml).DescendantsAndSelf()
                .Select(e => (string)e.Attribute("Text"))
                .Where(t => !string.IsNullOrEmpty(t));
        }
    }

    public class ReportTitleBand : BandBase
    {
        internal ReportTitleBand(string xml) : base(xml)
        {
        }
    }

    public class PageFooterBand : BandBase
    {
        internal PageFooterBand(string xml) : base(xml)
        {
        }
    }

    /// <summary>The report's one page, holding the title and footer bands the code swaps.</summary>
    public class ReportPage : Base
    {
        internal ReportPage()
        {
        }

        public ReportTitleBand ReportTitle { get; set; }

        public PageFooterBand PageFooter { get; set; }
    }

    /// <summary>The page and its bands.</summary>
    public class ObjectCollection : IEnumerable<Base>
    {
        private readonly List<Base> items;

        internal ObjectCollection(IEnumerable<Base> items)
        {
            this.items = items.ToList();
        }

        public IEnumerator<Base> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class PrintSettings
    {
        /// <summary>Kept as set; the stand-in never shows a print dialog.</summary>
        public bool ShowDialog { get; set; } = true;

        /// <summary>Printer name; empty means the printer "default".</summary>
        public string Printer { get; set; } = "";
    }

    public class Report : Base, IDisposable
    {
        private static int printCount;

        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        private readonly List<KeyValuePair<string, DataTable>> tables = new List<KeyValuePair<string, DataTable>>();
        private string frx = "";
        private ReportPage page = new ReportPage();

        public string FileName { get; set; } = "";

        public PrintSettings PrintSettings { get; } = new PrintSettings();

        /// <summary>The page followed by its title and footer bands, when present.</summary>
        public ObjectCollection AllObjects
        {
            get
            {
                var items = new List<Base> { page };
                if (page.ReportTitle != null)
                    items.Add(page.ReportTitle);
                if (page.PageFooter != null)
                    items.Add(page.PageFooter);
                return new ObjectCollection(items);
            }
        }

        public void Load(string fileName)
        {
            LoadFromString(File.ReadAllText(fileName));
            FileName = fileName;
        }

        /// <summary>
        /// Keeps the layout text and reads the first ReportPage's ReportTitleBand and
        /// PageFooterBand. Text that is not XML is kept as it is, with an empty page.
        /// </summary>
        public void LoadFromString(string text)
        {
            frx = text ?? "";
            page = new ReportPage();
            XElement pageElement = FindPage(Parse(frx));
            if (pageElement == null)
                return;
            XElement title = pageElement.Element("ReportTitleBand");
            if (title != null)
                page.ReportTitle = new ReportTitleBand(title.ToString());
            XElement footer = pageElement.Element("PageFooterBand");
            if (footer != null)
                page.PageFooter = new PageFooterBand(footer.ToString());
        }

        public void Save(string fileName)
        {
            File.WriteAllText(fileName, SaveToString());
            FileName = fileName;
        }

        /// <summary>The layout text, with the page's current title and footer bands in it.</summary>
        public string SaveToString()
        {
            XDocument document = Parse(frx);
            XElement pageElement = FindPage(document);
            if (pageElement == null)
                return frx;
            PutBand(pageElement, "ReportTitleBand", page.ReportTitle, true);
            PutBand(pageElement, "PageFooterBand", page.PageFooter, false);
            string declaration = document.Declaration != null ? document.Declaration + Environment.NewLine : "";
            return declaration + document.ToString();
        }

        public void SetParameterValue(string name, object value)
        {
            parameters[name] = value;
        }

        public void RegisterData(DataTable data, string name)
        {
            tables.RemoveAll(t => t.Key == name);
            tables.Add(new KeyValuePair<string, DataTable>(name, data));
        }

        public bool Prepare()
        {
            return true;
        }

        /// <summary>
        /// The report as plain text: the title band's texts (with [Parameter] replaced by its
        /// value, or by nothing when it was never set), each parameter as "name: value", each
        /// registered table as "[name]", its column names and its rows (tab-separated), then the
        /// page footer band's texts.
        /// </summary>
        public string ToText()
        {
            var text = new StringBuilder();
            AppendBand(text, page.ReportTitle);
            foreach (KeyValuePair<string, object> parameter in parameters)
                text.AppendLine(parameter.Key + ": " + Format(parameter.Value));
            foreach (KeyValuePair<string, DataTable> table in tables)
            {
                text.AppendLine("[" + table.Key + "]");
                if (table.Value == null)
                    continue;
                text.AppendLine(string.Join("\t", table.Value.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in table.Value.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                        text.AppendLine(string.Join("\t", row.ItemArray.Select(Format)));
                }
            }
            AppendBand(text, page.PageFooter);
            return text.ToString();
        }

        /// <summary>Shows the report's text in a modal preview window.</summary>
        public void Show()
        {
            using (var form = new TextWindow("Preview", ToText(), true))
                form.ShowDialog();
        }

        /// <summary>Writes the report's text to printed/&lt;printer&gt;-&lt;time&gt;-&lt;n&gt;.txt beside the exe.</summary>
        public void Print()
        {
            string printer = string.IsNullOrEmpty(PrintSettings.Printer) ? "default" : PrintSettings.Printer;
            foreach (char c in Path.GetInvalidFileNameChars().Concat(@"\/:*?""<>|"))
                printer = printer.Replace(c, '_');
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");
            Directory.CreateDirectory(folder);
            int number = Interlocked.Increment(ref printCount);
            string name = printer + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture)
                + "-" + number.ToString("D4", CultureInfo.InvariantCulture) + ".txt";
            File.WriteAllText(Path.Combine(folder, name), ToText());
        }

        /// <summary>
        /// Shows the layout text in an editable window. Saving there loads the edited text into
        /// this report. Returns true.
        /// </summary>
        public bool Design()
        {
            using (var form = new TextWindow(("Design " + FileName).Trim(), SaveToString(), false))
            {
                if (form.ShowDialog() == DialogResult.OK)
                    LoadFromString(form.EditedText);
            }
            return true;
        }

        public override void Delete()
        {
            parameters.Clear();
            tables.Clear();
        }

        public void Dispose()
        {
            Delete();
        }

        private static XDocument Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            try
            {
                return XDocument.Parse(text);
            }
            catch (XmlException)
            {
                return null;
            }
        }

        private static XElement FindPage(XDocument document)
        {
            return document?.Descendants("ReportPage").FirstOrDefault();
        }

        private static void PutBand(XElement pageElement, string elementName, BandBase band, bool first)
        {
            XElement old = pageElement.Element(elementName);
            XElement replacement = band != null ? XElement.Parse(band.Xml) : null;
            if (old != null && replacement != null)
                old.ReplaceWith(replacement);
            else if (old != null)
                old.Remove();
            else if (replacement != null && first)
                pageElement.AddFirst(replacement);
            else if (replacement != null)
                pageElement.Add(replacement);
        }

        private void AppendBand(StringBuilder text, BandBase band)
        {
            if (band == null)
                return;
            foreach (string line in band.Texts())
                text.AppendLine(Regex.Replace(line, @"\[([^\[\]]+)\]",
                    m => parameters.TryGetValue(m.Groups[1].Value, out object value) ? Format(value) : ""));
        }

        private static string Format(object value)
        {
            if (value == null || value is DBNull)
                return "";
            if (value is IFormattable formattable)
                return formattable.ToString(null, CultureInfo.InvariantCulture);
            return value.ToString();
        }
    }

    /// <summary>A window with the report's text: read-only for Show, editable for Design.</summary>
    internal sealed class TextWindow : Form
    {
        private readonly TextBox textBox;

        public TextWindow(string title, string text, bool readOnly)
        {
            Text = title;
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            textBox = new TextBox
            {
                Name = "TxtReport",
                Multiline = true,
                ReadOnly = readOnly,
                AcceptsReturn = !readOnly,
                AcceptsTab = !readOnly,
                ScrollBars = ScrollBars.Both,
                WordWrap = false,
                Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 10f),
                Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n"),
            };
            Controls.Add(textBox);
            if (!readOnly)
            {
                var save = new Button { Name = "BtnSave", Text = "Save", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                Controls.Add(save);
            }
        }

        public string EditedText => textBox.Text;
    }
}

namespace FastReport.Export
{
    /// <summary>Base of the exports: writes the report's text into the stream as UTF-8.</summary>
    public class ExportBase
    {
        public bool HasMultipleFiles { get; set; }

        public void Export(Report report, Stream stream)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(report.ToText());
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}

namespace FastReport.Export.Pdf
{
    /// <summary>The "PDF" is the report's text in UTF-8; the properties are only kept.</summary>
    public class PDFExport : FastReport.Export.ExportBase
    {
        public string Author { get; set; }

        public string Creator { get; set; }

        public string Producer { get; set; }

        public bool EmbeddingFonts { get; set; }
    }
}
