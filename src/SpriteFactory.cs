/*
 * RawFactory specialised for Sprite, adding nothing to the base.
 */
using UnityEngine;
using Assets.Scripts.Common.Manager.Asset;

public sealed class SpriteFactory : RawFactory<Sprite>
{
}
