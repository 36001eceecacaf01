/// <summary>
/// One mail of the mailbox: the item it gives (an item, or a random box) and the text key of its
/// title (60002266 attendance, 60002311 a bought box...). The mailbox shows the character's mails
/// (CharacterDB.Get_MailList) and takes one out when its item is received.
/// </summary>
public class MailData
{
    private int itemKey;
    private int mailTitleKey;

    public MailData(int tItemKey, int tMailTitleKey)
    {
        itemKey = tItemKey;
        mailTitleKey = tMailTitleKey;
    }

    // 우편으로 받는 아이템 ID
    public int Get_ItemKey()
    {
        return itemKey;
    }

    // 우편 제목 텍스트 키
    public int Get_MailTitleKey()
    {
        return mailTitleKey;
    }
}
