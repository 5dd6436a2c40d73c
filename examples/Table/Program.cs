// Console host of the card table: it does the engine's part and no more. It sets how the table
// starts as the menu would, loads the MainPlay scene, runs the frames, prints what a player sees,
// and passes the person's taps and button presses to the scripts.
//   dotnet run --project examples/Table -- [new|resume|continue] [--seed N] [--save DIR]
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    const int MaxIdleFrames = 20000;
    static GameController seenGame;
    static List<IndexPlayed> seenTurns;
    static int seenCount;
    static TypeGameOver seenState;

    static int Main(string[] args)
    {
        // Arguments are read left to right and unknown words are skipped, so with "resume
        // continue" the later word wins and the table starts as Continue. "--seed" and "--save"
        // take the next argument by advancing i, so a missing value throws
        // IndexOutOfRangeException and a non-numeric seed throws FormatException from int.Parse.
        TypePlay start = TypePlay.NewGame;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "resume") start = TypePlay.Resume;
            else if (args[i] == "continue") start = TypePlay.Continue;
            else if (args[i] == "--seed") UnityEngine.Random.InitState(int.Parse(args[++i]));
            else if (args[i] == "--save") Application.persistentDataPath = args[++i];
        }
        // The menu scene holds the GameManager and says how MainPlay starts.
        new GameObject("GameManager").AddComponent<GameManager>().typePlayGame = start;
        MainPlayScene.Register();
        FrameLoop.LoadLevel("MainPlay");
        Console.WriteLine("Saves go to " + Application.persistentDataPath);
        // Counts frames in a row in which the human has nothing to press; it is reset whenever
        // input is read.
        int idle = 0;
        while (true)
        {
            // Each frame's plays and state changes are printed right after the frame runs, so they
            // show before the table and before the Menu check ends the run.
            FrameLoop.Step();
            PrintEvents();
            if (FrameLoop.sceneName == "Menu")
            {
                Console.WriteLine("The table loaded the Menu scene: the run ends here.");
                return 0;
            }
            // While no button is up for the human, frames keep stepping without reading input, so
            // the bots play on. After MaxIdleFrames of this the run ends with exit code 1.
            if (!CanAct())
            {
                if (++idle > MaxIdleFrames)
                {
                    Console.WriteLine("Nothing has happened for " + MaxIdleFrames * FrameLoop.FrameTime + " s: the run stops.");
                    return 1;
                }
                continue;
            }
            idle = 0;
            PrintTable();
            Console.Write("> ");
            string line = Console.ReadLine();
            // ReadLine returns null once standard input is exhausted, for example when commands
            // are piped in from a file.
            if (line == null)
            {
                Console.WriteLine("End of input: the run ends here.");
                return 0;
            }
            if (line.Trim() == "quit") return 0;
            Command(line.Trim());
        }
    }

    static bool CanAct()
    {
        GameController game = GameController.instance;
        // False until a GameController and its player controller both exist, so early frames of
        // the scene load only step.
        if (game == null || game._playerControl == null) return false;
        PlayerController player = game._playerControl;
        // The declare buttons stay up after an instant win; only BaoSam waits for them.
        bool declaring = (player.btnSAM.activeSelf || player.btnHuySAM.activeSelf) && InitializeCard.instance.isGameOver == TypeGameOver.BaoSam;
        // Only the play button (listButon[1]) counts, not pass alone; the human may act when it,
        // the play-again button, or a BaoSam declare button is showing.
        return declaring || player.listButon[1].activeSelf || game.btnPlayAgain.activeSelf;
    }

    static void Command(string line)
    {
        GameController game = GameController.instance;
        PlayerController player = game._playerControl;
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A line whose first word is a number is read as card taps. "2 5" taps the second and then
        // the fifth card, using the 1-based numbers PrintTable shows; any word that is not a card
        // number prints a message and the rest still run.
        if (words.Length > 0 && int.TryParse(words[0], out _))
        {
            foreach (string word in words)
            {
                if (int.TryParse(word, out int n) && n >= 1 && n <= player.PanelHand.childCount)
                {
                    FrameLoop.Click(player.PanelHand.GetChild(n - 1).GetComponent<CardController>().OnClickCard);
                }
                else
                {
                    Console.WriteLine("No card " + word + " in your hand.");
                }
            }
            return;
        }
        // Commands match the whole trimmed line exactly, so "play now" falls to the help text.
        switch (line)
        {
            // Commands tied to a button go through Press and are refused while it is hidden; sort,
            // fast, sound, scores, hidescores and menu are clicked at any time.
            case "play": Press(player.listButon[1], player.CardPlay); break;
            case "pass": Press(player.listButon[2], player.PassTurn); break;
            case "sam": Press(player.btnSAM, player.btnBaoSam); break;
            case "nosam": Press(player.btnHuySAM, player.btnHuySam); break;
            case "again": Press(game.btnPlayAgain, game.ContinueGame); break;
            case "sort": FrameLoop.Click(player.SordCardPosition); break;
            case "fast": FrameLoop.Click(player.btnFinishQ); break;
            case "sound": FrameLoop.Click(game._btnSound); break;
            case "scores": FrameLoop.Click(game.ShowPanelScore); break;
            case "hidescores": FrameLoop.Click(game.hidePanelScore); break;
            case "menu": FrameLoop.Click(game.BackToMenu); break;
            // Escape goes in as a key press, not a click, for scripts that poll the keyboard.
            case "esc": Input.Press(KeyCode.Escape); break;
            default: Console.WriteLine("Commands: card numbers, play, pass, sam, nosam, sort, fast, sound, scores, hidescores, menu, esc, again, quit."); break;
        }
    }

    static void Press(GameObject button, Action action)
    {
        // Clicking only a showing button keeps the console from doing what a tap on the screen
        // could not.
        if (button.activeSelf) FrameLoop.Click(action);
        else Console.WriteLine("That button is not showing.");
    }

    static string SeatName(int seat)
    {
        // Seat 0 is the human; seats 1 to 3 are the bots at ListAIController[seat - 1].
        return seat == 0 ? "You" : GameController.instance.ListAIController[seat - 1].nameBoss;
    }

    static string Cards(Transform parent)
    {
        List<string> names = new List<string>();
        // The names of the child objects, in child order.
        for (int i = 0; i < parent.childCount; i++) names.Add(parent.GetChild(i).name);
        return string.Join(" ", names);
    }

    /// <summary>
    /// One line for each play or pass recorded since the last frame, and for each change of state.
    /// </summary>
    static void PrintEvents()
    {
        GameController game = GameController.instance;
        if (game == null || InitializeCard.instance == null) return;
        // A new GameController, as after the scene loads again, starts tracking afresh. seenCount
        // starts at the list's current length, so entries already there are not printed; the state
        // starts at Default, so any other state is printed once.
        if (game != seenGame)
        {
            seenGame = game;
            seenTurns = game.listPlayInTurn;
            seenCount = seenTurns.Count;
            seenState = TypeGameOver.Default;
        }
        // The turn list is compared by reference. When a new list object replaces it, the
        // unprinted tail of the old list is printed first, and the replacement is reported as the
        // table clearing.
        if (game.listPlayInTurn != seenTurns)
        {
            PrintTurns(seenTurns, seenCount);
            Console.WriteLine("-- Three passes: the table clears and a new round begins.");
            seenTurns = game.listPlayInTurn;
            seenCount = 0;
        }
        // Prints only the entries added since the last frame: with seenCount 3 and five entries,
        // entries 3 and 4 print and seenCount becomes 5.
        PrintTurns(seenTurns, seenCount);
        seenCount = seenTurns.Count;
        if (InitializeCard.instance.isGameOver != seenState)
        {
            seenState = InitializeCard.instance.isGameOver;
            Console.WriteLine("-- State: " + seenState);
        }
    }

    static void PrintTurns(List<IndexPlayed> turns, int from)
    {
        for (int i = from; i < turns.Count; i++)
        {
            IndexPlayed turn = turns[i];
            // A pass carries no cards, so ListCard is read only for plays.
            string cards = turn.IsPlay ? string.Join(" ", turn.ListCard.ConvertAll(c => c.Name)) : "";
            bool you = turn.IDPlayer == 0;
            Console.WriteLine(SeatName(turn.IDPlayer) + (turn.IsPlay ? (you ? " play " : " plays ") + cards : (you ? " pass" : " passes")));
        }
    }

    static void PrintTable()
    {
        GameController game = GameController.instance;
        PlayerController player = game._playerControl;
        Console.WriteLine();
        // A negative IndexPlayerGame means no seat has the turn, and the turn part is left out.
        Console.WriteLine("State: " + InitializeCard.instance.isGameOver + (game.IndexPlayerGame >= 0 ? "   Turn: " + SeatName(game.IndexPlayerGame) : ""));
        for (int seat = 0; seat < 4; seat++)
        {
            // The human's count comes from the player controller, the bots' from ListAIController.
            int left = seat == 0 ? player._listCard.Count : game.ListAIController[seat - 1]._listCard.Count;
            Console.WriteLine("  Seat " + seat + ": " + SeatName(seat) + ", score " + game.lstTxtScore[seat].text + ", " + left + " cards");
        }
        Text[] changes = { game.TxtScoreAddPlayer0, game.TxtScoreAddPlayer1, game.TxtScoreAddPlayer2, game.TxtScoreAddPlayer3 };
        for (int seat = 0; seat < 4; seat++)
        {
            // A score change is printed only while its text object is active.
            if (changes[seat].gameObject.activeSelf) Console.WriteLine("  Score change of " + SeatName(seat) + ": " + changes[seat].text);
        }
        GameObject[] revealed = { game.PanelBot1, game.PanelBot2, game.PanelBot3 };
        for (int i = 0; i < 3; i++)
        {
            // PanelBot1 to PanelBot3 hold the hands of seats 1 to 3, printed only while their
            // panels are showing.
            if (revealed[i].activeSelf) Console.WriteLine("  Hand of " + SeatName(i + 1) + ": " + Cards(revealed[i].transform));
        }
        // The scripts move the score panel 500 down onto the screen and back up above it.
        Console.WriteLine("  Score panel: " + (game.panelScoreGO.transform.position.y < Screen.height ? "on the screen" : "above the screen"));
        // PanelFirst holds the set on top; PanelSecond is printed only when it has cards.
        Console.WriteLine("  On the table: " + Cards(game.PanelFirst) + (game.PanelSecond.childCount > 0 ? "   (under it: " + Cards(game.PanelSecond) + ")" : ""));
        List<string> hand = new List<string>();
        for (int i = 0; i < player.PanelHand.childCount; i++)
        {
            OfflineBaseCard card = player.PanelHand.GetChild(i).GetComponent<CardController>()._OfflineCard;
            // A card counts as selected when a selected card has the same Index, the same test
            // CardController uses.
            bool selected = player.listCardSelect.Exists(c => c.Index == card.Index);
            hand.Add((i + 1) + ":" + card.Name + (selected ? "*" : ""));
        }
        Console.WriteLine("  Your hand (* selected): " + string.Join(" ", hand));
        List<string> buttons = new List<string>();
        if (player.btnSAM.activeSelf) buttons.Add("sam");
        if (player.btnHuySAM.activeSelf) buttons.Add("nosam");
        // The play button's sprite tells whether the selection can be played: any sprite other
        // than btnPlay is shown as not playable.
        if (player.listButon[1].activeSelf) buttons.Add(player.listButon[1].GetComponent<Image>().sprite == player.btnPlay ? "play" : "play (the selection cannot be played)");
        if (player.listButon[2].activeSelf) buttons.Add("pass");
        if (game.btnPlayAgain.activeSelf) buttons.Add("again");
        Console.WriteLine("  Buttons: " + string.Join(", ", buttons) + "; always: sort, fast, sound (" + (MusicBackGround.instance._isSound ? "on" : "off") + "), scores, hidescores, menu, esc, quit");
    }
}
