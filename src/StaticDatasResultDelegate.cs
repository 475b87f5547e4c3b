/*
 * Callback that receives the nested State result of StaticDatas.
 */
using UnityEngine;

public delegate void StaticDatasResultDelegate(StaticDatas.State result);
