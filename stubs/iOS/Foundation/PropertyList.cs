// Stands in for Foundation's reading of XML property lists (Info.plist and the like): dict, array, string, integer,
// real, true and false become NSDictionary, NSArray, NSString and NSNumber.
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Foundation
{
    static class PropertyList
    {
        internal static NSObject Load(string path)
        {
            var root = XDocument.Load(path).Root;
            // A binary property list throws here, where Foundation reads binary lists too.
            return root?.Name == "plist" ? Read(root.Elements().FirstOrDefault()) : null;
        }

        static NSObject Read(XElement element)
        {
            switch (element?.Name.LocalName)
            {
                case "dict":
                    var dictionary = new NSMutableDictionary();
                    NSString key = null;
                    foreach (var child in element.Elements())
                    {
                        if (child.Name == "key")
                            key = new NSString(child.Value);
                        else if (key != null)
                        {
                            dictionary.Add(key, Read(child));
                            key = null;
                        }
                    }
                    return dictionary;
                case "array":
                    return NSArray.FromNSObjects(element.Elements().Select(Read).ToArray());
                case "string":
                    return new NSString(element.Value);
                case "integer":
                    return new NSNumber(long.Parse(element.Value, CultureInfo.InvariantCulture));
                case "real":
                    return new NSNumber(double.Parse(element.Value, CultureInfo.InvariantCulture));
                case "true":
                    return new NSNumber(true);
                case "false":
                    return new NSNumber(false);
                default:
                    // Data and date elements give null here, where Foundation reads them as NSData
                    // and NSDate.
                    return null;
            }
        }
    }
}
