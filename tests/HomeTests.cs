/*
 * Books an office task from the home scene for a new player and follows it end to end. It checks
 * the room turning, the AP spent at the start, the character's walk and animation, and the gold
 * paid once the task's processing time has passed. It also checks the daily quest row and that
 * both amounts survive a restart. Task figures come from TableManager, so the asserts hold
 * whatever the table's values are.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class HomeTests : GameTest
{
    [Fact]
    public void ABookedTaskSpendsItsAPAtStartAndPaysItsRewardWhenItsTimeHasPassed()
    {
        // 오늘의 퀘스트에 회사 태스크가 있는 새 플레이어
        CharacterDB db = NewPlayer();
        // Calls Get_ForceDailyQuestGoals again and again until one of the goals it returns is the
        // office task. The final quest-row check needs that goal.
        while (!db.Get_ForceDailyQuestGoals().Exists(goal => goal.Get_QuestKey() == (int)E_STATISTICS_KEY.KEY_TASK_OFFICE)) { }
        ItemDB.Progress_Save();
        HomeScene home = Open<HomeScene>("HomeScene");
        int ap = db.Get_FinalAP(), gold = db.Get_FinalGold();
        var rooms = Field<Dictionary<HOME_ROOM, List<HomeMenuBT>>>(home, "dicRoomButtons");
        HomeMenuBT office = rooms[HOME_ROOM.OFFICE_ROOM][0];
        CharacterTaskData task = TableManager.GetInstance().GetCharTaskData(office.Get_TaskInfo().Get_TaskUID());
        Assert.Equal(TYPE_KEY.RESOURCE_GOLD, (TYPE_KEY)task.iRewardItemIdx1);

        // 거리 → 집 → 회사: 그 방의 버튼만 보임
        home.Button_NextRoom();
        EngineLoop.Run(2f);
        home.Button_NextRoom();
        EngineLoop.Run(2f);
        Assert.True(office.gameObject.activeInHierarchy);
        Assert.False(rooms[HOME_ROOM.STREET_ROOM][0].gameObject.activeInHierarchy);
        // After two room steps, each given 2 s to finish, homeObj faces 180° around y (compared to
        // 2 decimals).
        Assert.Equal(180f, Field<GameObject>(home, "homeObj").transform.eulerAngles.y, 2);

        // 예약: 캐릭터가 시작할 때 AP 를 쓰고, 태스크 자리로 걸어가 그 동작을 함; 보상은 처리 시간이 지나야
        CharacterBase character = Field<CharacterBase>(home, "character");
        Vector3 idle = character.transform.position;
        office.HomeMenuEvent();
        Assert.True(EngineLoop.RunUntil(() => db.Get_FinalAP() != ap, 3f));
        // The moment the AP changed is taken as the task's start. The reward must arrive between
        // iProcessingTime − 0.1 s and iProcessingTime + 1 s after it.
        float started = Time.time;
        Assert.Equal(ap - task.iUseResourceVal, db.Get_FinalAP());
        Assert.True(character.IsMoving);
        Assert.True(EngineLoop.RunUntil(() => !character.IsMoving, 10f));
        Assert.NotEqual(idle, character.transform.position);
        Assert.True(character.GetComponent<Animator>().IsTriggerSet(Downhill.KeyEnum.GetKeyValue(office.Get_TaskInfo().Get_CharacterAni())));
        Assert.True(character.IsCharcterAnimation);

        // 태스크 중에 창고를 누르면 집을 떠나지 않음
        rooms[HOME_ROOM.STREET_ROOM].Find(bt => bt.Get_CharacterAni == KEY_ANIM_LIST.KEY_STREET_STORAGE).HomeMenuEvent();
        // Allows the processing time plus 5 s for the gold to change. The storage button was
        // pressed during the task, yet the scene must still be HomeScene.
        Assert.True(EngineLoop.RunUntil(() => db.Get_FinalGold() != gold, task.iProcessingTime + 5f));
        Assert.Equal("HomeScene", SceneManager.GetActiveScene().name);
        Assert.InRange(Time.time - started, task.iProcessingTime - 0.1f, task.iProcessingTime + 1f);
        Assert.Equal(gold + task.iRewardItemCount1, db.Get_FinalGold());
        Assert.False(character.IsCharcterAnimation);

        // 퀘스트 패널의 회사 태스크 줄이 셈
        QuestPrefab[] rows = Field<QuestPrefab[]>(Field<QuestPanel>(home, "questPanel"), "dailyPrefabs");
        // The goal's index in the daily goals picks its row among the panel's prefabs. A count of
        // one shows as a label starting "1/".
        int row = db.Get_DailyQuestGoals().FindIndex(goal => goal.Get_QuestKey() == (int)E_STATISTICS_KEY.KEY_TASK_OFFICE);
        Assert.StartsWith("1/", Field<UILabel>(rows[row], "goalInfoLabel").text);

        // Reloads the saved data as a new run would, so the gold gained and AP spent must have
        // been saved.
        Restart();
        Assert.Equal(gold + task.iRewardItemCount1, ItemDB.Get_CharacterDB().Get_FinalGold());
        Assert.Equal(ap - task.iUseResourceVal, ItemDB.Get_CharacterDB().Get_FinalAP());
    }
}
