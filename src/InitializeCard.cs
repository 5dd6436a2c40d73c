using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds, shuffles and deals the deck, holds the room and the game state, and sorts and picks
/// sets of cards out of a hand. A straight runs A,2,3,...,K,A: the A stands low only beside a 2
/// (A-2-3), the 2 only low, so K-A-2 is no straight.
/// </summary>
public class InitializeCard : MonoBehaviour
{
    public static InitializeCard instance;

    public TypeGameOver isGameOver;
    public int indexWin = -1;
    public List<OfflinePlayer> _listPlayer = new List<OfflinePlayer>();
    public Room _RoomPlay;
    public List<OfflineBaseCard> _ListCard;

    static readonly string[] names = { "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K", "A", "2" };
    static readonly string[] suits = { "s", "c", "d", "h" };

    void Awake()
    {
        instance = this;
    }

    public List<OfflineBaseCard> InitializeOfflineCard()
    {
        List<OfflineBaseCard> listCard = new List<OfflineBaseCard>();
        for (int point = 0; point < names.Length; point++)
        {
            for (int suit = 0; suit < suits.Length; suit++)
            {
                listCard.Add(new OfflineBaseCard { Name = names[point] + suits[suit], Index = point * suits.Length + suit, Point = point, Suit = suits[suit] });
            }
        }
        return listCard;
    }

    /// <summary>
    /// Shuffles in place.
    /// </summary>
    public void RandomCard(List<OfflineBaseCard> listCard)
    {
        for (int i = listCard.Count - 1; i > 0; i--)
        {
            int j = Random.Range(0, i + 1);
            OfflineBaseCard card = listCard[i];
            listCard[i] = listCard[j];
            listCard[j] = card;
        }
    }

    /// <summary>
    /// Ten cards from the top of the deck to each player, one at a time in turn.
    /// </summary>
    public void GiveOutOffineCard(List<OfflineBaseCard> listCard, List<OfflinePlayer> listPlayer)
    {
        for (int i = 0; i < 10 * listPlayer.Count; i++)
        {
            listPlayer[i % listPlayer.Count].ListCardInHand.Add(listCard[i]);
        }
    }

    /// <summary>
    /// A room of four players with a fresh shuffled deck dealt.
    /// </summary>
    public Room InitializeRoom()
    {
        Room room = new Room();
        for (int i = 0; i < 4; i++)
        {
            room.listPlayer.Add(new OfflinePlayer());
        }
        _ListCard = InitializeOfflineCard();
        RandomCard(_ListCard);
        GiveOutOffineCard(_ListCard, room.listPlayer);
        room.indexWin = -1;
        _listPlayer = room.listPlayer;
        return room;
    }

    /// <summary>
    /// Sorts in place by Point, then suit (s, c, d, h), and returns the same list.
    /// </summary>
    public List<OfflineBaseCard> SortCard(List<OfflineBaseCard> listCard)
    {
        if (listCard != null)
        {
            listCard.Sort((a, b) => a.Point != b.Point ? a.Point.CompareTo(b.Point) : System.Array.IndexOf(suits, a.Suit).CompareTo(System.Array.IndexOf(suits, b.Suit)));
        }
        return listCard;
    }

    /// <summary>
    /// Lays a straight out in run order, the A first when a 2 is in it (A-2-3).
    /// </summary>
    public List<OfflineBaseCard> SortCardWithSanh(List<OfflineBaseCard> listCard)
    {
        bool aceLow = listCard.Exists(c => c.Point == 12);
        listCard.Sort((a, b) => RunPosition(a, aceLow).CompareTo(RunPosition(b, aceLow)));
        return listCard;
    }

    /// <summary>
    /// Place in the run A,2,3,...,K,A: 1 for a low A, 2 for a 2, 3 to 13 for 3 to K, 14 for a high A.
    /// </summary>
    static int RunPosition(OfflineBaseCard card, bool aceLow)
    {
        if (card.Point == 12) return 2;
        if (card.Point == 11) return aceLow ? 1 : 14;
        return card.Point + 3;
    }

    /// <summary>
    /// Takes the played cards (matched by Index) out of the hand list itself and returns it.
    /// </summary>
    public List<OfflineBaseCard> RemoveListCardTolist(List<OfflineBaseCard> listCard, List<OfflineBaseCard> listCardPlay)
    {
        listCard.RemoveAll(c => listCardPlay.Exists(p => p.Index == c.Index));
        return listCard;
    }

    /// <summary>
    /// The straights of length count in the hand, lowest first, the lowest suit at each place; an
    /// array whose one entry is null when there is none.
    /// </summary>
    public List<OfflineBaseCard>[] SelectListSanhFromListCard(List<OfflineBaseCard> listCard, int count)
    {
        List<List<OfflineBaseCard>> found = new List<List<OfflineBaseCard>>();
        List<OfflineBaseCard> sorted = SortCard(listCard == null ? new List<OfflineBaseCard>() : new List<OfflineBaseCard>(listCard));
        for (int start = 1; start + count - 1 <= 14; start++)
        {
            List<OfflineBaseCard> straight = new List<OfflineBaseCard>();
            for (int place = start; place < start + count; place++)
            {
                OfflineBaseCard card = sorted.Find(c => RunPosition(c, place == 1) == place);
                if (card == null) break;
                straight.Add(card);
            }
            if (straight.Count == count) found.Add(straight);
        }
        return NullWhenNone(found);
    }

    /// <summary>
    /// The pairs in the hand, one a rank, lowest first; an empty array when there is none.
    /// </summary>
    public List<OfflineBaseCard>[] SelectDoubleCard(List<OfflineBaseCard> listCard)
    {
        return SelectSameCard(listCard, 2).ToArray();
    }

    public List<OfflineBaseCard>[] SelectTriperCard(List<OfflineBaseCard> listCard)
    {
        return NullWhenNone(SelectSameCard(listCard, 3));
    }

    public List<OfflineBaseCard>[] SelectFourCard(List<OfflineBaseCard> listCard)
    {
        return NullWhenNone(SelectSameCard(listCard, 4));
    }

    /// <summary>
    /// The lowest pair, or null.
    /// </summary>
    public List<OfflineBaseCard> SelectSingleDoubleCard(List<OfflineBaseCard> listCard)
    {
        List<List<OfflineBaseCard>> found = SelectSameCard(listCard, 2);
        return found.Count == 0 ? null : found[0];
    }

    /// <summary>
    /// The lowest triple, or null.
    /// </summary>
    public List<OfflineBaseCard> SelectSingleTriperCard(List<OfflineBaseCard> listCard)
    {
        List<List<OfflineBaseCard>> found = SelectSameCard(listCard, 3);
        return found.Count == 0 ? null : found[0];
    }

    /// <summary>
    /// For each rank, lowest first, holding at least count cards: its count lowest cards.
    /// </summary>
    List<List<OfflineBaseCard>> SelectSameCard(List<OfflineBaseCard> listCard, int count)
    {
        List<List<OfflineBaseCard>> found = new List<List<OfflineBaseCard>>();
        List<OfflineBaseCard> sorted = SortCard(listCard == null ? new List<OfflineBaseCard>() : new List<OfflineBaseCard>(listCard));
        for (int point = 0; point < names.Length; point++)
        {
            List<OfflineBaseCard> same = sorted.FindAll(c => c.Point == point);
            if (same.Count >= count) found.Add(same.GetRange(0, count));
        }
        return found;
    }

    static List<OfflineBaseCard>[] NullWhenNone(List<List<OfflineBaseCard>> found)
    {
        return found.Count == 0 ? new List<OfflineBaseCard>[] { null } : found.ToArray();
    }
}
