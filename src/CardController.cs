using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// On each card of the human's hand. OnClickCard is what the card's button calls: on an empty
/// selection it takes PlayerController's hint for the card, otherwise, or with no hint, it adds or
/// takes out the card alone. A selected card's face (child 0) stands raised.
/// </summary>
public class CardController : MonoBehaviour
{
    public OfflineBaseCard _OfflineCard;
    const float raise = 30f;

    public void OnClickCard()
    {
        PlayerController player = PlayerController.instance;
        if (player.listCardSelect.Count == 0)
        {
            List<OfflineBaseCard> suggest = player.SuggestCardForPlayer(_OfflineCard);
            if (suggest != null)
            {
                player.listCardTG = suggest;
                player.SetUpListSelectCard();
            }
            // A hint is applied once a turn (SetUpListSelectCard); past that the tap takes the card alone.
            if (player.listCardSelect.Count == 0)
            {
                player.SelectCard(_OfflineCard, player.listCardSelect);
            }
        }
        else if (player.listCardSelect.Exists(c => c.Index == _OfflineCard.Index))
        {
            player.RemoveCard(_OfflineCard, player.listCardSelect);
        }
        else
        {
            player.SelectCard(_OfflineCard, player.listCardSelect);
        }
        // Each card of the hand stands raised while it is selected.
        Transform hand = transform.parent;
        for (int i = 0; i < hand.childCount; i++)
        {
            Transform card = hand.GetChild(i);
            bool selected = player.listCardSelect.Exists(c => c.Index == card.GetComponent<CardController>()._OfflineCard.Index);
            card.GetChild(0).position = card.position + new Vector3(0, selected ? raise * (Screen.height / 720f) : 0, 0);
        }
    }
}
