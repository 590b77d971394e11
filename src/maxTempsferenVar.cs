/*
 * Holds the eight raw bytes of one entry: number, room, action, minutes and four unnamed bytes,
 * all with plain setters. It turns Actie and Min into translated display text. In both methods,
 * Actie 255 marks a calendar entry.
 */
using System;
using MaxTool.Classes;

namespace MaxTool
{
    public class maxTempsferenVar
    {
        /// <summary>
        /// Nummer van de sfeerklik of kalender.
        /// </summary>
        private byte nr;

        public byte Nr
        {
            get { return nr; }
            set
            {

                nr = value;
            }
        }

        private byte ruimte;

        public byte Ruimte
        {
            get { return ruimte; }
            set
            {
                ruimte = value;
            }
        }

        private byte actie;

        public byte Actie
        {
            get { return actie; }
            set
            {
                actie = value;
            }
        }

        private byte min;

        public byte Min
        {
            get { return min; }
            set
            {
                min = value;
            }
        }

        private byte byte5;

        public byte _5
        {
            get { return byte5; }
            set { byte5 = value; }
        }


        private byte byte6;

        public byte _6
        {
            get { return byte6; }
            set { byte6 = value; }
        }

        private byte byte7;

        public byte _7
        {
            get { return byte7; }
            set { byte7 = value; }
        }

        private byte byte8;

        public byte _8
        {
            get { return byte8; }
            set { byte8 = value; }
        }

        /// <summary>
        /// actie omrekenen naar leesbare output.
        /// </summary>
        /// <returns>Leesbare output</returns>
        public string ActionToString()
        {
            if (Actie == 255)
            {
                return Translator.Translate("txtCalendar");//Kalendar;
            }
            else if (Actie < 251)
            {
                string temp = null;
                // Actie + 50 is the setpoint in tenths of a degree. Actie 165 gives 215, so a = 21
                // and b = 5, shown as "21,5°C". Actie 150 gives 200, shown as "20°C". Values 251
                // to 254 fall through to the not-found text.
                int newAction = Actie + 50;
                int a = newAction / 10;
                int b = newAction - (a * 10);

                // The decimal separator is always a comma, whatever the current culture.
                if (b != 0) temp = a + "," + b;
                if (b == 0) temp = Convert.ToString(a);

                return Translator.Translate("txtSet") + " " + temp + "°C";
            }
            else
                return Translator.Translate("txtActionNotFound");
        }

        /// <summary>
        /// actie omrekenen naar leesbare output
        /// </summary>
        /// <returns>Leesbare output</returns>
        public string TimeToString()
        {
            // A calendar entry shows "-" whatever its Min value.
            if (Actie == 255)
                return "-";
            else if (Min == 0)
            {
                return Translator.Translate("txtTillNextPeriod");
                //Tot volgend tijdsblok
            }
            else if (Min == 254)
            {
                return Translator.Translate("txtUndefinedPeriod");
                //Onbepaald duur
            }
            else
                return Convert.ToString(Convert.ToInt16(Min) * 5) + " " + Translator.Translate("txtMinutes");
            //Minuten;
        }
    }
}
