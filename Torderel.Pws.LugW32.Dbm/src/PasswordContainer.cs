/*
 * A password as bytes with the kind of its content: the raw password (one Latin-1 byte per character) or
 * the DBM engine's own representation. Bytes given without a kind are of the engine's kind.
 */
using System.Text;

namespace Torderel.Pws.Lug.Bazi
{
    public class PasswordContainer
    {
        public PasswordContainer()
        {
        }

        public PasswordContainer(byte[] data)
        {
            this.Set(data);
        }

        public byte[] Data { get; private set; }

        public PasswordContentType ContentType { get; private set; }

        public void Set(byte[] data)
        {
            this.Set(PasswordContentType.DbmEncrypted, data);
        }

        public void Set(PasswordContentType contentType, byte[] data)
        {
            this.ContentType = contentType;
            this.Data = data;
        }

        public string AsLatin1EncodedString()
        {
            return this.Data == null ? null : Encoding.GetEncoding("ISO-8859-1").GetString(this.Data);
        }
    }
}
