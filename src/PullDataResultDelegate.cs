/*
 * Callback that receives the nested State result of PullData.
 */
using UnityEngine;

public delegate void PullDataResultDelegate(PullData.State result);
