/*
 * Drives the human seat of an offline card game. It deals and lays out this seat's hand, and on
 * every physics step it shows or hides the play and suggest buttons from the shared game state. It
 * checks a selected set of cards against the last set played and hands accepted plays or passes to
 * GameController. State is shared through singletons: InitializeCard holds the game-over mode and
 * winner, GameController holds whose turn it is, the plays of the current round and the button
 * timer, and CheckController judges card combinations. FixedUpdate copies indexTurn, lastCard and
 * IndexPlayedLast from that state, and CardPlay and CheckPlayerCanPlay rely on those copies being
 * current for the turn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start and only when still null, so the first PlayerController to run Start is
	/// the one reachable through instance.
	/// </summary>
	public static PlayerController instance;

	/// <summary>
	/// The hand as data. PlayTurn replaces this list with the one RemoveListCardTolist returns, and
	/// FixedUpdate tests its Count for 0 (win) and 1 (Bao1).
	/// </summary>
	public List<OfflineBaseCard> _listCard;
	/// <summary>
	/// Compared with GameController.IndexPlayerGame to decide whether it is this seat's turn, and
	/// written to InitializeCard.indexWin when this seat wins.
	/// </summary>
	public int _IndexPlayer;
	/// <summary>
	/// 0 means this seat leads a round with nothing to beat; any other value is one past the Index
	/// of the last entry in listPlayInTurn, and CardPlay treats it as a response.
	/// </summary>
	public int indexTurn;
	/// <summary>
	/// FixedUpdate sets this true on this seat's turn; CardPlay, PassTurn and PassTurnWithDonPlay
	/// clear it first, so a second click in the same step does nothing. A rejected play also clears
	/// it, and the next FixedUpdate on this seat's turn sets it again.
	/// </summary>
	public bool isPlayAble;
	/// <summary>
	/// scoreAddInAGame rises by scoreAdd when this seat blocks in CardPlay, and the seat whose
	/// cards were blocked loses the same amount.
	/// </summary>
	public float score, scoreAddInAGame;
	/// <summary>
	/// Besides the named values, the code tests isPlayed == 0 together with Played as a state in
	/// which this seat may still play this round.
	/// </summary>
	public StatusPlayer isPlayed;
	/// <summary>
	/// The cards this seat must beat, taken from the last listPlayInTurn entry; PassTurn forwards
	/// it unchanged to TurnNext so the next seat faces the same cards.
	/// </summary>
	List<OfflineBaseCard> lastCard;
	/// <summary>
	/// Copied from the same entry as lastCard; passes forward it as is, while PlayTurn reports this
	/// seat's own index instead.
	/// </summary>
	public int IndexPlayedLast;

	/// <summary>
	/// Only indexes 1 and 2 are used here: 1 is the play button, whose sprite switches between
	/// btnPlay and btnLook, and 2 is shown together with a SetUpListSelectCard call when there are
	/// cards to beat.
	/// </summary>
	public GameObject[] listButon;
	/// <summary>
	/// Each child is a card object whose CardController._OfflineCard points back to the data card;
	/// PlayTurn and the sort routines match children to data by Index.
	/// </summary>
	public Transform PanelHand;
	public GameObject BaseCard;
	HorizontalLayoutGroup groupPanel;
	public GameObject BotCard;
	/// <summary>
	/// Targets for the face-down cards that _InsCard deals to the three other seats, one path per
	/// seat in order 0 to 2.
	/// </summary>
	public Transform[] botPath;

	/// <summary>
	/// Set the first time a win celebration starts and cleared only in StartGamenew, so FixedUpdate
	/// plays the fireworks once per game even though it checks the win every step.
	/// </summary>
	bool saveWin = false;
	public GameObject isPassGO, isPlayingGO, fireWorkGameOVerGO, ImageCardGO;
	public GameObject Bao1;
	/// <summary>
	/// isShowBao1 lets isShowBao1HideandShow activate Bao1 only the first time; isBao1 records that
	/// the hand has been at one card.
	/// </summary>
	public bool isBao1, isShowBao1;
	public Sprite btnLook, btnPlay;
	public bool isAddedScore;

	//****Sam****
	public bool isSamActive;

	//****SuggestCard********
	public bool _HaveSuggestCard, _isSelectTG;
	/// <summary>
	/// Cycles 1, 2, 3, 4 and back to 1 with each SordCardPosition call, selecting which case lays
	/// the hand out.
	/// </summary>
	int isclick = 1;
	/// <summary>
	/// Cards chosen for the next play. Plays and passes replace it with a new list instead of
	/// clearing it, and SetUpListSelectCard can make it the same list object as listCardTG.
	/// </summary>
	public List<OfflineBaseCard> listCardSelect = new List<OfflineBaseCard>();
	/// <summary>
	/// A suggested set waiting to become the selection; SetUpListSelectCard adopts it once per
	/// suggestion, guarded by _isSelectTG.
	/// </summary>
	public List<OfflineBaseCard> listCardTG = new List<OfflineBaseCard>();
	public GameObject btnSAM, btnHuySAM;

	void Start()
	{
		if (instance == null)
		{
			instance = this;
		}
		StartCoroutine(_InsCard());
	}
	/// <summary>
	/// Clears saveWin so the next win can celebrate, then deals again with the same coroutine Start
	/// uses.
	/// </summary>
	public void StartGamenew()
	{
		saveWin = false;
		StartCoroutine(_InsCard()); 
	}

	
	/// <summary>
	/// The mode checks below are separate ifs, not else-if, so a branch that changes isGameOver,
	/// such as PlayContinue to PlayEnd, lets the later PlayEnd branches act in the same step.
	/// </summary>
	void FixedUpdate()
	{
		// FixedUpdate polls the shared game state every physics step, so every branch below must
		// be safe to repeat; saveWin makes the win celebration start only once per game.
		if ((InitializeCard.instance.isGameOver == TypeGameOver.ToiTrang)
			&& CheckController.instance.CheckToiTrang(this._listCard))
		{
			// ToiTrang: when the mode is ToiTrang and CheckToiTrang accepts this hand, this seat
			// is marked GO and celebrates once.
			this.isPlayed = StatusPlayer.GO;
			if (!saveWin)
			{
				if (this.isPlayed == StatusPlayer.GO)
				{
					saveWin = true;
					StartCoroutine(PlayFireWork());
					fireWorkGameOVerGO.SetActive(true);
					InitializeCard.instance.indexWin = this._IndexPlayer;
					InitializeCard.instance.isGameOver = TypeGameOver.ToiTrang;
				}
				StartCoroutine(hideFireWorkGO());
			}
		}
		// BaoSam: the Sam and cancel buttons appear only once Time.time reaches timeNext.
		if (InitializeCard.instance.isGameOver == TypeGameOver.BaoSam)
         {
			if (Time.time >= GameController.instance.timeNext)
			{
				// Setting timeNext to the current time keeps the check true on later steps until
				// something raises it. Example: with timeNext 12.0, at 11.98 the buttons are
				// hidden; at 12.02 they show and timeNext becomes 12.02.
				GameController.instance.timeNext = Time.time;
				btnHuySAM.SetActive(true);
				btnSAM.SetActive(true);
			}
			else
            {
				btnHuySAM.SetActive(false);
				btnSAM.SetActive(false);
			}
			// The play and suggest buttons stay hidden while BaoSam waits, so only the Sam choice
			// is offered.
			listButon[1].gameObject.SetActive(false);
			listButon[2].gameObject.SetActive(false);
		}
		// PlaySam: only the seat whose index equals IndexPlayerGame gets buttons; every other seat
		// takes the final else and only shows its pass marker.
		if (InitializeCard.instance.isGameOver == TypeGameOver.PlaySam)
		{
			if (this._IndexPlayer == GameController.instance.IndexPlayerGame)
			{
				this.isPlayAble = true;
				// The declarer's own turn.
				if(GameController.instance.idPlayerSam == this._IndexPlayer)
                {
					// The declarer emptying the hand ends the game as Sam with this seat as
					// winner.
					if (_listCard.Count == 0)
					{
						InitializeCard.instance.indexWin = this._IndexPlayer;
						InitializeCard.instance.isGameOver = TypeGameOver.Sam;
						this.listButon[1].gameObject.SetActive(false);
						this.listButon[2].gameObject.SetActive(false);
						this.isPlayed = StatusPlayer.GO;
					}
					else if (GameController.instance.listPlayInTurn.Count == 0)
					{
						// No plays in this round, so the declarer leads and indexTurn is 0.
						this.indexTurn = 0;
						// The play button stays visible either way; only its sprite tells whether
						// CheckPlayerCanPlay accepts the current selection.
						if (CheckPlayerCanPlay())
						{
							listButon[1].gameObject.SetActive(true);
							listButon[1].gameObject.GetComponent<Image>().sprite = btnPlay;
						}
						else
						{
							listButon[1].gameObject.SetActive(true);
							listButon[1].gameObject.GetComponent<Image>().sprite = btnLook;
						}
						// The same timer gate as in BaoSam: until timeNext is reached the play and
						// suggest buttons are hidden again after being set above.
						if (Time.time >= GameController.instance.timeNext)
						{
							GameController.instance.timeNext = Time.time;
							listButon[1].gameObject.SetActive(true);
							this.isPlayingGO.SetActive(true);
						}
						else
						{
							listButon[1].gameObject.SetActive(false);
							listButon[2].gameObject.SetActive(false);
						}
						this.listButon[2].gameObject.SetActive(false);
					}
					else
					{
						// The turn came back to the declarer while listPlayInTurn still holds
						// plays, so the mode becomes ChatSam and the declarer is marked GO.
						InitializeCard.instance.isGameOver = TypeGameOver.ChatSam;
						this.listButon[1].gameObject.SetActive(false);
						this.listButon[2].gameObject.SetActive(false);
						this.isPlayed = StatusPlayer.GO;
					}
				}
				else
				{
                    // Another seat on its turn during Sam, while it has not passed.
                    if (this.isPlayed == 0 || isPlayed== StatusPlayer.Played)
					{
						if (this.isPlayed == 0)
						{
							if (GameController.instance.listPlayInTurn.Count == 0)
							{
								this.listButon[2].gameObject.SetActive(false);
							}
							else
							{
								//ShowGoiY Card
								SetUpListSelectCard();
								listButon[2].gameObject.SetActive(true);
							}
						}
						else
						{
							if (GameController.instance.listPlayInTurn.Count == 0)
							{
								this.listButon[2].gameObject.SetActive(false);
							}
							else
							{
								//ShowGoiY Card
								SetUpListSelectCard();
								listButon[2].gameObject.SetActive(true);
							}
						}
						if (CheckPlayerCanPlay())
						{
							listButon[1].gameObject.SetActive(true);
							listButon[1].gameObject.GetComponent<Image>().sprite = btnPlay;
						}
						else
						{
							listButon[1].gameObject.SetActive(true);
							listButon[1].gameObject.GetComponent<Image>().sprite = btnLook;
						}
						if (Time.time >= GameController.instance.timeNext)
						{
							GameController.instance.timeNext = Time.time;
							listButon[1].gameObject.SetActive(true);
							this.isPlayingGO.SetActive(true);
						}
						else
						{
							listButon[1].gameObject.SetActive(false);
							listButon[2].gameObject.SetActive(false);
						}
						// Example: if the last entry has Index 2, indexTurn becomes 3, which is
						// not 0, so CardPlay and CheckPlayerCanPlay treat this turn as a response
						// to lastCard.
						this.indexTurn = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].Index + 1;
						this.lastCard = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].ListCard;
						this.IndexPlayedLast = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].IndexPlayedLast;
					}
				}
				
				
			}
			else
			{
				// Not this seat's turn: buttons and the playing marker are hidden, and the pass
				// marker shows only if this seat passed.
				this.listButon[1].gameObject.SetActive(false);
				this.listButon[2].gameObject.SetActive(false);
				this.isPlayingGO.SetActive(false);
				if (this.isPlayed == StatusPlayer.DontPlay)
				{
					this.isPassGO.SetActive(true);
				}
				else
				{
					this.isPassGO.SetActive(false);
				}
			}
			// Checked whether or not it is the declarer's turn, so the Sam win is set as soon as
			// the declarer's hand is empty.
			if (GameController.instance.idPlayerSam == this._IndexPlayer)
			{
				if (_listCard.Count == 0)
				{
					InitializeCard.instance.indexWin = this._IndexPlayer;
					InitializeCard.instance.isGameOver = TypeGameOver.Sam;
					this.listButon[1].gameObject.SetActive(false);
					this.listButon[2].gameObject.SetActive(false);
					this.isPlayed = StatusPlayer.GO;
				}
			}
		}

		// This runs when idPlayerChatSam, the seat that broke the Sam, is this seat. It forces GO and
		// plays the celebration once through saveWin.
		if (InitializeCard.instance.isGameOver == TypeGameOver.ChatSam
			&& GameController.instance.idPlayerChatSam == this._IndexPlayer)
		{
			this.isPlayed = StatusPlayer.GO;
			if (!saveWin)
			{
				if (this.isPlayed == StatusPlayer.GO)
				{
					saveWin = true;
					StartCoroutine(PlayFireWork());
					fireWorkGameOVerGO.SetActive(true);
					InitializeCard.instance.indexWin = this._IndexPlayer;
					InitializeCard.instance.isGameOver = TypeGameOver.ChatSam;
				}
				StartCoroutine(hideFireWorkGO());
			}
		}

		// Sam win: the seat recorded in indexWin is marked GO and celebrates once.
		if (InitializeCard.instance.isGameOver == TypeGameOver.Sam
			&& InitializeCard.instance.indexWin == this._IndexPlayer)
		{
			this.isPlayed = StatusPlayer.GO;
			if (!saveWin)
			{
				if (this.isPlayed == StatusPlayer.GO)
				{
					saveWin = true;
					StartCoroutine(PlayFireWork());
					fireWorkGameOVerGO.SetActive(true);
					InitializeCard.instance.indexWin = this._IndexPlayer;
					InitializeCard.instance.isGameOver = TypeGameOver.Sam;
				}
				StartCoroutine(hideFireWorkGO());
			}
		}

		//game bình thường
		if (InitializeCard.instance.isGameOver == TypeGameOver.PlayContinue)
		{
			// PlayContinue, this seat's turn: isPlayAble is set first because PassTurnWithDonPlay
			// and the buttons depend on it.
			if (this._IndexPlayer == GameController.instance.IndexPlayerGame)
			{
				this.isPlayAble = true;
				if (GameController.instance.listPlayInTurn.Count == 0)
				{
					// Empty hand when a new round starts means this seat has won, and the mode
					// becomes PlayEnd.
					if (_listCard.Count == 0)
					{
						this.isPlayed = StatusPlayer.GO;
						//win
						InitializeCard.instance.indexWin = this._IndexPlayer;
						InitializeCard.instance.isGameOver = TypeGameOver.PlayEnd;
					}
					else
					{
						this.indexTurn = 0;
						if (CheckPlayerCanPlay())
						{
							listButon[1].gameObject.SetActive(true);
							listButon[1].gameObject.GetComponent<Image>().sprite = btnPlay;
						}
						else
						{
							listButon[1].gameObject.SetActive(true);
							listButon[1].gameObject.GetComponent<Image>().sprite = btnLook;
						}
						if (Time.time >= GameController.instance.timeNext)
						{
							GameController.instance.timeNext = Time.time;
							listButon[1].gameObject.SetActive(true);
							this.isPlayingGO.SetActive(true);
						}
						else
						{
							listButon[1].gameObject.SetActive(false);
							listButon[2].gameObject.SetActive(false);
						}
						this.listButon[2].gameObject.SetActive(false);
					}
				}
				else
				{
					if (_listCard.Count == 0)
					{
						this.isPlayed = StatusPlayer.GO;
						//win
						InitializeCard.instance.indexWin = this._IndexPlayer;
						InitializeCard.instance.isGameOver = TypeGameOver.PlayEnd;
					}
					else if (this.isPlayed == StatusPlayer.DontPlay)
					{
						// A seat that already passed this round is passed again without input. The
						// last-play data is copied before PassTurnWithDonPlay so that TurnNext
						// gets the current cards; that call works only because isPlayAble was just
						// set true.
						this.listButon[1].gameObject.SetActive(false);
						this.listButon[2].gameObject.SetActive(false);
						this.indexTurn = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].Index + 1;
						this.lastCard = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].ListCard;
						this.IndexPlayedLast = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].IndexPlayedLast;
						this.isPlayed = StatusPlayer.DontPlay;
						this.isPassGO.SetActive(true);
						PassTurnWithDonPlay();
					}
					else if (this.isPlayed == 0 || this.isPlayed == StatusPlayer.Played)
					{
						// Not passed yet: same button handling as in Sam, with the suggestion set
						// up whenever there are cards to beat.
						if (this.isPlayed == 0)
						{
							if (GameController.instance.listPlayInTurn.Count == 0)
							{
								this.listButon[2].gameObject.SetActive(false);
							}
							else
							{
								//ShowGoiY Card
								SetUpListSelectCard();
								listButon[2].gameObject.SetActive(true);
							}
						}
						else
						{
							if (GameController.instance.listPlayInTurn.Count == 0)
							{
								this.listButon[2].gameObject.SetActive(false);
							}
							else
							{
								//ShowGoiY Card
								SetUpListSelectCard();
								listButon[2].gameObject.SetActive(true);
							}
						}
						if (CheckPlayerCanPlay())
						{
							listButon[1].gameObject.SetActive(true);
							listButon[1].gameObject.GetComponent<Image>().sprite = btnPlay;
						}
						else
						{
							listButon[1].gameObject.SetActive(true);
							listButon[1].gameObject.GetComponent<Image>().sprite = btnLook;
						}
						if (Time.time >= GameController.instance.timeNext)
						{
							GameController.instance.timeNext = Time.time;
							listButon[1].gameObject.SetActive(true);
							this.isPlayingGO.SetActive(true);
						}
						else
						{
							listButon[1].gameObject.SetActive(false);
							listButon[2].gameObject.SetActive(false);
						}
						// listPlayInTurn is not empty in this branch, so its last entry exists.
						this.indexTurn = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].Index + 1;
						this.lastCard = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].ListCard;
						this.IndexPlayedLast = GameController.instance.listPlayInTurn[GameController.instance.listPlayInTurn.Count - 1].IndexPlayedLast;
					}
				}
			}
			else
			{
				// Not this seat's turn: buttons hidden, pass marker shown only if this seat
				// passed.
				this.listButon[1].gameObject.SetActive(false);
				this.listButon[2].gameObject.SetActive(false);
				this.isPlayingGO.SetActive(false);
				if (this.isPlayed == StatusPlayer.DontPlay)
				{
					this.isPassGO.SetActive(true);
				}
				else
				{
					this.isPassGO.SetActive(false);
				}
			}
			// Checked for every seat, not just the one on turn: an empty hand sets PlayEnd with
			// this seat as winner and celebrates once.
			if (_listCard.Count == 0)
			{
				isPlayed = StatusPlayer.GO;
				if (!saveWin)
				{
					if (this.isPlayed == StatusPlayer.GO)
					{
						saveWin = true;
						StartCoroutine(PlayFireWork());
						fireWorkGameOVerGO.SetActive(true);
						InitializeCard.instance.indexWin = this._IndexPlayer;
						InitializeCard.instance.isGameOver = TypeGameOver.PlayEnd;
					}
					StartCoroutine(hideFireWorkGO());
				}
			}
			// Runs every step while one card remains. Each call starts a coroutine, but isShowBao1
			// lets Bao1 activate only the first time, and each call schedules a hide 5 seconds
			// later.
			if (_listCard.Count == 1)
			{
				_ShowBao1();
				isBao1 = true;
			}
		}

		// The PlayEnd winner hides every marker and button before its one-time celebration.
		if (InitializeCard.instance.isGameOver == TypeGameOver.PlayEnd && InitializeCard.instance.indexWin == this._IndexPlayer)
		{
			this.isPlayed = StatusPlayer.GO;
			this.isPassGO.SetActive(false);
			this.isPlayingGO.SetActive(false);
			Bao1.SetActive(false);
			listButon[1].gameObject.SetActive(false);
			listButon[2].gameObject.SetActive(false);
			if (!saveWin)
			{
				if (this.isPlayed == StatusPlayer.GO)
				{
					saveWin = true;
					StartCoroutine(PlayFireWork());
					fireWorkGameOVerGO.SetActive(true);
					InitializeCard.instance.indexWin = this._IndexPlayer;
					InitializeCard.instance.isGameOver = TypeGameOver.PlayEnd;
				}
				StartCoroutine(hideFireWorkGO());
			}
		}
		// PlayEnd for any seat: seats still holding cards are marked GO, and all markers and
		// buttons are hidden.
		if(InitializeCard.instance.isGameOver == TypeGameOver.PlayEnd)
        {
			if (_listCard.Count > 0)
			{
				this.isPlayed = StatusPlayer.GO;
			}
			this.isPassGO.SetActive(false);
			this.isPlayingGO.SetActive(false);
			Bao1.SetActive(false);
			listButon[1].gameObject.SetActive(false);
			listButon[2].gameObject.SetActive(false);
		}
	}

	public void _ShowBao1()
	{
		StartCoroutine(isShowBao1HideandShow());
	}
	/// <summary>
	/// WaitForSeconds(0f) only defers the work to a later frame.
	/// </summary>
	IEnumerator isShowBao1HideandShow()
	{
		yield return new WaitForSeconds(0f);
		if (!isShowBao1)
		{
			isShowBao1 = true;
			Bao1.SetActive(true);
		}
		StartCoroutine(hideBao1());
	}
	IEnumerator hideBao1()
	{
		yield return new WaitForSeconds(5f);
		Bao1.SetActive(false);
	}
	/// <summary>
	/// Plays the win sound once and the firework sound eleven times; the waits sum to 8 seconds, so
	/// it ends before hideFireWorkGO hides the object at 10 seconds.
	/// </summary>
	IEnumerator PlayFireWork()
	{
		yield return new WaitForSeconds(0f);
		MusicBackGround.instance.PlaySound(MusicBackGround.instance._phaohoa);
		MusicBackGround.instance.PlaySound(MusicBackGround.instance._win);
		yield return new WaitForSeconds(1f);
		MusicBackGround.instance.PlaySound(MusicBackGround.instance._phaohoa);
		yield return new WaitForSeconds(1f);
		MusicBackGround.instance.PlaySound(MusicBackGround.instance._phaohoa);
		yield return new WaitForSeconds(0.5f);
		MusicBackGround.instance.PlaySound(MusicBackGround.instance._phaohoa);
		yield return new WaitForSeconds(1f);
		MusicBackGround.instance.PlaySound(MusicBackGround.instance._phaohoa);
		yield return new WaitForSeconds(0.5f);
		MusicBackGround.instance.PlaySound(MusicBackGround.instance._phaohoa);
		yield return new WaitForSeconds(0.5f);
		MusicBackGround.instance.PlaySound(MusicBackGround.instance._phaohoa);
		yield return new WaitForSeconds(1f);
		MusicBackGround.instance.PlaySound(MusicBackGround.instance._phaohoa);
		MusicBackGround.instance.PlaySound(MusicBackGround.instance._phaohoa);
		yield return new WaitForSeconds(0.5f);
		MusicBackGround.instance.PlaySound(MusicBackGround.instance._phaohoa);
		yield return new WaitForSeconds(1f);
		MusicBackGround.instance.PlaySound(MusicBackGround.instance._phaohoa);
		yield return new WaitForSeconds(1f);
	}

	/// <summary>
	/// Only sets GameController.timeRate to 0.2f.
	/// </summary>
	public void btnFinishQ()
    {
		GameController.instance.timeRate = 0.2f;
	}

	/// <summary>
	/// This seat declares Sam: it becomes both the declarer and the seat to act, and the next
	/// FixedUpdate sees PlaySam.
	/// </summary>
	public void btnBaoSam()
    {
		MusicBackGround.instance.PlaySound(MusicBackGround.instance._alert);
		btnHuySAM.SetActive(false);
		btnSAM.SetActive(false);
		InitializeCard.instance.isGameOver = TypeGameOver.PlaySam;
		GameController.instance.idPlayerSam = _IndexPlayer;
		GameController.instance.IndexPlayerGame = _IndexPlayer;
	}

	/// <summary>
	/// This seat declines Sam, so the other seats are checked with CheckAbleSam.
	/// </summary>
	public void btnHuySam()
    {
		MusicBackGround.instance.PlaySound(MusicBackGround.instance._alert);
		btnHuySAM.SetActive(false);
		btnSAM.SetActive(false);
		bool hasPlayedSam = false;
		// Starts at 1 because seat 0 is this seat, the one whose hand _InsCard deals. Later seats
		// overwrite earlier ones: if seats 1 and 3 both qualify, seat 3 becomes idPlayerSam.
		for (int i = 1; i < InitializeCard.instance._listPlayer.Count; i++)
		{
			if (CheckController.instance.CheckAbleSam(InitializeCard.instance._listPlayer[i].ListCardInHand) != 0)
			{

				hasPlayedSam = true;
				InitializeCard.instance.isGameOver = TypeGameOver.PlaySam;
				GameController.instance.idPlayerSam = i;
				GameController.instance.IndexPlayerGame = i;
			}
		}
		if (!hasPlayedSam)
		{
			InitializeCard.instance.isGameOver = TypeGameOver.PlayContinue;
		}
		// If no seat has been given the turn yet (-1), CheckThreeS picks the starting seat from
		// all players.
		if (GameController.instance.IndexPlayerGame == -1)
		{
			GameController.instance.IndexPlayerGame = CheckController.instance.CheckThreeS(InitializeCard.instance._listPlayer);
		}
	}

	/// <summary>
	/// Hides the fireworks 10 seconds after the win.
	/// </summary>
	IEnumerator hideFireWorkGO()
	{
		yield return new WaitForSeconds(10f);
		this.fireWorkGameOVerGO.SetActive(false);
	}

	/// <summary>
	/// Handler for the play button. isPlayAble is cleared first, so the handler runs at most once
	/// per turn until FixedUpdate sets it again.
	/// </summary>
	public void CardPlay()
	{
		if (isPlayAble)
		{
			isPlayAble = false;
			if (InitializeCard.instance.isGameOver == TypeGameOver.PlaySam)
			{
				if (GameController.instance.idPlayerSam == this._IndexPlayer)
				{
					// A declarer leading a round may play any combination CheckCardInEventID
					// recognises, that is, any nonzero EventID.
					if (this.indexTurn == 0)
					{
						if (CheckController.instance.CheckCardInEventID(this.listCardSelect) != 0)
						{
							PlayTurn();
						}
						else
						{
							return;
						}
					}
				}
				else if ((this.isPlayed == StatusPlayer.Played) || this.isPlayed == 0)
				{
					// Another seat during Sam: every play accepted here also records this seat in
					// idPlayerChatSam and switches the mode to ChatSam.
					if (CheckController.instance.CheckCardInEventID(this.listCardSelect) != 0)
					{
						// A CardPig selection beats a Single last play when CheckListCardHigher
						// agrees.
						if (CheckController.instance.CheckCardInEventID(this.listCardSelect) == EventID.CardPig)
						{
							if (CheckController.instance.CheckCardInEventID(this.lastCard) == EventID.Single)
							{

								if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
								{
									PlayTurn();
									GameController.instance.idPlayerChatSam = this._IndexPlayer;
									InitializeCard.instance.isGameOver = TypeGameOver.ChatSam;
								}
							}
						}
						// When lastCard is a blockable set, isCheckBlockCard decides whether the
						// selection blocks it.
						if (CheckController.instance.CheckAbleBlockListCard(lastCard))
						{
							if (CheckController.instance.isCheckBlockCard(listCardSelect, lastCard))
							{
								PlayTurn();
								GameController.instance.idPlayerChatSam = this._IndexPlayer;
								InitializeCard.instance.isGameOver = TypeGameOver.ChatSam;
							}
						}
						// Otherwise the size of lastCard picks the rule. For 1 card, any higher
						// selection wins. For 2 or 3 cards, a DoublePig or TriplePig selection, or
						// one of the same size, must be higher. For larger sets,
						// CheckListCardHigher alone decides.
						if (this.lastCard.Count == 1)
						{
							if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
							{
								PlayTurn();
								GameController.instance.idPlayerChatSam = this._IndexPlayer;
								InitializeCard.instance.isGameOver = TypeGameOver.ChatSam;
							}
						}
						else if (this.lastCard.Count == 2)
						{
							if (CheckController.instance.CheckCardInEventID(listCardSelect) == EventID.DoublePig)
							{
								if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
								{
									PlayTurn();
									GameController.instance.idPlayerChatSam = this._IndexPlayer;
									InitializeCard.instance.isGameOver = TypeGameOver.ChatSam;
								}
							}
							else if (listCardSelect.Count == 2)
							{
								if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
								{
									PlayTurn();
									GameController.instance.idPlayerChatSam = this._IndexPlayer;
									InitializeCard.instance.isGameOver = TypeGameOver.ChatSam;
								}
							}
						}
						else if (this.lastCard.Count == 3)
						{
							if (CheckController.instance.CheckCardInEventID(listCardSelect) == EventID.TriplePig)
							{
								if (CheckController.instance.CheckListCardHigher(lastCard, listCardSelect))
								{
									PlayTurn();
									GameController.instance.idPlayerChatSam = this._IndexPlayer;
									InitializeCard.instance.isGameOver = TypeGameOver.ChatSam;
								}
							}
							else if (this.listCardSelect.Count == 3)
							{
								if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
								{
									PlayTurn();
									GameController.instance.idPlayerChatSam = this._IndexPlayer;
									InitializeCard.instance.isGameOver = TypeGameOver.ChatSam;
								}
							}
						}
						else
						{
							if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
							{
								PlayTurn();
								GameController.instance.idPlayerChatSam = this._IndexPlayer;
								InitializeCard.instance.isGameOver = TypeGameOver.ChatSam;
							}
						}
					}
					else
					{
						return;
					}
				}
			}
			// The same checks for the normal game, without the ChatSam side effects but with block
			// scoring.
			if (InitializeCard.instance.isGameOver == TypeGameOver.PlayContinue)
			{
				if (this.indexTurn == 0)
				{
					if (CheckController.instance.CheckCardInEventID(this.listCardSelect) != 0)
					{
						PlayTurn();
					}
					else
					{
						return;
					}
				}
				else if (this.isPlayed == StatusPlayer.Played || this.isPlayed == 0)
				{
					if (CheckController.instance.CheckCardInEventID(this.listCardSelect) != 0)
					{
						if (CheckController.instance.CheckCardInEventID(this.listCardSelect) == EventID.CardPig)
						{
							if (CheckController.instance.CheckCardInEventID(this.lastCard) == EventID.Single)
							{

								if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
								{
									PlayTurn();
								}
							}
						}
						if (CheckController.instance.CheckAbleBlockListCard(lastCard))
						{
							if (CheckController.instance.isCheckBlockCard(listCardSelect, lastCard))
							{
								// When both the selection and lastCard start with a Point 12 card,
								// no score moves and only the PlayTurn below runs.
								if ((this.listCardSelect[0].Point == 12) && (this.lastCard[0].Point == 12))
								{

								}
								else
								{
									// isChatInTurn is set before scoring.
									GameController.instance.isChatInTurn = true;
									int scoreAdd = 0;
									// scoreAdd is 20 when lastCard[0].Point is 12, whatever its
									// Suit, and 40 otherwise.
									if ((this.lastCard[0].Point == 12))
									{
										if (this.lastCard[0].Suit == "s" || this.lastCard[0].Suit == "c")
										{
											scoreAdd = 20;
										}
										else
										{
											scoreAdd = 20;
										}
									}
									else
									{
										scoreAdd = 40;
									}
									// Example: blocking a set whose first card is not Point 12
									// adds 40, taking this seat from 0 to 40.
									scoreAddInAGame = scoreAddInAGame + scoreAdd;
									// Finds the played entry whose ListCard is the same list
									// object as lastCard (== on a List compares references) and
									// was played by another seat, then deducts scoreAdd there.
									// IDPlayer 0 maps to _playerControl and 1 to 3 map to
									// ListAIController[0] to [2]; for example, IDPlayer 2 makes
									// ListAIController[1] lose 40.
									for (int i = 0; i < GameController.instance.listPlayInTurn.Count; i++)
									{
										if (GameController.instance.listPlayInTurn[i].IsPlay)
										{
											if (CheckController.instance.CheckAbleBlockListCard(GameController.instance.listPlayInTurn[i].ListCard))
											{
												if (GameController.instance.listPlayInTurn[i].ListCard == this.lastCard)
												{
													if (GameController.instance.listPlayInTurn[i].IDPlayer != this._IndexPlayer)
													{
														switch (GameController.instance.listPlayInTurn[i].IDPlayer)
														{
															case 0:
																GameController.instance._playerControl.scoreAddInAGame -= scoreAdd;
																break;
															case 1:
																GameController.instance.ListAIController[0].scoreAddInAGame -= scoreAdd;
																break;
															case 2:
																GameController.instance.ListAIController[1].scoreAddInAGame -= scoreAdd;
																break;
															case 3:
																GameController.instance.ListAIController[2].scoreAddInAGame -= scoreAdd;
																break;
															default:
																break;
														}
													}
												}
											}
										}
									}
								}
								PlayTurn();
							}
						}
						if (this.lastCard.Count == 1)
						{
							if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
							{
								PlayTurn();
							}
						}
						else if (this.lastCard.Count == 2)
						{
							if (CheckController.instance.CheckCardInEventID(listCardSelect) == EventID.DoublePig)
							{
								if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
								{
									PlayTurn();
								}
							}
							else if (listCardSelect.Count == 2)
							{
								if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
								{
									PlayTurn();
								}
							}
						}
						else if (this.lastCard.Count == 3)
						{
							if (CheckController.instance.CheckCardInEventID(listCardSelect) == EventID.TriplePig)
							{
								if (CheckController.instance.CheckListCardHigher(lastCard, listCardSelect))
								{
									PlayTurn();
								}
							}
							else if (this.listCardSelect.Count == 3)
							{
								if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
								{
									PlayTurn();
								}
							}
						}
						else
						{
							if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
							{
								PlayTurn();
							}
						}
					}
					else
					{
						return;
					}
				}
				else if (this.isPlayed == StatusPlayer.DontPlay)
				{
					// A seat that already passed this round passes again on the click.
					PassTurnWithDonPlay();
				}
			}
		}
	}

	/// <summary>
	/// Reports whether CardPlay would accept the current selection, without side effects, and
	/// returns false whenever isPlayAble is false. FixedUpdate uses it to choose between the
	/// btnPlay and btnLook sprites.
	/// </summary>
	public bool CheckPlayerCanPlay()
	{
		if (isPlayAble)
		{
			if (indexTurn == 0)
			{
				// Leading: any recognised combination is enough.
				if (CheckController.instance.CheckCardInEventID(this.listCardSelect) != 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				if (CheckController.instance.CheckCardInEventID(this.listCardSelect) != 0)
				{
					if (CheckController.instance.CheckCardInEventID(this.listCardSelect) == EventID.CardPig)
					{
						// A CardPig selection against a Single returns the CheckListCardHigher
						// result at once; against any other set it goes on to the checks below.
						if (CheckController.instance.CheckCardInEventID(this.lastCard) == EventID.Single)
						{

							if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
							{
								return true;
							}
							else
							{
								return false;
							}
						}
					}
					// When lastCard is blockable, only isCheckBlockCard decides, and the size
					// rules below are not tried.
					if (CheckController.instance.CheckAbleBlockListCard(lastCard))
					{
						if (CheckController.instance.isCheckBlockCard(listCardSelect, lastCard))
						{
							return true;
						}
						else
						{
							return false;
						}
					}
					else if (this.lastCard.Count == 1)
					{
						if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
						{
							return true;
						}
					}
					else if (this.lastCard.Count == 2)
					{
						if (CheckController.instance.CheckCardInEventID(listCardSelect) == EventID.DoublePig)
						{
							if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
							{
								return true;
							}
						}
						else if (listCardSelect.Count == 2)
						{
							if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
							{
								return true;
							}
						}
					}
					else if (this.lastCard.Count == 3)
					{
						if (CheckController.instance.CheckCardInEventID(listCardSelect) == EventID.TriplePig)
						{
							if (CheckController.instance.CheckListCardHigher(lastCard, listCardSelect))
							{
								return true;
							}
						}
						else if (this.listCardSelect.Count == 3)
						{
							if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
							{
								return true;
							}
						}
					}
					else
					{
						if (CheckController.instance.CheckListCardHigher(this.lastCard, this.listCardSelect))
						{
							return true;
						}
					}
				}
				else
				{
					return false;
				}
			}
			
		}
		return false;
	}
	/// <summary>
	/// Passes with lastCard and IndexPlayedLast unchanged, so TurnNext still holds the cards the
	/// next seat must beat. It then calls PassTurnPlay and resets every selection field.
	/// </summary>
	public void PassTurn()
	{
		if (isPlayAble)
		{
			isPlayAble = false;
			isPlayed = StatusPlayer.DontPlay;
			this.listButon[1].gameObject.SetActive(false);
			this.listButon[2].gameObject.SetActive(false);
			this.isPassGO.SetActive(false);
			GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, this.lastCard,false, this.IndexPlayedLast);
			GameController.instance.PassTurnPlay();
			listCardSelect = new List<OfflineBaseCard>();
			_HaveSuggestCard = false;
			_isSelectTG = false;
			listCardTG = new List<OfflineBaseCard>();
		}
	}

	/// <summary>
	/// The same as PassTurn, but it ends with PassTurnPlayWithDonPlay; FixedUpdate calls it for
	/// seats that already passed this round, and CardPlay calls it on a click in that state.
	/// </summary>
	public void PassTurnWithDonPlay()
	{
		if (isPlayAble)
		{
			isPlayAble = false;
			isPlayed = StatusPlayer.DontPlay;
			this.listButon[1].gameObject.SetActive(false);
			this.listButon[2].gameObject.SetActive(false);
			this.isPassGO.SetActive(false);
			GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, this.lastCard,false, this.IndexPlayedLast);
			GameController.instance.PassTurnPlayWithDonPlay();
			listCardSelect = new List<OfflineBaseCard>();
			_HaveSuggestCard = false;
			_isSelectTG = false;
			listCardTG = new List<OfflineBaseCard>();
		}
	}


	/// <summary>
	/// Performs a play without validating it; CardPlay checks the selection first. The selection
	/// must stay intact until RemoveListCardTolist has used it, so it is reset last.
	/// </summary>
	public void PlayTurn()
	{
		for (int i = 0; i < listCardSelect.Count; i++)
		{
			for (int j = 0; j < PanelHand.transform.childCount; j++)
			{
				// Destroy takes effect after the current frame, so childCount and the child
				// indexes stay stable during this loop.
				if (PanelHand.transform.GetChild(j).GetComponent<CardController>()._OfflineCard.Index == listCardSelect[i].Index)
				{
					Destroy(PanelHand.transform.GetChild(j).gameObject);
				}
			}
		}
		// GameController receives the play, then TurnNext records it with true as the played flag
		// and this seat as IndexPlayedLast.
		GameController.instance.PlayCard(listCardSelect, this._IndexPlayer);
		GameController.instance.TurnNext(this.indexTurn, this._IndexPlayer, this.listCardSelect, true, this._IndexPlayer);
		this._listCard = InitializeCard.instance.RemoveListCardTolist(this._listCard, this.listCardSelect);
		this.isPlayed = StatusPlayer.Played;
		listCardSelect = new List<OfflineBaseCard>();
		_HaveSuggestCard = false;
		_isSelectTG = false;
		listCardTG = new List<OfflineBaseCard>();
	}
	/// <summary>
	/// Deals one card per step for each card in seat 0's hand: three face-down cards fly to botPath
	/// and one face-up card goes into PanelHand, 0.15 s apart, before SortCardFirst orders the
	/// hand.
	/// </summary>
	IEnumerator _InsCard()
	{
		this.groupPanel = this.PanelHand.GetComponent<HorizontalLayoutGroup>();
		this.ImageCardGO.SetActive(true);
		for (int i = 0; i < InitializeCard.instance._listPlayer[0].ListCardInHand.Count; i++)
		{
			MusicBackGround.instance.PlaySound(MusicBackGround.instance._chiabai);
			// Offsets scale with the screen, so at 1280 x 720 they are 100 units, and at a width
			// of 1920 the side offsets become 150.
			GameObject cardbot1 = Instantiate(BotCard, new Vector3(GameController.instance.tranformPath[0].position.x + Screen.width/1280f *100f, GameController.instance.tranformPath[0].position.y, GameController.instance.tranformPath[0].position.z), Quaternion.Euler(0, 0, 90));
			cardbot1.transform.SetParent(botPath[0]);
			iTween.MoveTo(cardbot1, iTween.Hash("position", new Vector3(botPath[0].transform.position.x, botPath[0].transform.position.y, botPath[0].transform.position.z), "time", 0.5f, "easetype", iTween.EaseType.linear));
			GameObject cardbot2 = Instantiate(BotCard, new Vector3(GameController.instance.tranformPath[0].position.x, GameController.instance.tranformPath[0].position.y + Screen.height/720f * 100f, GameController.instance.tranformPath[0].position.z), Quaternion.identity);
			cardbot2.transform.SetParent(botPath[1]);
			iTween.MoveTo(cardbot2, iTween.Hash("position", new Vector3(botPath[1].transform.position.x, botPath[1].transform.position.y, botPath[1].transform.position.z), "time", 0.5f, "easetype", iTween.EaseType.linear));
			GameObject cardbot3 = Instantiate(BotCard, new Vector3(GameController.instance.tranformPath[0].position.x - Screen.width / 1280f * 100f, GameController.instance.tranformPath[0].position.y, GameController.instance.tranformPath[0].position.z), Quaternion.Euler(0, 0, 90));
			cardbot3.transform.SetParent(botPath[2]);
			iTween.MoveTo(cardbot3, iTween.Hash("position", new Vector3(botPath[2].transform.position.x, botPath[2].transform.position.y, botPath[2].transform.position.z), "time", 0.5f, "easetype", iTween.EaseType.linear));
			GameObject cardnew = Instantiate(BaseCard, new Vector3(GameController.instance.tranformPath[0].position.x, GameController.instance.tranformPath[0].position.y - Screen.height / 720f *120, GameController.instance.tranformPath[0].position.z), Quaternion.identity);
			cardnew.name = InitializeCard.instance._listPlayer[0].ListCardInHand[i].Name;
			cardnew.transform.localScale = Vector3.one;
			cardnew.transform.SetParent(this.PanelHand.transform);
			// The cards spread 87.5 scaled units apart and are centred using _listCard.Count.
			// Example: with 13 cards at a width of 1280, card 0 lands at -525 and card 12 at +525
			// from PanelHand.
			iTween.MoveTo(cardnew, iTween.Hash("position", new Vector3(this.PanelHand.transform.position.x + (i * 87.5f * (Screen.width / 1280f)) - (_listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2, this.PanelHand.transform.position.y, this.PanelHand.transform.position.z), "time", 0.15f, "easetype", iTween.EaseType.linear));
			cardnew.GetComponent<CardController>()._OfflineCard = InitializeCard.instance._listPlayer[0].ListCardInHand[i];
			// With 13 cards, dealing takes about 1.95 s.
			yield return new WaitForSeconds(0.15f);
		}

		StartCoroutine(SortCardFirst());

	}

	/// <summary>
	/// Waits 1.4 s for the deal tweens and flips the enabled state of the layout group. It then
	/// returns any selected cards to their place, sorts the hand data and tweens each child to its
	/// sorted slot.
	/// </summary>
	IEnumerator SortCardFirst()
	{
		this.ImageCardGO.SetActive(false);
		yield return new WaitForSeconds(1.4f);
		this.groupPanel.enabled = !this.groupPanel.enabled;
		MusicBackGround.instance.PlaySound(MusicBackGround.instance._chiabai);
		if (listCardSelect.Count != 0)
		{
			for (int i = 0; i < this.PanelHand.transform.childCount; i++)
			{
				// Walks listCardSelect backwards because RemoveCard deletes from it inside the
				// loop.
				for (int j = listCardSelect.Count - 1; j >= 0; j--)
				{
					if (listCardSelect[j].Index == this.PanelHand.transform.GetChild(i).GetComponent<CardController>()._OfflineCard.Index)
					{
						// Moves the card's first child back onto the card's own position.
						this.PanelHand.transform.GetChild(i).GetChild(0).gameObject.transform.position = new Vector3(this.PanelHand.transform.GetChild(i).position.x,
							this.PanelHand.transform.GetChild(i).position.y, this.PanelHand.transform.GetChild(i).position.z);
						RemoveCard(listCardSelect[j], listCardSelect);
					}
				}
			}
		}
		// Builds the data list in current child order so SortCard sees exactly the cards on
		// screen.
		List<OfflineBaseCard> tg = new List<OfflineBaseCard>();
		for (int t = 0; t < this.PanelHand.transform.childCount; t++)
		{
			tg.Add(this.PanelHand.transform.GetChild(t).GetComponent<CardController>()._OfflineCard);
		}
		tg = InitializeCard.instance.SortCard(tg);
		for (int i = 0; i < tg.Count; i++)
		{
			for (int j = 0; j < this.PanelHand.transform.childCount; j++)
			{
				if (this.PanelHand.transform.GetChild(j).GetComponent<CardController>()._OfflineCard.Index == tg[i].Index)
				{
					iTween.MoveTo(this.PanelHand.transform.GetChild(j).gameObject, iTween.Hash("position", new Vector3(this.PanelHand.transform.position.x + (i * 87.5f * (Screen.width / 1280f)) - (_listCard.Count - 1) * (Screen.width / 1280f) * 87.5f / 2, this.PanelHand.transform.position.y, this.PanelHand.transform.position.z), "time", 0.5f, "easetype", iTween.EaseType.linear));
					// Keeping the sibling order equal to the sorted order lets later passes read
					// the children already sorted.
					this.PanelHand.transform.GetChild(j).SetSiblingIndex(i);
				}
			}
		}
	}

	/// <summary>
	/// Appends card and returns the same list; null is ignored and no duplicate check is made.
	/// </summary>
	public List<OfflineBaseCard> SelectCard(OfflineBaseCard card, List<OfflineBaseCard> listCard)
	{
		if (card == null) return listCard;
		listCard.Add(card);
		return listCard;
	}
	/// <summary>
	/// The loop matches by Index, but the removal is List.Remove(card), which removes the first
	/// element equal to card under its Equals; null returns the list unchanged.
	/// </summary>
	public List<OfflineBaseCard> RemoveCard(OfflineBaseCard card, List<OfflineBaseCard> listCard)
	{
		if (card == null) return listCard;
		for (int i = 0; i < listCard.Count; i++)
		{
			if (card.Index == listCard[i].Index)
			{
				listCard.Remove(card);
			}
		}
		return listCard;
	}


	/// <summary>
	/// Handler for the sort button. It collects the hand in child order, returns selected cards to
	/// place and clears them from the selection, then sorts and tweens the hand with 65-unit
	/// spacing.
	/// </summary>
	public void SordCardPosition()
	{
		MusicBackGround.instance.PlaySound(MusicBackGround.instance._chiabai);
		List<OfflineBaseCard> tg = new List<OfflineBaseCard>();

		for (int t = 0; t < this.PanelHand.transform.childCount; t++)
		{
			tg.Add(this.PanelHand.transform.GetChild(t).GetComponent<CardController>()._OfflineCard);
		}
		if (listCardSelect.Count != 0)
		{
			for (int i = 0; i < this.PanelHand.transform.childCount; i++)
			{
				for (int j = listCardSelect.Count - 1; j >= 0; j--)
				{
					if (listCardSelect[j].Index == this.PanelHand.transform.GetChild(i).GetComponent<CardController>()._OfflineCard.Index)
					{
						this.PanelHand.transform.GetChild(i).GetChild(0).gameObject.transform.position = new Vector3(this.PanelHand.transform.GetChild(i).position.x,
							this.PanelHand.transform.GetChild(i).position.y, this.PanelHand.transform.GetChild(i).position.z);
						RemoveCard(listCardSelect[j], listCardSelect);
					}
				}
			}
		}
		// Cases 1 and 2 subtract 12*65/2 = 390 and cases 3 and 4 subtract 780/2 = 390 scaled
		// units, so each places card i at 65*i - 390. For example, i = 0 goes to -390 and i = 12
		// to +390 at a width of 1280.
		switch (isclick)
		{
			case 1:
				tg = InitializeCard.instance.SortCard(tg);
				for (int i = 0; i < tg.Count; i++)
				{
					for (int j = 0; j < this.PanelHand.transform.childCount; j++)
					{
						if (this.PanelHand.transform.GetChild(j).GetComponent<CardController>()._OfflineCard.Index == tg[i].Index)
						{
							iTween.MoveTo(this.PanelHand.transform.GetChild(j).gameObject, iTween.Hash("position", new Vector3(this.PanelHand.transform.position.x + (i * 65 * (Screen.width / 1280f)) - 12 * (Screen.width / 1280f) * 65 / 2, this.PanelHand.transform.position.y, this.PanelHand.transform.position.z), "time", 0.5f, "easetype", iTween.EaseType.linear));
							this.PanelHand.transform.GetChild(j).SetSiblingIndex(i);
						}
					}
				}
				isclick++;
				break;
			case 2:
				tg = InitializeCard.instance.SortCard(tg);
				for (int i = 0; i < tg.Count; i++)
				{
					for (int j = 0; j < this.PanelHand.transform.childCount; j++)
					{
						if (this.PanelHand.transform.GetChild(j).GetComponent<CardController>()._OfflineCard.Index == tg[i].Index)
						{
							iTween.MoveTo(this.PanelHand.transform.GetChild(j).gameObject, iTween.Hash("position", new Vector3(this.PanelHand.transform.position.x + (i * 65 * (Screen.width / 1280f)) - 12 * (Screen.width / 1280f) * 65 / 2, this.PanelHand.transform.position.y, this.PanelHand.transform.position.z), "time", 0.5f, "easetype", iTween.EaseType.linear));
							this.PanelHand.transform.GetChild(j).SetSiblingIndex(i);
						}
					}
				}
				isclick++;
				break;
			case 3:
				tg = InitializeCard.instance.SortCard(tg);
				for (int i = 0; i < tg.Count; i++)
				{
					for (int j = 0; j < this.PanelHand.transform.childCount; j++)
					{
						if (this.PanelHand.transform.GetChild(j).GetComponent<CardController>()._OfflineCard.Index == tg[i].Index)
						{
							iTween.MoveTo(this.PanelHand.transform.GetChild(j).gameObject, iTween.Hash("position", new Vector3(this.PanelHand.transform.position.x + (i * 65 * (Screen.width / 1280f)) - 780 * (Screen.width / 1280f) / 2, this.PanelHand.transform.position.y, this.PanelHand.transform.position.z), "time", 0.5f, "easetype", iTween.EaseType.linear));
							this.PanelHand.transform.GetChild(j).SetSiblingIndex(i);
						}
					}
				}
				isclick++;
				break;
			case 4:
				tg = InitializeCard.instance.SortCard(tg);
				for (int i = 0; i < tg.Count; i++)
				{
					for (int j = 0; j < this.PanelHand.transform.childCount; j++)
					{
						if (this.PanelHand.transform.GetChild(j).GetComponent<CardController>()._OfflineCard.Index == tg[i].Index)
						{
							iTween.MoveTo(this.PanelHand.transform.GetChild(j).gameObject, iTween.Hash("position", new Vector3(this.PanelHand.transform.position.x + (i * 65 * (Screen.width / 1280f)) - 780 * (Screen.width / 1280f) / 2, this.PanelHand.transform.position.y, this.PanelHand.transform.position.z), "time", 0.5f, "easetype", iTween.EaseType.linear));
							this.PanelHand.transform.GetChild(j).SetSiblingIndex(i);
						}
					}
				}
				// After case 4 the cycle starts over at 1.
				isclick=1;
				break;
		}
	}

	/// <summary>
	/// Returns a suggested set built around card, or null when none is found. Leading uses
	/// SuggestListCard on the hand, a blockable lastCard uses CheckBlockCard, and any other
	/// lastCard uses SuggestListCard with lastCard; a found set sets _HaveSuggestCard.
	/// </summary>
	public List<OfflineBaseCard> SuggestCardForPlayer(OfflineBaseCard card)
	{
		if (this.indexTurn == 0)
		{
			if (CheckController.instance.SuggestListCard(this._listCard, card).Count != 0)
			{
				_HaveSuggestCard = true;
				return CheckController.instance.SuggestListCard(this._listCard, card);
			}
		}
		else
		{
			if (CheckController.instance.CheckAbleBlockListCard(lastCard))
			{
				List<OfflineBaseCard> listCardHighter = CheckController.instance.CheckBlockCard(this._listCard, this.lastCard, card);
				if (listCardHighter != null)
                {
					this._HaveSuggestCard = true;
					return listCardHighter;
				}
			}
			else
			{
				if (CheckController.instance.SuggestListCard(this._listCard, this.lastCard, card).Count != 0)
				{
					_HaveSuggestCard = true;
					return CheckController.instance.SuggestListCard(this._listCard, this.lastCard, card);
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Called from FixedUpdate whenever there are cards to beat. It adopts listCardTG as the
	/// selection once, making both fields the same list. When the selection is empty, it clears the
	/// suggestion state so a fresh suggestion can be taken.
	/// </summary>
	public void SetUpListSelectCard()
    {
		if (_HaveSuggestCard)
		{
			if (!_isSelectTG && listCardTG != null && listCardTG.Count != 0)
			{
				_isSelectTG = true;
				listCardSelect = listCardTG;
			}
		}
		if (listCardSelect == null || listCardSelect.Count == 0)
		{
			_HaveSuggestCard = false;
			_isSelectTG = false;
			listCardTG = new List<OfflineBaseCard>();
		}
	}
}
