// Stand-in for LINQtoCSV: the column attribute of the CSV record classes.
using System;

namespace LINQtoCSV
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class CsvColumnAttribute : Attribute
    {
        public string Name { get; set; }
        public bool CanBeNull { get; set; }
    }
}
