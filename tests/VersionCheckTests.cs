/*
 * Checks the first-run version check through a shared fresh start: the gate request comes before
 * the version table request, and the stored table keeps the mainland flag, the server URL and a
 * subtable. It also decodes a table with clashing indices, and runs a player through an app update
 * prompt.
 */
using System.IO;
using System.Linq;
using Server;
using Xunit;

[Collection("fresh start")]
public class VersionCheckTests
{
    /// <summary>
    /// The fixture comes from the "fresh start" collection, so these facts read one shared recorded
    /// run.
    /// </summary>
    readonly FreshStart _start;

    public VersionCheckTests(FreshStart start)
    {
        _start = start;
    }

    [Fact]
    public void TheCheckAsksTheGateThenTheVersionTableAndStoresTheMergedTable()
    {
        Assert.Equal("GET /get_ipinfo.do? 200", _start.FirstRequests[0]);
        Assert.Equal("GET /update/pocketvehicle/cn/android/version_pocketvehicle2.json? 200", _start.FirstRequests[1]);
        Assert.Contains("[Info]:GetData->ShouldUpdateBase", _start.First);

        StaticLogicTable table = FreshStart.Table(_start.Data);
        Assert.True(table.InMainLand);
        Assert.Equal(_start.Server.BaseUrl, table.GetInfoValue("IPAddressUrl"));
        Assert.NotNull(table.GetSubTable("pocketvehicle", "021611"));
    }

    [Fact]
    public void ProjectsAndSubsSharingAnIndexLeaveTheTableReadable()
    {
        StaticLogicTable table = StaticLogicTable.DecodeString("{\"Projects\":{\"a\":{\"Index\":0,\"Subs\":{\"s\":{\"Index\":0},\"t\":{\"Index\":0},\"u\":{\"Index\":2}}},\"b\":{\"Index\":0},\"c\":{\"Index\":2}}}");

        // Both expected lists show the later entry with a repeated Index 0 holding slot 0, a null
        // second slot, and no Index 2 entry.
        Assert.Equal(new[] { "b", null }, table.GetProjectsIDList());
        Assert.Equal(new[] { "t", null }, table.Projects["a"].GetSubProjectIDList());
    }

    [Fact]
    public void ShouldUpdateAppAsksThenQuittingOpensTheStoreUrl()
    {
        using (var server = new StandInServer { AppCode = 3 })
        {
            server.Start(0);
            // The scripted pair clicks OK once the ShouldUpdateApp log line appears.
            string output = AppRun.Player(AppRun.NewDataFolder(), FreshStart.Setting(server),
                new[] { ("GetData->ShouldUpdateApp", "click uipanelmessagebox.bytes/double/double/btn_ok\n") });

            Assert.Contains("[OpenURL] " + server.BaseUrl + "/app/pocketvehicle.apk", output);
            // The store URL opens without any base data download being requested.
            Assert.DoesNotContain(server.Requests, r => r.Contains("/base_"));
        }
    }
}
