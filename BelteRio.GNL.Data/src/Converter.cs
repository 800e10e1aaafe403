/*
 * Turns a string into a Guid with the framework's GuidConverter; text that is not in a Guid format
 * throws instead of returning.
 */
using System;
using System.ComponentModel;

namespace BelteRio.GNL.Data
{
    public class Converter : TypeConverter
    {
        public Converter()
        { 
        
        }

        public static Guid ConvertFromString(string convertToGuid)
        { 
            GuidConverter converter = new GuidConverter();
            return (Guid) converter.ConvertFromString(convertToGuid);
        
        }
    }
}
