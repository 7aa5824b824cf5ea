/*
 * Form-level metadata on a model type: size, label placement, title and chapter list.
 * GetChapterNames merges the declared ChapterNames with chapters named on DataEditorAttribute
 * properties. It also makes sure a "*" entry is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography.X509Certificates;

namespace Belveza.Forms.Attributes
{
    public class DataFormAttribute : Attribute
    {
        public EditorLabelLocation LabelLocation { get; set; } = EditorLabelLocation.Default;
        public int Height { get; set; }
        public int Width { get; set; }
        public string[] ChapterNames { get; set; }

        public string Title { get; set; }


        public static DataFormAttribute GetAttribute(Type t)
        {
            return t.GetCustomAttribute<DataFormAttribute>();
        }

        public static string[] GetChapterNames(Type t)
        {
            List<string> rVal = new List<string>();
            DataFormAttribute att = GetAttribute(t);
            if (att != null)
            {
                if (att.ChapterNames != null) rVal.AddRange(att.ChapterNames);
            }


            DataEditorAttribute[] editorAttributes = DataEditorAttribute.GetAttributes(t, false);
            List<string> chaNames = editorAttributes.Where(i => !string.IsNullOrEmpty(i.Chapter)).Select(i => i.Chapter).ToList();
            foreach (var item in chaNames)
            {
                // Case-insensitive check against the list so far, so "Main" and "main" collapse to
                // the first spelling; declared names are added without this check.
                if (!rVal.Contains(item, StringComparer.CurrentCultureIgnoreCase))
                {
                    rVal.Add(item);
                }
            }

            // "*" is inserted first only if absent; a declared "*" stays where it is. E.g.
            // declared {"A"} plus editor chapter "B" give {"*", "A", "B"}.
            if (!rVal.Contains("*")) rVal.Insert(0, "*");

            return rVal.ToArray();
        }

        public override string ToString()
        {
            return Title;
        }
    }
}
