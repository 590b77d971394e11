/*
 * Holds eight identifier bytes and a channel byte as independent settable properties, with no
 * validation and no link between them.
 */
using System;


namespace MaxTool.MaxTemp
{
    class IDVar
    {
		/// <summary>
		/// Any field that is never set reads as 0, the default for byte.
		/// </summary>
		private byte _id1;
		private byte _id2;
		private byte _id3;
		private byte _id4;
		private byte _id5;
		private byte _id6;
		private byte _id7;
		private byte _id8;
		private byte _ch;

		public Byte ID1
		{
			get { return _id1; }
			set { _id1 = value; }
		}
		public Byte ID2
		{
			get { return _id2; }
			set { _id2 = value; }
		}
		public Byte ID3
		{
			get { return _id3; }
			set { _id3 = value; }
		}
		public Byte ID4
		{
			get { return _id4; }
			set { _id4 = value; }
		}
		public Byte ID5
		{
			get { return _id5; }
			set { _id5 = value; }
		}
		public Byte ID6
		{
			get { return _id6; }
			set { _id6 = value; }
		}
		public Byte ID7
		{
			get { return _id7; }
			set { _id7 = value; }
		}
		public Byte ID8
		{
			get { return _id8; }
			set { _id8 = value; }
		}
		public Byte Ch
		{
			get { return _ch; }
			set { _ch = value; }
		}

    }
}
