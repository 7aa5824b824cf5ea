/*
 * Supplies editor choices from a JSON array stored as an embedded resource. The resource is found
 * through GetResourceStream, with the first parameter as its name.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Belveza.Forms.Attributes
{
    public class StringListDataSource : EditorDataSource
    {

        public StringListDataSource(object[] parameters, Type relType = null) : base(parameters, relType)
        {
        }

        public override IList<object> GetDataObjects()
        {
            Stream stream = GetResourceStream();
            List<object> rLst = null;
            // When no resource is found the result is null, not an empty list.
            if (stream != null)
            {
                // Disposing the reader also closes the resource stream.
                using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
                {
                    rLst = JsonConvert.DeserializeObject<List<object>>(sr.ReadToEnd());
                }
            }
            return rLst;
        }
    }
}
