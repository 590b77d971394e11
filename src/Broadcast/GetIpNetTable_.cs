/*
 * Reads the Windows IPv4 ARP table through the IP Helper function GetIpNetTable and returns each
 * row as an ipMacVar with a dotted IP string and a dash-separated hex MAC string. GetInfo calls
 * the API twice: first with a null buffer to learn the size, then with an allocated buffer. It
 * then copies each fixed-size row out, optionally filters rows by MAC prefix and formats the rest.
 * The buffer is released in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Net;
using System.ComponentModel;
using MaxTool.Classes;

namespace MaxTool.Broadcast
{
    public static class GetIpNetTable_
    {
        /// <summary>
        /// Mirrors one native row with sequential layout: index, address length, eight MAC bytes,
        /// IPv4 address and type. That is 24 bytes in all, which is the stride used to walk the
        /// buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct MIB_IPNETROW
        {
            [MarshalAs(UnmanagedType.U4)]
            public int dwIndex;
            [MarshalAs(UnmanagedType.U4)]
            public int dwPhysAddrLen;
            [MarshalAs(UnmanagedType.U1)]
            public byte mac0;
            [MarshalAs(UnmanagedType.U1)]
            public byte mac1;
            [MarshalAs(UnmanagedType.U1)]
            public byte mac2;
            [MarshalAs(UnmanagedType.U1)]
            public byte mac3;
            [MarshalAs(UnmanagedType.U1)]
            public byte mac4;
            [MarshalAs(UnmanagedType.U1)]
            public byte mac5;
            [MarshalAs(UnmanagedType.U1)]
            public byte mac6;
            [MarshalAs(UnmanagedType.U1)]
            public byte mac7;
            /// <summary>
            /// Holds the address bytes in network order as they lie in memory, which is the layout
            /// IPAddress(long) expects.
            /// </summary>
            [MarshalAs(UnmanagedType.U4)]
            public int dwAddr;
            [MarshalAs(UnmanagedType.U4)]
            public int dwType;
        }

        private const int MAXLEN_PHYSADDR = 8;
        private const int ERROR_INSUFFICIENT_BUFFER = 122;

        /// <summary>
        /// With IntPtr.Zero the call stores the table's byte size in pdwSize; bOrder false leaves
        /// the rows unsorted.
        /// </summary>
        [DllImport("IpHlpApi.dll")]
        [return: MarshalAs(UnmanagedType.U4)]
        static extern int GetIpNetTable(
           IntPtr pIpNetTable,
           [MarshalAs(UnmanagedType.U4)] ref int pdwSize,
           bool bOrder);

        public static List<ipMacVar> GetInfo(string args)
        {
            List<ipMacVar> newIpNetList = new List<ipMacVar>();
            bool showEvolution = false;
            // An empty argument or "all" returns every row; any other value, including "1", turns
            // the MAC filter on.
            if (args.Length == 0) showEvolution = true;
            else
            {
                if (args == "1") showEvolution = false;
                else if (args == "all") showEvolution = true;
            }

            int bytesNeeded = 0;
            int result = GetIpNetTable(IntPtr.Zero, ref bytesNeeded, false);

            // Any code other than ERROR_INSUFFICIENT_BUFFER, including success, is raised as a
            // Win32Exception carrying that code.
            if (result != ERROR_INSUFFICIENT_BUFFER)
            {
                throw new Win32Exception(result);
            }

            IntPtr buffer = IntPtr.Zero;
            try
            {
                buffer = Marshal.AllocCoTaskMem(bytesNeeded);
                result = GetIpNetTable(buffer, ref bytesNeeded, false);

                if (result != 0)
                {
                    throw new Win32Exception(result);
                }
                // The buffer starts with a 4-byte row count followed by contiguous rows, so row i
                // begins at offset 4 + i * 24.
                int entries = Marshal.ReadInt32(buffer);
                IntPtr currentBuffer = new IntPtr(buffer.ToInt64() +
                                    Marshal.SizeOf(typeof(int)));
                MIB_IPNETROW[] table = new MIB_IPNETROW[entries];

                for (int index = 0; index < entries; index++)
                {
                    table[index] = (MIB_IPNETROW)Marshal.PtrToStructure(
                        new IntPtr(currentBuffer.ToInt64() +
                        (index * Marshal.SizeOf(typeof(MIB_IPNETROW)))),
                        typeof(MIB_IPNETROW));
                }
                for (int index = 0; index < entries; index++)
                {
                    try
                    {
                        if (!showEvolution)
                        {
                            // With the filter on, only rows whose MAC starts F0, AD, 4E pass; all
                            // others are skipped by continue.
                            if ((table[index].mac0 == 0xF0) && (table[index].mac1 == 0xAD) && (table[index].mac2 == 0x4E))
                            {
                            }
                            else continue;
                        }
                    }
                    catch
                    {
                    }
                    ipMacVar ipMac = new ipMacVar();
                    IPAddress ip;
                    try
                    {
                        ip = new IPAddress((long)(uint)table[index].dwAddr);
                        ipMac.IP = ip.ToString();
                    }
                    catch
                    {
                        ipMac.IP = "0.0.0.0";
                    }


                    // "X" drops leading zeros, so bytes below 16 get a padding 0: 0x0A becomes
                    // "0A", giving strings like "00-1B-0A-FF-10-2C".
                    byte b = table[index].mac0;
                    if (b < 16)
                    {
                        ipMac.Mac = "0";
                        Console.Write("0");
                    }
                    else
                    {
                        ipMac.Mac = "";
                        Console.Write("");
                    }
                    ipMac.Mac += b.ToString("X");
                    b = table[index].mac1;
                    if (b < 16)
                    {
                        ipMac.Mac += ("-0");
                    }
                    else
                    {
                        ipMac.Mac += ("-");
                    }

                    ipMac.Mac += b.ToString("X");
                    b = table[index].mac2;
                    if (b < 16)
                    {
                        ipMac.Mac += ("-0");
                    }
                    else
                    {
                        ipMac.Mac += ("-");
                    }
                    ipMac.Mac += b.ToString("X");
                    b = table[index].mac3;
                    if (b < 16)
                    {
                        ipMac.Mac += ("-0");
                    }
                    else
                    {
                        ipMac.Mac += ("-");
                    }
                    ipMac.Mac += b.ToString("X");
                    b = table[index].mac4;
                    if (b < 16)
                    {
                        ipMac.Mac += ("-0");
                    }
                    else
                    {
                        ipMac.Mac += ("-");

                    }
                    ipMac.Mac += b.ToString("X");
                    b = table[index].mac5;
                    if (b < 16)
                    {
                        ipMac.Mac += ("-0");
                    }
                    else
                    {
                        ipMac.Mac += ("-");
                    }
                    ipMac.Mac += b.ToString("X");
                    newIpNetList.Add(ipMac);
                }
            }
            finally
            {
                // Runs even after an exception; FreeCoTaskMem ignores IntPtr.Zero if allocation
                // never happened.
                Marshal.FreeCoTaskMem(buffer);
            }
            return newIpNetList;
        }
    }
}
