/*
 * Bundles clipboard state as four get/set properties over private fields: a text string, a
 * DataGridView reference, a dictionary from uint keys to string lists, and an IsCut flag. Nothing
 * is validated, and each field stays null or false until it is assigned.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Data
{
    public class ClipboardData
    {
        private string text;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        private DataGridView dataGridView;

        public DataGridView DataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }

        private Dictionary<uint, List<string>> mappingTable;

        public Dictionary<uint, List<string>> MappingTable
        {
            get { return mappingTable; }
            set { mappingTable = value; }
        }

        private bool isCut;

        public bool IsCut
        {
            get { return isCut; }
            set { isCut = value; }
        }
    }
}
