/*
 * Converts float audio samples to 16-bit PCM bytes and back: the writers scale each sample by
 * 32767, truncate it to a short and store two BitConverter bytes, and ConvertUnityFloat divides by
 * 32767. Each method returns null for null input or when no samples result.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public static class vformatfactor {

    /// <summary>
    /// After Write, the stream's Position is left at its end, so a reader must seek to 0 first; a
    /// failed write is only logged.
    /// </summary>
    public static MemoryStream Convert2Pcm(float[] Samples) {
        MemoryStream contents = new MemoryStream();

        if (Samples == null) {
            Debug.Log("GetClipData Samples is null");
            return null;
        }
        short[] intData = new short[Samples.Length];
        byte[] bytesData = new byte[Samples.Length * 2];
        int rescaleFactor = 32767;
        for (int i = 0; i < Samples.Length; i++) {
            // Truncation toward zero maps 0.5 to 16383 and -0.5 to -16383.
            intData[i] = (short)(Samples[i] * rescaleFactor);
            byte[] byteArr = new byte[2];
            byteArr = System.BitConverter.GetBytes(intData[i]);
            byteArr.CopyTo(bytesData, i * 2);
        }
        // An empty Samples array returns null here rather than an empty stream.
        if (intData == null || intData.Length <= 0) {
            Debug.Log("GetClipData IntData is null");
            return null;
        }
        if (bytesData == null || bytesData.Length <= 0) {
            Debug.Log("GetClipData bytesData is null");
            return null;
        }
        try {
            contents.Write(bytesData, 0 , bytesData.Length);
        } catch (System.Exception e) {
            Debug.Log(e.Message);
        }
        return contents;
    }
    /// <summary>
    /// Unlike Convert2Pcm, the result drops trailing zero samples and is null if every sample
    /// truncates to zero.
    /// </summary>
    public static byte[] Convert2PcmByte(float[] Samples) {
        if (Samples == null) {
            Debug.Log("GetClipData Samples is null");
            return null;
        }
        return StackByte(Samples);
    }


    static byte[] ListByte(float[] Samples) {
        if (Samples == null) {
            Debug.Log("GetClipData Samples is null");
            return null;
        }
        short[] intData = new short[Samples.Length];
        List<byte> bytesData = new List<byte>();
        int rescaleFactor = 32767;
        for (int i = 0; i < Samples.Length; i++) {
            intData[i] = (short)(Samples[i] * rescaleFactor);
            byte[] byteArr = new byte[2];
            byteArr = System.BitConverter.GetBytes(intData[i]);
            bytesData.Add(byteArr[0]);
            bytesData.Add(byteArr[1]);
        }
        if (intData == null || intData.Length <= 0) {
            Debug.Log("GetClipData IntData is null");
            return null;
        }
        if (bytesData == null || bytesData.Count <= 0) {
            Debug.Log("GetClipData bytesData is null");
            return null;
        }
        return bytesData.ToArray();
    }


    static byte[] StackByte(float[] Samples) {
        if (Samples == null) {
            Debug.Log("GetClipData Samples is null");
            return null;
        }
        // Pushing in order puts the last sample on top, so the trim below pops from the end.
        Stack<short> intData = new Stack<short>(Samples.Length);
        Stack<byte> bytesData = new Stack<byte>();
        int rescaleFactor = 32767;
        for (int i = 0; i < Samples.Length; i++) {
            intData.Push((short)(Samples[i] * rescaleFactor));
        }
        //发送时，过滤掉尾部的0
        if (intData.Count > 0) {
            // Only trailing zeros are removed; zeros elsewhere stay. The Count check keeps Peek
            // from running on an empty stack.
            while (intData.Peek() == 0) {
                intData.Pop();
                if (intData.Count == 0) {
                    break;
                }
            }
        }
        // Stack enumeration and ToArray both run top first, so pushing the high byte and then the
        // low byte restores the original sample order and byte order. Example: shorts 16383, 8191,
        // 0 give the bytes lo(16383), hi(16383), lo(8191), hi(8191).
        System.Collections.IEnumerator it = intData.GetEnumerator();
        while (it.MoveNext()) {
            byte[] byteArr = new byte[2];
            byteArr = System.BitConverter.GetBytes((short)it.Current);
            bytesData.Push(byteArr[1]);
            bytesData.Push(byteArr[0]);
        }
        if (intData == null || intData.Count <= 0) {
            Debug.Log("GetClipData IntData is null");
            return null;
        }
        if (bytesData == null || bytesData.Count <= 0) {
            Debug.Log("GetClipData bytesData is null");
            return null;
        }
        return bytesData.ToArray();
    }

    /// <summary>
    /// Byte pairs are read in BitConverter order, so 32767 gives 1.0 and -32768 gives slightly
    /// below -1.
    /// </summary>
    public static float[] ConvertUnityFloat(byte[] Byedata) {
        if (Byedata == null)
        {
            Debug.Log("ConvertUnityFloat Byedata is null");
            return null;
        }
        List<float> bytesData = new List<float>();
        float rescaleFactor = 1f / 32767.0f;
        // Stopping at Length - 1 ignores an odd final byte, so five bytes yield two samples.
        for (int i = 0; i < Byedata.Length - 1; i += 2)
        {
            byte[] arraybyte = new byte[2];
            arraybyte[0] = Byedata[i];
            arraybyte[1] = Byedata[i + 1];
            short ibty = System.BitConverter.ToInt16(arraybyte, 0);
            bytesData.Add(ibty * rescaleFactor);
        }
        if (bytesData == null || bytesData.Count <= 0)
        {
            Debug.Log("GetClipData bytesData is null");
            return null;
        }
        return bytesData.ToArray();
    }

  
}
