using System;
using System.Text.RegularExpressions;

namespace BelteRio.GNL.Business
{
    /// <summary>
    /// Turns an exception into the message shown to the user. Written from its callers: only the
    /// constructor and Message. A database error that names a key constraint is shown as that
    /// constraint's text in the key resources (ForeignKeys_Delete, ForeignKeys_Insert, UniqueKeys),
    /// when they hold one; any other exception shows its own message.
    /// </summary>
    public class ExceptionManager
    {
        private string _Message;

        public string Message
        {
            get { return _Message; }
        }

        public ExceptionManager(Exception ex)
        {
            _Message = ex.Message;

            string classKey = null;
            if (ex.Message.StartsWith("Cannot delete or update a parent row"))
                classKey = ResourceManager.CLASS_KEY_FOREIGNKEYS_DELETE;
            else if (ex.Message.StartsWith("Cannot add or update a child row"))
                classKey = ResourceManager.CLASS_KEY_FOREIGNKEYS_INSERT;
            else if (ex.Message.StartsWith("Duplicate entry"))
                classKey = ResourceManager.CLASS_KEY_UNIQUEKEYS;
            if (classKey == null)
                return;

            // MariaDB names the constraint as CONSTRAINT `FK_...` or for key 'UQ_...'.
            Match m = Regex.Match(ex.Message, @"CONSTRAINT `([^`]+)`|for key '(?:[^'.]*\.)?([^']+)'");
            string key = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
            string text = ResourceManager.GetString(key, classKey);
            if (key != string.Empty && text != key)
                _Message = text;
        }
    }
}
