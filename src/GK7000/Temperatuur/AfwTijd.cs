/*
 * Data holder that pairs an index and display text with an int value and a separate byte to send;
 * nothing here keeps realValue and sendValue in step.
 */
using System;

namespace GK7000.Temperatuur
{
	public class AfwTijd
	{
		private int _index;
		private string _tekst;
		private int _realValue;
		private Byte _sendValue;

		public int index
		{
			get { return _index; }
			set { _index = value; }
		}

		public String tekst
		{
			get { return _tekst; }
			set { _tekst = value; }
		}

		public int realValue
		{
			get { return _realValue; }
			set { _realValue = value; }
		}


		public Byte sendValue
		{
			get { return _sendValue; }
			set { _sendValue = value; }
		}

	}
}
