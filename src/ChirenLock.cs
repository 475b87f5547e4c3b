using UnityEngine;

/// <summary>
/// Values run 0 to 6 in declared order; None is the default.
/// </summary>
public enum ChirenLock : int {                  //当前童锁需要配置的类型
    None = 0,                   //点读模式
    Buy,                        //购买绘本
    URL,                        //链接地址
    ReBuy,                      //重新购买
    BookManager,                //下载管理相关  第一次购买绘本

    Down,                        //下载相关
    ChildLock
}
