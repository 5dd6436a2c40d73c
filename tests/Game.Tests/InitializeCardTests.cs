/*
 * Checks InitializeCard's deck, deal, sort, removal and set-finding helpers on hands named through
 * the Cards base. Several helpers are expected to work in place and return the same list they were
 * given. The set finders report "none" in two ways: SelectDoubleCard with an empty list, and the
 * others with an array holding one null.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class InitializeCardTests : Cards
{
    [Fact]
    public void ARoomDealsTenDistinctCardsToEachOfFourSeatsAndASeedRepeatsTheDeal()
    {
        // The deck holds 52 distinct indices. The 40 distinct indices across four ten-card hands
        // show that no card is dealt twice. The same seed deals the same hand again.
        Assert.Equal(52, init.InitializeOfflineCard().Select(c => c.Index).Distinct().Count());
        UnityEngine.Random.InitState(7);
        Room room = init.InitializeRoom();
        Assert.Same(room.listPlayer, init._listPlayer);
        Assert.Equal(-1, room.indexWin);
        Assert.Equal(4, room.listPlayer.Count);
        Assert.All(room.listPlayer, p => Assert.Equal(10, p.ListCardInHand.Count));
        Assert.Equal(40, room.listPlayer.SelectMany(p => p.ListCardInHand).Select(c => c.Index).Distinct().Count());
        UnityEngine.Random.InitState(7);
        Room again = init.InitializeRoom();
        Assert.Equal(Names(room.listPlayer[2].ListCardInHand), Names(again.listPlayer[2].ListCardInHand));
    }

    [Fact]
    public void SortCardOrdersByPointThenSuitInPlace()
    {
        List<OfflineBaseCard> hand = Hand("2c Ah 3h 3s 10d Kc 3c");
        Assert.Same(hand, init.SortCard(hand));
        Assert.Equal("3s 3c 3h 10d Kc Ah 2c", Names(hand));
        // Only the first two cards' leading letters are kept. A-2-3 sorts as A then 2, 2-3-4 as 2
        // then 3, and 3-4-5 as 3 then 4, so Ace and 2 go low only in runs that need them.
        Assert.Equal("A2 23 34", string.Join(" ", new[] { "3d 2h Ac", "4s 2d 3c", "5h 3d 4h" }
            .Select(s => string.Concat(init.SortCardWithSanh(Hand(s)).Take(2).Select(c => c.Name.Substring(0, 1))))));
    }

    [Fact]
    public void RemoveListCardTolistTakesCardsByIndexOutOfTheSameList()
    {
        List<OfflineBaseCard> hand = Hand("3s 4s 5s 6s");
        // These cards come from a second deck, so removal is expected to match cards by Index, not
        // by object.
        List<OfflineBaseCard> played = init.InitializeOfflineCard().Where(c => c.Name == "4s" || c.Name == "6s").ToList();
        Assert.Same(hand, init.RemoveListCardTolist(hand, played));
        Assert.Equal("3s 5s", Names(hand));
    }

    [Fact]
    public void SelectFindsSetsLowestFirstOrAnArrayWithOneNull()
    {
        List<OfflineBaseCard> hand = Hand("Ah 2s 3c 4d 5s 5h 5d 9s 9c Kd");
        // Three-card runs come back lowest first, A-2-3 included. Only one five-card run fits, and
        // six cards or a hand without a run give a single null.
        Assert.Equal(new[] { "Ah 2s 3c", "2s 3c 4d", "3c 4d 5s" }, init.SelectListSanhFromListCard(hand, 3).Select(Names));
        Assert.Equal(new[] { "Ah 2s 3c 4d 5s" }, init.SelectListSanhFromListCard(hand, 5).Select(Names));
        Assert.Null(init.SelectListSanhFromListCard(hand, 6).Single());
        Assert.Null(init.SelectListSanhFromListCard(Hand("Kd As 2s 9c"), 3).Single());
        Assert.Equal(new[] { "5s 5d", "9s 9c" }, init.SelectDoubleCard(hand).Select(Names));
        Assert.Empty(init.SelectDoubleCard(Hand("3s 4s")));
        Assert.Equal("5s 5d 5h", Names(init.SelectTriperCard(hand).Single()));
        Assert.Null(init.SelectFourCard(hand).Single());
        Assert.Equal("5s 5d", Names(init.SelectSingleDoubleCard(hand)));
        Assert.Equal("5s 5d 5h", Names(init.SelectSingleTriperCard(hand)));
        Assert.Null(init.SelectSingleTriperCard(Hand("9s 9c")));
    }
}
