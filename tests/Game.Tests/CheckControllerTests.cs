/*
 * Checks CheckController's card-rule queries against hands built by name through the Cards base,
 * which gives each test a fresh engine and its own deck. Each test feeds literal hands to one
 * group of queries: play kind, comparison, cutting with a four, instant wins, first seat, Sam
 * plans and play hints. It asserts the exact kind, bool, seat index or card names returned. Hints
 * are compared as space-joined names, so the order of cards inside a returned set is checked too.
 */
using System.Collections.Generic;
using Xunit;

public class CheckControllerTests : Cards
{
    /// <summary>
    /// The rows expect Ace-2-3 and Queen-King-Ace to count as ThreeStraight, while King-Ace-2 is
    /// Normal. A four with one extra card, a run with a gap, two cards of different rank and an
    /// empty hand all come back Normal.
    /// </summary>
    [Theory]
    [InlineData("7h", EventID.Single)]
    [InlineData("2d", EventID.CardPig)]
    [InlineData("9s 9d", EventID.Double)]
    [InlineData("2s 2h", EventID.DoublePig)]
    [InlineData("Js Jd Jc", EventID.Triple)]
    [InlineData("2s 2c 2d", EventID.TriplePig)]
    [InlineData("5s 5c 5d 5h", EventID.Four)]
    [InlineData("5c 3s 4d", EventID.ThreeStraight)]
    [InlineData("3s 4d 5c 6h 7s 8d 9c 10h Jd Qs", EventID.TenStraight)]
    [InlineData("3d Ah 2c", EventID.ThreeStraight)]
    [InlineData("Qs Kd Ah", EventID.ThreeStraight)]
    [InlineData("3s 4s", EventID.Normal)]
    [InlineData("3s 4d 6c", EventID.Normal)]
    [InlineData("Kd Ah 2c", EventID.Normal)]
    [InlineData("9s 9d 9c 10h", EventID.Normal)]
    [InlineData("", EventID.Normal)]
    public void CheckCardInEventIDNamesEachKindAndRefusesTheRest(string cards, EventID kind)
    {
        // Hand("") gives an empty list because the split drops empty entries. The null call
        // repeats on every row to pin that a missing list also gives Normal rather than an
        // exception.
        Assert.Equal(kind, check.CheckCardInEventID(Hand(cards)));
        Assert.Equal(EventID.Normal, check.CheckCardInEventID(null));
    }

    /// <summary>
    /// A play is expected to win only with the same kind, the same card count and a higher top. For
    /// example, 7s does not beat 7h and a pair never beats a single. Among runs, A-2-3 loses to
    /// 3-4-5 but is beaten by 2-3-4, and a four-card run does not answer a three-card run. The rows
    /// also expect 2h not to beat 2c.
    /// </summary>
    [Theory]
    [InlineData("7h", "8s", true)]
    [InlineData("7h", "7s", false)]
    [InlineData("8s", "7h", false)]
    [InlineData("7h", "8s 8d", false)]
    [InlineData("Ah", "2c", true)]
    [InlineData("2c", "2h", false)]
    [InlineData("9s 9d", "Js Jd", true)]
    [InlineData("Ah 2c 3d", "2s 3c 4d", true)]
    [InlineData("3s 4d 5c", "Ah 2c 3d", false)]
    [InlineData("Js Qd Kc", "Qs Kd Ah", true)]
    [InlineData("Qs Kd Ah", "3s 4s 5d", false)]
    [InlineData("3s 4d 5c", "6s 7d 8c 9h", false)]
    [InlineData("3s 4d 5c", "3s 4d 6c", false)]
    public void CheckListCardHigherNeedsTheSameKindCountAndAHigherRank(string last, string select, bool higher)
    {
        Assert.Equal(higher, check.CheckListCardHigher(Hand(last), Hand(select)));
    }

    /// <summary>
    /// CheckAbleBlockListCard expects the table to hold a single 2 or a four. It refuses a single
    /// Ace, a pair of 2s and null. isCheckBlockCard expects the cutting set to be a four, and
    /// against a four it must be higher: sixes cut fives, fours do not.
    /// </summary>
    [Fact]
    public void OnlyAFourCutsASingleTwoOrALowerFour()
    {
        List<OfflineBaseCard> fives = Hand("5s 5c 5d 5h");
        Assert.True(check.CheckAbleBlockListCard(Hand("2h")));
        Assert.True(check.CheckAbleBlockListCard(fives));
        Assert.False(check.CheckAbleBlockListCard(Hand("Ah")));
        Assert.False(check.CheckAbleBlockListCard(Hand("2s 2h")));
        Assert.False(check.CheckAbleBlockListCard(null));
        Assert.True(check.isCheckBlockCard(Hand("4s 4c 4d 4h"), Hand("2h")));
        Assert.True(check.isCheckBlockCard(Hand("6s 6c 6d 6h"), fives));
        Assert.False(check.isCheckBlockCard(Hand("4s 4c 4d 4h"), fives));
        Assert.False(check.isCheckBlockCard(Hand("6s 6c 6d 6h"), Hand("Ah")));
        Assert.False(check.isCheckBlockCard(Hand("3s 3c 3d"), Hand("2h")));

        // CheckBlockCard is expected to search the hand for a cutting four. Against 2h the lowest
        // four, the 4s, is returned. Against the fives only the nines are high enough, and a hand
        // whose only four is lower gives null. The third argument is a tapped card: 9d forces the
        // nines, and Kd, which is in no four, gives null.
        List<OfflineBaseCard> hand = Hand("Kd 9s 9c 9d 9h 4s 4c 4d 4h");
        Assert.Equal("4s 4c 4d 4h", Names(check.CheckBlockCard(hand, Hand("2h"))));
        Assert.Equal("9s 9c 9d 9h", Names(check.CheckBlockCard(hand, fives)));
        Assert.Null(check.CheckBlockCard(Hand("4s 4c 4d 4h Kd"), fives));
        Assert.Equal("9s 9c 9d 9h", Names(check.CheckBlockCard(hand, Hand("2h"), hand.Find(c => c.Name == "9d"))));
        Assert.Null(check.CheckBlockCard(hand, Hand("2h"), hand.Find(c => c.Name == "Kd")));
        Assert.Null(check.CheckBlockCard(null, null));
    }

