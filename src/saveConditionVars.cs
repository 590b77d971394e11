/*
 * Serializes the first MaxNumberOfConditions entries of datas.ConditionVars to conditions.xml in
 * the project folder. Each condition becomes one condition element under a Condities root tagged
 * version 1.0. A numbered comment comes before each element, and the fields are written as text
 * children in a fixed order. The file is saved only once the whole tree is built, and nothing here
 * catches errors.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;

namespace MaxTool
{
    class saveConditionVars
    {
        public static void Save()
        {
            XElement xelement = new XElement("Condities");
            xelement.Add(new XAttribute("version", "1.0"));

            // ConditionVars must hold at least MaxNumberOfConditions entries. An index failure
            // throws before the save, which leaves any existing conditions.xml unchanged.
            for (int i = 0; i < datas.MaxNumberOfConditions; i++)
            {
                XElement conditionelement = new XElement("condition");
                conditionVar tempCondition = datas.ConditionVars[i];

                // The comment goes onto the root just before the condition element it labels. It
                // is numbered from 1 while i starts at 0, so index 0 shows as "Conditie 1".
                xelement.Add(new XComment("Conditie " + (i + 1)));
                // set conditionName
                XElement Name = new XElement("Name");
                // Convert.ToString turns every field into element text; characters such as & or <
                // in a name are escaped by XElement when the file is written.
                Name.Value = Convert.ToString(tempCondition.Name);
                conditionelement.Add(Name);

                // set conditionOperator
                XElement Operator = new XElement("Operator");
                // Operator is written second, right after Name; all children keep the order of
                // these Add calls.
                Operator.Value = Convert.ToString(tempCondition.Operator);
                conditionelement.Add(Operator);

                // set conditionLight
                XElement Light = new XElement("Light");
                Light.Value = Convert.ToString(tempCondition.Light);
                conditionelement.Add(Light);

                // set conditionOpOf
                XElement LightOp = new XElement("LightOp");
                LightOp.Value = Convert.ToString(tempCondition.LightOp);
                conditionelement.Add(LightOp);

                // set conditionStartHour
                XElement StartHour = new XElement("StartHour");
                // Start and end times are split into hour and minute elements, so a reader has to
                // combine StartHour with StartMin and EndHour with EndMin itself.
                StartHour.Value = Convert.ToString(tempCondition.StartHour);
                conditionelement.Add(StartHour);

                // set conditionStartMin
                XElement StartMin = new XElement("StartMin");
                StartMin.Value = Convert.ToString(tempCondition.StartMin);
                conditionelement.Add(StartMin);

                // set conditionEndHour
                XElement EndHour = new XElement("EndHour");
                EndHour.Value = Convert.ToString(tempCondition.EndHour);
                conditionelement.Add(EndHour);

                // set conditionEndMin
                XElement EndMin = new XElement("EndMin");
                EndMin.Value = Convert.ToString(tempCondition.EndMin);
                conditionelement.Add(EndMin);

                // set conditionDay
                XElement Day = new XElement("Day");
                // Element names and properties cross here: the Day element holds DateOp and the
                // next Date element holds Day. A reader has to map them back the same way.
                Day.Value = Convert.ToString(tempCondition.DateOp);
                conditionelement.Add(Day);

                // set conditionDate
                XElement Date = new XElement("Date");
                Date.Value = Convert.ToString(tempCondition.Day);
                conditionelement.Add(Date);

                // set conditionMonth
                XElement Month = new XElement("Month");
                Month.Value = Convert.ToString(tempCondition.Month);
                conditionelement.Add(Month);

                // set conditionYear
                XElement Year = new XElement("Year");
                Year.Value = Convert.ToString(tempCondition.Year);
                conditionelement.Add(Year);

                // set Address1
                XElement Address1 = new XElement("Address1");
                // Three numbered sets follow. Each is written as Address, Output, Op and Value,
                // with the same suffix as the properties they come from.
                Address1.Value = Convert.ToString(tempCondition.Address1);
                conditionelement.Add(Address1);
                
                // set Output1
                XElement Output1 = new XElement("Output1");
                Output1.Value = Convert.ToString(tempCondition.Output1);
                conditionelement.Add(Output1);

                // set Op1
                XElement Op1 = new XElement("Op1");
                Op1.Value = Convert.ToString(tempCondition.Op1);
                conditionelement.Add(Op1);

                // set Value1
                XElement Value1 = new XElement("Value1");
                Value1.Value = Convert.ToString(tempCondition.Value1);
                conditionelement.Add(Value1);

                // set Address2
                XElement Address2 = new XElement("Address2");
                Address2.Value = Convert.ToString(tempCondition.Address2);
                conditionelement.Add(Address2);

                // set Output2
                XElement Output2 = new XElement("Output2");
                Output2.Value = Convert.ToString(tempCondition.Output2);
                conditionelement.Add(Output2);

                // set Op2
                XElement Op2 = new XElement("Op2");
                Op2.Value = Convert.ToString(tempCondition.Op2);
                conditionelement.Add(Op2);

                // set Value2
                XElement Value2 = new XElement("Value2");
                Value2.Value = Convert.ToString(tempCondition.Value2);
                conditionelement.Add(Value2);

                // set Address3
                XElement Address3 = new XElement("Address3");
                Address3.Value = Convert.ToString(tempCondition.Address3);
                conditionelement.Add(Address3);

                // set Output3
                XElement Output3 = new XElement("Output3");
                Output3.Value = Convert.ToString(tempCondition.Output3);
                conditionelement.Add(Output3);

                // set Op3
                XElement Op3 = new XElement("Op3");
                Op3.Value = Convert.ToString(tempCondition.Op3);
                conditionelement.Add(Op3);

                // set Value3
                XElement Value3 = new XElement("Value3");
                Value3.Value = Convert.ToString(tempCondition.Value3);
                conditionelement.Add(Value3);

                // set cond1
                XElement Cond1 = new XElement("Cond1");
                // Cond1, Cond2 and Cond3 are each written directly before their matching Op
                // element, such as Cond1Op.
                Cond1.Value = Convert.ToString(tempCondition.Cond1);
                conditionelement.Add(Cond1);

                // set cond1Op
                XElement Cond1Op = new XElement("Cond1Op");
                Cond1Op.Value = Convert.ToString(tempCondition.Cond1Op);
                conditionelement.Add(Cond1Op);

                // set cond2
                XElement Cond2 = new XElement("Cond2");
                Cond2.Value = Convert.ToString(tempCondition.Cond2);
                conditionelement.Add(Cond2);

                // set cond2Op
                XElement Cond2Op = new XElement("Cond2Op");
                Cond2Op.Value = Convert.ToString(tempCondition.Cond2Op);
                conditionelement.Add(Cond2Op);

                // set cond3
                XElement Cond3 = new XElement("Cond3");
                Cond3.Value = Convert.ToString(tempCondition.Cond3);
                conditionelement.Add(Cond3);

                // set cond3Op
                XElement Cond3Op = new XElement("Cond3Op");
                Cond3Op.Value = Convert.ToString(tempCondition.Cond3Op);
                conditionelement.Add(Cond3Op);

                // The child list is complete at this point, so the element goes onto the root in
                // finished form after its comment.
                xelement.Add(conditionelement);
            }

            // Save replaces any existing conditions.xml. The path is the project path joined with
            // a backslash, and an I/O error reaches the caller uncaught.
            xelement.Save(datas.SettingsVars[0].projectPath + "\\conditions.xml");
        }
    }
}
