/*
 * Exercises the data objects and both HTTP client proxies end to end. A chart and a budget are
 * each written to XML and read into a new instance through RoundTrip, and selected fields are
 * printed to show what survived. A StandInService is then started on a free loopback port and
 * called through ZALVITRAManagementClient and FRSQueryClient; after several of those calls,
 * PrintLastCall shows what the server recorded. Last, an ObjectChangedMessage is turned into text
 * and parsed back.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using DORBERIA.ZALVITRA.Contracts.DataObjects.FRS;
using DORBERIA.ZALVITRA.Service;
using Foresight.ServiceModel;

namespace Example
{
    /// <summary>
    /// Persists a chart definition and a budget to XML and back, then calls the back end's
    /// stand-in through both client proxies.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            Column2D chart = new Column2D
            {
                IID = "chart-1",
                ChartName = "Sales by region",
                XS = new List<ChartX> { new ChartX { FieldName = "Region", Caption = "Region" } },
                YS = new List<ChartY> { new ChartY { FieldName = "Amount", Caption = "Sales", AxisFormat = "#,##0" } },
                Filters = new List<ChartFilter> { new ChartFilter { ColumnName = "Year", OperationString = "=", FilterValue = "2026" } },
                Pivots = new List<ChartPivotStructure> { new ChartPivotStructure { FieldName = "Product", Caption = "Product" } }
            };
            Column2D chartBack = RoundTrip(chart);
            // Each list is read at index 0, so this throws unless FillFromXml has rebuilt every
            // list with at least its one entry.
            Console.WriteLine("chart read back: {0}, X {1}, Y {2} ({3}), filter {4} {5} {6}, pivot {7}",
                chartBack.ChartName, chartBack.XS[0].FieldName, chartBack.YS[0].FieldName, chartBack.YS[0].AxisFormat,
                chartBack.Filters[0].ColumnName, chartBack.Filters[0].OperationString, chartBack.Filters[0].FilterValue,
                chartBack.Pivots[0].FieldName);

            BudgetInfo budget = new BudgetInfo { IID = Guid.NewGuid(), BudgetName = "Plan 2027", BudgetVersion = 1 };
            budget.Columns.Add(new BudgetColumn { IID = Guid.NewGuid(), BudgetIID = budget.IID, Title = "Q1", OrderIndex = 1 });
            budget.Cells.Add(new BudgetCell { IID = Guid.NewGuid(), BudgetIID = budget.IID, Description = "Revenue" });
            BudgetInfo budgetBack = RoundTrip(budget);
            Console.WriteLine("budget read back: {0} v{1}, {2} column(s) ({3}), {4} cell(s)",
                budgetBack.BudgetName, budgetBack.BudgetVersion, budgetBack.Columns.Count, budgetBack.Columns[0].Title, budgetBack.Cells.Count);

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            using (StandInService server = new StandInService(url))
            {
                server.Start();
                ZALVITRAManagementClient management = new ZALVITRAManagementClient { Url = url };
                FRSQueryClient frs = new FRSQueryClient { Url = url };

                BoardStructure board = management.SaveBoard(new BoardStructure { IID = "board-1", BoardName = "Sales board" }, 0, "en-US");
                Console.WriteLine("SaveBoard returned: {0} {1}", board.IID, board.BoardName);
                // This call returns nothing, so the next line reads what the server received.
                management.SaveWorkspaceInfo("wsp-1", "Sales", "Quarterly sales", "category-1");
                PrintLastCall(server);
                frs.LockReport("report-7", "1", "secret");
                PrintLastCall(server);
                Console.WriteLine("ExistsReportName returned: {0}", frs.ExistsReportName("Monthly P&L", "report-7"));
                PrintLastCall(server);

                server.Put(budget);
                BudgetInfo design = frs.GetBudgetDesign(budget.IID.ToString());
                Console.WriteLine("GetBudgetDesign returned: {0} v{1}, {2} column(s)", design.BudgetName, design.BudgetVersion, design.Columns.Count);
            }

            ObjectChangedMessage message = new ObjectChangedMessage
            {
                ObjectCatalog = BusinessObjectType.Board,
                ObjectKey = "board-1",
                ObjectType = EntityState.Modify,
                ClientIdentity = "client-1"
            };
            string text = message.ToString();
            Console.WriteLine(text);
            ObjectChangedMessage parsed = ObjectChangedMessage.Parse(text);
            Console.WriteLine("parsed: {0} {1} {2} by {3}", parsed.ObjectCatalog, parsed.ObjectKey, parsed.ObjectType, parsed.ClientIdentity);
        }

        /// <summary>
        /// Writes value to XML, prints that XML and fills a new T from the document's root. Because
        /// new() creates the T, the result is a separate object that holds only what the XML
        /// carried.
        /// </summary>
        private static T RoundTrip<T>(T value) where T : DataTransferObject2, new()
        {
            XDocument xml = value.ToXml();
            Console.WriteLine(xml);
            T back = new T();
            back.FillFromXml(xml.Root);
            return back;
        }

        private static void PrintLastCall(StandInService server)
        {
            // Calls is a snapshot, oldest first. With no calls yet the index is -1 and this
            // throws.
            StandInCall call = server.Calls[server.Calls.Length - 1];
            // Arguments were read into the operation's parameter types, so each one prints through
            // its own ToString.
            Console.WriteLine("server received {0}({1})", call.Operation, string.Join(", ", call.Arguments));
        }
    }
}
