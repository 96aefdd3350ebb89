using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject;
using Foresight.ServiceModel;
using Xunit;

namespace Backend.Tests
{
    public class XmlRoundTripSweepTests
    {
        // Properties the class's own code leaves out of the XML, keyed by declaring class.
        // "Class.*" covers every property that class itself declares.
        private static readonly Dictionary<string, string> Exceptions = new Dictionary<string, string>
        {
            // "never read here and also not written by OnXmlSerialize ... only through JSON"
            { "DataTableCacheSchedule.ConnectionName", "src/BaseObject/DataTableCacheSchedule.cs" },
            { "DataTableCacheSchedule.CacheSchedules", "src/BaseObject/DataTableCacheSchedule.cs" },
            // display string of CreateTime: no JsonProperty, neither written nor read
            { "FDataConnection.CreateTimeDisplay", "src/BaseObject/BaseObjectsContractZALVITRA.cs" },
            // "neither read nor written in XML, so it survives only through JSON"
            { "MessageFilter.DataType", "src/BaseObject/MessageFilter.cs" },
            // "not written to or read from XML, so it only survives a JSON round trip"
            { "TableParams.ParentDTName", "src/BaseObject/TableParams.cs" },
            // overrides write only the base content: "Writes none of this class's properties"
            { "UserItem.*", "src/BaseObject/UserItem.cs" },
            // no XML override: only the FDataConnection part is written
            { "FDataConnectionDefines.*", "src/BLObject/FDataConnectionDefines.cs" },
            // "these two have no XML handling of their own here"
            { "GlobalFilterAuthorize.*", "src/BLObject/GlobalFilterAuthorize.cs" },
            // "No XML override ... these values rely on the base type's handling"
            { "TableFilterAuthorize.*", "src/BLObject/TableFilterAuthorize.cs" },
            // "Has no XML element, so it is lost on an XML round trip"
            { "MDataTableDefines.CreateTime_Time", "src/BLObject/MDataTableDefines.cs" },
            // "Writes only the base class content; the cell's fields ... are left out of the XML"
            { "BudgetCell.*", "src/FRS/BudgetCell.cs" },
            // "ColumnIndex and RowIndex are written to neither XML nor mapping"
            { "BudgetDataEntry.ColumnIndex", "src/FRS/BudgetDataEntry.cs" },
            { "BudgetDataEntry.RowIndex", "src/FRS/BudgetDataEntry.cs" },
            // "LgID is not written here, so it does not survive an XML round trip"
            { "CellParamData.LgID", "src/FRS/CellParamData.cs" },
            // classes with no XML overrides at all
            { "BudgetGroupSummary.*", "src/FRS/BudgetGroupSummary.cs" },
            { "ReportResultData.*", "src/FRS/DataObjects.cs" },
            { "BudgetResultData.*", "src/FRS/DataObjects.cs" },
            { "GLDataSource.*", "src/FRS/GLDataSource.cs" },
            { "ReportTitle.*", "src/FRS/GLReportExtend.cs" },
            { "ReportSummary.*", "src/FRS/GLReportExtend.cs" },
            { "ReportGroupSummary.*", "src/FRS/GLReportExtend.cs" },
            { "TreeNodeData.*", "src/FRS/TreeNodeData.cs" },
        };

        private static readonly Type[] Simple =
        {
            typeof(string), typeof(bool), typeof(int), typeof(long), typeof(short), typeof(byte),
            typeof(decimal), typeof(double), typeof(DateTime), typeof(Guid)
        };

        // Catches a value written under one name and read under another, or not read at all, and,
        // under a culture whose decimal separator is a comma, a number read with the wrong culture.
        [Fact]
        public void EverySimplePropertySurvivesToXmlAndFillFromXml()
        {
            CultureInfo before = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            List<string> failures = new List<string>();
            IEnumerable<Type> types = typeof(Column2D).Assembly.GetTypes().Where(t =>
                t.IsSubclassOf(typeof(DataTransferObject2)) && !t.IsAbstract && !t.ContainsGenericParameters
                && t.Namespace != "DORBERIA.ZALVITRA.Contracts" && t.GetConstructor(Type.EmptyTypes) != null);
            foreach (Type type in types.OrderBy(t => t.FullName))
            {
                PropertyInfo[] props = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.CanRead && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0
                        && (Simple.Contains(p.PropertyType) || p.PropertyType.IsEnum)
                        && !Exceptions.ContainsKey(p.DeclaringType.Name + "." + p.Name)
                        && !Exceptions.ContainsKey(p.DeclaringType.Name + ".*")).ToArray();
                try
                {
                    DataTransferObject2 original = (DataTransferObject2)Activator.CreateInstance(type);
                    for (int i = 0; i < props.Length; i++)
                        props[i].SetValue(original, SampleValue(props[i].PropertyType, i + 1, props[i].GetValue(original)));
                    XDocument doc = original.ToXml();
                    DataTransferObject2 copy = (DataTransferObject2)Activator.CreateInstance(type);
                    copy.FillFromXml(doc.Root);
                    foreach (PropertyInfo p in props)
                    {
                        object set = p.GetValue(original), got = p.GetValue(copy);
                        if (!Equals(set, got))
                            failures.Add(type.Name + "." + p.Name + ": set " + set + ", got " + (got ?? "null"));
                    }
                }
                catch (Exception e)
                {
                    failures.Add(type.Name + ": " + (e.InnerException ?? e).GetType().Name + " " + (e.InnerException ?? e).Message);
                }
            }
            CultureInfo.CurrentCulture = before;
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        // A value unlike the one a fresh instance holds, so a value not read back shows.
        private static object SampleValue(Type type, int n, object fresh)
        {
            object value = SampleValue(type, n);
            return Equals(value, fresh) ? SampleValue(type, n + 1) : value;
        }

        private static object SampleValue(Type type, int n)
        {
            if (type == typeof(string)) return "s" + n;
            if (type == typeof(bool)) return n % 2 == 1;
            if (type == typeof(int)) return 100 + n;
            if (type == typeof(long)) return 100000L + n;
            if (type == typeof(short)) return (short)(200 + n);
            if (type == typeof(byte)) return (byte)(n % 250 + 1);
            if (type == typeof(decimal)) return 10.5m + n;
            if (type == typeof(double)) return 0.25 + n;
            if (type == typeof(DateTime)) return new DateTime(2021, 3, 4, 5, 6, 7).AddDays(n);
            if (type == typeof(Guid)) return new Guid(n, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10);
            Array members = Enum.GetValues(type);
            object[] nonDefault = members.Cast<object>().Where(v => Convert.ToInt64(v) != 0).ToArray();
            if (nonDefault.Length == 0)
                return Enum.ToObject(type, n);
            return nonDefault[n % nonDefault.Length];
        }
    }
}
