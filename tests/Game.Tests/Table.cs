using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The MainPlay scene through the frame loop, as the console host joins them: a fresh engine, a
/// save folder of its own, a seed, and helpers to deal chosen hands, run frames and tap. Every test
/// ends with no exception logged by the loop.
/// </summary>
public abstract class Table : IDisposable
{
    protected GameController game { get { return GameController.instance; } }
    protected PlayerController player { get { return game._playerControl; } }

    protected void Start(TypePlay start = TypePlay.NewGame, int seed = 1, bool freshSave = true)
    {
        if (freshSave) FrameLoop.Reset();
        if (freshSave) Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        UnityEngine.Random.InitState(seed);
        if (GameManager.instance == null) new GameObject("GameManager").AddComponent<GameManager>();
        GameManager.instance.typePlayGame = start;
        MainPlayScene.Register();
        FrameLoop.LoadLevel("MainPlay");
        FrameLoop.Step();
    }

    protected AIController Bot(int seat)
    {
        return game.ListAIController[seat - 1];
    }

    protected List<OfflineBaseCard> HandOf(int seat)
    {
        return InitializeCard.instance._listPlayer[seat].ListCardInHand;
    }

    /// <summary>
    /// Puts these cards in the four hands in place of the deal, before the seats start.
    /// </summary>
    protected void Deal(params string[] hands)
    {
        List<OfflineBaseCard> deck = InitializeCard.instance.InitializeOfflineCard();
        for (int seat = 0; seat < 4; seat++)
        {
            HandOf(seat).Clear();
            foreach (string name in hands[seat].Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                HandOf(seat).Add(deck.Find(c => c.Name == name));
            }
        }
    }

    protected static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / FrameLoop.FrameTime); i++) FrameLoop.Step();
    }

    protected static void RunUntil(Func<bool> done, float seconds = 60)
    {
        for (int i = 0; i < seconds / FrameLoop.FrameTime && !done(); i++) FrameLoop.Step();
        Assert.True(done(), "not reached in " + seconds + " s");
    }

    /// <summary>
    /// Declines Sam once the buttons show, then runs until the human can play.
    /// </summary>
    protected void DeclineAndWaitForTurn()
    {
        RunUntil(() => player.btnHuySAM.activeSelf);
        FrameLoop.Click(player.btnHuySam);
        RunUntil(() => player.listButon[1].activeSelf);
    }

    protected void Tap(string name)
    {
        for (int i = 0; i < player.PanelHand.childCount; i++)
        {
            if (player.PanelHand.GetChild(i).name == name) FrameLoop.Click(player.PanelHand.GetChild(i).GetComponent<CardController>().OnClickCard);
        }
    }

    protected static string Names(Transform parent)
    {
        List<string> names = new List<string>();
        for (int i = 0; i < parent.childCount; i++) names.Add(parent.GetChild(i).name);
        return string.Join(" ", names);
    }

    protected static string Names(List<OfflineBaseCard> cards)
    {
        return string.Join(" ", cards.ConvertAll(c => c.Name));
    }

    protected float[] Scores()
    {
        return new[] { player.score, Bot(1).score, Bot(2).score, Bot(3).score };
    }

    public void Dispose()
    {
        Assert.Empty(FrameLoop.Errors);
    }
}
