/*
 * Runs one table of a four-seat card game in a Unity scene: it sets up, resumes or continues a
 * hand, tracks whose seat acts, moves played cards between two table panels, and settles and shows
 * scores when the hand ends. Start picks one of three setup paths from GameManager's play type,
 * and each path prepares InitializeCard's room and hands before _InsPlayer binds the human
 * PlayerController and the AIController bots to them. Plays and passes come in through PlayCard,
 * the pass methods and TurnNext, which advance IndexPlayerGame round the table and record each
 * action in listPlayInTurn until three passes in a row close the turn. Every frame Update polls
 * InitializeCard.instance.isGameOver and, the first time it sees a finished state, settles scores,
 * reveals the bots' hands and arms the play-again button. SaveGame writes the same shared state
 * into roomData so ResumeGame and StartContinue can rebuild it when the scene loads again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using UnityEngine.UI;

/// <summary>
/// Seat numbers run from 0 to 3 throughout: seat 0 is the human player held in _playerControl, and
/// seat n for n from 1 to 3 is the bot at ListAIController[n - 1]. The settlement code reaches the
/// three bots by fixed indices and every turn step wraps with % 4, so the class works with exactly
/// four seats.
/// </summary>
public class GameController : MonoBehaviour
{
    /// <summary>
    /// Scene-wide handle to this controller. Start assigns it only while it is still null, so if
    /// two controllers start, the first one keeps the handle and the second does not replace it.
    /// </summary>
    public static GameController instance;

    /// <summary>
    /// Holds the card objects of the latest play. PlayCard moves these cards over to PanelSecond
    /// before it spawns the new play here, and DeleteCardPanelFirst empties it at the end of a turn
    /// or a hand.
    /// </summary>
    public Transform PanelFirst;
    /// <summary>
    /// Holds the play before the latest one. PlayCard clears it before moving PanelFirst's cards
    /// in, so at most two plays are on the table at once.
    /// </summary>
    public Transform PanelSecond;
    /// <summary>
    /// Prefab copied for each card placed on the table by PlayCard and iniCardLast. Both fetch a
    /// CardController and a Draggable from every copy, so the prefab must carry both components.
    /// </summary>
    public GameObject BaseCard;
    public GameObject PrefabBot;
    /// <summary>
    /// Bot controllers indexed by seat minus one. _InsPlayer replaces any array set before it runs
    /// with a new one sized to the player count and fills it from the first child of each
    /// listBotPosition entry.
    /// </summary>
    public AIController[] ListAIController;
    /// <summary>
    /// Entry n - 1 must have the seat-n bot object as its first child; _InsPlayer activates that
    /// child and reads its AIController component.
    /// </summary>
    public Transform[] listBotPosition;
    /// <summary>
    /// Controller for the human at seat 0; its hand, score and pending score change are read and
    /// written directly by setup, saving and settlement.
    /// </summary>
    public PlayerController _playerControl;
    /// <summary>
    /// Activated by _InsPlayer when the human seat is set up.
    /// </summary>
    public Transform posPlayer;
    /// <summary>
    /// Seat whose turn it is. The (x + 1) % 4 steps keep it in 0 to 3; StartGame sets -1 so the
    /// first step lands on seat 0, and checToiTrang overwrites it with the seat whose hand passes
    /// CheckToiTrang.
    /// </summary>
    public int IndexPlayerGame;
    /// <summary>
    /// Restored from the save by ResumeGame. iniCardLast places the restored cards using
    /// roomData.IndexPlayedLast, not this field.
    /// </summary>
    public int IndexPlayedLast;

    /// <summary>
    /// Time.time at the moment the current hand was set up; timeNext is first set 5 seconds after
    /// it.
    /// </summary>
    public float startTime;
    /// <summary>
    /// Game time after which checToiTrang runs its single check. Setup sets it 5 seconds past
    /// startTime, and PlayCard and the pass methods push it later by the delays they add.
    /// </summary>
    public float timeNext;
    /// <summary>
    /// Multiplier for each delay added to timeNext. Every setup path sets it to 1, so a step of 2f
    /// * timeRate adds 2 seconds; a larger value would stretch all delays by the same factor.
    /// </summary>
    public float timeRate;
    /// <summary>
    /// Spawn points for cards flying onto the table. PlayCard uses entry index + 1 for the index it
    /// is given and iniCardLast uses entry IndexPlayedLast + 1, so the array needs one more entry
    /// than the highest index passed in.
    /// </summary>
    public Transform[] tranformPath;
    public Sprite[] ListImageCard;
    /// <summary>
    /// Activated by Playagain 3 seconds after a finished hand is first detected.
    /// </summary>
    public GameObject btnPlayAgain;
    /// <summary>
    /// Running totals rewritten every frame by Update: entry 0 shows the human, entries 1 to 3 show
    /// the bots at ListAIController[0] to [2].
    /// </summary>
    public Text[] lstTxtScore;
    /// <summary>
    /// Actions of the current turn in the order TurnNext received them. CheckNewTurn reads its last
    /// entries, NewTurn replaces it with an empty list, SaveGame copies it into roomData.listTurn
    /// and ResumeGame puts the saved list back.
    /// </summary>
    public List<IndexPlayed> listPlayInTurn = new List<IndexPlayed>();
    public Sprite _SoundOn;
    public Sprite _SoundOff;
    /// <summary>
    /// Shows _SoundOn or _SoundOff to match MusicBackGround's _isSound; Start sets it once and
    /// _btnSound flips it together with the sound state.
    /// </summary>
    public Image SoundImage;
    /// <summary>
    /// Score panel that ShowPanelScore slides down and hidePanelScore slides back up by the same
    /// screen-height-scaled offset.
    /// </summary>
    public GameObject panelScoreGO;
    /// <summary>
    /// Set on the first frame Update sees a finished state, so the settlement, the reveal and the
    /// play-again timer run only once per scene load.
    /// </summary>
    bool checkShowPanelWin;
    /// <summary>
    /// Name labels for the three bots only; Update copies nameBoss of ListAIController[0] to [2]
    /// into entries 0 to 2 each frame. The human has no entry here.
    /// </summary>
    public Text[] NamePlayer;
    /// <summary>
    /// Pool of bot display names, filled at the top of Start; StartGame picks three neighbouring
    /// entries from it, and saved names replace them when a hand is resumed or continued.
    /// </summary>
    public string[] stringname;
    /// <summary>
    /// When true, the next ShowScoreInturn applies every seat's pending score change; that method
    /// clears it again afterwards. NewTurn is what calls ShowScoreInturn.
    /// </summary>
    public bool isChatInTurn = false;
    /// <summary>
    /// Save record. SaveGame fills it from the live state before SaveLoadDataManager.SaveRoom, and
    /// ResumeGame or StartContinue replace it with SaveLoadDataManager.LoadRoom().roomResume.
    /// </summary>
    public Room roomData = new Room();
    /// <summary>
    /// Latch so checToiTrang inspects the dealt hands only once per scene load, on the first frame
    /// after timeNext passes.
    /// </summary>
    public bool isCheckToiTrang = false;
    /// <summary>
    /// Latch set by CheckContinuePlay the first time the state is PlayContinue.
    /// </summary>
    public bool isCheckPlayContinue = false;
    /// <summary>
    /// Seat credited +60 in Sam settlement and the seat charged -60 in ChatSam settlement; SaveGame
    /// stores it as indexWin when the state is Sam.
    /// </summary>
    public int idPlayerSam;
    /// <summary>
    /// Seat credited +20 in ChatSam settlement; SaveGame stores it as indexWin when the state is
    /// ChatSam.
    /// </summary>
    public int idPlayerChatSam;
    /// <summary>
    /// Four objects that Update sets inactive on every frame; its PlaySam test and the other branch
    /// both deactivate all four.
    /// </summary>
    public GameObject[] playSamGO;
    /// <summary>
    /// True while the score panel sits in its lowered position. It keeps ShowPanelScore and
    /// hidePanelScore from applying the same offset twice in a row, which would push the panel off
    /// its resting place.
    /// </summary>
    bool isShow;

    /// <summary>
    /// Set once the end-of-hand reveal has switched on the four score-change labels.
    /// </summary>
    public bool isShowCardGO;
    /// <summary>
    /// Panels that receive face-up copies of each bot's remaining cards when a hand ends: PanelBot1
    /// for ListAIController[0], PanelBot2 for [1] and PanelBot3 for [2].
    /// </summary>
    public GameObject PanelBot1;
    public GameObject PanelBot2;
    public GameObject PanelBot3;
    /// <summary>
    /// Prefab for the revealed bot cards. Unlike BaseCard, its copies are created straight at their
    /// final row positions without a tween.
    /// </summary>
    public GameObject CardShowGO;
    /// <summary>
    /// Labels for the score change of seat 0 to seat 3 in order. The end-of-hand settlement writes
    /// and activates them; ShowScoreInturn shows each one for 2 seconds.
    /// </summary>
    public Text TxtScoreAddPlayer0;
    public Text TxtScoreAddPlayer1;
    public Text TxtScoreAddPlayer2;
    public Text TxtScoreAddPlayer3;

    /// <summary>
    /// Picks the setup path from GameManager.instance.typePlayGame, so GameManager must already
    /// exist when this scene starts; afterwards it syncs the sound icon with MusicBackGround and
    /// briefly lowers the score panel.
    /// </summary>
    void Start()
    {
        // Nineteen entries. StartGame draws a start index from 0 to 14 and also uses the next two,
        // so the highest index it reads is 16.
        stringname = new string[] { "Adam Kent", "Châu Tinh Trì","Alen Walker","Arnold Rothstein"," Frank “Lefty”","Edward Thorp","Kerry Packer","Archie Karas","Doyle Brunson","Stu Ungar","Voulgaris","Tony Bloom","Tony Stack","Phil Ivey","Ngôn Phi","Thành Long","Dương Quá","Bá Kiến","Lão Hạc" };
        // The handle is taken before any setup runs, so code called from the setup paths can
        // already reach this controller through instance.
        if (instance == null)
        {
            instance = this;
        }
        // Resume rebuilds a saved hand in progress, NewGame deals a fresh room, and Continue deals
        // a new hand while carrying saved scores and names over.
        if (GameManager.instance.typePlayGame == TypePlay.Resume)
        {
            ResumeGame();
        }
        else if (GameManager.instance.typePlayGame == TypePlay.NewGame)
        {
            StartGame();
        }
        else if (GameManager.instance.typePlayGame == TypePlay.Continue)
        {
            StartContinue();
        }
        // The icon is only synced here and in _btnSound; it does not follow sound changes made by
        // other code.
        if (MusicBackGround.instance._isSound)
        {
            SoundImage.sprite = _SoundOn;
        }
        else
        {
            SoundImage.sprite = _SoundOff;
        }
        // Lowers the score panel now and raises it again about 5 seconds later.
        StartCoroutine(_ShowPanelScore());
    }


    /// <summary>
    /// Runs after NewTurn has cleared the table. Half a second later all four seats have isPlayed
    /// reset to StatusPlayer.None; the bots are reached as ListAIController[0] to [2], so three
    /// bots are assumed.
    /// </summary>
    IEnumerator waitNewTurn()
    {
        yield return new WaitForSeconds(0.5f);
        _playerControl.isPlayed = StatusPlayer.None;
        ListAIController[0].isPlayed = StatusPlayer.None;
        ListAIController[1].isPlayed = StatusPlayer.None;
        ListAIController[2].isPlayed = StatusPlayer.None;
    }
    /// <summary>
    /// Order matters here. checToiTrang may call StopAllCoroutines, and it runs before Playagain is
    /// started lower down, so that coroutine is not cancelled in the same frame; CheckGameOver
    /// likewise turns PlayContinue into PlayEnd before the finished-state test reads isGameOver.
    /// </summary>
    void Update()
    {
        checToiTrang();
        CheckContinuePlay();
        CheckGameOver();
        // PlayEnd, ToiTrang, Sam and ChatSam count as a finished hand; PlayContinue, PlaySam and
        // BaoSam do not match this test.
        if (InitializeCard.instance.isGameOver == TypeGameOver.PlayEnd || InitializeCard.instance.isGameOver == TypeGameOver.ToiTrang
            || InitializeCard.instance.isGameOver == TypeGameOver.Sam
            || InitializeCard.instance.isGameOver == TypeGameOver.ChatSam)
        {
            // The latch makes the settlement run once: ShowTheBaiWhenGameOver adds each seat's
            // change to its total, so running it on a second frame would add the changes again.
            if (checkShowPanelWin == false)
            {
                checkShowPanelWin = true;
                // Starts the 3-second timer that clears both table panels and shows the play-again
                // button, then settles scores and reveals bot hands at once.
                StartCoroutine(Playagain());
                ShowTheBaiWhenGameOver();
                ShowPanelScore();
            }
        }
        if (InitializeCard.instance.isGameOver == TypeGameOver.PlaySam)
        {
            playSamGO[0].SetActive(false);
            playSamGO[1].SetActive(false);
            playSamGO[2].SetActive(false);
            playSamGO[3].SetActive(false);
        }
        else
        {
            playSamGO[0].SetActive(false);
            playSamGO[1].SetActive(false);
            playSamGO[2].SetActive(false);
            playSamGO[3].SetActive(false);
        }
        // Labels are rewritten every frame, so any change to a score field shows on the next frame
        // without a separate refresh call.
        lstTxtScore[0].text = _playerControl.score.ToString();
        lstTxtScore[1].text = ListAIController[0].score.ToString();
        lstTxtScore[2].text = ListAIController[1].score.ToString();
        lstTxtScore[3].text = ListAIController[2].score.ToString();
        // Only the three bots have name labels; their names come from StartGame's draw or from the
        // save.
        NamePlayer[0].text = ListAIController[0].nameBoss;
        NamePlayer[1].text = ListAIController[1].nameBoss;
        NamePlayer[2].text = ListAIController[2].nameBoss;
        // Escape is tested three ways, on release, while held and on press, and every match loads
        // the Menu scene with the same 0.5-second fade; the Android branch and the other branch
        // make the same call.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                AutoFade.LoadLevel("Menu", 0.5f, 0f, Color.clear);
            }
            else
            {
                AutoFade.LoadLevel("Menu", 0.5f, 0f, Color.clear);
            }
        }
        if (Input.GetKey("escape"))
        {
                AutoFade.LoadLevel("Menu", 0.5f, 0f, Color.clear);
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            AutoFade.LoadLevel("Menu", 0.5f, 0f, Color.clear);
        }
        
       
    }

    /// <summary>
    /// Waits 3 seconds so the last played cards stay visible, then destroys the cards on both table
    /// panels and shows the play-again button. Update starts it once per finished hand.
    /// </summary>
    IEnumerator Playagain()
    {
        yield return new WaitForSeconds(3f);
        DeleteCardPanelFirst();
        DeleteCardPanelSecond();
        btnPlayAgain.SetActive(true);
    }
    /// <summary>
    /// Acts only while the state is PlayContinue. Any seat with an empty hand sets indexWin and
    /// PlayEnd; the loop keeps going, so if more than one hand were empty the highest index would
    /// remain. Example: hands of 0, 5, 7 and 3 cards give indexWin 0.
    /// </summary>
    public void CheckGameOver()
    {
        if (InitializeCard.instance.isGameOver == TypeGameOver.PlayContinue)
        {
            for (int i = 0; i < InitializeCard.instance._listPlayer.Count; i++)
            {
                if (InitializeCard.instance._listPlayer[i].ListCardInHand.Count == 0)
                {
                    InitializeCard.instance.indexWin = i;
                    InitializeCard.instance.isGameOver = TypeGameOver.PlayEnd;
                }
            }
        }
    }
    /// <summary>
    /// Records one action: index, seat, the cards, whether cards were played and the seat of the
    /// last play. The list is stored by reference, not copied. When the record shows the turn is
    /// closed, NewTurn clears the table and the list and waitNewTurn resets every seat's isPlayed
    /// half a second later.
    /// </summary>
    public void TurnNext(int index, int indexPlayer, List<OfflineBaseCard> listCard, bool isPlay, int indexPlayLast)
    {
        IndexPlayed action = new IndexPlayed();
        action.Index = index;
        action.IDPlayer = indexPlayer;
        action.ListCard = listCard;
        action.IsPlay = isPlay;
        action.IndexPlayedLast = indexPlayLast;
        listPlayInTurn.Add(action);
        if (CheckNewTurn() == true)
        {
            NewTurn();
            StartCoroutine(waitNewTurn());
        }
    }

    /// <summary>
    /// Applies pending per-turn score changes first, then removes both panels' cards and starts a
    /// fresh list, so the next action recorded is the first of a new turn.
    /// </summary>
    public void NewTurn()
    {
        ShowScoreInturn();
        DeleteCardPanelSecond();
        DeleteCardPanelFirst();
        listPlayInTurn = new List<IndexPlayed>();
    }


    /// <summary>
    /// A turn closes when at least four actions are recorded and the last three are passes.
    /// Example: a play by seat 2 followed by passes from 3, 0 and 1 gives four entries whose last
    /// three have IsPlay false, so it returns true.
    /// </summary>
    public bool CheckNewTurn()
    {
        // With fewer than four entries it returns false even if every recorded action is a pass,
        // so three opening passes do not close a turn.
        if (listPlayInTurn.Count >= 4)
        {
            // Entries Count - 1, Count - 2 and Count - 3 are the three latest actions; the entry
            // before them is not examined, whatever it holds.
            if (listPlayInTurn[listPlayInTurn.Count - 1].IsPlay == false
                && listPlayInTurn[listPlayInTurn.Count - 2].IsPlay == false
                && listPlayInTurn[listPlayInTurn.Count - 3].IsPlay == false)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Advances the seat without adding to timeNext or playing a sound; seat 3 wraps to 0.
    /// </summary>
    public void TurnHuongXai()
    {
        IndexPlayerGame = (IndexPlayerGame + 1) % 4;
    }
    /// <summary>
    /// Binds the controllers to the dealt hands. Although it is a coroutine, StartCoroutine runs
    /// its body up to the first yield at once, so ListAIController is filled before the caller's
    /// next line; StartGame, StartContinue and ResumeGame all write bot names and scores right
    /// after starting it and rely on that.
    /// </summary>
    IEnumerator _InsPlayer()
    {
        posPlayer.gameObject.SetActive(true);
        // The human hand is the same list object as the room's player 0 hand, not a copy. Scores
        // start at 0 and play is disabled until other code enables it.
        _playerControl._listCard = InitializeCard.instance._RoomPlay.listPlayer[0].ListCardInHand;
        _playerControl._IndexPlayer = 0;
        _playerControl.score = 0;
        _playerControl.isPlayAble = false;
        // Sized to the player count, so with four players there are four slots and the loop below
        // fills only slots 0 to 2.
        ListAIController = new AIController[InitializeCard.instance._listPlayer.Count];
        // Starts at 1 because seat 0 is the human; seat i maps to bot slot i - 1, to
        // listBotPosition[i - 1] and to player i's hand.
        for (int i = 1; i < InitializeCard.instance._listPlayer.Count; i++)
        {
            GameObject botGO = listBotPosition[i - 1].GetChild(0).gameObject;
            botGO.SetActive(true);
            ListAIController[i - 1] = botGO.GetComponent<AIController>();
            ListAIController[i - 1]._listCard = InitializeCard.instance._listPlayer[i].ListCardInHand;
            ListAIController[i - 1]._IndexPlayer = i;
            ListAIController[i - 1].score = 0;
            ListAIController[i - 1].isPlayAble = false;
            AIControl aiTMP = new AIControl();
            aiTMP.ID = i - 1;
            // Attack and defense levels equal the slot index, so the three bots get levels 0, 1
            // and 2.
            aiTMP.LevelDefense = (i - 1);
            aiTMP.LevelAttack = (i - 1);
            // Integer Random.Range excludes the upper bound, so index is 0, 1 or 2: 1 gives
            // Attack, 2 gives Defense and 0 gives Normal, each with one chance in three.
            int index = UnityEngine.Random.Range(0, 3);
            if (index == 1)
            {
                aiTMP.LevelBot = TypeBot.Attack;
            }
            else if (index == 2)
            {
                aiTMP.LevelBot = TypeBot.Defense;
            }
            else
            {
                aiTMP.LevelBot = TypeBot.Normal;
            }
            ListAIController[i - 1]._aiControl = aiTMP;
        }
        // A zero-second wait; the coroutine ends on a later frame, after all the setup above is
        // already done.
        yield return new WaitForSeconds(0f);

    }
    /// <summary>
    /// Puts a played set on the table. It sorts the set, shifts the previous play from PanelFirst
    /// to PanelSecond, spawns the new cards at the spawn point for index and tweens them into
    /// PanelFirst, then advances the seat and pushes timeNext later. An empty list plays the sound
    /// and changes nothing else.
    /// </summary>
    public void PlayCard(List<OfflineBaseCard> lst, int index)
    {
        MusicBackGround.instance.PlaySound(MusicBackGround.instance._chiabai);
        int count = 0;
        if (lst.Count != 0)
        {
            // CheckCardInEventID is evaluated again for each comparison. Any result from
            // ThreeStraight through TenStraight selects SortCardWithSanh and every other result
            // uses SortCard; both receive lst and return nothing used here, so the layout below
            // uses lst in the order they leave it.
            if (CheckController.instance.CheckCardInEventID(lst) == EventID.ThreeStraight
            || CheckController.instance.CheckCardInEventID(lst) == EventID.FourStraight
            || CheckController.instance.CheckCardInEventID(lst) == EventID.FiveStraight
            || CheckController.instance.CheckCardInEventID(lst) == EventID.SixStraight
            || CheckController.instance.CheckCardInEventID(lst) == EventID.SevenStraight
            || CheckController.instance.CheckCardInEventID(lst) == EventID.EightStraight
            || CheckController.instance.CheckCardInEventID(lst) == EventID.NineStraight
            || CheckController.instance.CheckCardInEventID(lst) == EventID.TenStraight
            )
            {
                InitializeCard.instance.SortCardWithSanh(lst);
            }
            else
            {
                InitializeCard.instance.SortCard(lst);
            }
            // count is the number of new cards and sets the width of the new row on PanelFirst.
            count = lst.Count;
            // Clears the older play first, so after this call PanelSecond holds only the cards
            // moved over from PanelFirst.
            DeleteCardPanelSecond();
            int BeginIndex = 0;
            // len is read before the loop because childCount drops by one each time a card is
            // re-parented.
            int len = PanelFirst.childCount;
            // Always takes child 0 and re-parents it to PanelSecond, so the loop ends when
            // PanelFirst is empty; BeginIndex counts up so the moved cards keep their
            // left-to-right order.
            while (PanelFirst.childCount != 0)
            {
                // Turns on the child at index 1 of the moved card, so each card object must have
                // at least two children.
                PanelFirst.GetChild(0).GetChild(1).gameObject.SetActive(true);

                // Target x is PanelSecond.x + BeginIndex * s - (len - 1) * s / 2 with s = 88.75 *
                // Screen.width / 1280, which centres the row on PanelSecond. Example at 1280
                // pixels wide with len 3: offsets -88.75, 0 and +88.75.
                iTween.MoveTo(PanelFirst.GetChild(0).gameObject, iTween.Hash("position", new Vector3(PanelSecond.transform.position.x
                + (BeginIndex) * 88.75f * (Screen.width / 1280f)
                - ((len - 1) * 88.75f * (Screen.width / 1280f) / 2),
                PanelSecond.transform.position.y, PanelSecond.transform.position.z), "time", 0.5f, "easetype", iTween.EaseType.easeOutQuint));
                PanelFirst.GetChild(0).SetParent(PanelSecond);

                BeginIndex++;
            }
            for (int i = 0; i < lst.Count; i++)
            {
                // Each card is created at tranformPath[index + 1], so it visibly travels from that
                // point into the centred row.
                GameObject card = Instantiate(BaseCard, tranformPath[index+1].position, Quaternion.identity);
                card.transform.SetParent(PanelFirst.transform);



                // Same centring as the moved cards, but around PanelFirst and using count from
                // lst; at 2560 pixels wide s is 177.5, so two cards sit at -88.75 and +88.75.
                iTween.MoveTo(card, iTween.Hash("position", new Vector3(PanelFirst.transform.position.x
                + i * 88.75f * (Screen.width / 1280f) - ((count - 1) * 88.75f * (Screen.width / 1280f) / 2),
                PanelFirst.transform.position.y, PanelFirst.transform.position.z), "time", 0.5f, "easetype", iTween.EaseType.linear));
                // The card object keeps the card's Name; the data goes to its CardController,
                // dragging is disabled so table cards cannot be picked up, and DestroyImmediate
                // then removes the CardController in this frame rather than at the end of it.
                card.name = lst[i].Name;
                card.GetComponent<CardController>()._OfflineCard = lst[i];
                card.GetComponent<Draggable>().ableMove = Draggable.AbleMove.disable;
                DestroyImmediate(card.GetComponent<CardController>());
            }
            // Moves to the next seat, with 3 wrapping to 0. The delay added to timeNext is short
            // when the next seat is the human: with timeRate 1 it is 0.25 seconds against 2
            // seconds for a bot.
            IndexPlayerGame = (IndexPlayerGame + 1) % 4;
            if (IndexPlayerGame == 0)
            {
                timeNext = timeNext + 0.25f * (timeRate);
            }
            else
            {
                timeNext = timeNext + 2f * timeRate;
            }
        }
    }

    /// <summary>
    /// Handles a pass by the seat in IndexPlayerGame. A seat with no cards left passes with a 0.01
    /// * timeRate delay and no sound; any other seat plays the pass sound and adds 1 * timeRate.
    /// The seat then advances by one with wraparound.
    /// </summary>
    public void PassTurnPlay()
    {
        if (IndexPlayerGame == 0)
        {
            if (_playerControl._listCard.Count == 0)
            {
                timeNext = timeNext + 0.01f * (timeRate);
            }
            else
            {
                MusicBackGround.instance.PlaySound(MusicBackGround.instance._boluot);
                timeNext = timeNext + 1f * (timeRate);
            }
        }
        else
        {
            // Bot seats 1 to 3 are read from ListAIController[seat - 1]; IndexPlayerGame must be 0
            // to 3 here, so the -1 set by StartGame must already have been stepped past.
            if (ListAIController[IndexPlayerGame - 1]._listCard.Count == 0)
            {
                timeNext = timeNext + 0.01f * (timeRate);
            }
            else
            {
                MusicBackGround.instance.PlaySound(MusicBackGround.instance._boluot);
                timeNext = timeNext + 1f * (timeRate);
            }

        }
        IndexPlayerGame = (IndexPlayerGame + 1) % 4;
    }
    /// <summary>
    /// Pass variant with a flat 0.5 * timeRate delay whichever seat passes, no sound and no check
    /// of the hand size, followed by the usual seat step.
    /// </summary>
    public void PassTurnPlayWithDonPlay()
    {
        if (IndexPlayerGame == 0)
        {
            timeNext = timeNext + 0.5f * (timeRate);
        }
        else
        {
            timeNext = timeNext + 0.5f * (timeRate);
        }
        IndexPlayerGame = (IndexPlayerGame + 1) % 4;
    }

    /// <summary>
    /// Coroutine that only waits. StartCoroutine on it does not hold up the caller, so it delays
    /// nothing unless another coroutine yields on it; inside, new WaitForSeconds names Unity's
    /// yield instruction type, not this method.
    /// </summary>
    IEnumerator WaitForSeconds(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
    }

    /// <summary>
    /// Walks the children from last to first and destroys each. Destroy takes effect at the end of
    /// the frame, so the cards stay as children until then and childCount does not change while the
    /// loop runs.
    /// </summary>
    public void DeleteCardPanelSecond()
    {
        if (PanelSecond.childCount != 0)
        {
            for (int i = PanelSecond.childCount - 1; i >= 0; i--)
            {
                Destroy(PanelSecond.GetChild(i).gameObject);
            }
        }
    }

    /// <summary>
    /// Same as DeleteCardPanelSecond for PanelFirst; NewTurn and Playagain call both, and PlayCard
    /// does not call this one because it moves PanelFirst's cards instead.
    /// </summary>
    public void DeleteCardPanelFirst()
    {
        if (PanelFirst.childCount != 0)
        {
            for (int i = PanelFirst.childCount - 1; i >= 0; i--)
            {
                Destroy(PanelFirst.GetChild(i).gameObject);
            }
        }
    }

    /// <summary>
    /// Runs once, on the first frame after timeNext, checking every player's hand with
    /// CheckController.CheckToiTrang. A passing hand ends the hand with state ToiTrang, makes that
    /// seat current and stops every coroutine on this component. The loop does not break, so with
    /// two passing hands IndexPlayerGame ends on the higher index.
    /// </summary>
    public void checToiTrang()
    {
        // timeNext starts 5 seconds after setup, so with no actions the check runs about 5 seconds
        // into the hand; each play or pass before then moves it later.
        if (Time.time > timeNext && isCheckToiTrang == false)
        {
            isCheckToiTrang = true;
            for (int i = 0; i < InitializeCard.instance._listPlayer.Count; i++)
            {
                if (CheckController.instance.CheckToiTrang(InitializeCard.instance._listPlayer[i].ListCardInHand))
                {
                    // Logs the seat as a 1-based number, so seat 0 is printed as 1.
                    Debug.Log("Người chơi " + (i + 1) + " đã tới trắng");
                    InitializeCard.instance.isGameOver = TypeGameOver.ToiTrang;
                    IndexPlayerGame = i;
                    // StopAllCoroutines also cancels any pending waits on this component, such as
                    // _HidePanelScore, waitNewTurn and iniCardLast.
                    StopAllCoroutines();
                }
            }
        }
    }

    /// <summary>
    /// Only raises the isCheckPlayContinue latch on the first frame the state is PlayContinue;
    /// after that the test fails and nothing else changes.
    /// </summary>
    public void CheckContinuePlay()
    {
        if (InitializeCard.instance.isGameOver == TypeGameOver.PlayContinue && isCheckPlayContinue == false)
        {
            isCheckPlayContinue = true;
        }

    }

    /// <summary>
    /// Fresh hand: builds the room through InitializeCard, sets the 5-second delay before the
    /// ToiTrang check, binds the controllers, names the bots and sets state BaoSam. Seat -1 makes
    /// the first (x + 1) % 4 step give seat 0.
    /// </summary>
    public void StartGame()
    {
        InitializeCard.instance._RoomPlay = InitializeCard.instance.InitializeRoom();
        startTime = Time.time;
        timeRate = 1f;
        timeNext = startTime + 5f;
        StartCoroutine(_InsPlayer());
        // a is 0 to 14, so a + 2 is at most 16, inside the nineteen names; the three bots always
        // get three different neighbouring names, for example a = 4 gives entries 4, 5 and 6.
        int a = UnityEngine.Random.Range(0, 15);
        ListAIController[0].nameBoss = stringname[a];
        ListAIController[1].nameBoss = stringname[a + 1];
        ListAIController[2].nameBoss = stringname[a + 2];
        InitializeCard.instance.isGameOver = TypeGameOver.BaoSam;
        IndexPlayerGame = -1;
    }
    /// <summary>
    /// Shows an interstitial, saves the current state, marks the next load as Continue and reloads
    /// MainPlay. The new scene's Start then calls StartContinue, which deals a new hand with the
    /// saved scores and names.
    /// </summary>
    public void ContinueGame()
    {
        ShowAdmob.Instance.ShowInterstitial();
        MusicBackGround.instance.PlaySound(MusicBackGround.instance._alert);
        SaveGame();
        GameManager.instance.typePlayGame = TypePlay.Continue;
        AutoFade.LoadLevel("MainPlay", 0.5f, 0f, Color.clear);
    }

    /// <summary>
    /// Rebuilds the players from the save but discards their hands: a fresh deck from
    /// InitializeOfflineCard is shuffled by RandomCard and dealt by GiveOutOffineCard, then scores
    /// and bot names are restored. Without the save file none of this runs.
    /// </summary>
    public void StartContinue()
    {
        if (File.Exists(Application.persistentDataPath + "/roomdata.dat"))
        {
            roomData = SaveLoadDataManager.LoadRoom().roomResume;
            InitializeCard.instance._RoomPlay = roomData;
            InitializeCard.instance._listPlayer = roomData.listPlayer;
            for (int i = 0; i < InitializeCard.instance._listPlayer.Count; i++)
            {
                // Hands are emptied before dealing so saved cards do not remain alongside the new
                // deal.
                InitializeCard.instance._listPlayer[i].ListCardInHand = new List<OfflineBaseCard>();
            }
            InitializeCard.instance._ListCard = InitializeCard.instance.InitializeOfflineCard();
            InitializeCard.instance.RandomCard(InitializeCard.instance._ListCard);
            // The deal goes to _RoomPlay.listPlayer, which is the same list as _listPlayer after
            // the two assignments above.
            InitializeCard.instance.GiveOutOffineCard(InitializeCard.instance._ListCard, InitializeCard.instance._RoomPlay.listPlayer);
            InitializeCard.instance.isGameOver = TypeGameOver.BaoSam;
            startTime = Time.time;
            timeRate = 1f;
            timeNext = startTime + 5f;
            // Started after dealing so _InsPlayer binds the controllers to the newly dealt hands.
            StartCoroutine(_InsPlayer());
            // indexWin -1 means no recorded winner, and CheckThreeS then picks the opening seat
            // from the dealt hands; otherwise the last winner opens, so a saved indexWin of 2
            // makes seat 2 current.
            if (roomData.indexWin != -1)
            {
                IndexPlayerGame = roomData.indexWin;
            }
            else
            {
                IndexPlayerGame = CheckController.instance.CheckThreeS(InitializeCard.instance._listPlayer);
            }
            // Saved score for the human; the bot loop below needs ListAIController, which
            // _InsPlayer has already filled.
            _playerControl.score = roomData.listPlayer[0].Score;

            // Bot slot i - 1 takes the score and name of saved player i.
            for (int i = 1; i < roomData.listPlayer.Count; i++)
            {
                ListAIController[i - 1].score = roomData.listPlayer[i].Score;
                ListAIController[i - 1].nameBoss = roomData.listPlayer[i].Name;
            }
        }
    }


    /// <summary>
    /// Same save step as ContinueGame, then loads the Menu scene, so a later Resume can pick the
    /// hand up from the file.
    /// </summary>
    public void BackToMenu()
    {
        ShowAdmob.Instance.ShowInterstitial();
        MusicBackGround.instance.PlaySound(MusicBackGround.instance._alert);
        SaveGame();
        AutoFade.LoadLevel("Menu", 0.5f, 0f, Color.clear);
    }

    /// <summary>
    /// Restores a saved hand in progress or falls back. Without the save file, or if loading or
    /// restoring throws, StartGame deals a new hand; a save whose state is PlayEnd, Sam, ChatSam or
    /// ToiTrang is already finished, so StartContinue deals the next hand instead.
    /// </summary>
    public void ResumeGame()
    {
        if (File.Exists(Application.persistentDataPath + "/roomdata.dat"))
        {
            try
            {
                roomData = SaveLoadDataManager.LoadRoom().roomResume;
                if (roomData.isGameOver == TypeGameOver.PlayEnd
                    || roomData.isGameOver == TypeGameOver.Sam
                    || roomData.isGameOver == TypeGameOver.ChatSam
                    || roomData.isGameOver == TypeGameOver.ToiTrang)
                {
                    StartContinue();
                }
                else
                {
                    // The saved room and players become InitializeCard's live state, with the
                    // saved game state, so Update continues from the same phase.
                    InitializeCard.instance._RoomPlay = roomData;
                    InitializeCard.instance._listPlayer = roomData.listPlayer;
                    InitializeCard.instance.isGameOver = roomData.isGameOver;
                    // Copies the saved last play into a new list; iniCardLast puts these cards
                    // back on PanelFirst after a delay.
                    List<OfflineBaseCard> lst = new List<OfflineBaseCard>();
                    for (int i = 0; i < roomData.lastCard.Count; i++)
                    {
                        lst.Add(roomData.lastCard[i]);
                    }
                    startTime = Time.time;
                    timeRate = 1f;
                    timeNext = startTime + 5f;
                    StartCoroutine(_InsPlayer());
                    // With recorded actions the saved indexPlay is the seat that acted last, so
                    // play resumes with the next one, for example 3 gives (3 + 1) % 4 = 0; with
                    // none it is the seat whose turn it was.
                    if (roomData.listTurn.Count != 0)
                    {
                        listPlayInTurn = roomData.listTurn;
                        IndexPlayerGame = (roomData.indexPlay + 1) % 4;
                        IndexPlayedLast = roomData.IndexPlayedLast;
                    }
                    else
                    {
                        IndexPlayerGame = roomData.indexPlay;
                    }
                    // Restores the human's score and isAddedScore; the loop does the same for each
                    // bot and also restores its name.
                    _playerControl.score = roomData.listPlayer[0].Score;
                    _playerControl.isAddedScore = roomData.listPlayer[0].isAddScore;
                    for (int i = 1; i < roomData.listPlayer.Count; i++)
                    {
                        ListAIController[i - 1].score = roomData.listPlayer[i].Score;
                        ListAIController[i - 1].isAddedScore = roomData.listPlayer[i].isAddScore;
                        ListAIController[i - 1].nameBoss = roomData.listPlayer[i].Name;
                    }
                    // Started last so the controllers are bound before the cards of the last play
                    // reappear 3 seconds later.
                    StartCoroutine(iniCardLast(lst));
                }
            }
            catch
            {
                // Any exception from loading or restoring switches to a new game.
                StartGame();
            }
        }
        else
        {
            StartGame();
        }
    }
    /// <summary>
    /// Copies the live state into roomData and passes it to SaveLoadDataManager.SaveRoom.
    /// listPlayer is taken from InitializeCard's room by reference, so the hand, score and name
    /// writes below land in both roomData and the live room.
    /// </summary>
    public void SaveGame()
    {
        roomData.indexPlay = 0;
        // indexPlay is the seat of the last recorded action, or the current seat when nothing is
        // recorded this turn; ResumeGame reads it in the matching way.
        if (listPlayInTurn.Count != 0)
        {
            roomData.indexPlay = listPlayInTurn[listPlayInTurn.Count - 1].IDPlayer;
        }
        else
        {
            roomData.indexPlay = IndexPlayerGame;
        }
        roomData.isGameOver = InitializeCard.instance.isGameOver;
        // lastCard and listTurn start empty on every save, so nothing from an earlier save carries
        // over.
        roomData.lastCard = new List<OfflineBaseCard>();
        roomData.listTurn = new List<IndexPlayed>();
        if (listPlayInTurn.Count != 0)
        {
            // Only a last action with cards fills lastCard and IndexPlayedLast; after a pass
            // lastCard stays empty and the resumed table shows no cards.
            if (listPlayInTurn[listPlayInTurn.Count - 1].ListCard.Count != 0)
            {
                for (int i = 0; i < listPlayInTurn[listPlayInTurn.Count - 1].ListCard.Count; i++)
                {
                    roomData.lastCard.Add(listPlayInTurn[listPlayInTurn.Count - 1].ListCard[i]);
                    roomData.IndexPlayedLast = listPlayInTurn[listPlayInTurn.Count - 1].IndexPlayedLast;
                }
            }
            // Copies the turn's actions into a new list; the action objects themselves are shared
            // with listPlayInTurn.
            for (int i = 0; i < listPlayInTurn.Count; i++)
            {
                roomData.listTurn.Add(listPlayInTurn[i]);
            }
        }
        roomData.listPlayer = InitializeCard.instance._RoomPlay.listPlayer;
        // The human hand comes from PlayerController.instance, while the bots' hands come from
        // ListAIController below.
        roomData.listPlayer[0].ListCardInHand = PlayerController.instance._listCard;
        roomData.listPlayer[0].Score = _playerControl.score;
        roomData.listPlayer[0].isAddScore = _playerControl.isAddedScore;
        // indexWin is chosen by ending: InitializeCard's indexWin for PlayEnd, idPlayerSam for
        // Sam, the current seat for ToiTrang and idPlayerChatSam for ChatSam; any other state
        // leaves it as it was.
        if (InitializeCard.instance.isGameOver == TypeGameOver.PlayEnd)
        {
            roomData.indexWin = InitializeCard.instance.indexWin;
        }
        else if (InitializeCard.instance.isGameOver == TypeGameOver.Sam)
        {
            roomData.indexWin = idPlayerSam;
        }
        else if (InitializeCard.instance.isGameOver == TypeGameOver.ToiTrang)
        {
            roomData.indexWin = IndexPlayerGame;
        }
        else if (InitializeCard.instance.isGameOver == TypeGameOver.ChatSam)
        {
            roomData.indexWin = idPlayerChatSam;
        }
        // Runs from player 1 to the player count minus one, matching bot slot i - 1.
        for (int i = 1; i < InitializeCard.instance._listPlayer.Count; i++)
        {
            roomData.listPlayer[i].ListCardInHand = ListAIController[i - 1]._listCard;
            roomData.listPlayer[i].Score = ListAIController[i - 1].score;
            roomData.listPlayer[i].isAddScore = ListAIController[i - 1].isAddedScore;
            roomData.listPlayer[i].Name = ListAIController[i - 1].nameBoss;
        }
        // Written after every field is set, so the file holds a complete snapshot.
        SaveLoadDataManager.SaveRoom(roomData);
    }

    /// <summary>
    /// Waits 3 seconds, then spawns each saved card at tranformPath[IndexPlayedLast + 1] and tweens
    /// it into a row centred on PanelFirst with spacing 65 * Screen.width / 1280. Example at 1280
    /// pixels wide with 2 cards: offsets -32.5 and +32.5.
    /// </summary>
    IEnumerator iniCardLast(List<OfflineBaseCard> lst)
    {
        yield return new WaitForSeconds(3f);
        for (int i = 0; i < lst.Count; i++)
        {
            GameObject card = Instantiate(BaseCard, tranformPath[roomData.IndexPlayedLast + 1].position, Quaternion.identity);
            iTween.MoveTo(card, iTween.Hash("position", new Vector3(PanelFirst.transform.position.x + i * 65 * (Screen.width / 1280f) -
                (lst.Count - 1) * (Screen.width / 1280f) * 65 / 2,
                        PanelFirst.transform.position.y, PanelFirst.transform.position.z), "time", 0.5f, "easetype", iTween.EaseType.linear));
            // Parented after the tween is set; as in PlayCard, dragging is disabled and the
            // CardController removed once the card has its data.
            card.transform.SetParent(PanelFirst.transform);

            card.name = lst[i].Name;
            card.GetComponent<CardController>()._OfflineCard = lst[i];
            card.GetComponent<Draggable>().ableMove = Draggable.AbleMove.disable;
            DestroyImmediate(card.GetComponent<CardController>());
        }
    }

    /// <summary>
    /// Toggles sound and keeps the icon in step; the alert sound plays only when turning sound on,
    /// after it has been enabled.
    /// </summary>
    public void _btnSound()
    {
        if (MusicBackGround.instance._isSound)
        {
            SoundImage.sprite = _SoundOff;
            MusicBackGround.instance._TurnOffSound();
        }
        else
        {
            SoundImage.sprite = _SoundOn;
            MusicBackGround.instance._TurnOnSound();
            MusicBackGround.instance.PlaySound(MusicBackGround.instance._alert);
        }
    }
    /// <summary>
    /// Lowers the panel by 500 * Screen.height / 720 over 0.5 seconds, for example 750 units on a
    /// 1080-pixel-high screen. isShow blocks a second lowering until hidePanelScore raises it
    /// again.
    /// </summary>
    public void ShowPanelScore()
    {
        if (!isShow)
        {
            iTween.MoveTo(panelScoreGO.gameObject, iTween.Hash("position", new Vector3(panelScoreGO.transform.position.x, panelScoreGO.transform.position.y - 500 * (Screen.height / 720f), panelScoreGO.transform.position.z), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
            isShow = true;
        }
    }

    /// <summary>
    /// Raises the panel by the same scaled offset, only while it is lowered, so the two calls
    /// always alternate and the panel returns to its start.
    /// </summary>
    public void hidePanelScore()
    {
        if (isShow)
        {
            iTween.MoveTo(panelScoreGO.gameObject, iTween.Hash("position", new Vector3(panelScoreGO.transform.position.x, panelScoreGO.transform.position.y + 500 * (Screen.height / 720f), panelScoreGO.transform.position.z), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
            isShow = false;
        }
    }

    /// <summary>
    /// Shows the panel, yields a zero-second wait, then starts _HidePanelScore, which raises it 5
    /// seconds later.
    /// </summary>
    IEnumerator _ShowPanelScore()
    {
        ShowPanelScore();
        yield return new WaitForSeconds(0f);
        StartCoroutine(_HidePanelScore());
    }

    /// <summary>
    /// Waits 5 seconds before raising the panel; StopAllCoroutines in checToiTrang cancels this
    /// wait and leaves the panel lowered.
    /// </summary>
    IEnumerator _HidePanelScore()
    {
        yield return new WaitForSeconds(5f);
        hidePanelScore();
    }
    /// <summary>
    /// Settles the finished hand and reveals the bots' cards. Each branch builds scoreAddInAGame
    /// for every seat, writes it to the seat's label with "+" for positive values, adds it to score
    /// and lays the bot's sorted hand face up on its panel. PlayEnd charges losers by remaining
    /// cards and pays the winner the total; ToiTrang and Sam pay +60 to one seat and -20 to each
    /// other; ChatSam pays +20 to one seat, -60 to the idPlayerSam seat and +5 to the rest.
    /// </summary>
    public void ShowTheBaiWhenGameOver()
    {

        // PlayEnd settlement, guarded by isShowCardGO; the four labels are switched on before any
        // text is set.
        if (InitializeCard.instance.isGameOver == TypeGameOver.PlayEnd && isShowCardGO == false)
        {
            isShowCardGO = true;
            TxtScoreAddPlayer0.gameObject.SetActive(true);
            TxtScoreAddPlayer1.gameObject.SetActive(true);
            TxtScoreAddPlayer2.gameObject.SetActive(true);
            TxtScoreAddPlayer3.gameObject.SetActive(true);
            // A human with cards left is a loser. The charge is -15 if exactly 10 cards remain,
            // otherwise -1 per card, plus -5 for each card with Point 12 in suit "s" or "c" and
            // -10 for Point 12 in any other suit. Example: 3 cards with one Point 12 of suit "h"
            // give -3 - 10 = -13.
            if (_playerControl._listCard.Count > 0)
            {
                // Exactly 10 cards is charged a flat 15 rather than 10; any other count is charged
                // one point per card.
                if (_playerControl._listCard.Count == 10)
                {
                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (-15);
                    for (int i = 0; i < _playerControl._listCard.Count; i++)
                    {
                        if (_playerControl._listCard[i].Point == 12)
                        {
                            if (_playerControl._listCard[i].Suit == "s" || _playerControl._listCard[i].Suit == "c")
                            {
                                _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (-5);
                            }
                            else
                            {
                                _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (-10);
                            }
                        }
                    }
                }
                else
                {
                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (-1 * _playerControl._listCard.Count);
                    for (int i = 0; i < _playerControl._listCard.Count; i++)
                    {
                        if (_playerControl._listCard[i].Point == 12)
                        {
                            if (_playerControl._listCard[i].Suit == "s" || _playerControl._listCard[i].Suit == "c")
                            {
                                _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (-5);
                            }
                            else
                            {
                                _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (-10);
                            }
                        }
                    }
                }
                // Zero and negative values get no prefix: -13 prints as "-13" and 0 as "0".
                if (_playerControl.scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer0.text = "+" + _playerControl.scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer0.text = "" + _playerControl.scoreAddInAGame.ToString();
                }
                // Added to the running total and reset so nothing carries into the next hand.
                _playerControl.score = _playerControl.score + _playerControl.scoreAddInAGame;
                _playerControl.scoreAddInAGame = 0;
            }
            else
            {
                // An empty human hand means seat 0 won. Each bot's charge is computed here as a
                // positive amount, moved into the human's scoreAddInAGame and reset on the bot, so
                // the win equals the sum of the losers' charges. Example: bots with 10, 4 and 2
                // cards and no Point 12 give 15 + 4 + 2 = 21.
                if (ListAIController[0]._listCard.Count > 0)
                {
                    // Same counting rule as the loser charge, with the sign reversed so the amount
                    // is a credit.
                    if (ListAIController[0]._listCard.Count == 10)
                    {
                        ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (15);
                        for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                        {
                            if (ListAIController[0]._listCard[i].Point == 12)
                            {
                                if (ListAIController[0]._listCard[i].Suit == "s" || ListAIController[0]._listCard[i].Suit == "c")
                                {
                                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                    else
                    {
                        ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (ListAIController[0]._listCard.Count);
                        for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                        {
                            if (ListAIController[0]._listCard[i].Point == 12)
                            {
                                if (ListAIController[0]._listCard[i].Suit == "s" || ListAIController[0]._listCard[i].Suit == "c")
                                {
                                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                }
                // Seat 1's amount moves to the human and is cleared, so the seat-1 block below
                // starts its own charge from zero.
                _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (ListAIController[0].scoreAddInAGame);
                ListAIController[0].scoreAddInAGame = 0;

                if (ListAIController[1]._listCard.Count > 0)
                {
                    if (ListAIController[1]._listCard.Count == 10)
                    {
                        ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (15);
                        for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                        {
                            if (ListAIController[1]._listCard[i].Point == 12)
                            {
                                if (ListAIController[1]._listCard[i].Suit == "s" || ListAIController[1]._listCard[i].Suit == "c")
                                {
                                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                    else
                    {
                        ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (ListAIController[1]._listCard.Count);
                        for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                        {
                            if (ListAIController[1]._listCard[i].Point == 12)
                            {
                                if (ListAIController[1]._listCard[i].Suit == "s" || ListAIController[1]._listCard[i].Suit == "c")
                                {
                                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                }
                // Seat 2's amount moves to the human and is cleared on the bot.
                _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (ListAIController[1].scoreAddInAGame);
                ListAIController[1].scoreAddInAGame = 0;
                if (ListAIController[2]._listCard.Count > 0)
                {
                    if (ListAIController[2]._listCard.Count == 10)
                    {
                        ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (15);
                        for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                        {
                            if (ListAIController[2]._listCard[i].Point == 12)
                            {
                                if (ListAIController[2]._listCard[i].Suit == "s" || ListAIController[2]._listCard[i].Suit == "c")
                                {
                                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                    else
                    {
                        ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (ListAIController[2]._listCard.Count);
                        for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                        {
                            if (ListAIController[2]._listCard[i].Point == 12)
                            {
                                if (ListAIController[2]._listCard[i].Suit == "s" || ListAIController[2]._listCard[i].Suit == "c")
                                {
                                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                }
                // Seat 3's amount moves to the human and is cleared on the bot.
                _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (ListAIController[2].scoreAddInAGame);
                ListAIController[2].scoreAddInAGame = 0;
                // The human's total now includes all three credits and is applied before the label
                // is written.
                _playerControl.score = _playerControl.score + _playerControl.scoreAddInAGame;
                if (_playerControl.scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer0.text = "+" + _playerControl.scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer0.text = "" + _playerControl.scoreAddInAGame.ToString();
                }
            }
            // Seat 1 (ListAIController[0]) with cards left is charged by the same rule as the
            // human, as a negative amount, and its hand is revealed on PanelBot1. Any credit
            // computed for it earlier was reset to 0, so the charge starts from zero.
            if (ListAIController[0]._listCard.Count > 0)
            {
                if (ListAIController[0]._listCard.Count == 10)
                {
                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (-15);
                    for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                    {
                        if (ListAIController[0]._listCard[i].Point == 12)
                        {
                            if (ListAIController[0]._listCard[i].Suit == "s" || ListAIController[0]._listCard[i].Suit == "c")
                            {
                                ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (-5);
                            }
                            else
                            {
                                ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (-10);
                            }
                        }
                    }
                }
                else
                {
                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (-1 * ListAIController[0]._listCard.Count);
                    for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                    {
                        if (ListAIController[0]._listCard[i].Point == 12)
                        {
                            if (ListAIController[0]._listCard[i].Suit == "s" || ListAIController[0]._listCard[i].Suit == "c")
                            {
                                ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (-5);
                            }
                            else
                            {
                                ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (-10);
                            }
                        }
                    }
                }
                // Label text uses the same sign rule as the human's label.
                if (ListAIController[0].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer1.text = "+" + ListAIController[0].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer1.text = "" + ListAIController[0].scoreAddInAGame.ToString();
                }
                ListAIController[0].score = ListAIController[0].score + ListAIController[0].scoreAddInAGame;
                ListAIController[0].scoreAddInAGame = 0;
                // Bot hands are sorted and then created at their final row positions, centred on
                // the panel with spacing 87.5 * Screen.width / 1280; for example 5 cards at 1280
                // wide sit at -175, -87.5, 0, +87.5 and +175.
                PanelBot1.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[0]._listCard);
                for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot1.transform.position.x
                               + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[0]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot1.transform.position.y, PanelBot1.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[0]._listCard[i].Name;
                    // Scale is set to one before parenting; SetParent keeps world position by
                    // default, so the card stays at the computed row position.
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot1.transform);
                }
            }
            else
            {
                // An empty hand means seat 1 won. It collects the human's, seat 2's and seat 3's
                // charges as positive amounts, in that order, and no panel is shown for it.
                if (_playerControl._listCard.Count > 0)
                {
                    if (_playerControl._listCard.Count == 10)
                    {
                        _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (15);
                        for (int i = 0; i < _playerControl._listCard.Count; i++)
                        {
                            if (_playerControl._listCard[i].Point == 12)
                            {
                                if (_playerControl._listCard[i].Suit == "s" || _playerControl._listCard[i].Suit == "c")
                                {
                                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (5);
                                }
                                else
                                {
                                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                    else
                    {
                        _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (_playerControl._listCard.Count);
                        for (int i = 0; i < _playerControl._listCard.Count; i++)
                        {
                            if (_playerControl._listCard[i].Point == 12)
                            {
                                if (_playerControl._listCard[i].Suit == "s" || _playerControl._listCard[i].Suit == "c")
                                {
                                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (5);
                                }
                                else
                                {
                                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                }
                // The human block above already applied and reset the human's negative charge, so
                // the amount here is recomputed from zero as a credit and moved to seat 1.
                ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (_playerControl.scoreAddInAGame);
                _playerControl.scoreAddInAGame = 0;
                if (ListAIController[1]._listCard.Count > 0)
                {
                    if (ListAIController[1]._listCard.Count == 10)
                    {
                        ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (15);
                        for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                        {
                            if (ListAIController[1]._listCard[i].Point == 12)
                            {
                                if (ListAIController[1]._listCard[i].Suit == "s" || ListAIController[1]._listCard[i].Suit == "c")
                                {
                                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                    else
                    {
                        ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (ListAIController[1]._listCard.Count);
                        for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                        {
                            if (ListAIController[1]._listCard[i].Point == 12)
                            {
                                if (ListAIController[1]._listCard[i].Suit == "s" || ListAIController[1]._listCard[i].Suit == "c")
                                {
                                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                }
                // Seat 2's amount moves to seat 1 and is cleared, so seat 2's own block starts
                // from zero.
                ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (ListAIController[1].scoreAddInAGame);
                ListAIController[1].scoreAddInAGame = 0;
                if (ListAIController[2]._listCard.Count > 0)
                {
                    if (ListAIController[2]._listCard.Count == 10)
                    {
                        ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (15);
                        for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                        {
                            if (ListAIController[2]._listCard[i].Point == 12)
                            {
                                if (ListAIController[2]._listCard[i].Suit == "s" || ListAIController[2]._listCard[i].Suit == "c")
                                {
                                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                    else
                    {
                        ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (ListAIController[2]._listCard.Count);
                        for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                        {
                            if (ListAIController[2]._listCard[i].Point == 12)
                            {
                                if (ListAIController[2]._listCard[i].Suit == "s" || ListAIController[2]._listCard[i].Suit == "c")
                                {
                                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                }
                // Seat 3's amount moves to seat 1 and is cleared on that bot.
                ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (ListAIController[2].scoreAddInAGame);
                ListAIController[2].scoreAddInAGame = 0;

                // Seat 1's total, the sum of the three credits, is applied and then shown on its
                // label.
                ListAIController[0].score = ListAIController[0].score + ListAIController[0].scoreAddInAGame;
                if (ListAIController[0].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer1.text = "+" + ListAIController[0].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer1.text = "" + ListAIController[0].scoreAddInAGame.ToString();
                }
            }
            // Seat 2 (ListAIController[1]) follows the same pattern as seat 1: with cards left it
            // is charged and revealed on PanelBot2.
            if (ListAIController[1]._listCard.Count > 0)
            {
                if (ListAIController[1]._listCard.Count == 10)
                {
                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (-15);
                    for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                    {
                        if (ListAIController[1]._listCard[i].Point == 12)
                        {
                            if (ListAIController[1]._listCard[i].Suit == "s" || ListAIController[1]._listCard[i].Suit == "c")
                            {
                                ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (-5);
                            }
                            else
                            {
                                ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (-10);
                            }
                        }
                    }
                }
                else
                {
                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (-1 * ListAIController[1]._listCard.Count);
                    for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                    {
                        if (ListAIController[1]._listCard[i].Point == 12)
                        {
                            if (ListAIController[1]._listCard[i].Suit == "s" || ListAIController[1]._listCard[i].Suit == "c")
                            {
                                ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (-5);
                            }
                            else
                            {
                                ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (-10);
                            }
                        }
                    }
                }
                if (ListAIController[1].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer2.text = "+" + ListAIController[1].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer2.text = "" + ListAIController[1].scoreAddInAGame.ToString();
                }
                ListAIController[1].score = ListAIController[1].score + ListAIController[1].scoreAddInAGame;
                ListAIController[1].scoreAddInAGame = 0;
                // Revealed on PanelBot2 after its change has been added to its total.
                PanelBot2.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[1]._listCard);
                for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot2.transform.position.x
                               + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[1]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot2.transform.position.y, PanelBot2.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[1]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot2.transform);
                }
            }
            else
            {
                // An empty hand means seat 2 won; it collects the human's, seat 1's and seat 3's
                // charges as positive amounts, in that order.
                if (_playerControl._listCard.Count > 0)
                {
                    if (_playerControl._listCard.Count == 10)
                    {
                        _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (15);
                        for (int i = 0; i < _playerControl._listCard.Count; i++)
                        {
                            if (_playerControl._listCard[i].Point == 12)
                            {
                                if (_playerControl._listCard[i].Suit == "s" || _playerControl._listCard[i].Suit == "c")
                                {
                                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (5);
                                }
                                else
                                {
                                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                    else
                    {
                        _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (_playerControl._listCard.Count);
                        for (int i = 0; i < _playerControl._listCard.Count; i++)
                        {
                            if (_playerControl._listCard[i].Point == 12)
                            {
                                if (_playerControl._listCard[i].Suit == "s" || _playerControl._listCard[i].Suit == "c")
                                {
                                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (5);
                                }
                                else
                                {
                                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                }
                // The human's recomputed credit moves to seat 2 and is cleared on the human.
                ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (_playerControl.scoreAddInAGame);
                _playerControl.scoreAddInAGame = 0;
                if (ListAIController[0]._listCard.Count > 0)
                {
                    if (ListAIController[0]._listCard.Count == 10)
                    {
                        ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (15);
                        for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                        {
                            if (ListAIController[0]._listCard[i].Point == 12)
                            {
                                if (ListAIController[0]._listCard[i].Suit == "s" || ListAIController[0]._listCard[i].Suit == "c")
                                {
                                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                    else
                    {
                        ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (ListAIController[0]._listCard.Count);
                        for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                        {
                            if (ListAIController[0]._listCard[i].Point == 12)
                            {
                                if (ListAIController[0]._listCard[i].Suit == "s" || ListAIController[0]._listCard[i].Suit == "c")
                                {
                                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                }
                // Seat 1's recomputed credit moves to seat 2 and is cleared.
                ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (ListAIController[0].scoreAddInAGame);
                ListAIController[0].scoreAddInAGame = 0;
                if (ListAIController[2]._listCard.Count > 0)
                {
                    if (ListAIController[2]._listCard.Count == 10)
                    {
                        ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (15);
                        for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                        {
                            if (ListAIController[2]._listCard[i].Point == 12)
                            {
                                if (ListAIController[2]._listCard[i].Suit == "s" || ListAIController[2]._listCard[i].Suit == "c")
                                {
                                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                    else
                    {
                        ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (ListAIController[2]._listCard.Count);
                        for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                        {
                            if (ListAIController[2]._listCard[i].Point == 12)
                            {
                                if (ListAIController[2]._listCard[i].Suit == "s" || ListAIController[2]._listCard[i].Suit == "c")
                                {
                                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                }
                // Seat 3's amount moves to seat 2 and is cleared on that bot.
                ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (ListAIController[2].scoreAddInAGame);
                ListAIController[2].scoreAddInAGame = 0;
                // Seat 2's total, the sum of the three credits, is applied and then shown on its
                // label.
                ListAIController[1].score = ListAIController[1].score + ListAIController[1].scoreAddInAGame;
                if (ListAIController[1].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer2.text = "+" + ListAIController[1].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer2.text = "" + ListAIController[1].scoreAddInAGame.ToString();
                }
            }
            // Seat 3 (ListAIController[2]) follows the same pattern: with cards left it is charged
            // and revealed on PanelBot3.
            if (ListAIController[2]._listCard.Count > 0)
            {
                if (ListAIController[2]._listCard.Count == 10)
                {
                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (-15);
                    for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                    {
                        if (ListAIController[2]._listCard[i].Point == 12)
                        {
                            if (ListAIController[2]._listCard[i].Suit == "s" || ListAIController[2]._listCard[i].Suit == "c")
                            {
                                ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (-5);
                            }
                            else
                            {
                                ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (-10);
                            }
                        }
                    }
                }
                else
                {
                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (-1 * ListAIController[2]._listCard.Count);
                    for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                    {
                        if (ListAIController[2]._listCard[i].Point == 12)
                        {
                            if (ListAIController[2]._listCard[i].Suit == "s" || ListAIController[2]._listCard[i].Suit == "c")
                            {
                                ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (-5);
                            }
                            else
                            {
                                ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (-10);
                            }
                        }
                    }
                }
                if (ListAIController[2].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer3.text = "+" + ListAIController[2].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer3.text = "" + ListAIController[2].scoreAddInAGame.ToString();
                }
                ListAIController[2].score = ListAIController[2].score + ListAIController[2].scoreAddInAGame;
                // Revealed on PanelBot3 after its change has been added to its total.
                PanelBot3.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[2]._listCard);
                for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot3.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[2]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot3.transform.position.y, PanelBot3.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[2]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot3.transform);
                }
            }
            else
            {
                // An empty hand means seat 3 won; it collects the human's, seat 1's and seat 2's
                // charges as positive amounts, in that order.
                if (_playerControl._listCard.Count > 0)
                {
                    if (_playerControl._listCard.Count == 10)
                    {
                        _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (15);
                        for (int i = 0; i < _playerControl._listCard.Count; i++)
                        {
                            if (_playerControl._listCard[i].Point == 12)
                            {
                                if (_playerControl._listCard[i].Suit == "s" || _playerControl._listCard[i].Suit == "c")
                                {
                                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (5);
                                }
                                else
                                {
                                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                    else
                    {
                        _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (_playerControl._listCard.Count);
                        for (int i = 0; i < _playerControl._listCard.Count; i++)
                        {
                            if (_playerControl._listCard[i].Point == 12)
                            {
                                if (_playerControl._listCard[i].Suit == "s" || _playerControl._listCard[i].Suit == "c")
                                {
                                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (5);
                                }
                                else
                                {
                                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                }
                // The human's recomputed credit moves to seat 3 and is cleared on the human.
                ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (_playerControl.scoreAddInAGame);
                _playerControl.scoreAddInAGame = 0;
                if (ListAIController[0]._listCard.Count > 0)
                {
                    if (ListAIController[0]._listCard.Count == 10)
                    {
                        ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (15);
                        for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                        {
                            if (ListAIController[0]._listCard[i].Point == 12)
                            {
                                if (ListAIController[0]._listCard[i].Suit == "s" || ListAIController[0]._listCard[i].Suit == "c")
                                {
                                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                    else
                    {
                        ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (ListAIController[0]._listCard.Count);
                        for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                        {
                            if (ListAIController[0]._listCard[i].Point == 12)
                            {
                                if (ListAIController[0]._listCard[i].Suit == "s" || ListAIController[0]._listCard[i].Suit == "c")
                                {
                                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                }
                // Seat 1's recomputed credit moves to seat 3 and is cleared.
                ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (ListAIController[0].scoreAddInAGame);
                ListAIController[0].scoreAddInAGame = 0;
                if (ListAIController[1]._listCard.Count > 0)
                {
                    if (ListAIController[1]._listCard.Count == 10)
                    {
                        ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (15);
                        for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                        {
                            if (ListAIController[1]._listCard[i].Point == 12)
                            {
                                if (ListAIController[1]._listCard[i].Suit == "s" || ListAIController[1]._listCard[i].Suit == "c")
                                {
                                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                    else
                    {
                        ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (ListAIController[1]._listCard.Count);
                        for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                        {
                            if (ListAIController[1]._listCard[i].Point == 12)
                            {
                                if (ListAIController[1]._listCard[i].Suit == "s" || ListAIController[1]._listCard[i].Suit == "c")
                                {
                                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (5);
                                }
                                else
                                {
                                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (10);
                                }
                            }
                        }
                    }
                }
                // Seat 2's recomputed credit moves to seat 3 and is cleared.
                ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (ListAIController[1].scoreAddInAGame);
                ListAIController[1].scoreAddInAGame = 0;
                // Seat 3's total, the sum of the three credits, is applied and then shown on its
                // label.
                ListAIController[2].score = ListAIController[2].score + ListAIController[2].scoreAddInAGame;
                if (ListAIController[2].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer3.text = "+" + ListAIController[2].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer3.text = "" + ListAIController[2].scoreAddInAGame.ToString();
                }
            }

        }
        // ToiTrang settlement. idWin is the first seat whose hand passes CheckToiTrang; it starts
        // at 1, so it stays 1 if no hand passes. The winner gets +60 and each other seat -20, so
        // the changes sum to zero: 60 - 3 * 20 = 0. Every bot's hand is revealed whoever won.
        if (InitializeCard.instance.isGameOver == TypeGameOver.ToiTrang)
        {
            int idWin = 1;
            // Breaks at the first match, so with two passing hands the lower seat is paid here,
            // while checToiTrang sets IndexPlayerGame to the higher one.
            for (int i = 0; i < InitializeCard.instance._listPlayer.Count; i++)
            {
                if (CheckController.instance.CheckToiTrang(InitializeCard.instance._listPlayer[i].ListCardInHand))
                {
                    idWin = i;
                    break;
                }
            }
            // Labels are switched on here because the isShowCardGO block at the top covers only
            // PlayEnd.
            if (isShowCardGO == false)
            {
                isShowCardGO = true;
                TxtScoreAddPlayer0.gameObject.SetActive(true);
                TxtScoreAddPlayer1.gameObject.SetActive(true);
                TxtScoreAddPlayer2.gameObject.SetActive(true);
                TxtScoreAddPlayer3.gameObject.SetActive(true);
            }
            // Seat 0 is the winner: the human gets +60 and each bot -20.
            if (idWin == 0)
            {
                _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (60);
                if (_playerControl.scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer0.text = "+" + _playerControl.scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer0.text = "" + _playerControl.scoreAddInAGame.ToString();
                }
                _playerControl.score = _playerControl.score + _playerControl.scoreAddInAGame;
                _playerControl.scoreAddInAGame = 0;

                // Each loser's -20 is shown without a prefix, added to its total and its pending
                // change reset where this branch resets it.
                ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (-20);
                if (ListAIController[0].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer1.text = "+" + ListAIController[0].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer1.text = "" + ListAIController[0].scoreAddInAGame.ToString();
                }
                ListAIController[0].score = ListAIController[0].score + ListAIController[0].scoreAddInAGame;
                ListAIController[0].scoreAddInAGame = 0;
                // All three bot hands are revealed even though only the human's hand decided the
                // result.
                PanelBot1.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[0]._listCard);
                for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot1.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[0]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot1.transform.position.y, PanelBot1.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[0]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot1.transform);
                }

                ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (-20);
                if (ListAIController[1].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer2.text = "+" + ListAIController[1].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer2.text = "" + ListAIController[1].scoreAddInAGame.ToString();
                }
                ListAIController[1].score = ListAIController[1].score + ListAIController[1].scoreAddInAGame;
                PanelBot2.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[1]._listCard);
                for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot2.transform.position.x
                               + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[1]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot2.transform.position.y, PanelBot2.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[1]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot2.transform);
                }

                ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (-20);
                if (ListAIController[2].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer3.text = "+" + ListAIController[2].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer3.text = "" + ListAIController[2].scoreAddInAGame.ToString();
                }
                ListAIController[2].score = ListAIController[2].score + ListAIController[2].scoreAddInAGame;
                PanelBot3.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[2]._listCard);
                for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot3.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[2]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot3.transform.position.y, PanelBot3.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[2]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot3.transform);
                }
            }
            // Seat 1 is the winner: ListAIController[0] gets +60, the human and the other two bots
            // -20 each.
            if (idWin == 1)
            {
                _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (-20);
                if (_playerControl.scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer0.text = "+" + _playerControl.scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer0.text = "" + _playerControl.scoreAddInAGame.ToString();
                }
                _playerControl.score = _playerControl.score + _playerControl.scoreAddInAGame;
                _playerControl.scoreAddInAGame = 0;

                // The winning bot's +60 is shown with a "+" prefix.
                ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (60);
                if (ListAIController[0].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer1.text = "+" + ListAIController[0].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer1.text = "" + ListAIController[0].scoreAddInAGame.ToString();
                }
                ListAIController[0].score = ListAIController[0].score + ListAIController[0].scoreAddInAGame;
                ListAIController[0].scoreAddInAGame = 0;

                PanelBot1.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[0]._listCard);
                for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot1.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[0]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot1.transform.position.y, PanelBot1.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[0]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot1.transform);
                }

                ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (-20);
                if (ListAIController[1].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer2.text = "+" + ListAIController[1].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer2.text = "" + ListAIController[1].scoreAddInAGame.ToString();
                }
                ListAIController[1].score = ListAIController[1].score + ListAIController[1].scoreAddInAGame;
                PanelBot2.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[1]._listCard);
                for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot2.transform.position.x
                               + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[1]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot2.transform.position.y, PanelBot2.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[1]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot2.transform);
                }

                ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (-20);
                if (ListAIController[2].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer3.text = "+" + ListAIController[2].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer3.text = "" + ListAIController[2].scoreAddInAGame.ToString();
                }
                ListAIController[2].score = ListAIController[2].score + ListAIController[2].scoreAddInAGame;
                PanelBot3.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[2]._listCard);
                for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot3.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[2]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot3.transform.position.y, PanelBot3.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[2]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot3.transform);
                }
            }

            // Seat 2 is the winner: ListAIController[1] gets +60, every other seat -20.
            if (idWin == 2)
            {
                _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (-20);
                if (_playerControl.scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer0.text = "+" + _playerControl.scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer0.text = "" + _playerControl.scoreAddInAGame.ToString();
                }
                _playerControl.score = _playerControl.score + _playerControl.scoreAddInAGame;
                _playerControl.scoreAddInAGame = 0;

                ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (-20);
                if (ListAIController[0].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer1.text = "+" + ListAIController[0].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer1.text = "" + ListAIController[0].scoreAddInAGame.ToString();
                }
                ListAIController[0].score = ListAIController[0].score + ListAIController[0].scoreAddInAGame;
                ListAIController[0].scoreAddInAGame = 0;

                PanelBot1.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[0]._listCard);
                for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot1.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[0]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot1.transform.position.y, PanelBot1.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[0]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot1.transform);
                }

                // The winning bot's +60 is shown with a "+" prefix.
                ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (60);
                if (ListAIController[1].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer2.text = "+" + ListAIController[1].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer2.text = "" + ListAIController[1].scoreAddInAGame.ToString();
                }
                ListAIController[1].score = ListAIController[1].score + ListAIController[1].scoreAddInAGame;
                PanelBot2.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[1]._listCard);
                for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot2.transform.position.x
                               + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[1]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot2.transform.position.y, PanelBot2.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[1]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot2.transform);
                }

                ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (-20);
                if (ListAIController[2].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer3.text = "+" + ListAIController[2].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer3.text = "" + ListAIController[2].scoreAddInAGame.ToString();
                }
                ListAIController[2].score = ListAIController[2].score + ListAIController[2].scoreAddInAGame;
                PanelBot3.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[2]._listCard);
                for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot3.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[2]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot3.transform.position.y, PanelBot3.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[2]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot3.transform);
                }
            }

            // Seat 3 is the winner: ListAIController[2] gets +60, every other seat -20.
            if (idWin == 3)
            {
                _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (-20);
                if (_playerControl.scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer0.text = "+" + _playerControl.scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer0.text = "" + _playerControl.scoreAddInAGame.ToString();
                }
                _playerControl.score = _playerControl.score + _playerControl.scoreAddInAGame;
                _playerControl.scoreAddInAGame = 0;

                ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (-20);
                if (ListAIController[0].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer1.text = "+" + ListAIController[0].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer1.text = "" + ListAIController[0].scoreAddInAGame.ToString();
                }
                ListAIController[0].score = ListAIController[0].score + ListAIController[0].scoreAddInAGame;
                ListAIController[0].scoreAddInAGame = 0;

                PanelBot1.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[0]._listCard);
                for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot1.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[0]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot1.transform.position.y, PanelBot1.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[0]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot1.transform);
                }

                ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (-20);
                if (ListAIController[1].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer2.text = "+" + ListAIController[1].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer2.text = "" + ListAIController[1].scoreAddInAGame.ToString();
                }
                ListAIController[1].score = ListAIController[1].score + ListAIController[1].scoreAddInAGame;
                PanelBot2.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[1]._listCard);
                for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot2.transform.position.x
                               + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[1]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot2.transform.position.y, PanelBot2.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[1]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot2.transform);
                }

                // The winning bot's +60 is shown with a "+" prefix.
                ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (60);
                if (ListAIController[2].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer3.text = "+" + ListAIController[2].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer3.text = "" + ListAIController[2].scoreAddInAGame.ToString();
                }
                ListAIController[2].score = ListAIController[2].score + ListAIController[2].scoreAddInAGame;
                PanelBot3.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[2]._listCard);
                for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot3.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[2]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot3.transform.position.y, PanelBot3.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[2]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot3.transform);
                }
            }
        }

        // Sam settlement uses idPlayerSam as the winner: +60 to that seat and -20 to each other
        // seat, with all bot hands revealed. A value outside 0 to 3 matches no branch, so the
        // labels are switched on but no score changes.
        if (InitializeCard.instance.isGameOver == TypeGameOver.Sam)
        {
            if (isShowCardGO == false)
            {
                isShowCardGO = true;
                TxtScoreAddPlayer0.gameObject.SetActive(true);
                TxtScoreAddPlayer1.gameObject.SetActive(true);
                TxtScoreAddPlayer2.gameObject.SetActive(true);
                TxtScoreAddPlayer3.gameObject.SetActive(true);
            }
            // Seat 0 wins Sam: the human gets +60 and each bot -20.
            if (idPlayerSam == 0)
            {
                _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (60);
                if (_playerControl.scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer0.text = "+" + _playerControl.scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer0.text = "" + _playerControl.scoreAddInAGame.ToString();
                }
                _playerControl.score = _playerControl.score + _playerControl.scoreAddInAGame;
                _playerControl.scoreAddInAGame = 0;

                ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (-20);
                if (ListAIController[0].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer1.text = "+" + ListAIController[0].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer1.text = "" + ListAIController[0].scoreAddInAGame.ToString();
                }
                ListAIController[0].score = ListAIController[0].score + ListAIController[0].scoreAddInAGame;
                ListAIController[0].scoreAddInAGame = 0;
                PanelBot1.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[0]._listCard);
                for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot1.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[0]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot1.transform.position.y, PanelBot1.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[0]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot1.transform);
                }

                ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (-20);
                if (ListAIController[1].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer2.text = "+" + ListAIController[1].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer2.text = "" + ListAIController[1].scoreAddInAGame.ToString();
                }
                ListAIController[1].score = ListAIController[1].score + ListAIController[1].scoreAddInAGame;
                PanelBot2.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[1]._listCard);
                for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot2.transform.position.x
                               + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[1]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot2.transform.position.y, PanelBot2.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[1]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot2.transform);
                }

                ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (-20);
                if (ListAIController[2].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer3.text = "+" + ListAIController[2].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer3.text = "" + ListAIController[2].scoreAddInAGame.ToString();
                }
                ListAIController[2].score = ListAIController[2].score + ListAIController[2].scoreAddInAGame;
                PanelBot3.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[2]._listCard);
                for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot3.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[2]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot3.transform.position.y, PanelBot3.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[2]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot3.transform);
                }
            }
            // Seat 1 wins Sam: ListAIController[0] gets +60 and every other seat -20.
            if (idPlayerSam == 1)
            {
                _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (-20);
                if (_playerControl.scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer0.text = "+" + _playerControl.scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer0.text = "" + _playerControl.scoreAddInAGame.ToString();
                }
                _playerControl.score = _playerControl.score + _playerControl.scoreAddInAGame;
                _playerControl.scoreAddInAGame = 0;

                // The winning bot's +60 is shown with a "+" prefix.
                ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (60);
                if (ListAIController[0].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer1.text = "+" + ListAIController[0].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer1.text = "" + ListAIController[0].scoreAddInAGame.ToString();
                }
                ListAIController[0].score = ListAIController[0].score + ListAIController[0].scoreAddInAGame;
                ListAIController[0].scoreAddInAGame = 0;
                PanelBot1.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[0]._listCard);
                for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot1.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[0]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot1.transform.position.y, PanelBot1.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[0]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot1.transform);
                }

                ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (-20);
                if (ListAIController[1].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer2.text = "+" + ListAIController[1].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer2.text = "" + ListAIController[1].scoreAddInAGame.ToString();
                }
                ListAIController[1].score = ListAIController[1].score + ListAIController[1].scoreAddInAGame;
                PanelBot2.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[1]._listCard);
                for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot2.transform.position.x
                               + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[1]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot2.transform.position.y, PanelBot2.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[1]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot2.transform);
                }

                ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (-20);
                if (ListAIController[2].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer3.text = "+" + ListAIController[2].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer3.text = "" + ListAIController[2].scoreAddInAGame.ToString();
                }
                ListAIController[2].score = ListAIController[2].score + ListAIController[2].scoreAddInAGame;
                PanelBot3.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[2]._listCard);
                for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot3.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[2]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot3.transform.position.y, PanelBot3.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[2]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot3.transform);
                }
            }

            // Seat 2 wins Sam: ListAIController[1] gets +60 and every other seat -20.
            if (idPlayerSam == 2)
            {
                _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (-20);
                if (_playerControl.scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer0.text = "+" + _playerControl.scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer0.text = "" + _playerControl.scoreAddInAGame.ToString();
                }
                _playerControl.score = _playerControl.score + _playerControl.scoreAddInAGame;
                _playerControl.scoreAddInAGame = 0;

                ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (-20);
                if (ListAIController[0].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer1.text = "+" + ListAIController[0].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer1.text = "" + ListAIController[0].scoreAddInAGame.ToString();
                }
                ListAIController[0].score = ListAIController[0].score + ListAIController[0].scoreAddInAGame;
                ListAIController[0].scoreAddInAGame = 0;

                PanelBot1.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[0]._listCard);
                for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot1.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[0]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot1.transform.position.y, PanelBot1.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[0]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot1.transform);
                }

                // The winning bot's +60 is shown with a "+" prefix.
                ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (60);
                if (ListAIController[1].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer2.text = "+" + ListAIController[1].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer2.text = "" + ListAIController[1].scoreAddInAGame.ToString();
                }
                ListAIController[1].score = ListAIController[1].score + ListAIController[1].scoreAddInAGame;
                PanelBot2.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[1]._listCard);
                for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot2.transform.position.x
                               + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[1]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot2.transform.position.y, PanelBot2.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[1]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot2.transform);
                }

                ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (-20);
                if (ListAIController[2].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer3.text = "+" + ListAIController[2].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer3.text = "" + ListAIController[2].scoreAddInAGame.ToString();
                }
                ListAIController[2].score = ListAIController[2].score + ListAIController[2].scoreAddInAGame;
                PanelBot3.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[2]._listCard);
                for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot3.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[2]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot3.transform.position.y, PanelBot3.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[2]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot3.transform);
                }
            }

            // Seat 3 wins Sam: ListAIController[2] gets +60 and every other seat -20.
            if (idPlayerSam == 3)
            {
                _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (-20);
                if (_playerControl.scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer0.text = "+" + _playerControl.scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer0.text = "" + _playerControl.scoreAddInAGame.ToString();
                }
                _playerControl.score = _playerControl.score + _playerControl.scoreAddInAGame;
                _playerControl.scoreAddInAGame = 0;

                ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (-20);
                if (ListAIController[0].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer1.text = "+" + ListAIController[0].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer1.text = "" + ListAIController[0].scoreAddInAGame.ToString();
                }
                ListAIController[0].score = ListAIController[0].score + ListAIController[0].scoreAddInAGame;
                ListAIController[0].scoreAddInAGame = 0;

                PanelBot1.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[0]._listCard);
                for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot1.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[0]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot1.transform.position.y, PanelBot1.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[0]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot1.transform);
                }

                ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (-20);
                if (ListAIController[1].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer2.text = "+" + ListAIController[1].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer2.text = "" + ListAIController[1].scoreAddInAGame.ToString();
                }
                ListAIController[1].score = ListAIController[1].score + ListAIController[1].scoreAddInAGame;
                PanelBot2.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[1]._listCard);
                for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot2.transform.position.x
                               + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[1]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot2.transform.position.y, PanelBot2.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[1]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot2.transform);
                }

                // The winning bot's +60 is shown with a "+" prefix.
                ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (60);
                if (ListAIController[2].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer3.text = "+" + ListAIController[2].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer3.text = "" + ListAIController[2].scoreAddInAGame.ToString();
                }
                ListAIController[2].score = ListAIController[2].score + ListAIController[2].scoreAddInAGame;
                PanelBot3.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[2]._listCard);
                for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot3.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[2]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot3.transform.position.y, PanelBot3.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[2]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot3.transform);
                }
            }
        }

        // ChatSam settlement: idPlayerChatSam gets +20, and every other seat gets -60 if it is
        // idPlayerSam and +5 otherwise. Example: idPlayerChatSam 0 and idPlayerSam 2 give the
        // human +20, seat 1 +5, seat 2 -60 and seat 3 +5.
        if (InitializeCard.instance.isGameOver == TypeGameOver.ChatSam)
        {
            if (isShowCardGO == false)
            {
                isShowCardGO = true;
                TxtScoreAddPlayer0.gameObject.SetActive(true);
                TxtScoreAddPlayer1.gameObject.SetActive(true);
                TxtScoreAddPlayer2.gameObject.SetActive(true);
                TxtScoreAddPlayer3.gameObject.SetActive(true);
            }
            // Seat 0 is idPlayerChatSam, so the human takes +20 and each bot is tested against
            // idPlayerSam.
            if (idPlayerChatSam == 0)
            {
                _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (20);
                if (_playerControl.scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer0.text = "+" + _playerControl.scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer0.text = "" + _playerControl.scoreAddInAGame.ToString();
                }
                _playerControl.score = _playerControl.score + _playerControl.scoreAddInAGame;
                _playerControl.scoreAddInAGame = 0;
                // Seat 1 is charged -60 only when idPlayerSam is 1; otherwise it gets +5.
                if (idPlayerSam == 1)
                {
                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (-60);
                }
                else
                {
                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (5);
                }
                if (ListAIController[0].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer1.text = "+" + ListAIController[0].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer1.text = "" + ListAIController[0].scoreAddInAGame.ToString();
                }
                ListAIController[0].score = ListAIController[0].score + ListAIController[0].scoreAddInAGame;
                ListAIController[0].scoreAddInAGame = 0;
                PanelBot1.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[0]._listCard);
                for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot1.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[0]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot1.transform.position.y, PanelBot1.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[0]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot1.transform);
                }
                // Seat 2 is charged -60 only when idPlayerSam is 2; otherwise it gets +5.
                if (idPlayerSam == 2)
                {
                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (-60);
                }
                else
                {
                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (5);
                }
                if (ListAIController[1].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer2.text = "+" + ListAIController[1].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer2.text = "" + ListAIController[1].scoreAddInAGame.ToString();
                }
                ListAIController[1].score = ListAIController[1].score + ListAIController[1].scoreAddInAGame;
                PanelBot2.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[1]._listCard);
                for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot2.transform.position.x
                               + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[1]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot2.transform.position.y, PanelBot2.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[1]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot2.transform);
                }
                // Seat 3 is charged -60 only when idPlayerSam is 3; otherwise it gets +5.
                if (idPlayerSam == 3)
                {
                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (-60);

                }
                else
                {
                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (5);
                }
                if (ListAIController[2].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer3.text = "+" + ListAIController[2].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer3.text = "" + ListAIController[2].scoreAddInAGame.ToString();
                }
                ListAIController[2].score = ListAIController[2].score + ListAIController[2].scoreAddInAGame;
                PanelBot3.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[2]._listCard);
                for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot3.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[2]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot3.transform.position.y, PanelBot3.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[2]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot3.transform);
                }
            }
            // Seat 1 is idPlayerChatSam: the human is charged -60 when idPlayerSam is 0 and gets
            // +5 otherwise, seat 1 takes +20, and seats 2 and 3 are tested against idPlayerSam.
            if (idPlayerChatSam == 1)
            {
                if (idPlayerSam == 0)
                {
                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (-60);
                }
                else
                {
                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (5);
                }
                if (_playerControl.scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer0.text = "+" + _playerControl.scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer0.text = "" + _playerControl.scoreAddInAGame.ToString();
                }
                _playerControl.score = _playerControl.score + _playerControl.scoreAddInAGame;
                _playerControl.scoreAddInAGame = 0;

                // The seat that is idPlayerChatSam gets +20 regardless of idPlayerSam.
                ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (20);
                if (ListAIController[0].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer1.text = "+" + ListAIController[0].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer1.text = "" + ListAIController[0].scoreAddInAGame.ToString();
                }
                ListAIController[0].score = ListAIController[0].score + ListAIController[0].scoreAddInAGame;
                ListAIController[0].scoreAddInAGame = 0;

                PanelBot1.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[0]._listCard);
                for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot1.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[0]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot1.transform.position.y, PanelBot1.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[0]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot1.transform);
                }
                if (idPlayerSam == 2)
                {
                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (-60);
                }
                else
                {
                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (5);
                }
                if (ListAIController[1].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer2.text = "+" + ListAIController[1].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer2.text = "" + ListAIController[1].scoreAddInAGame.ToString();
                }
                ListAIController[1].score = ListAIController[1].score + ListAIController[1].scoreAddInAGame;
                PanelBot2.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[1]._listCard);
                for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot2.transform.position.x
                               + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[1]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot2.transform.position.y, PanelBot2.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[1]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot2.transform);
                }
                if (idPlayerSam == 3)
                {
                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (-60);

                }
                else
                {
                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (5);
                }
                if (ListAIController[2].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer3.text = "+" + ListAIController[2].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer3.text = "" + ListAIController[2].scoreAddInAGame.ToString();
                }
                ListAIController[2].score = ListAIController[2].score + ListAIController[2].scoreAddInAGame;
                PanelBot3.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[2]._listCard);
                for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot3.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[2]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot3.transform.position.y, PanelBot3.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[2]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot3.transform);
                }
            }

            // Seat 2 is idPlayerChatSam: seat 2 takes +20, and the human, seat 1 and seat 3 are
            // each charged -60 if they are idPlayerSam or given +5 otherwise.
            if (idPlayerChatSam == 2)
            {
                if (idPlayerSam == 0)
                {
                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (-60);
                }
                else
                {
                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (5);
                }
                if (_playerControl.scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer0.text = "+" + _playerControl.scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer0.text = "" + _playerControl.scoreAddInAGame.ToString();
                }
                _playerControl.score = _playerControl.score + _playerControl.scoreAddInAGame;
                _playerControl.scoreAddInAGame = 0;
                if (idPlayerSam == 1)
                {
                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (-60);
                }
                else
                {
                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (5);
                }
                if (ListAIController[0].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer1.text = "+" + ListAIController[0].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer1.text = "" + ListAIController[0].scoreAddInAGame.ToString();
                }
                ListAIController[0].score = ListAIController[0].score + ListAIController[0].scoreAddInAGame;
                ListAIController[0].scoreAddInAGame = 0;

                PanelBot1.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[0]._listCard);
                for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot1.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[0]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot1.transform.position.y, PanelBot1.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[0]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot1.transform);
                }

                // The seat that is idPlayerChatSam gets +20 regardless of idPlayerSam.
                ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (20);
                if (ListAIController[1].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer2.text = "+" + ListAIController[1].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer2.text = "" + ListAIController[1].scoreAddInAGame.ToString();
                }
                ListAIController[1].score = ListAIController[1].score + ListAIController[1].scoreAddInAGame;
                PanelBot2.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[1]._listCard);
                for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot2.transform.position.x
                               + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[1]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot2.transform.position.y, PanelBot2.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[1]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot2.transform);
                }
                if (idPlayerSam == 3)
                {
                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (-60);

                }
                else
                {
                    ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (5);
                }
                if (ListAIController[2].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer3.text = "+" + ListAIController[2].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer3.text = "" + ListAIController[2].scoreAddInAGame.ToString();
                }
                ListAIController[2].score = ListAIController[2].score + ListAIController[2].scoreAddInAGame;
                PanelBot3.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[2]._listCard);
                for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot3.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[2]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot3.transform.position.y, PanelBot3.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[2]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot3.transform);
                }
            }
            // Seat 3 is idPlayerChatSam: seat 3 takes +20, and the human, seat 1 and seat 2 are
            // each charged -60 if they are idPlayerSam or given +5 otherwise.
            if (idPlayerChatSam == 3)
            {
                if (idPlayerSam == 0)
                {
                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (-60);
                }
                else
                {
                    _playerControl.scoreAddInAGame = _playerControl.scoreAddInAGame + (5);
                }
                if (_playerControl.scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer0.text = "+" + _playerControl.scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer0.text = "" + _playerControl.scoreAddInAGame.ToString();
                }
                _playerControl.score = _playerControl.score + _playerControl.scoreAddInAGame;
                _playerControl.scoreAddInAGame = 0;

                if (idPlayerSam == 1)
                {
                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (-60);
                }
                else
                {
                    ListAIController[0].scoreAddInAGame = ListAIController[0].scoreAddInAGame + (5);
                }
                if (ListAIController[0].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer1.text = "+" + ListAIController[0].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer1.text = "" + ListAIController[0].scoreAddInAGame.ToString();
                }
                ListAIController[0].score = ListAIController[0].score + ListAIController[0].scoreAddInAGame;
                ListAIController[0].scoreAddInAGame = 0;

                PanelBot1.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[0]._listCard);
                for (int i = 0; i < ListAIController[0]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot1.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[0]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot1.transform.position.y, PanelBot1.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[0]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot1.transform);
                }

                if (idPlayerSam == 2)
                {
                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (-60);
                }
                else
                {
                    ListAIController[1].scoreAddInAGame = ListAIController[1].scoreAddInAGame + (5);
                }
                if (ListAIController[1].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer2.text = "+" + ListAIController[1].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer2.text = "" + ListAIController[1].scoreAddInAGame.ToString();
                }
                ListAIController[1].score = ListAIController[1].score + ListAIController[1].scoreAddInAGame;
                PanelBot2.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[1]._listCard);
                for (int i = 0; i < ListAIController[1]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot2.transform.position.x
                               + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[1]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot2.transform.position.y, PanelBot2.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[1]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot2.transform);
                }

                // The seat that is idPlayerChatSam gets +20 regardless of idPlayerSam.
                ListAIController[2].scoreAddInAGame = ListAIController[2].scoreAddInAGame + (20);
                if (ListAIController[2].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer3.text = "+" + ListAIController[2].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer3.text = "" + ListAIController[2].scoreAddInAGame.ToString();
                }
                ListAIController[2].score = ListAIController[2].score + ListAIController[2].scoreAddInAGame;
                PanelBot3.SetActive(true);
                InitializeCard.instance.SortCard(ListAIController[2]._listCard);
                for (int i = 0; i < ListAIController[2]._listCard.Count; i++)
                {
                    GameObject card = Instantiate(CardShowGO, new Vector3(PanelBot3.transform.position.x
                                + i * 87.5f * (Screen.width / 1280f) - ((ListAIController[2]._listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2),
                    PanelBot3.transform.position.y, PanelBot3.transform.position.z), Quaternion.identity);
                    card.name = ListAIController[2]._listCard[i].Name;
                    card.transform.localScale = Vector3.one;
                    card.transform.SetParent(PanelBot3.transform);
                }
            }
        }


    }
    /// <summary>
    /// Applies score changes that built up in scoreAddInAGame during the turn, only while
    /// isChatInTurn is set. Each seat with a nonzero amount has it added to score, shown for 2
    /// seconds on its label and cleared; seats at zero are skipped, so their labels are not shown.
    /// The score panel is then lowered for about 5 seconds and the flag cleared.
    /// </summary>
    public void ShowScoreInturn()
    {
        if (isChatInTurn)
        {
            // Zero means nothing happened to this seat during the turn, so its score and label are
            // left alone.
            if (_playerControl.scoreAddInAGame != 0)
            {
                _playerControl.score = _playerControl.score + _playerControl.scoreAddInAGame;
                if (_playerControl.scoreAddInAGame > 0)
                {
                    // Positive amounts get "+ " with a space, unlike the end-of-hand labels, which
                    // use "+" alone; negative amounts print with their own minus sign.
                    TxtScoreAddPlayer0.text = "+ " + _playerControl.scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer0.text = _playerControl.scoreAddInAGame.ToString();
                }
                // The label is switched off again by showTextScore after 2 seconds, so each turn's
                // change shows only briefly.
                StartCoroutine(showTextScore(TxtScoreAddPlayer0.gameObject));
                _playerControl.scoreAddInAGame = 0;
            }
            if (ListAIController[0].scoreAddInAGame != 0)
            {
                ListAIController[0].score = ListAIController[0].score + ListAIController[0].scoreAddInAGame;
                if (ListAIController[0].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer1.text = "+ " + ListAIController[0].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer1.text = ListAIController[0].scoreAddInAGame.ToString();
                }
                StartCoroutine(showTextScore(TxtScoreAddPlayer1.gameObject));
                ListAIController[0].scoreAddInAGame = 0;
            }
            if (ListAIController[1].scoreAddInAGame != 0)
            {
                ListAIController[1].score = ListAIController[1].score + ListAIController[1].scoreAddInAGame;
                if (ListAIController[1].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer2.text = "+ " + ListAIController[1].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer2.text = ListAIController[1].scoreAddInAGame.ToString();
                }
                StartCoroutine(showTextScore(TxtScoreAddPlayer2.gameObject));
                ListAIController[1].scoreAddInAGame = 0;
            }
            if (ListAIController[2].scoreAddInAGame != 0)
            {
                ListAIController[2].score = ListAIController[2].score + ListAIController[2].scoreAddInAGame;
                if (ListAIController[2].scoreAddInAGame > 0)
                {
                    TxtScoreAddPlayer3.text = "+ " + ListAIController[2].scoreAddInAGame.ToString();
                }
                else
                {
                    TxtScoreAddPlayer3.text = ListAIController[2].scoreAddInAGame.ToString();
                }
                StartCoroutine(showTextScore(TxtScoreAddPlayer3.gameObject));
                ListAIController[2].scoreAddInAGame = 0;
            }
            // Shows the panel so the updated totals can be read, then clears the flag so the next
            // NewTurn does nothing unless it is set again.
            StartCoroutine(_ShowPanelScore());
            isChatInTurn = false;
        }
    }
    /// <summary>
    /// Shows a label for 2 seconds and then hides it. If two runs overlap on the same label, the
    /// first one to finish hides it before the second run's 2 seconds are up.
    /// </summary>
    IEnumerator showTextScore(GameObject obj)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(2f);
        obj.SetActive(false);
    }
}
