// Site helper written from its caller (DesktopModules/Selectors/SinifSelector): a Guid written as a
// short URL-safe string (base64 of its 16 bytes, '/' and '+' replaced by '_' and '-', no padding),
// used as a tree node value and turned back into the Guid.
using System;

namespace BelteRio.GNL.Business
{
    public struct ShortGuid
    {
        private readonly Guid guid;
        private readonly string value;

        public ShortGuid(Guid guid)
        {
            this.guid = guid;
            this.value = Convert.ToBase64String(guid.ToByteArray()).Replace("/", "_").Replace("+", "-").Substring(0, 22);
        }

        public ShortGuid(string value)
        {
            this.value = value;
            this.guid = new Guid(Convert.FromBase64String(value.Replace("_", "/").Replace("-", "+") + "=="));
        }

        public Guid Guid { get { return guid; } }

        public override string ToString() { return value; }

        public static explicit operator string(ShortGuid shortGuid) { return shortGuid.value; }

        public static explicit operator ShortGuid(string value) { return new ShortGuid(value); }
    }
}
