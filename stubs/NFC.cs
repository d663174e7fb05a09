// Stand-in for the NFC Gen1 reader's USB library (class NFC_FUNC.NFC). It is no reader: the LED
// driver's NFC tag is a 512-byte image file (128 blocks of 4 bytes) named by the environment
// variable AIRSET_NFC_TAG. Reads come from that file and writes go back to it; with no such file
// there is no tag in the field. The reader itself is always connected.
using System;
using System.IO;

namespace NFC_FUNC
{
    public class NFC
    {
        public byte[] g_aryAnswer = new byte[32];

        static string TagPath
        {
            get { return Environment.GetEnvironmentVariable("AIRSET_NFC_TAG"); }
        }

        static bool TagInField
        {
            get { return !string.IsNullOrEmpty(TagPath) && File.Exists(TagPath); }
        }

        public void Init() { }

        public void Exit() { }

        public void FieldOff() { }

        // <= 0: the reader is connected.
        public int USBHandlecheck()
        {
            return 0;
        }

        public void USBconnect() { }

        // 0: a tag is selected; > 0: no tag in the field.
        public int Select()
        {
            return TagInField ? 0 : 1;
        }

        // 8 blocks (32 bytes) from block into g_aryAnswer; blocks past the end read as 0xFF.
        public bool ReadBlock(byte block)
        {
            if (!TagInField)
                return false;

            byte[] tag = File.ReadAllBytes(TagPath);
            for (int i = 0; i < g_aryAnswer.Length; i++)
            {
                int addr = block * 4 + i;
                g_aryAnswer[i] = addr < tag.Length ? tag[addr] : (byte)0xFF;
            }
            return true;
        }

        public void WriteBlock(byte block, byte[] data)
        {
            Write(block, data, data.Length);
        }

        public void WriteWord(byte block, byte[] data)
        {
            Write(block, data, 4);
        }

        static void Write(byte block, byte[] data, int count)
        {
            if (!TagInField)
                return;

            byte[] tag = File.ReadAllBytes(TagPath);
            if (tag.Length < 512)
                Array.Resize(ref tag, 512);
            Array.Copy(data, 0, tag, block * 4, Math.Min(count, tag.Length - block * 4));
            File.WriteAllBytes(TagPath, tag);
        }
    }
}
