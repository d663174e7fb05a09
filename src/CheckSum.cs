namespace CheckSum
{
    /// <summary>
    /// The checksum of the programmers' frames and of the driver's NFC regions: the XOR of the
    /// bytes buf[start] .. buf[end - 1]. A writer stores GetChecksum(buf, s, n) at buf[n], so a
    /// reader's GetChecksum(buf, s, n + 1) over the region with its checksum byte gives 0.
    /// </summary>
    public class CRC
    {
        public byte GetChecksum(byte[] buf, uint start, uint end)
        {
            byte sum = 0;

            for (uint i = start; i < end; i++)
                sum ^= buf[i];

            return sum;
        }
    }
}
