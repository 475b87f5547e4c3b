/*
 * RawFactory specialised for Material, with no behaviour of its own.
 */
using UnityEngine;

public sealed class MaterialFactory : RawFactory<Material>
{ }
