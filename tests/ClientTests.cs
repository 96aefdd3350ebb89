using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using DORBERIA.ZALVITRA;
using DORBERIA.ZALVITRA.Contracts;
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

        public void Dispose()
        {
            Service.Stop();
        }
    }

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
    }
}
