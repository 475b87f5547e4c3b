/*
 * Category record serializable as protobuf or JSON, with an ID, a visibility flag and albums keyed
 * by string; it sits at the top of the category, album and book tree.
 */
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;
using ProtoBuf;
using CodeTitans.JSon;
using LuaInterface;

[ProtoContract, JSonSerializable]
public class Category
{
    [ProtoMember(1), JSonMember]
    public string ID;
    [ProtoMember(2), JSonMember]
    public bool IsVisible;
    [ProtoMember(3), JSonMember]
    public Dictionary<string, Album> Albums;
}
