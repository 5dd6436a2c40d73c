using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The rules: which sets are valid, what beats what, what can be cut and by what, the instant wins
/// of a dealt hand, the hands that may declare Sam, and the hints for the bots and the human's taps.
/// Ranks order by Point; suits never rank. Every method takes a null or empty list.
/// </summary>
public class CheckController : MonoBehaviour
{
    public static CheckController instance;

    // The parts of a Sam plan's name, at the index of their length or count. One or Single, any one
    // card, is read as a straight of one.
    static readonly string[] straightParts = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine" };
    static readonly string[] pigParts = { "", "Pig", "DoublePig", "TriplePig" };
    static readonly string[] sameParts = { "", "Single", "Double", "Triple", "Quara" };

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// The kind of the set: one card, two, three or four of a rank, a straight of 3 to 10 cards;
    /// Normal for anything else.
    /// </summary>
    public EventID CheckCardInEventID(List<OfflineBaseCard> listCard)
    {
        if (listCard == null || listCard.Count == 0) return EventID.Normal;
        bool pig = listCard[0].Point == 12;
        if (listCard.TrueForAll(c => c.Point == listCard[0].Point))
        {
            switch (listCard.Count)
            {
                case 1: return pig ? EventID.CardPig : EventID.Single;
                case 2: return pig ? EventID.DoublePig : EventID.Double;
                case 3: return pig ? EventID.TriplePig : EventID.Triple;
                case 4: return EventID.Four;
            }
        }
        if (listCard.Count >= 3 && listCard.Count <= 10 && InitializeCard.instance.SelectListSanhFromListCard(listCard, listCard.Count)[0] != null)
        {
            return EventID.ThreeStraight + (listCard.Count - 3);
        }
        return EventID.Normal;
    }

    /// <summary>
    /// select is the same kind and count as last, and higher: by rank, a straight by its top card.
    /// </summary>
    public bool CheckListCardHigher(List<OfflineBaseCard> listCardLast, List<OfflineBaseCard> listCardSelect)
    {
        EventID last = Kind(listCardLast);
        if (last == EventID.Normal || last != Kind(listCardSelect) || listCardLast.Count != listCardSelect.Count) return false;
        return Height(listCardSelect) > Height(listCardLast);
    }

    /// <summary>
    /// A single 2 or a four of a kind can be cut.
    /// </summary>
    public bool CheckAbleBlockListCard(List<OfflineBaseCard> listCardLast)
    {
        EventID last = CheckCardInEventID(listCardLast);
        return last == EventID.CardPig || last == EventID.Four;
    }

    /// <summary>
    /// select is a four of a kind that cuts last: any four cuts a single 2, a higher four a four.
    /// </summary>
    public bool isCheckBlockCard(List<OfflineBaseCard> listCardSelect, List<OfflineBaseCard> listCardLast)
    {
        return CheckCardInEventID(listCardSelect) == EventID.Four
            && (CheckCardInEventID(listCardLast) == EventID.CardPig || CheckListCardHigher(listCardLast, listCardSelect));
    }

    /// <summary>
    /// The lowest four in the hand that cuts last, or null.
    /// </summary>
    public List<OfflineBaseCard> CheckBlockCard(List<OfflineBaseCard> listCard, List<OfflineBaseCard> listCardLast)
    {
        foreach (List<OfflineBaseCard> four in InitializeCard.instance.SelectFourCard(listCard))
        {
            if (isCheckBlockCard(four, listCardLast)) return four;
        }
        return null;
    }

    /// <summary>
    /// The four holding card that cuts last, or null.
    /// </summary>
    public List<OfflineBaseCard> CheckBlockCard(List<OfflineBaseCard> listCard, List<OfflineBaseCard> listCardLast, OfflineBaseCard card)
    {
        foreach (List<OfflineBaseCard> four in InitializeCard.instance.SelectFourCard(listCard))
        {
            if (card != null && isCheckBlockCard(four, listCardLast) && four.Exists(c => c.Index == card.Index)) return four;
        }
        return null;
    }

