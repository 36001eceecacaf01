using UnityEngine;

/// <summary>
/// The character cards of the select scene (DownHillMasters.CharacterInfo): which characters the
/// player owns (ownedCharacterList of the core) and the countdown until the next free character.
/// The first character is free at once; each later one after NEXT_CHARACTER_HOURS from the time
/// the last one was taken.
/// </summary>
public partial class UserData
{
    // 다음 캐릭터를 받을 수 있을 때까지의 시간
    private const int NEXT_CHARACTER_HOURS = 24;

    // 고를 수 있는 캐릭터 수 (스티브, 시네자, 마리)
    private const int CHARACTER_COUNT = 3;

    // 마지막 캐릭터를 받은 시각 (Ticks, 0 이면 없음)
    [SerializeField] internal long lastCharacterTicks = 0;

    // 캐릭터를 받는다: 다음 캐릭터까지의 기다림은 지금부터 센다
    public void Progress_GetCharacter(KEY_CHARACTER_LIST character)
    {
        ownedCharacterList.Add((int)character);
        lastCharacterTicks = Get_NowTicks();
    }

    public bool Check_HaveCharacter(KEY_CHARACTER_LIST character)
    {
        return ownedCharacterList.Contains((int)character);
    }

    /// <summary>
    /// A free character can be taken now: none is owned yet, or the countdown since the last one
    /// has run out. With every character owned there is none left to take.
    /// </summary>
    public bool Check_CanGetCharacter()
    {
        if (ownedCharacterList.Count == 0)
        {
            return true;
        }
        if (ownedCharacterList.Count >= CHARACTER_COUNT)
        {
            return false;
        }
        return Get_LeftNextCharacterTicks() <= 0;
    }

    /// <summary>
    /// The time left until the next free character, as "hh:mm:ss" (seconds rounded up); "00:00:00"
    /// once it can be taken.
    /// </summary>
    public string Get_LeftNextCharacterSelectTime()
    {
        long leftTicks = ownedCharacterList.Count == 0 ? 0 : System.Math.Max(0, Get_LeftNextCharacterTicks());
        int seconds = (int)System.Math.Ceiling((double)leftTicks / System.TimeSpan.TicksPerSecond);
        return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, (seconds % 3600) / 60, seconds % 60);
    }

    private long Get_LeftNextCharacterTicks()
    {
        return lastCharacterTicks + NEXT_CHARACTER_HOURS * System.TimeSpan.TicksPerHour - Get_NowTicks();
    }

    // 지금 시각 (Ticks): 실행을 시작할 때의 기기 시계에 게임의 실제 흐른 시간을 더함.
    // 게임이 도는 동안은 프레임 루프를 따라, 꺼져 있던 동안은 기기 시계로 기다림이 줄어든다.
    private static long clockStartTicks = 0;
    private static float lastRealtime = -1.0f;

    internal static long Get_NowTicks()
    {
        float realtime = Time.realtimeSinceStartup;
        if (clockStartTicks == 0 || realtime < lastRealtime)
        {
            clockStartTicks = System.DateTime.Now.Ticks - (long)(realtime * (double)System.TimeSpan.TicksPerSecond);
        }
        lastRealtime = realtime;

        return clockStartTicks + (long)(realtime * (double)System.TimeSpan.TicksPerSecond);
    }
}
