using UnityEngine;

/// <summary>
/// A plain stand-in for the renderer's box-blur camera effect: enabling it changes nothing here.
/// </summary>
public class ImageEffect_BlurBox : MonoBehaviour
{
}
