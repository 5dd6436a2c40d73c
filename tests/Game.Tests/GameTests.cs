/*
 * Drives whole games of the MainPlay scene through the frame loop from the Table base, which also
 * fails a test that leaves an error logged. A test starts the scene and replaces the deal with
 * chosen hands before the seats start. It answers the Sam offer, then taps cards and clicks
 * buttons while stepping simulated time. It asserts table panels, turn index, game-over state and
 * the four scores, read as human then bots 1 to 3. Deal must come straight after Start, and each
 * RunUntil has a time limit so a stalled game fails instead of hanging.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Table
{
    // Hands that fit no Sam plan and hold no instant win; the human holds the 3 of spades.
    static readonly string[] plain = { "3s 3c 7d 9h Kd", "4s 8c", "5d 6h", "10s Jc" };

    /// <summary>
    /// A game that the human, holding the 3 of spades alone, wins with its first play.
    /// </summary>
    void HumanGoesOut()
    {
        // Only the human holds 3s, so it leads, and that single card empties its hand at once.
        // Seat 2's ten cards and seat 1's 2c give the losing seats different losses in the
        // settlement tests.
        Start();
        Deal("3s", "4s 8c 2c", "5d 5h 7c 7d 9s 9h Jd Jc Ks 2d", "10s Jc");
        DeclineAndWaitForTurn();
        Tap("3s");
        FrameLoop.Click(player.CardPlay);
    }

    [Fact]
    public void ANewGameDealsNamesTheBotsShowsTheHandAndOffersSamAfterFiveSeconds()
    {
        Start();
        // Right after Start the game waits on the Sam offer, in state BaoSam, and each bot holds
        // ten dealt cards under a distinct name.
        Assert.Equal(TypeGameOver.BaoSam, InitializeCard.instance.isGameOver);
        Assert.All(new[] { 1, 2, 3 }, seat => Assert.Equal(10, Bot(seat)._listCard.Count));
        Assert.Equal(3, new[] { Bot(1).nameBoss, Bot(2).nameBoss, Bot(3).nameBoss }.Distinct().Count());
        // The Sam buttons are still hidden at 4.9 s and shown by 5.1 s. The play button,
        // listButon[1], stays hidden until the offer is answered.
        Run(4.9f);
        Assert.Equal(Bot(1).nameBoss, game.NamePlayer[0].text);
        // SortCard sorts in place, so a copy is sorted to compare against the hand panel without
        // reordering the player's own list.
        Assert.Equal(Names(InitializeCard.instance.SortCard(new List<OfflineBaseCard>(player._listCard))), Names(player.PanelHand));
        Assert.False(player.btnSAM.activeSelf);
        Run(0.2f);
        Assert.True(player.btnSAM.activeSelf && player.btnHuySAM.activeSelf);
        Assert.False(player.listButon[1].activeSelf);
    }

    [Fact]
    public void DecliningLetsABotWhoseHandFitsDeclareAndLeadItsPlanAndBeatingItIsChatSam()
    {
        Start();
        // Seat 2's hand is the Seven_Three row of CheckControllerTests, so bot 2 declares once the
        // human declines. It leads its seven-card run, 3s to 9c. The human's run 4s to 10c beats
        // it, and tapping 4s alone selects the whole run as a hint.
        Deal("4s 5d 6c 7h 8s 9h 10c", "As", "3s 4d 5c 6h 7s 8d 9c Jd Qs Kh", "Ks");
        RunUntil(() => player.btnHuySAM.activeSelf);
        FrameLoop.Click(player.btnHuySam);
        Assert.Equal(TypeGameOver.PlaySam, InitializeCard.instance.isGameOver);
        Assert.Equal(2, game.idPlayerSam);
        RunUntil(() => player.listButon[1].activeSelf);
        Assert.Equal("3s 4d 5c 6h 7s 8d 9c", Names(game.PanelFirst));
        Tap("4s");
        Assert.Equal("4s 5d 6c 7h 8s 9h 10c", Names(player.listCardSelect));
        FrameLoop.Click(player.CardPlay);
        Assert.Equal(TypeGameOver.ChatSam, InitializeCard.instance.isGameOver);
        Run(0.1f);
        Assert.True(player.fireWorkGameOVerGO.activeSelf);
        // Beating a declared Sam ends as ChatSam: the declarer loses 60, the human gains 20 and
        // the other two bots gain 5 each, as asserted.
        Assert.Equal(new float[] { 20, 5, -60, 5 }, Scores());
    }

    [Fact]
    public void ADeclaringBotLeadsItsTripleOfTwosBeforeThePairThatFollowsItsStraight()
    {
        Start();
        // Seat 2 holds a five-card run, three 2s and a pair of jacks. The bot leads the run first
        // and the triple of 2s next.
        Deal("3s 9c", "As", "4s 5d 6c 7h 8s 2s 2c 2d Js Jd", "Ks");
        RunUntil(() => player.btnHuySAM.activeSelf);
        FrameLoop.Click(player.btnHuySam);
        RunUntil(() => player.listButon[2].activeSelf);
        Assert.Equal("4s 5d 6c 7h 8s", Names(game.PanelFirst));
        FrameLoop.Click(player.PassTurn);
        // The pass button shows for both leads, so the test also waits until the table no longer
        // holds five cards to know the triple has replaced the run.
        RunUntil(() => player.listButon[2].activeSelf && game.PanelFirst.childCount != 5);
        Assert.Equal("2s 2c 2d", Names(game.PanelFirst));
        FrameLoop.Click(player.PassTurn);
        RunUntil(() => InitializeCard.instance.isGameOver == TypeGameOver.Sam);
        Run(0.1f);
        // A Sam that goes unbeaten to the end pays the declarer 60, and each other seat loses 20.
        Assert.Equal(new float[] { -20, -20, 60, -20 }, Scores());
    }

    [Fact]
    public void TheHumanTapsForAHintHasALowerCardRefusedAndPlaysOneThatBeatsTheTable()
    {
        Start();
        // Seat 3 holds 3s, so it leads, and the human answers second.
        Deal("3d 9h Kd", "4s 8c", "5d 6h", "3s 4c");
        DeclineAndWaitForTurn();
        Assert.Equal("3s", Names(game.PanelFirst));
        Tap("3d");
        Assert.Equal("3d", Names(player.listCardSelect));
        // This play is expected to be refused: after a frame the hand still holds three cards and
        // the turn is still seat 0.
        FrameLoop.Click(player.CardPlay);
        Run(FrameLoop.FrameTime);
        Assert.Equal(3, player._listCard.Count);
        Assert.Equal(0, game.IndexPlayerGame);
        // Tapping 3d again deselects it, so only 9h stays selected. A selected card is raised,
        // with its child drawn above the slot's own position. The hand panel is sorted 3d 9h Kd,
        // so child 1 is 9h.
        Tap("3d");
        Tap("9h");
        Assert.Equal("9h", Names(player.listCardSelect));
        Transform nine = player.PanelHand.GetChild(1);
        Assert.True(nine.GetChild(0).position.y > nine.position.y);
        // A legal play removes the card from the list and passes the turn to seat 1 at once. The
        // table and hand panels are read after 0.1 s.
        FrameLoop.Click(player.CardPlay);
        Assert.Equal("3d Kd", Names(player._listCard));
        Assert.Equal(1, game.IndexPlayerGame);
        Run(0.1f);
        Assert.Equal("9h", Names(game.PanelFirst));
        Assert.Equal("3d Kd", Names(player.PanelHand));
    }

    [Fact]
    public void ThreePassesClearTheTableAndTheLastPlayerLeadsAgain()
    {
        Start();
        // No bot in the plain hands holds a pair, so the human's pair of 3s meets three passes.
        Deal(plain);
        DeclineAndWaitForTurn();
        Assert.Equal(0, game.IndexPlayerGame);
        Assert.False(player.listButon[2].activeSelf);
        // Tapping 3s selects the pair 3s 3c as a hint.
        Tap("3s");
        Assert.Equal("3s 3c", Names(player.listCardSelect));
        FrameLoop.Click(player.CardPlay);
        // The round list empties once all three have passed, and the turn is back at seat 0. By
        // 0.6 s later the table panel is empty and bot status is reset to None. The human then
        // leads again without listButon[2], the button the other tests wait for before passing.
        RunUntil(() => game.listPlayInTurn.Count == 0);
        Assert.Equal(0, game.IndexPlayerGame);
        Run(0.6f);
        Assert.Equal(0, game.PanelFirst.childCount);
        Assert.Equal(StatusPlayer.None, Bot(2).isPlayed);
        RunUntil(() => player.listButon[1].activeSelf);
        Assert.False(player.listButon[2].activeSelf);
    }

    [Fact]
    public void ABotCutsASingleTwoWithAFourAndTheRoundSettlesTwentyPoints()
    {
        Start();
        // Bot 1 holds four 9s, which cut the human's single 2h.
        Deal("3s 2h", "9s 9c 9d 9h 4c", "5d 6h", "10s Jc");
        DeclineAndWaitForTurn();
        Tap("2h");
        FrameLoop.Click(player.CardPlay);
        RunUntil(() => player.listButon[2].activeSelf);
        Assert.Equal("9s 9c 9d 9h", Names(game.PanelFirst));
        FrameLoop.Click(player.PassTurn);
        // The cut is settled once the human passes: the human loses 20 and bot 1 gains 20, bot 1's
        // score-add text shows, and bot 1 keeps the turn.
        Assert.Equal(new float[] { -20, 20, 0, 0 }, Scores());
        Assert.True(game.TxtScoreAddPlayer1.gameObject.activeSelf);
        Assert.Equal(1, game.IndexPlayerGame);
    }

    [Fact]
    public void BotsLeadTheirHighestSingleWhenASeatIsDownToOneCard()
    {
        Start();
        Deal("3s Kd", "4c 9h Qh", "5d 6h", "10s Jc");
        DeclineAndWaitForTurn();
        Tap("3s");
        FrameLoop.Click(player.CardPlay);
        // After the human plays 3s it holds only Kd, which sets isBao1. Bot 1 is expected to
        // answer with Qh, its highest single, rather than 4c or 9h.
        RunUntil(() => game.IndexPlayerGame == 2);
        Assert.True(player.isBao1);
        Assert.Equal("Qh", Names(game.PanelFirst));
    }

    [Fact]
    public void AnInstantWinAtTheDealEndsTheGameAndPaysSixty()
    {
        Start();
        // Seat 2 holds four 2s, an instant win. Within 6 s the game ends as ToiTrang with the turn
        // index on seat 2, the winner gaining 60 and each other seat losing 20. The bots'
        // remaining cards are shown on their panels.
        Deal(plain[0], plain[1], "2s 2c 2d 2h 3h", plain[3]);
        RunUntil(() => InitializeCard.instance.isGameOver == TypeGameOver.ToiTrang, 6);
        Assert.Equal(2, game.IndexPlayerGame);
        Assert.Equal(new float[] { -20, -20, 60, -20 }, Scores());
        Assert.Equal("4s 8c", Names(game.PanelBot1.transform));
        RunUntil(() => game.btnPlayAgain.activeSelf, 4);

        FrameLoop.Click(game.BackToMenu);
        Run(FrameLoop.FrameTime);
        // Start without freshSave keeps the engine and save folder. The resumed game keeps the
        // scores but starts a new deal at BaoSam instead of the finished game.
        Start(TypePlay.Resume, freshSave: false);
        Run(6);
        Assert.Equal(new float[] { -20, -20, 60, -20 }, Scores());
        Assert.Equal(TypeGameOver.BaoSam, InitializeCard.instance.isGameOver);
    }

    [Fact]
    public void TheHumanGoingOutEndsTheGameRevealsTheBotsAndOffersTheNextGame()
    {
        HumanGoesOut();
        Run(0.1f);
        Assert.Equal(TypeGameOver.PlayEnd, InitializeCard.instance.isGameOver);
        // The human's 35 is the sum of the three losses: 8 for seat 1's three cards including 2c,
        // 25 for seat 2's ten cards, and 2 for seat 3's two plain cards.
        Assert.Equal(new float[] { 35, -8, -25, -2 }, Scores());
        Assert.Equal("4s 8c 2c", Names(game.PanelBot1.transform));
        Assert.True(game.TxtScoreAddPlayer3.gameObject.activeSelf);
        Assert.Equal("-2", game.TxtScoreAddPlayer3.text);
        // The bots' cards are revealed at once, but the play-again button stays hidden until 3 s
        // later.
        Assert.False(game.btnPlayAgain.activeSelf);
        Run(3f);
        Assert.True(game.btnPlayAgain.activeSelf);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void APlayEndSettlementSumsToZeroWhoeverWins(int winner)
    {
        Start();
        Deal("3s 4s 2h", "5s 6s 2d 7h", "8s 9s 2c 10c 10d", "Js Qs Ks Kd Kh As");
        DeclineAndWaitForTurn();
        // Clearing a hand directly makes that seat go out without playing a card.
        HandOf(winner).Clear();
        Run(0.1f);
        Assert.Equal(TypeGameOver.PlayEnd, InitializeCard.instance.isGameOver);
        float[] scores = Scores();
        // The settlement must sum to zero, and each loser's loss depends only on its own hand.
        // With winner 0, for example, the human gains 14 + 10 + 6 = 30.
        Assert.Equal(0, scores.Sum());
        Assert.Equal(new float[] { -13, -14, -10, -6 }.Where((s, seat) => seat != winner), scores.Where((s, seat) => seat != winner));
    }

    [Fact]
    public void TheHumanDeclaresSamLeadsAndGoingOutUnbeatenPaysSixty()
    {
        Start();
        // The human holds 2h 2d 3s, which fits a plan, so it can declare Sam. The bots hold
        // nothing that answers a single 2.
        Deal("2h 2d 3s", "4s 4c", "5d 6h", "10s Jc");
        RunUntil(() => player.btnSAM.activeSelf);
        FrameLoop.Click(player.btnBaoSam);
        RunUntil(() => player.listButon[1].activeSelf);
        Assert.Equal(TypeGameOver.PlaySam, InitializeCard.instance.isGameOver);
        Assert.Equal(0, game.idPlayerSam);
        // Declaring hides the Sam button and starts PlaySam with the human as declarer.
        Assert.False(player.btnSAM.activeSelf);
        Tap("2h");
        FrameLoop.Click(player.CardPlay);
        Run(0.1f);
        RunUntil(() => player.listButon[1].activeSelf);
        Tap("3s");
        FrameLoop.Click(player.CardPlay);
        Run(0.1f);
        // Going out on 3s after 2h went unbeaten wins the Sam: the human gains 60 and each bot
        // loses 20.
        Assert.Equal(TypeGameOver.Sam, InitializeCard.instance.isGameOver);
        Assert.Equal(new float[] { 60, -20, -20, -20 }, Scores());
    }

    [Fact]
    public void ContinueDealsANewGameKeepingScoresAndNamesAndTheWinnerLeads()
    {
        HumanGoesOut();
        RunUntil(() => game.btnPlayAgain.activeSelf);
        float[] scores = Scores();
        string name = Bot(2).nameBoss;
        // ContinueGame starts a new game as TypePlay.Continue, kept scores and bot names, ten
        // cards for every seat, and the Sam offer. The turn goes to seat 0, the last game's
        // winner.
        FrameLoop.Click(game.ContinueGame);
        Run(0.04f);
        Assert.Equal(TypePlay.Continue, GameManager.instance.typePlayGame);
        Assert.Equal(TypeGameOver.BaoSam, InitializeCard.instance.isGameOver);
        Assert.Equal(scores, Scores());
        Assert.Equal(name, Bot(2).nameBoss);
        Assert.Equal(0, game.IndexPlayerGame);
        Assert.All(new[] { 0, 1, 2, 3 }, seat => Assert.Equal(10, HandOf(seat).Count));
        Assert.False(game.btnPlayAgain.activeSelf);
    }

    [Fact]
    public void BackToMenuSavesAndResumePutsTheTableBack()
    {
        Start();
        // The human leads 7d and bot 1 holds 8c to answer it.
        Deal("3s 3c 7d 9h Kd", "4s 8c 9c", "5d 6h", "10s Jc");
        DeclineAndWaitForTurn();
        Tap("7d");
        FrameLoop.Click(player.CardPlay);
        Run(0.5f);
        string bot = Bot(1).nameBoss;
        // BackToMenu loads the Menu scene after a frame and writes roomdata.dat to the save
        // folder.
        FrameLoop.Click(game.BackToMenu);
        Run(FrameLoop.FrameTime);
        Assert.Equal("Menu", FrameLoop.sceneName);
        Assert.True(File.Exists(Application.persistentDataPath + "/roomdata.dat"));

        // Resume reloads the saved room as PlayContinue, with the same hand, bot name and turn at
        // seat 1. The 7d is drawn back on the table by 3.1 s, and bot 1 answers with 8c once two
        // plays are in the round.
        Start(TypePlay.Resume, freshSave: false);
        Assert.Equal(TypeGameOver.PlayContinue, InitializeCard.instance.isGameOver);
        Assert.Equal("3s 3c 9h Kd", Names(HandOf(0)));
        Assert.Equal(bot, Bot(1).nameBoss);
        Assert.Equal(1, game.IndexPlayerGame);
        Run(3.1f);
        Assert.Equal("7d", Names(game.PanelFirst));
        RunUntil(() => game.listPlayInTurn.Count == 2);
        Assert.Equal("8c", Names(game.PanelFirst));
    }

    [Fact]
    public void EscapeLeavesWithoutSavingAndABrokenSaveStartsANewGame()
    {
        Start();
        Run(0.1f);
        // Escape also returns to Menu, but writes no save file.
        Input.Press(KeyCode.Escape);
        Run(FrameLoop.FrameTime);
        Assert.Equal("Menu", FrameLoop.sceneName);
        Assert.False(File.Exists(Application.persistentDataPath + "/roomdata.dat"));

        // A save holding plain text makes Resume fall back to a new game, with a fresh ten-card
        // deal and the Sam offer.
        File.WriteAllText(Application.persistentDataPath + "/roomdata.dat", "broken");
        Start(TypePlay.Resume, freshSave: false);
        Assert.Equal(TypeGameOver.BaoSam, InitializeCard.instance.isGameOver);
        Assert.Equal(10, HandOf(0).Count);
    }

    [Fact]
    public void TheSoundSpeedSortAndScorePanelButtonsWork()
    {
        Start();
        Deal("Kd 3s 9h 3c 7d", "4s 8c", "5d 6h", "10s Jc");
        float down = game.panelScoreGO.transform.position.y;
        // The score panel moves 500 units up by 5.1 s. ShowPanelScore brings it back down, and
        // hidePanelScore raises it again.
        Run(5.1f);
        Assert.Equal(down + 500, game.panelScoreGO.transform.position.y);
        FrameLoop.Click(game.ShowPanelScore);
        Assert.Equal(down, game.panelScoreGO.transform.position.y);
        FrameLoop.Click(game.hidePanelScore);
        Assert.Equal(down + 500, game.panelScoreGO.transform.position.y);

        // The sound button toggles MusicBackGround's flag and swaps the button sprite each click.
        FrameLoop.Click(game._btnSound);
        Assert.False(MusicBackGround.instance._isSound);
        Assert.Same(game._SoundOff, game.SoundImage.sprite);
        FrameLoop.Click(game._btnSound);
        Assert.Same(game._SoundOn, game.SoundImage.sprite);

        Tap("9h");
        // The sort button redraws the hand panel in sorted order and clears the selection.
        FrameLoop.Click(player.SordCardPosition);
        Assert.Equal("3s 3c 7d 9h Kd", Names(player.PanelHand));
        Assert.Empty(player.listCardSelect);

        FrameLoop.Click(player.btnFinishQ);
        FrameLoop.Click(player.btnHuySam);
        RunUntil(() => player.listButon[1].activeSelf);
        Tap("7d");
        float before = game.timeNext;
        FrameLoop.Click(player.CardPlay);
        // A play moves timeNext 0.4 s ahead, compared to three decimals because of float addition.
        Assert.Equal(before + 0.4f, game.timeNext, 3);
    }
}
