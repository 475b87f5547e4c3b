/*
 * Plays a sprite-sheet animation by moving the main texture offset of mat: Start derives the frame
 * length from fps and the tile scale from tileuv, and each Update adds the frame time, advances
 * the frame index and shows the matching tile.
 */
using UnityEngine;

//material uv panel
public class FrameAnim : MonoBehaviour
{
    public Material mat;
    public Vector2 tileuv; //材质球上的一个小方格uv
    //帧信息
    public int w;
    public int h;
    public int num;


    float wscale;
    float hscale;

    public float fps; //播放速度

    float Dt;

    float oldtime=0;
    float curtime = 0;

    int curind = 0;



    //播放
    void Play(float _dt)
    {
        //刷新时间
        curtime += _dt;
        // oldtime moves in whole frames, so leftover time carries over and a long frame skips
        // several indices; with fps 0, Dt is infinite and the index stays 0.
        while (curtime - oldtime > Dt)
        {
            oldtime += Dt;
            curind++;
        }
        ShowTile(curind);
    }

    //根据帧Index显示图片
    void ShowTile(int _ind)
    {
        int w, h;
        GetWH(this.w, this.h, this.num, _ind,out w,out  h);
        float resW = tileuv.x * w;
        float resH = tileuv.y * h;
        Vector2 texoffset = new Vector2(resW, resH);
        mat.SetTextureOffset("_MainTex", texoffset);
        mat.SetTextureScale("_MainTex", new Vector2(this.wscale, this.hscale));
    }

    //获得指定I帧数据
    void GetWH(int _allW,int _allH,int _allNum,int _ind,out int _outw,out int _outh)
    {
        //填充_ind
        _ind = _ind % _allNum;
        // Example: w 4, num 8, index 10 gives 10 % 8 = 2, row 0, column 2; index 5 gives row 1,
        // column 1. num must not be 0.
        _outh = _ind / _allW;
        _outw = _ind - _allW * _outh;
    }

	// Use this for initialization
	void Start ()
    {
        Dt = 1.0f / fps;
        wscale = tileuv.x;
        hscale = tileuv.y;
	}
	
	// Update is called once per frame
	void Update ()
    {
        Play(Time.deltaTime);	
	}
}
