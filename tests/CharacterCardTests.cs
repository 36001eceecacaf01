/*
 * Drives the character-select scene through a new player's first pick and confirmation and through
 * two later restarts, checking each card's toggle, labels, collider, colour and countdown through
 * fields read by reflection. Card finds a scene's card by its character key. The test leans on
 * GameTest's Open, Field, Set and Restart, and on EngineLoop to advance frames and loop time, so
 * the countdown can be watched ending.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using DownHillMasters;

public class CharacterCardTests : GameTest
{
    /// <summary>
    /// Wide enough to find a static method whether it is public or not; used only to reach
    /// UserData's Get_NowTicks.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// Scans every CharacterInfo in the scene and returns the first whose character field equals
    /// the key, or null when none does. The test calls it again after each Open so that it checks
    /// the cards of the newly loaded scene.
    /// </summary>
    static CharacterInfo Card(KEY_CHARACTER_LIST character)
    {
        foreach (CharacterInfo card in UnityEngine.Object.FindObjectsOfType<CharacterInfo>())
            if (Field<KEY_CHARACTER_LIST>(card, "character") == character) return card;
        return null;
    }

    [Fact]
    public void ANewPlayerPicksAndConfirmsARiderWhoIsKeptAndTheOthersWaitForTheCountdown()
    {
        SelectScene select = Open<SelectScene>("SelectScene");
        Assert.True(Field<GameObject>(select, "selectIntro").activeSelf);
        CharacterInfo steve = Card(KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE);
        CharacterInfo syneza = Card(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA);
        CharacterInfo marie = Card(KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE);

        // A pick shows the rider's name and job and leaves the other cards off.
        steve.Progress_SelectCharacter();
        // Picking Syneza after Steve must switch Steve's toggle off, so only one card stays
        // selected.
        syneza.Progress_SelectCharacter();
        Assert.True(syneza.GetComponent<UIToggle>().value);
        Assert.False(steve.GetComponent<UIToggle>().value);
        CharacterDescription description = UnityEngine.Object.FindObjectOfType<CharacterDescription>();
        Assert.Equal("Syneza", Field<LocalizeLabel>(description, "nameLabel").text);
        Assert.Equal("Cook", Field<LocalizeLabel>(description, "jobLabel").text);

        // The confirmation gives her, plays her and opens her home.
        select.Button_Confirm();
        // RunUntil gives true once the active scene is HomeScene within 2 s of loop time. The
        // extra Step lets the home scene's first frame run before its portrait label is read.
        Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().name == "HomeScene", 2f));
        EngineLoop.Step();
        Assert.Equal(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA, GlobalDataManager.GetInstance().Get_CharacterNameEnum);
        Assert.Equal("Syneza", Field<UILabel>(UnityEngine.Object.FindObjectOfType<HomePortrait>(), "characterName").text);

        // After a restart she is owned; the others are grey, closed and count down.
        Restart();
        Open<SelectScene>("SelectScene");
        steve = Card(KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE);
        syneza = Card(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA);
        marie = Card(KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE);
        Assert.True(ItemDB.Get_UserData().Check_HaveCharacter(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA));
        Assert.Equal("LV.1", Field<UILabel>(syneza, "levelLabel").text);
        // Steve and Marie are not owned, so both cards have their collider off, a grey first
        // sprite and a visible countdown.
        foreach (CharacterInfo locked in new[] { steve, marie })
        {
            Assert.False(locked.GetComponent<BoxCollider>().enabled);
            Assert.Equal(new Color(0.5f, 0.5f, 0.5f), Field<UISprite[]>(locked, "disableColorSprite")[0].color);
            Assert.True(Field<UILabel>(locked, "countDownLabel").gameObject.activeSelf);
        }
        // The wait is one day from lastCharacterTicks, so right after the pick the label shows a
        // full 24:00:00.
        Assert.Equal("24:00:00", Field<UILabel>(steve, "countDownLabel").text);
        // A locked card refuses the pick and its toggle stays off.
        steve.Progress_SelectCharacter();
        Assert.False(steve.GetComponent<UIToggle>().value);

        // With the countdown 5 s from its end, the cards open on the loop.
        long now = (long)typeof(UserData).GetMethod("Get_NowTicks", Any).Invoke(null, null);
        // Moves lastCharacterTicks back by a day less 5 s, so the one-day wait ends 5 s from now.
        // After 1 s of loop time the label reads 00:00:04, and within 6 s Marie's collider comes
        // on. At that point the label shows 00:00:00 and is hidden, and the sprite is white again.
        Set(ItemDB.Get_UserData(), "lastCharacterTicks", now - TimeSpan.TicksPerDay + 5 * TimeSpan.TicksPerSecond);
        ItemDB.Progress_Save();
        EngineLoop.Run(1f);
        Assert.Equal("00:00:04", Field<UILabel>(marie, "countDownLabel").text);
        Assert.True(EngineLoop.RunUntil(() => marie.GetComponent<BoxCollider>().enabled, 6f));
        Assert.Equal("00:00:00", Field<UILabel>(marie, "countDownLabel").text);
        Assert.False(Field<UILabel>(marie, "countDownLabel").gameObject.activeSelf);
        Assert.Equal(Color.white, Field<UISprite[]>(marie, "disableColorSprite")[0].color);

        // Next run, the owned rider is closed and the new one is offered.
        Restart();
        // On this run the select scene shows the other-character panel: the owned Syneza is closed
        // and Marie, whose wait has ended, is open.
        select = Open<SelectScene>("SelectScene");
        Assert.True(Field<SelectOtherCharacter>(select, "selectOtherCharacter").gameObject.activeSelf);
        Assert.False(Card(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA).GetComponent<BoxCollider>().enabled);
        Assert.True(Card(KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE).GetComponent<BoxCollider>().enabled);
    }
}
