/*
 * Base for sources that supply selectable values to editors. It holds a parameter array and an
 * optional related type, and subclasses implement GetDataObjects. GetResourceStream lets them open
 * an embedded resource named by the first parameter. It looks in the related type's assembly, or
 * else in the calling assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;

namespace Belveza.Forms.Attributes
{
    public abstract class EditorDataSource
    {
        protected object[] m_parameters = null;
        protected Type m_relType = null;

        public abstract IList<object> GetDataObjects();

        public EditorDataSource(object[] parameters = null, Type relType = null)
        {
            m_parameters = parameters;
            m_relType = relType;
        }

        protected Stream GetResourceStream()
        {
            Stream rVal = null;
            if (m_parameters != null && m_parameters.Length > 0)
            {
                // Only the first parameter is used here; further entries are left to subclasses.
                string resName = Convert.ToString(m_parameters[0]);
                List<string> names = new List<string>();
                if (m_relType != null)
                {
                    // With a related type, the namespace-qualified name is tried first, e.g. a
                    // type in My.Data and "list.json" tries "My.Data.list.json", then "list.json".
                    names.Add(m_relType.Namespace + "." + resName);
                }
                names.Add(resName);

                foreach (string name in names)
                {
                    // Without a related type, Assembly.GetCallingAssembly picks the assembly of
                    // the method that called GetResourceStream.
                    if (m_relType == null) rVal = Assembly.GetCallingAssembly().GetManifestResourceStream(name);
                    else rVal = m_relType.Assembly.GetManifestResourceStream(name);
                    // The first name that resolves wins; null is returned when none match or no
                    // parameters are given.
                    if (rVal != null)
                    {
                        break;
                    }
                }
            }

            return rVal;
        }


        /// <summary>
        /// Expose the same fields the constructor sets, so they can be changed before
        /// GetDataObjects runs.
        /// </summary>
        public object[] Parameters
        {
            get => m_parameters;
            set => m_parameters = value;
        }
        public Type RelType
        {
            get => m_relType;
            set => m_relType = value;
        }
    }
}
