/*
 * Collects string constants, mostly tag-like names, for use elsewhere; being const, their values
 * are compiled into each caller, so a caller must be rebuilt to see a changed value.
 */
using UnityEngine;

public class Tags : MonoBehaviour
{
    public const string bookcase="Bookcase";
    public const string bookContent="BookContent";
    public const string bookStore="BookStore";
    public const string mainCamera="MainCamera";
    public const string planelBook="PlanelBook";//指南针
    public const string scrollbar="Scrollbar";
    public const string handle = "Handle";
    public const string logon = "Logons";
    public const string login = "Logins";
    public const string preiver = "Preiver";
    public const string freeBookContent = "FreeBookContent";
    public const string DynamicBook = "DynamicBook";
    public const string Tubiao = "Tubiao";
    public const string errorWindow = "ErrorWindow";
    public const string chirenLock = "ChirenLock";
}
