/*
 * Plays a flipbook animation from a grid texture by setting the renderer's main texture offset and
 * scale every frame. Update measures time since Start, removes any attached particle system's
 * start delay, turns seconds into a frame index through fps, and hands it with the grid settings
 * to SetSpriteAnimation.
 */
using UnityEngine;

public class AnimatedTextureExtendedUV : MonoBehaviour
{
    public int colCount = 4;
    public int rowCount = 4;
    public int rowNumber = 0; //纹理的所在行
    public int colNumber = 0; //纹理的所在列

    /// totalCells是纹理的所有张数
    public int totalCells = 4;
    public int fps = 10; //每秒播放帧数
    Vector2 offset;
    float startTick = 0.0f;

    void Start()
    {
        startTick = Time.time;
    }
    // Update is called once per frame
    void Update()
    {        
        float elapsed = Time.time - startTick;
        if(gameObject.GetComponent<ParticleSystem>())
        {
            // While the particle start delay runs, no frame is set, so the material keeps its
            // previous offset.
            if (elapsed < gameObject.GetComponent<ParticleSystem>().startDelay) {
                return;
            }
            elapsed -= gameObject.GetComponent<ParticleSystem>().startDelay;
        }
        
        // For example, 0.75 seconds at 10 fps gives frame index 7.
        int index = (int)(elapsed * fps); //每秒播放几个 算出来播几个纹理

        SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber,totalCells,index);

    }

    void SetSpriteAnimation(int colCount, int rowCount, int rowNumber, int colNumber, int totalCells, int index){

        // Wrapping makes the animation loop, so totalCells must be positive.
        index %= totalCells; //算出图片序列正确值
        float xSize = 1.0f / colCount; //算出素材数量，由于材质需要的是百分比，所以用（1/3）2,然后往后挪
        float ySize = 1.0f / rowCount;
        Vector2 size = new Vector2(xSize, ySize);
        int uIndex = index % colCount;  //列
        int vIndex = index / colCount;  //行
        // With a 4 by 4 grid, zero row and column numbers and index 5, uIndex is 1 and vIndex is
        // 1, giving an offset of (0.25, 0.5).
        float offsetX = (uIndex + colNumber) * size.x;
        // Texture V starts at the bottom, so rows are counted down from the top cell at 1 minus
        // the cell height.
        float offsetY = (1.0f - size.y) - (vIndex + rowNumber) * size.y; //第一行在最上面
        Vector2 offset = new Vector2(offsetX, offsetY);
        GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
        GetComponent<Renderer>().material.SetTextureScale("_MainTex", size);

    }


}
