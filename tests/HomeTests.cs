using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class HomeTests : GameTest
{
    [Fact]
    public void ABookedTaskSpendsItsAPAtStartAndPaysItsRewardWhenItsTimeHasPassed()
    {
        HomeScene home = Open<HomeScene>("HomeScene");
        CharacterDB db = ItemDB.Get_CharacterDB();
        int ap = db.Get_FinalAP(), gold = db.Get_FinalGold();
        HomeMenuBT office = Field<Dictionary<HOME_ROOM, List<HomeMenuBT>>>(home, "dicRoomButtons")[HOME_ROOM.OFFICE_ROOM][0];
        CharacterTaskData task = TableManager.GetInstance().GetCharTaskData(office.Get_TaskInfo().Get_TaskUID());
        Assert.Equal(TYPE_KEY.RESOURCE_GOLD, (TYPE_KEY)task.iRewardItemIdx1);

        // 예약: 캐릭터가 회사로 가서 시작할 때 AP 를 쓰고, 보상은 처리 시간이 지나야
        office.HomeMenuEvent();
        Assert.True(EngineLoop.RunUntil(() => db.Get_FinalAP() != ap, 3f));
        float started = Time.time;
        Assert.Equal(ap - task.iUseResourceVal, db.Get_FinalAP());
        Assert.True(EngineLoop.RunUntil(() => db.Get_FinalGold() != gold, task.iProcessingTime + 5f));
        Assert.InRange(Time.time - started, task.iProcessingTime - 0.1f, task.iProcessingTime + 1f);
        Assert.Equal(gold + task.iRewardItemCount1, db.Get_FinalGold());

        Restart();
        Assert.Equal(gold + task.iRewardItemCount1, ItemDB.Get_CharacterDB().Get_FinalGold());
        Assert.Equal(ap - task.iUseResourceVal, ItemDB.Get_CharacterDB().Get_FinalAP());
    }
}
