/*
 * Describes one table column for export: its name, position, size, numeric precision and scale,
 * CLR type and nullability, plus export options such as a fixed length, a preceding length field,
 * a format string and a format provider. It is a plain property bag; nothing here validates the
 * values or keeps them consistent with each other.
 */
using System;
using System.Data;

namespace Torderel.Pws.Lug.Bazi.Data
{
    /// <summary>
    /// Only a few SchemaColumn are needed and are handled as it is defined in DataTable.Column
    /// For a complete set of members see: http://msdn2.microsoft.com/en-us/library/system.data.datacolumn.aspx
    /// </summary>
    public class ColumnDescrBase
    {
        /// <summary>
        /// name of data element on MS server site
        /// </summary>
        public string ColumnName
        {
            get;
            set;
        }

        /// <summary>
        /// ordinal of [SchemaColumn] in the table
        /// </summary>
        public int ColumnOrdinal
        {
            get;
            set;
        }

        /// <summary>
        /// size or length of [SchemaColumn]
        /// </summary>
        public int ColumnSize
        {
            get;
            set;
        }

        /// <summary>
        /// precision of [SchemaColumn] as it is defined in Microsoft SQLServer
        /// </summary>
        public short NumericPrecision
        {
            get;
            set;
        }

        /// <summary>
        /// scale of [SchemaColumn] as it is defined in Microsoft SQLServer
        /// </summary>
        public short NumericScale
        {
            get;
            set;
        }

        /// <summary>
        /// SqlType, i.e. System.Type of [SchemaColumn]
        /// </summary>
        public Type SystemType
        {
            // Not linked to IsNumeric; changing one leaves the other as it was, so both have to be
            // set to match.
            get;
            set;
        }

        /// <summary>
        /// indicates if invalid values are allowed (db_null is allowed)
        /// </summary>
        public bool IsNullable
        {
            get;
            set;
        }

        /// <summary>
        /// numeric column types = byte|short|int|long|float|double|decimal
        /// </summary>
        public bool IsNumeric
        {
            get;
            set;
        }

        public bool SuppressColumn
        {
            get;
            set;
        }

        public bool CsvColSeparator
        {
            get;
            set;
        }

        /// <summary>
        /// only in case of fixed column length Export
        /// </summary>
        public int ExportFixLen
        {
            get;
            set;
        }

        /// <summary>
        /// only in case of sum export with preceding field length
        /// </summary>
        public int ExportWithPrecedingLength
        {
            get;
            set;
        }

        /// <summary>
        /// format of [i]SchemaColumn table entries in case or user defined format
        /// </summary>
        public string Format
        {
            get;
            set;
        }

        /// <summary>
        /// format provider of [SchemaColumn] table entries
        /// </summary>
        public IFormatProvider FormatProvider
        {
            get;
            set;
        }

        public ColumnDescrBase()
        {
            // Only these two start with non-default values: CsvColSeparator starts as true and
            // SystemType as string. The numbers start at 0, Format and FormatProvider at null, and
            // the other flags at false.
            this.CsvColSeparator = true;
            this.SystemType = typeof(string);
        }
    }
}
