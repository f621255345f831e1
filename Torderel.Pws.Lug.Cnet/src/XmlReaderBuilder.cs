/*
 * Builds XmlReader instances and settings with DTD processing prohibited and no XmlResolver. A
 * DOCTYPE in the input then makes reading fail, and no external resource is loaded. Overloads
 * without settings create new ones per call. Overloads that take settings overwrite just these two
 * properties on the caller's object and keep the rest. Each overload passes its arguments on to
 * the matching XmlReader.Create overload.
 */
using System.IO;
using System.Xml;

namespace Torderel.Pws.Lug.Cnet
{
    /// <summary>
    /// Diese Klasse sorgt daf?r, dass ein XmlReader wie gew?nscht konfiguriert wird (bez?glich Eigenschaften XmlResolver/DtdProcessing).
    /// </summary>
    public static class XmlReaderBuilder
    {
        #region public

        /// <summary>
        /// Initialisiert die Eigenschaften XmlResolver/DtdProcessing des ?bergebenen <see cref="XmlReaderSettings"/>.
        /// </summary>
        public static void InitializeWithSafeValues(this XmlReaderSettings settings)
        {
            // Null settings are skipped silently; the overloads that take settings then pass the
            // null on to XmlReader.Create unchanged.
            if (settings == null)
            {
                return;
            }

            // With Prohibit, reading a document that contains a DTD raises an XmlException.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            // Without a resolver, no external entities, DTDs or other URIs are loaded.
            settings.XmlResolver = null;
        }

        /// <summary>
        /// Build an <see cref="XmlReaderSettings"/> to initialize an <see cref="XmlReader"/>. The XmlResolver and the DTD-Processing is initialized to secure values.
        /// </summary>
        public static XmlReaderSettings CreateXmlReaderSettings()
        {
            // A new object on every call, so readers never share settings and a caller may change
            // the result freely.
            var settings = new XmlReaderSettings();

            settings.InitializeWithSafeValues();

            return settings;
        }

        /// <summary>
        /// Build an <see cref="XmlReader"/>. The XmlResolver and the DTD-Processing is initialized to secure values.
        /// </summary>
        public static XmlReader CreateXmlReader(Stream input)
        {
            // CloseInput keeps its default of false, so the caller still owns the stream and must
            // dispose it after the reader.
            return XmlReader.Create(input, CreateXmlReaderSettings());
        }

        /// <summary>
        /// Build an <see cref="XmlReader"/>. The XmlResolver and the DTD-Processing is initialized to secure values.
        /// </summary>
        public static XmlReader CreateXmlReader(Stream input, XmlParserContext context)
        {
            // The context supplies namespace and encoding details for a fragment; the reader
            // settings stay as CreateXmlReaderSettings makes them.
            return XmlReader.Create(input, CreateXmlReaderSettings(), context);
        }

        /// <summary>
        /// Build an <see cref="XmlReader"/>. The XmlResolver and the DTD-Processing is initialized to secure values.
        /// </summary>
        public static XmlReader CreateXmlReader(TextReader input)
        {
            return XmlReader.Create(input, CreateXmlReaderSettings());
        }

        /// <summary>
        /// Build an <see cref="XmlReader"/>. The XmlResolver and the DTD-Processing is initialized to secure values.
        /// </summary>
        public static XmlReader CreateXmlReader(TextReader input, XmlParserContext context)
        {
            return XmlReader.Create(input, CreateXmlReaderSettings(), context);
        }

        /// <summary>
        /// Build an <see cref="XmlReader"/>. The XmlResolver and the DTD-Processing is initialized to secure values.
        /// </summary>
        public static XmlReader CreateXmlReader(string input)
        {
            // The string is a URI or file path to read from, not XML text; to parse text, use the
            // TextReader overload with a StringReader.
            return XmlReader.Create(input, CreateXmlReaderSettings());
        }

        /// <summary>
        /// Build an <see cref="XmlReader"/>. The XmlResolver and the DTD-Processing is initialized to secure values.
        /// </summary>
        public static XmlReader CreateXmlReader(string input, XmlParserContext context)
        {
            return XmlReader.Create(input, CreateXmlReaderSettings(), context);
        }

        /// <summary>
        /// Build an <see cref="XmlReader"/>. The XmlResolver and the DTD-Processing is initialized to secure values.
        /// </summary>
        public static XmlReader CreateXmlReader(Stream input, XmlReaderSettings settings)
        {
            // The caller's settings object is changed in place and stays changed afterwards; other
            // properties, such as validation flags, are kept.
            settings.InitializeWithSafeValues();

            return XmlReader.Create(input, settings);
        }

        /// <summary>
        /// Build an <see cref="XmlReader"/>. The XmlResolver and the DTD-Processing is initialized to secure values.
        /// </summary>
        public static XmlReader CreateXmlReader(Stream input, XmlReaderSettings settings, XmlParserContext context)
        {
            settings.InitializeWithSafeValues();

            return XmlReader.Create(input, settings, context);
        }

        /// <summary>
        /// Build an <see cref="XmlReader"/>. The XmlResolver and the DTD-Processing is initialized to secure values.
        /// </summary>
        public static XmlReader CreateXmlReader(TextReader input, XmlReaderSettings settings)
        {
            settings.InitializeWithSafeValues();

            return XmlReader.Create(input, settings);
        }

        /// <summary>
        /// Build an <see cref="XmlReader"/>. The XmlResolver and the DTD-Processing is initialized to secure values.
        /// </summary>
        public static XmlReader CreateXmlReader(TextReader input, XmlReaderSettings settings, XmlParserContext context)
        {
            settings.InitializeWithSafeValues();

            return XmlReader.Create(input, settings, context);
        }

        /// <summary>
        /// Build an <see cref="XmlReader"/>. The XmlResolver and the DTD-Processing is initialized to secure values.
        /// </summary>
        public static XmlReader CreateXmlReader(TextReader input, XmlReaderSettings settings, string baseUri)
        {
            settings.InitializeWithSafeValues();

            // baseUri only sets the reader's BaseURI; with the resolver null, nothing is fetched
            // relative to it.
            return XmlReader.Create(input, settings, baseUri);
        }

        /// <summary>
        /// Build an <see cref="XmlReader"/>. The XmlResolver and the DTD-Processing is initialized to secure values.
        /// </summary>
        public static XmlReader CreateXmlReader(XmlReader input, XmlReaderSettings settings)
        {
            // The settings apply to the wrapping reader that Create returns; the input reader
            // keeps the settings it was built with.
            settings.InitializeWithSafeValues();

            return XmlReader.Create(input, settings);
        }

        #endregion
    }
}
