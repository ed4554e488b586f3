/*
 * Checks, through the client shared by the Service collection, that configuration parameters are
 * kept, that Schedule.Pack and Unpack round-trip, and that schedules can be set, listed, replaced
 * and removed. xUnit runs the tests of one collection one after another against the same fixture,
 * so service state persists between them.
 */
using LorreTro.CommonHelpers.CommonData;
using LorreTro.VirtualFirewall.vFWWCFClient;
using System;
using System.Linq;
using Xunit;

namespace LorreTro.VirtualFirewall.Tests
{
    /// <summary>
    /// Configuration parameters and schedules
    /// </summary>
    [Collection("Service")]
    public class ConfigurationTests
    {
        /// <summary>
        /// Client of the stand-in
        /// </summary>
        private readonly WCFClient Client;

        /// <summary>
        /// Take the shared client
        /// </summary>
        /// <param name="fixture">Shared stand-in</param>
        public ConfigurationTests(ServiceFixture fixture)
        {
            Client = fixture.Client;
        }

        /// <summary>
        /// SetConfigParameter then GetConfigParameter; an unknown name gives null
        /// </summary>
        [Fact]
        public void ConfigParameterIsKept()
        {
            Assert.True(Client.SetConfigParameter("LogLevel", "Verbose", true));
            Assert.Equal("Verbose", Client.GetConfigParameter("LogLevel"));
            // A parameter name that was never set reads back as null.
            Assert.Null(Client.GetConfigParameter("NoSuchParameter"));
        }

        /// <summary>
        /// Pack and Unpack keep every field
        /// </summary>
        [Fact]
        public void SchedulePackRoundTrip()
        {
            // The command holds the '|' separator on purpose: Unpack splits into at most four
            // fields, so the last field keeps the rest. The "o" format with RoundtripKind keeps
            // the milliseconds and the Utc kind.
            var schedule = new Schedule { Id = Guid.NewGuid(), VMId = Guid.NewGuid(), StartTime = new DateTime(2026, 12, 13, 3, 4, 5, 678, DateTimeKind.Utc), AVCommand = "scan|quick" };
            var copy = Schedule.Unpack(schedule.Pack());
            Assert.Equal(schedule.Id, copy.Id);
            Assert.Equal(schedule.VMId, copy.VMId);
            Assert.Equal(schedule.StartTime, copy.StartTime);
            Assert.Equal(DateTimeKind.Utc, copy.StartTime.Kind);
            Assert.Equal("scan|quick", copy.AVCommand);
        }

        /// <summary>
        /// Set, read, replace and remove schedules
        /// </summary>
        [Fact]
        public void SchedulesAreManaged()
        {
            // Fresh ids and machine ids keep schedules from other tests out of the per-machine
            // checks.
            var a = new Schedule { Id = Guid.NewGuid(), VMId = Guid.NewGuid(), StartTime = DateTime.UtcNow, AVCommand = "scan" };
            var b = new Schedule { Id = Guid.NewGuid(), VMId = Guid.NewGuid(), StartTime = DateTime.UtcNow, AVCommand = "update" };
            Assert.True(Client.SetSchedule(a));
            Assert.True(Client.SetSchedule(b));

            // The full list may hold schedules from other tests, so Contains is used, not an exact
            // match.
            var all = Client.GetSchedules().Select(s => s.Id).ToList();
            Assert.Contains(a.Id, all);
            Assert.Contains(b.Id, all);
            Assert.Equal("update", Assert.Single(Client.GetVMSchedules(b.VMId)).AVCommand);

            // Setting a schedule with the same Id replaces the stored one, so the machine still
            // has one schedule.
            b.AVCommand = "scan-full";
            Client.SetSchedule(b);
            Assert.Equal("scan-full", Assert.Single(Client.GetVMSchedules(b.VMId)).AVCommand);

            Assert.True(Client.RemoveSchedule(a.Id));
            // A second removal finds nothing and returns false.
            Assert.False(Client.RemoveSchedule(a.Id));
            Assert.Empty(Client.GetVMSchedules(a.VMId));
        }
    }
}
