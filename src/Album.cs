/*
 * Album record serializable as protobuf or JSON: an ID, a visibility flag and its books keyed by
 * string.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using CodeTitans.JSon;
using LuaInterface;

[JSonSerializable, ProtoContract]
public class Album
{
    [ProtoMember(1), JSonMember]
    public string ID;
    [ProtoMember(2), JSonMember]
    public bool IsVisible;
    [ProtoMember(3), JSonMember]
    public Dictionary<string, Book> Books;
}