    /// <summary>
    /// The true rows are four 2s, a ten-card run from 3 to Q, five pairs, three triples, and ten
    /// cards of one colour (spades with clubs, or diamonds with hearts). Each false row spoils a
    /// near-miss by one card, such as Qc in place of a fifth pair or 8d among black cards. Two
    /// triples alone, and an empty hand, are also false.
    /// </summary>
    [Theory]
    [InlineData("2s 2c 2d 2h 3s 5d 7c 9h Jd Kc", true)]
    [InlineData("3s 4d 5c 6h 7s 8d 9c 10h Jd Qs", true)]
    [InlineData("3s 3c 5d 5h 7s 7c 9d 9h Js Jc", true)]
    [InlineData("3s 3c 3d 6s 6c 6h 9d 9h 9s Kd", true)]
    [InlineData("3s 5c 7s 9c Js Kc As 4c 6s 8c", true)]
    [InlineData("3d 5h 7d 9h Jd Kh Ad 4h 6d 8h", true)]
    [InlineData("3s 3c 5d 5h 7s 7c 9d 9h Js Qc", false)]
    [InlineData("3s 5c 7s 9c Js Kc As 4c 6s 8d", false)]
    [InlineData("2s 2c 2d 3h 3s 3d 7c 9h Jd Kc", false)]
    [InlineData("", false)]
    public void CheckToiTrangFindsTheFiveInstantWins(string hand, bool win)
    {
        Assert.Equal(win, check.CheckToiTrang(Hand(hand)));
    }

    /// <summary>
    /// Seat 2 holds 3s, so 2 is expected. Removing index 1 of seat 2's list drops 3s, since Hand
    /// keeps the given order. The seat with the lowest card, 3c at seat 1, is then chosen.
    /// </summary>
    [Fact]
    public void CheckThreeSPicksTheSeatWithTheThreeOfSpadesElseTheLowestCard()
    {
        List<OfflinePlayer> players = new List<OfflinePlayer>();
        foreach (string hand in new[] { "5s 9h", "3c Kd", "Ah 3s", "4s 4c" })
        {
            players.Add(new OfflinePlayer { ListCardInHand = Hand(hand) });
        }
        Assert.Equal(2, check.CheckThreeS(players));
        players[2].ListCardInHand.RemoveAt(1);
        Assert.Equal(1, check.CheckThreeS(players));
    }

    /// <summary>
    /// The Ace-to-9 row shows that a run starting A-2-3 counts toward a plan. The 3-to-10 row with
    /// 5h and 6d left over splits into no plan, so it gives None. A null hand also gives None.
    /// </summary>
    [Theory]
    [InlineData("3s 4s 5d 6c 7h 8s 9d 10c Jh Kd", TypeSamAI.Nine_One)]
    [InlineData("3s 4d 5c 6h 7s 8d 9c Jd Qs Kh", TypeSamAI.Seven_Three)]
    [InlineData("4s 5s 6d 7c 8h 9s Qs Qc Qd Qh", TypeSamAI.Six_Quara)]
    [InlineData("5s 6s 7d 8c 9h 2s 2h Js Jd Jc", TypeSamAI.Five_DoublePig_Triple)]
    [InlineData("4s 5d 6c 7h 8s 9d 10c Jh 2s 2h", TypeSamAI.Eight_DoublePig)]
    [InlineData("Ah 2c 3d 4s 5h 6s 7d 8c 9h 2s", TypeSamAI.Nine_One)]
    [InlineData("3s 3c 3d 7h 9s Jc Kd Ah 6h 10d", TypeSamAI.None)]
    [InlineData("3s 4d 5c 5h 6s 6d 7c 8h 9s 10d", TypeSamAI.None)]
    [InlineData("3h 4c 5d 9s 10c Jh Qs Kd 2s 2h", TypeSamAI.Five_DoublePig_Three)]
    public void CheckAbleSamFindsTheFirstPlanTheHandSplitsInto(string hand, TypeSamAI plan)
    {
        Assert.Equal(plan, check.CheckAbleSam(Hand(hand)));
        Assert.Equal(TypeSamAI.None, check.CheckAbleSam(null));
    }

