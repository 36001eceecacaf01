using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using DownHillMasters;

public class CharacterCardTests : GameTest
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    static CharacterInfo Card(KEY_CHARACTER_LIST character)
    {
        foreach (CharacterInfo card in UnityEngine.Object.FindObjectsOfType<CharacterInfo>())
            if (Field<KEY_CHARACTER_LIST>(card, "character") == character) return card;
        return null;
    }

    /// <summary>A player who owns Steve and took him a day less the given seconds ago.</summary>
    static void OwnSteve(double secondsLeft)
    {
        NewPlayer();
        UserData user = ItemDB.Get_UserData();
        Field<List<int>>(user, "ownedCharacterList").Add((int)KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE);
        long now = (long)typeof(UserData).GetMethod("Get_NowTicks", Any).Invoke(null, null);
        Set(user, "lastCharacterTicks", now - TimeSpan.TicksPerDay + (long)(secondsLeft * TimeSpan.TicksPerSecond));
        ItemDB.Progress_Save();
    }

    [Fact]
    public void WithOneCharacterOwnedTheOthersWaitForTheCountdownAndOnlyPickableCardsSelect()
    {
        OwnSteve(5);
        Open<CharacterInfo>("SelectScene");

        CharacterInfo steve = Card(KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE);
        CharacterInfo syneza = Card(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA);
        CharacterInfo marie = Card(KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE);

        // The owned card shows its level; the others are grey, closed and count down.
        Assert.Equal("LV.1", Field<UILabel>(steve, "levelLabel").text);
        Assert.True(Field<GameObject>(steve, "levelPanel").activeSelf);
        Assert.False(Field<UILabel>(steve, "countDownLabel").gameObject.activeSelf);
        foreach (CharacterInfo locked in new[] { syneza, marie })
        {
            Assert.False(locked.GetComponent<BoxCollider>().enabled);
            Assert.Equal(new Color(0.5f, 0.5f, 0.5f), Field<UISprite[]>(locked, "disableColorSprite")[0].color);
            Assert.True(Field<UILabel>(locked, "countDownLabel").gameObject.activeSelf);
        }
        Assert.Equal("00:00:05", Field<UILabel>(syneza, "countDownLabel").text);

        // A greyed card cannot be picked; the owned one can.
        syneza.Progress_SelectCharacter();
        Assert.False(syneza.GetComponent<UIToggle>().value);
        steve.Progress_SelectCharacter();
        Assert.True(steve.GetComponent<UIToggle>().value);

        // The countdown falls with the loop until the cards open.
        EngineLoop.Run(1f);
        Assert.Equal("00:00:04", Field<UILabel>(syneza, "countDownLabel").text);
        Assert.True(EngineLoop.RunUntil(() => syneza.GetComponent<BoxCollider>().enabled, 6f));
        Assert.Equal("00:00:00", Field<UILabel>(syneza, "countDownLabel").text);
        Assert.False(Field<UILabel>(syneza, "countDownLabel").gameObject.activeSelf);
        Assert.Equal(Color.white, Field<UISprite[]>(syneza, "disableColorSprite")[0].color);
        Assert.True(marie.GetComponent<BoxCollider>().enabled);

        // The claimable card now selects, and the owned one goes off (one toggle group).
        syneza.Progress_SelectCharacter();
        Assert.True(syneza.GetComponent<UIToggle>().value);
        Assert.False(steve.GetComponent<UIToggle>().value);
    }
}
