/*
 * Login URL kinds with explicit int values 0 to 4.
 */
using UnityEngine;
/// <summary>
/// 登录类型
/// </summary>
public enum Login_Url : int
{
    login_url = 0,
    logon_url = 1,
    login_code_url = 2,

    UserChangeURL = 3,
    login_third_url = 4
}