    [Fact]
    public void LeadHintsPickTheirSetOrNull()
    {
        // In this hand 3-4-5 form a run, the 7s a pair and the kings a triple, which leaves 9d and
        // Jc as singles. That gives the count of 2, and Type1 returns the lower single, 9d. Type3
        // returns the only run of the short hand, but in the longer hand the four-card run 7h to
        // 10c, taking 9s over 9d.
        List<OfflineBaseCard> hand = Hand("3s 4d 5c 7h 7s 9d Jc Ks Kc Kh");
        Assert.Equal("9d", Names(check.SuggestListCardPlayFirstTurnType1(hand)));
        Assert.Equal("7s 7h", Names(check.SuggestListCardPlayFirstTurnType2(hand)));
        Assert.Equal("3s 4d 5c", Names(check.SuggestListCardPlayFirstTurnType3(Hand("9s 3s 4d 5c 7h"))));
        Assert.Equal("7h 8s 9s 10c", Names(check.SuggestListCardPlayFirstTurnType3(Hand("9s 3s 4d 5c 7h 8s 9d 10c"))));
        Assert.Equal("Ks Kc Kh", Names(check.SuggestListCardPlayFirstTurnType4(hand)));
        Assert.Equal("Kh", Names(check.SuggestCardHightForBao1(hand)));
        Assert.Equal(2, check.CheckNumbleSingleCard(hand));
        Assert.Equal(2, check.NumbleCardPig(Hand("2s 2h 3c")));

        // A bare four-card run offers no single, pair or triple, and 3-5-7 holds no run. Each of
        // these is expected to give null, and so does an empty hand for the highest-card hint.
        List<OfflineBaseCard> none = Hand("3s 4d 5c 6h");
        Assert.Null(check.SuggestListCardPlayFirstTurnType1(none));
        Assert.Null(check.SuggestListCardPlayFirstTurnType2(none));
        Assert.Null(check.SuggestListCardPlayFirstTurnType3(Hand("3s 5d 7c")));
        Assert.Null(check.SuggestListCardPlayFirstTurnType4(none));
        Assert.Null(check.SuggestCardHightForBao1(new List<OfflineBaseCard>()));
    }

    [Fact]
    public void FollowHintsPickTheLowestSetThatBeatsTheTable()
    {
        // In this hand 5s 5d and 8c 8s are pairs, and 5s through 8s can run, so Kd is the one card
        // in no set. Passing false is expected to give Kd instead of the lowest beating single,
        // 5s. Pairs come back as 8s 8c, spades first. Nothing beats 2h, and no table gives an
        // empty list, not null. SuggestCard returns null in that case.
        List<OfflineBaseCard> hand = Hand("5s 5d 8c Kd 6h 7s 8s");
        Assert.Equal("5s", Names(check.SuggestListCard(hand, Hand("4h"))));
        Assert.Equal("Kd", Names(check.SuggestListCard(hand, Hand("4h"), false)));
        Assert.Equal("8s 8c", Names(check.SuggestListCard(hand, Hand("7h 7d"))));
        Assert.Equal("5s 6h 7s", Names(check.SuggestListCard(hand, Hand("4s 5c 6d"))));
        Assert.Empty(check.SuggestListCard(hand, Hand("2h")));
        Assert.Empty(check.SuggestListCard(hand, null));
        Assert.Equal("Kd", check.SuggestCard(hand, Hand("7h")[0], true).Name);
        Assert.Equal("8s", check.SuggestCard(hand, Hand("7h")[0], false).Name);
        Assert.Null(check.SuggestCard(hand, Hand("2h")[0], true));
    }

    [Fact]
    public void TapHintsHoldTheTappedCard()
    {
        // Tapping 6h on an empty table is expected to give the run through it, not the pair 6s 6h.
        // Tapping 9c gives the triple, and Kd, in no set, gives itself. Against 7h 7d, a tapped 9h
        // gives the pair with the tapped card first. No pair above 7s holds 6h, so that list is
        // empty.
        List<OfflineBaseCard> hand = Hand("3s 4d 5c 6s 6h 9d 9c 9h Kd");
        OfflineBaseCard sixHearts = hand.Find(c => c.Name == "6h");
        Assert.Equal("3s 4d 5c 6h", Names(check.SuggestListCard(hand, sixHearts)));
        Assert.Equal("9d 9c 9h", Names(check.SuggestListCard(hand, hand.Find(c => c.Name == "9c"))));
        Assert.Equal("Kd", Names(check.SuggestListCard(hand, hand.Find(c => c.Name == "Kd"))));
        Assert.Equal("9h 9d", Names(check.SuggestListCard(hand, Hand("7h 7d"), hand.Find(c => c.Name == "9h"))));
        Assert.Equal("6h", Names(check.SuggestListCard(hand, Hand("5h"), sixHearts)));
        Assert.Empty(check.SuggestListCard(hand, Hand("7h 7d"), sixHearts));
    }
}
