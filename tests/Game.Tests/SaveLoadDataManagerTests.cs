/*
 * Round-trips a Room through SaveLoadDataManager in a temp save folder. With no file, LoadRoom
 * throws FileNotFoundException. A saved room with a changed state, score, name and turn comes back
 * field by field, and a file of plain text makes LoadRoom throw.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveLoadDataManagerTests : Cards
{
    [Fact]
    public void ARoomComesBackAsSavedAndAMissingOrBrokenFileFails()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        string file = Application.persistentDataPath + "/roomdata.dat";
        Assert.False(File.Exists(file));
        Assert.Throws<FileNotFoundException>(() => SaveLoadDataManager.LoadRoom());

        Room room = init.InitializeRoom();
        // These values differ from a fresh deal, so reading them back shows they were written. The
        // score of -7.5 checks that a fractional score survives.
        room.isGameOver = TypeGameOver.PlayContinue;
        room.listPlayer[2].Score = -7.5f;
        room.listPlayer[3].Name = "Bot";
        room.listTurn.Add(new IndexPlayed { Index = 1, IDPlayer = 3, ListCard = Hand("4s 4d"), IsPlay = true, IndexPlayedLast = 3 });
        SaveLoadDataManager.SaveRoom(room);
        Room loaded = SaveLoadDataManager.LoadRoom().roomResume;
        Assert.Equal(TypeGameOver.PlayContinue, loaded.isGameOver);
        Assert.Equal(-1, loaded.indexWin);
        Assert.Equal(-7.5f, loaded.listPlayer[2].Score);
        Assert.Equal("Bot", loaded.listPlayer[3].Name);
        Assert.Equal(Names(room.listPlayer[1].ListCardInHand), Names(loaded.listPlayer[1].ListCardInHand));
        Assert.Equal("4s 4d", Names(loaded.listTurn[0].ListCard));

        File.WriteAllText(file, "not a room");
        Assert.ThrowsAny<System.Exception>(() => SaveLoadDataManager.LoadRoom());
    }
}
