/*
 * Stores and reads the SQLite table models in a real database file. xUnit makes a new instance for
 * every test, so each test gets its own temporary file with the four tables created by the
 * constructor. Dispose closes the connection and then deletes that file. The tests cover round
 * trips of rows, primary-key clashes, which setters raise PropertyChanged, and the name-based
 * SetInt, SetFloat and SetLong setters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OurMallGame.Models.DB;
using SelbeTia.Models.DB;
using SQLite;
using Xunit;

public class DatabaseTests : IDisposable
{
    private readonly string _path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
    private readonly SQLiteConnection _db;

    public DatabaseTests()
    {
        _db = new SQLiteConnection(_path);
        _db.CreateTable<BoutiqueDefaultFurniture>();
        _db.CreateTable<FurnitureLevelLimit>();
        _db.CreateTable<EventRank>();
        _db.CreateTable<EventSchedule>();
    }

    public void Dispose()
    {
        // The connection is closed first so the file is no longer in use when it is deleted.
        _db.Close();
        File.Delete(_path);
    }

    [Fact]
    public void RowsAreStoredAndReadBack()
    {
        var furniture = new BoutiqueDefaultFurniture { FurnitureId = 3, PositionX = 1.5f, RotationY = 90, BoutiqueId = 2 };
        _db.Insert(furniture);
        _db.Insert(new FurnitureLevelLimit { FurnitureLevelLimitId = 1, FurnitureId = 3, UserLevel = 5, Count = 2 });
        _db.Insert(new EventRank { EventId = 9, Win = 3, RankData = "top" });
        var start = new DateTime(2026, 1, 2, 3, 4, 5);
        _db.Insert(new EventSchedule { EsId = 1, EId = 9, StartDate = start, Enable = "Y" });

        // Insert writes the auto-incremented key back into the object. As the first row of a fresh
        // table it gets 1, which Get then finds.
        Assert.Equal(1, furniture.BoutiqueDefaultFurnitureId);
        var read = _db.Get<BoutiqueDefaultFurniture>(1);
        Assert.Equal((3, 1.5f, 90, 2), (read.FurnitureId, read.PositionX, read.RotationY, read.BoutiqueId));
        Assert.Equal(5, _db.Table<FurnitureLevelLimit>().Where(l => l.FurnitureId == 3).First().UserLevel);
        Assert.Equal("top", _db.Get<EventRank>(9).RankData);
        Assert.Equal(start, _db.Get<EventSchedule>(1).StartDate);
        // Raw SQL uses the snake_case table and column names, so this also checks the mapping to
        // boutique_default_furniture and furniture_id.
        Assert.Equal(3, _db.ExecuteScalar<int>("select furniture_id from boutique_default_furniture"));
    }

    [Fact]
    public void RepeatedKeyWithoutAutoIncrementFails()
    {
        // FurnitureLevelLimitId is not auto-incremented, so a second row with key 1 clashes.
        // InsertOrReplace on EventRank swaps in the new row instead, leaving Win at 2.
        _db.Insert(new FurnitureLevelLimit { FurnitureLevelLimitId = 1 });
        Assert.Throws<SQLiteException>(() => _db.Insert(new FurnitureLevelLimit { FurnitureLevelLimitId = 1 }));
        _db.InsertOrReplace(new EventRank { EventId = 1, Win = 1 });
        _db.InsertOrReplace(new EventRank { EventId = 1, Win = 2 });
        Assert.Equal(2, _db.Get<EventRank>(1).Win);
    }

    [Fact]
    public void SettersRaiseChangesOnlyForNewValues()
    {
        var furniture = new BoutiqueDefaultFurniture();
        var changed = new List<string>();
        furniture.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

        furniture.FurnitureId = 4;
        furniture.FurnitureId = 4;
        furniture.PositionZ = 2f;
        // Setting the key adds nothing to changed, and the repeated FurnitureId 4 raises no second
        // event.
        furniture.BoutiqueDefaultFurnitureId = 8;

        Assert.Equal(new[] { "FurnitureId", "PositionZ" }, changed);
        Assert.Equal(8, furniture.BoutiqueDefaultFurnitureId);
    }

    [Fact]
    public void ColumnSettersTakePropertyNamesSilently()
    {
        var furniture = new BoutiqueDefaultFurniture();
        var limit = new FurnitureLevelLimit();
        int events = 0;
        furniture.PropertyChanged += (s, e) => events++;

        furniture.SetInt("FurnitureId", 5);
        // Only property names match: the column name furniture_id leaves FurnitureId at 5, SetLong
        // leaves RotationY at 0, and none of these calls raises PropertyChanged.
        furniture.SetInt("furniture_id", 6);
        furniture.SetFloat("PositionX", 2.5f);
        furniture.SetLong("RotationY", 9);
        limit.SetInt("Count", 3);

        Assert.Equal((5, 2.5f, 0, 0), (furniture.FurnitureId, furniture.PositionX, furniture.RotationY, events));
        Assert.Equal(3, limit.Count);
    }
}
