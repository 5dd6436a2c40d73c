using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh engine with the rule objects of the scene, and cards by name ("3s 10h Qd 2c") taken from
/// InitializeCard's own deck.
/// </summary>
public abstract class Cards
{
    protected readonly InitializeCard init;
    protected readonly CheckController check;
    readonly List<OfflineBaseCard> deck;

    protected Cards()
    {
        FrameLoop.Reset();
        init = new GameObject("InitializeCard").AddComponent<InitializeCard>();
        check = new GameObject("CheckController").AddComponent<CheckController>();
        deck = init.InitializeOfflineCard();
    }

    protected List<OfflineBaseCard> Hand(string names)
    {
        return new List<OfflineBaseCard>(Array.ConvertAll(names.Split(' ', StringSplitOptions.RemoveEmptyEntries), n => deck.Find(c => c.Name == n)));
    }

    protected static string Names(List<OfflineBaseCard> cards)
    {
        return cards == null ? null : string.Join(" ", cards.ConvertAll(c => c.Name));
    }
}
