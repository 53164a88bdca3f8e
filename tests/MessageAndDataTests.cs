/*
 * Checks the factories and constructors of protocol messages, ObjectPool, the ArrayList ToList
 * extension and JsonRequestObject, including how each handles null senders, bad casts and values
 * stored with the wrong type.
 */
using System;
using System.Collections;
using EvdaFen.Net.Protocol;
using UnityExtensions;
using Xunit;

public class MessageAndDataTests
{
    [Fact]
    public void FurnitureMessagesCarryTheirKindAndIds()
    {
        var sender = new object();
        var buy = FurnitureUpdatedMessage.Buy(sender, 7);
        var remove = FurnitureUpdatedMessage.Remove(sender, 7, 12);

        Assert.Same(sender, buy.Sender);
        // Buy carries no user furniture id, so that id reads 0; Remove carries both ids.
        Assert.Equal((FurnitureUpdateType.Buy, 7, 0), (buy.UpdateType, buy.FurnitureId, buy.UserFurnitureId));
        Assert.Equal(FurnitureUpdateType.Place, FurnitureUpdatedMessage.Place(sender, 1).UpdateType);
        Assert.Equal(FurnitureUpdateType.CancelBuild, FurnitureUpdatedMessage.CancelBuild(sender, 1).UpdateType);
        Assert.Equal((FurnitureUpdateType.Remove, 7, 12), (remove.UpdateType, remove.FurnitureId, remove.UserFurnitureId));
        Assert.False(new HeaderUIMessage(sender).ShowXP);
    }

    [Fact]
    public void MessagesRefuseANullSender()
    {
        Assert.Throws<ArgumentNullException>(() => FurnitureUpdatedMessage.Buy(null, 1));
        Assert.Throws<ArgumentNullException>(() => new HeaderUIMessage(null));
        Assert.Throws<ArgumentNullException>(() => new RestartGameMessage(null));
    }

    [Fact]
    public void PoolHandsOutItsObjectsThenGrows()
    {
        // Created with one object, which the indexer returns before any Take.
        var pool = new ObjectPool<PooledItem>(1);
        var first = pool[0];

        Assert.Same(first, pool.Take());
        // Taking the only object leaves Count at 0, so the next Take has to make a new one.
        Assert.Equal(0, pool.Count);
        var grown = pool.Take();
        Assert.NotSame(first, grown);
        pool.Recycle(grown);
        // A recycled object is handed out again by the next Take.
        Assert.Same(grown, pool.Take());
    }

    public class PooledItem
    {
    }

    [Fact]
    public void ArrayListCastsEachElement()
    {
        Assert.Equal(new[] { 1, 2 }, new ArrayList { 1, 2 }.ToList<int>());
        // The cast fails on the string "two".
        Assert.Throws<InvalidCastException>(() => new ArrayList { 1, "two" }.ToList<int>());
    }

    [Fact]
    public void RequestObjectKeepsIdTypeAndData()
    {
        var request = new JsonRequestObject();
        // A new request has id 0, an empty type and no data.
        Assert.Equal((0, "", null), (request.id, request.type, request.data));

        request.id = 4;
        request.type = "login";
        request.data = new Hashtable { { "user", "anna" } };
        Assert.Equal((4, "login", "anna"), (request.id, request.type, request.data["user"]));

        request.type = null;
        Assert.Null(request.type);
        // The indexer stores the string "4" under "id", so the getter's cast to int fails.
        request["id"] = "4";
        Assert.Throws<InvalidCastException>(() => request.id);
    }
}
