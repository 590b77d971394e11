/*
 * Holds one mood's settings and its list of actions, and converts that list to and from 16-byte
 * records. AddAction builds an action, stops at datas.MaxNumberOfActionsPerMood and skips
 * duplicates found by IsNewAction. Refresh removes any action whose Output is 0xFF. ActionsToBytes
 * writes each action after the mood's ID byte and appends one all-0xFF record. AddActions replaces
 * the list from such records, ignoring their first byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MaxTool.Data.Action;

namespace MaxTool
{
    public class descriptionSferenVar
    {
        /// <summary>
        /// Byte offsets inside one record: ID is byte 0 and the action data starts at byte 1.
        /// </summary>
        public enum MoodByte
        {
            ID,
            Action,
            SelfLearning = 31,
        }

        private int id;
        private string name;
        private int sort;
        private bool visible;
        private bool selflearning;
        private List<ActionExtended> actionlist;

        public int ID { get { return id; } set { id = value; } }
        public string Name { get { return name; } set { name = value; } }
        public int Sort { get { return sort; } set { sort = value; } }
        public bool Visible { get { return visible; } set { visible = value; } }
        public bool SelfLearning { get { return selflearning; } set { selflearning = value; } }
        public List<ActionExtended> Actions { get { return actionlist; } set { actionlist = value; } }

        public descriptionSferenVar()
        {
            this.Name = "-";
            this.Sort = 0;
            this.Visible = true;
            this.SelfLearning = false;
            this.Actions = new List<ActionExtended>();
        }

        public descriptionSferenVar(int id) : this()
        {
            this.ID = id;
        }

        public void Refresh()
        {
            // Walks backwards so RemoveAt does not shift entries that are still to be checked.
            for (Int32 i = Actions.Count - 1; i >= 0; i--)
            {
                if (Actions[i].Output == 0xFF)
                {
                    Actions.RemoveAt(i);
                }
            }
        }

        public void AddAction(string groupName, string outputName, string actionName, byte delayOn, byte delayOff)
        {
            // A full list drops the new action silently, with no error returned.
            if (Actions.Count >= datas.MaxNumberOfActionsPerMood)
            {
                return;
            }
            ActionExtended newAction = new ActionExtended(groupName, outputName, actionName);
            newAction.DelayOn = delayOn;
            newAction.DelayOff = delayOff;

            // Duplicates are dropped silently as well.
            if (IsNewAction(newAction))
            {
                this.Actions.Add(newAction);
            }
        }

        public bool IsNewOutput(byte address, byte output)
        {
            //Do not show Scenes in Scenes window
            if (address == 0x53 && output == ID)
            {
                return false;
            }
            // Only actions with Cond 0xff count as taking the output, so conditioned actions on
            // the same output do not block it.
            for (int i = 0; i < Actions.Count; i++)
            {
                if (Actions[i].Address == address && Actions[i].Output == output && Actions[i].Cond == 0xff)
                {
                    return(false);
                }
            }
            return(true);
        }

        private bool IsNewAction(ActionExtended action)
        {
            for (int i = 0; i < Actions.Count; i++)
            {
                // Audio actions clash on address alone; other actions need the same address and
                // output and an existing Cond of 0xff.
                if ((action.IsAudio() && Actions[i].Address == action.Address) || (!action.IsAudio() && Actions[i].Address == action.Address && Actions[i].Output == action.Output && Actions[i].Cond == 0xff))
                {
                    return(false);
                }
            }
            return(true);
        }

        public List<byte[]> ActionsToBytes()
        {
            var list = new List<byte[]>();
            foreach (ActionExtended action in Actions)
            {
                // Unused bytes stay 0xFF, and the cast keeps only the low byte of ID, so ID 300 is
                // written as 44.
                byte[] b = Enumerable.Repeat((byte)255, 16).ToArray();
                b[(int)MoodByte.ID] = (byte)ID;
                Array.Copy(action.ToBytes(), 0, b, (int)MoodByte.Action, ActionExtended.ActionExtendedLength);

                list.Add(b);
            }
            // One trailing all-0xFF record follows the actions, so an empty list still gives one
            // record.
            byte[] empty = Enumerable.Repeat((byte)255, 16).ToArray();
            list.Add(empty);

            return list;
        }

        public void AddActions(List<byte[]> actions)
        {
            // Existing actions are discarded first, so the result holds only what the records
            // give.
            Actions.Clear();
            for (int i = 0; i < actions.Count; i++)
            {
                // Byte 0 (the mood ID) is skipped; a record shorter than ActionExtendedLength + 1
                // gives a shorter array, because Take stops early.
                byte[] b = actions[i].Skip(1).Take(ActionExtended.ActionExtendedLength).ToArray();
                var action = new ActionExtended(b);
                Actions.Add(action);
            }
        }
    }
}
