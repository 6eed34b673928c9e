/*
 * Keeps named item lists and copies one of them into a ComboBox as DictionaryEntry pairs.
 * SetSelectedItem and GetSelectedText cast every item back to DictionaryEntry, so they only work
 * on a box that ConstructCombox filled.
 */
namespace System.Windows.Forms.Components
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Pub;

    /// <summary>
    /// 按名字保存下拉列表，并用它们填充 ComboBox
    /// </summary>
    public class ComboxUtil
    {
        public enum ComboFieldType
        {
            Key,
            Value,
        }

        /// <summary>
        /// Holds the caller's dictionary itself, not a copy, so later changes to that dictionary
        /// show up here.
        /// </summary>
        private Dictionary<string, ComboxItem[]> m_Lists;

        public ComboxUtil(Dictionary<string, ComboxItem[]> lists)
        {
            m_Lists = lists;
        }

        /// <summary>
        /// 以 DictionaryEntry(Key, Value) 填充；未知名字抛 KeyNotFoundException；showKey 为 true 时显示 Key
        /// </summary>
        public void ConstructCombox(ComboBox box, string name, bool showKey)
        {
            ComboxItem[] items = m_Lists[name];
            box.Items.Clear();
            box.DisplayMember = showKey ? "Key" : "Value";
            foreach (ComboxItem item in items)
            {
                box.Items.Add(new DictionaryEntry(item.Key, item.Value));
            }
        }

        public void SetSelectedItem(ComboBox box, ComboFieldType field, string text)
        {
            for (int i = 0; i < box.Items.Count; i++)
            {
                DictionaryEntry de = (DictionaryEntry)box.Items[i];
                // Convert.ToString turns a null Key or Value into an empty string. The first match
                // wins, and no match leaves the selection as it was.
                if (text == Convert.ToString(ComboFieldType.Key == field ? de.Key : de.Value))
                {
                    box.SelectedIndex = i;
                    return;
                }
            }
        }

        public string GetSelectedText(ComboBox box)
        {
            return null == box.SelectedItem ? string.Empty : Convert.ToString(((DictionaryEntry)box.SelectedItem).Value);
        }
    }
}
