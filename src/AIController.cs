/*
 * Runs one computer-controlled seat of a card game. Each frame, Update reads the shared
 * InitializeCard.instance.isGameOver state. Once GameController.instance.IndexPlayerGame names
 * this seat and GameController.instance.timeNext has passed, it copies the last listPlayInTurn
 * entry into indexTurn, lastCard and IndexPlayedLast, then starts PlayEnter or PlayEnterSam. Those
 * coroutines take a set from CheckList, CheckList(true) or CheckListForSam, then either play it
 * through PlayCard, TurnNext and RemoveListCardTolist or pass through TurnNext and a pass call.
 * The choosers build on CheckController and InitializeCard suggestions and move chat score between
 * seats, while Update hides hand images, shows Bao1 and records the winner.
 */
using Facebook.Unity;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One component per computer seat. The scene must assign every GameObject field used below.
/// ListImageCardShow needs at least three entries, because Update indexes Length - 1, - 2 and - 3
/// once one card is left. Other instances of this class reach this one through
/// GameController.instance.ListAIController and change its scoreAddInAGame directly when they block
/// a set it played.
/// </summary>
public class AIController : MonoBehaviour
{
    /// <summary>
    /// The seat's hand. A move replaces this reference with the list returned by
    /// RemoveListCardTolist. Its Count drives the win check, the hidden images and the Bao1 marker
    /// in Update, and the three- and five-card thresholds used by the CheckList methods.
    /// </summary>
    public List<OfflineBaseCard> _listCard;
    /// <summary>
    /// Only LevelBot is read here. CheckList handles TypeBot.Defense, Attack and Normal. For any
    /// other level, both its lead and follow branches reach the final return null, so a seat
    /// choosing through CheckList passes.
    /// </summary>
    public AIControl _aiControl;
    /// <summary>
    /// This seat's number in the shared turn data. It is compared with IndexPlayerGame to know
    /// whose turn it is and with idPlayerSam to pick the chooser, and it is written into indexWin
    /// and idPlayerChatSam. The score switches map seat numbers as 0 to _playerControl and 1, 2, 3
    /// to ListAIController[0], [1], [2].
    /// </summary>
    public int _IndexPlayer;
    /// <summary>
    /// Zero means this seat leads. Update sets it to 0 when listPlayInTurn is empty and otherwise
    /// to the last entry's Index plus 1. After an entry with Index 2 it becomes 3, so CheckList
    /// follows lastCard instead of leading. It goes into every TurnNext call from this seat.
    /// </summary>
    public int indexTurn;
    /// <summary>
    /// Update sets this true whenever IndexPlayerGame equals _IndexPlayer and clears it once it has
    /// handled this seat's turn. The re-arm runs after the turn code in the same frame, so the seat
    /// keeps re-entering the turn code every frame until timeNext passes and a move starts.
    /// </summary>
    public bool isPlayAble;
    public float score;
    /// <summary>
    /// Chat score gained or lost during the current game. A block found by a chooser adds chat (20
    /// or 40) to the blocking seat. The same amount is subtracted from the seat whose
    /// listPlayInTurn entry holds the blocked list.
    /// </summary>
    public float scoreAddInAGame;
    /// <summary>
    /// Turn status. None and Played let the choosers look for a set to follow, and DontPlay makes
    /// their follow branches return null and shows isPassGO. GO is set once the hand is empty, and
    /// at PlayEnd while cards remain. PlayEnter's pass paths pick PassTurnPlayWithDonPlay instead
    /// of PassTurnPlay when it already holds DontPlay.
    /// </summary>
    public StatusPlayer isPlayed;
    /// <summary>
    /// The set on the table, taken by reference from the last listPlayInTurn entry. The chat loops
    /// compare entries with == on this list, so only the same List instance matches, not an equal
    /// copy. A pass hands it back to TurnNext unchanged.
    /// </summary>
    List<OfflineBaseCard> lastCard;
    /// <summary>
    /// Seat that the last listPlayInTurn entry records as owner of the table set. A pass hands it
    /// back to TurnNext as it is, while a play passes _IndexPlayer in its place.
    /// </summary>
    public int IndexPlayedLast;
    /// <summary>
    /// Latch that lets Update write indexWin only on the first frame the hand is empty. Without it
    /// the write, and in PlaySam the switch to Sam, would repeat every frame the block runs.
    /// </summary>
    bool saveWin;
    /// <summary>
    /// PlayBegin shows this during the last two seconds before timeNext, and Update hides it in the
    /// frame the move coroutine starts.
    /// </summary>
    public GameObject isPlayingGO;
    /// <summary>
    /// Set each frame in the PlaySam and PlayContinue states to match isPlayed == DontPlay, and
    /// hidden at PlayEnd.
    /// </summary>
    public GameObject isPassGO;
    /// <summary>
    /// Hidden when the hand reaches zero cards and at PlayEnd. Nothing in this class activates it
    /// again.
    /// </summary>
    public GameObject bgCardGO;
    /// <summary>
    /// Marker that isShowBao1HideandShow shows when one card is left and hideBao1 hides five
    /// seconds later. Update also hides it when a move starts and at PlayEnd.
    /// </summary>
    public GameObject Bao1;
    /// <summary>
    /// Set true in the PlayContinue state once the hand is down to one card. PlayEnter reads this
    /// flag on ListAIController[0] to [2] and on _playerControl, and if any is set the seat chooses
    /// with CheckList(true). Nothing in this class clears it.
    /// </summary>
    public bool isBao1;
    /// <summary>
    /// Limits the Bao1 activation to the first _ShowBao1 call. It is set on that first show and
    /// never cleared here, so later calls only schedule hides.
    /// </summary>
    public bool isShowBao1;
    /// <summary>
    /// Hand images hidden from the end as the hand shrinks. Three cards hide the last image, two
    /// hide the last two, and one hides the last three. This class only hides them and never
    /// reactivates them.
    /// </summary>
    public GameObject[] ListImageCardShow;
    public bool isAddedScore;
    public string nameBoss;
    public bool isSamActive;
    /// <summary>
    /// Plan for the PlaySam lead, computed once in Start by CheckController.CheckAbleSam from the
    /// hand at that moment and read by CheckListForSam. Nothing in this class recomputes it as
    /// cards leave the hand.
    /// </summary>
    TypeSamAI typesamAI;
    /// <summary>
    /// Reads _listCard, so the hand must already be filled when Start runs. If it is filled later,
    /// typesamAI describes the earlier contents.
    /// </summary>
    private void Start()
    {
        typesamAI = CheckController.instance.CheckAbleSam(_listCard);
    }
    /// <summary>
    /// Per-frame state machine keyed on InitializeCard.instance.isGameOver. Only PlaySam,
    /// PlayContinue and PlayEnd have bodies; Default, ToiTrang, BaoSam, ChatSam and Sam leave the
    /// seat idle. The checks are separate ifs, not else-ifs, so a state written earlier in the
    /// frame is seen by the checks below it. For example, the switch to Sam at the PlaySam win
    /// check is seen by the later checks in the same frame.
    /// </summary>
    private void Update()
    {
        if (InitializeCard.instance.isGameOver == TypeGameOver.Default)
        {

        }
        if (InitializeCard.instance.isGameOver == TypeGameOver.ToiTrang)
        {

        }
        if (InitializeCard.instance.isGameOver == TypeGameOver.BaoSam)
        {

        }

        // PlaySam state: moves are made by PlayEnterSam, and emptying the hand switches the game
        // to TypeGameOver.Sam.
        if (InitializeCard.instance.isGameOver == TypeGameOver.PlaySam)
        {
            if (isPlayAble)
            {
                // A seat with no cards left still has to hand the turn on once timeNext passes, or
                // IndexPlayerGame would stay on it. It is marked GO, gives no cards and clears
                // isPlayAble so the hand-over happens once per turn.
                if (this._listCard.Count == 0)
                {
                    if (Time.time > GameController.instance.timeNext)
                    {
                        this.isPlayed = StatusPlayer.GO;
                        isPlayAble = false;
                        // No set has been played this round, so there is no table set to keep.
                        // indexTurn returns to 0 and TurnHuongXai is called instead of a pass.
                        if (GameController.instance.listPlayInTurn.Count == 0)
                        {
                            this.indexTurn = 0;
                            GameController.instance.TurnHuongXai();
                        }
                        else
                        {
                            // Same derivation as before a normal move: the last entry supplies the
                            // next Index, the table set and its owner. TurnNext receives these
                            // with false, and PassTurnPlay is called after it.
                            this.indexTurn = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].Index + 1;
                            lastCard = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].ListCard;
                            IndexPlayedLast = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].IndexPlayedLast;
                            GameController.instance.TurnNext(indexTurn, _IndexPlayer, lastCard, false, IndexPlayedLast);
                            GameController.instance.PassTurnPlay();
                        }
                    }
                }
                else
                {
                    // isPlayAble is cleared even when timeNext has not passed yet. The re-arm
                    // further down sets it again this frame while the seat still holds the turn,
                    // so this branch runs again next frame until the time check succeeds.
                    PlayBegin();
                    isPlayAble = false;
                    // The move waits for timeNext. indexTurn, lastCard and IndexPlayedLast must be
                    // refreshed before the coroutine starts, because the choosers and the pass
                    // calls read them.
                    if (Time.time > GameController.instance.timeNext)
                    {
                        if (GameController.instance.listPlayInTurn.Count == 0)
                        {
                            // With nothing played yet the seat leads. lastCard and IndexPlayedLast
                            // keep their previous values, and those are what a pass from the lead
                            // hands to TurnNext.
                            this.indexTurn = 0;
                        }
                        else
                        {
                            this.indexTurn = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].Index + 1;
                            lastCard = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].ListCard;
                            IndexPlayedLast = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].IndexPlayedLast;
                        }
                        // StartCoroutine runs PlayEnterSam up to its first yield before returning.
                        // The set is therefore already played or passed, and TurnNext already
                        // called, when the markers are hidden and the re-arm check below runs.
                        StartCoroutine(PlayEnterSam());
                        isPlayingGO.SetActive(false);
                        Bao1.SetActive(false);
                    }
                }
            }
            // Re-arms the turn flag whenever the shared turn index names this seat. If TurnNext
            // has moved the turn to another seat in this frame, the flag stays false.
            if (_IndexPlayer == GameController.instance.IndexPlayerGame)
            {
                isPlayAble = true;
            }


            if (isPlayed == StatusPlayer.DontPlay)
            {
                isPassGO.SetActive(true);
            }
            else
            {
                isPassGO.SetActive(false);
            }

            // Hand empty: the seat is marked GO, its card back is hidden, and the saveWin latch
            // records it once as InitializeCard.instance.indexWin. Switching isGameOver to Sam
            // means later frames skip this PlaySam block.
            if (this._listCard.Count == 0)
            {
                this.isPlayed = StatusPlayer.GO;
                bgCardGO.SetActive(false);
                if (saveWin == false)
                {
                    if (isPlayed == StatusPlayer.GO)
                    {
                        this.saveWin = true;
                        InitializeCard.instance.indexWin = this._IndexPlayer;
                        InitializeCard.instance.isGameOver = TypeGameOver.Sam;
                    }
                }
            }

            // Hides hand images from the end of ListImageCardShow according to the cards left.
            // With four images and two cards, indices 3 and 2 are hidden. Zero cards and counts
            // above four change nothing here.
            switch (this._listCard.Count)
            {
                case 4:
                    break;
                case 3:
                    this.ListImageCardShow[ListImageCardShow.Length - 1].SetActive(false);
                    break;
                case 2:
                    this.ListImageCardShow[ListImageCardShow.Length - 2].SetActive(false);
                    this.ListImageCardShow[ListImageCardShow.Length - 1].SetActive(false);
                    break;
                case 1:
                    this.ListImageCardShow[ListImageCardShow.Length - 3].SetActive(false);
                    this.ListImageCardShow[ListImageCardShow.Length - 2].SetActive(false);
                    this.ListImageCardShow[ListImageCardShow.Length - 1].SetActive(false);
                    // With one card left, Bao1 is shown through _ShowBao1 unless the state is
                    // PlayEnd. This PlaySam branch does not set isBao1, so it does not move other
                    // seats to CheckList(true).
                    if (InitializeCard.instance.isGameOver == TypeGameOver.PlayEnd)
                    {
                        Bao1.SetActive(false);
                    }
                    else
                    {
                        this._ShowBao1();
                    }
                    break;
                default:
                    break;
            }
        }

        if (InitializeCard.instance.isGameOver == TypeGameOver.ChatSam)
        {
        }
        if (InitializeCard.instance.isGameOver == TypeGameOver.Sam)
        {

        }
        // PlayContinue state: the same turn flow as PlaySam, with these differences. Moves go
        // through PlayEnter, the empty-hand pass uses PassTurnPlayWithDonPlay, winning records
        // indexWin without changing isGameOver, and one card left also sets isBao1.
        if (InitializeCard.instance.isGameOver == TypeGameOver.PlayContinue)
        {
            if (isPlayAble)
            {
                if (this._listCard.Count == 0)
                {
                    if (Time.time > GameController.instance.timeNext)
                    {
                        isPlayed = StatusPlayer.GO;
                        isPlayAble = false;
                        if (GameController.instance.listPlayInTurn.Count == 0)
                        {
                            this.indexTurn = 0;
                            GameController.instance.TurnHuongXai();
                        }
                        else
                        {
                            this.indexTurn = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].Index + 1;
                            lastCard = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].ListCard;
                            IndexPlayedLast = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].IndexPlayedLast;
                            GameController.instance.TurnNext(indexTurn, _IndexPlayer, lastCard, false, IndexPlayedLast);
                            GameController.instance.PassTurnPlayWithDonPlay();
                        }
                    }
                }
                else
                {
                    PlayBegin();
                    isPlayAble = false;
                    if (Time.time > GameController.instance.timeNext)
                    {
                        if (GameController.instance.listPlayInTurn.Count == 0)
                        {
                            this.indexTurn = 0;
                        }
                        else
                        {
                            this.indexTurn = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].Index + 1;
                            lastCard = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].ListCard;
                            IndexPlayedLast = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].IndexPlayedLast;
                        }
                        // PlayEnter also runs synchronously up to its first yield, so it has made
                        // its isBao1-based choice and played or passed before the markers are
                        // hidden.
                        StartCoroutine(PlayEnter());
                        isPlayingGO.SetActive(false);
                        Bao1.SetActive(false);
                    }
                }
            }
            if (_IndexPlayer == GameController.instance.IndexPlayerGame)
            {
                isPlayAble = true;
            }


            if (isPlayed == StatusPlayer.DontPlay)
            {
                isPassGO.SetActive(true);
            }
            else
            {
                isPassGO.SetActive(false);
            }

            if (this._listCard.Count == 0)
            {
                this.isPlayed = StatusPlayer.GO;
                bgCardGO.SetActive(false);
                if (saveWin == false)
                {
                    if (isPlayed == StatusPlayer.GO)
                    {
                        this.saveWin = true;
                        // Unlike the PlaySam branch, only indexWin is recorded and isGameOver
                        // stays PlayContinue. This block keeps running for the empty seat, which
                        // hands its later turns on through the empty-hand branch above.
                        InitializeCard.instance.indexWin = this._IndexPlayer;
                    }
                }
            }

            switch (this._listCard.Count)
            {
                case 4:
                    break;
                case 3:
                    this.ListImageCardShow[ListImageCardShow.Length - 1].SetActive(false);
                    break;
                case 2:
                    this.ListImageCardShow[ListImageCardShow.Length - 2].SetActive(false);
                    this.ListImageCardShow[ListImageCardShow.Length - 1].SetActive(false);
                    break;
                case 1:
                    this.ListImageCardShow[ListImageCardShow.Length - 3].SetActive(false);
                    this.ListImageCardShow[ListImageCardShow.Length - 2].SetActive(false);
                    this.ListImageCardShow[ListImageCardShow.Length - 1].SetActive(false);
                    if (InitializeCard.instance.isGameOver == TypeGameOver.PlayEnd)
                    {
                        Bao1.SetActive(false);
                    }
                    else
                    {
                        this._ShowBao1();
                        // Setting isBao1 makes PlayEnter on every computer seat choose with
                        // CheckList(true) from then on, since each checks all seats' flags.
                        isBao1 = true;
                    }
                    break;
                default:
                    break;
            }
        }
        // PlayEnd: seats with cards left are marked GO, and the pass, card-back and Bao1 visuals
        // are hidden every frame. No move is started in this state.
        if (InitializeCard.instance.isGameOver == TypeGameOver.PlayEnd)
        {
            if (this._listCard.Count > 0)
            {
                isPlayed = StatusPlayer.GO;
            }

            isPassGO.SetActive(false);
            bgCardGO.SetActive(false);
            Bao1.SetActive(false);
        }
    }

    /// <summary>
    /// Starts a new coroutine on each call. Update calls it every frame while one card is left, so
    /// hides are scheduled repeatedly while isShowBao1 limits the show to the first call.
    /// </summary>
    public void _ShowBao1()
    {
        StartCoroutine(isShowBao1HideandShow());
    }

    /// <summary>
    /// Waits for the next frame, then activates Bao1 only if it has not been shown before. In every
    /// case it schedules hideBao1.
    /// </summary>
    IEnumerator isShowBao1HideandShow()
    {
        yield return new WaitForSeconds(0f);
        if (!isShowBao1)
        {
            isShowBao1 = true;
            this.Bao1.SetActive(true);
        }
        StartCoroutine(hideBao1());
    }
    /// <summary>
    /// Hides Bao1 five seconds after being scheduled. The first _ShowBao1 call schedules one, so
    /// the marker goes away about five seconds after it first appears, even while one card remains.
    /// </summary>
    IEnumerator hideBao1()
    {
        yield return new WaitForSeconds(5f);
        this.Bao1.SetActive(false);
    }
    /// <summary>
    /// Shows isPlayingGO once Time.time is within two seconds of timeNext. With timeNext at 30 it
    /// shows at 28.0 but not at 27.9. It never hides the marker; Update does that when the move
    /// starts.
    /// </summary>
    public void PlayBegin()
    {
        if (Time.time >= GameController.instance.timeNext - 2f)
        {
            isPlayingGO.SetActive(true);
        }
        else
        {

        }
    }
    /// <summary>
    /// Makes this bot's move in normal play. A chosen set is played only if CheckCardInEventID
    /// rates it other than EventID.Normal; anything else, including null or empty, becomes a pass.
    /// </summary>
    IEnumerator PlayEnter()
    {
        // The chooser depends on whether any seat holds isBao1, and this seat's own flag counts
        // too. The fixed indices require ListAIController to have at least three entries.
        List<OfflineBaseCard> listCardAiPlay = new List<OfflineBaseCard>();
        if (GameController.instance.ListAIController[0].isBao1 || GameController.instance.ListAIController[1].isBao1 || GameController.instance.ListAIController[2].isBao1 || GameController.instance._playerControl.isBao1)
        {
            listCardAiPlay = this.CheckList(true);
        }
        else
        {
            listCardAiPlay = this.CheckList();
        }
        if (listCardAiPlay != null)
        {
            if (listCardAiPlay.Count != 0)
            {
                if (CheckController.instance.CheckCardInEventID(listCardAiPlay) != EventID.Normal)
                {

                    // A play is applied in this order: PlayCard gets the set, TurnNext receives it
                    // with true and this seat as owner, then the cards leave the hand. isPlayed
                    // becomes Played, which keeps the seat able to follow later in the round.
                    if (InitializeCard.instance.isGameOver == TypeGameOver.PlayContinue)
                    {
                        GameController.instance.PlayCard(listCardAiPlay, this._IndexPlayer);
                        GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, listCardAiPlay, true, this._IndexPlayer);

                        // The hand becomes the list returned by RemoveListCardTolist. Update reads
                        // its new Count on later frames for the images, Bao1 and the win check.
                        _listCard = InitializeCard.instance.RemoveListCardTolist(_listCard, listCardAiPlay);
                        this.isPlayed = StatusPlayer.Played;
                        listCardAiPlay = new List<OfflineBaseCard>();
                        yield return new WaitForSeconds(0f);
                    }

                    // PlaySam handling inside PlayEnter. The seat named by idPlayerSam plays
                    // normally. Any other seat that plays a set also records itself in
                    // idPlayerChatSam and switches the state to ChatSam, which Update leaves idle.
                    if (InitializeCard.instance.isGameOver == TypeGameOver.PlaySam)
                    {
                        if (GameController.instance.idPlayerSam == _IndexPlayer)
                        {
                            GameController.instance.PlayCard(listCardAiPlay, this._IndexPlayer);
                            GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, listCardAiPlay, true, this._IndexPlayer);

                            _listCard = InitializeCard.instance.RemoveListCardTolist(_listCard, listCardAiPlay);
                            this.isPlayed = StatusPlayer.Played;
                            listCardAiPlay = new List<OfflineBaseCard>();
                            yield return new WaitForSeconds(0f);
                        }
                        else
                        {
                            GameController.instance.PlayCard(listCardAiPlay, this._IndexPlayer);
                            GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, listCardAiPlay, true, this._IndexPlayer);
                            _listCard = InitializeCard.instance.RemoveListCardTolist(_listCard, listCardAiPlay);
                            this.isPlayed = StatusPlayer.Played;

                            GameController.instance.idPlayerChatSam = _IndexPlayer;
                            InitializeCard.instance.isGameOver = TypeGameOver.ChatSam;
                            yield return new WaitForSeconds(0f);
                        }
                    }
                }
                else
                {
                    // Pass paths: TurnNext gets false with the unchanged table set and owner. A
                    // seat already at DontPlay uses PassTurnPlayWithDonPlay, others PassTurnPlay.
                    // isPlayed ends at DontPlay either way, so while it stays there the choosers
                    // return null on following turns.
                    if (this.isPlayed == StatusPlayer.DontPlay)
                    {
                        GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, this.lastCard, false, IndexPlayedLast);
                        GameController.instance.PassTurnPlayWithDonPlay();
                        this.isPlayed = StatusPlayer.DontPlay;
                        yield return new WaitForSeconds(0f);

                    }
                    else
                    {
                        GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, this.lastCard, false, IndexPlayedLast);
                        GameController.instance.PassTurnPlay();
                        this.isPlayed = StatusPlayer.DontPlay;
                        yield return new WaitForSeconds(0f);
                    }
                }
            }
            else
            {
                if (this.isPlayed == StatusPlayer.DontPlay)
                {
                    GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, this.lastCard, false, IndexPlayedLast);
                    GameController.instance.PassTurnPlayWithDonPlay();
                    this.isPlayed = StatusPlayer.DontPlay;
                    yield return new WaitForSeconds(0f);
                }
                else
                {
                    GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, this.lastCard, false, IndexPlayedLast);
                    GameController.instance.PassTurnPlay();
                    this.isPlayed = StatusPlayer.DontPlay;
                    yield return new WaitForSeconds(0f);
                }
            }
        }
        else
        {
            // A null choice ends here as a pass. The choosers return null when this is not the
            // current seat, the seat has passed, no rule picked a set, or no block was found for a
            // blockable table set.
            if (this.isPlayed == StatusPlayer.DontPlay)
            {
                GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, this.lastCard, false, IndexPlayedLast);
                GameController.instance.PassTurnPlayWithDonPlay();
                this.isPlayed = StatusPlayer.DontPlay;
                yield return new WaitForSeconds(0f);
            }
            else
            {

                GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, this.lastCard, false, IndexPlayedLast);
                GameController.instance.PassTurnPlay();
                this.isPlayed = StatusPlayer.DontPlay;
                yield return new WaitForSeconds(0f);
            }
        }
    }

    /// <summary>
    /// Move coroutine for the PlaySam state. The seat named by idPlayerSam chooses with
    /// CheckListForSam, other seats with CheckList. Playing uses the same gate and order as
    /// PlayEnter, but every pass here goes through PassTurnPlay whatever isPlayed held.
    /// </summary>
    IEnumerator PlayEnterSam()
    {
        List<OfflineBaseCard> listCardAiPlay = new List<OfflineBaseCard>();
        if (_IndexPlayer == GameController.instance.idPlayerSam)
        {
            listCardAiPlay = this.CheckListForSam();
        }
        else
        {
            listCardAiPlay = this.CheckList();
        }

        if (listCardAiPlay != null)
        {
            if (listCardAiPlay.Count != 0)
            {
                // A set is played only when CheckCardInEventID rates it other than EventID.Normal.
                // A null or empty choice, or a Normal rating, becomes a pass.
                if (CheckController.instance.CheckCardInEventID(listCardAiPlay) != EventID.Normal)
                {

                    if (InitializeCard.instance.isGameOver == TypeGameOver.PlayContinue)
                    {
                        GameController.instance.PlayCard(listCardAiPlay, this._IndexPlayer);
                        GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, listCardAiPlay, true, this._IndexPlayer);

                        _listCard = InitializeCard.instance.RemoveListCardTolist(_listCard, listCardAiPlay);
                        this.isPlayed = StatusPlayer.Played;
                        listCardAiPlay = new List<OfflineBaseCard>();
                        yield return new WaitForSeconds(0f);
                    }

                    // Update starts this coroutine only from the PlaySam state. A seat other than
                    // idPlayerSam that gets a set through here records itself in idPlayerChatSam
                    // and switches the game to ChatSam.
                    if (InitializeCard.instance.isGameOver == TypeGameOver.PlaySam)
                    {
                        if (GameController.instance.idPlayerSam == _IndexPlayer)
                        {
                            GameController.instance.PlayCard(listCardAiPlay, this._IndexPlayer);
                            GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, listCardAiPlay, true, this._IndexPlayer);

                            _listCard = InitializeCard.instance.RemoveListCardTolist(_listCard, listCardAiPlay);
                            this.isPlayed = StatusPlayer.Played;
                            listCardAiPlay = new List<OfflineBaseCard>();
                            yield return new WaitForSeconds(0f);
                        }
                        else
                        {
                            GameController.instance.PlayCard(listCardAiPlay, this._IndexPlayer);
                            GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, listCardAiPlay, true, this._IndexPlayer);
                            _listCard = InitializeCard.instance.RemoveListCardTolist(_listCard, listCardAiPlay);
                            this.isPlayed = StatusPlayer.Played;

                            GameController.instance.idPlayerChatSam = _IndexPlayer;
                            InitializeCard.instance.isGameOver = TypeGameOver.ChatSam;
                            yield return new WaitForSeconds(0f);
                        }
                    }
                }
                else
                {
                    /*he không đánh thì lại bỏ lượt*/

                    GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, this.lastCard, false, IndexPlayedLast);
                    // The pass keeps the table set and its owner for the next seat and marks this
                    // seat DontPlay. CheckList then returns null for it on following turns while
                    // that status stays.
                    GameController.instance.PassTurnPlay();
                    this.isPlayed = StatusPlayer.DontPlay;
                    yield return new WaitForSeconds(0f);
                }
            }
            else
            {
                /*he không đánh thì lại bỏ lượt*/
                GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, this.lastCard, false, IndexPlayedLast);
                GameController.instance.PassTurnPlay();
                this.isPlayed = StatusPlayer.DontPlay;
                yield return new WaitForSeconds(0f);
            }
        }
        else
        {
            /*he không đánh thì lại bỏ lượt*/

            GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, this.lastCard, false, IndexPlayedLast);
            GameController.instance.PassTurnPlay();
            this.isPlayed = StatusPlayer.DontPlay;
            yield return new WaitForSeconds(0f);
        }
    }

    /// <summary>
    /// Chooses this seat's set when no Bao1 rule applies, and returns null unless IndexPlayerGame
    /// names this seat. With indexTurn 0 it leads by bot level from the CheckController first-turn
    /// suggestions; otherwise it follows lastCard while isPlayed is None or Played. Each Suggest
    /// call is repeated for every test and again for the return, so the result relies on them
    /// answering alike for the same hand.
    /// </summary>
    public List<OfflineBaseCard> CheckList()
    {
        if (_IndexPlayer == GameController.instance.IndexPlayerGame)
        {

            // Leading: indexTurn is 0, which Update sets when listPlayInTurn is empty.
            if (this.indexTurn == 0)
            {
                // Defense leads a Type1 set if its first card is at most 8, or if the hand is down
                // to 5 cards. Otherwise it tries Type2, then Type4, then Type3, skipping Point 12
                // sets while the hand is larger than 5, and leads the Type1 set when none is left.
                if (_aiControl.LevelBot == TypeBot.Defense)
                {
                    // The Defense tests read [0].Point from the Type1 suggestion, so a non-null
                    // suggestion must hold at least one card.
                    if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                    {
                        // Example: a Type1 set starting at Point 6 is led at once. One starting at
                        // Point 10 is led only with five cards or fewer; with seven cards the
                        // Type2 chain below is tried.
                        if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard)[0].Point <= 8)
                        {
                            return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                        }
                        else
                        {
                            if (_listCard.Count <= 5)
                            {
                                return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                            }
                            else
                            {
                                // Type2 is led unless its first card has Point 12 while more than
                                // five cards remain. With six cards and a Point 12 Type2, it moves
                                // on to Type4 under the same test.
                                if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard) != null)
                                {
                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard)[0].Point != 12)
                                    {
                                        return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                    }
                                    else
                                    {
                                        if (_listCard.Count <= 5)
                                        {
                                            return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                        }
                                        else
                                        {
                                            if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard) != null)
                                            {
                                                if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard)[0].Point != 12)
                                                {
                                                    return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                                                }
                                                else
                                                {
                                                    if (_listCard.Count <= 5)
                                                    {
                                                        return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                                                    }
                                                    else
                                                    {
                                                        // Last choice in this chain: Type3 if suggested,
                                                        // otherwise the Type1 set passed over at the start.
                                                        // A Defense seat with a Type1 suggestion therefore
                                                        // ends on one of the suggested sets rather than
                                                        // null.
                                                        if (CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard) != null)
                                                        {
                                                            return CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard);
                                                        }
                                                        else
                                                        {
                                                            return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard) != null)
                                                {
                                                    return CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard);
                                                }
                                                else
                                                {
                                                    return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // No Type2 suggestion: Type4 is led unless it starts at Point
                                    // 12 with more than five cards, in which case Type3 is led, or
                                    // Type1 if there is no Type3.
                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard) != null)
                                    {
                                        if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard)[0].Point == 12)
                                        {
                                            if (_listCard.Count <= 5)
                                            {
                                                return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                                            }
                                            else
                                            {
                                                if (CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard) != null)
                                                {
                                                    return CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard);
                                                }
                                                else
                                                {
                                                    return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                                        }
                                    }
                                    else
                                    {
                                        if (CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard) != null)
                                        {
                                            return CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard);
                                        }
                                        else
                                        {
                                            return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // No Type1 suggestion: the same Type2, Type4, Type3 order and Point 12
                        // tests apply. With nothing left the result is null, which PlayEnter turns
                        // into a pass.
                        if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard) != null)
                        {
                            if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard)[0].Point != 12)
                            {
                                return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                            }
                            else
                            {
                                if (_listCard.Count <= 5)
                                {
                                    return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                }
                                else
                                {
                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard) != null)
                                    {
                                        if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard)[0].Point != 12)
                                        {
                                            return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                                        }
                                        else
                                        {
                                            if (_listCard.Count <= 5)
                                            {
                                                return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                                            }
                                            else
                                            {
                                                if (CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard) != null)
                                                {
                                                    return CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard);
                                                }
                                                else
                                                {
                                                    return null;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard) != null)
                                        {
                                            return CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard);
                                        }
                                        else
                                        {
                                            return null;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard) != null)
                            {
                                if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard)[0].Point == 12)
                                {
                                    if (_listCard.Count <= 5)
                                    {
                                        return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                                    }
                                    else
                                    {
                                        if (CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard) != null)
                                        {
                                            return CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard);
                                        }
                                        else
                                        {
                                            return null;
                                        }
                                    }
                                }
                                else
                                {
                                    return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                                }
                            }
                            else
                            {
                                if (CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard) != null)
                                {
                                    return CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard);
                                }
                                else
                                {
                                    return null;
                                }
                            }
                        }
                    }
                }
                else if (_aiControl.LevelBot == TypeBot.Attack)
                {
                    // Attack lead: Type1 is led when it starts at Point 7 or less or three cards
                    // or fewer remain. Otherwise Type3 comes first, then Type4 under the Point 12
                    // and five-card test, then Type2, then Type1. Example: with eight cards and
                    // Type1 starting at 9, 9 > 7 and 8 > 3, so Type3 is led if CheckController
                    // suggests one.
                    if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                    {
                        if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard)[0].Point <= 7)
                        {
                            return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                        }
                        else
                        {
                            if (_listCard.Count <= 3)
                            {
                                return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                            }
                            else
                            {
                                if (CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard) != null)
                                {
                                    return CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard);
                                }
                                else
                                {
                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard) != null)
                                    {
                                        if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard)[0].Point != 12)
                                        {
                                            return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                                        }
                                        else
                                        {
                                            if (_listCard.Count <= 5)
                                            {
                                                return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                                            }
                                            else
                                            {
                                                if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard) != null)
                                                {
                                                    // Type2 uses a lower bar than Type4. A Type2
                                                    // starting at 9 is led with any hand size, while one
                                                    // starting at 10 or higher is led only with five
                                                    // cards or fewer. Otherwise Type1 is led.
                                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard)[0].Point < 10)
                                                    {
                                                        return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                                    }
                                                    else
                                                    {
                                                        if (_listCard.Count <= 5)
                                                        {
                                                            return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                                        }
                                                        else
                                                        {

                                                            if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                                                            {
                                                                return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                                            }
                                                            else
                                                            {
                                                                return null;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                                                    {
                                                        return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                                    }
                                                    else
                                                    {
                                                        return null;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard) != null)
                                        {
                                            if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard)[0].Point < 10)
                                            {
                                                return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                            }
                                            else
                                            {
                                                if (_listCard.Count <= 5)
                                                {
                                                    return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                                }
                                                else
                                                {

                                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                                                    {
                                                        return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                                    }
                                                    else
                                                    {
                                                        return null;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                                            {
                                                return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                            }
                                            else
                                            {
                                                return null;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // No Type1 suggestion: the Attack order starts at Type3, and every path
                        // ends on another Type1 call that returns null if it still finds nothing.
                        if (CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard) != null)
                        {
                            return CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard);
                        }
                        else
                        {
                            if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard) != null)
                            {
                                if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard)[0].Point != 12)
                                {
                                    return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                                }
                                else
                                {
                                    if (_listCard.Count <= 5)
                                    {
                                        return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                                    }
                                    else
                                    {
                                        if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard) != null)
                                        {
                                            if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard)[0].Point < 10)
                                            {
                                                return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                            }
                                            else
                                            {
                                                if (_listCard.Count <= 5)
                                                {
                                                    return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                                }
                                                else
                                                {
                                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                                                    {
                                                        return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                                    }
                                                    else
                                                    {
                                                        return null;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                                            {
                                                return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                            }
                                            else
                                            {
                                                return null;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard) != null)
                                {
                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard)[0].Point < 10)
                                    {
                                        return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                    }
                                    else
                                    {
                                        if (_listCard.Count <= 5)
                                        {
                                            return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                        }
                                        else
                                        {
                                            if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                                            {
                                                return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                            }
                                            else
                                            {
                                                return null;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                                    {
                                        return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                    }
                                    else
                                    {
                                        return null;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (_aiControl.LevelBot == TypeBot.Normal)
                {
                    // Normal lead: Type1 is led unless it starts at Point 12 with more than five
                    // cards. After that Type3, Type4 and Type2 are tried under the same tests as
                    // the Attack level, with Type1 as the last choice. Example: six cards and a
                    // Type1 starting at 12 skip to Type3.
                    if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                    {
                        if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard)[0].Point != 12)
                        {
                            return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                        }
                        else
                        {
                            if (_listCard.Count <= 5)
                            {
                                return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                            }
                            else
                            {
                                if (CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard) != null)
                                {
                                    return CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard);
                                }
                                else
                                {
                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard) != null)
                                    {
                                        if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard)[0].Point != 12)
                                        {
                                            return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                                        }
                                        else
                                        {
                                            if (_listCard.Count <= 5)
                                            {
                                                return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                                            }
                                            else
                                            {
                                                if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard) != null)
                                                {
                                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard)[0].Point < 10)
                                                    {
                                                        return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                                    }
                                                    else
                                                    {
                                                        if (_listCard.Count <= 5)
                                                        {
                                                            return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                                        }
                                                        else
                                                        {

                                                            if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                                                            {
                                                                return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                                            }
                                                            else
                                                            {
                                                                return null;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                                                    {
                                                        return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                                    }
                                                    else
                                                    {
                                                        return null;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard) != null)
                                        {
                                            if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard)[0].Point < 10)
                                            {
                                                return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                            }
                                            else
                                            {
                                                if (_listCard.Count <= 5)
                                                {
                                                    return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                                }
                                                else
                                                {

                                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                                                    {
                                                        return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                                    }
                                                    else
                                                    {
                                                        return null;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                                            {
                                                return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                            }
                                            else
                                            {
                                                return null;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // No Type1 suggestion: the Normal order from Type3 onward matches the
                        // Attack branch, including its Point 12, below-10 and five-card tests.
                        if (CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard) != null)
                        {
                            return CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard);
                        }
                        else
                        {
                            if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard) != null)
                            {
                                if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard)[0].Point != 12)
                                {
                                    return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                                }
                                else
                                {
                                    if (_listCard.Count <= 5)
                                    {
                                        return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                                    }
                                    else
                                    {
                                        if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard) != null)
                                        {
                                            if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard)[0].Point < 10)
                                            {
                                                return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                            }
                                            else
                                            {
                                                if (_listCard.Count <= 5)
                                                {
                                                    return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                                }
                                                else
                                                {
                                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                                                    {
                                                        return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                                    }
                                                    else
                                                    {
                                                        return null;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                                            {
                                                return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                            }
                                            else
                                            {
                                                return null;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard) != null)
                                {
                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard)[0].Point < 10)
                                    {
                                        return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                    }
                                    else
                                    {
                                        if (_listCard.Count <= 5)
                                        {
                                            return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                        }
                                        else
                                        {
                                            if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                                            {
                                                return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                            }
                                            else
                                            {
                                                return null;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard) != null)
                                    {
                                        return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                                    }
                                    else
                                    {
                                        return null;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Following. None is the state before the seat has played this round. It counts as
                // still able to play, the same as Played.
                if (this.isPlayed == StatusPlayer.Played || this.isPlayed == StatusPlayer.None)
                {
                    // Defense follow: against a set that CheckAbleBlockListCard accepts, the seat
                    // only tries to block. If CheckBlockCard finds nothing, control falls to the
                    // final return null and the seat passes, even if SuggestListCard could beat
                    // the set. Other sets are answered through SuggestListCard according to the
                    // size of lastCard.
                    if (_aiControl.LevelBot == TypeBot.Defense)
                    {
                        if (CheckController.instance.CheckAbleBlockListCard(lastCard))
                        {
                            // CheckBlockCard is called again on each use. The block returned at
                            // the end is the result of a fresh call.
                            if (CheckController.instance.CheckBlockCard(_listCard, lastCard) != null && CheckController.instance.CheckBlockCard(_listCard, lastCard).Count != 0)
                            {
                                // isChatInTurn and the score changes below happen while choosing,
                                // before PlayEnter or PlayEnterSam applies its EventID check to
                                // the returned set.
                                GameController.instance.isChatInTurn = true;
                                int chat = 0;
                                // chat is 20 when the table set starts with Point 12, whatever its
                                // suit, and 40 for any other blockable set. Example: blocking a
                                // set that starts at Point 5 adds 40 here and takes 40 from the
                                // seat that played it.
                                if (lastCard[0].Point == 12)
                                {
                                    if (lastCard[0].Suit == "s" || lastCard[0].Suit == "c")
                                    {
                                        chat = 20;
                                    }
                                    else
                                    {
                                        chat = 20;
                                    }
                                }
                                else
                                {
                                    chat = 40;
                                }

                                // The gain is added before the loser is searched for, so it stands
                                // even when no entry matches.
                                scoreAddInAGame += chat;
                                // Looks for the player of the table set: entries with IsPlay, a
                                // blockable ListCard that is the very same list instance as
                                // lastCard, and an IDPlayer other than this seat. Each match loses
                                // chat, mapped by IDPlayer as 0 to _playerControl and 1 to 3 to
                                // ListAIController[0] to [2]. Other IDs change nothing.
                                for (int i = 0; i < GameController.instance.listPlayInTurn.Count; i++)
                                {
                                    if (GameController.instance.listPlayInTurn[i].IsPlay)
                                    {
                                        if (CheckController.instance.CheckAbleBlockListCard(GameController.instance.listPlayInTurn[i].ListCard) && GameController.instance.listPlayInTurn[i].ListCard == lastCard)
                                        {
                                            if (GameController.instance.listPlayInTurn[i].IDPlayer != _IndexPlayer)
                                            {
                                                switch (GameController.instance.listPlayInTurn[i].IDPlayer)
                                                {
                                                    case 0:
                                                        GameController.instance._playerControl.scoreAddInAGame -= chat;
                                                        break;
                                                    case 1:
                                                        GameController.instance.ListAIController[0].scoreAddInAGame -= chat;
                                                        break;
                                                    case 2:
                                                        GameController.instance.ListAIController[1].scoreAddInAGame -= chat;
                                                        break;
                                                    case 3:
                                                        GameController.instance.ListAIController[2].scoreAddInAGame -= chat;
                                                        break;
                                                    default:
                                                        break;
                                                }

                                            }
                                        }
                                    }
                                }
                                return CheckController.instance.CheckBlockCard(_listCard, lastCard);
                            }

                        }
                        else
                        {
                            if (lastCard.Count == 1)
                            {
                                // Single on the table: when CheckNumbleSingleCard is at least
                                // NumbleCardPig, the seat answers with SuggestListCard(..., false)
                                // and holds back if that answer starts at Point 12. Otherwise the
                                // default SuggestListCard answer is used with no Point 12 test.
                                // These Count tests assume SuggestListCard returns a list rather
                                // than null.
                                if (CheckController.instance.CheckNumbleSingleCard(_listCard) >= CheckController.instance.NumbleCardPig(_listCard))
                                {
                                    if (CheckController.instance.SuggestListCard(_listCard, lastCard, false).Count != 0)
                                    {
                                        if (CheckController.instance.SuggestListCard(_listCard, lastCard, false)[0].Point != 12)
                                        {
                                            return CheckController.instance.SuggestListCard(_listCard, lastCard, false);
                                        }
                                        else
                                        {
                                            return null;
                                        }
                                    }
                                    else
                                    {
                                        return null;
                                    }
                                }
                                else
                                {
                                    if (CheckController.instance.SuggestListCard(_listCard, lastCard).Count != 0)
                                    {
                                        return CheckController.instance.SuggestListCard(_listCard, lastCard);
                                    }

                                    else
                                    {
                                        return null;
                                    }
                                }
                            }
                            else if (lastCard.Count == 2)
                            {
                                // Pairs, and triples below, use the same comparison, but both
                                // sides call SuggestListCard without the false argument. The
                                // comparison only decides whether a Point 12 answer is refused.
                                if (CheckController.instance.CheckNumbleSingleCard(_listCard) >= CheckController.instance.NumbleCardPig(_listCard))
                                {
                                    if (CheckController.instance.SuggestListCard(_listCard, lastCard).Count != 0)
                                    {
                                        if (CheckController.instance.SuggestListCard(_listCard, lastCard)[0].Point != 12)
                                        {
                                            return CheckController.instance.SuggestListCard(_listCard, lastCard);
                                        }
                                        else
                                        {
                                            return null;
                                        }
                                    }
                                    else
                                    {
                                        return null;
                                    }
                                }
                                else
                                {
                                    if (CheckController.instance.SuggestListCard(_listCard, lastCard).Count != 0)
                                    {
                                        return CheckController.instance.SuggestListCard(_listCard, lastCard);
                                    }
                                    else
                                    {
                                        return null;
                                    }
                                }
                            }
                            else if (lastCard.Count == 3)
                            {
                                if (CheckController.instance.CheckNumbleSingleCard(_listCard) >= CheckController.instance.NumbleCardPig(_listCard))
                                {
                                    if (CheckController.instance.SuggestListCard(_listCard, lastCard).Count != 0)
                                    {
                                        if (CheckController.instance.SuggestListCard(_listCard, lastCard)[0].Point != 12)
                                        {
                                            return CheckController.instance.SuggestListCard(_listCard, lastCard);
                                        }
                                        else
                                        {
                                            return null;
                                        }
                                    }
                                    else
                                    {
                                        return null;
                                    }
                                }
                                else
                                {
                                    if (CheckController.instance.SuggestListCard(_listCard, lastCard).Count != 0)
                                    {
                                        return CheckController.instance.SuggestListCard(_listCard, lastCard);
                                    }
                                    else
                                    {
                                        return null;
                                    }
                                }
                            }
                            else
                            {
                                // Sets of four or more cards get the default SuggestListCard
                                // answer with no Point 12 test, or null when it is empty.
                                if (CheckController.instance.SuggestListCard(_listCard, lastCard).Count != 0)
                                {
                                    return CheckController.instance.SuggestListCard(_listCard, lastCard);
                                }
                                else
                                {
                                    return null;
                                }
                            }
                        }
                    }
                    else if (_aiControl.LevelBot == TypeBot.Attack)
                    {
                        // Attack follow: blocks with the same chat scoring as the Defense branch.
                        // Any non-blockable set is answered by SuggestListCard with no hand-size
                        // or Point 12 limits.
                        if (CheckController.instance.CheckAbleBlockListCard(lastCard))
                        {
                            if (CheckController.instance.CheckBlockCard(_listCard, lastCard) != null && CheckController.instance.CheckBlockCard(_listCard, lastCard).Count != 0)
                            {
                                GameController.instance.isChatInTurn = true;
                                int chat = 0;
                                if (lastCard[0].Point == 12)
                                {
                                    if (lastCard[0].Suit == "s" || lastCard[0].Suit == "c")
                                    {
                                        chat = 20;
                                    }
                                    else
                                    {
                                        chat = 20;
                                    }
                                }
                                else
                                {
                                    chat = 40;
                                }

                                scoreAddInAGame += chat;
                                for (int i = 0; i < GameController.instance.listPlayInTurn.Count; i++)
                                {
                                    if (GameController.instance.listPlayInTurn[i].IsPlay)
                                    {
                                        if (CheckController.instance.CheckAbleBlockListCard(GameController.instance.listPlayInTurn[i].ListCard) && GameController.instance.listPlayInTurn[i].ListCard == lastCard)
                                        {
                                            if (GameController.instance.listPlayInTurn[i].IDPlayer != _IndexPlayer)
                                            {
                                                switch (GameController.instance.listPlayInTurn[i].IDPlayer)
                                                {
                                                    case 0:
                                                        GameController.instance._playerControl.scoreAddInAGame -= chat;
                                                        break;
                                                    case 1:
                                                        GameController.instance.ListAIController[0].scoreAddInAGame -= chat;
                                                        break;
                                                    case 2:
                                                        GameController.instance.ListAIController[1].scoreAddInAGame -= chat;
                                                        break;
                                                    case 3:
                                                        GameController.instance.ListAIController[2].scoreAddInAGame -= chat;
                                                        break;
                                                    default:
                                                        break;
                                                }

                                            }
                                        }
                                    }
                                }
                                return CheckController.instance.CheckBlockCard(_listCard, lastCard);
                            }

                        }
                        else
                        {
                            if (CheckController.instance.SuggestListCard(_listCard, lastCard).Count != 0)
                            {
                                return CheckController.instance.SuggestListCard(_listCard, lastCard);
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                    else if (_aiControl.LevelBot == TypeBot.Normal)
                    {
                        // Normal follow: the same block and chat scoring as the other levels; only
                        // the answer to a single card differs from Attack.
                        if (CheckController.instance.CheckAbleBlockListCard(lastCard))
                        {
                            if (CheckController.instance.CheckBlockCard(_listCard, lastCard) != null && CheckController.instance.CheckBlockCard(_listCard, lastCard).Count != 0)
                            {
                                GameController.instance.isChatInTurn = true;
                                int chat = 0;
                                if (lastCard[0].Point == 12)
                                {
                                    if (lastCard[0].Suit == "s" || lastCard[0].Suit == "c")
                                    {
                                        chat = 20;
                                    }
                                    else
                                    {
                                        chat = 20;
                                    }
                                }
                                else
                                {
                                    chat = 40;
                                }

                                scoreAddInAGame += chat;
                                for (int i = 0; i < GameController.instance.listPlayInTurn.Count; i++)
                                {
                                    if (GameController.instance.listPlayInTurn[i].IsPlay)
                                    {
                                        if (CheckController.instance.CheckAbleBlockListCard(GameController.instance.listPlayInTurn[i].ListCard) && GameController.instance.listPlayInTurn[i].ListCard == lastCard)
                                        {
                                            if (GameController.instance.listPlayInTurn[i].IDPlayer != _IndexPlayer)
                                            {
                                                switch (GameController.instance.listPlayInTurn[i].IDPlayer)
                                                {
                                                    case 0:
                                                        GameController.instance._playerControl.scoreAddInAGame -= chat;
                                                        break;
                                                    case 1:
                                                        GameController.instance.ListAIController[0].scoreAddInAGame -= chat;
                                                        break;
                                                    case 2:
                                                        GameController.instance.ListAIController[1].scoreAddInAGame -= chat;
                                                        break;
                                                    case 3:
                                                        GameController.instance.ListAIController[2].scoreAddInAGame -= chat;
                                                        break;
                                                    default:
                                                        break;
                                                }

                                            }
                                        }
                                    }
                                }
                                return CheckController.instance.CheckBlockCard(_listCard, lastCard);
                            }

                        }
                        else
                        {
                            if (lastCard.Count == 1)
                            {
                                if (CheckController.instance.SuggestListCard(_listCard, lastCard).Count != 0)
                                {
                                    // Against a single card, a default answer starting at Point 10
                                    // or higher is used. A lower one is replaced by the
                                    // SuggestListCard(..., false) answer, or null if that is
                                    // empty. Example: a default answer starting at 8 leads to the
                                    // false variant.
                                    if (CheckController.instance.SuggestListCard(_listCard, lastCard)[0].Point >= 10)
                                    {
                                        return CheckController.instance.SuggestListCard(_listCard, lastCard);
                                    }
                                    else
                                    {
                                        if (CheckController.instance.SuggestListCard(_listCard, lastCard, false).Count != 0)
                                        {
                                            return CheckController.instance.SuggestListCard(_listCard, lastCard, false);
                                        }
                                        else
                                        {
                                            return null;
                                        }
                                    }
                                }
                                else
                                {
                                    return null;
                                }
                            }
                            else
                            {
                                if (CheckController.instance.SuggestListCard(_listCard, lastCard).Count != 0)
                                {
                                    return CheckController.instance.SuggestListCard(_listCard, lastCard);
                                }
                                else
                                {
                                    return null;
                                }
                            }
                        }
                    }
                }
                else if (this.isPlayed == StatusPlayer.DontPlay)
                {
                    // A seat that has passed returns null at once. GO and any other status fall
                    // through to the final null.
                    return null;
                }
            }
        }
        // Reached when it is not this seat's turn, the level is not handled, or a blockable table
        // set found no block in the hand.
        return null;
    }

    /// <summary>
    /// Bao1 variant, used by PlayEnter when any seat holds isBao1. It returns null unless the flag
    /// is true and this is the current seat. Leading skips Type1 and ends on
    /// SuggestCardHightForBao1; following blocks with the same scoring as CheckList and, against a
    /// single card, first tries one card from SuggestCard(..., true). No bot level is read.
    /// </summary>
    public List<OfflineBaseCard> CheckList(bool isBao1)
    {
        if (isBao1 && _IndexPlayer == GameController.instance.IndexPlayerGame)
        {
            if (this.indexTurn == 0)
            {
                // Lead order: Type3, then Type4 unless it starts at Point 12 with more than five
                // cards, then Type2 if it starts below 10 or five cards or fewer remain, else
                // SuggestCardHightForBao1. Example: seven cards, no Type3 or Type4, and a Type2
                // starting at 11 give the SuggestCardHightForBao1 set.
                if (CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard) != null)
                {
                    return CheckController.instance.SuggestListCardPlayFirstTurnType3(_listCard);
                }
                else
                {

                    if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard) != null)
                    {
                        if (CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard)[0].Point != 12)
                        {
                            return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                        }
                        else
                        {
                            if (_listCard.Count <= 5)
                            {
                                return CheckController.instance.SuggestListCardPlayFirstTurnType4(_listCard);
                            }
                            else
                            {
                                if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard) != null)
                                {
                                    if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard)[0].Point < 10)
                                    {
                                        return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                    }
                                    else
                                    {
                                        if (_listCard.Count <= 5)
                                        {
                                            return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                        }
                                        else
                                        {

                                            // SuggestCardHightForBao1 is the final fallback on
                                            // every lead path that reaches it. If it returns null
                                            // the seat passes.
                                            if (CheckController.instance.SuggestCardHightForBao1(_listCard) != null)
                                            {
                                                return CheckController.instance.SuggestCardHightForBao1(_listCard);
                                            }
                                            else
                                            {
                                                return null;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (CheckController.instance.SuggestCardHightForBao1(_listCard) != null)
                                    {
                                        return CheckController.instance.SuggestCardHightForBao1(_listCard);
                                    }
                                    else
                                    {
                                        return null;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard) != null)
                        {
                            if (CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard)[0].Point < 10)
                            {
                                return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                            }
                            else
                            {
                                if (_listCard.Count <= 5)
                                {
                                    return CheckController.instance.SuggestListCardPlayFirstTurnType2(_listCard);
                                }
                                else
                                {

                                    if (CheckController.instance.SuggestCardHightForBao1(_listCard) != null)
                                    {
                                        return CheckController.instance.SuggestCardHightForBao1(_listCard);
                                    }
                                    else
                                    {
                                        return null;
                                    }
                                }
                            }

                        }
                        else
                        {
                            if (CheckController.instance.SuggestCardHightForBao1(_listCard) != null)
                            {
                                return CheckController.instance.SuggestCardHightForBao1(_listCard);
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                }
            }
            else
            {
                if (this.isPlayed == StatusPlayer.Played || this.isPlayed == StatusPlayer.None)
                {
                    // Follow: every seat in this mode blocks, scores chat and maps seats exactly
                    // as in CheckList, whatever its LevelBot.
                    if (CheckController.instance.CheckAbleBlockListCard(lastCard))
                    {
                        if (CheckController.instance.CheckBlockCard(_listCard, lastCard) != null && CheckController.instance.CheckBlockCard(_listCard, lastCard).Count != 0)
                        {
                            GameController.instance.isChatInTurn = true;
                            int chat = 0;
                            if (lastCard[0].Point == 12)
                            {
                                if (lastCard[0].Suit == "s" || lastCard[0].Suit == "c")
                                {
                                    chat = 20;
                                }
                                else
                                {
                                    chat = 20;
                                }
                            }
                            else
                            {
                                chat = 40;
                            }

                            scoreAddInAGame += chat;
                            for (int i = 0; i < GameController.instance.listPlayInTurn.Count; i++)
                            {
                                if (GameController.instance.listPlayInTurn[i].IsPlay)
                                {
                                    if (CheckController.instance.CheckAbleBlockListCard(GameController.instance.listPlayInTurn[i].ListCard) && GameController.instance.listPlayInTurn[i].ListCard == lastCard)
                                    {
                                        if (GameController.instance.listPlayInTurn[i].IDPlayer != _IndexPlayer)
                                        {
                                            switch (GameController.instance.listPlayInTurn[i].IDPlayer)
                                            {
                                                case 0:
                                                    GameController.instance._playerControl.scoreAddInAGame -= chat;
                                                    break;
                                                case 1:
                                                    GameController.instance.ListAIController[0].scoreAddInAGame -= chat;
                                                    break;
                                                case 2:
                                                    GameController.instance.ListAIController[1].scoreAddInAGame -= chat;
                                                    break;
                                                case 3:
                                                    GameController.instance.ListAIController[2].scoreAddInAGame -= chat;
                                                    break;
                                                default:
                                                    break;
                                            }

                                        }
                                    }
                                }
                            }
                            return CheckController.instance.CheckBlockCard(_listCard, lastCard);
                        }

                    }
                    else
                    {
                        if (lastCard.Count == 1)
                        {
                            // Against a single card, SuggestCard(..., true) is tried first and its
                            // one card is wrapped in a new list. If it gives null, the default
                            // SuggestListCard answer is used, and an empty answer becomes null.
                            if (CheckController.instance.SuggestCard(_listCard, lastCard[0], true) != null)
                            {
                                List<OfflineBaseCard> listCardB12 = new List<OfflineBaseCard>();
                                listCardB12.Add(CheckController.instance.SuggestCard(_listCard, lastCard[0], true));
                                return listCardB12;
                            }
                            else
                            {
                                if (CheckController.instance.SuggestListCard(_listCard, lastCard).Count != 0)
                                {
                                    return CheckController.instance.SuggestListCard(_listCard, lastCard);
                                }
                                else
                                {
                                    return null;
                                }

                            }
                        }
                        else
                        {
                            // Pairs and larger sets get the default SuggestListCard answer, or
                            // null when it is empty.
                            if (CheckController.instance.SuggestListCard(_listCard, lastCard).Count != 0)
                            {
                                return CheckController.instance.SuggestListCard(_listCard, lastCard);
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                }
                else if (this.isPlayed == StatusPlayer.DontPlay)
                {
                    return null;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Chooser for the seat named by idPlayerSam in the PlaySam state. Leading follows the plan
    /// stored in typesamAI; following blocks or beats lastCard the way the Attack level of
    /// CheckList does. It returns null if this is not the current seat or the seat has passed.
    /// </summary>
    public List<OfflineBaseCard> CheckListForSam()
    {
        if (_IndexPlayer == GameController.instance.IndexPlayerGame)
        {
            if (this.indexTurn == 0)
            {
                // Each case leads the first group of its planned kind and falls back to the other
                // part of the plan. The InitializeCard selectors indexed at [0] must return at
                // least one entry, and a null result makes PlayEnterSam pass. TypeSamAI.None and
                // values without a case return null.
                switch (typesamAI)
                {
                    case TypeSamAI.None:
                        break;
                    case TypeSamAI.Nine_One:
                        // Nine_One: the first group from SelectListSanhFromListCard with 9,
                        // otherwise the Type1 lead suggestion.
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 9)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 9)[0];
                        }
                        else
                        {
                            return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                        }
                    case TypeSamAI.Eight_DoublePig:
                        // Eight_DoublePig: SelectSingleDoubleCard first, otherwise the first group
                        // for 8. Eight_Double below uses the reverse order.
                        if (InitializeCard.instance.SelectSingleDoubleCard(_listCard) != null)
                        {
                            return InitializeCard.instance.SelectSingleDoubleCard(_listCard);
                        }
                        else
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 8)[0];
                        }
                    case TypeSamAI.Eight_Double:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 8)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 8)[0];
                        }
                        else
                        {
                            return InitializeCard.instance.SelectSingleDoubleCard(_listCard);
                        }
                    case TypeSamAI.Eight_Pig_Single:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 8)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 8)[0];
                        }
                        else
                        {
                            // Eight_Pig_Single fallback: the first card in hand order with Point
                            // 12 is led alone in a new one-card list. If there is none, the Type1
                            // lead suggestion is used. The same scan appears in Seven_Pig_Double,
                            // Six_Pig_Triple, Six_Pig_Three and Five_Pig_Four.
                            for (int i = 0; i < _listCard.Count; i++)
                            {
                                if (_listCard[i].Point == 12)
                                {
                                    List<OfflineBaseCard> listTemp = new List<OfflineBaseCard>();
                                    listTemp.Add(_listCard[i]);
                                    return listTemp;
                                }
                            }
                            return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                        }
                    // Seven_Triple tries the group for 7, then the first SelectTriperCard entry.
                    // Seven_TriplePig below tries them in the reverse order.
                    case TypeSamAI.Seven_Triple:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 7)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 7)[0];
                        }
                        else
                        {
                            return InitializeCard.instance.SelectTriperCard(_listCard)[0];
                        }

                    case TypeSamAI.Seven_TriplePig:
                        if (InitializeCard.instance.SelectTriperCard(_listCard)[0] != null)
                        {
                            return InitializeCard.instance.SelectTriperCard(_listCard)[0];
                        }
                        else
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 7)[0];
                        }

                    // Seven_Pig_Double: the group for 7, otherwise the first Point 12 card alone,
                    // otherwise SelectSingleDoubleCard.
                    case TypeSamAI.Seven_Pig_Double:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 7)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 7)[0];
                        }
                        else
                        {
                            for (int i = 0; i < _listCard.Count; i++)
                            {
                                if (_listCard[i].Point == 12)
                                {
                                    List<OfflineBaseCard> listTemp = new List<OfflineBaseCard>();
                                    listTemp.Add(_listCard[i]);
                                    return listTemp;
                                }
                            }
                            return InitializeCard.instance.SelectSingleDoubleCard(_listCard);
                        }

                    // Seven_DoublePig_Single: the group for 7, otherwise SelectSingleDoubleCard if
                    // not null, otherwise the Type1 lead suggestion.
                    case TypeSamAI.Seven_DoublePig_Single:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 7)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 7)[0];
                        }
                        else
                        {
                            if (InitializeCard.instance.SelectSingleDoubleCard(_listCard) != null)
                            {
                                return InitializeCard.instance.SelectSingleDoubleCard(_listCard);
                            }
                            return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                        }

                    // Seven_Three: the group for 7, otherwise the first group for 3, which may be
                    // null and then ends as a pass.
                    case TypeSamAI.Seven_Three:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 7)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 7)[0];
                        }
                        else
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 3)[0];
                        }

                    // Six_Quara: the group for 6, otherwise the first SelectFourCard entry.
                    case TypeSamAI.Six_Quara:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 6)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 6)[0];
                        }
                        else
                        {
                            return InitializeCard.instance.SelectFourCard(_listCard)[0];
                        }

                    // Six_Pig_Triple: the group for 6, otherwise the first Point 12 card alone,
                    // otherwise the first SelectTriperCard entry.
                    case TypeSamAI.Six_Pig_Triple:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 6)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 6)[0];
                        }
                        else
                        {
                            for (int i = 0; i < _listCard.Count; i++)
                            {
                                if (_listCard[i].Point == 12)
                                {
                                    List<OfflineBaseCard> listTemp = new List<OfflineBaseCard>();
                                    listTemp.Add(_listCard[i]);
                                    return listTemp;
                                }
                            }
                            return InitializeCard.instance.SelectTriperCard(_listCard)[0];
                        }

                    // Six_TriplePig_Single: the group for 6, otherwise the first SelectTriperCard
                    // entry if not null, otherwise the Type1 lead suggestion.
                    case TypeSamAI.Six_TriplePig_Single:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 6)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 6)[0];
                        }
                        else
                        {
                            if (InitializeCard.instance.SelectTriperCard(_listCard)[0] != null)
                            {
                                return InitializeCard.instance.SelectTriperCard(_listCard)[0];
                            }
                            else
                            {
                                return CheckController.instance.SuggestListCardPlayFirstTurnType1(_listCard);
                            }
                        }

                    // Six_Pig_Three: the group for 6, otherwise the first Point 12 card alone,
                    // otherwise the first group for 3.
                    case TypeSamAI.Six_Pig_Three:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 6)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 6)[0];
                        }
                        else
                        {
                            for (int i = 0; i < _listCard.Count; i++)
                            {
                                if (_listCard[i].Point == 12)
                                {
                                    List<OfflineBaseCard> listTemp = new List<OfflineBaseCard>();
                                    listTemp.Add(_listCard[i]);
                                    return listTemp;
                                }
                            }
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 3)[0];
                        }

                    // Six_Four: the group for 6, otherwise the first group for 4.
                    case TypeSamAI.Six_Four:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 6)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 6)[0];
                        }
                        else
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 4)[0];
                        }

                    case TypeSamAI.Six_DoublePig_Double:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 6)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 6)[0];
                        }
                        else
                        {
                            // Searches the SelectDoubleCard entries in order for one whose first
                            // card has Point 12 and leads that pair; if none matches, the first
                            // entry is led. SelectDoubleCard is called again for every test, and
                            // its entries are read without a null test, so it must not return null
                            // entries here.
                            for (int i = 0; i < InitializeCard.instance.SelectDoubleCard(_listCard).Length; i++)
                            {
                                if (InitializeCard.instance.SelectDoubleCard(_listCard)[i][0].Point == 12)
                                {
                                    return InitializeCard.instance.SelectDoubleCard(_listCard)[i];
                                }
                            }
                            return InitializeCard.instance.SelectDoubleCard(_listCard)[0];
                        }

                    // Five_Five: the first group for 5, returned whether or not it is null. A null
                    // ends as a pass in PlayEnterSam.
                    case TypeSamAI.Five_Five:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 5)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 5)[0];
                        }
                        else
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 5)[0];
                        }

                    // Five_Pig_Four: the group for 5, otherwise the first Point 12 card alone,
                    // otherwise the first group for 4.
                    case TypeSamAI.Five_Pig_Four:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 5)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 5)[0];
                        }
                        else
                        {
                            for (int i = 0; i < _listCard.Count; i++)
                            {
                                if (_listCard[i].Point == 12)
                                {
                                    List<OfflineBaseCard> listTemp = new List<OfflineBaseCard>();
                                    listTemp.Add(_listCard[i]);
                                    return listTemp;
                                }
                            }
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 4)[0];
                        }

                    // Five_DoublePig_Three, and Five_DoublePig_Triple below, search the pairs for
                    // a Point 12 first card as Six_DoublePig_Double does. They then fall back to
                    // the first group for 3 or to SelectSingleTriperCard respectively.
                    case TypeSamAI.Five_DoublePig_Three:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 5)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 5)[0];
                        }
                        else
                        {
                            for (int i = 0; i < InitializeCard.instance.SelectDoubleCard(_listCard).Length; i++)
                            {
                                if (InitializeCard.instance.SelectDoubleCard(_listCard)[i][0].Point == 12)
                                {
                                    return InitializeCard.instance.SelectDoubleCard(_listCard)[i];
                                }
                            }
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 3)[0];
                        }

                    case TypeSamAI.Five_DoublePig_Triple:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 5)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 5)[0];
                        }
                        else
                        {
                            for (int i = 0; i < InitializeCard.instance.SelectDoubleCard(_listCard).Length; i++)
                            {
                                if (InitializeCard.instance.SelectDoubleCard(_listCard)[i][0].Point == 12)
                                {
                                    return InitializeCard.instance.SelectDoubleCard(_listCard)[i];
                                }
                            }
                            return InitializeCard.instance.SelectSingleTriperCard(_listCard);
                        }

                    case TypeSamAI.Five_TriplePig_Double:
                        if (InitializeCard.instance.SelectListSanhFromListCard(_listCard, 5)[0] != null)
                        {
                            return InitializeCard.instance.SelectListSanhFromListCard(_listCard, 5)[0];
                        }
                        else
                        {
                            // Five_TriplePig_Double: after the group for 5, the first
                            // SelectTriperCard entry that is not null and starts at Point 12 is
                            // led. If there is none, the first SelectDoubleCard entry is led.
                            for (int i = 0; i < InitializeCard.instance.SelectTriperCard(_listCard).Length; i++)
                            {
                                if (InitializeCard.instance.SelectTriperCard(_listCard)[i] != null && InitializeCard.instance.SelectTriperCard(_listCard)[i][0].Point == 12)
                                {
                                    return InitializeCard.instance.SelectTriperCard(_listCard)[i];
                                }
                            }
                            return InitializeCard.instance.SelectDoubleCard(_listCard)[0];
                        }
                    default:
                        break;
                }
            }
            else
            {
                // Following under the plan: a blockable table set is blocked with the same chat
                // scoring and seat mapping as CheckList. Any other set gets the default
                // SuggestListCard answer, with no level, hand-size or Point 12 limits.
                if (this.isPlayed == StatusPlayer.Played || this.isPlayed == StatusPlayer.None)
                {
                    if (CheckController.instance.CheckAbleBlockListCard(lastCard))
                    {
                        if (CheckController.instance.CheckBlockCard(_listCard, lastCard) != null && CheckController.instance.CheckBlockCard(_listCard, lastCard).Count != 0)
                        {
                            GameController.instance.isChatInTurn = true;
                            int chat = 0;
                            if (lastCard[0].Point == 12)
                            {
                                if (lastCard[0].Suit == "s" || lastCard[0].Suit == "c")
                                {
                                    chat = 20;
                                }
                                else
                                {
                                    chat = 20;
                                }
                            }
                            else
                            {
                                chat = 40;
                            }

                            scoreAddInAGame += chat;
                            for (int i = 0; i < GameController.instance.listPlayInTurn.Count; i++)
                            {
                                if (GameController.instance.listPlayInTurn[i].IsPlay)
                                {
                                    if (CheckController.instance.CheckAbleBlockListCard(GameController.instance.listPlayInTurn[i].ListCard) && GameController.instance.listPlayInTurn[i].ListCard == lastCard)
                                    {
                                        if (GameController.instance.listPlayInTurn[i].IDPlayer != _IndexPlayer)
                                        {
                                            switch (GameController.instance.listPlayInTurn[i].IDPlayer)
                                            {
                                                case 0:
                                                    GameController.instance._playerControl.scoreAddInAGame -= chat;
                                                    break;
                                                case 1:
                                                    GameController.instance.ListAIController[0].scoreAddInAGame -= chat;
                                                    break;
                                                case 2:
                                                    GameController.instance.ListAIController[1].scoreAddInAGame -= chat;
                                                    break;
                                                case 3:
                                                    GameController.instance.ListAIController[2].scoreAddInAGame -= chat;
                                                    break;
                                                default:
                                                    break;
                                            }

                                        }
                                    }
                                }
                            }
                            return CheckController.instance.CheckBlockCard(_listCard, lastCard);
                        }
                    }
                    else
                    {
                        // An empty SuggestListCard answer becomes null, which PlayEnterSam turns
                        // into a pass with PassTurnPlay.
                        if (CheckController.instance.SuggestListCard(_listCard, lastCard).Count != 0)
                        {
                            return CheckController.instance.SuggestListCard(_listCard, lastCard);
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
                else if (this.isPlayed == StatusPlayer.DontPlay)
                {
                    // A seat that has passed plays nothing. TypeSamAI.None, unhandled statuses and
                    // a blockable set with no block in hand all reach the final null.
                    return null;
                }
            }
        }
        return null;
    }


}
