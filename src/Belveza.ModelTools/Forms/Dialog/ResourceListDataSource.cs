/*
 * Lists embedded resource names as editor choices. The first parameter is a pattern applied to the
 * resource names of the related type's assembly, or else the calling assembly. By default it is a
 * regular expression, and its optional "Name" group supplies the display text. A false second
 * parameter, or an invalid expression, switches to plain substring matching.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text.RegularExpressions;

namespace Belveza.Forms.Attributes
{
    public class ResourceListDataSource : EditorDataSource
    {
        public ResourceListDataSource(object[] parameters, Type relType = null) : base(parameters, relType)
        {
        }

        public override IList<object> GetDataObjects()
        {
            List<object> rLst = new List<object>();

            Assembly assembly = m_relType != null ? m_relType.Assembly : Assembly.GetCallingAssembly();
            string[] resNames = assembly.GetManifestResourceNames();
            // Without parameters the result is an empty list.
            if (m_parameters != null && m_parameters.Length > 0)
            {
                string pattern = Convert.ToString(m_parameters[0]);
                bool tryRegEx = true;
                if (m_parameters.Length > 1)
                {
                    // A second parameter that is not a bool is ignored, and regex matching stays
                    // on.
                    if (m_parameters[1] is bool) tryRegEx = (bool)m_parameters[1];
                }
                if (tryRegEx)
                {
                    try
                    {
                        Regex r = new Regex(pattern);
                        foreach (string resName in resNames)
                        {
                            var m = r.Match(resName);
                            if (m.Success)
                            {
                                // A pattern like "Icons\.(?<Name>\w+)\.svg" yields just the
                                // captured part; with no Name group, or an empty capture, the full
                                // resource name is added.
                                var dispName = m.Groups["Name"].Value;
                                if (!string.IsNullOrEmpty(dispName))
                                {
                                    rLst.Add(dispName);
                                }
                                else
                                {
                                    rLst.Add(resName);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // An invalid pattern throws in the Regex constructor before any name is
                        // added, so only the substring fallback fills the list.
                        tryRegEx = false;
                    }
                }
                if (!tryRegEx)
                {
                    // string.Contains is an ordinal, case-sensitive test, e.g. pattern ".json"
                    // matches every name containing that text.
                    rLst.AddRange(resNames.Where(i => i.Contains(pattern)));
                }
            }
            return rLst;
        }
    }
}
