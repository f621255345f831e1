/*
 * Stand-in for the COM DMT server of the legacy backup program (interop assembly TORDEREL.Interop.DMTServer):
 * a DMT job (Auftrag) is an XML file that describes the job's category tree:
 *   <DmtAuftrag><Kategorie name internalName info><FreeText>key=value lines</FreeText>
 *     <Datei name path/> ... <Kategorie ...> ... </Kategorie></Kategorie></DmtAuftrag>
 * A file's path is taken from the job file's folder. ReadFromFile reads the job; LockFile keeps the job
 * file open for reading only (others cannot write it) until UnlockFile.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace TORDEREL.Interop.DMTServer
{
    public interface DMTAPPServer
    {
        IDMTAPPAuftrag OpenAuftrag(string fileName);
    }

    public class DMTAPPServerClass : DMTAPPServer
    {
        public IDMTAPPAuftrag OpenAuftrag(string fileName)
        {
            return new DMTAPPAuftragClass(fileName);
        }
    }

    public interface IDMTAPPAuftrag
    {
        void ReadFromFile(int mode);

        void LockFile();

        void UnlockFile();

        DMTAPPKategorie GetRootKategorie();
    }

    public interface IDMTAPPKategorie
    {
        string Info { get; }

        string FreeText { get; }

        string Name { get; }

        string InternalName { get; }

        int GetSubKategorieCount();

        DMTAPPKategorie GetSubKategorie(int index);

        int GetSubDateiCount();

        DMTAPPDatei GetSubDatei(int index);
    }

    public interface DMTAPPKategorie : IDMTAPPKategorie
    {
    }

    public interface DMTAPPDatei
    {
        string Name { get; }

        /// <summary>The full path of the file's content.</summary>
        string FileName { get; }
    }

    public class DMTAPPAuftragClass : IDMTAPPAuftrag
    {
        private readonly string fileName;
        private XElement root;
        private FileStream lockStream;

        public DMTAPPAuftragClass(string fileName)
        {
            this.fileName = Path.GetFullPath(fileName);
        }

        public void ReadFromFile(int mode)
        {
            this.root = XDocument.Load(this.fileName).Root.Element("Kategorie") ?? throw new InvalidDataException("The DMT job \"" + this.fileName + "\" has no category.");
        }

        public void LockFile()
        {
            this.lockStream = this.lockStream ?? new FileStream(this.fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        public void UnlockFile()
        {
            this.lockStream?.Dispose();
            this.lockStream = null;
        }

        public DMTAPPKategorie GetRootKategorie()
        {
            return new DMTAPPKategorieClass(this.root ?? throw new InvalidOperationException("The DMT job has not been read."), Path.GetDirectoryName(this.fileName));
        }
    }

    public class DMTAPPKategorieClass : DMTAPPKategorie
    {
        private readonly XElement element;
        private readonly string folder;

        public DMTAPPKategorieClass(XElement element, string folder)
        {
            this.element = element;
            this.folder = folder;
        }

        public string Info => (string)this.element.Attribute("info") ?? string.Empty;

        public string FreeText => (string)this.element.Element("FreeText") ?? string.Empty;

        public string Name => (string)this.element.Attribute("name") ?? string.Empty;

        public string InternalName => (string)this.element.Attribute("internalName") ?? string.Empty;

        public int GetSubKategorieCount() => this.element.Elements("Kategorie").Count();

        public DMTAPPKategorie GetSubKategorie(int index) => new DMTAPPKategorieClass(this.element.Elements("Kategorie").ElementAt(index), this.folder);

        public int GetSubDateiCount() => this.element.Elements("Datei").Count();

        public DMTAPPDatei GetSubDatei(int index)
        {
            var file = this.element.Elements("Datei").ElementAt(index);
            return new DMTAPPDateiClass((string)file.Attribute("name"), Path.Combine(this.folder, (string)file.Attribute("path") ?? (string)file.Attribute("name")));
        }
    }

    public class DMTAPPDateiClass : DMTAPPDatei
    {
        public DMTAPPDateiClass(string name, string fileName)
        {
            this.Name = name;
            this.FileName = fileName;
        }

        public string Name { get; }

        public string FileName { get; }
    }
}
