// Part of the Excel stand-in (see WorkbookData.cs): the cell formatting that Excel's Range.Font,
// alignment, orientation and prefix report. ExcelDataReader reads values only, so for .xlsx files
// the formats are read here from the workbook's own parts (styles.xml and each sheet's cell
// style numbers). Cells of other files, and cells without a style, have Excel's standard format.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace Excel
{
    internal class CellFormat
    {
        public static readonly CellFormat Standard = new CellFormat();

        public string FontName = "Calibri";
        public double Size = 11;
        public bool Bold, Italic, Superscript, Subscript;
        /// <summary>OLE colour: red in the low byte, blue in the high byte.</summary>
        public int Color = 0;
        public XlHAlign HorizontalAlignment = XlHAlign.xlHAlignGeneral;
        public XlVAlign VerticalAlignment = XlVAlign.xlVAlignBottom;
        public int Orientation = 0;
        public string PrefixCharacter = "";
    }

    internal static class XlsxFormats
    {
        private const string Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private const string Rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        /// <summary>Fills SheetData.Formats of each sheet (matched by name) of an .xlsx file.</summary>
        public static void Read(string file, List<SheetData> sheets)
        {
            using (ZipArchive zip = ZipFile.OpenRead(file))
            {
                List<CellFormat> styles = Read_Styles(Load(zip, "xl/styles.xml"));
                XmlDocument book = Load(zip, "xl/workbook.xml");
                XmlDocument rels = Load(zip, "xl/_rels/workbook.xml.rels");
                if (styles == null || book == null || rels == null) return;

                var ns = Namespaces(book);
                foreach (XmlElement entry in book.SelectNodes("//m:sheets/m:sheet", ns))
                {
                    SheetData sheet = sheets.Find(s => s.Name == entry.GetAttribute("name"));
                    string id = entry.GetAttribute("id", Rel);
                    var target = (XmlElement)rels.SelectSingleNode(String.Format("//*[@Id='{0}']", id));
                    if (sheet == null || target == null) continue;
                    string path = target.GetAttribute("Target");
                    path = path.StartsWith("/") ? path.Substring(1) : "xl/" + path;
                    XmlDocument data = Load(zip, path);
                    if (data == null) continue;

                    // Only cells with their own style number get a format here, so a cell that
                    // takes its style from its row or column keeps the standard format in this
                    // stub, unlike Excel, which reports the row's or column's format.
                    foreach (XmlElement cell in data.SelectNodes("//m:sheetData/m:row/m:c[@s]", Namespaces(data)))
                    {
                        int style = int.Parse(cell.GetAttribute("s"));
                        int row, col;
                        if (style < styles.Count && Parse_Reference(cell.GetAttribute("r"), out row, out col))
                            sheet.Formats[SheetData.Key(row, col)] = styles[style];
                    }
                }
            }
        }

        private static List<CellFormat> Read_Styles(XmlDocument doc)
        {
            if (doc == null) return null;
            var ns = Namespaces(doc);
            var fonts = new List<XmlElement>();
            foreach (XmlElement font in doc.SelectNodes("//m:fonts/m:font", ns)) fonts.Add(font);

            var styles = new List<CellFormat>();
            foreach (XmlElement xf in doc.SelectNodes("//m:cellXfs/m:xf", ns))
            {
                var format = new CellFormat();
                int font_id = xf.HasAttribute("fontId") ? int.Parse(xf.GetAttribute("fontId")) : 0;
                if (font_id < fonts.Count)
                {
                    XmlElement font = fonts[font_id];
                    format.FontName = Value(font, "m:name", ns) ?? format.FontName;
                    string size = Value(font, "m:sz", ns);
                    if (size != null) format.Size = double.Parse(size, System.Globalization.CultureInfo.InvariantCulture);
                    format.Bold = font.SelectSingleNode("m:b", ns) != null && Value(font, "m:b", ns) != "0";
                    format.Italic = font.SelectSingleNode("m:i", ns) != null && Value(font, "m:i", ns) != "0";
                    format.Superscript = Value(font, "m:vertAlign", ns) == "superscript";
                    format.Subscript = Value(font, "m:vertAlign", ns) == "subscript";
                    // Only a colour given as rgb is read; a theme or indexed font colour leaves
                    // Color at 0 (black) in this stub, whereas Excel reports the colour the cell
                    // shows.
                    var color = (XmlElement)font.SelectSingleNode("m:color[@rgb]", ns);
                    if (color != null)
                    {
                        int argb = Convert.ToInt32(color.GetAttribute("rgb"), 16);
                        format.Color = ((argb >> 16) & 0xFF) | (argb & 0xFF00) | ((argb & 0xFF) << 16);
                    }
                }
                var align = (XmlElement)xf.SelectSingleNode("m:alignment", ns);
                if (align != null)
                {
                    string h = align.GetAttribute("horizontal"), v = align.GetAttribute("vertical");
                    // Only center and right are mapped, so left, justify, fill and other
                    // horizontal alignments read as General in this stub, unlike Excel, which
                    // reports each one; vertically, only center and top are told apart from
                    // bottom.
                    if (h == "center") format.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    else if (h == "right") format.HorizontalAlignment = XlHAlign.xlHAlignRight;
                    if (v == "center") format.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    else if (v == "top") format.VerticalAlignment = XlVAlign.xlVAlignTop;

                    // 0..90 turns the text up by that many degrees, 91..180 down by (value - 90),
                    // 255 stacks the letters.
                    int rotation = align.HasAttribute("textRotation") ? int.Parse(align.GetAttribute("textRotation")) : 0;
                    if (rotation == 90) format.Orientation = (int)XlOrientation.xlUpward;
                    else if (rotation == 180) format.Orientation = (int)XlOrientation.xlDownward;
                    else if (rotation == 255) format.Orientation = (int)XlOrientation.xlVertical;
                    else format.Orientation = (rotation > 90) ? 90 - rotation : rotation;
                }
                if (xf.GetAttribute("quotePrefix") == "1") format.PrefixCharacter = "'";
                styles.Add(format);
            }
            return styles;
        }

        private static bool Parse_Reference(string reference, out int row, out int col)
        {
            row = 0;
            col = 0;
            foreach (char ch in reference)
            {
                if (ch >= 'A' && ch <= 'Z') col = col * 26 + (ch - 'A' + 1);
                else if (ch >= '0' && ch <= '9') row = row * 10 + (ch - '0');
            }
            return row > 0 && col > 0;
        }

        private static string Value(XmlElement parent, string child, XmlNamespaceManager ns)
        {
            var node = (XmlElement)parent.SelectSingleNode(child, ns);
            return (node == null || !node.HasAttribute("val")) ? null : node.GetAttribute("val");
        }

        private static XmlDocument Load(ZipArchive zip, string name)
        {
            ZipArchiveEntry entry = zip.GetEntry(name);
            if (entry == null) return null;
            var doc = new XmlDocument();
            using (Stream s = entry.Open()) doc.Load(s);
            return doc;
        }

        private static XmlNamespaceManager Namespaces(XmlDocument doc)
        {
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("m", Main);
            return ns;
        }
    }
}
