/*
 * Builds per-property column metadata by reflection. GetAttributes walks a type's public instance
 * properties and collects each declared DataCellAttribute; when asked, it also builds default ones
 * for properties without it. It fills in Property and Name on each and returns them sorted by
 * Rank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Belveza.Forms.Attributes
{
    public class DataCellAttribute : Attribute
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public int Width { get; set; } = -1;
        /// <summary>
        /// The default -1 sorts unranked cells before any cell with Rank 0 or higher in
        /// GetAttributes.
        /// </summary>
        public int Rank { get; set; } = -1;
        public bool Visible { get; set; } = true;
        /// <summary>
        /// Not set through attribute syntax; GetAttributes assigns the property the attribute was
        /// found on or generated for.
        /// </summary>
        public PropertyInfo Property { get; set; }
        public Type ReferenceType { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }

        public static DataCellAttribute[] GetAttributes(Type t, bool autoGenerate = false)
        {
            List<DataCellAttribute> rLst = new List<DataCellAttribute>();

            foreach (PropertyInfo propertyInfo in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty))
            {
                // Property and Name are written directly onto the instance GetCustomAttribute
                // returns.
                DataCellAttribute dataCellAttribute = propertyInfo.GetCustomAttribute<DataCellAttribute>();
                if (dataCellAttribute != null)
                {
                    rLst.Add(dataCellAttribute);
                    dataCellAttribute.Property = propertyInfo;
                    // A missing or empty Name falls back to the property name.
                    if (String.IsNullOrEmpty(dataCellAttribute.Name)) dataCellAttribute.Name = propertyInfo.Name;
                }
                else
                {
                    // Without autoGenerate, properties lacking the attribute are left out of the
                    // result.
                    if (autoGenerate)
                    {
                        dataCellAttribute = new DataCellAttribute();
                        dataCellAttribute.Name = propertyInfo.Name;
                        dataCellAttribute.Property = propertyInfo;
                        rLst.Add(dataCellAttribute);
                    }
                }

            }
            // OrderBy is a stable sort, so equal Rank values keep reflection order, e.g. ranks -1,
            // 2, -1 give both -1 cells first in their found order, then 2.
            return rLst.OrderBy(i => i.Rank).ToArray();
        }


        public override string ToString()
        {
            return Name;
        }
    }
}
