/*
 * Checks that data transfer objects keep their content when written with ToXml and read into a
 * fresh instance with FillFromXml, covering scalar fields, nested lists, dictionaries with null
 * values and an object-typed member whose runtime type must come back. One test also sends a cache
 * config through its own string form and Parse, then checks how ResetConfigsState moves current
 * values into the Old fields and clears DeleteConfigs. The last test checks node lookup and id
 * listing on two tree types. No test shares state with another; each builds its own objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using DORBERIA.ZALVITRA.Contracts.DataObjects.FRS;
using Foresight.ServiceModel;
using Xunit;

namespace Backend.Tests
{
    public class DataObjectTests
    {
        /// <summary>
        /// Needs a parameterless constructor. It hands only the root element of the written
        /// document to a new instance, so the copy holds just what the XML carries and cannot share
        /// references with the source.
        /// </summary>
        private static T RoundTrip<T>(T source) where T : DataTransferObject2, new()
        {
            T copy = new T();
            copy.FillFromXml(source.ToXml().Root);
            return copy;
        }

        [Fact]
        public void ChartDefinitionSurvivesXml()
        {
            Column2D chart = new Column2D
            {
                ChartTitle = "Sales",
                XS = new List<ChartX> { new ChartX { FieldName = "Month", ColumnWidth = 12.5m } },
                YS = new List<ChartY> { new ChartY { FieldName = "Amount", YAxisType = YAxis.SecondaryY } },
                Filters = new List<ChartFilter> { new ChartFilter { ColumnName = "Region", FilterValue = "North" } },
                Pivots = new List<ChartPivotStructure> { new ChartPivotStructure { FieldName = "Year", PivotCustomDatas = new List<string> { "2020" } } }
            };

            Column2D copy = RoundTrip(chart);

            Assert.Equal("Sales", copy.ChartTitle);
            // Comparing arrays of object lets one Equal check fields of different types at once,
            // while Single also fails unless exactly one element came back.
            Assert.Equal(new object[] { "Month", 12.5m }, new object[] { copy.XS.Single().FieldName, copy.XS[0].ColumnWidth });
            Assert.Equal(new object[] { "Amount", YAxis.SecondaryY }, new object[] { copy.YS.Single().FieldName, copy.YS[0].YAxisType });
            Assert.Equal(new[] { "Region", "North" }, new[] { copy.Filters.Single().ColumnName, copy.Filters[0].FilterValue });
            Assert.Equal(new[] { "Year", "2020" }, new[] { copy.Pivots.Single().FieldName, copy.Pivots[0].PivotCustomDatas.Single() });
        }

        // Column2D has no colours; the saved chart structure carries them.
        [Fact]
        public void ChartStructureKeepsItsColours()
        {
            BaseChartStructure chart = new BaseChartStructure
            {
                Colors = new List<DictionaryEntry> { new DictionaryEntry("Amount", "#FF0000"), new DictionaryEntry("Cost", null) }
            };

            List<DictionaryEntry> colours = RoundTrip(chart).Colors;

            // The second entry's value is null, so this expects a null colour to be read back as
            // null and the entry order to be kept.
            Assert.Equal(new object[] { "Amount", "#FF0000", "Cost", null }, new[] { colours[0].Key, colours[0].Value, colours[1].Key, colours[1].Value });
        }

        [Fact]
        public void DrillDownAxisMapsKeepANullValue()
        {
            DrillDownParameter drillDown = new DrillDownParameter { YSValues = new Dictionary<string, string> { { "Year", "2024" }, { "Month", null } } };

            // Equal on two dictionaries compares their key and value pairs, so the null for Month
            // must come back as a null entry and must not be dropped.
            Assert.Equal(drillDown.YSValues, RoundTrip(drillDown).YSValues);
        }

        [Fact]
        public void WorkspaceWithBoardAndChartSurvivesXml()
        {
            WorkspaceStructure workspace = new WorkspaceStructure
            {
                WSPName = "Q3",
                Boards = new List<WSPBoard>
                {
                    new WSPBoard
                    {
                        BoardIID = "b1",
                        Board = new BoardStructure
                        {
                            BoardName = "Overview",
                            ChartList = new List<ChartContainer> { new ChartContainer { ChartIID = "c1", ContainerWidth = 300 } }
                        }
                    }
                }
            };

            // Single makes the test fail if the board list comes back empty or duplicated.
            WSPBoard board = RoundTrip(workspace).Boards.Single();

            Assert.Equal(new[] { "b1", "Overview" }, new[] { board.BoardIID, board.Board.BoardName });
            ChartContainer container = board.Board.ChartList.Single();
            Assert.Equal(new object[] { "c1", 300 }, new object[] { container.ChartIID, container.ContainerWidth });
        }

        [Fact]
        public void BudgetWithColumnsAndCellsSurvivesXml()
        {
            BudgetInfo budget = new BudgetInfo { BudgetName = "2024", BudgetVersion = 3 };
            budget.Columns.Add(new BudgetColumn { Title = "Jan" });
            budget.Columns[0].Languages.Add(new BudgetColumnLanguage { LanguageCode = "fr", Title = "Janv." });
            // The two cells hold no content of their own, so only their count is checked after the
            // round trip.
            budget.Cells.Add(new BudgetCell());
            budget.Cells.Add(new BudgetCell());

            BudgetInfo copy = RoundTrip(budget);

            Assert.Equal(new object[] { "2024", 3 }, new object[] { copy.BudgetName, copy.BudgetVersion });
            BudgetColumn column = copy.Columns.Single();
            Assert.Equal(new[] { "Jan", "fr", "Janv." }, new[] { column.Title, column.Languages.Single().LanguageCode, column.Languages[0].Title });
            Assert.Equal(2, copy.Cells.Count);
        }

        [Fact]
        public void ObjectTypedDrillDownKeepsItsKind()
        {
            LoadChartPivotDataArgument withObject = new LoadChartPivotDataArgument { DrillDown = new ChartDrillDown { IID = "d1" } };
            // DrillDown holds an object. One argument carries a data object and the other a boxed
            // int, and IsType requires the exact runtime type, so a value read back as a string
            // would fail.
            LoadChartPivotDataArgument withNumber = new LoadChartPivotDataArgument { DrillDown = 42 };

            Assert.Equal("d1", Assert.IsType<ChartDrillDown>(RoundTrip(withObject).DrillDown).IID);
            Assert.Equal(42, Assert.IsType<int>(RoundTrip(withNumber).DrillDown));
        }

        [Fact]
        public void CacheConfigStringKeepsItsFieldsAndResetMovesCurrentToOld()
        {
            RPTPresentCacheConfig config = new RPTPresentCacheConfig
            {
                IID = Guid.NewGuid(), RptInnerID = Guid.NewGuid(), Offset = -2, Department = "[D]", Location = "[L]",
                DepartmentKeys = "D1", LocationKeys = "L1", CreateTime = new DateTime(2024, 1, 2, 3, 4, 5),
                LastCacheTime = new DateTime(2024, 2, 3, 4, 5, 6), EntityState = EntityState.Modify, BasePeriod = "202401",
                OldBasePeriod = "202312", OldDepartmentKeys = "D0", OldLocationKeys = "L0"
            };

            // Every field goes through ConvertToString and Parse. The negative Offset of -2 and
            // both DateTime values check that signs and times come back unchanged.
            RPTPresentCacheConfig parsed = RPTPresentCacheConfig.Parse(config.ConvertToString());

            Assert.Equal(
                new object[] { config.IID, config.RptInnerID, -2, "[D]", "[L]", "D1", "L1", config.CreateTime, config.LastCacheTime, EntityState.Modify, "202401", "202312", "D0", "L0" },
                new object[] { parsed.IID, parsed.RptInnerID, parsed.Offset, parsed.Department, parsed.Location, parsed.DepartmentKeys, parsed.LocationKeys, parsed.CreateTime, parsed.LastCacheTime, parsed.EntityState, parsed.BasePeriod, parsed.OldBasePeriod, parsed.OldDepartmentKeys, parsed.OldLocationKeys });

            ReportXcelleratorConfigManager manager = new ReportXcelleratorConfigManager
            {
                ReportID = Guid.NewGuid(), Configs = new[] { parsed }, DeleteConfigs = new[] { config }
            };
            // The assertions below expect that this call sets each config's RptInnerID to the
            // manager's ReportID. It should copy BasePeriod, DepartmentKeys and LocationKeys into
            // their Old fields and write LastCacheTime into OldLastCacheTime as text: 2024-02-03
            // 04:05:06 becomes "2024-02-03 04:05:06". It should also set EntityState to General
            // and set DeleteConfigs to null.
            manager.ResetConfigsState();

            Assert.Equal(
                new object[] { manager.ReportID, "202401", "D1", "L1", "2024-02-03 04:05:06", EntityState.General },
                new object[] { parsed.RptInnerID, parsed.OldBasePeriod, parsed.OldDepartmentKeys, parsed.OldLocationKeys, parsed.OldLastCacheTime, parsed.EntityState });
            Assert.Null(manager.DeleteConfigs);
        }

        [Fact]
        public void TreesFindNodesAndListDescendantIds()
        {
            // The constructor takes the parent, then the ID, then a third value. FindNode matches
            // that third value: "c" returns the node with ID "C", and "X" matches nothing and
            // returns null.
            FTreeNode root = new FTreeNode(null, "A", "root");
            FTreeNode b = new FTreeNode(root, "B", "b");
            root.Children.Add(b);
            b.Children.Add(new FTreeNode(b, "C", "c"));
            root.Children.Add(new FTreeNode(root, "D", "d"));
            List<string> ids = new List<string>();
            // Fills the given list depth-first with descendant ids, leaving out the node it is
            // called on, so the tree gives B, then B's child C, then D.
            root.GetAllChildID(ids);

            Assert.Equal("C", root.FindNode("c").ID);
            Assert.Null(root.FindNode("X"));
            Assert.Equal(new[] { "B", "C", "D" }, ids);

            TreeNodeData data = new TreeNodeData { ID = "A" };
            data.Children.Add(new TreeNodeData { ID = "B" });
            data.Children[0].Children.Add(new TreeNodeData { ID = "C" });
            data.Children.Add(new TreeNodeData { ID = "D" });

            // Unlike GetAllChildID, this list starts with the node's own id and then goes
            // depth-first, giving A, B, C, D.
            Assert.Equal(new[] { "A", "B", "C", "D" }, data.GetAllIDArray());
        }
    }
}
