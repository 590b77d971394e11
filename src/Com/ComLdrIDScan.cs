/*
 * Collects ID records from the device after sending an intro of 237, 'x', '1'. The first nine
 * bytes of each received packet become an IDVar: eight ID bytes, then Ch. A failed intro returns
 * an empty list, and the connection is closed on every exit.
 */
using System;
using System.Collections.Generic;
using MaxTool.Diagnose;


namespace MaxTool.Com
{
    class ComLdrIDScan : _General
    {
        public ComLdrIDScan()
            : base()
        { 
        }

        public List<IDVar> LanScan()
        {
            List<IDVar> dataList = new List<IDVar>();
            int tellerBehindList = 0;

            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('x');
            LanIntro[2] = Convert.ToByte('1');
            
            if (!LanSendIntro(LanIntro, 16))
            {
                CloseLan();
                return dataList;
            }

            do
            {
                if (Receive(5000))
                {
                    IDVar data = new IDVar
                    {
                        ID1 = LanInput[0],
                        ID2 = LanInput[1],
                        ID3 = LanInput[2],
                        ID4 = LanInput[3],
                        ID5 = LanInput[4],
                        ID6 = LanInput[5],
                        ID7 = LanInput[6],
                        ID8 = LanInput[7],
                        Ch = LanInput[8],
                    };
                    dataList.Add(data);
                    tellerBehindList++;
                }
                else
                {
                    break;
                }
            }
            while (dataList[tellerBehindList - 1].ID1 != 0);

            CloseLan();
            return dataList;
        }
    }
}
