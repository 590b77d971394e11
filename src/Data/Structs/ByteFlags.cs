using System;

namespace MaxTool.Data.Structs
{
    /// <summary>
    /// Representation of a byte as 8 separate bits.
    /// </summary>
    public struct ByteFlags
    {
        // 8 individual flags
        public bool[] Flags { get; set; }

        /// <summary>
        /// Chaining to this() lets the auto-property be assigned inside a struct constructor.
        /// </summary>
        public ByteFlags(bool flag)
            : this()
        {
            // Initializes all flags to true or false
            Flags = new bool[] { flag, flag, flag, flag, flag, flag, flag, flag };
        }

        public ByteFlags(byte input)
            : this()
        {
            this.Flags = new bool[8];
            // Flags[i] mirrors bit i, least significant first: 0x05 sets Flags[0] and Flags[2].
            for (int i = 0; i < this.Flags.Length; i++)
            {
                // Determine if bit is set using a bitmask
                this.Flags[i] = ((input & (1 << i)) > 0);
            }
        }

        /// <summary>
        /// Converts flags to a byte. 
        /// </summary>
        /// <returns></returns>
        public byte ToByte()
        {
            // Inverse of the byte constructor: Flags[0] and Flags[2] set give 5.
            byte result = 0;

            for (int i = 0; i < this.Flags.Length; i++)
            {
                if (this.Flags[i])
                {
                    // Set the bit using a bit mask
                    result |= (byte)(1 << i);
                }
            }

            return result;
        }
    }
}