    /// <summary>
    /// The instant win of a dealt hand: four 2s, a ten-card straight, five pairs, three triples, or
    /// ten cards of one colour.
    /// </summary>
    public bool CheckToiTrang(List<OfflineBaseCard> listCard)
    {
        if (listCard == null || listCard.Count == 0) return false;
        int[] counts = Counts(listCard);
        int pairs = 0, triples = 0;
        foreach (int count in counts)
        {
            pairs += count / 2;
            if (count >= 3) triples++;
        }
        bool black = listCard.TrueForAll(c => c.Suit == "s" || c.Suit == "c");
        bool red = listCard.TrueForAll(c => c.Suit == "d" || c.Suit == "h");
        return counts[12] == 4
            || CheckCardInEventID(listCard) == EventID.TenStraight
            || pairs >= 5
            || triples >= 3
            || (listCard.Count == 10 && (black || red));
    }

    /// <summary>
    /// The seat holding the 3 of spades, or, when it was not dealt, the lowest card.
    /// </summary>
    public int CheckThreeS(List<OfflinePlayer> listPlayer)
    {
        List<OfflineBaseCard> all = new List<OfflineBaseCard>();
        if (listPlayer != null) listPlayer.ForEach(p => all.AddRange(p.ListCardInHand));
        if (all.Count == 0) return 0;
        OfflineBaseCard lowest = InitializeCard.instance.SortCard(all)[0];
        return listPlayer.FindIndex(p => p.ListCardInHand.Contains(lowest));
    }

    /// <summary>
    /// The first plan that the hand splits into exactly, reading each plan's name as its parts,
    /// the way AIController.CheckListForSam plays it out: the first part is the lowest straight of
    /// its length, and a single Pig is the hand's last 2. None when none fits.
    /// </summary>
    public TypeSamAI CheckAbleSam(List<OfflineBaseCard> listCard)
    {
        if (listCard == null) return TypeSamAI.None;
        int[] counts = Counts(listCard);
        foreach (TypeSamAI plan in Enum.GetValues<TypeSamAI>())
        {
            if (plan != TypeSamAI.None && Splits(counts, plan.ToString().Split('_'), 0)) return plan;
        }
        return TypeSamAI.None;
    }

    /// <summary>
    /// Whether the cards counted by rank split into parts[next..] and nothing is left over.
    /// </summary>
    static bool Splits(int[] counts, string[] parts, int next)
    {
        if (next == parts.Length) return Array.TrueForAll(counts, c => c == 0);
        int length = Array.IndexOf(straightParts, parts[next]);
        int pigs = Array.IndexOf(pigParts, parts[next]);
        int same = Array.IndexOf(sameParts, parts[next]);
        if (same == 1) length = 1;
        if (length > 0)
        {
            // Places 1..14 of the run A,2,3,...,K,A as Points.
            for (int start = 1; start + length - 1 <= 14; start++)
            {
                List<int> points = new List<int>();
                for (int place = start; place < start + length; place++)
                {
                    points.Add(place == 1 || place == 14 ? 11 : place == 2 ? 12 : place - 3);
                }
                if (!points.TrueForAll(p => counts[p] > 0)) continue;
                if (Take(counts, points, parts, next)) return true;
                if (next == 0) break;
            }
        }
        if (pigs > 0 && (pigs == 1 ? counts[12] == 1 : counts[12] >= pigs) && Take(counts, Enumerable.Repeat(12, pigs).ToList(), parts, next)) return true;
        if (same > 1)
        {
            for (int point = 0; point < 12; point++)
            {
                if (counts[point] >= same && Take(counts, Enumerable.Repeat(point, same).ToList(), parts, next)) return true;
            }
        }
        return false;
    }

    static bool Take(int[] counts, List<int> points, string[] parts, int next)
    {
        points.ForEach(p => counts[p]--);
        bool fits = Splits(counts, parts, next + 1);
        points.ForEach(p => counts[p]++);
        return fits;
    }

