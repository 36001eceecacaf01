using UnityEngine;

/// <summary>
/// The race scene's cameras: one CamBasePos per player (1P first). It splits the screen between the
/// players who ride and destroys the cameras before the scene is left.
/// </summary>
public class CameraMgr : MonoBehaviour
{
    private static CameraMgr instance = null;

    [Header("플레이어 카메라 (1P ~ 4P)")]
    [SerializeField] private CamBasePos[] camBasePosList;

    public static CameraMgr Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<CameraMgr>();
            }
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    /// <summary>
    /// The camera of a player (1P is the first); null for a number the scene has no camera for.
    /// </summary>
    public CamBasePos GetCamBasePos(PlayerNum num)
    {
        int index = (int)num - 1;
        if (camBasePosList == null || index < 0 || index >= camBasePosList.Length)
        {
            return null;
        }
        return camBasePosList[index];
    }

    /// <summary>
    /// Shares the screen between the first count cameras: one takes it all, two split it top and
    /// bottom, three or four take a quarter each. The cameras past count are turned off.
    /// </summary>
    public void FlexibleCameraSetRect(int count)
    {
        for (int i = 0; i < camBasePosList.Length; i++)
        {
            CamBasePos camBase = camBasePosList[i];
            if (camBase == null)
            {
                continue;
            }

            bool isUse = i < count;
            camBase.gameObject.SetActive(isUse);

            if (isUse && camBase.ownFlexibleCam != null)
            {
                camBase.ownFlexibleCam.Set_Rect(Get_CameraRect(i, count));
            }
        }
    }

    private Rect Get_CameraRect(int index, int count)
    {
        if (count <= 1)
        {
            return new Rect(0f, 0f, 1f, 1f);
        }

        if (count == 2)
        {
            // 1P 위, 2P 아래
            return new Rect(0f, index == 0 ? 0.5f : 0f, 1f, 0.5f);
        }

        // 1P 왼쪽 위, 2P 오른쪽 위, 3P 왼쪽 아래, 4P 오른쪽 아래
        float x = (index % 2) * 0.5f;
        float y = index < 2 ? 0.5f : 0f;
        return new Rect(x, y, 0.5f, 0.5f);
    }

    public void DestroyAllCamera()
    {
        for (int i = 0; i < camBasePosList.Length; i++)
        {
            if (camBasePosList[i] != null)
            {
                Destroy(camBasePosList[i].gameObject);
            }
        }
        camBasePosList = new CamBasePos[0];
    }
}
