/*
 * Refills resources on request: five action points through ItemDB, or a count change of three on a
 * given task.
 */
using UnityEngine;
using UnityEngine.UI;

public class RefillManager {
    public RefillManager( ) {

	}
    public void Porgress_ActionPointRefill( ) {
        // 일단 5개 채움으로.
        ItemDB.Progress_ObtainMoneyType(TYPE_KEY.RESOURCE_ACTION_POINT, 5, false);
    }
    public void Progress_TaskPointRefill( HomeTaskInfo refillTask ) {
        refillTask.Set_CountChange( 3 );
    }
}