    /// <summary>
    /// The lowest card in no pair, triple or straight, or null.
    /// </summary>
    public List<OfflineBaseCard> SuggestListCardPlayFirstTurnType1(List<OfflineBaseCard> listCard)
    {
        List<OfflineBaseCard> singles = SingleCards(listCard);
        return singles.Count == 0 ? null : singles.GetRange(0, 1);
    }

    /// <summary>
    /// The lowest pair, or null.
    /// </summary>
    public List<OfflineBaseCard> SuggestListCardPlayFirstTurnType2(List<OfflineBaseCard> listCard)
    {
        return InitializeCard.instance.SelectSingleDoubleCard(listCard);
    }

    /// <summary>
    /// The longest straight, the lowest among equals, or null.
    /// </summary>
    public List<OfflineBaseCard> SuggestListCardPlayFirstTurnType3(List<OfflineBaseCard> listCard)
    {
        for (int count = 10; count >= 3; count--)
        {
            List<OfflineBaseCard> straight = InitializeCard.instance.SelectListSanhFromListCard(listCard, count)[0];
            if (straight != null) return straight;
        }
        return null;
    }

    /// <summary>
    /// The lowest triple, or null.
    /// </summary>
    public List<OfflineBaseCard> SuggestListCardPlayFirstTurnType4(List<OfflineBaseCard> listCard)
    {
        return InitializeCard.instance.SelectSingleTriperCard(listCard);
    }

    /// <summary>
    /// The highest card as a one-card list, or null.
    /// </summary>
    public List<OfflineBaseCard> SuggestCardHightForBao1(List<OfflineBaseCard> listCard)
    {
        if (listCard == null || listCard.Count == 0) return null;
        List<OfflineBaseCard> sorted = InitializeCard.instance.SortCard(new List<OfflineBaseCard>(listCard));
        return sorted.GetRange(sorted.Count - 1, 1);
    }

    /// <summary>
    /// The lowest set from the hand that beats last; an empty list when none. With
    /// isBreakSet false a single is only taken from cards in no pair, triple or straight.
    /// </summary>
    public List<OfflineBaseCard> SuggestListCard(List<OfflineBaseCard> listCard, List<OfflineBaseCard> listCardLast, bool isBreakSet = true)
    {
        foreach (List<OfflineBaseCard> set in Candidates(listCard, listCardLast, isBreakSet))
        {
            if (CheckListCardHigher(listCardLast, set)) return set;
        }
        return new List<OfflineBaseCard>();
    }

    /// <summary>
    /// A single from the hand that beats card: the highest when highest is true, else the lowest;
    /// null when none.
    /// </summary>
    public OfflineBaseCard SuggestCard(List<OfflineBaseCard> listCard, OfflineBaseCard card, bool highest)
    {
        if (listCard == null || card == null) return null;
        List<OfflineBaseCard> higher = InitializeCard.instance.SortCard(listCard.FindAll(c => c.Point > card.Point));
        if (higher.Count == 0) return null;
        return highest ? higher[higher.Count - 1] : higher[0];
    }

    /// <summary>
    /// The hint for a tap when leading: the longest straight holding card, else every card of its
    /// rank.
    /// </summary>
    public List<OfflineBaseCard> SuggestListCard(List<OfflineBaseCard> listCard, OfflineBaseCard card)
    {
        if (listCard == null || card == null) return new List<OfflineBaseCard>();
        for (int count = 10; count >= 3; count--)
        {
            foreach (List<OfflineBaseCard> straight in InitializeCard.instance.SelectListSanhFromListCard(listCard, count))
            {
                if (straight != null && straight.Exists(c => c.Point == card.Point)) return WithCard(straight, card);
            }
        }
        return listCard.FindAll(c => c.Point == card.Point);
    }

    /// <summary>
    /// The hint for a tap when following: the lowest set holding card that beats last; an empty
    /// list when none.
    /// </summary>
    public List<OfflineBaseCard> SuggestListCard(List<OfflineBaseCard> listCard, List<OfflineBaseCard> listCardLast, OfflineBaseCard card)
    {
        if (card != null)
        {
            foreach (List<OfflineBaseCard> set in Candidates(listCard, listCardLast, true))
            {
                if (set.Exists(c => c.Point == card.Point) && CheckListCardHigher(listCardLast, WithCard(set, card))) return WithCard(set, card);
            }
        }
        return new List<OfflineBaseCard>();
    }

