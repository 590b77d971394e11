namespace MaxTool
{
    using System;
    using System.Linq;

    /// <summary>
    /// Geeft het formaat aan van de variabele "sfeer"
    /// Dit is opgebouwd uit volgende waarden :
    ///-nr.
    ///-actie
    ///-adres
    ///-uitgang
    ///-waarde
    ///-on minuten
    ///-on seconden
    ///-off minuten
    ///-off seconden
    ///-lichtvoeler
    /// </summary>
    public class sferenVar : IComparable<sferenVar> 
    {
        public sferenVar()
        {
            // Creates an empty action so the forwarding properties never hit a null action.
            action = new Data.Action.ActionExtended();
        }
        public sferenVar(byte[] input)
        {
            // Byte 0 is the id and the action follows from byte 1, so the input needs at least 1 +
            // ActionExtendedLength bytes.
            Nr = input[0];
            action = new Data.Action.ActionExtended(input.Skip(1).Take(Data.Action.ActionExtended.ActionExtendedLength).ToArray());
        }

        byte ve;
        public byte Nr
        {
            get { return ve; }
            set { ve = value; }
        }

        Data.Action.ActionExtended action;
        public Data.Action.ActionExtended Action
        {
            get { return action; }
            set { action = value; }
        }

        public byte Adres
        {
            get
            {
                return action.Address;
            }
            set
            {
                action.Address = value;
            }
        }
        public byte Uitgang
        {
            get
            {
                return action.Output;
            }
            set
            {
                action.Output = value;
            }
        }
        public byte Actie
        {
            get{
                return action.Action;
            }
            set{
                action.Action =value;
            }
        }

        public byte Value
        {
            get
            {
                return action.DimmerValue;
            }
            set
            {
                action.DimmerValue = value;
            }
        }
        /// <summary>
        /// Minutes and seconds share the DelayOn byte, so setting Mon or Son replaces the other;
        /// the last write wins.
        /// </summary>
        public byte Mon
        {
            get
            {
                int[] r = datas.ByteToTime(action.DelayOn);
                return r[0] == 0 ? (byte)0 : (byte)r[1];
            }
            set
            {
                // Minutes are marked by adding 128, so keep values at 127 or below; 130 wraps to 2
                // and would read back as 2 seconds.
                action.DelayOn = (byte)(value + 128);
            }
        }
        /// <summary>
        /// Shares the DelayOff byte with Soff in the same way as Mon with Son.
        /// </summary>
        public byte Moff
        {
            get
            {
                int[] r = datas.ByteToTime(action.DelayOff);
                return r[0] == 0 ? (byte)0 : (byte)r[1];
            }
            set
            {
                action.DelayOff = (byte)(value + 128);
            }
        }
        public byte Son
        {
            get
            {
                int[] r = datas.ByteToTime(action.DelayOn);
                return r[0] == 0 ? (byte)r[1] : (byte)0;
            }
            set
            {
                // Written without the 128 mark, so the value counts as seconds.
                action.DelayOn = value;
            }
        }
        public byte Soff
        {
            get
            {
                int[] r = datas.ByteToTime(action.DelayOff);
                return r[0] == 0 ? (byte)r[1] : (byte)0;
            }
            set
            {
                action.DelayOff = value;
            }
        }
        public byte Ldr
        {
            get
            {
                return action.Cond;
            }
            set
            {
                action.Cond = value;
            }
        }

        /// <summary>
        /// gebruikt voor het sorteren van de variabelen
        /// </summary>
        int vg;
        public int Sort
        {
            get { return vg; }
            set { vg = value; }
        }

        /// <summary>
        /// sorteert de variabele aan de hand van de waarde "sort"
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public int CompareTo(sferenVar s)
        {
            // Orders by Sort ascending; a null argument throws.
            return Sort.CompareTo(s.Sort);
        }

        /// <summary>
        /// En bytearray wordt teruggegeven met de volledige sfeervariabele
        /// </summary>
        /// <returns></returns>
        public byte[] ToBytes()
        {
            // Bytes after the id and the action stay 255 as padding; the action must fit in 15
            // bytes.
            byte[] r = Enumerable.Repeat((byte)255, 16).ToArray();
            r[0] = Nr;
            Array.Copy(action.ToBytes(), 0, r, 1, Data.Action.ActionExtended.ActionExtendedLength);
            return r;
        }

        /// <summary>
        /// Variabelen in een byetarray
        /// </summary>
        public enum MoodByte:int
        {
            /// <summary>
            /// Het id van de variabele
            /// </summary>
            ID,

            /// <summary>
            /// Actie in kodevorm
            /// </summary>
            Action,
            
            /// <summary>
            /// De zelflerende actie
            /// </summary>
            SelfLearning = 31,
        }
    }
}
