using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using DORBERIA.ZALVITRA;
using DORBERIA.ZALVITRA.Contracts;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using DORBERIA.ZALVITRA.Service;
using Newtonsoft.Json;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// One stand-in back end on a free loopback port, shared by every test of the class.
    /// </summary>
    public class StandInFixture : IDisposable
    {
        public readonly string Url;
        public readonly StandInService Service;

        public StandInFixture()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            Service = new StandInService(Url);
            Service.Start();
        }

        /// <summary>
        /// Stopping the listener makes GetContext fail in the serving thread, which then returns.
        /// </summary>
        public void Dispose()
        {
            Service.Stop();
        }
    }

    /// <summary>
    /// xUnit builds one StandInFixture for this class and passes it to each test's constructor.
    /// Tests of one class run one at a time, so the last recorded call belongs to the current test.
    /// </summary>
    public class ClientTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture fixture;
        private readonly ZALVITRAManagementClient management;
        private readonly FRSQueryClient frs;

        public ClientTests(StandInFixture fixture)
        {
            this.fixture = fixture;
            management = new ZALVITRAManagementClient { Url = fixture.Url };
            frs = new FRSQueryClient { Url = fixture.Url };
        }

        [Fact]
        public void ManagementCallReturnsTheServersAnswer()
        {
            BoardStructure board = management.SaveBoard(new BoardStructure { IID = "b1", BoardName = "Sales" }, 3, "en");

            Assert.Equal("b1", board.IID);
            Assert.Equal("Sales", board.BoardName);
        }

        [Fact]
        public void ManagementVoidCallSendsItsArgumentsInOrder()
        {
            management.SaveWorkspaceInfo("w1", "Finance", "monthly", "c1");

            StandInCall call = fixture.Service.Calls.Last();
            Assert.Equal("SaveWorkspaceInfo", call.Operation);
            Assert.Equal(new object[] { "w1", "Finance", "monthly", "c1" }, call.Arguments);
        }

        [Fact]
        public void NewEmbeddedConnectionWithoutIIDCanBeSaved()
        {
            management.SaveDataConnection(new DataConnectionStructure { EmbedExtended = new EmbedExtendedDataConnection { Name = "Sheet" } });

            Assert.Equal("SaveDataConnection", fixture.Service.Calls.Last().Operation);
        }

        [Fact]
        public void FrsCallSendsItsArgumentsInOrder()
        {
            frs.LockReport("r7", "write", "secret");

            StandInCall call = fixture.Service.Calls.Last();
            Assert.Equal("LockReport", call.Operation);
            Assert.Equal(new object[] { "r7", "write", "secret" }, call.Arguments);
        }

        [Fact]
        public void AnswerOtherThan200RaisesTheServersText()
        {
            // An extra path segment in Url makes the stand-in refuse the call with a 500.
            FRSQueryClient misplaced = new FRSQueryClient { Url = fixture.Url + "extra" };

            HttpRequestException e = Assert.Throws<HttpRequestException>(() => misplaced.LockReport("r7", "write", "secret"));
            Assert.Equal(HttpStatusCode.InternalServerError, e.StatusCode);
            Assert.Equal("expected POST /{service}/{operation}: /extra/DORBERIA.ZALVITRA.IFRSQuery/LockReport", e.Message);
        }

        [Fact]
        public void EveryClientMethodSendsItsOwnOperationAndArguments()
        {
            List<string> faults = new List<string>();
            Sweep(management, typeof(IFICManagement), faults);
            Sweep(frs, typeof(IFRSQuery), faults);
            // A single assert after both sweeps reports every mismatch together rather than
            // stopping at the first.
            Assert.True(faults.Count == 0, faults.Count + " mismatches:\n" + string.Join("\n", faults));
        }

        [Fact]
        public void ObjectChangedMessageSurvivesToStringAndParse()
        {
            ObjectChangedMessage sent = new ObjectChangedMessage { ObjectCatalog = BusinessObjectType.Chart, ObjectKey = "k1", ObjectType = EntityState.Delete, ClientIdentity = "client-9" };

            ObjectChangedMessage read = ObjectChangedMessage.Parse(sent.ToString());

            Assert.NotNull(read);
            Assert.Equal(BusinessObjectType.Chart, read.ObjectCatalog);
            Assert.Equal("k1", read.ObjectKey);
            Assert.Equal(EntityState.Delete, read.ObjectType);
            Assert.Equal("client-9", read.ClientIdentity);
        }

        /// <summary>
        /// Calls every method of the contract through the client with made-up arguments and checks
        /// that the stand-in received exactly one call, under the method's own name, carrying the
        /// same arguments in the same order (same type and same JSON).
        /// </summary>
        private void Sweep(object client, Type contract, List<string> faults)
        {
            // seed keeps counting across all methods, so no two arguments share a value. For
            // example, a first method with two string parameters gets p1 and p2, and the next
            // method's first parameter is made with seed 3.
            int seed = 0;
            foreach (MethodInfo method in contract.GetMethods())
            {
                object[] args = method.GetParameters().Select(p => MakeUp(p.ParameterType, ++seed)).ToArray();
                // This count marks where this call's records begin in the shared list.
                int before = fixture.Service.Calls.Length;
                string error = null;
                try
                {
                    method.Invoke(client, args);
                }
                catch (TargetInvocationException e)
                {
                    // Invoke wraps the client's exception. Its type and text are kept, but the
                    // received calls are still checked, because a call is recorded before its
                    // reply is sent.
                    error = e.InnerException.GetType().Name + ": " + e.InnerException.Message;
                }
                StandInCall[] calls = fixture.Service.Calls.Skip(before).ToArray();
                string name = contract.Name + "." + method.Name;
                // No call, more than one call, or a call under another name is a mismatch, and in
                // that case the arguments are not compared.
                if (calls.Length != 1 || calls[0].Operation != method.Name)
                {
                    faults.Add(name + ": received as [" + string.Join(", ", calls.Select(c => c.Operation)) + "]" + (error == null ? "" : " (" + error + ")"));
                    continue;
                }
                // An argument matches only if it arrives with the same type and gives the same
                // JSON. A received null fails the type check.
                for (int i = 0; i < args.Length; i++)
                    if (args[i].GetType() != calls[0].Arguments[i]?.GetType() || Json(args[i]) != Json(calls[0].Arguments[i]))
                        faults.Add(name + ": argument " + i + " received as " + Json(calls[0].Arguments[i]) + ", sent " + Json(args[i]));
                if (error != null)
                    faults.Add(name + ": reply failed (" + error + ")");
            }
        }

        /// <summary>
        /// A value of the given type, distinct per seed. A parameter typed object gets a string, as
        /// that is what reads back as itself from JSON.
        /// </summary>
        private static object MakeUp(Type type, int seed)
        {
            // For example, seed 3 gives "p3" for a string or object parameter, and seed 4 gives
            // false for a bool.
            if (type == typeof(string) || type == typeof(object))
                return "p" + seed;
            if (type == typeof(bool))
                return seed % 2 == 1;
            // Other primitives take the seed converted, so seed 5 gives 5 as an int, a long or a
            // double.
            if (type.IsPrimitive)
                return Convert.ChangeType(seed, type);
            // An array holds one element made with the same seed, so int[] with seed 5 gives { 5
            // }.
            if (type.IsArray)
            {
                Array array = Array.CreateInstance(type.GetElementType(), 1);
                array.SetValue(MakeUp(type.GetElementType(), seed), 0);
                return array;
            }
            // Enums, Guid, DateTime and data objects get their default or
            // parameterless-constructed value. A parameter type with no public parameterless
            // constructor makes this throw outside the try, which fails the whole sweep.
            return Activator.CreateInstance(type);
        }

        private static string Json(object value)
        {
            // Default settings are used on both sides, so equal text means equal serialized
            // content.
            return JsonConvert.SerializeObject(value);
        }
    }
}
