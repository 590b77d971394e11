/*
 * Turns the current local date into display text: one method gives the weekday name and the other
 * the month name, each by mapping the value from DateTime.Now to a key such as txtMonday or
 * txtJanuary and returning what MaxTool.Classes.Translator.Translate gives for that key. The class
 * holds no state, so the two methods can be called in any order or on separate instances.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Windows;
using System.Media;

namespace GK7000.Klok
{
	public class klokcode
	{
		
		public klokcode()
		{
		
		}
		
		/// <summary>
		/// Uses the local clock, not UTC, so the weekday follows the machine's time zone; for
		/// example, on a Wednesday it asks the translator for txtWednesday.
		/// </summary>
		public string Dag()
		{
		 if (DateTime.Now.DayOfWeek==DayOfWeek.Monday){return MaxTool.Classes.Translator.Translate("txtMonday");}
		 else if (DateTime.Now.DayOfWeek==DayOfWeek.Tuesday){return MaxTool.Classes.Translator.Translate("txtTuesday");}
		 else if (DateTime.Now.DayOfWeek==DayOfWeek.Wednesday){return MaxTool.Classes.Translator.Translate("txtWednesday");}
		 else if (DateTime.Now.DayOfWeek==DayOfWeek.Thursday){return MaxTool.Classes.Translator.Translate("txtThursday");}
		 else if (DateTime.Now.DayOfWeek==DayOfWeek.Friday){return MaxTool.Classes.Translator.Translate("txtFriday");}
		 else if (DateTime.Now.DayOfWeek==DayOfWeek.Saturday){return MaxTool.Classes.Translator.Translate("txtSaturday");}
		 else if (DateTime.Now.DayOfWeek==DayOfWeek.Sunday){return MaxTool.Classes.Translator.Translate("txtSunday");}
		 else {return "";}
		}
		
		public string Maand()
		{
		 // Month runs from 1 for January to 12 for December, so a date in March, Month 3, yields
		 // the translation of txtMarch.
		 if (DateTime.Now.Month==1){return MaxTool.Classes.Translator.Translate("txtJanuary");}
		 else if (DateTime.Now.Month==2){return MaxTool.Classes.Translator.Translate("txtFebruary");}
		 else if (DateTime.Now.Month==3){return MaxTool.Classes.Translator.Translate("txtMarch");}
		 else if (DateTime.Now.Month==4){return MaxTool.Classes.Translator.Translate("txtApril");}
		 else if (DateTime.Now.Month==5){return MaxTool.Classes.Translator.Translate("txtMay");}
		 else if (DateTime.Now.Month==6){return MaxTool.Classes.Translator.Translate("txtJune");}
		 else if (DateTime.Now.Month==7){return MaxTool.Classes.Translator.Translate("txtJuly");}
		 else if (DateTime.Now.Month==8){return MaxTool.Classes.Translator.Translate("txtAugust");}
		 else if (DateTime.Now.Month==9){return MaxTool.Classes.Translator.Translate("txtSeptember");}
		 else if (DateTime.Now.Month==10){return MaxTool.Classes.Translator.Translate("txtOctober");}
		 else if (DateTime.Now.Month==11){return MaxTool.Classes.Translator.Translate("txtNovember");}
		 else if (DateTime.Now.Month==12){return MaxTool.Classes.Translator.Translate("txtDecember");}
		 else {return "";}
		}
		
		
	}
}
