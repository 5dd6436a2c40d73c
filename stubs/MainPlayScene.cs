// Stand-in for the MainPlay scene file: Register puts a builder under "MainPlay" with the frame
// loop, which creates the scene's objects and wires every public field that the scripts read, as
// the Unity editor's Inspector would. Sprites and clips are blank placeholders. Positions are in
// screen units (1280 x 720).
using UnityEngine;
using UnityEngine.UI;

public static class MainPlayScene
{
    public static void Register()
    {
        FrameLoop.RegisterScene("MainPlay", Build);
    }

    static void Build()
    {
        if (GameManager.instance == null)
        {
            new GameObject("GameManager").AddComponent<GameManager>();
        }
        if (MusicBackGround.instance == null)
        {
            GameObject musicGO = new GameObject("MusicBackGround");
            musicGO.AddComponent<AudioSource>();
            MusicBackGround music = musicGO.AddComponent<MusicBackGround>();
            music._chiabai = Clip("chiabai");
            music._boluot = Clip("boluot");
            music._alert = Clip("alert");
            music._phaohoa = Clip("phaohoa");
            music._win = Clip("win");
        }
        new GameObject("InitializeCard").AddComponent<InitializeCard>();
        new GameObject("CheckController").AddComponent<CheckController>();

        // Canvas here is a plain GameObject with no Canvas component, which a canvas in a Unity
        // scene carries.
        Transform canvas = new GameObject("Canvas").transform;
        Transform prefabs = Make("Prefabs", canvas, 0, 0, false).transform;
        GameObject baseCard = Make("BaseCard", prefabs, 0, 0);
        baseCard.AddComponent<CardController>();
        baseCard.AddComponent<Draggable>();
        Make("Face", baseCard.transform, 0, 0);
        Make("Dim", baseCard.transform, 0, 0, false);
        GameObject botCard = Make("BotCard", prefabs, 0, 0);
        GameObject cardShow = Make("CardShow", prefabs, 0, 0);

        GameController game = Make("GameController", canvas, 0, 0).AddComponent<GameController>();
        game.PanelFirst = Make("PanelFirst", canvas, 640, 400).transform;
        game.PanelSecond = Make("PanelSecond", canvas, 640, 330).transform;
        game.BaseCard = baseCard;
        game.CardShowGO = cardShow;
        game.tranformPath = new Transform[5];
        game.tranformPath[0] = Make("PathDeal", canvas, 640, 360).transform;
        game.tranformPath[1] = Make("PathPlayer", canvas, 640, 120).transform;
        game.tranformPath[2] = Make("PathBot1", canvas, 1180, 360).transform;
        game.tranformPath[3] = Make("PathBot2", canvas, 640, 650).transform;
        game.tranformPath[4] = Make("PathBot3", canvas, 100, 360).transform;
        game.btnPlayAgain = Make("btnPlayAgain", canvas, 640, 360, false);
        game.lstTxtScore = new Text[4];
        game.NamePlayer = new Text[3];
        game.playSamGO = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            game.lstTxtScore[i] = Make("TxtScore" + i, canvas, 0, 0).AddComponent<Text>();
            game.playSamGO[i] = Make("PlaySam" + i, canvas, 0, 0, false);
        }
        for (int i = 0; i < 3; i++)
        {
            game.NamePlayer[i] = Make("NamePlayer" + (i + 1), canvas, 0, 0).AddComponent<Text>();
        }
        game.TxtScoreAddPlayer0 = Make("TxtScoreAddPlayer0", canvas, 640, 200, false).AddComponent<Text>();
        game.TxtScoreAddPlayer1 = Make("TxtScoreAddPlayer1", canvas, 1100, 360, false).AddComponent<Text>();
        game.TxtScoreAddPlayer2 = Make("TxtScoreAddPlayer2", canvas, 640, 600, false).AddComponent<Text>();
        game.TxtScoreAddPlayer3 = Make("TxtScoreAddPlayer3", canvas, 180, 360, false).AddComponent<Text>();
        game._SoundOn = new Sprite { name = "SoundOn" };
        game._SoundOff = new Sprite { name = "SoundOff" };
        game.SoundImage = Make("btnSound", canvas, 1240, 680).AddComponent<Image>();
        game.panelScoreGO = Make("PanelScore", canvas, 640, 1000);
        game.PanelBot1 = Make("PanelBot1", canvas, 1000, 360, false);
        game.PanelBot2 = Make("PanelBot2", canvas, 640, 560, false);
        game.PanelBot3 = Make("PanelBot3", canvas, 280, 360, false);

        game.listBotPosition = new Transform[3];
        Vector3[] seats = { new Vector3(1180, 360, 0), new Vector3(640, 650, 0), new Vector3(100, 360, 0) };
        for (int i = 0; i < 3; i++)
        {
            game.listBotPosition[i] = Make("BotPosition" + (i + 1), canvas, seats[i].x, seats[i].y).transform;
            GameObject botGO = Make("Bot", game.listBotPosition[i], seats[i].x, seats[i].y, false);
            AIController bot = botGO.AddComponent<AIController>();
            bot.isPlayingGO = Make("isPlaying", botGO.transform, 0, 0, false);
            bot.isPassGO = Make("isPass", botGO.transform, 0, 0, false);
            bot.bgCardGO = Make("bgCard", botGO.transform, 0, 0);
            bot.Bao1 = Make("Bao1", botGO.transform, 0, 0, false);
            bot.ListImageCardShow = new GameObject[10];
            for (int j = 0; j < 10; j++)
            {
                bot.ListImageCardShow[j] = Make("ImageCard" + j, bot.bgCardGO.transform, 0, 0);
            }
        }

        game.posPlayer = Make("posPlayer", canvas, 640, 100, false).transform;
        PlayerController player = game.posPlayer.gameObject.AddComponent<PlayerController>();
        game._playerControl = player;
        player.listButon = new GameObject[3];
        player.listButon[0] = Make("btnSort", game.posPlayer, 1180, 60);
        player.listButon[1] = Make("btnPlay", game.posPlayer, 1000, 60, false);
        player.listButon[1].AddComponent<Image>();
        player.listButon[2] = Make("btnPass", game.posPlayer, 860, 60, false);
        player.PanelHand = Make("PanelHand", game.posPlayer, 640, 100).transform;
        // This stub's HorizontalLayoutGroup moves no children, so the hand's cards keep the
        // positions that code gives them; in Unity the group lays its children out along a row.
        player.PanelHand.gameObject.AddComponent<HorizontalLayoutGroup>();
        player.BaseCard = baseCard;
        player.BotCard = botCard;
        player.botPath = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            player.botPath[i] = Make("BotPath" + (i + 1), canvas, seats[i].x, seats[i].y).transform;
        }
        player.isPassGO = Make("isPass", game.posPlayer, 640, 200, false);
        player.isPlayingGO = Make("isPlaying", game.posPlayer, 640, 200, false);
        player.fireWorkGameOVerGO = Make("FireWork", canvas, 640, 360, false);
        player.ImageCardGO = Make("ImageCard", canvas, 640, 360, false);
        player.Bao1 = Make("Bao1", game.posPlayer, 640, 220, false);
        player.btnLook = new Sprite { name = "btnLook" };
        player.btnPlay = new Sprite { name = "btnPlay" };
        player.btnSAM = Make("btnSAM", game.posPlayer, 540, 300, false);
        player.btnHuySAM = Make("btnHuySAM", game.posPlayer, 740, 300, false);
    }

    static GameObject Make(string name, Transform parent, float x, float y, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        go.transform.position = new Vector3(x, y, 0);
        go.SetActive(active);
        return go;
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }
}
