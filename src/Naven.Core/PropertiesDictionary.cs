/*
 * Holds Property objects by key; NAntAgent reads only the values and uses each one's Name.
 */
namespace Naven.Core
{
    using System.Collections.Generic;

    public class PropertiesDictionary : Dictionary<string, Property>
    {
    }
}
