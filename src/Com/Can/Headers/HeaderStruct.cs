/*
 * Holds the header fields of a block marked with ID 0xAF and packs them into a fixed 16-byte
 * frame. The properties are plain get/set over private fields with no checks. Every field should
 * be set before ToBytes is called, because unset fields go out as 0.
 */
using System;

namespace MaxTool.Com.Can.Headers
{
    /// <summary>
    /// ID = 0xAF
    /// </summary>
    public class HeaderStruct
    {
        private byte code;
        private byte type;
        private byte add;
        private byte high;
        private byte low;
        private byte maxCol;
        private byte ColCount;
        private byte rowCount;

        public byte Code
        {
            get { return code; }
            set { code = value; }
        }
        public byte Type
        {
            get { return type; }
            set { type = value; }
        }
        public byte Address
        {
            get { return add; }
            set { add = value; }
        }
        public byte High
        {
            get { return high; }
            set { high = value; }
        }
        public byte Low
        {
            get { return low; }
            set { low = value; }
        }
        public byte ColMaxCount
        {
            get { return maxCol; }
            set { maxCol = value; }
        }
        public byte ColDataCount
        {
            get { return ColCount; }
            set { ColCount = value; }
        }
        public byte RowCount
        {
            get { return rowCount; }
            set { rowCount = value; }
        }

        public byte[] ToBytes()
        {
            // Frame layout: 0xAF, then Code, Type, Address, High and Low, then RowCount before
            // ColDataCount (the reverse of their declaration order), six 255 filler bytes, and a
            // closing 0xAF, for 16 bytes in all.
            return new byte[] { 0xAF, Code, Type, Address, High, Low, ColMaxCount, RowCount, ColDataCount, 255, 255, 255, 255, 255, 255, 0xAF }; 
        }

    }
}
