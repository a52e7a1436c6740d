/*
 * Tests the data models: user JSON fills the nested data object, and AppSession.SetData stores the
 * given lists and moves LastUpdate forward.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ModelTests
{
    [Fact]
    public void UserJsonFillsData()
    {
        // The unknown key shows that deserialisation ignores extra members; two empty objects
        // still yield two image entries.
        var json = "{\"data\":{\"name\":\"Budi\",\"phone\":\"62811\",\"has_phone\":true,\"id\":42,\"unknown\":1," +
                   "\"images\":[{},{}],\"showroom_address\":{}}}";
        var data = JsonConvert.DeserializeObject<PrinceclassifiedComUser>(json).data;
        Assert.Equal("Budi", data.name);
        Assert.Equal("62811", data.phone);
        Assert.True(data.has_phone);
        Assert.Equal(42, data.id);
        Assert.Equal(2, data.images.Length);
        Assert.NotNull(data.showroom_address);
    }

    [Fact]
    public void SetDataKeepsListsAndRefreshesLastUpdate()
    {
        var session = new AppSession("c", "n", new AppSettings());
        var before = session.LastUpdate;
        // The sleep lets the clock move on, so the later LastUpdate differs measurably.
        System.Threading.Thread.Sleep(20);
        var results = new List<Lead>();
        var logs = new List<Log>();
        session.SetData(results, logs);
        // Assert.Same checks that SetData keeps the given list objects rather than copies.
        Assert.Same(results, session.Results);
        Assert.Same(logs, session.Logs);
        Assert.True(session.LastUpdate > before);
    }
}
