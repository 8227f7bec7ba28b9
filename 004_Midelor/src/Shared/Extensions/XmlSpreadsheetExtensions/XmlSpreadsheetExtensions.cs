/*
 * Reads and writes DataSets as SpreadsheetML XML. Each Worksheet maps to a DataTable named by its
 * ss:Name attribute, its first Row gives the column names and the later Rows give the data. Import
 * moves one XmlReader forward through ReadDataTable, ReadHeaders and ReadData. Each reads up to
 * its own end tag, so its caller continues from there. Export writes the same layout: a header row
 * of String cells, then one row per DataRow, with a cell Type chosen from the column's .NET type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using Midelor.Shared.Extensions;

namespace Midelor.Shared.Extensions.XmlSpreadsheetExtensions
{
    public static class XmlSpreadsheetExtensions
    {
        const string ssns = "urn:schemas-microsoft-com:office:spreadsheet";

        // Import
        public static void ImportFromXmlSpreadsheet(this DataSet ds, string filename)
        {
            // The file is read through a single forward-only reader and closed once import
            // returns.
            XmlReader reader = XmlReader.Create(filename);
            ds.ImportFromXmlSpreadsheet(reader);
            reader.Close();
        }

        public static void ImportFromXmlSpreadsheet(this DataSet ds, XmlReader xr)
        {
            while (xr.Read())
            {
                // The Workbook end tag is matched by name alone, without a namespace check, and
                // stops reading.
                if (xr.Name == "Workbook" && xr.NodeType == XmlNodeType.EndElement)
                    break;
                else
                {
                    if (xr.Name == "Workbook" && xr.NamespaceURI == ssns && xr.NodeType == XmlNodeType.Element)
                        ds.Clear();
                    else if (xr.LocalName == "Worksheet" && xr.NamespaceURI == ssns && xr.NodeType == XmlNodeType.Element)
                    {
                        DataTable dt = ReadDataTable(xr);
                        ds.Tables.Add(dt);
                    }
                }
            }
        }

        private static DataTable ReadDataTable(XmlReader xr)
        {
            // -1 means the header row is still to come, 0 that headers are read but no data, and 1
            // that column types are already set.
            int rowCount = -1;
            DataTable dt = new DataTable();

            if (xr.NodeType == XmlNodeType.Element)
            {
                // The Name attribute must be in the spreadsheet namespace (ss:Name); an unprefixed
                // Name is not found.
                string tableName = xr.GetAttribute("Name", ssns);
                if (tableName.IsNullOrEmpty())
                    throw new XmlException("Worksheet is missing the 'Name' attribute");
                dt.TableName = tableName;
            }

            while (xr.Read() && !(xr.LocalName == "Worksheet" && xr.NodeType == XmlNodeType.EndElement))
            {
                if (xr.LocalName == "Row" && xr.NamespaceURI == ssns && xr.NodeType == XmlNodeType.Element)
                {
                    if (rowCount < 0)
                    {
                        ReadHeaders(ref dt, xr);
                        rowCount++;
                    }
                    else
                    {
                        object[] rData = ReadData(xr);

                        if (rowCount == 0)
                        {
                            // Column types come from the first data row: a Number cell makes its
                            // column double, and a DBNull cell leaves it as string. Later rows
                            // must convert to these types when added.
                            for (int i = 0; i < rData.Length; i++)
                                if (rData[i] != DBNull.Value)
                                    dt.Columns[i].DataType = rData[i].GetType();
                            rowCount++;
                        }

                        dt.Rows.Add(rData);
                    }
                }
            }

            return dt;
        }

        private static void ReadHeaders(ref DataTable dt, XmlReader xr)
        {
            while (xr.Read() && !(xr.LocalName == "Row" && xr.NodeType == XmlNodeType.EndElement))
            {
                if (xr.LocalName == "Data" && xr.NamespaceURI == ssns && xr.NodeType == XmlNodeType.Element)
                {
                    // ReadElementContentAsString moves past the Data element, so the next Read
                    // continues after it. Columns added by name alone have the string type.
                    string columnName = xr.ReadElementContentAsString();
                    dt.Columns.Add(columnName);
                }
            }
        }

        private static object[] ReadData(XmlReader xr)
        {
            List<object> dataList = new List<object>();
            while (xr.Read() && !(xr.LocalName == "Row" && xr.NodeType == XmlNodeType.EndElement))
            {
                if (xr.LocalName == "Data" && xr.NamespaceURI == ssns && xr.NodeType == XmlNodeType.Element)
                {
                    object dataValue = null;
                    // The Type attribute must be read before the content read moves the reader off
                    // the element.
                    string dataType = xr.GetAttribute("Type", ssns);
                    string value = xr.ReadElementContentAsString();

                    if (dataType == "Number")
                        dataValue = value.Length == 0 ? (object)DBNull.Value : double.Parse(value);
                    else if (dataType == "DateTime")
                        dataValue = DateTime.Parse(value);
                    else if (dataType == "Boolean")
                        dataValue = bool.Parse(value);
                    else if (dataType == "String")
                        dataValue = value;
                    else
                        throw new Exception("The data type '" + dataType + "' is not recognized");

                    dataList.Add(dataValue);
                }
            }

            return dataList.ToArray();
        }

        // Export
        public static void ExportToXmlSpreadsheet(this DataSet ds, string filename)
        {
            // CreateXml has already written the XML declaration, so the workbook element becomes
            // the document root.
            using (XmlWriter xw = CreateXml(filename))
            {
                ds.ExportToXmlSpreadsheet(xw);
                xw.Close();
            }
        }

        public static void ExportToXmlSpreadsheet(this DataSet ds, XmlWriter xw)
        {
            xw.WriteStartElement("Workbook", ssns);
            // Declares the ss prefix on the root, so the Name and Type attributes written later
            // use it.
            xw.WriteAttributeString(@"xmlns", @"ss", null, ssns);
            foreach (DataTable dt in ds.Tables)
                dt.ExportToXmlSpreadsheet(xw);
            xw.WriteEndElement();
        }

        static void ExportToXmlSpreadsheet(this DataTable dt, XmlWriter xw)
        {
            xw.WriteStartElement("Worksheet", ssns);
            xw.WriteAttributeString("Name", ssns, dt.TableName);
            xw.WriteStartElement("Table", ssns);
            // The header row comes first, which is what ReadDataTable expects when it reads the
            // sheet back.
            WriteColumnNames(dt, xw);
            foreach (DataRow r in dt.Rows)
                WriteDataRow(r, xw);
            xw.WriteEndElement();
            xw.WriteEndElement();
        }

        static XmlWriter CreateXml(string filename)
        {
            XmlWriterSettings xrSettings = new XmlWriterSettings();
            // Indentation only affects readability; import skips the whitespace nodes it adds.
            xrSettings.Indent = true;

            XmlWriter xw = XmlWriter.Create(filename, xrSettings);
            xw.WriteStartDocument();

            return xw;

        }

        private static void WriteColumnNames(DataTable dt, XmlWriter xw)
        {
            xw.WriteStartElement("Row", ssns);
            foreach (DataColumn dc in dt.Columns)
            {
                xw.WriteStartElement("Cell", ssns);
                xw.WriteStartElement("Data", ssns);
                xw.WriteAttributeString("Type", ssns, "String");
                xw.WriteValue(dc.ColumnName);
                xw.WriteEndElement();
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
        }

        private static void WriteDataRow(DataRow r, XmlWriter xw)
        {
            xw.WriteStartElement("Row", ssns);
            foreach (DataColumn dc in r.Table.Columns)
            {
                xw.WriteStartElement("Cell", ssns);
                xw.WriteStartElement("Data", ssns);
                string type = "String";
                // Numeric types map to Number, DateTime to DateTime, bool to Boolean, and every
                // other type to String.
                if (dc.DataType == typeof(int) || dc.DataType == typeof(short) || dc.DataType == typeof(long) || 
                    dc.DataType == typeof(float) || dc.DataType == typeof(float) || dc.DataType == typeof(double) || 
                    dc.DataType == typeof(decimal))
                    type = "Number";
                else if (dc.DataType == typeof(DateTime))
                    type = "DateTime";
                else if (dc.DataType == typeof(bool))
                    type = "Boolean";
                xw.WriteAttributeString("Type", ssns, type);
                // Cell text is the value's ToString, so a null double writes an empty Number cell,
                // which import reads back as DBNull.
                xw.WriteValue(r[dc].ToString());
                xw.WriteEndElement();
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
        }
    }
}
