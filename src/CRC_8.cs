using System;

namespace LORLANO
{
    /// <summary>
    /// CRC-8 check byte of the serial frames: polynomial 0x07, initial value 0, no reflection and
    /// no final XOR. A frame that ends with the CRC8 of the bytes before it gives 0 over all its
    /// bytes, which is the receive check in Form1.
    /// </summary>
    public static class CRC_8
    {
        public static Byte CRC8(Byte[] frame, int count)
        {
            Byte crc = 0;
            for (int i = 0; i < count; i++)
            {
                crc ^= frame[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x80) != 0 ? (Byte)((crc << 1) ^ 0x07) : (Byte)(crc << 1);
                }
            }
            return crc;
        }
    }
}