    /// <summary>
    /// The cards in no pair, triple or straight.
    /// </summary>
    public int CheckNumbleSingleCard(List<OfflineBaseCard> listCard)
    {
        return SingleCards(listCard).Count;
    }

    /// <summary>
    /// The 2s in the hand.
    /// </summary>
    public int NumbleCardPig(List<OfflineBaseCard> listCard)
    {
        return listCard == null ? 0 : listCard.FindAll(c => c.Point == 12).Count;
    }

    /// <summary>
    /// The sets of the hand with last's kind and count, lowest first.
    /// </summary>
    List<List<OfflineBaseCard>> Candidates(List<OfflineBaseCard> listCard, List<OfflineBaseCard> listCardLast, bool isBreakSet)
    {
        List<List<OfflineBaseCard>> sets = new List<List<OfflineBaseCard>>();
        EventID last = Kind(listCardLast);
        if (listCard == null || last == EventID.Normal) return sets;
        if (last == EventID.Single)
        {
            List<OfflineBaseCard> cards = isBreakSet ? InitializeCard.instance.SortCard(new List<OfflineBaseCard>(listCard)) : SingleCards(listCard);
            cards.ForEach(c => sets.Add(new List<OfflineBaseCard> { c }));
        }
        else if (last == EventID.Double)
        {
            sets.AddRange(InitializeCard.instance.SelectDoubleCard(listCard));
        }
        else if (last == EventID.Triple)
        {
            sets.AddRange(InitializeCard.instance.SelectTriperCard(listCard));
        }
        else if (last == EventID.Four)
        {
            sets.AddRange(InitializeCard.instance.SelectFourCard(listCard));
        }
        else
        {
            sets.AddRange(InitializeCard.instance.SelectListSanhFromListCard(listCard, listCardLast.Count));
        }
        sets.RemoveAll(s => s == null);
        return sets;
    }

    List<OfflineBaseCard> SingleCards(List<OfflineBaseCard> listCard)
    {
        if (listCard == null) return new List<OfflineBaseCard>();
        int[] counts = Counts(listCard);
        List<OfflineBaseCard>[] straights = InitializeCard.instance.SelectListSanhFromListCard(listCard, 3);
        return InitializeCard.instance.SortCard(listCard.FindAll(c => counts[c.Point] == 1
            && !Array.Exists(straights, s => s != null && s.Exists(x => x.Point == c.Point))));
    }

    /// <summary>
    /// The kind, with a 2 or 2s counted as the single, pair or triple they are.
    /// </summary>
    EventID Kind(List<OfflineBaseCard> listCard)
    {
        EventID kind = CheckCardInEventID(listCard);
        if (kind == EventID.CardPig) return EventID.Single;
        if (kind == EventID.DoublePig) return EventID.Double;
        if (kind == EventID.TriplePig) return EventID.Triple;
        return kind;
    }

    /// <summary>
    /// A set's rank; for a straight, the rank of its top card in run order.
    /// </summary>
    int Height(List<OfflineBaseCard> listCard)
    {
        List<OfflineBaseCard> run = InitializeCard.instance.SortCardWithSanh(new List<OfflineBaseCard>(listCard));
        return run[run.Count - 1].Point;
    }

    /// <summary>
    /// set with card in the place of the card of its rank, when card is not in it already.
    /// </summary>
    static List<OfflineBaseCard> WithCard(List<OfflineBaseCard> set, OfflineBaseCard card)
    {
        List<OfflineBaseCard> copy = new List<OfflineBaseCard>(set);
        if (!copy.Exists(c => c.Index == card.Index)) copy[copy.FindIndex(c => c.Point == card.Point)] = card;
        return copy;
    }

    static int[] Counts(List<OfflineBaseCard> listCard)
    {
        int[] counts = new int[13];
        listCard.ForEach(c => counts[c.Point]++);
        return counts;
    }
}
