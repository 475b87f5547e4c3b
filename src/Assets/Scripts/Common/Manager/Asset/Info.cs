/*
 * Serializable records for bundle lists, each usable with both JSON and protobuf; the ProtoMember
 * numbers fix the binary field layout, so changing them stops existing data from reading back as
 * before.
 */
using System.Collections.Generic;
using CodeTitans.JSon;
using ProtoBuf;

namespace Assets.Scripts.Common.Manager.Asset
{
    [JSonSerializable]
    [ProtoContract]
    public class Info
    {
        /// <summary>
        /// StaticBundles.GetInfo matches this against a lowercased name, so stored names are
        /// expected in lowercase.
        /// </summary>
        [JSonMember]
        [ProtoMember(1)]
        public string I1;

        /// <summary>
        /// RequestBundle requests every name in I2 before loading the bundle named by I1.
        /// </summary>
        [ProtoMember(2)]
        [JSonMember]
        public List<string> I2;

        [ProtoMember(3)]
        [JSonMember]
        public List<string> I3;
    }

    [ProtoContract]
    [JSonSerializable]
    public class Info1
    {
        [JSonMember]
        [ProtoMember(1)]
        public List<Info> I1;
    }

    [JSonSerializable]
    [ProtoContract]
    public class Info2
    {
        [JSonMember]
        [ProtoMember(1)]
        public List<string> I1;

        [ProtoMember(2)]
        [JSonMember]
        public List<byte[]> T2;
    }
}
