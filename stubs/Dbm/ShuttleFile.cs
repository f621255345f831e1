/*
 * Stand-in for the DBM engine's shuttle file and its helpers. A shuttle file (".shf") is a zip of its own
 * plain format (not the maker's):
 * - manifest.xml: description and security of the file (salt and password check when encrypted), then per
 *   productivity its numbers, component, program, fiscal year, version, decorations and package streams
 *   (name, index, the provider's metadata, the zip entry of the content);
 * - the contents, one entry per stream, AES-256 (CBC, IV first) when the file is encrypted;
 * - signature: HMAC-SHA256 of the manifest when the file is signed.
 * The key is PBKDF2 (10000 rounds) of the password's UTF-8 bytes and the file's salt. Credentials are the
 * engine's representation of a password: for a new file the salt and key (kind 1), for an existing file the
 * key for that file's salt (kind 2).
 * Also here: the decorations of productivities, the shuttle-file name rules and the credential conversions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Torderel.DBMpro.Interface;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Pws.Basis.Dbm
{
    /// <summary>A shuttle file's content: productivities, each with its package streams.</summary>
    internal class ShuttleFile
    {
        private const string Manifest = "manifest.xml";
        private const string Signature = "signature";
        private static readonly byte[] CheckText = Encoding.ASCII.GetBytes("Torderel.DBMpro");

        public string Description { get; set; }

        public bool Encrypted { get; private set; }

        public bool Signed { get; private set; }

        public byte[] Salt { get; private set; }

        public List<Entry> Productivities { get; } = new List<Entry>();

        private XElement ManifestXml { get; set; }

        private byte[] ManifestBytes { get; set; }

        private byte[] SignatureBytes { get; set; }

        private string FilePath { get; set; }

        public class Entry
        {
            public Productivity Productivity { get; set; }

            public string Version { get; set; }

            public List<PackageStream> Streams { get; } = new List<PackageStream>();
        }

        public class PackageStream
        {
            public string Name { get; set; }

            public int Index { get; set; }

            public string Metadata { get; set; }

            public string EntryName { get; set; }

            public byte[] Content { get; set; }
        }

        public static byte[] DeriveKey(SecureString password, byte[] salt)
        {
            var pointer = Marshal.SecureStringToGlobalAllocUnicode(password);
            try
            {
                var bytes = Encoding.UTF8.GetBytes(Marshal.PtrToStringUni(pointer, password.Length));
                using (var derive = new Rfc2898DeriveBytes(bytes, salt ?? new byte[8], 10000))
                {
                    return derive.GetBytes(32);
                }
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }

        /// <summary>Reads the manifest (the public part of the file); the contents are read by OpenContent.</summary>
        public static ShuttleFile Read(string filePath)
        {
            using (var zip = ZipFile.OpenRead(filePath))
            {
                var file = new ShuttleFile { FilePath = filePath };
                using (var manifest = new MemoryStream())
                {
                    (zip.GetEntry(Manifest) ?? throw new InvalidDataException("\"" + filePath + "\" is no shuttle file: it has no manifest.")).Open().CopyTo(manifest);
                    file.ManifestBytes = manifest.ToArray();
                }

                var signature = zip.GetEntry(Signature);
                if (signature != null)
                {
                    using (var bytes = new MemoryStream())
                    {
                        signature.Open().CopyTo(bytes);
                        file.SignatureBytes = bytes.ToArray();
                    }
                }

                var root = XDocument.Load(new MemoryStream(file.ManifestBytes)).Root;
                file.ManifestXml = root;
                file.Description = (string)root.Attribute("description");
                file.Encrypted = (bool?)root.Attribute("encrypted") ?? false;
                file.Signed = (bool?)root.Attribute("signed") ?? false;
                file.Salt = root.Attribute("salt") == null ? null : Convert.FromBase64String((string)root.Attribute("salt"));
                foreach (var element in root.Elements("Productivity"))
                {
                    var productivity = new Productivity
                    {
                        ConsultantNumber = (int)element.Attribute("consultant"),
                        ClientNumber = (int)element.Attribute("client"),
                        CompId = (string)element.Attribute("compId"),
                        ProgramNumber = (string)element.Attribute("programNumber"),
                        FiscalYear = DateTime.Parse((string)element.Attribute("fiscalYear"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                    };
                    foreach (var decoration in element.Elements("Decoration"))
                    {
                        productivity.Decorations[(string)decoration.Attribute("key")] = decoration.Value;
                    }

                    var entry = new Entry { Productivity = productivity, Version = (string)element.Attribute("version") };
                    entry.Streams.AddRange(element.Elements("Package").Select(p => new PackageStream
                    {
                        Name = (string)p.Attribute("name"),
                        Index = (int)p.Attribute("index"),
                        EntryName = (string)p.Attribute("entry"),
                        Metadata = p.Value.Length == 0 ? null : p.Value,
                    }));
                    file.Productivities.Add(entry);
                }

                return file;
            }
        }

        /// <summary>Whether the key opens the file: it matches the file's password check.</summary>
        public bool IsKey(byte[] key)
        {
            return !this.Encrypted || key != null && (string)this.ManifestXml.Attribute("check") == Convert.ToBase64String(Hash(key, CheckText));
        }

        public bool IsSignatureValid(byte[] key)
        {
            return !this.Signed || key != null && this.SignatureBytes != null && this.SignatureBytes.SequenceEqual(Hash(key, this.ManifestBytes));
        }

        /// <summary>The content of a stream, decrypted with the key when the file is encrypted.</summary>
        public byte[] ReadContent(PackageStream stream, byte[] key)
        {
            using (var zip = ZipFile.OpenRead(this.FilePath))
            using (var content = new MemoryStream())
            {
                zip.GetEntry(stream.EntryName).Open().CopyTo(content);
                return this.Encrypted ? Decrypt(content.ToArray(), key) : content.ToArray();
            }
        }

        /// <summary>Writes the file; with a key its contents are encrypted (when encrypted) and its manifest signed (when signed).</summary>
        public void Write(string filePath, byte[] key, byte[] salt, bool encrypted, bool signed)
        {
            var root = new XElement("ShuttleFile", new XAttribute("format", 1), new XAttribute("description", this.Description ?? string.Empty),
                                    new XAttribute("encrypted", encrypted), new XAttribute("signed", signed));
            if (encrypted)
            {
                root.Add(new XAttribute("salt", Convert.ToBase64String(salt)), new XAttribute("check", Convert.ToBase64String(Hash(key, CheckText))));
            }

            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
            using (var zip = ZipFile.Open(filePath, ZipArchiveMode.Create))
            {
                for (var p = 0; p < this.Productivities.Count; p++)
                {
                    var entry = this.Productivities[p];
                    var productivity = entry.Productivity;
                    var element = new XElement("Productivity",
                        new XAttribute("consultant", productivity.ConsultantNumber), new XAttribute("client", productivity.ClientNumber),
                        new XAttribute("compId", productivity.CompId ?? string.Empty), new XAttribute("programNumber", productivity.ProgramNumber ?? string.Empty),
                        new XAttribute("fiscalYear", productivity.FiscalYear.ToString("o", CultureInfo.InvariantCulture)), new XAttribute("version", entry.Version ?? string.Empty),
                        productivity.Decorations.Select(d => new XElement("Decoration", new XAttribute("key", d.Key), d.Value)));
                    foreach (var stream in entry.Streams)
                    {
                        stream.EntryName = "p" + p + "/" + stream.Index;
                        element.Add(new XElement("Package", new XAttribute("name", stream.Name), new XAttribute("index", stream.Index),
                                                 new XAttribute("entry", stream.EntryName), stream.Metadata ?? string.Empty));
                        WriteEntry(zip, stream.EntryName, encrypted ? Encrypt(stream.Content, key) : stream.Content);
                    }

                    root.Add(element);
                }

                var manifest = new MemoryStream();
                using (var writer = XmlWriter.Create(manifest, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
                {
                    root.WriteTo(writer);
                }

                WriteEntry(zip, Manifest, manifest.ToArray());
                if (signed)
                {
                    WriteEntry(zip, Signature, Hash(key, manifest.ToArray()));
                }
            }
        }

        private static void WriteEntry(ZipArchive zip, string name, byte[] content)
        {
            using (var stream = zip.CreateEntry(name).Open())
            {
                stream.Write(content, 0, content.Length);
            }
        }

        private static byte[] Hash(byte[] key, byte[] data)
        {
            using (var hmac = new HMACSHA256(key))
            {
                return hmac.ComputeHash(data);
            }
        }

        private static byte[] Encrypt(byte[] data, byte[] key)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                aes.GenerateIV();
                using (var encryptor = aes.CreateEncryptor())
                {
                    return aes.IV.Concat(encryptor.TransformFinalBlock(data, 0, data.Length)).ToArray();
                }
            }
        }

        private static byte[] Decrypt(byte[] data, byte[] key)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = data.Take(16).ToArray();
                using (var decryptor = aes.CreateDecryptor())
                {
                    return decryptor.TransformFinalBlock(data, 16, data.Length - 16);
                }
            }
        }
    }

    /// <summary>The engine's conversion between passwords and credentials (registered in the work item by the engine's plug-in).</summary>
    public class ShuttleFileCrypto
    {
        /// <summary>Credentials for a new file: kind 1, a new salt and the key.</summary>
        public byte[] Marshal(SecureString password)
        {
            var salt = new byte[16];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }

            return new byte[] { 1 }.Concat(salt).Concat(ShuttleFile.DeriveKey(password, salt)).ToArray();
        }

        /// <summary>Credentials for an existing file: kind 2 and the key for the file's salt.</summary>
        public byte[] Marshal(SecureString password, string shuttleFilePath)
        {
            return new byte[] { 2 }.Concat(ShuttleFile.DeriveKey(password, ShuttleFile.Read(shuttleFilePath).Salt)).ToArray();
        }

        public CryptoCredentials Contract(byte[] marshalled)
        {
            switch (marshalled?.FirstOrDefault())
            {
                case 1: return new CryptoCredentials { Salt = marshalled.Skip(1).Take(16).ToArray(), Key = marshalled.Skip(17).ToArray() };
                case 2: return new CryptoCredentials { Key = marshalled.Skip(1).ToArray() };
                default: throw new ArgumentException("The credentials are of an unknown kind.", nameof(marshalled));
            }
        }
    }
}

namespace Torderel.Pws.Basis.Dbm.Interface.Helper
{
    using Torderel.Pws.Basis.Dbm;

    /// <summary>Named text values attached to a productivity (its decorations); a decoration may hold a data contract's XML.</summary>
    public static class ProductivityDecorator
    {
        public static void Decorate(Productivity productivity, string key, string value)
        {
            productivity.Decorations[key] = value;
        }

        public static string FindDecorationValue(Productivity productivity, string key)
        {
            return productivity != null && productivity.Decorations.TryGetValue(key, out var value) ? value : null;
        }

        public static T FindDecoration<T>(Productivity productivity, string key)
            where T : class
        {
            var value = FindDecorationValue(productivity, key);
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            using (var reader = XmlReader.Create(new StringReader(value)))
            {
                return new DataContractSerializer(typeof(T)).ReadObject(reader) as T;
            }
        }
    }

    public static class ShuttleFileNameHandler
    {
        public static string Extension => ".shf";

        /// <summary>Replaces every character that a Windows file name may not hold by '_'.</summary>
        public static string EscapeFileName(string fileName)
        {
            var invalid = Path.GetInvalidFileNameChars().Concat("<>:\"/\\|?*").ToArray();
            return new string(fileName.Select(c => invalid.Contains(c) || char.IsControl(c) ? '_' : c).ToArray()).TrimEnd(' ', '.');
        }
    }

    public static class CredentialExtensions
    {
        public static byte[] ToMarshalledEncryption(this SecureString password, ServiceCollection services)
        {
            return services.Get<ShuttleFileCrypto>(true).Marshal(password);
        }

        public static byte[] ToMarshalledDecryption(this SecureString password, ServiceCollection services, string shuttleFilePath)
        {
            return services.Get<ShuttleFileCrypto>(true).Marshal(password, shuttleFilePath);
        }

        public static CryptoCredentials ToContractedEncryption(this byte[] marshalled, ServiceCollection services)
        {
            return services.Get<ShuttleFileCrypto>(true).Contract(marshalled);
        }
    }
}
