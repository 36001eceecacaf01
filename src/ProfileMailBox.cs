using System.Collections.Generic;
using UnityEngine;

// 프로필 메뉴에서 '메일' 을 누를 때 나오는 팝업
// 유저는 메일함 속에서 배달 받은 아이템을 수령할 수 있다.
public class ProfileMailBox : MonoBehaviour {

    #region MailBox Variable
    [Header("메일 프리펩 저장 리스트")]
    [SerializeField] UIGrid spawnGrid;
    [Header("생성할 메일 프레펩")]
    [SerializeField] GameObject emptyShowObj;
    [Header("생성할 메일 프레펩")]
    [SerializeField] MailPrefab mailPrefab;
    [Header("메일 프리펩 저장 리스트")]
    List<MailPrefab> mailPrefabs = new List<MailPrefab>();
    #endregion

    #region MailBox Method

    /// <summary>
    /// 메일함 새로고침
    /// </summary>
    public void Refresh_Popup()
    {
        gameObject.SetActive(true);

        // 현재 캐릭터가 가지고 있는 메일 리스트를 받아옴.
        List<MailData> list = ItemDB.Get_CharacterDB().Get_MailList();

        Progress_SettingMailPrefabs(list);
    }

    /// <summary>
    /// 메일 프리펩 셋팅 진행
    /// </summary>
    /// <param name="datas"></param>
    private void Progress_SettingMailPrefabs(List<MailData> datas)
    {
        // Prefabs are pooled and never destroyed. With 5 pooled and 3 mails, all 5 are hidden and
        // the first 3 are re-initialized. With 2 pooled and 5 mails, 3 more are created.
        if(datas.Count <= mailPrefabs.Count) {
            for (int i = 0; i < mailPrefabs.Count; i++) {
                mailPrefabs[i].gameObject.SetActive(false);
            }

            for(int i = 0; i < datas.Count; i++) {
                mailPrefabs[i].Init_MailData(datas[i], this);
            }
        }
        else if(mailPrefabs.Count < datas.Count) {
            int createAmount = datas.Count - mailPrefabs.Count;
            for(int i = 0; i < createAmount; i++) {
                MailPrefab createPrefab = Instantiate(mailPrefab, spawnGrid.transform);
                mailPrefabs.Add(createPrefab);
            }

            for(int i = 0; i < datas.Count; i++) {
                mailPrefabs[i].Init_MailData(datas[i], this);
            }

            // The grid is repositioned only when the pool has grown.
            Progress_Reposition();
        }

        Progress_EmptyMailBox(datas);
    }

    void Progress_EmptyMailBox(List<MailData> datas)
    {
        // 없으면 EMPTY UI 표시
        emptyShowObj.SetActive((datas.Count <= 0));

        // UI가 보일 때, 모션을 다시 플레이 하도록 초기화한 뒤 플레이 시작함.
        if (datas.Count <= 0) {
            // Reset before playing so the empty-box tween replays on every open.
            emptyShowObj.GetComponent<TweenScale>().ResetToBeginning();
            emptyShowObj.GetComponent<TweenScale>().PlayForward();
        }
    }

    public void Progress_Reposition()
    {
        spawnGrid.Reposition();
        spawnGrid.GetComponent<UIScrollView>().Press(true);
        spawnGrid.GetComponent<UIScrollView>().Drag();
    }

    /// <summary>
    /// 캐릭터 프로필 선택 팝업 닫기
    /// </summary>
    public void Button_Close()
    {
        gameObject.SetActive(false);
    }
    #endregion
}
